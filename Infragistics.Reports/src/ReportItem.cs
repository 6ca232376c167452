/*
 * A base for report items that initializes itself on construction, resizes from pixel values while
 * keeping each measure's own unit, and gives its layout rectangle in pixels. It also holds a list
 * of items queued for later processing, and routes width and height changes to virtual hooks that
 * derived items override.
 */
namespace Infragistics.Reports
{
    using Infragistics.Models.Data;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.CodeDom.Compiler;

    [
    GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0"),
    TypeConverter(typeof(ExpandableObjectGeneralConverter))
    ]
    internal abstract partial class ReportItem : ModelItem, ILocatableElement, IBindable
    {
        /// <summary>
        /// Filled by AddPendingItem and returned as the same list by GetPendingItems, so changes
        /// made through either are shared.
        /// </summary>
        private readonly IList<ReportItem>          _pendingItemsToBeProcessed = new List<ReportItem>();

		public ReportItem()
		{
			this.Initialize();
			this.OnInitialized();
		}

		public virtual void ModifyWidth (double newWidth)
		{
			// The new size comes in pixels and is converted to the current unit, so an item
			// measured in another unit keeps that unit.
			var convertToWidth = new Measure(newWidth, Unit.Pixels);
			Width = convertToWidth.ConvertTo(Width.Unit);
		}

		public virtual void ModifyHeight (double newHeight)
		{
			var convertToWidth = new Measure(newHeight, Unit.Pixels);
			Height = convertToWidth.ConvertTo(Height.Unit);
		}

        public void AddPendingItem(ReportItem reportItem)
        {
            _pendingItemsToBeProcessed.Add(reportItem);
        }

        public IList<ReportItem> GetPendingItems
        {
            get
            {
                return _pendingItemsToBeProcessed;
            }
        }

		public virtual Rect DefinitionRect
		{
			get
			{
				// Each of the four measures is read in pixels, whatever unit it is stored in.
				return new Rect(this.Left.InPixels, this.Top.InPixels, this.Width.InPixels, this.Height.InPixels);
			}
		}

		public void UpdatePropertyDependencies(string propertyName)
		{
			this.UpdateDependencies(propertyName);
		}

		protected virtual void ReportItemWidthChanged (Measure oldValue, Measure newValue)
		{
		}

		protected virtual void ReportItemHeightChanged (Measure oldValue, Measure newValue)
		{
		}

		void OnInitialized()
		{
		}

		void OnWidthPropertyChanged(Measure oldValue, Measure newValue)
		{
			this.ReportItemWidthChanged(oldValue, newValue);
		}

		void OnHeightPropertyChanged(Measure oldValue, Measure newValue)
		{
			this.ReportItemHeightChanged(oldValue, newValue);
		}
    }
}

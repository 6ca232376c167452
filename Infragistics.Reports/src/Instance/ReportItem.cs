using System;
using System.Windows;
using Infragistics.Models.Data;
using System.CodeDom.Compiler;
using System.ComponentModel;
using Infragistics.Models.Data.Serialization;
using System.Diagnostics.CodeAnalysis;
using DataObject = Infragistics.Models.Data.DataObject;

namespace Infragistics.Reports.Instance
{
    /// <summary>
    /// A base class for all report items.
    /// </summary>
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal abstract class ReportItem : DataObject, IRenderableElement, IPostProcessableElement, IBindable, Infragistics.Reports.Engine.IDisplaceable
    {
        private ReportItem _parent;
        private bool _belongsToPageHeader;
        private bool _belongsToPageFooter;
        private bool _requiresPostProcessing;
        private bool _isSearchable;
        private bool _splittedItem;
        private bool _continuation;
        private double _positionXInPx;
        private double _positionYInPx;
        private double _widthInPx;
        private double _heightInPx;
        private bool _visible;
        private int _zIndex;
        private double _clipX;
        private double _clipY;
        private double _clipW;
        private double _clipH;

        /// <summary>
        /// An abstect property, which gets a definition <see cref="T:Infragistics.Reports.ReportItem" /> object related to this instance object.
        /// </summary>
        public abstract Infragistics.Reports.ReportItem RelatedReportItem 
        { 
            get; 
        }

        public abstract void Process(IPostProcessor visitor);

        public Rect Clipping
        {
            get
            {
                return new Rect { X = Math.Round(ClipX, 2), Y = Math.Round(ClipY, 2), Width = Math.Max(0, Math.Round(ClipW, 2)), Height = Math.Max(0, Math.Round(ClipH, 2)) };
            }
        }

        public Rect ClipRect
        {
            get
            {
                return new Rect { X = ClipX, Y = ClipY, Width = Math.Max(0, ClipW), Height = Math.Max(0, ClipH) };
            }
        }

        #region IPostProcessableElement

        /// <summary>
        ///  Gets x coordinate in pixels for the left side of the element.
        /// </summary>
        /// <value>The left coordinate value.</value>
        /// <remarks>Property is included for backward .NET version compatibility (property used in Infragistics.Reports.Script.JavaScript.HTML5.Renderer.js).</remarks>
        public double Left { get { return Math.Round(PositionXInPx); } }

        /// <summary>
        /// Gets the y coordinate in pixels for the top side of the element.
        /// </summary>
        /// <value>The top coordinate value.</value>
        /// <remarks>Property is included for backward .NET version compatibility (property used in  Infragistics.Reports.Script.JavaScript.HTML5.Renderer.js)</remarks>
        public double Top { get { return Math.Round(PositionYInPx); } }

        /// <summary>
        /// Gets a value indicating the height of the element in pixels.
        /// </summary>
        /// <value>The height value.</value>
        /// <remarks>Property is included for backward .NET version compatibility (property used in  Infragistics.Reports.Script.JavaScript.HTML5.Renderer.js)</remarks>
        public double Height { get { return Math.Round(HeightInPx); } }

        /// <summary>
        /// Gets a value indicating the width of the element in pixels.
        /// </summary>
        /// <value>The width value.</value>
        /// <remarks>Property is included for backward .NET version compatibility (property used in  Infragistics.Reports.Script.JavaScript.HTML5.Renderer.js)</remarks>
        public double Width { get { return Math.Round(WidthInPx); } }

        /// <summary>
        /// Gets a value that defines the background color of the rendered element when no cell qualifier is defined. 
        /// </summary>
        /// <value>A DocumentColor struct that defines the background color of the rendered instance.</value>
        public virtual Color Background { get { return new Color("Transparent"); } }
        #endregion // IPostProcessableElement
        #region ReportItem

        /// <summary>
        /// Gets or sets the value of the PositionXInPx property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the PositionXInPx property instead of this PositionXInPt property.")]
        public double PositionXInPt
        {
            get { return Measure.ConvertTo(this.PositionXInPx, Unit.Pixels, Unit.Points); }
            set { this.PositionXInPx = Measure.ConvertTo(value, Unit.Points, Unit.Pixels); }
        }
        /// <summary>
        /// Gets or sets the value of the PositionYInPx property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the PositionYInPx property instead of this PositionYInPt property.")]
        public double PositionYInPt
        {
            get { return Measure.ConvertTo(this.PositionYInPx, Unit.Pixels, Unit.Points); }
            set { this.PositionYInPx = Measure.ConvertTo(value, Unit.Points, Unit.Pixels); }
        }
        /// <summary>
        /// Gets or sets the value of the WidthInPx property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the WidthInPx property instead of this WidthInPt property.")]
        public double WidthInPt
        {
            get { return Measure.ConvertTo(this.WidthInPx, Unit.Pixels, Unit.Points); }
            set { this.WidthInPx = Measure.ConvertTo(value, Unit.Points, Unit.Pixels); }
        }
        /// <summary>
        /// Gets or sets the value of the HeightInPx property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Use the HeightInPx property instead of this HeightInPt property.")]
        public double HeightInPt
        {
            get { return Measure.ConvertTo(this.HeightInPx, Unit.Pixels, Unit.Points); }
            set { this.HeightInPx = Measure.ConvertTo(value, Unit.Points, Unit.Pixels); }
        }
        #endregion // ReportItem

        public Models.Data.DataCollection<Binding> Bindings
        {
            get
            {
                if (RelatedReportItem == null)
                    return new Models.Data.DataCollection<Binding>(0);
                return RelatedReportItem.Bindings;
            }
        }

        public abstract ReportItem CreateNewEmptyReportItemBasedOn();

        #region IDisplaceable

        /// <summary>
        /// Gets a value indicating the absolute position and size of the definition element 
        /// that corresponds to this instance element.
        /// </summary>
        /// <value>The definition rect.</value>
        public virtual Rect DefinitionRect
        {
            get
            {
                return RelatedReportItem.DefinitionRect;
            }
        }

        /// <summary>
        /// Gets a value indicating the real position and size on the page.
        /// </summary>
        /// <value>The instance rect.</value>
        public virtual Rect InstanceRect
        {
            get
            {
                return new Rect(PositionXInPx, PositionYInPx,
                                Math.Max(0, WidthInPx), Math.Max(0, HeightInPx));
            }
        }
        #endregion // IDisplaceable

        public ReportItem()
        {
        }

        /// <summary>
        /// Gets the value of the RequiresDeserialization extension property of the specified DataObject.
        /// </summary>
        /// <param name="obj">The DataObject from which to get the RequiresDeserialization extension property.</param>
        /// <returns>The value of the RequiresDeserialization extension property of the specified DataObject.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static bool GetRequiresDeserialization(DataObject obj)
        {
            return (bool)RequiresDeserializationExtensionProperty.GetValue(obj);
        }

        /// <summary>
        /// Sets the RequiresDeserialization extension property to the specified value of on the specified DataObject.
        /// </summary>
        /// <param name="obj">The DataObject on which to set the extension property.</param>
        /// <param name="value">The new value that specifies whether the value of the property requires deserialization.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static void SetRequiresDeserialization(DataObject obj, bool value)
        {
            RequiresDeserializationExtensionProperty.SetValue(obj, value);
        }

        /// <summary>
        /// Gets the value of the DataStoreLoaderTypeString extension property of the specified DataObject.
        /// </summary>
        /// <param name="obj">The DataObject from which to get the DataStoreLoaderTypeString extension property.</param>
        /// <returns>The value of the DataStoreLoaderTypeString extension property of the specified DataObject.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static string GetDataStoreLoaderTypeString(DataObject obj)
        {
            return (string)DataStoreLoaderTypeStringExtensionProperty.GetValue(obj);
        }

        /// <summary>
        /// Sets the DataStoreLoaderTypeString extension property to the specified value of on the specified DataObject.
        /// </summary>
        /// <param name="obj">The DataObject on which to set the extension property.</param>
        /// <param name="value">The new value that specifies the shortened AssemblyQualifiedName of the type that can be used for deserialization.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static void SetDataStoreLoaderTypeString(DataObject obj, string value)
        {
            DataStoreLoaderTypeStringExtensionProperty.SetValue(obj, value);
        }

        /// <summary>
        /// Gets the value of the DataRequirementsProperties extension property of the specified DataObject.
        /// </summary>
        /// <param name="obj">The DataObject from which to get the DataRequirementsProperties extension property.</param>
        /// <returns>The value of the DataRequirementsProperties extension property of the specified DataObject.</returns>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static string GetDataRequirementsProperties(DataObject obj)
        {
            return (string)DataRequirementsPropertiesExtensionProperty.GetValue(obj);
        }

        /// <summary>
        /// Sets the DataRequirementsProperties extension property to the specified value of on the specified DataObject.
        /// </summary>
        /// <param name="obj">The DataObject on which to set the extension property.</param>
        /// <param name="value">The semicolon separated list of full member names of data type members that describe the data requirements for this object.</param>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static void SetDataRequirementsProperties(DataObject obj, string value)
        {
            DataRequirementsPropertiesExtensionProperty.SetValue(obj, value);
        }
        /// <summary>
        /// Stores the DataType as a static member.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataType DataTypeInstance = new DataType("Infragistics.Reports.Instance", "ReportItem", DataTypeKind.AbstractObject, typeof(ReportItem), typeof(DataObject), null, Models.Data.DataObjectImpl.ThrowCreateInstanceNotSupported, LoadTypeMembers, null);

        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        private static void LoadTypeMembers(DataType type, Models.Data.DataCollection<DataMember> collection)
        {
            collection.Capacity = 20;
            collection.Add(ParentProperty);
            collection.Add(BelongsToPageHeaderProperty);
            collection.Add(BelongsToPageFooterProperty);
            collection.Add(RequiresPostProcessingProperty);
            collection.Add(IsSearchableProperty);
            collection.Add(SplittedItemProperty);
            collection.Add(ContinuationProperty);
            collection.Add(PositionXInPxProperty);
            collection.Add(PositionYInPxProperty);
            collection.Add(WidthInPxProperty);
            collection.Add(HeightInPxProperty);
            collection.Add(VisibleProperty);
            collection.Add(ZIndexProperty);
            collection.Add(ClipXProperty);
            collection.Add(ClipYProperty);
            collection.Add(ClipWProperty);
            collection.Add(ClipHProperty);
            collection.Add(RequiresDeserializationExtensionProperty);
            collection.Add(DataStoreLoaderTypeStringExtensionProperty);
            collection.Add(DataRequirementsPropertiesExtensionProperty);
        }

        /// <summary>
        ///   This method returns the type of this object
        /// </summary>
        /// <returns> Returns the <see cref="T:Infragistics.Models.Data.DataType">type</see></returns>
        public override DataType GetDataType()
        {
            return DataTypeInstance;
        }

        /// <summary>
        /// Writes all values of the object using the specified writer.
        /// </summary>
        /// <param name="writer">The writer to use to write the values.</param>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        protected override void WriteValues(IDataPropertyWriter writer)
        {
            writer.WriteDataObject(ParentProperty, this._parent);
            writer.WriteBool(BelongsToPageHeaderProperty, this._belongsToPageHeader);
            writer.WriteBool(BelongsToPageFooterProperty, this._belongsToPageFooter);
            writer.WriteBool(RequiresPostProcessingProperty, this._requiresPostProcessing);
            writer.WriteBool(IsSearchableProperty, this._isSearchable);
            writer.WriteBool(SplittedItemProperty, this._splittedItem);
            writer.WriteBool(ContinuationProperty, this._continuation);
            writer.WriteDouble(PositionXInPxProperty, this._positionXInPx);
            writer.WriteDouble(PositionYInPxProperty, this._positionYInPx);
            writer.WriteDouble(WidthInPxProperty, this._widthInPx);
            writer.WriteDouble(HeightInPxProperty, this._heightInPx);
            writer.WriteBool(VisibleProperty, this._visible);
            writer.WriteInt(ZIndexProperty, this._zIndex);
            writer.WriteDouble(ClipXProperty, this._clipX);
            writer.WriteDouble(ClipYProperty, this._clipY);
            writer.WriteDouble(ClipWProperty, this._clipW);
            writer.WriteDouble(ClipHProperty, this._clipH);

            base.WriteValues(writer);
        }

        /// <summary>
        /// Gets the value of the specified property.
        /// </summary>
        /// <param name="prop">The property to get.</param>
        /// <param name="createDefaultInstance">Whether to create the default instance for the property in case the value is null. If the property is readonly the value for the property will always be created if it doesn't exist.</param>
        /// <returns>The value of the property.</returns>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        protected override object GetValue(DataProperty prop, bool createDefaultInstance)
        {
            switch (prop.Name.Length)
			{
				case 5:
					if (object.ReferenceEquals(prop, ClipXProperty))
						return this.ClipX;
					if (object.ReferenceEquals(prop, ClipYProperty))
						return this.ClipY;
					if (object.ReferenceEquals(prop, ClipWProperty))
						return this.ClipW;
					if (object.ReferenceEquals(prop, ClipHProperty))
						return this.ClipH;
					break;

				case 6:
					if (object.ReferenceEquals(prop, ParentProperty))
						return this.Parent;
					if (object.ReferenceEquals(prop, ZIndexProperty))
						return this.ZIndex;
					break;

				case 7:
					if (object.ReferenceEquals(prop, VisibleProperty))
						return this.Visible;
					break;

				case 9:
					if (object.ReferenceEquals(prop, WidthInPxProperty))
						return this.WidthInPx;
					break;

				case 10:
					if (object.ReferenceEquals(prop, HeightInPxProperty))
						return this.HeightInPx;
					break;

				case 12:
					if (object.ReferenceEquals(prop, IsSearchableProperty))
						return this.IsSearchable;
					if (object.ReferenceEquals(prop, SplittedItemProperty))
						return this.SplittedItem;
					if (object.ReferenceEquals(prop, ContinuationProperty))
						return this.Continuation;
					break;

				case 13:
					if (object.ReferenceEquals(prop, PositionXInPxProperty))
						return this.PositionXInPx;
					if (object.ReferenceEquals(prop, PositionYInPxProperty))
						return this.PositionYInPx;
					break;

				case 19:
					if (object.ReferenceEquals(prop, BelongsToPageHeaderProperty))
						return this.BelongsToPageHeader;
					if (object.ReferenceEquals(prop, BelongsToPageFooterProperty))
						return this.BelongsToPageFooter;
					break;

				case 22:
					if (object.ReferenceEquals(prop, RequiresPostProcessingProperty))
						return this.RequiresPostProcessing;
					break;
			}
			return base.GetValue(prop, createDefaultInstance);
        }

        /// <summary>
        /// Sets the value of the specified property.
        /// </summary>
        /// <param name="prop">The property to set.</param>
        /// <param name="value">The value to set.</param>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        protected override void SetValue(DataProperty prop, object value)
        {
            switch (prop.Name.Length)
			{
				case 5:
					if (object.ReferenceEquals(prop, ClipXProperty))
					{
						ClipX = (double)value;
						return;
					}
					if (object.ReferenceEquals(prop, ClipYProperty))
					{
						ClipY = (double)value;
						return;
					}
					if (object.ReferenceEquals(prop, ClipWProperty))
					{
						ClipW = (double)value;
						return;
					}
					if (object.ReferenceEquals(prop, ClipHProperty))
					{
						ClipH = (double)value;
						return;
					}
					break;

				case 6:
					if (object.ReferenceEquals(prop, ParentProperty))
						Models.Data.DataObjectImpl.ThrowCannotSetParentProperty("Parent");
					if (object.ReferenceEquals(prop, ZIndexProperty))
					{
						ZIndex = (int)value;
						return;
					}
					break;

				case 7:
					if (object.ReferenceEquals(prop, VisibleProperty))
					{
						Visible = (bool)value;
						return;
					}
					break;

				case 9:
					if (object.ReferenceEquals(prop, WidthInPxProperty))
					{
						WidthInPx = (double)value;
						return;
					}
					break;

				case 10:
					if (object.ReferenceEquals(prop, HeightInPxProperty))
					{
						HeightInPx = (double)value;
						return;
					}
					break;

				case 12:
					if (object.ReferenceEquals(prop, IsSearchableProperty))
					{
						IsSearchable = (bool)value;
						return;
					}
					if (object.ReferenceEquals(prop, SplittedItemProperty))
					{
						SplittedItem = (bool)value;
						return;
					}
					if (object.ReferenceEquals(prop, ContinuationProperty))
					{
						Continuation = (bool)value;
						return;
					}
					break;

				case 13:
					if (object.ReferenceEquals(prop, PositionXInPxProperty))
					{
						PositionXInPx = (double)value;
						return;
					}
					if (object.ReferenceEquals(prop, PositionYInPxProperty))
					{
						PositionYInPx = (double)value;
						return;
					}
					break;

				case 19:
					if (object.ReferenceEquals(prop, BelongsToPageHeaderProperty))
					{
						BelongsToPageHeader = (bool)value;
						return;
					}
					if (object.ReferenceEquals(prop, BelongsToPageFooterProperty))
					{
						BelongsToPageFooter = (bool)value;
						return;
					}
					break;

				case 22:
					if (object.ReferenceEquals(prop, RequiresPostProcessingProperty))
					{
						RequiresPostProcessing = (bool)value;
						return;
					}
					break;
			}
			base.SetValue(prop, value);
		}

        /// <summary>
        /// Sets the parent of this object to the specified parent object.
        /// </summary>
        /// <param name="parent">The parent object to set.</param>
        /// <param name="property">The property to set.</param>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        protected override void SetParent(DataObject parent, DataProperty property)
        {
            ReportItem p = parent as ReportItem;
            if (p != null)
            {
				if (_parent == null)
				{
					ReportItem oldValue = _parent;
					if (oldValue != p)
					{
						Models.Data.DataObjectImpl.SetValue(this, ParentProperty, p, null, ref _parent);
					}
				}
				else
					Models.Data.DataObjectImpl.ThrowObjectAlreadyHasAParent("Parent");
			}
			base.SetParent(parent, property);
		}

        /// <summary>
        /// Unsets the parent of this object if it is the currently assigned parent.
        /// </summary>
        /// <param name="parent">The parent to unset.</param>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        protected override void UnsetParent(DataObject parent)
        {
            if (object.ReferenceEquals(parent, _parent))
			{
				ReportItem p = _parent;
				if (p != null)
				{
					Models.Data.DataObjectImpl.SetValue(this, ParentProperty, (ReportItem)null, null, ref _parent);
				}
			}
			base.UnsetParent(parent);
		}

        /// <summary>
        /// Identifies the Parent data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty ParentProperty = DataProperty.Create(DataTypeInstance, "Parent", typeof(ReportItem), null, (DataPropertyFlags)36);

        /// <summary>
        /// Gets the object related to this object by the Parent
        /// property or null if not set.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public ReportItem Parent
        {
            get
			{
				return _parent;
			}
		}

        /// <summary>
        /// Identifies the BelongsToPageHeader data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty BelongsToPageHeaderProperty = DataProperty.Create(DataTypeInstance, "BelongsToPageHeader", typeof(bool), false, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the BelongsToPageHeader property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public bool BelongsToPageHeader
        {
            get { return _belongsToPageHeader; }
            set
			{
				if (_belongsToPageHeader != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, BelongsToPageHeaderProperty, value, null, ref _belongsToPageHeader);
				}
			}
        }

        /// <summary>
        /// Identifies the BelongsToPageFooter data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty BelongsToPageFooterProperty = DataProperty.Create(DataTypeInstance, "BelongsToPageFooter", typeof(bool), false, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the BelongsToPageFooter property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public bool BelongsToPageFooter
        {
            get { return _belongsToPageFooter; }
            set
			{
				if (_belongsToPageFooter != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, BelongsToPageFooterProperty, value, null, ref _belongsToPageFooter);
				}
			}
        }

        /// <summary>
        /// Identifies the RequiresPostProcessing data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty RequiresPostProcessingProperty = DataProperty.Create(DataTypeInstance, "RequiresPostProcessing", typeof(bool), false, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the RequiresPostProcessing property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public bool RequiresPostProcessing
        {
            get { return _requiresPostProcessing; }
            set
			{
				if (_requiresPostProcessing != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, RequiresPostProcessingProperty, value, null, ref _requiresPostProcessing);
				}
			}
        }

        /// <summary>
        /// Identifies the IsSearchable data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty IsSearchableProperty = DataProperty.Create(DataTypeInstance, "IsSearchable", typeof(bool), false, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the IsSearchable property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public bool IsSearchable
        {
            get { return _isSearchable; }
            set
			{
				if (_isSearchable != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, IsSearchableProperty, value, null, ref _isSearchable);
				}
			}
        }

        /// <summary>
        /// Identifies the SplittedItem data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty SplittedItemProperty = DataProperty.Create(DataTypeInstance, "SplittedItem", typeof(bool), false, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the SplittedItem property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public bool SplittedItem
        {
            get { return _splittedItem; }
            set
			{
				if (_splittedItem != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, SplittedItemProperty, value, null, ref _splittedItem);
				}
			}
        }

        /// <summary>
        /// Identifies the Continuation data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty ContinuationProperty = DataProperty.Create(DataTypeInstance, "Continuation", typeof(bool), false, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the Continuation property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public bool Continuation
        {
            get { return _continuation; }
            set
			{
				if (_continuation != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, ContinuationProperty, value, null, ref _continuation);
				}
			}
        }

        /// <summary>
        /// Identifies the PositionXInPx data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty PositionXInPxProperty = DataProperty.Create(DataTypeInstance, "PositionXInPx", typeof(double), 0d, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the PositionXInPx property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public double PositionXInPx
        {
            get { return _positionXInPx; }
            set
			{
				if (_positionXInPx != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, PositionXInPxProperty, value, null, ref _positionXInPx);
				}
			}
        }

        /// <summary>
        /// Identifies the PositionYInPx data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty PositionYInPxProperty = DataProperty.Create(DataTypeInstance, "PositionYInPx", typeof(double), 0d, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the PositionYInPx property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public double PositionYInPx
        {
            get { return _positionYInPx; }
            set
			{
				if (_positionYInPx != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, PositionYInPxProperty, value, null, ref _positionYInPx);
				}
			}
        }

        /// <summary>
        /// Identifies the WidthInPx data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty WidthInPxProperty = DataProperty.Create(DataTypeInstance, "WidthInPx", typeof(double), 0d, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the WidthInPx property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public double WidthInPx
        {
            get { return _widthInPx; }
            set
			{
				if (_widthInPx != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, WidthInPxProperty, value, null, ref _widthInPx);
				}
			}
        }

        /// <summary>
        /// Identifies the HeightInPx data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty HeightInPxProperty = DataProperty.Create(DataTypeInstance, "HeightInPx", typeof(double), 0d, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the HeightInPx property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public double HeightInPx
        {
            get { return _heightInPx; }
            set
			{
				if (_heightInPx != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, HeightInPxProperty, value, null, ref _heightInPx);
				}
			}
        }

        /// <summary>
        /// Identifies the Visible data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty VisibleProperty = DataProperty.Create(DataTypeInstance, "Visible", typeof(bool), false, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the Visible property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public bool Visible
        {
            get { return _visible; }
            set
			{
				if (_visible != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, VisibleProperty, value, null, ref _visible);
				}
			}
        }

        /// <summary>
        /// Identifies the ZIndex data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty ZIndexProperty = DataProperty.Create(DataTypeInstance, "ZIndex", typeof(int), 0, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the ZIndex property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public int ZIndex
        {
            get { return _zIndex; }
            set
			{
				if (_zIndex != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, ZIndexProperty, value, null, ref _zIndex);
				}
			}
        }

        /// <summary>
        /// Identifies the ClipX data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty ClipXProperty = DataProperty.Create(DataTypeInstance, "ClipX", typeof(double), 0d, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the ClipX property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public double ClipX
        {
            get { return _clipX; }
            set
			{
				if (_clipX != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, ClipXProperty, value, null, ref _clipX);
				}
			}
        }

        /// <summary>
        /// Identifies the ClipY data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty ClipYProperty = DataProperty.Create(DataTypeInstance, "ClipY", typeof(double), 0d, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the ClipY property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public double ClipY
        {
            get { return _clipY; }
            set
			{
				if (_clipY != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, ClipYProperty, value, null, ref _clipY);
				}
			}
        }

        /// <summary>
        /// Identifies the ClipW data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty ClipWProperty = DataProperty.Create(DataTypeInstance, "ClipW", typeof(double), 0d, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the ClipW property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public double ClipW
        {
            get { return _clipW; }
            set
			{
				if (_clipW != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, ClipWProperty, value, null, ref _clipW);
				}
			}
        }

        /// <summary>
        /// Identifies the ClipH data type member.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public static readonly DataProperty ClipHProperty = DataProperty.Create(DataTypeInstance, "ClipH", typeof(double), 0d, DataPropertyFlags.None);

        /// <summary>
        /// Gets or sets the value of the ClipH property of this object.
        /// </summary>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        public double ClipH
        {
            get { return _clipH; }
            set
			{
				if (_clipH != value)
				{
					Models.Data.DataObjectImpl.SetValue(this, ClipHProperty, value, null, ref _clipH);
				}
			}
        }

        /// <summary>
        /// Identifies the RequiresDeserialization extension data type member.
        /// </summary>
        /// <seealso cref="M:Infragistics.Reports.Instance.ReportItem.GetRequiresDeserialization(Infragistics.Models.Data.DataObject)">GetRequiresDeserialization</seealso>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
        public static readonly DataProperty RequiresDeserializationExtensionProperty = DataProperty.Create(DataTypeInstance, "RequiresDeserialization", typeof(bool), false, DataPropertyFlags.Extension);

        /// <summary>
        /// Identifies the DataStoreLoaderTypeString extension data type member.
        /// </summary>
        /// <seealso cref="M:Infragistics.Reports.Instance.ReportItem.GetDataStoreLoaderTypeString(Infragistics.Models.Data.DataObject)">GetDataStoreLoaderTypeString</seealso>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
        public static readonly DataProperty DataStoreLoaderTypeStringExtensionProperty = DataProperty.Create(DataTypeInstance, "DataStoreLoaderTypeString", typeof(string), string.Empty, DataPropertyFlags.Extension);

        /// <summary>
        /// Identifies the DataRequirementsProperties extension data type member.
        /// </summary>
        /// <seealso cref="M:Infragistics.Reports.Instance.ReportItem.GetDataRequirementsProperties(Infragistics.Models.Data.DataObject)">GetDataRequirementsProperties</seealso>
        [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible")]
        public static readonly DataProperty DataRequirementsPropertiesExtensionProperty = DataProperty.Create(DataTypeInstance, "DataRequirementsProperties", typeof(string), string.Empty, DataPropertyFlags.Extension);
    }
}

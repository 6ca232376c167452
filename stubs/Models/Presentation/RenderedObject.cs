// Stand-in for the maker's model renderer (.Models.Presentation): the result of rendering a model object,
// written from its callers in this repository (the viewer, its printing and bitmap export).
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Infragistics.Models.Presentation
{
	/// <summary>
	/// Options of <see cref="DataRenderer.Render(Infragistics.Models.Data.DataObject, Infragistics.Models.Data.Bindings.DataBindings, RenderSettings)"/>.
	/// </summary>
	public class RenderSettings
	{
		/// <summary>
		/// Gets or sets whether the result keeps, for each model object rendered, the elements made for it
		/// (see <see cref="RenderedObject.ToUIElement"/>).
		/// </summary>
		public bool StoreMappings { get; set; }
	}

	/// <summary>
	/// A rendered model object: its element tree and, when asked for, which element stands for which model object.
	/// </summary>
	public sealed class RenderedObject
	{
		private readonly Dictionary<object, List<UIElement>> _mappings;

		internal RenderedObject(bool storeMappings)
		{
			if (storeMappings)
				_mappings = new Dictionary<object, List<UIElement>>(ReferenceComparer.Instance);
		}

		/// <summary>
		/// The element made for the rendered object, or null if no bindings are known for its type.
		/// </summary>
		public FrameworkElement Representation { get; internal set; }

		/// <summary>
		/// Returns the elements made for a model object in this rendering; empty unless the mappings were stored.
		/// </summary>
		public IEnumerable<UIElement> ToUIElement(object model)
		{
			List<UIElement> elements;
			if (_mappings == null || model == null || !_mappings.TryGetValue(model, out elements))
				return Enumerable.Empty<UIElement>();

			return elements.AsReadOnly();
		}

		internal void AddMapping(object model, UIElement element)
		{
			if (_mappings == null)
				return;

			List<UIElement> elements;
			if (!_mappings.TryGetValue(model, out elements))
			{
				elements = new List<UIElement>(1);
				_mappings.Add(model, elements);
			}

			elements.Add(element);
		}

		private sealed class ReferenceComparer : IEqualityComparer<object>
		{
			internal static readonly ReferenceComparer Instance = new ReferenceComparer();

			public new bool Equals(object x, object y)
			{
				return ReferenceEquals(x, y);
			}

			public int GetHashCode(object obj)
			{
				return RuntimeHelpers.GetHashCode(obj);
			}
		}
	}
}

// Stand-in for the maker's model renderer (.Models.Presentation): the converter that renders a bound model
// object as an element, written from its callers in this repository (the viewer's bindings).
using System;
using System.Windows;
using Infragistics.Models.Data.Bindings;

namespace Infragistics.Models.Presentation
{
	/// <summary>
	/// Converts a model object into the element the current <see cref="DataRenderer"/> renders for it
	/// (null if the renderer knows no bindings for its type). Used only while a renderer renders.
	/// </summary>
	public sealed class RenderConverter : DataConverter<object, UIElement>
	{
		public override UIElement Convert(object value, IConvertContext context)
		{
			if (value == null)
				return null;

			DataRenderer.RenderScope scope = context == null ? null : context.GetService(typeof(DataRenderer.RenderScope)) as DataRenderer.RenderScope;
			if (scope == null)
				throw new InvalidOperationException("RenderConverter converts only within DataRenderer.Render.");

			return scope.Render(value, null);
		}

		public override object ConvertBack(UIElement value, IConvertContext context)
		{
			throw new NotSupportedException("Rendering is one-way.");
		}
	}
}

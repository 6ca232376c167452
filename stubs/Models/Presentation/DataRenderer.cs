// Stand-in for the maker's model renderer (.Models.Presentation): turns model objects into WPF elements through
// the DataBindings members of a data type, written from its callers in this repository (the viewer's bindings,
// the viewer, its printing and bitmap export).
using System;
using System.Collections.Generic;
using System.Windows;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Bindings;
using Infragistics.Models.Data.Bindings.Evaluation;
using DataObject = Infragistics.Models.Data.DataObject;

namespace Infragistics.Models.Presentation
{
	/// <summary>
	/// Renders model objects as WPF elements. Each model type is rendered by the bindings added for it
	/// (<see cref="AddStyles"/>): an element of the bindings' target type is created, and the bindings are applied
	/// once; items bound through <see cref="RenderConverter"/> are rendered the same way, recursively.
	/// </summary>
	public class DataRenderer
	{
		private readonly Dictionary<Type, DataBindings> _styles = new Dictionary<Type, DataBindings>();

		/// <summary>
		/// Adds the <see cref="DataBindings"/> members of a data type: each tells which element renders which model type.
		/// </summary>
		public void AddStyles(DataType type)
		{
			if (type == null)
				throw new ArgumentNullException("type");

			foreach (DataMember member in type.Members)
			{
				DataBindings bindings = member as DataBindings;
				if (bindings != null)
					_styles[bindings.SourceType] = bindings;
			}
		}

		/// <summary>
		/// Renders a model object.
		/// </summary>
		/// <param name="model">The object to render.</param>
		/// <param name="bindings">The bindings to render it with; when null, those added for its type (or its nearest base type).</param>
		/// <param name="storeMappings">Whether the result keeps which element stands for which model object.</param>
		public RenderedObject Render(DataObject model, DataBindings bindings, bool storeMappings)
		{
			return this.Render(model, bindings, new RenderSettings { StoreMappings = storeMappings });
		}

		/// <summary>
		/// Renders a model object.
		/// </summary>
		/// <param name="model">The object to render.</param>
		/// <param name="bindings">The bindings to render it with; when null, those added for its type (or its nearest base type).</param>
		/// <param name="settings">The options of the rendering.</param>
		public RenderedObject Render(DataObject model, DataBindings bindings, RenderSettings settings)
		{
			if (model == null)
				throw new ArgumentNullException("model");

			RenderedObject result = new RenderedObject(settings != null && settings.StoreMappings);

			// The bindings are applied once: the dependencies their getters register are let go at the end.
			DataEvaluationContext context = new DataEvaluationContext(() => { });
			try
			{
				result.Representation = new RenderScope(this, result, context).Render(model, bindings);
			}
			finally
			{
				context.Release();
			}

			return result;
		}

		private DataBindings FindStyle(Type modelType)
		{
			for (Type type = modelType; type != null; type = type.BaseType)
			{
				DataBindings bindings;
				if (_styles.TryGetValue(type, out bindings))
					return bindings;
			}

			return null;
		}

		/// <summary>
		/// One rendering: the renderer, the result the elements are recorded in and the context of the bindings.
		/// Handed to the converters as their context, so that <see cref="RenderConverter"/> renders nested items.
		/// </summary>
		internal sealed class RenderScope : IConvertContext
		{
			private readonly DataRenderer _renderer;
			private readonly RenderedObject _result;
			private readonly DataEvaluationContext _context;

			internal RenderScope(DataRenderer renderer, RenderedObject result, DataEvaluationContext context)
			{
				_renderer = renderer;
				_result = result;
				_context = context;
			}

			/// <summary>
			/// Creates the element for a model object and applies its bindings; null if no bindings are known for its type.
			/// </summary>
			internal FrameworkElement Render(object model, DataBindings bindings)
			{
				bindings = bindings ?? _renderer.FindStyle(model.GetType());
				if (bindings == null)
					return null;

				FrameworkElement element = (FrameworkElement)Activator.CreateInstance(bindings.TargetType, true);
				_result.AddMapping(model, element);
				bindings.Group.Apply(model, element, _context, this);
				return element;
			}

			public object GetService(Type serviceType)
			{
				return serviceType == typeof(RenderScope) ? this : null;
			}
		}
	}
}

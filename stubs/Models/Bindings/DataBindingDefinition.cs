// Stand-in for the maker's model framework (.Models.Data.Bindings): binding definitions and groups, written
// from their callers in this repository (the viewer's bindings). A definition keeps the delegates it is made
// of; applying it reads the source through its getter, converts, and writes the target through its setter.
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using Infragistics.Models.Data.Bindings.Evaluation;

namespace Infragistics.Models.Data.Bindings
{
	/// <summary>
	/// One binding from a source object to a target object.
	/// </summary>
	public abstract class DataBindingDefinition
	{
		internal DataBindingDefinition()
		{
		}

		/// <summary>
		/// Applies the binding once: reads the source and writes the target.
		/// </summary>
		/// <param name="source">The source object.</param>
		/// <param name="target">The target object.</param>
		/// <param name="context">Handed to the getters and setters.</param>
		/// <param name="convertContext">Handed to the converters.</param>
		internal abstract void Apply(object source, object target, DataEvaluationContext context, IConvertContext convertContext);

		/// <summary>
		/// Binds a value of the source to a property of the target.
		/// </summary>
		/// <param name="sourcePropertyName">The name of the source property (descriptive; may be null).</param>
		/// <param name="targetPropertyName">The name of the target property (descriptive; may be null).</param>
		/// <param name="getSourceValue">Reads the value from the source.</param>
		/// <param name="getTargetValue">Reads the current value of the target.</param>
		/// <param name="setTargetValue">Writes the value to the target.</param>
		/// <param name="converter">Converts the source value to the target type; when null, the default converter
		/// registered in <see cref="DataConverterCatalog"/> for the two types is used, if the value needs one.</param>
		/// <param name="converterParameter">Not used by this stand-in; may be null.</param>
		public static DataBindingDefinition SourceToTarget<TS, TT, TSV, TTV>(
			string sourcePropertyName,
			string targetPropertyName,
			Func<TS, DataEvaluationContext, TSV> getSourceValue,
			Func<TT, TTV> getTargetValue,
			Action<TT, DataEvaluationContext, TTV> setTargetValue,
			IDataConverter converter,
			object converterParameter)
		{
			return new SourceToTargetDefinition<TS, TT, TSV, TTV>(getSourceValue, getTargetValue, setTargetValue, converter);
		}

		/// <summary>
		/// Binds the items of the source to the items of the target: each source item, converted, becomes a target item.
		/// </summary>
		/// <param name="getSourceItems">Reads the source items.</param>
		/// <param name="getTargetItems">Reads the target's item list.</param>
		/// <param name="converter">Converts each source item to a target item; when null, the items are taken as they are.</param>
		/// <param name="converterParameter">Not used by this stand-in; may be null.</param>
		public static DataBindingDefinition SourceItems<TS, TT>(
			Func<TS, DataEvaluationContext, IEnumerable> getSourceItems,
			Func<TT, DataEvaluationContext, IList> getTargetItems,
			IDataConverter converter,
			object converterParameter)
		{
			return new SourceItemsDefinition<TS, TT>(getSourceItems, getTargetItems, converter);
		}

		private sealed class SourceToTargetDefinition<TS, TT, TSV, TTV> : DataBindingDefinition
		{
			private readonly Func<TS, DataEvaluationContext, TSV> _getSourceValue;
			private readonly Func<TT, TTV> _getTargetValue;
			private readonly Action<TT, DataEvaluationContext, TTV> _setTargetValue;
			private readonly IDataConverter _converter;

			internal SourceToTargetDefinition(Func<TS, DataEvaluationContext, TSV> getSourceValue, Func<TT, TTV> getTargetValue, Action<TT, DataEvaluationContext, TTV> setTargetValue, IDataConverter converter)
			{
				_getSourceValue = getSourceValue;
				_getTargetValue = getTargetValue;
				_setTargetValue = setTargetValue;
				_converter = converter;
			}

			internal override void Apply(object source, object target, DataEvaluationContext context, IConvertContext convertContext)
			{
				TT typedTarget = (TT)target;
				TTV value = ConvertValue(_getSourceValue((TS)source, context), convertContext);

				if (_getTargetValue != null && Equals(_getTargetValue(typedTarget), value))
					return;

				_setTargetValue(typedTarget, context, value);
			}

			private TTV ConvertValue(TSV value, IConvertContext context)
			{
				IDataConverter converter = _converter;
				if (converter == null)
				{
					object boxed = value;
					if (boxed is TTV)
						return (TTV)boxed;

					converter = DataConverterCatalog.FindConverter(typeof(TSV), typeof(TTV));
				}

				if (converter != null)
				{
					object converted = converter.Convert(value, context);
					return converted == null ? default(TTV) : (TTV)converted;
				}

				if (value == null)
					return default(TTV);

				// No converter between the two types: what the target type converts from on its own (such as a
				// font family from its name), else a plain change of type.
				TypeConverter typeConverter = TypeDescriptor.GetConverter(typeof(TTV));
				if (typeConverter.CanConvertFrom(typeof(TSV)))
					return (TTV)typeConverter.ConvertFrom(null, CultureInfo.InvariantCulture, value);

				return (TTV)System.Convert.ChangeType(value, typeof(TTV), CultureInfo.InvariantCulture);
			}
		}

		private sealed class SourceItemsDefinition<TS, TT> : DataBindingDefinition
		{
			private readonly Func<TS, DataEvaluationContext, IEnumerable> _getSourceItems;
			private readonly Func<TT, DataEvaluationContext, IList> _getTargetItems;
			private readonly IDataConverter _converter;

			internal SourceItemsDefinition(Func<TS, DataEvaluationContext, IEnumerable> getSourceItems, Func<TT, DataEvaluationContext, IList> getTargetItems, IDataConverter converter)
			{
				_getSourceItems = getSourceItems;
				_getTargetItems = getTargetItems;
				_converter = converter;
			}

			internal override void Apply(object source, object target, DataEvaluationContext context, IConvertContext convertContext)
			{
				IList targetItems = _getTargetItems((TT)target, context);
				if (targetItems == null)
					return;

				targetItems.Clear();

				IEnumerable sourceItems = _getSourceItems((TS)source, context);
				if (sourceItems == null)
					return;

				foreach (object item in sourceItems)
				{
					object converted = _converter == null ? item : _converter.Convert(item, convertContext);
					if (converted != null)
						targetItems.Add(converted);
				}
			}
		}
	}

	/// <summary>
	/// The bindings that together bind a source object to a target object.
	/// </summary>
	public abstract class DataBindingGroup
	{
		internal DataBindingGroup()
		{
		}

		/// <summary>
		/// Applies every binding of the group once, in order.
		/// </summary>
		internal abstract void Apply(object source, object target, DataEvaluationContext context, IConvertContext convertContext);
	}

	/// <summary>
	/// The bindings that together bind a <typeparamref name="TS"/> to a <typeparamref name="TT"/>.
	/// </summary>
	public sealed class DataBindingGroup<TS, TT> : DataBindingGroup
	{
		private readonly DataBindingDefinition[] _definitions;

		/// <summary>
		/// Creates the group over an array of definitions; the array is kept, not copied, so it may be filled afterwards.
		/// </summary>
		public DataBindingGroup(DataBindingDefinition[] definitions)
		{
			if (definitions == null)
				throw new ArgumentNullException("definitions");

			_definitions = definitions;
		}

		internal override void Apply(object source, object target, DataEvaluationContext context, IConvertContext convertContext)
		{
			foreach (DataBindingDefinition definition in _definitions)
			{
				if (definition != null)
					definition.Apply(source, target, context, convertContext);
			}
		}
	}
}

// Stand-in for the maker's model framework (.Models.Data.Bindings): value converters used by data bindings,
// written from their callers in this repository (the DataMappings converters and the viewer's bindings).
using System;

namespace Infragistics.Models.Data.Bindings
{
	/// <summary>
	/// What a converter is given besides the value: the services of the binding that converts
	/// (a renderer hands itself out this way).
	/// </summary>
	public interface IConvertContext : IServiceProvider
	{
	}

	/// <summary>
	/// Converts values between a source type and a target type.
	/// </summary>
	public interface IDataConverter
	{
		/// <summary>The type of the values the converter converts from.</summary>
		Type SourceType { get; }

		/// <summary>The type of the values the converter converts to.</summary>
		Type TargetType { get; }

		/// <summary>Converts a source value to a target value.</summary>
		object Convert(object value, IConvertContext context);

		/// <summary>Converts a target value back to a source value.</summary>
		object ConvertBack(object value, IConvertContext context);
	}

	/// <summary>
	/// Base class of the typed converters.
	/// </summary>
	/// <typeparam name="TS">The source type.</typeparam>
	/// <typeparam name="TT">The target type.</typeparam>
	public abstract class DataConverter<TS, TT> : IDataConverter
	{
		/// <summary>Converts a source value to a target value.</summary>
		public abstract TT Convert(TS value, IConvertContext context);

		/// <summary>Converts a target value back to a source value.</summary>
		public abstract TS ConvertBack(TT value, IConvertContext context);

		Type IDataConverter.SourceType
		{
			get { return typeof(TS); }
		}

		Type IDataConverter.TargetType
		{
			get { return typeof(TT); }
		}

		object IDataConverter.Convert(object value, IConvertContext context)
		{
			return this.Convert(value == null ? default(TS) : (TS)value, context);
		}

		object IDataConverter.ConvertBack(object value, IConvertContext context)
		{
			return this.ConvertBack(value == null ? default(TT) : (TT)value, context);
		}
	}
}

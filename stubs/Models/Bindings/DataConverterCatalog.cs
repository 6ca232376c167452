// Stand-in for the maker's model framework (.Models.Data.Bindings): the catalog of converter instances and
// of the default converter for each pair of source and target types, written from its callers in this repository.
using System;
using System.Collections.Generic;

namespace Infragistics.Models.Data.Bindings
{
	/// <summary>
	/// Holds one instance of each converter type, and the converters registered as the default for
	/// their source and target types (a binding given no converter uses the default one).
	/// </summary>
	public static class DataConverterCatalog
	{
		private static readonly object _lock = new object();
		private static readonly Dictionary<Type, IDataConverter> _instances = new Dictionary<Type, IDataConverter>();
		private static readonly Dictionary<KeyValuePair<Type, Type>, IDataConverter> _defaults = new Dictionary<KeyValuePair<Type, Type>, IDataConverter>();

		/// <summary>
		/// Returns the shared instance of a converter type, creating it on first use.
		/// </summary>
		/// <param name="converterType">A type implementing <see cref="IDataConverter"/>, with a parameterless constructor.</param>
		public static IDataConverter GetConverterInstance(Type converterType)
		{
			if (converterType == null)
				throw new ArgumentNullException("converterType");

			if (!typeof(IDataConverter).IsAssignableFrom(converterType))
				throw new ArgumentException(converterType.FullName + " does not implement IDataConverter.", "converterType");

			lock (_lock)
			{
				IDataConverter converter;
				if (!_instances.TryGetValue(converterType, out converter))
				{
					converter = (IDataConverter)Activator.CreateInstance(converterType, true);
					_instances.Add(converterType, converter);
				}

				return converter;
			}
		}

		/// <summary>
		/// Registers the shared instance of a converter type as the default converter from its source type to its target type.
		/// </summary>
		/// <param name="converterType">A type implementing <see cref="IDataConverter"/>, with a parameterless constructor.</param>
		public static void RegisterConverter(Type converterType)
		{
			IDataConverter converter = GetConverterInstance(converterType);

			lock (_lock)
			{
				_defaults[new KeyValuePair<Type, Type>(converter.SourceType, converter.TargetType)] = converter;
			}
		}

		/// <summary>
		/// Returns the default converter from one type to another, or null if none is registered.
		/// </summary>
		internal static IDataConverter FindConverter(Type sourceType, Type targetType)
		{
			lock (_lock)
			{
				IDataConverter converter;
				_defaults.TryGetValue(new KeyValuePair<Type, Type>(sourceType, targetType), out converter);
				return converter;
			}
		}
	}
}

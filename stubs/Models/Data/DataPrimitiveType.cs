// Stand-in for the maker's model framework (.Models.Data), written from its callers in this repository.
using System;
using System.Globalization;

namespace Infragistics.Models.Data
{
	/// <summary>
	/// Describes a value type of the model that is written as text; subclasses say how.
	/// </summary>
	public abstract class DataPrimitiveType<T> : DataType
	{
		private readonly T _defaultValue;

		protected DataPrimitiveType()
			: this(default(T))
		{
		}

		protected DataPrimitiveType(T defaultValue)
			: this(typeof(T).Namespace, typeof(T).Name, defaultValue)
		{
		}

		internal DataPrimitiveType(string namespaceName, string typeName, T defaultValue)
			: base(namespaceName, typeName, DataTypeKind.Primitive, typeof(T), null, null, t => ((DataPrimitiveType<T>)t)._defaultValue, null, null)
		{
			_defaultValue = defaultValue;
		}

		/// <summary>
		/// Reads a value from text.
		/// </summary>
		protected abstract T ValueFromString(string str);

		/// <summary>
		/// Writes a value as text.
		/// </summary>
		protected abstract string ValueToString(T value);

		public override bool IsPrimitive
		{
			get { return true; }
		}

		public override object DefaultValue
		{
			get { return _defaultValue; }
		}

		public override string ConvertToString(object value)
		{
			if (value == null)
				return null;
			return this.ValueToString((T)value);
		}

		public override object ConvertFromString(string text)
		{
			if (text == null)
				return null;
			return this.ValueFromString(text);
		}

		/// <summary>
		/// Turns any value into a value of this type: text is read with <see cref="ValueFromString"/>,
		/// other values are converted.
		/// </summary>
		public T ConvertFromObject(object value)
		{
			if (value == null)
				return default(T);
			if (value is T)
				return (T)value;
			string text = value as string;
			if (text != null)
				return this.ValueFromString(text);
			Type target = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
			return (T)Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
		}
	}
}

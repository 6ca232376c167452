/*
 * Represents a colour as a single-word string and converts it to and from text. The Color struct
 * keeps the word as given, compares colours by ordinal equality of that word, and hashes through
 * ToString. ColorConverter turns strings into colours for designers, while ColorDataType parses
 * and prints them for the data model, which ChartLegend.Background and ColumnSeries.Outline use. A
 * multi-word string becomes "Transparent" through the constructor but "White" through the
 * converter.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Infragistics.Reports
{
	[TypeConverter(typeof(ColorConverter))]
	internal struct Color
	{
		private readonly string _value;

		public Color(string value)
		{
			DataContract.NotNull(value, "value");
			// Splits on single spaces only, so "Light Blue" gives two tokens and is stored as
			// "Transparent"; a tab-separated name is one token and is kept unchanged.
			var tokens = value.Split(new[] { ' ' });
			if (tokens.Length != 1)
			{
				_value = "Transparent";
				return;
			}
			_value = value;
		}

		[SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "..")]
		public static Color Empty;
        public static bool operator !=(Color first, Color second)
        {
            // Ordinal string comparison, so "White" and "white" count as different colours.
            return first.Value != second.Value;
        }

        public static bool operator ==(Color first, Color second)
        {
            return first.Value == second.Value;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) { return false; }
            // Only a boxed Color can match; any other object, including a string with the same
            // text, gives false.
            return obj.GetType() != typeof(Color) ? false : this == (Color)obj;
        }

        public override string ToString()
        {
            return _value == null ? string.Empty : _value.ToString(CultureInfo.InvariantCulture);
        }

        public override int GetHashCode()
        {
            // Hashes the text that ToString returns, so a null value hashes like an empty string.
            return ToString().GetHashCode();
        }

        public string Value
        {
            get
            {
                return this._value;
            }
        }
    }

    internal class ColorConverter : TypeConverter
	{
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>
        /// Convert from a string value into <see cref="Color"/>
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"/>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string color = value as string;
            if (color != null)
            {
                var tokens = color.Split(' ');
                if (tokens.Length == 1)
                {
                    Color c = new Color(tokens[0]);
                    return c;
                }
                // Text with spaces becomes White here, unlike the constructor, which would store
                // Transparent for the same input.
                return new Color("White");
            }
            else
            {
                return base.ConvertFrom(context, culture, value);
            }
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {

            // Any value that is not a Color gives null, and destinationType is never consulted.
            bool isMeasure = value is Color;
            if (!isMeasure)
            {
                return null;
            }
            return ((Color)value).Value;
        }
    }
    internal class ColorDataType : Models.Data.DataPrimitiveType<Color>
    {
        [SuppressMessage( "Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification="Is immutable" )]
        public static readonly ColorDataType Instance = new ColorDataType();

        public ColorDataType()
        {
        }

        public ColorDataType(Color defaultValue)
            : base(defaultValue)
        {
        }

        protected override Color ValueFromString(string str)
        {
            DataContract.NotNull(str, "str");
            // Goes through the Color constructor, so multi-word text read by the data model
            // becomes Transparent.
            return new Color(str);
        }

        protected override string ValueToString(Color value)
        {
            return value.ToString();
        }
    }
}

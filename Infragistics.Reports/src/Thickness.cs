/*
 * Thickness holds the four Measure sides of a frame plus a flag that records whether it was built
 * from one shared width, and ThicknessConverter turns text into Thickness values for
 * TypeConverter-based property setting. Text reaches a Thickness on two paths. The string
 * constructor splits on single spaces and hands each token to Measure. The converter splits with a
 * regular expression, so numbers written without a unit can borrow units from the property's
 * current value. ToString writes one width for uniform values and four space-separated widths
 * otherwise, and ConvertTo returns that same text; equality compares only the four sides.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Infragistics.Reports
{
    /// <summary>
    /// Describes the thickness of a frame around a rectangle. It is a value type that is the length
    /// of the sides, respectively.
    /// </summary>
    [TypeConverter(typeof(ThicknessConverter))]
    internal struct Thickness
    {
        /// <summary>
        /// The fields are readonly, so the struct never changes after construction and any change
        /// to a side needs a new Thickness.
        /// </summary>
        private readonly Measure _left;
        private readonly Measure _top;
        private readonly Measure _right;
        private readonly Measure _bottom;
        /// <summary>
        /// True only when the value was built from a single width, either by the one-argument
        /// constructor or from one token of text. A default Thickness has it false, and so does one
        /// built from four equal sides passed separately. It decides which text form ToString and
        /// ThicknessDataType produce.
        /// </summary>
        private readonly bool _isUniformWidth;

        /// <summary>
        /// Constructor that initializes all sides of a <see cref="Thickness"/> structure for the specified width
        /// </summary>
        /// <param name="uniformWidth">
        /// The width of the <see cref="Thickness"/> in all sides
        /// </param>
        public Thickness(Measure uniformWidth) 
        {
            // Every side gets the same Measure and the value is marked uniform, so its text form
            // is that one width.
            _top = uniformWidth;
            _left = uniformWidth;
            _right = uniformWidth;
            _bottom = uniformWidth;
            _isUniformWidth = true;
        }

        /// <summary>
        /// Constructor that initializes all sides of a <see cref="Thickness"/> structure for the specified left, top, right and bottom width
        /// </summary>
        /// <param name="left">
        /// The width of the left <see cref="Thickness"/>
        /// </param>
        /// <param name="top">
        /// The width of the top <see cref="Thickness"/>
        /// </param>
        /// <param name="right">
        /// The width of the right <see cref="Thickness"/>
        /// </param>
        /// <param name="bottom">
        /// The width of the bottom <see cref="Thickness"/>
        /// </param>
        public Thickness(Measure left, Measure top, Measure right, Measure bottom)
        {
            _left = left;
            _top = top;
            _right = right;
            _bottom = bottom;
            // Stays false even when all four arguments are equal, so the text form still lists
            // four widths.
            _isUniformWidth = false;
        }

        /// <summary>
        /// Constructor that initializes all sides of a <see cref="Thickness"/> structure based on input string contains left, top, right and bottom parameters formatted as following:
        ///  {left} {top} {right} {bottom}
        /// </summary>
        /// <param name="value">
        /// The string value that contains the left, top, right and bottom widths
        /// </param>
        /// <exception cref="ArgumentException">
        /// Thrown if the value doesn't contain valid widths
        /// </exception>
        public Thickness(string value)
        {
            DataContract.NotNull(value, "value");

            // Only the single space character separates tokens, so every space counts: "1 2 3 4"
            // gives four tokens, but "1  2 3 4" with a doubled space gives five, one of them
            // empty, and reaches the exception. Tabs are not separators.
            var parsedValues = value.Split(' ');

            // One token means one width for every side: "2" builds four Measures from the same
            // text and marks the value uniform.
            if (parsedValues.Length == 1)
            {
                var parsedValue = parsedValues[0];

                _left = new Measure(parsedValue);
                _top = new Measure(parsedValue);
                _right = new Measure(parsedValue);
                _bottom = new Measure(parsedValue);

                _isUniformWidth = true;
                return;
            }

            // Four tokens are read in left, top, right, bottom order, so "1 2 3 4" gives Left 1,
            // Top 2, Right 3 and Bottom 4.
            if (parsedValues.Length == 4)
            {
                _left = new Measure(parsedValues[0]);
                _top = new Measure(parsedValues[1]);
                _right = new Measure(parsedValues[2]);
                _bottom = new Measure(parsedValues[3]);

                _isUniformWidth = false;
                return;
            }


            // Any other token count, such as "1 2" or "1 2 3", ends here.
            throw new ArgumentException(SR.InvalidThicknessErrorMsg(value));
        }

        /// <summary>
        /// Indicates whether an instance of the structure is not equal to another instance
        /// </summary>
        /// <param name="first">
        /// The first <see cref="Thickness"/> structure to compare
        /// </param>
        /// <param name="second">
        /// The second <see cref="Thickness"/> structure to compare
        /// </param>
        /// <returns>
        /// True if the values of the two structures are not equal; otherwise, false
        /// </returns>
        public static Boolean operator !=(Thickness first, Thickness second)
        {
            // True as soon as any one side differs by Measure's own != operator; IsUniformWidth
            // plays no part.
            return first.Left != second.Left
                   || first.Top != second.Top 
                   || first.Right != second.Right 
                   || first.Bottom != second.Bottom;
        }

        /// <summary>
        /// Indicates whether an instance of the structure is equal to another instance 
        /// </summary>
        /// <param name="first">
        /// The first <see cref="Thickness"/> structure to compare
        /// </param>
        /// <param name="second">
        /// The second <see cref="Thickness"/> structure to compare
        /// </param>
        /// <returns>
        /// True if the values of the two structures are equal; otherwise, false
        /// </returns>
        public static Boolean operator ==(Thickness first, Thickness second)
        {
            // All four sides must match. IsUniformWidth is not compared, so Thickness(x) and
            // Thickness(x, x, x, x) are equal.
            return first.Left == second.Left 
                   && first.Top == second.Top 
                   && first.Right == second.Right 
                   && first.Bottom == second.Bottom;
        }

        /// <summary>
        /// Indicates whether an instance of the structure is equal to another object or structure instance
        /// </summary>
        /// <param name="obj">
        /// The <see cref="object"/> to compare to an instance of the structure
        /// </param>
        /// <returns>
        /// True if the object is an instance of <see cref="Thickness"/> and that instance is equal to the instance; otherwise, false
        /// </returns>
        public override bool Equals(object obj)
        {
            // Null, and any object that is not exactly a boxed Thickness, return false before the
            // cast, so the cast cannot throw.
            if (ReferenceEquals(null, obj)) return false;
            if (obj.GetType() != typeof(Thickness)) return false;
            return this == (Thickness)obj;
        }

        /// <summary>
        /// Returns a string that represents an instance of the structure
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A uniform value prints only its left width, which the string constructor reads back
            // as a single token.
            if (_isUniformWidth)
                return Left.ToString();

            // Uses the invariant culture and left, top, right, bottom order, the same order the
            // four-token path of the string constructor reads.
            return String.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", this.Left, this.Top, this.Right, this.Bottom);
        }

        /// <summary>
        /// Gets the hash code of the current instance of the s<see cref="Thickness"/>
        /// </summary>
        /// <returns>
        /// The hash code of the current instance of the s<see cref="Thickness"/>
        /// </returns>
        public override int GetHashCode()
        {
            // The hash is taken from the four-width text, so values with equal sides hash alike
            // whether or not they are uniform.
            return String.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", this.Left, this.Top, this.Right, this.Bottom).GetHashCode();
        }

        /// <summary>
        /// Gets the left <see cref="Thickness"/> of the current instance
        /// </summary>
        public Measure Left
        {
            get { return _left; }
        }

        /// <summary>
        /// Gets the top <see cref="Thickness"/> of the current instance 
        /// </summary>
        public Measure Top
        {
            get { return _top; }
        }

        /// <summary>
        /// Gets the right <see cref="Thickness"/> of the current instance 
        /// </summary>
        public Measure Right
        {
            get { return _right; }
        }

        /// <summary>
        /// Gets the bottom <see cref="Thickness"/> of the current instance
        /// </summary>
        public Measure Bottom
        {
            get { return _bottom; }
        }

        /// <summary>
        /// Gets the value that indicates whether all the <see cref="Thickness.Left"/>, <see cref="Thickness.Top"/>, 
        /// <see cref="Thickness.Right"/> and <see cref="Thickness.Bottom"/> values are uniform
        /// </summary>
        public Boolean IsUniformWidth
        {
            get { return _isUniformWidth; }
        }
    }


    /// <summary>
    /// Converts a <see cref="Thickness"/> structure between a supported type and the stuctures,
    /// or between instances of the same type
    /// </summary>
    internal class ThicknessConverter : TypeConverter
    {

        /// <summary>
        /// Matches one width: an optional sign, digits with an optional decimal part or NaN, then
        /// an optional two-letter lowercase unit, with surrounding whitespace absorbed.
        /// ExplicitCapture keeps only the value and unit groups. Regex.Split places the text of
        /// each group that matched into its result, between the pieces of unmatched text.
        /// </summary>
        internal static readonly Regex SingularMeasureFormat = new Regex(@"\s*(?<value>([+-]?\d*\.?\d+|NaN))\s*(?<unit>[a-z]{2})?\s*", RegexOptions.ExplicitCapture | RegexOptions.Compiled);

        /// <summary>
        /// Converts a string value to the <see cref="Thickness"/> structure
        /// </summary>
        /// <param name="value">
        /// The string value to convert to the instance of the structure
        /// </param>
        /// <param name="previousValue">
        /// The previous instance of the structure
        /// </param>
        /// <returns>
        /// The instance of the structure
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown if the value doesn't contain valid widths or the value contains invalid numbers of params
        /// </exception>
        public static Thickness ConvertFromStringToThickness(string value, Thickness previousValue)
        {
            // The piece count shows which form was given. "5" splits into "", "5", "" (3 pieces)
            // and "5px" into "", "5", "px", "" (4). "1 2 3 4" gives 9 pieces with the numbers at
            // 1, 3, 5 and 7. "1px 2px 3px 4px" gives 13 pieces with number and unit pairs at 1-2,
            // 4-5, 7-8 and 10-11.
            var parsed = SingularMeasureFormat.Split(value);

            Double result;

            // A single number without a unit keeps the unit of the previous top side, so "5" gives
            // a uniform width of 5 in whatever unit Top already had.
            if (parsed.Length == 3)
            {
                // The number is read with NumberStyles.Any and the invariant culture; if it cannot
                // be read, the same message as the string constructor is thrown.
                if (Double.TryParse(parsed[1], NumberStyles.Any, CultureInfo.InvariantCulture, out result))
                    return new Thickness(new Measure(result, previousValue.Top.Unit));

                throw new ArgumentException(SR.InvalidThicknessErrorMsg(value));
            }

            // A single number and its unit are joined again, so "5" and "px" become "5px", which
            // Measure parses into a uniform value.
            if (parsed.Length == 4)
            {
                var valueAndUnits = string.Format(CultureInfo.InvariantCulture, "{0}{1}", parsed[1], parsed[2]);
                return new Thickness(new Measure(valueAndUnits));
            }

            // Four numbers without units each take the unit of the matching side of the previous
            // value, so "1 2 3 4" changes only the amounts.
            if (parsed.Length == 9)
            {
                Double left, right, top, bottom;

                // All four must parse as Double; if any one fails, none of them is used and the
                // call throws.
                if (Double.TryParse(parsed[1], NumberStyles.Any, CultureInfo.InvariantCulture, out left)
                    && Double.TryParse(parsed[3], NumberStyles.Any, CultureInfo.InvariantCulture, out top)
                    && Double.TryParse(parsed[5], NumberStyles.Any, CultureInfo.InvariantCulture, out right)
                    && Double.TryParse(parsed[7], NumberStyles.Any, CultureInfo.InvariantCulture, out bottom))
                    return new Thickness(new Measure(left, previousValue.Left.Unit), new Measure(top, previousValue.Top.Unit), new Measure(right, previousValue.Right.Unit), new Measure(bottom, previousValue.Bottom.Unit));

                throw new ArgumentException(SR.InvalidThicknessErrorMsg(value));
            }

            // Four numbers with units are joined pairwise and parsed by Measure, and the previous
            // value is not consulted at all.
            if (parsed.Length == 13)
            {
                if (parsed[2].Length == 0 || parsed[5].Length == 0 || parsed[8].Length == 0 || parsed[11].Length == 0)
                    throw new ArgumentException(SR.InvalidThicknessLengthErrorMsg);

                var leftWithUnits = string.Format(CultureInfo.InvariantCulture, "{0}{1}", parsed[1], parsed[2]);
                var topWithUnits = string.Format(CultureInfo.InvariantCulture, "{0}{1}", parsed[4], parsed[5]);
                var rightWithUnits = string.Format(CultureInfo.InvariantCulture, "{0}{1}", parsed[7], parsed[8]);
                var bottomWithUnits = string.Format(CultureInfo.InvariantCulture, "{0}{1}", parsed[10], parsed[11]);

                return new Thickness(new Measure(leftWithUnits), new Measure(topWithUnits), new Measure(rightWithUnits), new Measure(bottomWithUnits));
            }

            // Any other piece count ends here. "1 2" gives 5 pieces and the mixed "1px 2 3 4"
            // gives 10. Text with no match at all stays a single piece.
            throw new ArgumentException(SR.InvalidThicknessLengthErrorMsg);
        }

        /// <summary>
        /// Determines if this converter can convert an object in the given source type to the native type of the converter.
        /// </summary>
        /// <param name="context">
        /// An <see cref="ITypeDescriptorContext"/> that provides a format context. context is null when it is called from Resource XAML. 
        /// You can access the underlying PropertyDescriptor, if any, that describes the Instance object through its PropertyDescriptor property.
        /// </param>
        /// <param name="sourceType">
        /// The type you want to convert from.
        /// </param>
        /// <returns>
        /// True if the conversion is possible; otherwise, false
        /// </returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Strings are the only source type accepted directly; every other type is left to the
            // base converter.
            if (sourceType == typeof(string))
                return true;

            return base.CanConvertFrom(context, sourceType);
        }

        /// <summary>
        /// Determines if this converter can convert an object in the given source type to the native type of the converter.
        /// </summary>
        /// <param name="context">
        /// An <see cref="ITypeDescriptorContext"/> that provides a format context. context is null when it is called from Resource XAML. 
        /// You can access the underlying PropertyDescriptor, if any, that describes the Instance object through its PropertyDescriptor property.
        /// </param>
        /// <param name="destinationType">
        /// The type you want to convert from.
        /// </param>
        /// <returns>
        /// True if the conversion is possible; otherwise, false
        /// </returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // String is the only target this converter adds; every other destination is left to
            // the base converter.
            if (destinationType == typeof(string))
                return true;

            return base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// Tries to convert the specified value object to the specified source type
        /// </summary>
        /// <param name="context">
        /// An <see cref="ITypeDescriptorContext"/> that provides a format context. context is null when it is called from Resource XAML. 
        /// You can access the underlying PropertyDescriptor, if any, that describes the Instance object through its PropertyDescriptor property.
        /// </param>
        /// <param name="culture">
        /// A <see cref="CultureInfo"/> object that contains information about the target culture. 
        /// </param>
        /// <param name="value">
        /// The <see cref="Object"/>to be compared.
        /// </param>
        /// <returns>
        /// The converted value object; otherwise, null if this converter cannot convert from the value.
        /// </returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // The previous value, which supplies units, is read through the context when one is
            // given.
            Thickness currentValue;

            // The source property is not converted.
            if (context == null || context.Instance is Array)
            {
                // Without a context, or when the instance is an array, the property is not read,
                // and units for unit-less numbers come from a default Thickness.
                currentValue = new Thickness();
            }
            else
            {
                // Otherwise the property's current value is read, so that numbers without units
                // keep the units already in use.
                object unwrapped = context.PropertyDescriptor.GetValue(context.Instance);
                // A binding wrapper stands in for the value, and its DefaultPropertyValue is used
                // instead. Both casts below require a boxed Thickness; a missing value falls back
                // to a default Thickness.
                IBindingWrapper bindingWrapper = unwrapped as IBindingWrapper;
                if (bindingWrapper != null)
                    currentValue = (Thickness)bindingWrapper.DefaultPropertyValue;
                else if (unwrapped != null)
                    currentValue = (Thickness)unwrapped;
                else
                    currentValue = new Thickness();
            }

            // Only string input is parsed here, with currentValue supplying the units.
            var strValue = value as String;
            if (strValue != null)
            {
                return ConvertFromStringToThickness(strValue, currentValue);
            }

            // Input of any other type goes to the base TypeConverter.
            return base.ConvertFrom(context, culture, value);
        }

        /// <summary>
        /// Converts the specified value object to the specified destination type.
        /// </summary>
        /// <param name="context">
        /// An <see cref="ITypeDescriptorContext"/> that provides a format context. context is null when it is called from Resource XAML. 
        /// You can access the underlying PropertyDescriptor, if any, that describes the Instance object through its PropertyDescriptor property.
        /// </param>
        /// <param name="culture">
        /// A <see cref="CultureInfo"/> object that contains information about the target culture. 
        /// </param>
        /// <param name="value">
        /// The <see cref="Object"/>to be compared.
        /// </param>
        /// <param name="destinationType">
        /// The target type you want to convert to.
        /// </param>
        /// <returns>
        /// The converted value object; otherwise, null if this converter cannot convert from the value.
        /// </returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Any Thickness becomes its ToString text whatever destinationType is asked for: one
            // width if uniform, otherwise four.
            if (value is Thickness)
            {
                var thickness = (Thickness)value;
                return thickness.ToString();
            }

            // Any value that is not a Thickness is handled by the base converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

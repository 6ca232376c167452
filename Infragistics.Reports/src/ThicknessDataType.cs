/*
 * Registers Thickness with the data model's primitive type system. Values are read with the
 * Thickness string constructor and written in the same one-width or four-width text form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    internal class ThicknessDataType : DataPrimitiveType<Thickness>
    {
        internal static readonly ThicknessDataType Instance = new ThicknessDataType();


        internal ThicknessDataType()
        {
        }

        internal ThicknessDataType(Thickness defaultValue) : base(defaultValue)
        {
        }
        /// <summary>
        /// One token gives a uniform value and four tokens give one width per side; any other count
        /// throws ArgumentException.
        /// </summary>
        protected override Thickness ValueFromString(String str)
        {
            DataContract.NotNull(str, "str");

            return new Thickness(str);
        }
        /// <summary>
        /// Mirrors Thickness.ToString, so text written here reads back through ValueFromString.
        /// </summary>
        protected override string ValueToString(Thickness value)
        {            
            if (value.IsUniformWidth)
                return value.Left.ToString();

            return String.Format(CultureInfo.InvariantCulture, "{0} {1} {2} {3}", value.Left, value.Top, value.Right, value.Bottom);
        }
    }
}

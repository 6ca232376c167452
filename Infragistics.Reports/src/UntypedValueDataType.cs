/*
 * Registers UntypedValue with the data model's primitive type system, storing each value as its
 * text form.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    internal class UntypedValueDataType : DataPrimitiveType<UntypedValue>
    {
        internal static readonly UntypedValueDataType Instance = new UntypedValueDataType();


        internal UntypedValueDataType()
        {
        }

        internal UntypedValueDataType(UntypedValue defaultValue) : base(defaultValue)
        {
        }
        protected override UntypedValue ValueFromString(String str)
        {
            DataContract.NotNull(str, "str");

            // The text itself is what gets wrapped, so a value read back always holds a string,
            // whatever it held when written.
            return new UntypedValue(str);
        }
        protected override string ValueToString(UntypedValue value)
        {
            // A null wrapped value is written as an empty string.
            return value.ToString();
        }
    }
}

/*
 * Builds the DataEnumType descriptor for DataOperator, registering thirteen operators from Equal
 * through Between, with Equal as the default the factory returns. The static constructor runs
 * after the Instance initializer and fills the value list in the order shown. Each entry pairs the
 * operator's name with the enum member's integer value.
 */
using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    #region Value Type Code
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class DataOperatorDataType
    {
        /// <summary>The <see cref="DataType"/> instance for the <see cref="DataOperator"/> type.</summary>
        public static readonly DataEnumType Instance = new DataEnumType("Infragistics.Reports", "DataOperator", typeof(DataOperator), (t) => DataOperator.Equal, false);

        static DataOperatorDataType()
        {
            // Capacity equals the thirteen entries that follow. An operator added to the enum
            // needs a matching entry here, with its name string and its cast value.
            Instance.Values.Capacity = 13;
            Instance.Values.Add(new DataEnumValue("Equal", (int)DataOperator.Equal));
            Instance.Values.Add(new DataEnumValue("Like", (int)DataOperator.Like));
            Instance.Values.Add(new DataEnumValue("NotEqual", (int)DataOperator.NotEqual));
            Instance.Values.Add(new DataEnumValue("GreaterThan", (int)DataOperator.GreaterThan));
            Instance.Values.Add(new DataEnumValue("GreaterThanOrEqual", (int)DataOperator.GreaterThanOrEqual));
            Instance.Values.Add(new DataEnumValue("LessThan", (int)DataOperator.LessThan));
            Instance.Values.Add(new DataEnumValue("LessThanOrEqual", (int)DataOperator.LessThanOrEqual));
            Instance.Values.Add(new DataEnumValue("TopN", (int)DataOperator.TopN));
            Instance.Values.Add(new DataEnumValue("BottomN", (int)DataOperator.BottomN));
            Instance.Values.Add(new DataEnumValue("TopPercent", (int)DataOperator.TopPercent));
            Instance.Values.Add(new DataEnumValue("BottomPercent", (int)DataOperator.BottomPercent));
            Instance.Values.Add(new DataEnumValue("In", (int)DataOperator.In));
            Instance.Values.Add(new DataEnumValue("Between", (int)DataOperator.Between));
        }
    }

    #endregion Value Type Code
}

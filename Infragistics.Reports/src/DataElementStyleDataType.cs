/*
 * Builds the DataEnumType descriptor for DataElementStyle, registering the values Attribute and
 * Element, with Attribute as the default the factory returns. The static constructor fills the
 * value list after the Instance initializer has run, so Instance is complete once the class is
 * first used.
 */
using System;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    #region Value Type Code
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class DataElementStyleDataType
    {
        /// <summary>The <see cref="DataType"/> instance for the <see cref="DataElementStyle"/> type.</summary>
        public static readonly DataEnumType Instance = new DataEnumType("Infragistics.Reports", "DataElementStyle", typeof(DataElementStyle), (t) => DataElementStyle.Attribute, false);

        static DataElementStyleDataType()
        {
            Instance.Values.Capacity = 2;
            Instance.Values.Add(new DataEnumValue("Attribute", (int)DataElementStyle.Attribute));
            Instance.Values.Add(new DataEnumValue("Element", (int)DataElementStyle.Element));
        }
    }

    #endregion Value Type Code
}

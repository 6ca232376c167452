using System.CodeDom.Compiler;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    public static class FontWeightDataType
    {
        public static readonly DataEnumType Instance = new DataEnumType(
            "Infragistics.Reports",
            "FontWeight",
            typeof(FontWeight),
            (DataType t) => FontWeight.Normal,
            false);

        static FontWeightDataType()
        {
            Instance.Values.Capacity = 2;

            Instance.Values.Add(new DataEnumValue("Normal", 0));
            Instance.Values.Add(new DataEnumValue("Bold", 1));
        }
    }
}

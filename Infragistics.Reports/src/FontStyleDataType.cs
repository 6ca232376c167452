using System.CodeDom.Compiler;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    public static class FontStyleDataType
    {
        public static readonly DataEnumType Instance = new DataEnumType(
            "Infragistics.Reports",
            "FontStyle",
            typeof(FontStyle),
            (DataType t) => FontStyle.Normal,
            false);

        static FontStyleDataType()
        {
            Instance.Values.Capacity = 2;

            Instance.Values.Add(new DataEnumValue("Normal", 0));
            Instance.Values.Add(new DataEnumValue("Italic", 1));
        }
    }
}

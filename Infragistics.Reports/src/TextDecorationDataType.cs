using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class TextDecorationDataType
    {
        public static readonly DataEnumType Instance;

        static TextDecorationDataType()
        {
            Instance = new DataEnumType("Infragistics.Reports", "TextDecoration", typeof(TextDecoration),  t => TextDecoration.None, false);
            Instance.Values.Capacity = 2;
            Instance.Values.Add(new DataEnumValue("None", (int)TextDecoration.None));
            Instance.Values.Add(new DataEnumValue("Underline", (int)TextDecoration.Underline));
        }
    }
}

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class TextAlignDataType
    {
        public static readonly DataEnumType Instance;

        static TextAlignDataType()
        {
            Instance = new DataEnumType("Infragistics.Reports", "TextAlign", typeof(TextAlign),  t => TextAlign.Left, false);
            Instance.Values.Capacity = 3;
            Instance.Values.Add(new DataEnumValue("Left", (int)TextAlign.Left));
            Instance.Values.Add(new DataEnumValue("Center", (int)TextAlign.Center));
            Instance.Values.Add(new DataEnumValue("Right", (int)TextAlign.Right));
        }
    }
}

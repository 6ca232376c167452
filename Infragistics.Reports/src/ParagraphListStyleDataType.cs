namespace Infragistics.Reports
{
    [System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class ParagraphListStyleDataType
    {
        public static readonly Infragistics.Models.Data.DataEnumType Instance = new Infragistics.Models.Data.DataEnumType("Infragistics.Reports", "ParagraphListStyle", typeof(ParagraphListStyle), (t) => { return ParagraphListStyle.None; }, false);

        static ParagraphListStyleDataType()
        {
            Instance.Values.Capacity = 3;
            Instance.Values.Add(new Infragistics.Models.Data.DataEnumValue("None", 0));
            Instance.Values.Add(new Infragistics.Models.Data.DataEnumValue("Bulleted", 1));
            Instance.Values.Add(new Infragistics.Models.Data.DataEnumValue("Numbered", 2));
        }
    }
}

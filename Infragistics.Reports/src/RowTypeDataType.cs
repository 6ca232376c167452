using System.CodeDom.Compiler;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;
using Infragistics.Models.Presentation;

namespace Infragistics.Reports
{
    [GeneratedCodeAttribute("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class RowTypeDataType
    {
        public static readonly DataEnumType Instance = GetDataTypeInstance();
        private static DataEnumType GetDataTypeInstance()
        {
            DataEnumType instance = new DataEnumType("Infragistics.Reports", "RowType", typeof(RowType), t => RowType.Header, false);
            instance.Values.Capacity = 5;
            instance.Values.Add(new DataEnumValue("Header", (int)RowType.Header));
            instance.Values.Add(new DataEnumValue("Footer", (int)RowType.Footer));
            instance.Values.Add(new DataEnumValue("Detail", (int)RowType.Detail));
            instance.Values.Add(new DataEnumValue("GroupHeader", (int)RowType.GroupHeader));
            instance.Values.Add(new DataEnumValue("GroupFooter", (int)RowType.GroupFooter));

            return instance;
        }
    }
}

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;

namespace Infragistics.Reports
{
    [GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class ValidationErrorSeverityDataType
    {
        public static readonly DataEnumType Instance;

        static ValidationErrorSeverityDataType()
        {
            Instance = new DataEnumType("Infragistics.Reports", "ValidationErrorSeverity", typeof(ValidationErrorSeverity),  t => ValidationErrorSeverity.Valid, false);
            Instance.Values.Capacity = 3;
            Instance.Values.Add(new DataEnumValue("Valid", (int)ValidationErrorSeverity.Valid));
            Instance.Values.Add(new DataEnumValue("Warning", (int)ValidationErrorSeverity.Warning));
            Instance.Values.Add(new DataEnumValue("Error", (int)ValidationErrorSeverity.Error));
        }
    }
}

namespace Infragistics.Reports
{
    /// <summary>
    /// Justifications for the code analysis messages suppressed on generated data model code.
    /// </summary>
    internal static class GeneratedSuppressionReasons
    {
        public const string CA1502_AvoidExcessiveComplexity = "The member is generated from the data model and dispatches on every property of the type.";

        public const string CA1506_AvoidExcessiveClassCoupling = "The member is generated from the data model and refers to the type of every property.";

        public const string CA1810_InitializeReferenceTypeStaticFieldsInline = "The static fields of the generated data type are initialized in the order the data model requires.";
    }
}

/*
 * Describes the DockEdge enumeration to the data framework: its name, a factory returning
 * OutsideLeft, and each member name paired with an integer value.
 */
using System.Diagnostics.CodeAnalysis;
using Infragistics.Models.Data;
using Infragistics.Models.Data.Serialization;

namespace Infragistics.Reports
{
    [global::System.CodeDom.Compiler.GeneratedCode("Infragistics.Models.Data.Language", "1.0.0.0")]
    internal static class DockEdgeDataType
    {
        public static readonly DataEnumType Instance;

        /// <summary>
        /// Runs once, before Instance is first used, so the value list is complete whenever
        /// Instance is read.
        /// </summary>
        static DockEdgeDataType()
        {
            Instance = new DataEnumType("Infragistics.Reports", "DockEdge", typeof(DockEdge), x => { return DockEdge.OutsideLeft; }, false);
            Instance.Values.Capacity = 9;
            // Values run 0 to 8 in the order added.
            Instance.Values.Add(new DataEnumValue("OutsideLeft", 0));
            Instance.Values.Add(new DataEnumValue("OutsideBottom", 1));
            Instance.Values.Add(new DataEnumValue("OutsideRight", 2));
            Instance.Values.Add(new DataEnumValue("OutsideTop", 3));
            Instance.Values.Add(new DataEnumValue("InsideLeft", 4));
            Instance.Values.Add(new DataEnumValue("InsideBottom", 5));
            Instance.Values.Add(new DataEnumValue("InsideRight", 6));
            Instance.Values.Add(new DataEnumValue("InsideTop", 7));
            Instance.Values.Add(new DataEnumValue("Central", 8));
        }
    }
}

/*
 * Sets the report viewer assembly's metadata and keeps its name strings in one static class. The
 * title and description attributes above read their values from that class's constants, so editing
 * a constant changes the compiled metadata as well. InternalsVisibleTo lets an assembly named
 * Tests reach internal members.
 */
using System;

using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle(WinFormsViewerLocalAssemblyRef.AssemblyTitle)]
[assembly: AssemblyDescription(WinFormsViewerLocalAssemblyRef.AssemblyDescriptionBase)]
[assembly: AssemblyCompany("Infragistics, Inc.")]
[assembly: AssemblyProduct("WinFormsViewerShim")]
[assembly: AssemblyCopyright("Copyright (c) 2012 Infragistics, Inc.")]
[assembly: NeutralResourcesLanguage("en")]
[assembly: AssemblyVersion("12.1.20121.1014")]
[assembly: AssemblyFileVersion("12.1.20121.1014")]
[assembly: AssemblyInformationalVersion("12.1.20121.1014: CLR4x")]
[assembly: ComVisible(false)]
[assembly: CLSCompliant(false)]
[assembly: InternalsVisibleTo("Tests")]

/// <summary>
/// Members stay const because attribute arguments must be compile-time constants.
/// </summary>
internal static class WinFormsViewerLocalAssemblyRef
{
    public const string AssemblyTitle = "Fensarix.Win.UltraWinReportViewer.v12.1";
    internal const string AssemblyName = "Fensarix.Win.UltraWinReportViewer.v12.1";

    /// <summary>
    /// The designer entries keep the design-time namespace and assembly name beside the runtime
    /// ones.
    /// </summary>
    internal const string DesignerNamespace = "Infragistics.Win.UltraWinReportViewer.Design";
    internal const string DesignerAssemblyName = "Fensarix.Win.UltraWinReportViewer.v12.1.Design";
    internal const string DesignerAssemblyTitle = "Fensarix.Win.UltraWinReportViewer.v12.1.Design";

		internal const string AssemblyDescriptionBase = "UltraWinReportViewer for .NET 4";
}

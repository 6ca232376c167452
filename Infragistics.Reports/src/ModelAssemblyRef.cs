/// <summary>
/// Holds one shared string constant, visible within the assembly.
/// </summary>
internal static class ModelAssemblyRef {
    internal const string AssemblyDescriptionBase = "Reporting Core Library for WPF";
}

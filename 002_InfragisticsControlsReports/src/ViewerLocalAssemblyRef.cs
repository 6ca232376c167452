internal static class ViewerLocalAssemblyRef
{
    internal const string AssemblyDescriptionBase = "Reporting Viewer Control for .NET";
}

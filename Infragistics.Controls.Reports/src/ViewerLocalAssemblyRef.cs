// The default styles of the viewer's controls are in Themes/generic.xaml of this assembly.
[assembly: System.Windows.ThemeInfo(System.Windows.ResourceDictionaryLocation.None, System.Windows.ResourceDictionaryLocation.SourceAssembly)]

internal static class ViewerLocalAssemblyRef
{
    internal const string AssemblyDescriptionBase = "Reporting Viewer Control for .NET";
}

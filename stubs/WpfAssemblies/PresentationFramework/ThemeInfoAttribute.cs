// Stand-in for WPF's ThemeInfoAttribute and ResourceDictionaryLocation (PresentationFramework), for runtimes
// without WPF: see PresentationFramework.csproj.
namespace System.Windows
{
    /// <summary>
    /// Where the theme and generic resource dictionaries of an assembly are.
    /// </summary>
    public enum ResourceDictionaryLocation
    {
        None,
        SourceAssembly,
        ExternalAssembly
    }

    /// <summary>
    /// Tells where an assembly keeps the resource dictionaries of its controls' default styles.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ThemeInfoAttribute : Attribute
    {
        public ThemeInfoAttribute(ResourceDictionaryLocation themeDictionaryLocation, ResourceDictionaryLocation genericDictionaryLocation)
        {
            ThemeDictionaryLocation = themeDictionaryLocation;
            GenericDictionaryLocation = genericDictionaryLocation;
        }

        public ResourceDictionaryLocation ThemeDictionaryLocation { get; private set; }

        public ResourceDictionaryLocation GenericDictionaryLocation { get; private set; }
    }
}

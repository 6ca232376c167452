namespace Infragistics.Controls.Reports
{
    using System;

    /// <summary>
    /// Helper class for returning initialized <see cref="Uri"/> objects.
    /// </summary>
    /// <remarks>
    /// Including this class in 3.5 application had a negative performance impact on application startup (event though the code here
    /// was only defining the class, where width utilizing the 4.0 Uri initializers defined something changed internally that causedw
    /// app startup delays on under 3.5). As a result, we opted to put that code here to work around the poor performance.
    /// </remarks>
    internal static class UriFactory
    {
        internal static Uri GetNewRelativeUri(string uriString)
        {
            return new Uri(uriString, UriKind.Relative);
        }

        internal static Uri GetNewAbsoluteUri(string uriString)
        {
            return new Uri(uriString, UriKind.Absolute);
        }
    }
}

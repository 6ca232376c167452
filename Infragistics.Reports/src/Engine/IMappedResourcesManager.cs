namespace Infragistics.Reports.Engine
{
    internal interface IMappedResourcesManager : IEngineService
    {
        /// <summary>
        /// Creates a mapped url to a resource from a resource bytes.
        /// </summary>
        /// <param name="resourceBytes">The resource bytes.</param>
        /// <param name="format">The name of the resource abstract renderer.</param>
        /// <param name="asAttachment">if set to <c>true</c> the resource will be provided as a downloadable file.</param>
        /// <returns>The resource url.</returns>
        string MappedUrlFromResource(byte[] resourceBytes, string format, bool asAttachment);

        /// <summary>
        /// Creates a mapped url to a resource from a resource file.
        /// </summary>
        /// <param name="resourceFilePath">The path to the file representing the resource.</param>
        /// <param name="format">The format.</param>
        /// <param name="asAttachment">if set to <c>true</c> the resource will be provided as a downloadable file.</param>
        /// <returns>The resource url.</returns>
        string MappedUrlFromFile(string resourceFilePath, string format, bool asAttachment);

        /// <summary>
        /// Retrieves the resource bytes from the specified url.
        /// </summary>
        /// <param name="resourceUrl">The resource URL.</param>
        /// <returns>The resource bytes.</returns>
        byte[] ResourceFromMappedUrl(string resourceUrl);

 	    /// <summary>
        /// Indicates if the resources manager can use Local Storage to save a resource to a file
        /// </summary>
        bool CanUseLocalStorage { get; }

        /// <summary>
        /// Creates a file in the local storage 
        /// </summary>
        /// <param name="resourceBytes"></param>
        /// <returns></returns>
        string SaveResourceToFile(byte[] resourceBytes);
    }
}

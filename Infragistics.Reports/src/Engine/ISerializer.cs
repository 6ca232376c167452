using System.IO;

namespace Infragistics.Reports.Engine
{
    public interface ISerializer<T>
    {
        void Serialize(Stream stream, T value);

        /// <summary>
        /// Deserializes a strean based on the format specified for the underlying serializer
        /// </summary>
        /// <param name="stream">Stream with serialized content</param>
        /// <returns>New instance of the expected type</returns>
        T Deserialize(Stream stream);
    }
}

using System;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// A font to embed in an exported document: its family name and the bytes of its font file.
    /// </summary>
    [Serializable]
    public class EmbeddedFont
    {
        /// <summary>
        /// Gets or sets the name of the font family.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the content of the font file (TrueType, or a TrueType collection).
        /// </summary>
        public byte[] Data { get; set; }
    }
}

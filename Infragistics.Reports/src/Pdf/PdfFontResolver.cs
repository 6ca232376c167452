/*
 * Resolves font family names to font data for PDFsharp. Install sets the shared instance as the
 * global resolver when none is set, and it adds the export's fonts to the front of a face list.
 * ResolveTypeface matches a family case-insensitively, scans the system font folders once only if
 * the family is unknown, and then falls back to the first fallback family found. GetFont returns
 * the bytes for the chosen key, either held in memory or read from the file, splitting out one
 * font of a collection. Family and style come from parsing each font's tables directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Infragistics.Reports.Engine;
using PdfSharp.Fonts;

namespace Infragistics.Reports.Pdf
{
    /// <summary>
    /// Gives the PDF writer the font files it embeds: the fonts handed to the export first, then the
    /// TrueType fonts installed on the machine (the Windows fonts folder, or /usr/share/fonts and the
    /// like elsewhere). A family that is not found is drawn with a common sans-serif family that is.
    /// </summary>
    internal sealed class PdfFontResolver : IFontResolver
    {
        /// <summary>
        /// One shared instance, so faces added by earlier exports stay available to later ones.
        /// </summary>
        private static readonly PdfFontResolver Instance = new PdfFontResolver();
        /// <summary>
        /// Tried in this order when a requested family is not found.
        /// </summary>
        private static readonly string[] FallbackFamilies = { "Arial", "Liberation Sans", "DejaVu Sans", "Helvetica", "FreeSans" };

        /// <summary>
        /// Guards _faces and _systemFontsRead; Install, ResolveTypeface and GetFont's lookup all
        /// take it.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Embedded faces are inserted at the front and system faces appended, so when style scores
        /// tie, an embedded face wins.
        /// </summary>
        private readonly List<Face> _faces = new List<Face>();
        /// <summary>
        /// Set before scanning, so the folders are read at most once, even if the scan stops
        /// partway.
        /// </summary>
        private bool _systemFontsRead;

        /// <summary>
        /// Makes this the font resolver of the PDF library, unless the application has set one, and
        /// adds the fonts handed to the export.
        /// </summary>
        internal static void Install(IEnumerable<EmbeddedFont> embeddedFonts)
        {
            lock (Instance._lock)
            {
                // A resolver the application already set is kept, though the fonts are still added
                // to this instance.
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = Instance;
                }
                // Null fonts and fonts without data are skipped.
                foreach (var font in embeddedFonts.Where(f => f != null && f.Data != null))
                {
                    Instance.Add(font);
                }
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            lock (_lock)
            {
                var faces = FacesOf(familyName);
                if (faces.Count == 0)
                {
                    // System folders are scanned only when a family is not already known.
                    ReadSystemFonts();
                    faces = FacesOf(familyName);
                }
                if (faces.Count == 0)
                {
                    // If no fallback family exists either, every known face becomes a candidate.
                    faces = FallbackFamilies.Select(FacesOf).FirstOrDefault(f => f.Count > 0) ?? _faces;
                }
                // Faces are ranked by style distance, where a bold mismatch costs 2 and an italic
                // mismatch 1. Asked for bold italic, a bold regular face scores 1 and beats an
                // italic regular face scoring 2. The library simulates bold or italic only when it
                // is requested but missing from the chosen face; with no faces at all, null is
                // returned.
                var face = faces.OrderBy(f => (f.Bold == isBold ? 0 : 2) + (f.Italic == isItalic ? 0 : 1)).FirstOrDefault();
                return face == null ? null : new FontResolverInfo(face.Key, isBold && !face.Bold, isItalic && !face.Italic);
            }
        }

        public byte[] GetFont(string faceName)
        {
            Face face;
            lock (_lock)
            {
                // Only the lookup is locked; the file is read outside the lock.
                face = _faces.FirstOrDefault(f => f.Key == faceName);
            }
            if (face == null)
            {
                return null;
            }
            if (face.Data != null)
            {
                return face.Data;
            }
            byte[] file = File.ReadAllBytes(face.Path);
            // An index of -1 marks a file holding a single font; otherwise the collection is split
            // and the font at that index is returned.
            return face.Index < 0 ? file : new TtcSplitter(file).Split().ElementAt(face.Index);
        }

        private List<Face> FacesOf(string familyName)
        {
            return _faces.Where(f => string.Equals(f.Family, familyName, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        private void Add(EmbeddedFont font)
        {
            // A collection handed to the export is split into single fonts, and each is parsed
            // from offset 0.
            var files = TtcSplitter.IsTtcFont(font.Data) ? new TtcSplitter(font.Data).Split().ToList() : new List<byte[]> { font.Data };
            foreach (var data in files)
            {
                using (var stream = new MemoryStream(data))
                {
                    Face face = ReadFace(stream, 0);
                    if (face == null)
                    {
                        continue;
                    }
                    // A name given with the embedded font overrides the family read from its
                    // tables.
                    face.Family = string.IsNullOrEmpty(font.Name) ? face.Family : font.Name;
                    face.Data = data;
                    // The key uses the list's growing size, so each embedded face gets a distinct
                    // key.
                    face.Key = "embedded:" + _faces.Count;
                    _faces.Insert(0, face);
                }
            }
        }

        private void ReadSystemFonts()
        {
            if (_systemFontsRead)
            {
                return;
            }
            _systemFontsRead = true;

            string home = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
            // Windows, Linux and macOS locations plus per-user folders are searched; empty or
            // missing paths are skipped.
            var folders = new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                "/usr/share/fonts", "/usr/local/share/fonts", "/Library/Fonts", "/System/Library/Fonts",
                Path.Combine(home, ".fonts"), Path.Combine(home, ".local/share/fonts")
            };
            foreach (var folder in folders.Where(f => !string.IsNullOrEmpty(f) && Directory.Exists(f)))
            {
                // All subfolders are searched, and only .ttf, .ttc and .otf files are read, with
                // the extension matched case-insensitively.
                foreach (var path in Directory.EnumerateFiles(folder, "*.*", SearchOption.AllDirectories))
                {
                    string extension = Path.GetExtension(path).ToLowerInvariant();
                    if (extension == ".ttf" || extension == ".ttc" || extension == ".otf")
                    {
                        ReadFontFile(path);
                    }
                }
            }
        }

        private void ReadFontFile(string path)
        {
            try
            {
                // Read and access errors skip the file. A truncated file raises
                // EndOfStreamException, which is an IOException, so it is skipped too.
                using (var stream = File.OpenRead(path))
                {
                    // A file without the collection tag is parsed as one font at offset 0 and
                    // stored with index -1.
                    if (ReadUInt32(stream, 0) != 0x74746366)
                    {
                        AddSystemFace(ReadFace(stream, 0), path, -1);
                        return;
                    }
                    // A TrueType collection: the number of fonts, then the offset of each.
                    uint count = ReadUInt32(stream, 8);
                    // Each font of the collection is parsed at its own offset and stored with its
                    // position, which GetFont later uses to split it out.
                    for (int i = 0; i < count; i++)
                    {
                        AddSystemFace(ReadFace(stream, ReadUInt32(stream, 12 + 4 * i)), path, i);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        private void AddSystemFace(Face face, string path, int index)
        {
            if (face != null)
            {
                face.Path = path;
                face.Index = index;
                // The key joins path and index, so a collection's third font gets "path#2" and a
                // single-font file gets "path#-1".
                face.Key = path + "#" + index;
                _faces.Add(face);
            }
        }

        /// <summary>
        /// Reads the family name (the 'name' table) and the style (the 'head' table) of the TrueType
        /// font at <paramref name="start"/>; null for what is not a TrueType font.
        /// </summary>
        private static Face ReadFace(Stream stream, long start)
        {
            uint version = ReadUInt32(stream, start);
            // Any other version value means the data is not treated as a font.
            if (version != 0x00010000 && version != 0x74727565)
            {
                return null;
            }
            int tableCount = ReadUInt16(stream, start + 4);
            long head = -1, name = -1;
            for (int i = 0; i < tableCount; i++)
            {
                // Table records follow a 12-byte header at 16 bytes each, and each record holds
                // the table's offset 8 bytes in.
                long record = start + 12 + 16 * i;
                uint tag = ReadUInt32(stream, record);
                if (tag == 0x68656164)
                {
                    head = ReadUInt32(stream, record + 8);
                }
                else if (tag == 0x6E616D65)
                {
                    name = ReadUInt32(stream, record + 8);
                }
            }
            // Both tables are required.
            if (head < 0 || name < 0)
            {
                return null;
            }

            // Bit 0 of macStyle marks bold, and bit 1 marks italic.
            int macStyle = ReadUInt16(stream, head + 44);
            string family = null;
            int count = ReadUInt16(stream, name + 2);
            // The name strings start at an offset, stored at name + 4, that is relative to the
            // table.
            long strings = name + ReadUInt16(stream, name + 4);
            int best = int.MaxValue;
            for (int i = 0; i < count; i++)
            {
                long record = name + 6 + 12 * i;
                int platform = ReadUInt16(stream, record);
                int language = ReadUInt16(stream, record + 4);
                // Only family-name records (name ID 1) on the Windows or Macintosh platform are
                // considered.
                if (ReadUInt16(stream, record + 6) != 1 || (platform != 3 && platform != 1))
                {
                    continue;
                }
                // Windows English names first, then other Windows names, then Macintosh ones.
                int rank = platform == 3 ? (language == 0x409 ? 0 : 1) : 2;
                // A record ranked no better than the one kept is skipped without reading its
                // string.
                if (rank >= best)
                {
                    continue;
                }
                byte[] text = Read(stream, strings + ReadUInt16(stream, record + 10), ReadUInt16(stream, record + 8));
                // Windows names are decoded as UTF-16 big-endian, and Macintosh names as
                // single-byte text.
                family = platform == 3 ? Encoding.BigEndianUnicode.GetString(text) : Encoding.GetEncoding(28591).GetString(text);
                best = rank;
            }
            // A font with no usable family name yields no face.
            return family == null ? null : new Face { Family = family, Bold = (macStyle & 1) != 0, Italic = (macStyle & 2) != 0 };
        }

        private static byte[] Read(Stream stream, long offset, int length)
        {
            var buffer = new byte[length];
            // Reads exactly length bytes at the offset, looping over short reads and throwing
            // EndOfStreamException if the stream ends first.
            stream.Position = offset;
            int read = 0;
            while (read < length)
            {
                int n = stream.Read(buffer, read, length - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return buffer;
        }

        private static int ReadUInt16(Stream stream, long offset)
        {
            byte[] b = Read(stream, offset, 2);
            // Values are big-endian, so bytes 0x01 0x02 give 258.
            return (b[0] << 8) | b[1];
        }

        private static uint ReadUInt32(Stream stream, long offset)
        {
            byte[] b = Read(stream, offset, 4);
            return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
        }

        /// <summary>
        /// One face: Family and style are always set; embedded faces also hold Data, while system
        /// faces hold Path and Index. Key names the face to the library between ResolveTypeface and
        /// GetFont.
        /// </summary>
        private sealed class Face
        {
            public string Family;
            public bool Bold;
            public bool Italic;
            public string Path;
            public int Index;
            public byte[] Data;
            public string Key;
        }
    }
}

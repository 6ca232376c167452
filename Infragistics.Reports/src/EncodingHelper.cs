/*
 * Identifies image bytes as PNG or JPEG from their leading bytes, maps export format names to MIME
 * types, and encodes WPF bitmaps as single-frame PNG byte arrays. Both encoders funnel into
 * EncodeInternal: Encode routes the work through UiThreadHelper, while EncodeNoUiThread runs it on
 * the caller's thread. Null or unknown input gives an empty string rather than an exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;

namespace Infragistics.Reports
{
	internal static class EncodingHelper
	{
		#region Constants

		internal const string PngMimeType = "image/png";
		internal const string JpegMimeType = "image/jpeg";
		internal const string PdfMimeType = "application/pdf";
		internal const string XpsMimeType = "application/vnd.ms-xpsdocument";
		internal const string XlsMimeType = "application/vnd.ms-excel";
		internal const string XlsxMimeType = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";

		#endregion //Constants

		#region Internal

		#region Methods

		#region Static
		/// <summary>
		/// PNG is tested before JPEG, and the first match wins.
		/// </summary>
		internal static string GetImageMimeType(byte[] image)
		{
			if (image == null)
			{
				return string.Empty;
			}

			if (IsPng(image))
			{
				return PngMimeType;
			}
			if (IsJpg(image))
			{
				return JpegMimeType;
			}

			return string.Empty;
		}

		internal static string GetExportMimeType(string format)
		{
			// Null, empty or whitespace-only formats give string.Empty.
			if (string.IsNullOrWhiteSpace(format))
			{
				return string.Empty;
			}
			// Trimming and upper-casing make the match case-insensitive. For example, " xlsx "
			// becomes "XLSX" and maps to XlsxMimeType.
			format = format.Trim().ToUpperInvariant();

			if ("PDF".Equals(format))
			{
				return PdfMimeType;
			}
			if ("XPS".Equals(format))
			{
				return XpsMimeType;
			}
			if ("XLS".Equals(format))
			{
				return XlsMimeType;
			}
			if ("XLSX".Equals(format))
			{
				return XlsxMimeType;
			}

			return string.Empty;
		}

		internal static byte[] Encode(BitmapSource bitmap)
		{
			// result is assigned inside the delegate, so it stays null unless DoInUiThread has run
			// that delegate before returning.
			byte[] result = null;

			UiThreadHelper.DoInUiThread(() =>
			                            {
				                            result = EncodeInternal(bitmap);
			                            },
			                            ex => ex);

			return result;
		}

		internal static byte[] EncodeNoUiThread(BitmapSource bitmap)
		{
			return EncodeInternal(bitmap);
		}

		static byte[] EncodeInternal(BitmapSource bitmap)
		{
			var pngEncoder = new PngBitmapEncoder();
			pngEncoder.Frames.Add(BitmapFrame.Create(bitmap));

			using (var stream = new MemoryStream())
			{
				pngEncoder.Save(stream);
				return stream.ToArray();
			}
		}

		#endregion //Static

		#endregion //Methods

		#endregion //Internal

		#region Private

		#region Constants

		static readonly byte[] PngHeader = new byte[] {137, 80, 78, 71, 13, 10, 26, 10};
		static readonly byte[] JpgSoiMarker = new byte[] {255, 216};
		static readonly byte[] JpgApp0Marker = new byte[] {255, 224};
		static readonly byte[] JpgApp1Marker = new byte[] {255, 225};
		static readonly byte[] JpgJfifMarker = new byte[] {74, 70, 73, 70, 0};
		static readonly byte[] JpgExifMarker = new byte[] {69, 120, 105, 102, 0, 0};

		#endregion //Constants

		#region Methods

		#region Static

		static bool IsPng(byte[] image)
		{
			// IsMarkerPresent indexes the image directly, so shorter arrays are rejected before
			// any comparison.
			if (image.Length < 8)
			{
				return false;
			}
			return IsMarkerPresent(PngHeader, image);
		}

		static bool IsJpg(byte[] image)
		{
			if (image.Length < 10)
			{
				return false;
			}
			var soiPresent = IsMarkerPresent(JpgSoiMarker, image);
			if (!soiPresent)
			{
				return false;
			}
			// After the first marker, a second marker is expected at offset 2 and a signature at
			// offset 6. Which signature is compared depends on which second marker matched.
			var app0Present = IsMarkerPresent(JpgApp0Marker, image, 2);
			var app1Present = IsMarkerPresent(JpgApp1Marker, image, 2);
			if (!app0Present && !app1Present)
			{
				return false;
			}
			if (app0Present)
			{
				return IsMarkerPresent(JpgJfifMarker, image, 6);
			}
			return IsMarkerPresent(JpgExifMarker, image, 6);
		}

		static bool IsMarkerPresent(byte[] marker, byte[] image, int offset = 0)
		{
			// True when the image is long enough and no marker byte differs from the image byte at
			// the same index shifted by offset; an empty marker always matches.
			return image.Length >= offset + marker.Length &&
				!marker.Where((headerByte, index) => headerByte != image[index + offset])
				.Any();
		}

		#endregion //Static

		#endregion //Methods

		#endregion //Private
	}
}

/*
 * Catalogue of standard paper sizes in inches with localized names, plus a culture-based default
 * and matching of arbitrary sizes against the catalogue. Letter and A4 live in their own static
 * fields and are reused both inside the list and as defaults. The list is built lazily on the
 * first read of PaperSizes and then kept, so GetPaperSize and all callers see the same instances.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace Infragistics.Reports
{
	internal static class PaperSizesHelper
	{
		#region Constants

		// Value is ca. 254cm (2.54m)
		// http://en.wikipedia.org/wiki/Paper_size
		// http://technet.microsoft.com/en-us/library/cc781683.aspx
		// http://support.microsoft.com/kb/222397/en-us
		public const double MaxPaperWidthInches = 100;
		/// <summary>
		/// Lower bound of 2 inches for width; the height bounds below mirror the width bounds.
		/// </summary>
		public const double MinPaperWidthInches = 2;
		public const double MaxPaperHeightInches = 100;
		public const double MinPaperHeightInches = 2;

		#endregion //Constants

		/// <summary>
		/// Null until PaperSizes is first read, then holds the built list for the life of the
		/// process.
		/// </summary>
		static ReadOnlyCollection<PaperSize> _paperSizes;

		public static ReadOnlyCollection<PaperSize> PaperSizes
		{
			get
			{
				if (_paperSizes == null)
				{
					// GetPaperSize compares entries in this order, so when sizes overlap the
					// earlier entry wins. Letter is first and A4 sixth, and the names are read
					// once here and never refreshed.
					_paperSizes = new List<PaperSize>
					              	{
					              		_letter,
					              		new PaperSize
					              			{
					              				Width = new Measure(8.5, Unit.Inches),
					              				Height = new Measure(14, Unit.Inches),
					              				Name = SR.PaperSizeNameLegal
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(5.5, Unit.Inches),
					              				Height = new Measure(8.5, Unit.Inches),
					              				Name = SR.PaperSizeNameStatement
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(7.25, Unit.Inches),
					              				Height = new Measure(10.5, Unit.Inches),
					              				Name = SR.PaperSizeNameExecutive
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(11.69, Unit.Inches),
					              				Height = new Measure(16.54, Unit.Inches),
					              				Name = SR.PaperSizeNameA3
					              			},
					              		_a4,
					              		new PaperSize
					              			{
					              				Width = new Measure(5.83, Unit.Inches),
					              				Height = new Measure(8.27, Unit.Inches),
					              				Name = SR.PaperSizeNameA5
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(10.12, Unit.Inches),
					              				Height = new Measure(14.33, Unit.Inches),
					              				Name = SR.PaperSizeNameB4JIS
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(7.17, Unit.Inches),
					              				Height = new Measure(10.12, Unit.Inches),
					              				Name = SR.PaperSizeNameB5JIS
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(4.12, Unit.Inches),
					              				Height = new Measure(9.5, Unit.Inches),
					              				Name = SR.PaperSizeNameEnvelope10
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(4.33, Unit.Inches),
					              				Height = new Measure(8.66, Unit.Inches),
					              				Name = SR.PaperSizeNameEnvelopeDL
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(6.38, Unit.Inches),
					              				Height = new Measure(9.02, Unit.Inches),
					              				Name = SR.PaperSizeNameEnvelopeC5
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(6.93, Unit.Inches),
					              				Height = new Measure(9.84, Unit.Inches),
					              				Name = SR.PaperSizeNameEnvelopeB5
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(3.88, Unit.Inches),
					              				Height = new Measure(7.5, Unit.Inches),
					              				Name = SR.PaperSizeNameEnvelopeMonarch
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(5.83, Unit.Inches),
					              				Height = new Measure(7.87, Unit.Inches),
					              				Name = SR.PaperSizeNameDoubleJapanPostcardRotated
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(7.75, Unit.Inches),
					              				Height = new Measure(10.75, Unit.Inches),
					              				Name = SR.PaperSizeName16K
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(8.5, Unit.Inches),
					              				Height = new Measure(12.98, Unit.Inches),
					              				Name = SR.PaperSizeNameExecutiveJIS
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(8.5, Unit.Inches),
					              				Height = new Measure(13, Unit.Inches),
					              				Name = SR.PaperSizeName85x13
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(10.75, Unit.Inches),
					              				Height = new Measure(15.50, Unit.Inches),
					              				Name = SR.PaperSizeName8K
					              			},
					              		new PaperSize
					              			{
					              				Width = new Measure(12, Unit.Inches),
					              				Height = new Measure(18, Unit.Inches),
					              				Name = SR.PaperSizeName12x18
					              			}
					              	}.AsReadOnly();
				}
				return _paperSizes;
			}
		}

		/// <summary>
		/// Only a current culture named exactly "en-US" gets Letter; any other, such as "en-GB" or
		/// "en-CA", falls back to A4. The returned object is the same instance stored in
		/// PaperSizes, not a copy.
		/// </summary>
		public static PaperSize DefaultPaperSize
		{
			get
			{
				//Americans like Letter, others A4
				if (CultureInfo.CurrentCulture.Name == "en-US")
				{
					return _letter;
				}
				return _a4;
			}
		}

		/// <summary>
		/// Finds the first catalogue entry that EqualsTolerance reports as matching the given size
		/// and returns a clone of it. The caller thus gets the catalogue's name without holding a
		/// shared instance. When nothing matches, the argument itself comes back, not a copy. For
		/// example, an unnamed 8.5 by 11 inch size accepted against Letter comes back as a copy of
		/// Letter. Several entries share an 8.5-inch width, so list order decides which entry is
		/// returned when more than one matches. Reading PaperSizes here builds the list if needed.
		/// </summary>
		public static PaperSize GetPaperSize(PaperSize paperSize)
		{
			//Find whether there's already a paper size withe these dimensions and return it if so. Otherwise return the passed one.
			var preexistingSize = PaperSizes.Where(p => p.EqualsTolerance(paperSize)).FirstOrDefault();
			if (preexistingSize == null)
			{
				return paperSize;
			}
			return preexistingSize.Clone();
		}

		/// <summary>
		/// Held in a field so the same Letter instance heads PaperSizes and serves as the en-US
		/// default. Static field initializers have run before PaperSizes can read it.
		/// </summary>
		static readonly PaperSize _letter = new PaperSize
		                                    	{
		                                    		Width = new Measure(8.5, Unit.Inches),
		                                    		Height = new Measure(11, Unit.Inches),
		                                    		Name = SR.PaperSizeNameLetter
		                                    	};

		/// <summary>
		/// A4 counterpart, sixth in the list and returned by DefaultPaperSize for every culture
		/// other than en-US.
		/// </summary>
		static readonly PaperSize _a4 = new PaperSize
		                                	{
		                                		Width = new Measure(8.27, Unit.Inches),
		                                		Height = new Measure(11.69, Unit.Inches),
		                                		Name = SR.PaperSizeNameA4
		                                	};
	}
}

/*
 * Carries page size, margins, orientation, mirroring and paper name as serializable data, and
 * turns them into a PageSettings object through ToPageSettings. Width and Height are stored
 * unrotated. The oriented properties swap them for landscape before they become the paper size,
 * and negative or NaN margins are replaced on the way out.
 */
using System;

namespace Infragistics.Reports.Client
{
	[global::System.Serializable]
	[global::System.Runtime.Serialization.DataContractAttribute]
	public class PageSettingsData
	{
		[global::System.Runtime.Serialization.DataMemberAttribute]
		public double Width
		{
			get;
			set;
		}
		
		[global::System.Runtime.Serialization.DataMemberAttribute]
		public double Height
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute]
		public double LeftMargin
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute]
		public double TopMargin
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute]
		public double RightMargin
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute]
		public double BottomMargin
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute]
		public bool IsLandscape
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute]
		public bool IsMirrored
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.DataMemberAttribute]
		public string PaperName
		{
			get;
			set;
		}

		/// <summary>
		/// Swaps the stored sides when IsLandscape is true: with Width 816 and Height 1056 in
		/// landscape, OrientedWidth is 1056 and OrientedHeight is 816. It is marked ignored, so it
		/// is never written to the serialized form.
		/// </summary>
		[global::System.Runtime.Serialization.IgnoreDataMember]
		internal double OrientedWidth
		{
			get
			{
				return!IsLandscape ? Width : Height;
			}
		}

		[global::System.Runtime.Serialization.IgnoreDataMember]
		internal double OrientedHeight
		{
			get
			{
				return!IsLandscape ? Height : Width;
			}
		}

		[global::System.Runtime.Serialization.IgnoreDataMember]
		internal Unit LeftMarginUnit
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.IgnoreDataMember]
		internal Unit TopMarginUnit
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.IgnoreDataMember]
		internal Unit RightMarginUnit
		{
			get;
			set;
		}

		[global::System.Runtime.Serialization.IgnoreDataMember]
		internal Unit BottomMarginUnit
		{
			get;
			set;
		}

		#region Methods

		/// <summary>
		/// Builds the paper size from the oriented sides, so landscape is already applied to the
		/// dimensions. Each margin that is NaN or negative becomes 0, so a LeftMargin of -5 yields
		/// a left measure of 0. Width and Height pass through without any check. All measures are
		/// created in Unit.Pixels.
		/// </summary>
		internal PageSettings ToPageSettings()
		{
			PageSettings pageSettings = new PageSettings()
			{
				PaperSize = new PaperSize()
				{
					Width = new Measure(OrientedWidth, Unit.Pixels),
					Height = new Measure(OrientedHeight, Unit.Pixels)
				},
				Margin = new Margin()
				{
					Left = new Measure(double.IsNaN(LeftMargin) || (LeftMargin < 0) ? 0 : LeftMargin, Unit.Pixels),
					Right = new Measure(double.IsNaN(RightMargin) || (RightMargin < 0) ? 0 : RightMargin, Unit.Pixels),
					Top = new Measure(double.IsNaN(TopMargin) || (TopMargin < 0) ? 0 : TopMargin, Unit.Pixels),
					Bottom = new Measure(double.IsNaN(BottomMargin) || (BottomMargin < 0) ? 0 : BottomMargin, Unit.Pixels),
					Mirrored = IsMirrored
				}
			};

			return pageSettings;
		}

		#endregion Methods
	}

}

/*
 * Preset page margins in inches for named layouts. Each getter builds a new Margin, so a caller
 * may change the returned object without affecting later reads or other callers.
 */
namespace Infragistics.Reports
{
	internal static class MarginsHelper
	{
		public static Margin Normal
		{
			get
			{
				return new Margin
					       {
						       Top = new Measure(1, Unit.Inches),
						       Left = new Measure(1, Unit.Inches),
						       Bottom = new Measure(1, Unit.Inches),
						       Right = new Measure(1, Unit.Inches)
					       };
			}
		}

		public static Margin Narrow
		{
			get
			{
				return new Margin
					       {
						       Top = new Measure(0.5, Unit.Inches),
						       Left = new Measure(0.5, Unit.Inches),
						       Bottom = new Measure(0.5, Unit.Inches),
						       Right = new Measure(0.5, Unit.Inches)
					       };
			}
		}

		/// <summary>
		/// Moderate and Wide keep 1-inch top and bottom margins and change only the sides, to 0.75
		/// and 2 inches.
		/// </summary>
		public static Margin Moderate
		{
			get
			{
				return new Margin
					       {
						       Top = new Measure(1, Unit.Inches),
						       Left = new Measure(0.75, Unit.Inches),
						       Bottom = new Measure(1, Unit.Inches),
						       Right = new Measure(0.75, Unit.Inches)
					       };
			}
		}

		public static Margin Wide
		{
			get
			{
				return new Margin
					       {
						       Top = new Measure(1, Unit.Inches),
						       Left = new Measure(2, Unit.Inches),
						       Bottom = new Measure(1, Unit.Inches),
						       Right = new Measure(2, Unit.Inches)
					       };
			}
		}

		/// <summary>
		/// The only preset with Mirrored set; its left side is 1.25 inches and its right 1, unlike
		/// the equal sides of the others.
		/// </summary>
		public static Margin Mirrored
		{
			get
			{
				return new Margin
					       {
						       Top = new Measure(1, Unit.Inches),
						       Left = new Measure(1.25, Unit.Inches),
						       Bottom = new Measure(1, Unit.Inches),
						       Right = new Measure(1, Unit.Inches),
						       Mirrored = true
					       };
			}
		}

		/// <summary>
		/// Same as Normal, so it also returns a fresh 1-inch Margin each time.
		/// </summary>
		public static Margin DefaultMargins
		{
			get { return Normal; }
		}
	}
}

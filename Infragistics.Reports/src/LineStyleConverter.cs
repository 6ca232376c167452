using System.ComponentModel;

namespace Infragistics.Reports
{
	/// <summary>
	/// Converts <see cref="LineStyle"/> values to and from their names.
	/// </summary>
	internal sealed class LineStyleConverter : EnumConverter
	{
		public LineStyleConverter()
			: base(typeof(LineStyle))
		{
		}
	}
}

using System;

namespace Infragistics.Controls.Reports.Primitives
{
	/// <summary>
	/// Defines an <see cref="Enum"/> of positions relative to the <see cref="Parameter"/> label and lookup 
	/// control being used for the specific <see cref="Parameter"/>.
	/// </summary>
	public enum Placement
	{

		/// <summary>
		/// Default value.
		/// </summary>
		Left,

		/// <summary>
		/// The  BottomLeft.
		/// </summary>
		BottomLeft,

		/// <summary>
		/// The Bottom.
		/// </summary>
		Bottom,

		/// <summary>
		/// The BottomRight.
		/// </summary>
		BottomRight,

		/// <summary>
		/// The Right.
		/// </summary>
		Right,

		/// <summary>
		/// The TopRight.
		/// </summary>
		TopRight,

		/// <summary>
		/// The Top.
		/// </summary>
		Top,

		/// <summary>
		/// The TopLeft.
		/// </summary>
		TopLeft,

		/// <summary>
		/// The Inside.
		/// </summary>
		Inside

	}

}

using System;
using System.Linq;
using Infragistics.Models.Data;
using System.Windows.Media.Imaging;

namespace Infragistics.Reports
{
	#region Class BitmapImageDataType

	/// <summary>
	/// Type Description of BitmapImage class
	/// </summary>
	internal class BitmapImageDataType : DataPrimitiveType<BitmapImage>
	{
		#region Properties

		#region Public Static Instance

		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2104:DoNotDeclareReadOnlyMutableReferenceTypes", Justification = "Is immutable")]
		/// <summary>
		/// Represents the instance of <see cref="BitmapImageDataType"/>.
		/// </summary>
		public static readonly BitmapImageDataType Instance = new BitmapImageDataType();

		#endregion

        #endregion

        #region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		public BitmapImageDataType()
		{
		} 

		/// <summary>
		/// Constructor setting defaultvalue
		/// </summary>
		/// <param name="defaultValue"></param>
		public BitmapImageDataType(BitmapImage defaultValue)
			: base(defaultValue)
		{
		} 

		#endregion
		#region Methods

		#region Protected Methods

		/// <summary>
		/// Converts from a string
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		protected override BitmapImage ValueFromString(string str)
		{
			return new BitmapImage(new Uri(str));
		} 

		/// <summary>
		/// Converts To a string
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		protected override string ValueToString(BitmapImage value)
		{
			if (value != null && value.UriSource != null)
			{
				return value.UriSource.OriginalString;
			}
			else
				return string.Empty;
		} 

		#endregion

		#endregion
	}
	#endregion
}

using System;

namespace Infragistics.Reports.Common.Localization
{
	/// <summary>
	/// Names the property that holds the format in which the value of the marked property is shown,
	/// such as the TextFormat of a label's Text.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
	internal sealed class FormatPropertyAttribute : Attribute
	{
		public FormatPropertyAttribute(string formatPropertyName)
		{
			DataContract.NotNull(formatPropertyName, "formatPropertyName");
			this.FormatPropertyName = formatPropertyName;
		}

		/// <summary>
		/// Gets the name of the property that holds the format.
		/// </summary>
		public string FormatPropertyName { get; private set; }
	}
}

namespace Infragistics.Reports
{
	/// <summary>
	/// A data source handed to a report by name: the value is the data, such as an <see cref="System.Collections.IEnumerable"/>.
	/// </summary>
	public class DataSourceValue
	{
		/// <summary>
		/// Gets or sets the name of the data source, as the report definition refers to it.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the data.
		/// </summary>
		public object Value { get; set; }
	}
}

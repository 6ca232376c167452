#region Using Directives

using System.Collections.Generic;
using System.IO;

#endregion // Using Directives

namespace Infragistics.Reports {
	#region IServerExporter
	/// <summary>
	/// Exporter for Reporting on the server-side.
	/// </summary>
	public interface IServerExporter : System.IDisposable {
		#region Properties

		#region DataSources
		/// <summary>
		/// Gets or sets the named data source bindings.
		/// </summary>
		IEnumerable<DataSourceValue> DataSources { get; set; }
		#endregion // DataSources

		#region Parameters
		/// <summary>
		/// Gets or sets the parameter values.
		/// </summary>
		IEnumerable<ParameterValue> Parameters { get; set; }
		#endregion // Parameters

		#endregion // Properties

		#region Methods

		#region Export
		/// <summary>
		/// Exports the report definition to the specified target stream.
		/// </summary>
		/// <param name="targetStream">Stream to export to.</param>
		/// <param name="renderingFormat">Format to export to.</param>
		/// <requires exception="T:System.ArgumentNullException">targetStream != null</requires>
		/// <requires description="The render format must not be null or the empty string." exception="T:System.ArgumentException">!string.IsNullOrEmpty(renderingFormat)</requires>
		void Export(Stream targetStream, string renderingFormat);

		#endregion // Export

		#region AvailableFormats
		/// <summary>
		/// Gets the list of available rendering formats supported by this service implementation.
		/// </summary>
		/// <returns>Declared return value of the method.</returns>
		IEnumerable<string> AvailableFormats { get;}
		#endregion // AvailableFormats

		#endregion // Methods
	}

	#endregion // IServerExporter
}

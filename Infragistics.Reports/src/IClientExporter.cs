#region Using Directives

using System.Collections.Generic;
using System.IO;

#endregion // Using Directives

namespace Infragistics.Reports {
	#region IClientReportProcessor
	/// <summary>
	/// Exporter for Reporting on the client-side.
	/// </summary>
	public interface IClientExporter : System.IDisposable {
		#region Events

		#region ExportStarted
		/// <summary>
		/// Raised when the resource export starts.
		/// </summary>
		event System.EventHandler<System.EventArgs> ExportStarted;

		#endregion // ExportStarted

		#region ExportCompleted
		/// <summary>
		/// Raised when the resource export completes.
		/// </summary>
		event System.EventHandler<ExportCompletedEventArgs> ExportCompleted;

		#endregion // ExportCompleted

		#region ExportCanceled
		/// <summary>
		/// Raised when the resource export is canceled.
		/// </summary>
		event System.EventHandler<ExportCanceledEventArgs> ExportCanceled;

		#endregion // ExportCanceled

		#region ExportProgress
		/// <summary>
		/// Raised when the resource export make progress.
		/// </summary>
		event System.EventHandler<ExportProgressEventArgs> ExportProgress;

		#endregion // ExportProgress

		#endregion // Events

		#region Properties

		#region DefinitionUri
		/// <summary>
		/// Gets the report definition Uri.
		/// </summary>
		System.Uri DefinitionUri { get; }
		#endregion // DefinitionUri

		#region DefinitionStream
		/// <summary>
		/// Gets the report definition stream.
		/// </summary>
		Stream DefinitionStream { get; }
		#endregion // DefinitionStream

		#region ServiceEndpointUri
		/// <summary>
		/// Gets the service endpoint Uri.
		/// </summary>
		System.Uri ServiceEndpointUri { get; }
		#endregion // ServiceEndpointUri

		#region DataSources
		/// <summary>
		/// Gets or sets the named data source bindings.
		/// </summary>
		IEnumerable<DataSourceValue> DataSources { get; set; }
		#endregion

		#region Parameters
		/// <summary>
		/// Gets or sets the named parameter bindings.
		/// </summary>
		IEnumerable<ParameterValue> Parameters { get; set; }
		#endregion // Parameters

		#endregion // Properties

		#region Methods

		#region ExportAsync
		/// <summary>
		/// Exports the report definition asynchronously to the specified target stream.
		/// </summary>
		/// <param name="targetStream">Stream to export to.</param>
		/// <param name="renderingFormat">Format to export to.</param>
		/// <requires exception="T:System.ArgumentNullException">targetStream != null</requires>
		/// <requires description="The rendering format must not be null or the empty string." exception="T:System.ArgumentException">!string.IsNullOrEmpty(renderingFormat)</requires>
		void ExportAsync(Stream targetStream, string renderingFormat);
		#endregion // ExportAsync

		#region Cancel
		/// <summary>
		/// Attempts to cancel the asynchronous export.
		/// </summary>
		void Cancel();
		#endregion // Cancel

		#region AvailableFormats
		/// <summary>
		/// Gets the list of available rendering formats supported by this client service implementation.
		/// </summary>
		/// <returns>Declared return value of the method.</returns>
		IEnumerable<string> AvailableFormats { get; }
		#endregion // AvailableFormats

		#endregion // Methods
	}
	#endregion // IClientReportProcessor
}

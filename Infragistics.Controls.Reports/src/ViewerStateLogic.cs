/*
 * Exports a fully processed report and reads its page layout, both from the processing session
 * that callers must first assign to ProcessingSession. Export checks that processing has ended,
 * creates a bitmap rendering service, and passes it with the target stream and completion
 * callbacks to the session's exporter. Every outcome after the exporter is found ends the same
 * way: a completion notification carrying either the stream or the error, and disposal of the
 * rendering service. CreatePageSettingsData copies the session's paper size, margins, mirroring
 * and orientation into pixel values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Controls;
using Infragistics.Reports.Engine;

namespace Infragistics.Controls.Reports
{
	internal class ViewerStateLogic
	{
		private readonly IExportCompletedNotifier _exportCompletedNotifier;

		private readonly IErrorNotifier _errorNotifier;

		private readonly IReportExporterEventsNotifier _exporterEventsNotifier;

		/// <summary>
		/// Null means there is no report; both Export and CreatePageSettingsData check this before
		/// using it.
		/// </summary>
		internal IProcessingSessionStateMachine ProcessingSession { get; set; }

		internal ViewerStateLogic(IExportCompletedNotifier exportCompletedNotifier, IErrorNotifier errorNotifier, IReportExporterEventsNotifier exporterEventsNotifier)
		{
			this._exportCompletedNotifier = exportCompletedNotifier;
			this._errorNotifier = errorNotifier;
			this._exporterEventsNotifier = exporterEventsNotifier;
		}

		[SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The ReleaseResources method call does this")]
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Required for proper error event notification")]
		internal IReportExporter Export(Stream targetStream, string renderingFormat, IViewboxFactory viewboxFactory, IEnumerable<EmbeddedFont> embeddedFonts, int totalPages)
		{
			// Export needs a session whose processing has ended; a missing session or one still
			// loading throws instead of returning null.
			if (!this.HasProcessingSession() || !this.ProcessingSession.HasEndedProcessing())
			{
				throw new ReportViewerException(SR.ReportHasNotFinishedLoadingErrorMsg);
			}
			IBitmapRenderingService bitmapRenderingService = null;
			try
			{
				// The rendering service is created before the exporter is looked up, so it exists
				// for every later exit path that releases it.
				bitmapRenderingService = new BitmapRenderingService(viewboxFactory);
			}
			catch (Exception e)
			{
				// A constructor failure is reported through the error notifier, not the completion
				// notification, and Export returns null.
				this._errorNotifier.CheckIfErrorOccurred(e, false);
				ViewerStateLogic.ReleaseResources(bitmapRenderingService);
				return null;
			}
			IReportExporter reportExporter = this.ProcessingSession.GetReportExporter();
			if (reportExporter == null)
			{
				ViewerStateLogic.ReleaseResources(bitmapRenderingService);
				throw new ReportViewerException(SR.ExportNotAvailableErrorMsg);
			}
			IReportExporter result;
			try
			{
				IAsyncReportProcessorAction<Stream> asyncReportProcessorAction = new AsyncReportProcessorAction<Stream>();
				// On success the completion arguments carry the stream handed back by the
				// exporter, which is not necessarily targetStream.
				asyncReportProcessorAction.Result = delegate(Stream stream)
				{
					ViewerStateLogic.ReleaseResources(bitmapRenderingService);
					this._exportCompletedNotifier.NotifyExportCompleted(new ExportCompletedEventArgs
					{
						Stream = stream,
						Format = renderingFormat
					});
				};
				// If releasing or notifying throws a ReportViewerException, the completion
				// notification is sent again with that exception as the error.
				asyncReportProcessorAction.AsyncError = delegate(Exception ex)
				{
					try
					{
						ViewerStateLogic.ReleaseResources(bitmapRenderingService);
						this._exportCompletedNotifier.NotifyExportCompleted(new ExportCompletedEventArgs
						{
							Stream = targetStream,
							Format = renderingFormat,
							Error = ex
						});
					}
					catch (ReportViewerException et)
					{
						this._exportCompletedNotifier.NotifyExportCompleted(new ExportCompletedEventArgs
						{
							Stream = targetStream,
							Format = renderingFormat,
							Error = et
						});
					}
				};
				ExportCallback callback = new ExportCallback(this._exporterEventsNotifier, asyncReportProcessorAction);
				// The exporter returned by this call, not the one from the session, becomes the
				// result given back to the caller.
				reportExporter = reportExporter.Export(bitmapRenderingService, targetStream, renderingFormat, callback, embeddedFonts, totalPages);
				result = reportExporter;
			}
			catch (Exception e2)
			{
				// A synchronous failure is reported through the same completion notification as an
				// asynchronous error, so listeners handle both alike.
				this._exportCompletedNotifier.NotifyExportCompleted(new ExportCompletedEventArgs
				{
					Stream = targetStream,
					Format = renderingFormat,
					Error = e2
				});
				ViewerStateLogic.ReleaseResources(bitmapRenderingService);
				return null;
			}
			return result;
		}

		internal bool HasProcessingSession()
		{
			return this.ProcessingSession != null;
		}

		internal PageSettingsData CreatePageSettingsData()
		{
			if (!this.HasProcessingSession())
			{
				return null;
			}
			Infragistics.Reports.PageSettings pageSettings = this.ProcessingSession.GetPageSettings();
			if (pageSettings == null)
			{
				return null;
			}
			// Without a margin object, all four margins are 0.0 and IsMirrored is false; paper
			// size and orientation are still copied.
			bool flag = pageSettings.Margin != null;
			return new PageSettingsData
			{
				Height = pageSettings.PaperSize.Height.InPixels,
				Width = pageSettings.PaperSize.Width.InPixels,
				LeftMargin = (flag ? pageSettings.Margin.Left.InPixels : 0.0),
				TopMargin = (flag ? pageSettings.Margin.Top.InPixels : 0.0),
				RightMargin = (flag ? pageSettings.Margin.Right.InPixels : 0.0),
				BottomMargin = (flag ? pageSettings.Margin.Bottom.InPixels : 0.0),
				LeftMarginUnit = Unit.Pixels,
				TopMarginUnit = Unit.Pixels,
				RightMarginUnit = Unit.Pixels,
				BottomMarginUnit = Unit.Pixels,
				IsMirrored = (flag && pageSettings.Margin.Mirrored),
				IsLandscape = pageSettings.Landscape
			};
		}

		private static void ReleaseResources(IBitmapRenderingService bitmapRenderingService)
		{
			// Only services that implement IDisposable are disposed; any other service is left as
			// it is.
			IDisposable disposable = bitmapRenderingService as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
	}
}

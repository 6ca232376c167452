using System;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Allows notifying external objects about an error that occurred in the exporter.
    /// </summary>
    internal interface IErrorNotifier
    {
        /// <summary>
        /// Checks if error occurred.
        ///   <para>
        ///     Check's if an exception is caused by internal infragistics error and notifies the client if it is.
        ///   </para>
        /// </summary>
        /// <param name="ex"> Exceptions that was thrown. </param>
        /// <returns>
        /// <c>True</c> if the exception was internal infragistics error and the client was notified. 
        /// </returns>
        bool CheckIfErrorOccurred(Exception ex);

        /// <summary>
        /// Checks if error occurred..
        /// </summary>
        /// <param name="ex"> Exceptions that was thrown. </param>
        /// <param name="stopProcessing"> If set to true the processing will be stopped. </param>
        /// <returns>
        /// <c>True</c> if the exception was internal infragistics error and the client was notified. 
        /// </returns>
        bool CheckIfErrorOccurred(Exception ex, bool stopProcessing);
    }
}

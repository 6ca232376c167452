using System;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// The callbacks of an asynchronous report processor call: Result receives the value, AsyncError
    /// the exception that ended the call.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public class AsyncReportProcessorAction<T> : IAsyncReportProcessorAction<T>
    {
        public Action<T> Result { get; set; }

        public Action<Exception> AsyncError { get; set; }
    }
}

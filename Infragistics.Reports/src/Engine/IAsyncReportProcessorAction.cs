/*
 * Callback pair for asynchronous processor calls: one delegate receives the result, the other any
 * exception.
 */
using System;

namespace Infragistics.Reports.Engine
{
    public interface IAsyncReportProcessorAction<T>
    {
        Action<T> Result { get; set; }
        Action<Exception> AsyncError { get; set; }
    }
}

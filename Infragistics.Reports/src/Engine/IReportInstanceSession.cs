using System;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Store the report instance data and container
    /// Use a Session ID to identity the instance
    /// This session ID will be passed between subsequent report requests
    /// </summary>
    internal interface IReportInstanceSession : IEngineService, IDisposable
    {
        string SessionId { get; }

        bool ProcessingFinished { get; set; }

        void Cancel();

        bool Cleanup();
    }
}

/*
 * Engine service that builds the report instance and raises an event for each page it creates.
 */
using System;

namespace Infragistics.Reports.Engine
{
    internal interface IReportInstanceModelBuilder : IEngineService
    {
        event EventHandler<PageAvailableEventArgs> PageCreatedHandler;

        void BuildReport();
    }
}

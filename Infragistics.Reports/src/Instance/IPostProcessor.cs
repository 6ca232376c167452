/*
 * Post-processes report items, exposes serialized data sources keyed by Guid, and reports whether
 * post-processing is required.
 */
namespace Infragistics.Reports.Instance
{
    using System;
    using System.Collections.Generic;

    internal interface IPostProcessor
    {
        void PostProcessReportItem(ReportItem reportItem);

        IDictionary<Guid, byte[]> SerializedDataSources { get; }

        Boolean PostProcessingRequired { get; }
    }
}

/*
 * Disposable engine service for instance pages: pages are added one at a time, read back by number
 * or range, and cleared all at once, while TotalPages is set separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IPagesManager : IEngineService, IDisposable
    {
        void AddNewPage(Infragistics.Reports.Instance.Page page);

        Page GetPage(int pageNumber);

        IEnumerable<Page> GetPageRange(int from, int to);

        int TotalPages { get; set; }

        void ClearAll();
    }
}

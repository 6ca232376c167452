/*
 * Engine service that receives fragments one at a time through ProcessFragment, where the
 * lastFragment flag marks the final call. It raises one event for each page it creates and another
 * for the last page.
 */
using System;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    internal interface IFragmentPaginator : IEngineService
    {
        event EventHandler<PageAvailableEventArgs> PageCreatedHandler;
        event EventHandler<PageAvailableEventArgs> LastPageCreatedHandler;
        bool DebugMode { get; set; }
        bool ExtendSectionsToFillPage { get; set; }

        void Reset();
        void ProcessFragment(Fragment fragment, bool lastFragment);
    }
}

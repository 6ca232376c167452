/*
 * Engine service that adds sections to the current fragment. It holds the page header and footer
 * sections and the size limits a fragment may reach. Each AddToCurrentFragment call can also ask,
 * through closeFragment, for the fragment to be closed. FragmentAddedHanlder announces fragments,
 * and stored fragments can be read by position or all at once.
 */
using System;
using System.Collections.Generic;
using Infragistics.Reports.Instance;
using Rectangle = System.Windows.Rect;

namespace Infragistics.Reports.Engine
{
    internal interface IFragmentsManager : IEngineService, IDisposable
    {
        event EventHandler<FragmentAvailableEventArgs> FragmentAddedHanlder;
        Section PageHeader { get; set; }
        Section PageFooter { get; set; }
        Fragment CurrentFragment { get; }
        double CurrentFragmentHeight { get; }
        double MaximumFragmentWidth { get; }
        double MaximumFragmentHeight { get; }
        Rectangle CurrentFragmentAvailableSpace { get; }

        void AddToCurrentFragment(Section section, bool closeFragment);

        int TotalFragments { get; set; }

        void Reset();

        void Finished();

        void Finish();

        bool MoveNext();

        Fragment GetFragment(int position);

        IEnumerable<Fragment> AllFragments { get; }
    }
}

using System;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Data of the event raised when a fragment has been added to the fragments of a report.
    /// </summary>
    internal class FragmentAvailableEventArgs : EventArgs
    {
        public FragmentAvailableEventArgs(Fragment fragment)
        {
            this.Fragment = fragment;
        }

        /// <summary>
        /// Gets the fragment that has been added.
        /// </summary>
        public Fragment Fragment { get; private set; }
    }
}

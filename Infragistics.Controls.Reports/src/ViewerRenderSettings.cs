/*
 * Shared base for the render settings: each subclass reports whether its configuration and data
 * sources are complete, and calls RaiseDataReady to notify the handlers held in _dataReady.
 */
using System;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// An abstract class that provides a common API for <see cref="ClientRenderSettings"/> and <see cref="ServerRenderSettings"/> objects.
    /// </summary>
    public abstract class ViewerRenderSettings : SettingsBase
    {

        internal abstract bool IsRequiredConfigurationSet();
        internal abstract bool IsRequiredDataSource();
        EventHandler _dataReady;
        internal event EventHandler DataReady
        {
            add
            {
                EventHandler eh = _dataReady;
                EventHandler eh2;
                // Lock-free add: combine the handler onto a snapshot, then swap it in only if
                // _dataReady still equals that snapshot, retrying when another thread changed it
                // in between.
                do
                {
                    eh2 = eh;
                    EventHandler eh3 = (EventHandler)System.Delegate.Combine(eh2, value);
                    eh = System.Threading.Interlocked.CompareExchange(ref _dataReady, eh3, eh2);
                }
                while ((object)eh != (object)eh2);
            }

            remove
            {
                EventHandler eh = _dataReady;
                EventHandler eh2;
                // Same compare-and-swap retry as add, but removing the handler.
                do
                {
                    eh2 = eh;
                    EventHandler eh3 = (EventHandler)System.Delegate.Remove(eh2, value);
                    eh = System.Threading.Interlocked.CompareExchange(ref _dataReady, eh3, eh2);
                }
                while ((object)eh != (object)eh2);
            }

        }

        /// <summary>
        /// Handlers receive this instance as the sender and null as the event args.
        /// </summary>
        protected void RaiseDataReady()
        {
            if (_dataReady != null)
                _dataReady(this, null);
        }



    }
}

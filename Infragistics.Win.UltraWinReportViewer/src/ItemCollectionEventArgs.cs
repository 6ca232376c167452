using System;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// The argument type passed to the ItemCollection ItemAdded and ItemRemoved delegates.
    /// </summary>
    internal class ItemCollectionEventArgs<T> : EventArgs
    {
        private readonly T _item;

        internal ItemCollectionEventArgs(T item)
        {
            _item = item;
        }

        internal T Item
        {
            get { return _item; }
        }
    }
}

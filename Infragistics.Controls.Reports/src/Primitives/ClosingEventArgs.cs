namespace Infragistics.Controls.Reports.Primitives
{
    using System;

    /// <summary>
    ///     An event args for closing event of the page setup dialog.
    /// </summary>
    public sealed class ClosingEventArgs : EventArgs
    {
        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="ClosingEventArgs" /> class.
        /// </summary>
        /// <param name="closeCausedByFocusLost">
        ///     A boolean value that indicates if the closing of the dialog was caused by lost focus.
        /// </param>
        public ClosingEventArgs(bool closeCausedByFocusLost)
        {
            CloseCausedByFocusLost = closeCausedByFocusLost;
        }

        #endregion Constructor

        #region Public Properties
        /// <summary>
        ///     Gets/sets a boolean value that indicates if the closing of the dialog window was caused by lost focus.
        /// </summary>
        public bool CloseCausedByFocusLost { get; set; }

        #endregion Public Properties
    }
}

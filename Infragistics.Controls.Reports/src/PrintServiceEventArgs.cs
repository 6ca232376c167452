/*
 * Event argument types for print-service notifications: started, preparing started and finished,
 * page ready, print dialog closed, and finished. Each finished type is built from either an
 * exception or a canceled flag, so the other property keeps its default of null or false. All
 * values are fixed at construction through private setters.
 */
using System;

namespace Infragistics.Controls.Reports
{
    internal class PrintServiceStartedEventArgs : EventArgs
    {
        public PrintServiceStartedEventArgs()
        {
        }
    }

    internal class PrintServiceFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// Canceled stays false, and Error may itself be null.
        /// </summary>
        public PrintServiceFinishedEventArgs(Exception error)
        {
            Error = error;
        }

        /// <summary>
        /// Error stays null here.
        /// </summary>
        public PrintServiceFinishedEventArgs(bool canceled)
        {
            Canceled = canceled;
        }

        public bool Canceled
        {
            get; private set;
        }

        public Exception Error
        {
            get; private set;
        }
    }

    internal class PrintServicePageReadyEventArgs : EventArgs
    {
        /// <summary>
        /// Stores both numbers as given. There is no range check, and nothing requires PageNumber
        /// to be at most TotalPages.
        /// </summary>
        public PrintServicePageReadyEventArgs(int pageNumber, int totalPages)
        {
            PageNumber = pageNumber;
            TotalPages = totalPages;
        }

        public int PageNumber
        {
            get; private set;
        }

        public int TotalPages
        {
            get; private set;
        }
    }

    internal class PrintServicePreparingStartedEventArgs : EventArgs
    {
        public PrintServicePreparingStartedEventArgs()
        {
        }
    }

    internal class PrintServicePreparingFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// As with PrintServiceFinishedEventArgs, the exception form leaves Canceled false and the
        /// canceled form leaves Error null.
        /// </summary>
        public PrintServicePreparingFinishedEventArgs(Exception error)
        {
            Error = error;
        }

        public PrintServicePreparingFinishedEventArgs(bool canceled)
        {
            Canceled = canceled;
        }

        public bool Canceled
        {
            get; private set;
        }

        public Exception Error
        {
            get; private set;
        }
    }

    internal class PrintServicePrintDialogClosedEventArgs : EventArgs
    {
        /// <summary>
        /// Reports only whether the dialog was canceled; no error is carried.
        /// </summary>
        public PrintServicePrintDialogClosedEventArgs(bool canceled)
        {
            Canceled = canceled;
        }

        public bool Canceled
        {
            get; private set;
        }
    }
}

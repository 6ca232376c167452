/*
 * Runs delegates synchronously on one shared Dispatcher and carries any exception back to the
 * calling thread. The dispatcher is taken from whichever thread first reads UiThreadDispatcher,
 * unless it is assigned beforehand. Both run methods execute inline when already on that thread;
 * otherwise they queue the work with BeginInvoke, block on an AutoResetEvent until the work
 * signals completion, then rethrow any captured exception after passing it through the caller's
 * exceptionBuilder.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows.Threading;

namespace Infragistics.Reports
{
    internal class UiThreadHelper
    {
        readonly private static Object Lock = new Object();
        /// <summary>
        /// Shared by all callers; the first getter call captures the calling thread's dispatcher,
        /// so that call must come from the UI thread unless the setter was used first.
        /// </summary>
        private static Dispatcher _dispatcher;
        internal static Boolean IsAlreadyInUiThread()
        {
            return UiThreadDispatcher.CheckAccess();
        }

        internal static Dispatcher UiThreadDispatcher
        {
            get
            {
                lock (Lock)
                {
                    // Dispatcher.CurrentDispatcher creates a dispatcher for the current thread if
                    // it has none.
                    if (_dispatcher == null)
                    {
                        _dispatcher = Dispatcher.CurrentDispatcher;
                    }
                    return _dispatcher;
                }
            }
            set
            {
                // Replaces the dispatcher used by every later call.
                _dispatcher = value;
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
          Justification = "We need to handle exception in that way in order to propagate them.")]
        internal static T EvaluateInUiThread<T>(Func<T> function, Func<Exception, Exception> exceptionBuilder)
        {
            var wait = new AutoResetEvent(false);
            var returnValue = default(T);
            Exception exception = null;
            // Running inline is required here: queuing onto this same thread and then waiting
            // would block the dispatcher from ever running the work.
            if (IsAlreadyInUiThread())
            {
                try
                {
                    returnValue = function();
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            }
            else
            {
                UiThreadDispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            returnValue = function();
                        }
                        catch (Exception ex)
                        {
                            exception = ex;
                        }
                        finally
                        {
                            // Signalling in finally releases the waiting thread even when the
                            // function throws.
                            wait.Set();
                        }
                    }));
                // Returns only after the dispatcher has run the queued delegate; returnValue and
                // exception are read after this point.
                wait.WaitOne();
            }
            wait.Dispose();
            if (exception != null)
            {
                // The builder's result is what gets thrown, not the original exception, so the
                // caller chooses the exception type, for example by wrapping the original.
                throw exceptionBuilder(exception);
            }
            return returnValue;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "We need to handle exception in that way in order to propagate them.")]
        internal static void DoInUiThread(Action action, Func<Exception, Exception> exceptionBuilder)
        {
            var wait = new AutoResetEvent(false);
            Exception exception = null;
            if (IsAlreadyInUiThread())
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            }
            else
            {
                UiThreadDispatcher.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        exception = ex;
                    }
                    finally
                    {
                        wait.Set();
                    }
                }));
                wait.WaitOne();
            }
            wait.Dispose();
            if (exception != null)
            {
                throw exceptionBuilder(exception);
            }
        }
    }
}

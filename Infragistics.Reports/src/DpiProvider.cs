/*
 * Supplies the screen DPI through a lazily created singleton. The first read of Instance builds
 * the provider, which measures the main window's device transform on the UI thread and falls back
 * to 96 when there is no window or composition target, or when measuring throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Media;

namespace Infragistics.Reports
{
    internal sealed class DpiProvider
    {
        public const double DefaultDpi = 96.0;
        private static readonly object Padlock = new object();
        private static DpiProvider _instance;

        public static DpiProvider Instance
        {
            get
            {
                // The lock keeps two threads from both creating the provider on first access.
                lock (Padlock)
                {
                    return _instance ?? (_instance = new DpiProvider());
                }
            }
        }

        public double SystemDpi { get; internal set; }


        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "To be reviewed")]
        private DpiProvider()
        {
            try
            {
                // WPF visuals can only be queried on their dispatcher thread, so the measurement
                // is handed to UiThreadHelper.
                UiThreadHelper.DoInUiThread(() =>
                    {
                        // We assume that we always use the same screen although technically there can be multiple monitors
                        if (Application.Current == null || Application.Current.MainWindow == null)
                        {
                            this.SystemDpi = DefaultDpi;
                            return;
                        }

                        PresentationSource presentationSource = PresentationSource.FromVisual(Application.Current.MainWindow);
                        if (presentationSource != null && 
                            presentationSource.CompositionTarget != null)
                        {
                            
                            // M11 is the horizontal device scale; at 125% scaling it is 1.25,
                            // giving 1.25 × 96 = 120.
                            this.SystemDpi = presentationSource.CompositionTarget.TransformToDevice.M11 * DefaultDpi;
                        }
                        else
                        {
                            this.SystemDpi = DefaultDpi;
                        }

                    },
                    exception => exception);
            }
            catch (Exception)
            {
                // Any failure leaves the default of 96.
                this.SystemDpi = DefaultDpi;

            }
        }
    }
}

/*
 * Shows the progress of a background task through a templated progress bar and lets the user
 * cancel it. Progress and IsIndeterminate are plain dependency properties with no change handling
 * here, so the template has to bind them to its bar. The cancel part is optional. When the
 * template supplies a ButtonBase named BtnCancel, its click hides the control by dropping any
 * opacity animation and setting opacity to zero, then raises Canceled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// Control that encapsulates a progress bar indicating the progress of asynchronous tasks,
    /// e.g., exporting tasks.
    /// </summary>
    [TemplatePart(Name = ExportProgressControl.ProgressBarPlaceHolder, Type = typeof(ProgressBar))]
    [TemplatePart(Name = ExportProgressControl.BtnCancelPlaceHolder, Type = typeof(ButtonBase))]
    public class ExportProgressControl : Control
    {
        /// <summary>
        /// Constant with the name of the part with the progress bar.
        /// </summary>
        private const string ProgressBarPlaceHolder = "ProgressBar";
        
        /// <summary>
        /// Constant with the cancel button part.
        /// </summary>
        private const string BtnCancelPlaceHolder = "BtnCancel";

        /// <summary>
        /// Cancel button part.
        /// </summary>
        private ButtonBase _btnCancel;

        /// <summary>
        /// Event to indicate the control was canceled by the user.
        /// </summary>
        internal event EventHandler<EventArgs> Canceled;

        #region Progress

        /// <summary>
        /// <see cref="DependencyProperty"/> for <see cref="ExportProgressControl.Progress"/> 
        /// dependency property.
        /// </summary>
        public static readonly DependencyProperty ProgressProperty =
            DependencyProperty.Register("Progress", typeof(double), typeof(ExportProgressControl),
            null);

        /// <summary>
        /// The progress of the bar (between 0 and 100).
        /// </summary>
        public double Progress
        {
            // No coercion or validation is done here, so the 0 to 100 range holds only as far as
            // callers keep it.
            get { return (double)GetValue(ProgressProperty); }
            set { SetValue(ProgressProperty, value); }
        }

        #endregion

        #region IsIndeterminate

        /// <summary>
        /// <see cref="DependencyProperty"/> for <see cref="ExportProgressControl.IsIndeterminate"/> 
        /// dependency property.
        /// </summary>
        public static readonly DependencyProperty IsIndeterminateProperty =
            DependencyProperty.Register("IsIndeterminate", typeof(bool), typeof(ExportProgressControl),
            null);

        /// <summary>
        /// Gets or sets whether the progress bar is indeterminate or not.
        /// </summary>
        public bool IsIndeterminate
        {
            get { return (bool)GetValue(IsIndeterminateProperty); }
            set { SetValue(IsIndeterminateProperty, value); }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="ExportProgressControl"/> class.
        /// </summary>
        public ExportProgressControl()
        {
            // Selects the default style that supplies the template and its named parts.
            DefaultStyleKey = typeof(ExportProgressControl);
        }

        /// <summary>
        /// Called before the OnApplyTemplate call is finished unifying the parts and adding the
        /// event handlers.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Unlike the error bar's parts, a missing cancel part is tolerated; the control then
            // never raises Canceled.
            _btnCancel = this.GetTemplateChild(BtnCancelPlaceHolder) as ButtonBase;
            if (_btnCancel != null)
            {
                _btnCancel.Click += BtnCancelClick;
            }
        }

        /// <summary>
        /// Called when the cancel buttoh is clicked.
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Arguments related to the event</param>
        private void BtnCancelClick(object sender, RoutedEventArgs e)
        {
            // Clearing the animation first lets the local Opacity of zero take effect even if a
            // fade is running.
            this.BeginAnimation(OpacityProperty, null);
            this.Opacity = 0;

            // The task itself is not stopped here; stopping it is left to whoever handles
            // Canceled.
            if (Canceled != null)
            {
                Canceled(this, e);
            }
        }
    }
}

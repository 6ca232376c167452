/*
 * Shows an error message in a templated bar, with a detail text the user can expand and a close
 * button that hides the bar and notifies listeners. OnApplyTemplate resolves five named parts,
 * throws a ReportViewerException if any is missing, and wires the toggle and close clicks. Setting
 * ErrorReport forces the template to apply and collapses the detail area. It then copies the
 * message and detail from the ErrorState into the parts, enabling the toggle only when the state
 * has a detail. Closing clears any running opacity animation, sets opacity to zero and raises
 * ErrorClosed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// Control to show errors to the user in the viewer.
    /// </summary>
    public sealed class ReportViewerError : Control
    {
        /// <summary>
        /// Constant with the name of the part with the error message.
        /// </summary>
        private const string TbkErrorPlaceHolder = "TbkErrorMessage";
        
        /// <summary>
        /// Constant with the name of the part with the detail error message.
        /// </summary>
        private const string TbkDetailPlaceHolder = "TbkErrorDetail";
        
        /// <summary>
        /// Constant with the name of the part that implements the animation to show and hide the error detail.
        /// </summary>
        private const string BtnShowPlaceHolder = "BtnShow";
        
        /// <summary>
        /// Constant with the name of the part that implements the animation to close the error message.
        /// </summary>
        private const string BtnClosePlaceHolder = "BtnClose";
        
        /// <summary>
        /// Constant with the name of the part with the detail error message.
        /// </summary>
        private const string SvrErrorDetailPlaceHolder = "SvrErrorDetail";

        /// <summary>
        /// Part for the error message.
        /// </summary>
        private TextBlock _tbkError;
        
        /// <summary>
        /// Part for the error detail message.
        /// </summary>
        private TextBox _tbkDetail;
        
        /// <summary>
        /// Part for the button to show the details.
        /// </summary>
        private ToggleButton _btnShow;
        
        /// <summary>
        /// Part for the button to close the error bar.
        /// </summary>
        private Button _btnClose;
        
        /// <summary>
        /// Part for the scroll viewer that will contain the error detail message.
        /// </summary>
        private ScrollViewer _svrErrorDetail;

        /// <summary>
        /// Event to indicate the control was closed by the user.
        /// </summary>
        internal event EventHandler<EventArgs> ErrorClosed;

        /// <summary>
        /// Called before the OnApplyTemplate call is finished unifying the parts and adding the
        /// event handlers to the visual part of the viewer.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Every part is required, so a template that lacks one fails here rather than with a
            // null reference later in the handlers.
            _tbkError = GetTemplateChild(TbkErrorPlaceHolder) as TextBlock;
            if (_tbkError == null)
            {
                throw new ReportViewerException(SR.MissingErrorHolderErrorMsg);
            }

            _tbkDetail = GetTemplateChild(TbkDetailPlaceHolder) as TextBox;
            if (_tbkDetail == null)
            {
                throw new ReportViewerException(SR.MissingErrorDetailHolderErrorMsg);
            }

            _btnShow = GetTemplateChild(BtnShowPlaceHolder) as ToggleButton;
            if (_btnShow == null)
            {
                throw new ReportViewerException(SR.MissingShowDetailsErrorMsg);
            }

            // The toggle's click, not its IsChecked value, drives the detail area, so BtnShowClick
            // flips whatever visibility the scroll viewer currently has.
            _btnShow.Click += new RoutedEventHandler(BtnShowClick);

            _btnClose = GetTemplateChild(BtnClosePlaceHolder) as Button;
            if (_btnClose == null)
            {
                throw new ReportViewerException(SR.MissingCloseButtonErrorMsg);
            }

            _btnClose.Click += new RoutedEventHandler(BtnCloseClick);

            _svrErrorDetail = GetTemplateChild(SvrErrorDetailPlaceHolder) as ScrollViewer;
            if (_svrErrorDetail == null)
            {
                throw new ReportViewerException(SR.MissingDetailsScrollViewerErrorMsg);
            }

            // The detail starts hidden each time the template is applied, so the bar first shows
            // only the message.
            _svrErrorDetail.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReportViewerError"/> class.
        /// </summary>
        public ReportViewerError()
        {
            // Ties the control to its default style, which must supply the named parts that
            // OnApplyTemplate resolves.
            DefaultStyleKey = typeof(ReportViewerError);
        }

        #region ErrorReport

        /// <summary>
        /// <see cref="DependencyProperty"/> for <see cref="ReportViewerError.ErrorReport"/> 
        /// property.
        /// </summary>
        public static readonly DependencyProperty ErrorReportProperty =
            DependencyProperty.Register("ErrorReport", typeof(ErrorState), typeof(ReportViewerError),
            new PropertyMetadata(null, OnErrorReportChanged));

        /// <summary>
        /// Gets or sets the information that we need to render the error.
        /// </summary>
        public ErrorState ErrorReport
        {
            get { return (ErrorState)GetValue(ErrorReportProperty); }
            set { SetValue(ErrorReportProperty, value); }
        }

        /// <summary>
        /// Called when the error report changes.
        /// </summary>
        /// <param name="d">Dependency object related to the change.</param>
        /// <param name="e">Arguments related to the change.</param>
        private static void OnErrorReportChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ReportViewerError viewerError = (ReportViewerError)d;

            // Forces the template to apply so the parts are resolved before they are used, which
            // matters when ErrorReport is set before the control has been laid out.
            viewerError.ApplyTemplate();
            // Every new report starts with the detail collapsed, even if the previous report's
            // detail was expanded.
            viewerError._svrErrorDetail.Visibility = Visibility.Collapsed;

            ErrorState newReport = viewerError.ErrorReport;

            if (newReport != null)
            {
                if (viewerError._tbkError != null)
                {
                    viewerError._tbkError.Text = newReport.Message;
                }

                // The toggle is only usable when the state says it has a detail to show.
                viewerError._btnShow.IsEnabled = newReport.HasDetail;
                if (viewerError._tbkDetail != null)
                {
                    viewerError._tbkDetail.Text = newReport.Detail;
                }
            }
            else
            {
                // A null report blanks the message, empties the detail and disables the toggle,
                // leaving the bar with nothing to show.
                if (viewerError._tbkError != null)
                {
                    viewerError._tbkError.Text = string.Empty;
                }

                if (viewerError._tbkDetail != null)
                {
                    viewerError._tbkDetail.Text = null;
                    viewerError._btnShow.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// Called when the show button has been clicked.
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Arguments related to the event.</param>
        private void BtnShowClick(object sender, RoutedEventArgs e)
        {
            // Collapsed becomes Visible, and any other value, Hidden included, becomes Collapsed.
            _svrErrorDetail.Visibility = _svrErrorDetail.Visibility == Visibility.Collapsed ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Called when the close button has been clicked.
        /// </summary>
        /// <param name="sender">Object firing the event.</param>
        /// <param name="e">Arguments related to the event.</param>
        private void BtnCloseClick(object sender, RoutedEventArgs e)
        {
            // Passing null removes any animation on Opacity, because an active animation would
            // otherwise keep overriding the local value of zero set next.
            this.BeginAnimation(OpacityProperty, null);
            this.Opacity = 0;

            // ErrorClosed is raised with the close button's routed event arguments; with no
            // subscribers the bar just becomes transparent.
            if (ErrorClosed != null)
            {
                ErrorClosed(this, e);
            }
        }

        #endregion
    }
}

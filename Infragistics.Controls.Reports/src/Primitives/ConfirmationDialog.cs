using System;
using System.Windows;
using System.Windows.Controls;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// Provides simple confirmation user interface.
    /// </summary>
    public class ConfirmationDialog : Control
    {
        private const string DocumentPlaceHolder = "MainPanel";
        private const string BtnOk = "BtnOk";
        private const string BtnCancel = "BtnCancel";
        private const string TbkMessage = "TbkMessage";

        /// <summary>
        /// Identifies the Message dependency property.
        /// </summary>
        public static readonly DependencyProperty MessageProperty =
            DependencyProperty.Register("Message", typeof(string), typeof(ConfirmationDialog), null);

        /// <summary>
        /// Occurs when the Ok button is clicked.
        /// </summary>
        public event EventHandler OkClicked;

        /// <summary>
        /// Occurs when the Cancel button is clicked.
        /// </summary>
        public event EventHandler CancelClicked;

        private Panel _mainPanel;
        private Button _btnOk;
        private Button _btnCancel;
        private TextBlock _tbkMessage;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfirmationDialog"/> class.
        /// </summary>
        public ConfirmationDialog()
        {
            DefaultStyleKey = typeof(ConfirmationDialog);
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate"/>. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            _mainPanel = GetTemplateChild(DocumentPlaceHolder) as Panel;
            if (_mainPanel == null)
            {
                throw new ReportViewerException(SR.MissingMainPanelErrorMsg);
            }

            _btnOk = _mainPanel.FindName(BtnOk) as Button;
            if (_btnOk == null)
            {
                throw new ReportViewerException(SR.MissingConfirmationOkButton);
            }

            _btnCancel = _mainPanel.FindName(BtnCancel) as Button;
            if (_btnCancel == null)
            {
                throw new ReportViewerException(SR.MissingConfirmationCancelButton);
            }

            _tbkMessage = _mainPanel.FindName(TbkMessage) as TextBlock;
            if (_tbkMessage == null)
            {
                throw new ReportViewerException(SR.MissingConfirmationMessageTextBlock);
            }

            _btnOk.Click += BtnOkClick;
            _btnCancel.Click += BtnCancelClick;
        }

        /// <summary>
        /// Gets or sets the message that will be presented to the user.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> value.
        /// </value>
        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }

        private void BtnOkClick(object sender, RoutedEventArgs e)
        {
            if (OkClicked != null)
            {
                OkClicked(this, e);
            }
        }

        private void BtnCancelClick(object sender, RoutedEventArgs e)
        {
            if (CancelClicked != null)
            {
                CancelClicked(this, e);
            }
        }
    }
}

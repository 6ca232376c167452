using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// Provides simple page settings user interface.
    /// </summary>
    public sealed class PageSettingsDialog : Control
    {
        private const string DocumentPlaceHolder = "MainPanel";

        /// <summary>
        /// Identifies the ViewModel dependency property.
        /// </summary>
        public static readonly DependencyProperty ViewModelProperty =
            DependencyProperty.Register("ViewModel", typeof(PageSettingsViewModel), typeof(PageSettingsDialog), null);

        private Panel _mainPanel;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageSettingsDialog"/> class.
        /// </summary>
        public PageSettingsDialog()
        {
            DefaultStyleKey = typeof(PageSettingsDialog);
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

            KeyDown -= PageSettingsKeyDown;
            KeyDown += PageSettingsKeyDown;
        }

        /// <summary>
        /// Gets or sets the view model for the page settings dialog.
        /// </summary>
        /// <value>
        /// The view model for the page settings dialog.
        /// </value>
        public PageSettingsViewModel ViewModel
        {
            get { return (PageSettingsViewModel)GetValue(ViewModelProperty); }
            set { SetValue(ViewModelProperty, value); }
        }

        private void PageSettingsKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                //// obtain the focused textbox source
                var textbox = Keyboard.FocusedElement as TextBox;

                if (textbox != null)
                {
                    BindingExpression bindingExpression = textbox.GetBindingExpression(TextBox.TextProperty);
                    if (bindingExpression != null)
                    {
                        bindingExpression.UpdateSource();
                    }
                }

                //// raise ok command if it is avaliable
                if (ViewModel.OkCommand.CanExecute(null))
                {
                    ViewModel.OkCommand.Execute(null);
                }
            }
        }
    }
}

/*
 * Templated pane that shows or hides the report parameters through the PanelVisibility dependency
 * property, a toggle-button template part and the Collapsed and Expanded visual states. Clicking
 * the toggle sets PanelVisibility and the visual state. Setting PanelVisibility from code syncs
 * the toggle's IsChecked, where checked means collapsed, and the visual state. The owner can
 * enable or disable the template's submit button through the internal methods, which do nothing
 * until the template supplies that button.
 */
namespace Infragistics.Controls.Reports.Primitives
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;

    /// <summary>
    ///     A <see cref="Control"/> that represents the parameters collection for the report.
    /// </summary>
    [TemplatePart(Name = ParametersToggle, Type = typeof(ToggleButton))]
    [TemplateVisualState(Name = VisualCollapsedState, GroupName = VisualNormalStatesGroup)]
    [TemplateVisualState(Name = VisualExpandedState, GroupName = VisualNormalStatesGroup)]
    public class ReportParametersPaneControl : Control
    {
        #region Private Constants

        private const string VisualCollapsedState = "Collapsed";
        private const string VisualExpandedState = "Expanded";
        private const string VisualNormalStatesGroup = "NormalStates";
        private const string ParametersToggle = "ParametersToggle";
        /// <summary>
        /// Name of the submit button looked up in the template.
        /// </summary>
        private const string BtnSubmit = "BtnSubmit";

        #endregion Private Constants

        #region Public Properties Declaration

        /// <summary>
        ///     Gets/sets the visibility of parameters panel.
        /// </summary>
        public Visibility PanelVisibility
        {
            get { return (Visibility)GetValue(PanelVisibilityProperty); }
            set { SetValue(PanelVisibilityProperty, value); }
        }

        /// <summary>
        /// Starts as Collapsed. The change callback runs only when the value actually changes.
        /// </summary>
        public static readonly DependencyProperty PanelVisibilityProperty = DependencyProperty.Register("PanelVisibility", typeof(Visibility), typeof(ReportParametersPaneControl), new PropertyMetadata(Visibility.Collapsed, OnPanelVisibilityChanged));

        #endregion Public Properties Declaration

        #region Private Properties Declaration

        private ToggleButton _parametersToggle;
        private Button _btnSubmit;

        #endregion Private Properties Declaration

        #region Constructors Declaration

        /// <summary>
        ///     Initializes a new instance of the <see cref="ReportParametersPaneControl"/> class.
        /// </summary>
        public ReportParametersPaneControl()
        {
            DefaultStyleKey = typeof(ReportParametersPaneControl);
        }

        #endregion Constructors Declaration

        #region Control Overrides

        /// <inheritdoc/>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            _parametersToggle = GetTemplateChild(ParametersToggle) as ToggleButton;
            if (_parametersToggle != null)
            {
                _parametersToggle.Click += ParametersToggleClick;
            }

            // Stays null when the template has no Button of this name, and the enable and disable
            // methods then return early.
            _btnSubmit = GetTemplateChild(BtnSubmit) as Button;
        }

        #endregion Control Overrides

        #region Internal Methods Declaration

        internal void EnableSubmitButton()
        {
            if (_btnSubmit == null) return;
            _btnSubmit.IsEnabled = true;
        }

        internal void DisableSubmitButton()
        {
            if (_btnSubmit == null) return;
            _btnSubmit.IsEnabled = false;
        }

        #endregion Internal Methods Declaration

        #region Private/Internal Methods

        #region Static Methods

        private static void OnPanelVisibilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var panel = (ReportParametersPaneControl)d;

            if (panel._parametersToggle != null)
            {
                // Checked means collapsed, so a change made from code keeps the toggle in step.
                panel._parametersToggle.IsChecked = panel.PanelVisibility == Visibility.Collapsed;
            }

            // Runs even when the toggle part is absent, so the visual state still follows the
            // property.
            panel.SetVisualState(panel.PanelVisibility == Visibility.Collapsed ? VisualCollapsedState : VisualExpandedState);
        }

        #endregion Static Methods

        #region Private Methods

        private void ParametersToggleClick(object sender, RoutedEventArgs e)
        {
            if (_parametersToggle != null)
            {
                // A null IsChecked from a three-state toggle counts as checked and collapses the
                // pane.
                var isChecked = !_parametersToggle.IsChecked.HasValue || _parametersToggle.IsChecked.Value;
                // When the value changes, the property callback also sets the state. The next line
                // covers the case where the value is unchanged and the callback does not fire.
                PanelVisibility = isChecked ? Visibility.Collapsed : Visibility.Visible;
                SetVisualState(isChecked ? VisualCollapsedState : VisualExpandedState);
            }
        }

        private void SetVisualState(string state)
        {
            // Passing false switches states immediately, without transitions.
            VisualStateManager.GoToState(this, state, false);
        }

        #endregion Private Methods

        #endregion Private/Internal Methods
    }
}

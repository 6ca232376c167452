/*
 * Templated control for a single-value parameter's combo box. When the template is applied it
 * finds the part named ComboBoxAvailableValues and marks that part's SelectionChanged events
 * handled.
 */
namespace Infragistics.Controls.Reports.Primitives
{
    using System.Diagnostics.CodeAnalysis;

    using System.Windows;
    using System.Windows.Controls;

    using Infragistics.Reports;
    using System.Windows.Media.Animation;

    /// <summary>
    ///     A <see cref="Control"/> class representing the single value parameter created combobox control.
    /// </summary>
    [TemplatePart(Name = ComboBoxValuesPlaceHolder, Type = typeof(ComboBox))]
    public sealed class ReportParameterComboBoxControl : Control
    {
        #region Private Memebers

        private const string ComboBoxValuesPlaceHolder = "ComboBoxAvailableValues";
        private ComboBox _comboBoxValues;
        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes a new instance of the <see cref="ReportParameterComboBoxControl"/> class.
        /// </summary>
        public ReportParameterComboBoxControl()
        {
            // Makes the control pick up the default style keyed by this type.
            DefaultStyleKey = typeof(ReportParameterComboBoxControl);
        }

        #endregion


        #region Control Overrides

        /// <inheritdoc/>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The as-cast gives null when the part is missing or is not a ComboBox, and then no
            // handler is attached.
            _comboBoxValues = GetTemplateChild(ComboBoxValuesPlaceHolder) as ComboBox;
            if (_comboBoxValues != null)
            {
                _comboBoxValues.SelectionChanged += ComboBoxValuesSelectionChanged;
            }
        }
        #endregion

        #region Combo EventHandlers

        private static void ComboBoxValuesSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Marking the routed event handled keeps the combo box's SelectionChanged from
            // bubbling on to ancestors of this control.
            e.Handled = true;
        }
        #endregion

    }
}

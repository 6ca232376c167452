namespace Infragistics.Controls.Reports.Primitives
{
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    ///     A class deriving from <see cref="DataTemplateSelector"/> and uses different data templates for different types of view models representing report parameters
    /// </summary>
    public sealed class ParameterDataTemplateSelector: DataTemplateSelector
    {
        /// <summary>
        ///     Gets or sets the template for the text box parameter control.
        /// </summary>
        public DataTemplate ReportParameterTextBoxTemplate { get; set; }

        /// <summary>
        ///     Gets or sets the template for the check box parameter control.
        /// </summary>
        public DataTemplate ReportParameterCheckBoxTemplate { get; set; }

        /// <summary>
        ///     Gets or sets the template for the combo box parameter control.
        /// </summary>
        public DataTemplate ReportParameterComboBoxTemplate { get; set; }

        /// <inheritdoc/>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var reportComboParameterViewModel = item as ReportParameterComboBoxViewModel;
            if (reportComboParameterViewModel != null)
            {
                return ReportParameterComboBoxTemplate;
            }

            var reportTextBoxParameterModelView = item as ReportParameterTextBoxViewModel;
            if (reportTextBoxParameterModelView != null)
            {
                return ReportParameterTextBoxTemplate;
            }

            var reportCheckBoxParameterModelView = item as ReportParameterCheckBoxViewModel;
            if (reportCheckBoxParameterModelView != null)
            {
                return ReportParameterCheckBoxTemplate;
            }

            return ReportParameterTextBoxTemplate;
        }
    }
}

using System.Windows;
using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// Provides a base class for a <see cref="ReportViewer"/> settings.
    /// </summary>
    public abstract class SettingsBase : BindingContextPropagator
    {
        /// <summary>
        /// Initializes a new instance of <see cref="SettingsBase"/>.
        /// </summary>
        protected SettingsBase()
        {
        }
    }
}

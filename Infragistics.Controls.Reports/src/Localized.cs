/*
 * Gives bindings one shared SR instance through an instance property, since a binding path needs
 * an object to bind to.
 */
using System.Diagnostics.CodeAnalysis;
using Infragistics.Reports;

namespace Infragistics.Controls.Reports
{
    // Class Intended to work as a dispatcher between the Infragistics.Reports.Instance
    // SR and the Infragistics.Control.Reports SR. 
    // In xaml data binding the localization ID calculation is done using all Reports assemblies.
    // VB can not handle use of SR across different assemblies, so the dispatching needs to be render side.
    // In order to make it in databinding, it needs to have this a kind of wrapper.
    // A similar wrapper was used for the sl controls.
    /// <summary>
    /// Provides a wrapper over the some localization resources.
    /// </summary>
    public sealed class Localized
    {
        /// <summary>
        /// Created once when the type is initialized, so every Localized object returns this same
        /// SR.
        /// </summary>
        private static readonly SR ResourceInstance = new SR();
        public SR Resource
        {
            get
            {
                return ResourceInstance;
            }
        }
    }
}

using System.ComponentModel;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Custom implementation of a Parameter which exposes the useful properties of the internal class by means of properties.
    /// </summary>
    [System.Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))] 
    public sealed class Parameter
    {
        /// <summary>
        /// Constructs a new instance of a Parameter.
        /// </summary>
        public Parameter()
        {
            //ViewerParameter is the wrapped display class
            ViewerParameter = new Controls.Reports.Parameter();
        }

        #region Properties

        /// <summary>
        /// Exposes the underlying Name property of the ViewerParameter.
        /// </summary>
        [Browsable(true)]
        public string ParameterName
        {
            get { return ViewerParameter.ParameterName; }
            set { ViewerParameter.ParameterName = value; }
        }

        /// <summary>
        /// Exposes the underlying Value property of the ViewerParameter.
        /// </summary>
        [Browsable(true)]
        public object ParameterValue
        {
            get { return ViewerParameter.ParameterValue; }
            set { ViewerParameter.ParameterValue = value; }
        }

        internal Controls.Reports.Parameter ViewerParameter
        { get; private set; }

        #endregion //Properties
    }
}

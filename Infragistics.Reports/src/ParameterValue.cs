namespace Infragistics.Reports
{
    /// <summary>
    /// Class used to specify the name of parameter and its value
    /// </summary>
    public class ParameterValue
    {
        /// <summary>
        /// Specifies the parameter name
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies the parameter value
        /// </summary>
        public object Value
        {
            get;
            set;
        }
    }
}

namespace Infragistics.Reports {
    /// <summary>
    /// Provides an interface to validate a model property's value outside of a model.
    /// </summary>
    internal interface IModelPropertyValidator {
        /// <summary>
        /// Validates the value to be set against the property described by the propertyName before the property's value
        /// is actually set.
        /// </summary>
        /// <param name="propertyName">The name of the property on which value to be set is validated.</param>
        /// <param name="value">The value to be set against the property.</param>
        /// <param name="report">The report from which the property validation is performed, some validators might require
        /// additional information from the report when validating the expression, but that is optional.</param>
        /// <param name="errorMessage">The error message associated with the failed validation should the property fail
        /// validation.</param>
        /// <returns>true if the property value passes the validation; otherwise false.</returns>
        bool Validate(string propertyName, object value, Report report, out string errorMessage);
    }
}

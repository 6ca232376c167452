/*
 * Holds the editing state for one report parameter entered as free text and checks each new value
 * against the parameter's declared type. Errors are not kept here: they go to the parent
 * ReportParametersViewModel, which keys them by parameter name and uses them to decide whether
 * submit can run. Setting ParameterSelectedValue validates, stores, notifies and then asks the
 * parent to refresh submit. NullChecked switches between a null value and the value saved just
 * before null was checked. The IDataErrorInfo indexer reads back whatever error the parent holds
 * for this name, so bindings show the result of the last ValidateData call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using Infragistics.Reports.Engine;
using Infragistics.Reports;
using System.ComponentModel;
using Visibility = System.Windows.Visibility;

namespace Infragistics.Controls.Reports.Primitives
{
    using Parameter = Infragistics.Reports.Engine.Parameter;

    /// <summary>
    /// Text box parameter view model class
    /// </summary>
    public sealed class ReportParameterTextBoxViewModel : ViewModelBase, 
        IReportParameterControlViewModel,
        INotifyPropertyChanged, 
        IDataErrorInfo
    {
        private readonly Parameter _parameter;
        private readonly ReportParametersViewModel _parentViewModel;
        /// <summary>
        /// Current text value; set to null while NullChecked is true.
        /// </summary>
        private string _selectedValue;
        /// <summary>
        /// Value saved when NullChecked turns on; the getter returns it while null is checked, and
        /// it is restored when null is unchecked.
        /// </summary>
        private string _previousSelectedValue;
        private bool _nullChecked;
        private bool _isEnabled;
        /// <summary>
        /// Copy of the model's Disabled flag taken at construction; IsEnabled combines it with
        /// NullChecked.
        /// </summary>
        private bool _disabled;

        /// <summary>
        /// Create a text box parameter
        /// </summary>
        public ReportParameterTextBoxViewModel(Parameter parameter, ReportParametersViewModel parentViewModel)
        {
            DataContract.NotNull(parameter, "parameter");
            DataContract.NotNull(parentViewModel, "parentViewModel");

            _parameter = parameter;
            _parentViewModel = parentViewModel;

            _disabled = _parameter.Disabled;
            _isEnabled = !_disabled;

            // The default is stored without validation here; the parent validates by calling
            // ValidateData only after it has registered this instance, because AddError looks the
            // instance up by name.
            _selectedValue = _parameter.DefaultValue;

            // A nullable disabled parameter starts null-checked. The setter saves DefaultValue as
            // the previous value, clears the current value, and only removes errors, so it needs
            // no prior registration with the parent.
            if (parameter.Nullable && parameter.Disabled)
            {
                NullChecked = true;
            }
        }

        /// <summary>
        /// Gets the display name of the parameter.
        /// </summary>
        /// <value>The display name.</value>
        public string DisplayName
        {
            get
            {
                // Falls back to Name when DisplayName is null or empty.
                return !string.IsNullOrEmpty(_parameter.DisplayName) ? _parameter.DisplayName : _parameter.Name;
            }
        }

        /// <summary>
        /// Gets the selected value of the parameter.
        /// </summary>
        /// <value>The selected value.</value>
        public string ParameterSelectedValue
        {
            get
            {
                // While null is checked this returns the saved previous value rather than null, so
                // the box keeps its old text; the parent reads NullChecked to store null instead.
                return !_nullChecked ? _selectedValue : _previousSelectedValue;
            }
            set
            {
                // Assigning the same string does nothing: no validation, notification or submit
                // refresh.
                if (_selectedValue != value)
                {
                    // Validation runs before the value is stored and before notification, so the
                    // parent's property-changed handler already sees any error. An invalid value
                    // is still stored here.
                    ValidateData(value);
                    _selectedValue = value;
                    RaiseNotifyPropertyChanged("ParameterSelectedValue");

                    _parentViewModel.RaiseSubmitCanExecute();
                }

            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }

            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    RaiseNotifyPropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [null checked].
        /// </summary>
        /// <value><c>true</c> if [null checked]; otherwise, <c>false</c>.</value>
        public bool NullChecked
        {
            get
            {
                return _nullChecked;
            }

            set
            {
                if (_nullChecked != value)
                {
                    _nullChecked = value;
                    if (_nullChecked)
                    {
                        // A null value needs no type check, so any error recorded for this name is
                        // cleared.
                        _parentViewModel.RemoveError(_parameter.Name);
                        _previousSelectedValue = _selectedValue;
                        _selectedValue = null;
                    }
                    else
                    {
                        // Restores through the setter: if the saved value differs from the current
                        // null, it is validated, stored and announced.
                        ParameterSelectedValue = _previousSelectedValue;
                        // Covers the case where the setter skips because the saved value is also
                        // null. For example, nothing typed before checking null, then unchecking
                        // null on a non-blank string parameter records the blank-value error.
                        ValidateData(_previousSelectedValue);
                    }

                    // A disabled parameter stays disabled after null is unchecked.
                    IsEnabled = !_nullChecked && !_disabled;

                    // Raised in both directions so the parent's handler stores null on check or
                    // copies the restored value on uncheck.
                    RaiseNotifyPropertyChanged("ParameterSelectedValue");
                    RaiseNotifyPropertyChanged("NullChecked");
                    _parentViewModel.RaiseSubmitCanExecute();
                }
            }
        }

        /// <summary>
        /// Gets Visible
        /// </summary>
        public Visibility Visible
        {
            get
            {
                return !_parameter.Hidden ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets NullVisible
        /// </summary>
        public Visibility NullVisible
        {
            get
            {
                return !_parameter.Nullable ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets Model
        /// </summary>
        public Parameter Model
        {
            get { return _parameter; }
        }

        /// <summary>
        /// Get the ReportParametersViewModel object.
        /// </summary>
        public ReportParametersViewModel ParentViewModel
        {
            get
            {
                return _parentViewModel;
            }
        }

        /// <summary>
        /// Gets AvailableValues
        /// </summary>
        public IEnumerable<ParameterValuePair> AvailableValues
        {
            get { throw new NotSupportedException(); }
        }

        /// <summary>
        /// Validate the input data.
        /// </summary>
        /// <param name="inputValue">The input string value.</param>
        public bool ValidateData(string inputValue)
        {
            // Clears the old error first so a value that is now valid leaves no stale entry.
            _parentViewModel.RemoveError(_parameter.Name);

            // Returns true while nullable and null-checked, without type checks.
            if (_parameter.Nullable && NullChecked)
            {
                return true;
            }

            // Only one type test can match, so at most one error is set. Parameter types other
            // than string, int, float and DateTime always pass.
            var parameterType = _parameter.ParameterType;
            var error = string.Empty;
            // A null or empty string fails only when the parameter disallows blanks.
            if (parameterType == typeof(string) && string.IsNullOrEmpty(inputValue) && !_parameter.AllowBlank)
            {
                error = SR.ParametersValidationBlankValue;
            }

            int valueInt;
            // Uses the current culture; for example "12.5" or an empty value fails as an int.
            if (parameterType == typeof(int) && !int.TryParse(inputValue, out valueInt))
            {
                error = SR.ParametersValidationInvalidInt;
            }

            float valueFloat;
            // Parsed with invariant culture and NumberStyles.Float: "1.5" passes, while "1,5"
            // fails because thousands separators are not allowed.
            if (parameterType == typeof(float) &&
                !float.TryParse(inputValue, NumberStyles.Float, CultureInfo.InvariantCulture, out valueFloat))
            {
                error = SR.ParametersValidationInvalidFloat;
            }

            DateTime valueDateTime;
            // Parsed in the current culture, with surrounding whitespace allowed.
            if (parameterType == typeof(DateTime) &&
                !DateTime.TryParse(inputValue, CultureInfo.CurrentCulture,
                                   DateTimeStyles.AllowWhiteSpaces, out valueDateTime))
            {
                error = SR.ParametersValidationInvalidDateTime;
            }

            if (!string.IsNullOrEmpty(error))
            {
                // Requires that this parameter's name is already registered with the parent.
                _parentViewModel.AddError(_parameter.Name, error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validate the data.
        /// </summary>
        public void ValidateData()
        {
            // While null is checked, ParameterSelectedValue returns the saved value; for a
            // nullable parameter the NullChecked test in the overload returns true before that
            // value is checked.
            ValidateData(ParameterSelectedValue);
        }

        /// <summary>
        /// Gets the <see cref="System.String"/> with the specified column name.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                // The column name is ignored: every bound property reports the single error held
                // for this parameter.
                var validationError = _parentViewModel.GetError(Model.Name);
                if (validationError != null)
                {
                    return validationError.ValidationError;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        public string Error
        {
            // Always null; messages come only through the per-property indexer.
            get { return null; }
        }
    }
}

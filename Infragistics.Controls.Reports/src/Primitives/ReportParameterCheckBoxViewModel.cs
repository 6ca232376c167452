/*
 * Adapts one report engine parameter to a check-box editor, exposing its display name, selected
 * value, enabled state and visibility for binding. The selected value starts as the parameter's
 * default. Turning NullChecked on saves the current value, clears it and disables the editor, and
 * turning it off restores the saved value and enables the editor. Accepted changes notify bindings
 * and ask the parent ReportParametersViewModel to re-evaluate whether submit can run. Validation
 * here accepts any input and reports no errors.
 */
namespace Infragistics.Controls.Reports.Primitives
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;

    using Infragistics.Reports;
    using Infragistics.Reports.Engine;
    using Parameter = Infragistics.Reports.Engine.Parameter;
    using Visibility = System.Windows.Visibility;

    /// <summary>
    ///     A class that represents the source for standard report parameters created checkbox-controls
    /// </summary>
    public sealed class ReportParameterCheckBoxViewModel : ViewModelBase, IReportParameterControlViewModel
    {
        #region Members
        private readonly Parameter _parameter;
        private readonly ReportParametersViewModel _parentViewModel;
        /// <summary>
        /// Live value of the check box; it is null while NullChecked is on.
        /// </summary>
        private string _selectedValue;
        /// <summary>
        /// Value saved when NullChecked turned on; it is the one the getter reports and the one
        /// restored when NullChecked turns off.
        /// </summary>
        private string _previousSelectedValue;
        private bool _nullChecked;
        private bool _isEnabled;
        #endregion

        #region Constructors

        internal ReportParameterCheckBoxViewModel(Parameter parameter, ReportParametersViewModel parentViewModel)
        {
            DataContract.NotNull(parameter, nameof(parameter));
            DataContract.NotNull(parentViewModel, nameof(parentViewModel));
            _parameter = parameter;
            // Disabled only sets the starting state; NullChecked later sets IsEnabled to its own
            // inverse either way.
            _isEnabled = !parameter.Disabled;
            _parentViewModel = parentViewModel;
            _selectedValue = parameter.DefaultValue;
        }

        #endregion

        #region Public Properties

        /// <summary>
        ///     Gets the display name of the parameter - if not specified gets the name.
        /// </summary>
        public string DisplayName
        {
            get
            {
                // Falls back to Name when DisplayName is null or empty, so DisplayName "" with
                // Name "Year" shows "Year".
                return string.IsNullOrEmpty(_parameter.DisplayName)
                    ? _parameter.Name
                    : _parameter.DisplayName;
            }
        }

        public string ParameterSelectedValue
        {
            get
            {
                // While null is checked the live field is null, so the saved value is reported
                // instead: default "true", then NullChecked on, still returns "true".
                return _nullChecked ? _previousSelectedValue : _selectedValue;
            }
            set
            {
                // An equal value returns early, so bindings are not notified and submit is not
                // re-evaluated.
                if (_selectedValue == value) return;
                _selectedValue = value;
                RaiseNotifyPropertyChanged(nameof(ParameterSelectedValue));
                _parentViewModel.RaiseSubmitCanExecute();
            }
        }
        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                if (_isEnabled == value)
                    return;
                _isEnabled = value;
                RaiseNotifyPropertyChanged(nameof(IsEnabled));
            }
        }
        public bool NullChecked
        {
            get
            {
                return _nullChecked;
            }
            set
            {
                if (_nullChecked == value)
                    return;
                _nullChecked = value;
                // Order matters: the parameter's error is cleared, the value saved, then the live
                // value nulled.
                if (_nullChecked)
                {
                    _parentViewModel.RemoveError(_parameter.Name);
                    _previousSelectedValue = _selectedValue;
                    _selectedValue = null;
                }
                else
                {
                    // Going through the setter restores the saved value. If that value is null it
                    // equals the cleared live value and returns early, so the explicit
                    // notifications below still run.
                    ParameterSelectedValue = _previousSelectedValue;
                }
                IsEnabled = !_nullChecked;
                // Raised either way because the getter switches between the live and the saved
                // field.
                RaiseNotifyPropertyChanged(nameof(ParameterSelectedValue));
                _parentViewModel.RaiseSubmitCanExecute();
            }
        }

        public Visibility Visible
        {
            get
            {
                return !_parameter.Hidden
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }
        }

        public Visibility NullVisible
        {
            get
            {
                // The null check box is shown only for nullable parameters.
                return !_parameter.Nullable
                    ? Visibility.Collapsed
                    : Visibility.Visible;
            }
        }

        #endregion

        #region IReportParameterControlViewModel Members

        public Parameter Model
        {
            get
            {
                return _parameter;
            }
        }

        public ReportParametersViewModel ParentViewModel
        {
            get
            {
                return _parentViewModel;
            }
        }

        public IEnumerable<ParameterValuePair> AvailableValues
        {
            get
            {
                // Check-box parameters offer no list of choices; reading this throws
                // NotSupportedException.
                throw new NotSupportedException();
            }
        }

        #endregion

        #region IReportParameterControl Members

        public bool ValidateData(string inputValue)
        {
            // Every input is accepted, and no error is added to or removed from the parent.
            return true;
        }

        public void ValidateData()
        {
            ValidateData(ParameterSelectedValue);
        }

        #endregion

        #region IDataErrorInfo Members

        public string this[string columnName]
        {
            get
            {
                // Returning null means bindings show no validation error for this editor.
                return null;
            }
        }

        public string Error
        {
            get
            {
                return null;
            }
        }

        #endregion
    }
}

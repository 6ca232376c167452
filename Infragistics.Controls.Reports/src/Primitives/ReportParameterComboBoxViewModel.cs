/*
 * Adapts a report parameter with a list of available values to a combo-box editor. The constructor
 * selects the available pair whose Value equals the parameter's default. Each assignment to
 * ParameterSelectedValuePair marks a selection as made, validates, notifies bindings and asks the
 * parent to re-evaluate submit. Validation passes once a selection has been made or null is
 * checked, and it adds or removes an error in the parent under the parameter's name. The indexer
 * reads that error back for the binding, and NullChecked saves and restores the selection while
 * disabling the editor.
 */
namespace Infragistics.Controls.Reports.Primitives
{

    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;

    using Infragistics.Reports;
    using Infragistics.Reports.Engine;
    using Parameter = Infragistics.Reports.Engine.Parameter;
    using SR = Infragistics.Controls.Reports.SR;
    using Visibility = System.Windows.Visibility;

    /// <summary>
    ///     A class that represents the source for dynamically created single value parameter combobox control.
    /// </summary>
    public sealed class ReportParameterComboBoxViewModel : ViewModelBase, IReportParameterControlViewModel
    {
        #region Members

        private readonly Parameter _parameter;
        private readonly ReportParametersViewModel _parentViewModel;
        private ParameterValuePair _selectedValue;
        private ParameterValuePair _previousSelectedValue;
        private bool _isEnabled;
        private bool _nullChecked;
        /// <summary>
        /// Becomes true on the first assignment to ParameterSelectedValuePair and is never reset in
        /// this class. ValidateData relies on it.
        /// </summary>
        private bool _selectionMade;

        #endregion

        #region Constructors

        public ReportParameterComboBoxViewModel(Parameter parameter, ReportParametersViewModel parentViewModel)
        {
            DataContract.NotNull(parameter, nameof(parameter));
            DataContract.NotNull(parentViewModel, nameof(parentViewModel));
            _parameter = parameter;
            _parentViewModel = parentViewModel;
            _isEnabled = !parameter.Disabled;
            _selectedValue = null;
            // The first pair whose Value equals the default wins. Available values "1" and "2"
            // with default "2" select the second pair through the property setter, which also
            // validates. If nothing matches, no selection is made and validation fails until the
            // user picks one.
            foreach (var ValueAvailable in AvailableValues)
            {
                if (ValueAvailable.Value == _parameter.DefaultValue)
                {
                    ParameterSelectedValuePair = ValueAvailable;
                    break;
                }
            }
        }

        #endregion

        #region Properties

        public string DisplayName
        {
            get
            {
                return string.IsNullOrEmpty(_parameter.DisplayName)
                    ? _parameter.Name
                    : _parameter.DisplayName;
            }
        }

        public string ParameterSelectedValue
        {
            get
            {
                if(_nullChecked)
                {
                    // While null is checked the saved pair is reported, and a null pair gives
                    // null.
                    return _previousSelectedValue != null ? _previousSelectedValue.Value : null;
                }

                return _selectedValue != null ? _selectedValue.Value : null;
            }
        }

        public ParameterValuePair ParameterSelectedValuePair
        {
            get
            {
                return _selectedValue;
            }
            set
            {
                // Set on every assignment, null included, with no equality check, so each
                // assignment re-validates and re-notifies.
                _selectionMade = true;
                _selectedValue = value;
                // The argument is ignored; the result depends only on the flags.
                ValidateData(null);
                RaiseNotifyPropertyChanged(nameof(ParameterSelectedValuePair));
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
                {
                    return;
                }
                _nullChecked = value;
                if (_nullChecked)
                {
                    _parentViewModel.RemoveError(_parameter.Name);
                    // The pair is saved but _selectedValue is kept, so ParameterSelectedValuePair
                    // still returns it while null is checked.
                    _previousSelectedValue = _selectedValue;
                    RaiseNotifyPropertyChanged(nameof(ParameterSelectedValuePair));
                    RaiseNotifyPropertyChanged(nameof(ParameterSelectedValue));
                }
                else
                {
                    // This runs with _nullChecked already false, so it passes only if a selection
                    // was made earlier. The saved pair is then restored.
                    ValidateData(null);
                    _selectedValue = _previousSelectedValue;
                    RaiseNotifyPropertyChanged(nameof(ParameterSelectedValuePair));
                    RaiseNotifyPropertyChanged(nameof(ParameterSelectedValue));
                }
                // The editor is disabled while null is checked and enabled otherwise, overriding
                // the parameter's Disabled flag.
                IsEnabled = !_nullChecked;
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
                return _parameter.AvailableValues;
            }
        }

        #endregion

        #region IReportParameterControl Members

        public bool ValidateData(string inputValue)
        {
            // inputValue is not read. Passing clears any stored error for this parameter, and
            // failing records the must-be-selected message.
            if(_nullChecked || _selectionMade)
            {
                _parentViewModel.RemoveError(_parameter.Name);
                return true;
            }

            _parentViewModel.AddError(_parameter.Name, SR.ParametersValueMustBeSelected);
            return false;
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
                // columnName is ignored, so every bound property shows the same error, the one the
                // parent holds for this parameter's name.
                ParameterValidationError validationError = _parentViewModel.GetError(Model.Name);
                
                if(validationError != null)
                {
                    return validationError.ValidationError;
                }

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

/*
 * Coordinates all report parameter editors. When parameters load, it builds one control view model
 * for each visible parameter that has no selected value yet, choosing a text box, combo box or
 * check box. It keeps chosen values by name, ignoring case, and collects the validation errors
 * that child view models add and remove. The submit command can run only while no errors are held.
 * Child view models call AddError, RemoveError and RaiseSubmitCanExecute. Their PropertyChanged
 * events come back through ControlViewModelPropertyChanged, which copies valid values and, for a
 * parameter with children, clears the children's values and raises ParametersNeedToReload. Reset
 * restores state to the bound values before a fresh load.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Infragistics.Reports.Engine;
using Infragistics.Reports;
using Infragistics.Reports.Client;

namespace Infragistics.Controls.Reports.Primitives
{
    using Parameter = Infragistics.Reports.Engine.Parameter;

    /// <summary>
    /// The view model class for ReportParameters component
    /// </summary>
    public sealed class ReportParametersViewModel : ViewModelBase
    {
        /// <summary>
        /// Ordered list shown to the user. It is kept in step with _controlViewModelsDictionary:
        /// editors are added to and removed from both together.
        /// </summary>
        private readonly ObservableCollection<IReportParameterControlViewModel> _parameterControlViewModels;

        private IEnumerable<Parameter> _parameters;

        /// <summary>
        /// Compares names ignoring case. A parameter with an entry here gets no new editor on the
        /// next load, even when its value is null.
        /// </summary>
        private readonly IDictionary<string, string> _selectedParameterValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Uses the default comparer, so lookups here are case-sensitive, unlike the
        /// selected-values map.
        /// </summary>
        private readonly IDictionary<string, IReportParameterControlViewModel> _controlViewModelsDictionary = new Dictionary<string, IReportParameterControlViewModel>();
        /// <summary>
        /// At most one error per parameter name; a later AddError replaces the earlier one.
        /// </summary>
        private readonly IDictionary<string, ParameterValidationError> _validationErrors = new Dictionary<string, ParameterValidationError>();

        private DelegateCommand _submitCommand;

        /// <summary>
        /// Create report parameter view model
        /// </summary>
        internal ReportParametersViewModel()
        {
            _parameterControlViewModels = new ObservableCollection<IReportParameterControlViewModel>();
        }

        /// <summary>
        /// Internal event to handle ReportParametersEditor 
        /// </summary>
        internal event EventHandler<ParametersEventArgs> ParametersProcessingFinished;

        /// <summary>
        /// Internal event to handle ReportParametersEditor 
        /// </summary>
        internal event EventHandler<EventArgs> ParametersNeedToReload;

        /// <summary>
        /// Internal event to handle ReportParametersEditor 
        /// </summary>
        internal event EventHandler<ParametersValidationEventArgs> SubmitClicked;

        /// <summary>
        /// Gets a collection of parameter controls
        /// </summary>
        public ObservableCollection<IReportParameterControlViewModel> ParameterControlViewModels
        {
            get { return _parameterControlViewModels; }
        }

        /// <summary>
        /// Gets or sets the collection of available parameters
        /// </summary>
        public IEnumerable<Parameter> Parameters
        {
            get { return _parameters; }
            set
            {
                // Existing editors are not cleared; only parameters without a selected value get
                // new editors. A null value makes the rebuild loop throw.
                _parameters = value;
                LoadReportParameterControlViewModels();
                RaiseNotifyPropertyChanged("Parameters");
            }
        }

        /// <summary>
        /// Gets SubmitCommand
        /// </summary>
        public DelegateCommand SubmitCommand
        {
            get
            {
                if (this._submitCommand != null)
                {
                    return this._submitCommand;
                }

                // Created once on first access; RaiseSubmitCanExecute also goes through this
                // getter, so it may be the first to create it.
                this._submitCommand = new DelegateCommand(Submit, SubmitCanExecute);
                return this._submitCommand;
            }
        }

        /// <summary>
        /// Execute the command
        /// </summary>
        /// <param name="parameter">the command param</param>
        public void Submit(object parameter)
        {
            if (SubmitClicked != null)
            {
                // Passes the dictionary's live Values view rather than a snapshot, so later error
                // changes are visible through it.
                SubmitClicked(this, new ParametersValidationEventArgs(_validationErrors.Values));
            }
        }

        /// <summary>
        /// Gets the selected parameter values.
        /// </summary>
        /// <value>The selected parameter values.</value>
        public IDictionary<string, string> SelectedParameterValues
        {
            get
            {
                // Returns a new dictionary with the same case-insensitive comparer, so changes by
                // callers do not reach the internal map.
                return
                    _selectedParameterValues.ToDictionary(keyValuePair => keyValuePair.Key,
                                                          keyValuePair => keyValuePair.Value, StringComparer.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Gets or sets the report processing mode
        /// </summary>
        public ReportProcessingMode ProcessingMode { get; set; }

        /// <summary>
        /// Gets or sets the report source
        /// </summary>
        public ReportSource ReportSource { get; set; }

        /// <summary>
        /// Gets or sets the report server URI
        /// </summary>
        public Uri ServerUri { get; set; }

        /// <summary>
        /// Gets or sets the report source
        /// </summary>
        public string Source { get; set; }

        /// <summary>
        /// Values supplied before loading. Reset seeds the selected values from it, and
        /// LoadReportParameters uses its names to decide whether the pane is needed.
        /// </summary>
        internal IDictionary<string, string> BindedParameterValues { get; set; }

        internal void LoadReportParameters(IEnumerable<Parameter> parameters)
        {
            // With no bound values the pane is shown, unless it is forced hidden.
            var showParametersPane = true;

            // only visible parameters
            var availableParameters = parameters.Where(x => !x.Hidden);

            if (BindedParameterValues != null && BindedParameterValues.Count > 0)
            {
                // For example, with visible parameters A and B and bound values only for "a", B is
                // unbound, so the result is true; with "a" and "b" both bound it is false.
                showParametersPane = ShowParametersPane(parameters);
            }

            // A forced hide overrides everything above.
            showParametersPane &= !ForceHideParametersPane;

            if (availableParameters.Any())
            {
                if (showParametersPane)
                {
                    // Stores every parameter, hidden ones included; the loader skips hidden
                    // parameters itself. No editors are built when the pane stays hidden.
                    _parameters = parameters;
                    LoadReportParameterControlViewModels();
                }
            }

            // Deciding what to do next: whether to show report parameters pane or not
            if (ParametersProcessingFinished != null)
            {
                // The flag sent is false whenever no visible parameters exist, whatever
                // showParametersPane says.
                ParametersProcessingFinished(
                    this, new ParametersEventArgs(availableParameters.Any() ? showParametersPane : false));
            }
        }

        internal void Reset()
        {
            // Clearing comes first, then reseeding, so only bound values survive a reset.
            _selectedParameterValues.Clear();
            if (BindedParameterValues != null && BindedParameterValues.Count() > 0)
            {
                foreach (var keyValuePair in BindedParameterValues)
                {
                    // The target compares keys ignoring case, so bound keys that differ only in
                    // case name the same parameter.
                    this._selectedParameterValues.Add(keyValuePair.Key, keyValuePair.Value);
                }
            }

            _validationErrors.Clear();

            _parameterControlViewModels.Clear();
            // Both editor collections are cleared together, so the next load rebuilds every
            // visible parameter that lacks a value.
            _controlViewModelsDictionary.Clear();
        }

        internal void AddError(string parameterName, string errorMessage)
        {
            // The dictionary indexer throws KeyNotFoundException when the name has no registered
            // editor, so editors must be registered before they report errors.
            var controlViewModel = _controlViewModelsDictionary[parameterName];
            var error = new ParameterValidationError(parameterName,
                                                     controlViewModel.DisplayName,
                                                     errorMessage);
            _validationErrors[parameterName] = error;
        }

        internal void RemoveError(string parameterName)
        {
            // Removing a name with no error does nothing.
            this._validationErrors.Remove(parameterName);
        }

        internal ParameterValidationError GetError(string parameterName)
        {
            ParameterValidationError validationError;
            if (this._validationErrors.TryGetValue(parameterName, out validationError))
            {
                return validationError;
            }

            return null;
        }

        internal bool ForceHideParametersPane { get; set; }

        internal void RaiseSubmitCanExecute()
        {
            // Makes bound controls query SubmitCanExecute again after the error set changes.
            this.SubmitCommand.RaiseCanExecuteChanged();
        }

        private bool ShowParametersPane(IEnumerable<Parameter> engineParameters)
        {
            var bindedNames = BindedParameterValues.Keys;

            // check whether all parameters are already set and users didn't want to show parameters pane
            var showParametersPane = false;
            foreach (var engineParameter in engineParameters)
            {
                // Hidden parameters never force the pane open; one visible parameter whose name is
                // missing from the bound names, compared ignoring case, is enough.
                if (!bindedNames.Any(x => x.Equals(engineParameter.Name, StringComparison.OrdinalIgnoreCase))
                    && !engineParameter.Hidden)
                {
                    showParametersPane = true;
                    break;
                }
            }

            return showParametersPane;
        }

        private bool SubmitCanExecute(object parameter)
        {
            return _validationErrors.Count == 0;
        }

        private void LoadReportParameterControlViewModels()
        {
            foreach (var engineParameter in _parameters)
            {
                // On a reload, parameters that already hold a value keep their current editor,
                // while those whose values were cleared get a new editor.
                if (!_selectedParameterValues.ContainsKey(engineParameter.Name) && !engineParameter.Hidden)
                {
                    // The parameters could be reloaded. The previous parameter values could be dependent on new parameter values.
                    // Reload previous parameter values to avoid problem like choose wrong values.  
                    int index = -1;
                    IReportParameterControlViewModel controlViewModel;
                    // An existing editor for this name is replaced in place: its position is
                    // remembered, and it is removed from both collections.
                    if (_controlViewModelsDictionary.TryGetValue(engineParameter.Name, out controlViewModel))
                    {
                        index = _parameterControlViewModels.IndexOf(controlViewModel);
                        _parameterControlViewModels.Remove(controlViewModel);
                        _controlViewModelsDictionary.Remove(engineParameter.Name);
                    }

                    // Order of choice: a disabled parameter always gets a text box, even with
                    // available values or a bool type. Then available values give a combo box, and
                    // a bool gives a check box.
                    if (engineParameter.Disabled)
                    {
                        controlViewModel = new ReportParameterTextBoxViewModel(engineParameter, this);
                    }
                    else if (engineParameter.AvailableValues != null)
                    {
                        controlViewModel = new ReportParameterComboBoxViewModel(engineParameter, this);
                    }
                    else if (engineParameter.ParameterType == typeof(bool))
                    {
                        controlViewModel = new ReportParameterCheckBoxViewModel(engineParameter, this);
                    }
                    else
                    {
                        controlViewModel = new ReportParameterTextBoxViewModel(engineParameter, this);
                    }
                    controlViewModel.PropertyChanged += ControlViewModelPropertyChanged;

                    if (index > -1)
                    {
                        // Reinserting at the old index keeps the on-screen order stable across
                        // reloads.
                        _parameterControlViewModels.Insert(index, controlViewModel);
                    }
                    else
                    {
                        _parameterControlViewModels.Add(controlViewModel);
                    }

                    // String parameters always get an entry, even for a null or empty default; for
                    // other types an empty default adds nothing. For example, an int parameter
                    // with an empty default has no entry, so the next load rebuilds its editor.
                    if (!string.IsNullOrEmpty(engineParameter.DefaultValue) || engineParameter.ParameterType == typeof(string))
                    {
                        _selectedParameterValues[engineParameter.Name] = engineParameter.DefaultValue;
                    }

                    // Registration must come before validation, because a failed validation calls
                    // AddError, which looks this name up.
                    this._controlViewModelsDictionary.Add(engineParameter.Name, controlViewModel);
                    controlViewModel.ValidateData();
                }
            }
        }

        private void ControlViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var controlViewModel = sender as IReportParameterControlViewModel;
            if (controlViewModel == null)
            {
                return;
            }

            // Only value changes are handled; the text box also raises this name when NullChecked
            // toggles.
            if (e.PropertyName.Equals("ParameterSelectedValue"))
            {
                if (controlViewModel.NullChecked)
                {
                    // Null is stored explicitly, so the key stays present and the parameter is not
                    // rebuilt on reload.
                    _selectedParameterValues[controlViewModel.Model.Name] = null;
                }
                else
                {
                    // An invalid value is not copied and triggers no reload; the map keeps the
                    // last valid value. For example, "abc" typed for an int already has an error,
                    // because the editor validates before notifying.
                    if (_validationErrors.ContainsKey(controlViewModel.Model.Name))
                    {
                        return;
                    }

                    _selectedParameterValues[controlViewModel.Model.Name] =
                        controlViewModel.ParameterSelectedValue;
                }

                var engineParameter = controlViewModel.Model;

                if (engineParameter.ChildParameters != null && engineParameter.ChildParameters.Any())
                {
                    // Removing descendant values makes the next load build fresh editors for them,
                    // since the parent's value may change their valid choices.
                    ClearChildParametersSelectedValues(engineParameter);
                    if (ParametersNeedToReload != null)
                    {
                        // Raised only after the children are cleared, so a reload sees them
                        // without values.
                        ParametersNeedToReload(this, new EventArgs());
                    }
                }
            }
        }

        private void ClearChildParametersSelectedValues(Parameter parameter)
        {
            if (parameter.ChildParameters == null)
            {
                return;
            }

            // Recursion clears grandchildren and deeper descendants too; only the named entries
            // are removed, and editors are left in place.
            foreach (var childParameter in parameter.ChildParameters)
            {
                _selectedParameterValues.Remove(childParameter.Name);
                ClearChildParametersSelectedValues(childParameter);
            }
        }
    }

    /// <summary>
    /// Event args used when the report parameters are edited.
    /// </summary>
    internal sealed class ParametersEventArgs : EventArgs
    {
        private readonly bool _reportContainsParameters;

        internal ParametersEventArgs(bool reportContainsParameters)
        {
            // True only when the report has visible parameters and the pane is to be shown.
            _reportContainsParameters = reportContainsParameters;
        }

        public bool ReportContainsParameters
        {
            get { return _reportContainsParameters; }
        }
    }

    internal sealed class ParameterValidationError
    {
        internal ParameterValidationError(string parameterName, string parameterDisplayName, string validationError)
        {
            // All three strings are required. The display name comes from the editor's
            // DisplayName, which in the text box falls back to the parameter name.
            DataContract.NotNull(parameterName, "parameterName");
            DataContract.NotNull(parameterDisplayName, "parameterDisplayName");
            DataContract.NotNull(validationError, "validationError");

            this.ParameterName = parameterName;
            this.ParameterDisplayName = parameterDisplayName;
            this.ValidationError = validationError;
        }

        public string ParameterName { get; private set; }

        public string ParameterDisplayName { get; private set; }

        public string ValidationError { get; private set; }
    }

    internal sealed class ParametersValidationEventArgs : EventArgs
    {
        private readonly IEnumerable<ParameterValidationError> _validationErrors;

        internal ParametersValidationEventArgs(IEnumerable<ParameterValidationError> validationErrors)
        {
            // Stores the sequence as given; Submit passes the live error view.
            _validationErrors = validationErrors;
        }

        public IEnumerable<ParameterValidationError> ValidationErrors
        {
            get { return _validationErrors; }
        }
    }
}

/*
 * Backs the page settings dialog. The constructor converts incoming pixel values into centimeters
 * or inches, matches the paper against the named sizes or falls back to the Custom entry, and
 * leaves the change flag cleared. Each size or margin setter rejects positive infinity, reruns the
 * bound and margin checks that fill _errors, and raises change notifications. PaperSize and
 * PaperWidth/PaperHeight feed each other: picking a named paper rewrites the measures, and typing
 * a size that matches a named paper selects it. _errors is read through IDataErrorInfo and gates
 * OkCommand, whose Repaginate sends pixel-based PageSettingsData only when something changed and
 * then closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Expressions;
using System.Collections.ObjectModel;

namespace Infragistics.Controls.Reports.Primitives
{
    /// <summary>
    /// Provides the properties for the page settings dialog.
    /// </summary>
    public sealed class PageSettingsViewModel : ViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// Name, width and height, with the dimensions converted to the display unit and formatted
        /// by ToString(2), giving entries of the form "Name (w x h)".
        /// </summary>
        private const string PaperNameFormat = "{0} ({1} x {2})";

        /// <summary>
        /// Maps a property name to its current validation message. An entry exists only while that
        /// property is invalid, and any entry disables OkCommand.
        /// </summary>
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();
        /// <summary>
        /// The named sizes sorted by their formatted name, followed by one Custom entry that must
        /// stay last because the constructor selects it with Last().
        /// </summary>
        private readonly ObservableCollection<PaperSizeViewModel> _paperSizes;

        /// <summary>
        /// Either action may be null; Repaginate and Cancel test each one before calling it.
        /// </summary>
        private readonly Action<PageSettingsData> _repaginateAction;
        private readonly Action _closeWindowAction;

        /// <summary>
        /// The constructor stores these measures in _unit. The setters store whatever Measure they
        /// receive, and every comparison and output goes through InPixels, so mixed units still
        /// work.
        /// </summary>
        private Measure _marginLeft;
        private Measure _marginTop;
        private Measure _marginRight;
        private Measure _marginBottom;
        private Measure _paperHeight;
        private Measure _paperWidth;
        /// <summary>
        /// Landscape and Portrait are kept as opposites by the constructor and by both setters.
        /// </summary>
        private bool _landscape;
        private bool _portrait = true;
        /// <summary>
        /// Set by any accepted edit. Cleared by the constructor, by Repaginate after the action
        /// runs, and by Cancel. Repaginate skips the action while it is false.
        /// </summary>
        private bool _settingsChanged;
        /// <summary>
        /// Pixel size of the selected list entry. Size.Empty stands for the Custom entry.
        /// </summary>
        private Size? _paperSize;
        private DelegateCommand<object> _okCommand;
        private DelegateCommand<object> _cancelCommand;
        /// <summary>
        /// Display unit chosen once in the constructor and used for every conversion out of pixels.
        /// </summary>
        private Unit _unit;

        /// <summary>
        /// Initializes a new instance of the <see cref="PageSettingsViewModel"/> class.
        /// </summary>
        /// <param name="pageSettingsData">The page settings data.</param>
        /// <param name="repaginateAction">The action to request repagination.</param>
        /// <param name="closeWindowAction">The action to close the page settings dialog.</param>
        /// <param name="regionInfo">The region info.</param>
        public PageSettingsViewModel(PageSettingsData pageSettingsData, Action<PageSettingsData> repaginateAction, Action closeWindowAction, IRegionInfo regionInfo)
        {
            // Only the data is required. The actions and regionInfo may be null.
            DataContract.NotNull(pageSettingsData, "pageSettingsData");

            // A null regionInfo, or one that is not metric, gives inches.
            _unit = regionInfo != null && regionInfo.IsMetric ? Unit.Centimeters : Unit.Inches;

            _repaginateAction = repaginateAction;
            _closeWindowAction = closeWindowAction;

            // Entries with a null or empty name are skipped. Each entry keeps its size in pixels
            // for matching and its source PaperSize for the tolerance comparison in
            // GetFixedPaperSize.
            _paperSizes = new ObservableCollection<PaperSizeViewModel>(
                PaperSizesHelper.PaperSizes.Where(x => !string.IsNullOrEmpty(x.Name))
                                           .Select(x =>
                                                       new PaperSizeViewModel
                                                           {
                                                               Name = string.Format(CultureInfo.CurrentUICulture, PaperNameFormat, x.Name, x.Width.ConvertTo(_unit).ToString(2), x.Height.ConvertTo(_unit).ToString(2)),
                                                               Size = new Size(x.Width.InPixels, x.Height.InPixels),
                                                               PaperSize = x
                                                           })
                                           .OrderBy(x => x.Name).ToList());

            // The Custom entry has no PaperSize, so GetFixedPaperSize never matches it, and its
            // Size.Empty is what PaperSize uses to mean "no named paper".
            var customPaperSize = new PaperSizeViewModel
                                      {
                                          Name = SR.CustomPaperSize,
                                          Size = Size.Empty
                                      };

            _paperSizes.Add(customPaperSize);

            _landscape = pageSettingsData.IsLandscape;
            _portrait = !_landscape;
            _marginLeft = new Measure(pageSettingsData.LeftMargin, Unit.Pixels).ConvertTo(_unit);
            _marginTop = new Measure(pageSettingsData.TopMargin, Unit.Pixels).ConvertTo(_unit);
            _marginRight = new Measure(pageSettingsData.RightMargin, Unit.Pixels).ConvertTo(_unit);
            _marginBottom = new Measure(pageSettingsData.BottomMargin, Unit.Pixels).ConvertTo(_unit);
            // When the incoming dimensions match a named paper within tolerance, the width and
            // height are taken from that entry's exact pixel size, not from the incoming numbers.
            _paperSize = this.GetFixedPaperSize(pageSettingsData.Width, pageSettingsData.Height);
            if (_paperSize != null)
            {
                _paperWidth = new Measure(_paperSize.Value.Width, Unit.Pixels).ConvertTo(_unit);
                _paperHeight = new Measure(_paperSize.Value.Height, Unit.Pixels).ConvertTo(_unit);
            }
            else
            {
                // No match: the Custom entry is selected and the incoming width and height are
                // kept as they are.
                _paperSize = _paperSizes.Last().Size;
                _paperWidth = new Measure(pageSettingsData.Width, Unit.Pixels).ConvertTo(_unit);
                _paperHeight = new Measure(pageSettingsData.Height, Unit.Pixels).ConvertTo(_unit);
            }

            // The values above were written straight to the fields, so no setter ran. No
            // validation was done, _errors starts empty, and OK without edits does not repaginate.
            _settingsChanged = false;
        }

        /// <summary>
        /// Gets an error message indicating what is wrong with this object. The default is an empty string ("").
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        public string this[string columnName]
        {
            get
            {
                string result;
                // Returns the stored message for the property, or an empty string when it has
                // none, which bindings treat as valid.
                if (_errors.TryGetValue(columnName, out result))
                {
                    return result;
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// Gets an error message indicating what is wrong with this object. The default is an empty string ("").
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        public string Error
        {
            // Always empty. Messages are reported only per property through the indexer.
            get { return String.Empty; }
        }

        /// <summary>
        /// Gets the paper sizes collection.
        /// </summary>
        public ObservableCollection<PaperSizeViewModel> PaperSizes
        {
            get { return _paperSizes; }
        }

        /// <summary>
        /// Gets or sets the height of the paper.
        /// </summary>
        public Measure PaperHeight
        {
            get
            {
                return _paperHeight;
            }

            set
            {
                // An equal value returns at once, with no notification and no change to the flag.
                if (_paperHeight == value)
                {
                    return;
                }

                //// Don't accept infinite values
                if (!double.IsPositiveInfinity(value.Value))
                {
                    _paperHeight = value;
                    _settingsChanged = true;

                    // The value is converted to inches so the 2 to 100 inch bounds hold whatever
                    // the display unit is. For example, 1 inch fails the minimum and records an
                    // error under "PaperHeight".
                    var inch = value.ConvertTo(Unit.Inches).Value;
                    // Only a height within bounds updates PaperSize. That call may select a named
                    // paper and rewrite both measures to its exact size, or switch the selection
                    // to Custom.
                    if (this.CheckSizeBoundaries("PaperHeight", SR.Height, inch, 2, 100))
                    {
                        //// current no error in size
                        this.PaperSize = new Size(_paperWidth.InPixels, _paperHeight.InPixels);
                    }

                    // Both margin names are checked because a new height changes the room they
                    // share, so the error shows on both fields. Their notifications make bindings
                    // re-query the indexer.
                    this.CheckMarginsHeight("MarginTop");
                    this.CheckMarginsHeight("MarginBottom");

                    RaiseNotifyPropertyChanged("MarginTop");
                    RaiseNotifyPropertyChanged("MarginBottom");
                }

                // This runs even when an infinite value was rejected. OK is re-evaluated, and
                // notifying PaperHeight makes bindings read back the stored value.
                OkCommand.RaiseCanExecuteChanged();
                RaiseNotifyPropertyChanged("PaperHeight");
            }
        }

        /// <summary>
        /// Gets or sets the width of the paper.
        /// </summary>
        public Measure PaperWidth
        {
            get
            {
                return _paperWidth;
            }

            set
            {
                if (_paperWidth == value)
                {
                    return;
                }

                //// Don't accept infinite values
                if (!double.IsPositiveInfinity(value.Value))
                {
                    _paperWidth = value;
                    _settingsChanged = true;

                    var inch = value.ConvertTo(Unit.Inches).Value;
                    // Same 2 to 100 inch bounds as the height. Only a valid width updates
                    // PaperSize.
                    if (CheckSizeBoundaries("PaperWidth", SR.Width, inch, 2, 100))
                    {
                        //// current no error in size
                        PaperSize = new Size(_paperWidth.InPixels, _paperHeight.InPixels);
                    }

                    // A new width changes the room left for the horizontal margins, so both are
                    // rechecked and notified.
                    CheckMarginsWidth("MarginLeft");
                    CheckMarginsWidth("MarginRight");

                    RaiseNotifyPropertyChanged("MarginLeft");
                    RaiseNotifyPropertyChanged("MarginRight");
                }

                OkCommand.RaiseCanExecuteChanged();
                RaiseNotifyPropertyChanged("PaperWidth");
            }
        }

        /// <summary>
        /// Gets or sets the left margin.
        /// </summary>
        public Measure MarginLeft
        {
            get { return _marginLeft; }

            set
            {
                if (_marginLeft == value)
                {
                    return;
                }

                //// Don't accept infinite values
                if (!double.IsPositiveInfinity(value.Value))
                {
                    _marginLeft = value;
                    _settingsChanged = true;

                    // The left and right sum governs both margins, so both entries are refreshed.
                    // Only MarginRight is notified here because MarginLeft is notified at the end.
                    CheckMarginsWidth("MarginLeft");
                    CheckMarginsWidth("MarginRight");
                    RaiseNotifyPropertyChanged("MarginRight");
                }

                OkCommand.RaiseCanExecuteChanged();
                RaiseNotifyPropertyChanged("MarginLeft");
            }
        }

        /// <summary>
        /// Gets or sets the top margin.
        /// </summary>
        public Measure MarginTop
        {
            get { return _marginTop; }

            set
            {
                if (_marginTop == value)
                {
                    return;
                }

                //// Don't accept infinite values
                if (!double.IsPositiveInfinity(value.Value))
                {
                    _marginTop = value;
                    _settingsChanged = true;

                    // Top and bottom are checked together against the oriented paper height. The
                    // partner field is notified so its error display refreshes.
                    CheckMarginsHeight("MarginTop");
                    CheckMarginsHeight("MarginBottom");
                    RaiseNotifyPropertyChanged("MarginBottom");
                }

                OkCommand.RaiseCanExecuteChanged();
                RaiseNotifyPropertyChanged("MarginTop");
            }
        }

        /// <summary>
        /// Gets or sets the right margin.
        /// </summary>
        public Measure MarginRight
        {
            get { return _marginRight; }

            set
            {
                if (_marginRight == value)
                {
                    return;
                }

                //// Don't accept infinite values
                if (!double.IsPositiveInfinity(value.Value))
                {
                    _marginRight = value;
                    _settingsChanged = true;

                    // Same pairing as MarginLeft, with the roles swapped.
                    CheckMarginsWidth("MarginRight");
                    CheckMarginsWidth("MarginLeft");
                    RaiseNotifyPropertyChanged("MarginLeft");
                }

                OkCommand.RaiseCanExecuteChanged();
                RaiseNotifyPropertyChanged("MarginRight");
            }
        }

        /// <summary>
        /// Gets or sets the bottom margin.
        /// </summary>
        public Measure MarginBottom
        {
            get { return _marginBottom; }

            set
            {
                if (_marginBottom == value)
                {
                    return;
                }

                //// Don't accept infinite values
                if (!double.IsPositiveInfinity(value.Value))
                {
                    _marginBottom = value;
                    _settingsChanged = true;

                    // Same pairing as MarginTop, with the roles swapped.
                    CheckMarginsHeight("MarginBottom");
                    CheckMarginsHeight("MarginTop");
                    RaiseNotifyPropertyChanged("MarginTop");
                }

                OkCommand.RaiseCanExecuteChanged();
                RaiseNotifyPropertyChanged("MarginBottom");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the planned report is landscape oriented.
        /// </summary>
        /// <value>
        /// true if landscape oriented; otherwise, false.
        /// </value>
        public bool Landscape
        {
            get { return _landscape; }

            set
            {
                if (_landscape == value)
                {
                    return;
                }

                // Changing orientation swaps which paper measure the margin checks compare
                // against, because they read OrientedPaperHeightValueInPx and
                // OrientedPaperWidthValueInPx.
                _landscape = value;
                _portrait = !value;
                _settingsChanged = true;

                RaiseNotifyPropertyChanged("Landscape");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the planned report is portrait oriented.
        /// </summary>
        /// <value>
        /// true if portrait oriented; otherwise, false.
        /// </value>
        public bool Portrait
        {
            get { return _portrait; }

            set
            {
                if (_portrait == value)
                {
                    return;
                }

                // Mirror of Landscape. Setting either property to a value flips the other.
                _portrait = value;
                _landscape = !value;
                _settingsChanged = true;

                RaiseNotifyPropertyChanged("Portrait");
            }
        }

        /// <summary>
        /// Gets or sets the size of the paper.
        /// </summary>
        /// <value>
        /// The size of the paper.
        /// </value>
        public Size? PaperSize
        {
            get { return _paperSize; }

            set
            {
                // A null value is ignored, so the selection can never become null through this
                // setter.
                if (_paperSize == value || !value.HasValue)
                {
                    return;
                }

                _paperSize = value;
                _settingsChanged = true;

                // Snaps to the first named paper within tolerance of the given size, and uses that
                // entry's exact pixels. No match selects Custom.
                _paperSize = this.GetFixedPaperSize(_paperSize.Value.Width, _paperSize.Value.Height);
                if (_paperSize == null)
                {
                    //// this means the real known papersize was not found - so set it to "Custom".
                    _paperSize = Size.Empty;
                }

                // When the result is Size.Empty, as for the Custom entry, the typed width and
                // height are kept unchanged.
                if (_paperSize.Value != Size.Empty)
                {
                    // These lines write the fields directly rather than through the setters. As a
                    // result, no bound check, margin check or further PaperSize lookup runs here.
                    _paperWidth = new Measure(_paperSize.Value.Width, Unit.Pixels).ConvertTo(_unit);
                    _paperHeight = new Measure(_paperSize.Value.Height, Unit.Pixels).ConvertTo(_unit);

                    RaiseNotifyPropertyChanged("PaperWidth");
                    RaiseNotifyPropertyChanged("PaperHeight");
                }

                RaiseNotifyPropertyChanged("PaperSize");
            }
        }

        /// <summary>
        /// Gets the OK command.
        /// </summary>
        /// <value>
        /// The OK command.
        /// </value>
        public DelegateCommand<object> OkCommand
        {
            // Created on first use. The setters call RaiseCanExecuteChanged on this same instance,
            // so the bound button updates.
            get { return _okCommand ?? (_okCommand = new DelegateCommand(Repaginate, RepaginateCanExecute)); }
        }

        /// <summary>
        /// Gets the Cancel command.
        /// </summary>
        /// <value>
        /// The Cancel command.
        /// </value>
        public ICommand CancelCommand
        {
            get { return _cancelCommand ?? (_cancelCommand = new DelegateCommand(Cancel)); }
        }

        /// <summary>
        /// Sends the settings only when an action exists and something was edited, but closes the
        /// window in every case.
        /// </summary>
        internal void Repaginate(object parameter)
        {
            if (_repaginateAction != null && _settingsChanged)
            {
                // Width and height are sent as entered, not swapped for landscape. Orientation
                // travels separately in IsLandscape. Margins go in pixels together with the unit
                // each one was held in.
                var pageSettingsData = new PageSettingsData
                {
                    Height = PaperHeight.InPixels,
                    Width = PaperWidth.InPixels,
                    LeftMargin = MarginLeft.InPixels,
                    TopMargin = MarginTop.InPixels,
                    RightMargin = MarginRight.InPixels,
                    BottomMargin = MarginBottom.InPixels,
                    IsLandscape = _landscape,
                    LeftMarginUnit = MarginLeft.Unit,
                    TopMarginUnit = MarginTop.Unit,
                    RightMarginUnit = MarginRight.Unit,
                    BottomMarginUnit = MarginBottom.Unit,
                };

                _repaginateAction(pageSettingsData);
                // Cleared so that pressing OK again without edits does not repaginate a second
                // time.
                _settingsChanged = false;
            }

            if (_closeWindowAction != null)
            {
                _closeWindowAction();
            }
        }

        /// <summary>
        /// OK is enabled exactly when no property has a validation message.
        /// </summary>
        internal bool RepaginateCanExecute(object parameter)
        {
            return _errors.Count == 0;
        }

        internal void Cancel(object parameter)
        {
            // Only the flag is reset. The edited values stay in this view model.
            _settingsChanged = false;
            if (_closeWindowAction != null)
            {
                _closeWindowAction();
            }
        }

        /// <summary>
        /// Replaces any earlier message for the property. Returns false with a message when the
        /// value is NaN or below the minimum, or above the maximum. The bounds themselves pass, so
        /// 2 and 100 inches are accepted.
        /// </summary>
        private bool CheckSizeBoundaries(string measurePropertyName, string displayName, double valueInInches, double minBoundaryInInches, double maxBoundaryInInches)
        {
            _errors.Remove(measurePropertyName);
            if (double.IsNaN(valueInInches) || valueInInches < minBoundaryInInches)
            {
                _errors.Add(measurePropertyName, SR.PageSizeBoundariesLessThanErrorMsg(displayName, minBoundaryInInches));
                return false;
            }

            if (valueInInches > maxBoundaryInInches || valueInInches >= double.PositiveInfinity)
            {
                _errors.Add(measurePropertyName, SR.PageSizeBoundariesGreaterThanErrorMsg(displayName, maxBoundaryInInches));
                return false;
            }

            return true;
        }

        /// <summary>
        /// The margins fail when their pixel sum reaches the oriented height. For example, if the
        /// oriented height is 1000 px, then top 500 plus bottom 500 is an error while 499 plus 500
        /// is not.
        /// </summary>
        private void CheckMarginsHeight(string marginPropertyName)
        {
            _errors.Remove(marginPropertyName);
            var pixels = this.MarginTop.InPixels + this.MarginBottom.InPixels;
            if (pixels >= this.OrientedPaperHeightValueInPx)
            {
                _errors.Add(marginPropertyName, SR.MarginsHeightErrorMsg);
            }
        }

        private void CheckMarginsWidth(string marginPropertyName)
        {
            _errors.Remove(marginPropertyName);
            var pixels = this.MarginLeft.InPixels + this.MarginRight.InPixels;
            if (pixels >= this.OrientedPaperWidthValueInPx)
            {
                _errors.Add(marginPropertyName, SR.MarginsWidthErrorMsg);
            }
        }

        /// <summary>
        /// In landscape, the vertical extent of the page is the paper width.
        /// </summary>
        private double OrientedPaperHeightValueInPx
        {
            get
            {
                return this.Landscape ? this.PaperWidth.InPixels : this.PaperHeight.InPixels;
            }
        }

        /// <summary>
        /// In landscape, the horizontal extent of the page is the paper height.
        /// </summary>
        private double OrientedPaperWidthValueInPx
        {
            get
            {
                return this.Landscape ? this.PaperHeight.InPixels : this.PaperWidth.InPixels;
            }
        }

        /// <summary>
        /// Scans the list in order and returns the pixel Size of the first entry whose PaperSize
        /// equals the given pixel dimensions within tolerance. Returns null when none matches; the
        /// Custom entry is always skipped.
        /// </summary>
        private Size? GetFixedPaperSize(double width, double height)
        {
            foreach (var paperSizeViewModel in _paperSizes)
            {
                var ps = new Infragistics.Reports.PaperSize { Width = new Measure(width, Unit.Pixels), Height = new Measure(height, Unit.Pixels) };

                if (paperSizeViewModel.PaperSize != null && paperSizeViewModel.PaperSize.EqualsTolerance(ps))
                {
                    return paperSizeViewModel.Size;
                }
            }

            return null;
        }
    }
}

using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Windows;
using System.Windows.Controls.Primitives;
using Infragistics.Controls.Reports;
using Infragistics.Reports;
using Visibility = System.Windows.Visibility;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Describes the viewer toolbar and its own visibility and the ones of its elements.
    /// </summary>
    [TypeConverter(typeof(ToolbarSettingsConverter))]
    public sealed class ToolBarSettings
    {

        #region Fields
        private readonly XamReportViewer _viewer;
        #endregion

        internal ToolBarSettings(XamReportViewer viewer) {
            _viewer = viewer;
        }

        #region Public properties

        /// <summary>
        /// Gets or sets a value indicating whether the whole Tool bar is visible or not.
        /// </summary>
        /// <value><c>true</c> if the whole Tool bar is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsToolBarVisibleDescription")]
        public bool IsToolBarVisible {
            get { return ViewerToolBarSettings.ToolBarVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.ToolBarVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }


        /// <summary>
        /// gets or sets a value indicating whether the Pager is visible or not.
        /// </summary>
        /// <value><c>true</c> if it is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsPagerVisibleDescription")]
        public bool IsPagerVisible {
            get { return ViewerToolBarSettings.PagerVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.PagerVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// gets or sets a value indicating whether the Refresh button is visible or not.
        /// </summary>
        /// <value><c>true</c> if it is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsRefreshVisibleDescription")]
        public bool IsRefreshVisible {
            get { return ViewerToolBarSettings.RefreshVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.RefreshVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }


        /// <summary>
        /// gets or sets a value indicating whether the Export button is visible or not.
        /// </summary>
        /// <value><c>true</c> if it is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsExportVisibleDescription")]
        public bool IsExportVisible {
            get { return ViewerToolBarSettings.ExportVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.ExportVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// gets or sets a value indicating whether the JumpToPage textbox is visible or not.
        /// </summary>
        /// <value><c>true</c> if it is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsJumpToPageVisibleDescription")]
        public bool IsJumpToPageVisible {
            get { return ViewerToolBarSettings.JumpToPageVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.JumpToPageVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// gets or sets a value indicating whether the ZoomScale textbox is visible or not.
        /// </summary>
        /// <value><c>true</c> if it is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsZoomScaleVisibleDescription")]
        public bool IsZoomScaleVisible {
            get { return ViewerToolBarSettings.ZoomScaleVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.ZoomScaleVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// gets or sets a value indicating whether the FitToPage tool is visible or not.
        /// </summary>
        /// <value><c>true</c> if it is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsFitToPageVisibleDescription")]
        public bool IsFitToPageVisible {
            get { return ViewerToolBarSettings.FitToPageVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.FitToPageVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// gets or sets a value indicating whether the Fit to width tool is visible or not.
        /// </summary>
        /// <value><c>true</c> if it is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsFitToWidthVisibleDescription")]
        public bool IsFitToWidthVisible {
            get { return ViewerToolBarSettings.FitToWidthVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.FitToWidthVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// gets or sets a value indicating whether the Print tool is visible or not.
        /// </summary>
        /// <value><c>true</c> if it is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsPrintVisibleDescription")]
        public bool IsPrintVisible {
            get { return ViewerToolBarSettings.PrintVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.PrintVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        /// <summary>
        /// gets or sets a value indicating whether the Page Setting tool is visible or not.
        /// </summary>
        /// <value><c>true</c> if it is visible; otherwise, <c>false</c>.</value>
        [Browsable(true),
        LocalizedCategory("SettingsCategory"),
        LocalizedDescription("IsPageSettingsVisibleDescription")]
        public bool IsPageSettingsVisible {
            get { return ViewerToolBarSettings.PageSettingsVisibility == Visibility.Visible; }
            set { ViewerToolBarSettings.PageSettingsVisibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }
        #endregion

        #region Private properties

        private Infragistics.Controls.Reports.ToolBarSettings ViewerToolBarSettings
        {
            get { return _viewer.ToolBarSettings; }
        }

        #endregion
    }

    #region ToolbarSettingsConverter
    internal class ToolbarSettingsConverter : ExpandableObjectConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (typeof(string).Equals(destinationType)) {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            var toolbarSettings = value as ToolBarSettings;
            if (toolbarSettings == null)
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
            return SR.ToolBarSettingsCaption;
        }
    }
    #endregion

};

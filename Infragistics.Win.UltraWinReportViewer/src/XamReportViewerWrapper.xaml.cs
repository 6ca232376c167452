/*
 * Hosts the WPF report viewer in a user control and passes a resource dictionary Uri through to
 * that viewer.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using Infragistics.Controls.Reports;
using Path = System.IO.Path;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Win.UltraWinReportViewer
{
    /// <summary>
    /// Wrapper class for the WPF XamReportViewer.
    /// </summary>
    internal partial class XamReportViewerWrapper : UserControl
    {
        /// <summary>
        /// InitializeComponent builds the XAML-declared content.
        /// </summary>
        internal XamReportViewerWrapper()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Stores nothing itself: get and set both go through SharedResources with Viewer as the
        /// target.
        /// </summary>
        internal Uri MergedDictionaries
        {
            get { return SharedResources.GetMergedDictionaries(Viewer); }
            set { SharedResources.SetMergedDictionaries(Viewer, value); }
        }
    }
}

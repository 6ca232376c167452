/*
 * Answers questions about the report definition of a session: its sections, data sources and the
 * page it is laid out on. The page settings are the definition's until the processor sets the ones
 * a caller asked for; all sizes are in pixels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Infragistics.Models.Data;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Gives access to the report definition of the session.
    /// </summary>
    internal class ReportModelManager : IReportModelManager
    {
        /// <summary>
        /// Module key under which SaveInStorage files the page settings in the report storage.
        /// </summary>
        private const string ModuleName = "REPORTMODEL";
        /// <summary>
        /// Entry key under which SaveInStorage files the page settings.
        /// </summary>
        private const string PageSettingsEntry = "PAGESETTINGS";

        private readonly IServiceModelManager _serviceModel;
        /// <summary>
        /// Filled on first use by the Configuration property and reused after that.
        /// </summary>
        private IServiceModelConfiguration _configuration;
        /// <summary>
        /// Built once, on the first read of ReportDocument that finds a definition. After that the
        /// same document is returned, even if the configuration later gives another definition.
        /// </summary>
        private DataDocument _reportDocument;
        /// <summary>
        /// Null means the definition's own page settings apply. Assigning null to PageSettings
        /// returns to them.
        /// </summary>
        private PageSettings _pageSettings;

        public ReportModelManager(IServiceModelManager serviceModel)
        {
            DataContract.NotNull(serviceModel, "serviceModel");
            _serviceModel = serviceModel;
        }

        private IServiceModelConfiguration Configuration
        {
            // The service is looked up only while the cached value is null. A null answer leaves
            // the field empty, so the next read asks again.
            get { return _configuration ?? (_configuration = _serviceModel.GetService<IServiceModelConfiguration, IReportModelManager>()); }
        }

        public DataDocument ReportDocument
        {
            get
            {
                // With no definition the document stays null, and a later read tries again.
                if (_reportDocument == null && ReportDefinition != null)
                {
                    _reportDocument = new DataDocument(ReportDefinition);
                }

                return _reportDocument;
            }
        }

        public Report ReportDefinition
        {
            get { return Configuration.ReportDefinition; }
        }

        public Assembly ReportAssembly
        {
            get { return Configuration.ReportAssembly; }
        }

        public string ReportName
        {
            get { return ReportDefinition == null ? string.Empty : ReportDefinition.Name; }
        }

        public string ReportDataSourceName
        {
            get { return ReportDefinition == null ? string.Empty : ReportDefinition.DataSourceName; }
        }

        public IEnumerable<DataSource> ReportDataSources
        {
            get { return ReportDefinition == null ? Enumerable.Empty<DataSource>() : ReportDefinition.DataSources; }
        }

        public DataSource GetDataSourceByName(string dataSourceName)
        {
            if (string.IsNullOrEmpty(dataSourceName))
            {
                return null;
            }

            // Names match ignoring case, and the first match wins among duplicates. A null or
            // empty name returns null without searching.
            return ReportDataSources.FirstOrDefault(ds => string.Equals(ds.Name, dataSourceName, StringComparison.OrdinalIgnoreCase));
        }

        public ReportSection ReportHeader
        {
            // Only the first section of each kind counts, and visibility is not checked. This
            // getter and the four below it all read the private Sections property, so with no
            // definition they return null.
            get { return Sections.OfType<ReportHeaderSection>().FirstOrDefault(); }
        }

        public ReportSection ReportFooter
        {
            get { return Sections.OfType<ReportFooterSection>().FirstOrDefault(); }
        }

        public ReportSection ReportBody
        {
            get { return Sections.OfType<DetailSection>().FirstOrDefault(); }
        }

        public PageSection PageHeader
        {
            get { return Sections.OfType<PageHeaderSection>().FirstOrDefault(); }
        }

        public PageSection PageFooter
        {
            get { return Sections.OfType<PageFooterSection>().FirstOrDefault(); }
        }

        private IEnumerable<Section> Sections
        {
            get { return ReportDefinition == null ? Enumerable.Empty<Section>() : ReportDefinition.Sections; }
        }

        public PageSettings PageSettings
        {
            // An assigned value wins. Otherwise the definition's settings are used, or null when
            // there is no definition.
            get { return _pageSettings ?? (ReportDefinition == null ? null : ReportDefinition.PageSettings); }
            set { _pageSettings = value; }
        }

        public Margin Margins
        {
            get { return PageSettings == null ? null : PageSettings.Margin; }
        }

        public double TopMargin
        {
            // A missing margin counts as 0, so the content sizes below fall back to the whole
            // page. The other three margin getters follow the same rule.
            get { return Margins == null ? 0 : Margins.Top.InPixels; }
        }

        public double BottomMargin
        {
            get { return Margins == null ? 0 : Margins.Bottom.InPixels; }
        }

        public double LeftMargin
        {
            get { return Margins == null ? 0 : Margins.Left.InPixels; }
        }

        public double RightMargin
        {
            get { return Margins == null ? 0 : Margins.Right.InPixels; }
        }

        /// <summary>
        /// The width of the widest section.
        /// </summary>
        public double ReportWidth
        {
            // DefaultIfEmpty(0) makes the width 0 when there are no sections or no definition,
            // instead of Max throwing on an empty sequence.
            get { return Sections.Select(section => section.Width.InPixels).DefaultIfEmpty(0).Max(); }
        }

        /// <summary>
        /// The width of the page inside its margins.
        /// </summary>
        public double ContentWidth
        {
            // Without page settings this is the widest section. Otherwise it is the oriented page
            // width minus the side margins: for example, 816 − 96 − 96 = 624.
            get { return PageSettings == null ? ReportWidth : PageSettings.OrientedWidth.InPixels - LeftMargin - RightMargin; }
        }

        /// <summary>
        /// The height of the page inside its margins.
        /// </summary>
        public double ContentHeight
        {
            // Without page settings this is 0. Otherwise it is the oriented page height minus the
            // top and bottom margins: for example, 1056 − 96 − 96 = 864.
            get { return PageSettings == null ? 0 : PageSettings.OrientedHeight.InPixels - TopMargin - BottomMargin; }
        }

        public void SaveInStorage()
        {
            // Stores the page settings in effect, which is the assigned ones or else the
            // definition's, and may be null. The storage service is looked up on each call.
            _serviceModel.GetService<IReportStorage, IReportModelManager>().Save(ModuleName, PageSettingsEntry, PageSettings);
        }
    }
}

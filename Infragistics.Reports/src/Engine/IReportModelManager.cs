/*
 * Engine service exposing the loaded report. It gives the report's document, definition, assembly,
 * name and data sources, with lookup by name. It also gives the report header, body and footer
 * sections, the page header and footer sections, page settings, margins, the report width and the
 * content size. SaveInStorage persists this model.
 */
using System.Collections.Generic;
using Infragistics.Models.Data;


namespace Infragistics.Reports.Engine
{
    internal interface IReportModelManager : IEngineService
    {
        DataDocument ReportDocument { get; }

        Report ReportDefinition { get; }

        System.Reflection.Assembly ReportAssembly { get; }

        string ReportName { get; }

        string ReportDataSourceName { get; }

        IEnumerable<DataSource> ReportDataSources { get; }

        DataSource GetDataSourceByName(string dataSourceName);

        ReportSection ReportHeader { get; }
        ReportSection ReportFooter { get; }
        ReportSection ReportBody { get;}
        PageSection PageHeader { get; }
        PageSection PageFooter { get;}

        PageSettings PageSettings { get; set; }
        Margin Margins { get; }
        /// <summary>
        /// The margins are exposed both as one Margin value and as four separate doubles.
        /// </summary>
        double TopMargin { get; }
        double BottomMargin { get; }
        double LeftMargin { get; }
        double RightMargin { get; }

        double ReportWidth { get; }
        double ContentWidth { get; }
        double ContentHeight { get; }

        void SaveInStorage();
    }
}

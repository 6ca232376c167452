/*
 * Exercises report parameters, page settings and fragments against a local processing adapter
 * built over the sample report definition. Sample splices extra data source and parameter XML into
 * the text of the sample file. Cascading uses it to build a Region and Product pair whose product
 * list is read through ParameterData with the selected region. Adapter wraps a report with a
 * 60-row in-memory Sales source. Parameters, Error and Process turn the adapter's callback calls
 * into plain results, a single asserted engine error, or a checked list of pages, and each test
 * disposes its own adapter at the end of its using block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Infragistics.Controls.Reports;
using Infragistics.Models.Data.Serialization;
using Infragistics.Reports;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine;
using Xunit;
using EngineParameter = Infragistics.Reports.Engine.Parameter;
using Fragment = Infragistics.Reports.Instance.Fragment;
using Page = Infragistics.Reports.Instance.Page;
using Report = Infragistics.Reports.Report;

namespace Tests
{
    /// <summary>
    /// Row type returned by both ParameterData methods. Cascading maps Title to a field named Name,
    /// so a label member of "Name" reads Title, while product rows leave Title unset.
    /// </summary>
    public class RegionRow
    {
        public string Code { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// The rows behind the cascading parameters of <see cref="ParameterTests"/>: the regions, and
    /// the products sold in a region.
    /// </summary>
    public static class ParameterData
    {
        public static RegionRow[] GetRegions()
        {
            return new[] { new RegionRow { Code = "N", Title = "North" }, new RegionRow { Code = "S", Title = "South" } };
        }

        /// <summary>
        /// Region "N" gives products A and B; any other value, null included, gives only C. Each
        /// product row carries only Code, which Cascading exposes as the field Product.
        /// </summary>
        public static RegionRow[] GetProducts(string region)
        {
            return (region == "N" ? new[] { "A", "B" } : new[] { "C" }).Select(p => new RegionRow { Code = p }).ToArray();
        }
    }

    /// <summary>
    /// Report parameters, page settings and fragments through the local adapter the viewer uses.
    /// </summary>
    public class ParameterTests
    {
        /// <summary>
        /// Sixty sales with Amount 0 to 59: indexes 0 to 57 are North and only the last two are
        /// South. With this many detail rows, the shorter landscape pages change the page count.
        /// </summary>
        private static readonly Sale[] Sales = Enumerable.Range(0, 60)
            .Select(i => new Sale { Region = i < 58 ? "North" : "South", Product = "P" + i, Amount = i })
            .ToArray();

        /// <summary>
        /// The sample report, with the data sources and parameters given added to its own.
        /// </summary>
        private static Report Sample(string dataSources, string parameters)
        {
            // Each Replace inserts the given XML just before the closing tag, so the additions
            // follow the sample's own data sources and parameters. If a closing tag occurs more
            // than once, each occurrence gets a copy; if it is missing, the text is left as it is.
            return Reports.Sample(File.ReadAllText(ReportLoaderTests.SamplePath)
                .Replace("</Report.DataSources>", dataSources + "</Report.DataSources>")
                .Replace("</Report.Parameters>", parameters + "</Report.Parameters>"));
        }

        /// <summary>
        /// A region parameter offering the rows of "Regions", and a product parameter offering the
        /// products of the selected region; "Regions" takes <paramref name="regionsParameter"/>.
        /// </summary>
        private static Report Cascading(string valueMember, string labelMember, string regionsParameter)
        {
            // Placeholders: {0} is the source name, {1} the method on ParameterData, {2} the field
            // list and {3} the data source parameters.
            const string ObjectSource = "<ObjectDataSource Name=\"{0}\" InvocationType=\"Tests.ParameterData, Tests\" InvocationMethod=\"{1}\">"
                + "<DataSource.Fields>{2}</DataSource.Fields><DataSource.Parameters>{3}</DataSource.Parameters></ObjectDataSource>";
            const string Field = "<Field Name=\"{0}\" DataField=\"{1}\" FieldTypeString=\"System.String\" />";
            // Valid values come from data source {0}, with {1} as the value member and {2} as the
            // label member; products are given an empty label member.
            const string Reference = "<Parameter.ValidValues><ValidParameterValues><ValidParameterValues.DataSourceReference>"
                + "<ParameterDataSourceReference DataSourceName=\"{0}\" ValueMember=\"{1}\" LabelMember=\"{2}\" />"
                + "</ValidParameterValues.DataSourceReference></ValidParameterValues></Parameter.ValidValues>";
            // With no regionsParameter, the Regions source takes no parameter. With
            // "=Parameters.Product" it does, which closes the cycle Region to Regions to Product
            // to Products to Region that the recursion test relies on.
            string region = regionsParameter == null ? string.Empty : "<DataSourceParameter Name=\"region\" Value=\"" + regionsParameter + "\" Type=\"System.String\" />";
            // Regions exposes Code and Name (read from Title). Products exposes Product (read from
            // Code) and takes its region from the Region parameter, which is what makes Product a
            // child of Region.
            string dataSources = string.Format(ObjectSource, "Regions", "GetRegions", string.Format(Field, "Code", "Code") + string.Format(Field, "Name", "Title"), region)
                + string.Format(ObjectSource, "Products", "GetProducts", string.Format(Field, "Product", "Code"), "<DataSourceParameter Name=\"region\" Value=\"=Parameters.Region\" Type=\"System.String\" />");
            // Region is nullable and defaults to "N", so asking with no values lists products A
            // and B; Product defaults to an empty string.
            string parameters = "<Parameter Name=\"Region\" DataTypeString=\"System.String\" Nullable=\"true\" DefaultValue=\"N\">" + string.Format(Reference, "Regions", valueMember, labelMember) + "</Parameter>"
                + "<Parameter Name=\"Product\" DataTypeString=\"System.String\" DefaultValue=\"\">" + string.Format(Reference, "Products", "Product", string.Empty) + "</Parameter>";
            return Sample(dataSources, parameters);
        }

        private static ReportProcessorLocalAdapter Adapter(Report report)
        {
            // The test assembly is passed alongside the report and holds the Tests.ParameterData
            // type that the object data sources name; the external source serves Sales under the
            // name "Sales".
            return new ReportProcessorLocalAdapter(new ReportSource(report), typeof(ParameterTests).Assembly, new IExternalDataSource[] { new EnumerableExternalDataSource("Sales", Sales) });
        }

        private static Dictionary<string, EngineParameter> Parameters(IReportProcessor engine, IDictionary<string, string> values)
        {
            // A null values dictionary asks for the defaults. Results are keyed by parameter name,
            // so duplicate names would make ToDictionary throw.
            return Reports.Await<IEnumerable<EngineParameter>>(callback => engine.GetParametersValues(values, callback)).ToDictionary(p => p.Name);
        }

        /// <summary>
        /// The single engine error an asked-for answer failed with.
        /// </summary>
        private static EngineError Error<T>(Action<IAsyncReportProcessorAction<T>> call)
        {
            Exception error;
            // The failure comes back through error instead of a result. The assertions require an
            // EngineException carrying exactly one error, since Single fails on none or on
            // several.
            Reports.Await(call, out error);
            return Assert.IsType<EngineException>(error).Errors.Single();
        }

        private static IList<Page> Process(IReportProcessor engine, IDictionary<string, string> values)
        {
            // The page count reported by processing must match the pages fetched afterwards; null
            // values process with the defaults.
            int count = Reports.Await<int>(callback => engine.ProcessReport(values, null, callback));
            List<Page> pages = Reports.AllPages(engine);
            Assert.Equal(count, pages.Count);
            return pages;
        }

        [Fact]
        public void AValueHandedInIsSelectedAndChangesThePages()
        {
            // The default is an expression: it is evaluated to the int 2024 for SelectedValues and
            // given as the string "2024" in DefaultValue.
            Report report = Sample(string.Empty, "<Parameter Name=\"Year\" DataTypeString=\"System.Int32\" DefaultValue=\"=2000 + 24\" />");
            using (ReportProcessorLocalAdapter engine = Adapter(report))
            {
                Dictionary<string, EngineParameter> defaults = Parameters(engine, null);
                Assert.Equal(new object[] { "Sales by Region" }, defaults["Title"].SelectedValues);
                Assert.Equal(new object[] { 2024 }, defaults["Year"].SelectedValues);
                Assert.Equal("2024", defaults["Year"].DefaultValue);
                Assert.Equal(typeof(int), defaults["Year"].ParameterType);

                // Handed-in values replace the selection but leave DefaultValue as it is defined.
                var values = new Dictionary<string, string> { { "Title", "Quarterly Sales" }, { "Year", "1999" } };
                Dictionary<string, EngineParameter> selected = Parameters(engine, values);
                Assert.Equal(new object[] { "Quarterly Sales" }, selected["Title"].SelectedValues);
                Assert.Equal("Sales by Region", selected["Title"].DefaultValue);
                Assert.Equal(new object[] { 1999 }, selected["Year"].SelectedValues);
                // Title has no list of valid values, so AvailableValues stays null rather than
                // empty.
                Assert.Null(selected["Title"].AvailableValues);
                Assert.False(selected["Title"].Disabled);

                // Processing without values still shows the default title; with values, the title
                // label changes and the default no longer appears on page 1.
                Assert.Contains("Sales by Region", Reports.Labels(Process(engine, null)[0]));
                List<string> texts = Reports.Labels(Process(engine, values)[0]);
                Assert.Contains("Quarterly Sales", texts);
                Assert.DoesNotContain("Sales by Region", texts);
            }
        }

        [Fact]
        public void ACascadingChildOffersTheValuesOfItsParentsSelection()
        {
            using (ReportProcessorLocalAdapter engine = Adapter(Cascading("Code", "Name", null)))
            {
                // With no values, Region takes its default "N", so Product offers the North
                // products A and B.
                Dictionary<string, EngineParameter> north = Parameters(engine, null);
                Assert.Equal(new[] { "N", "S" }, north["Region"].AvailableValues.Select(v => v.Value));
                Assert.Equal(new[] { "North", "South" }, north["Region"].AvailableValues.Select(v => v.Label));
                // The child list holds the very Product instance of the same answer, and Product
                // has no children of its own.
                Assert.Same(north["Product"], north["Region"].ChildParameters.Single());
                Assert.Empty(north["Product"].ChildParameters);
                Assert.Equal(new[] { "A", "B" }, north["Product"].AvailableValues.Select(v => v.Value));

                Dictionary<string, EngineParameter> south = Parameters(engine, new Dictionary<string, string> { { "Region", "S" } });
                // Product has an empty label member, yet its label reads "C", the same as its
                // value.
                Assert.Equal(new[] { "C" }, south["Product"].AvailableValues.Select(v => v.Label));
                Assert.False(south["Product"].Disabled);

                // A null Region disables its child and leaves the child without available values,
                // while Region itself stays enabled.
                Dictionary<string, EngineParameter> none = Parameters(engine, new Dictionary<string, string> { { "Region", null } });
                Assert.True(none["Product"].Disabled);
                Assert.Null(none["Product"].AvailableValues);
                Assert.False(none["Region"].Disabled);
            }
        }

        [Fact]
        public void AnInvalidValueIsReportedWithTheParameterValueError()
        {
            Report report = Sample(string.Empty, "<Parameter Name=\"Year\" DataTypeString=\"System.Int32\" DefaultValue=\"2024\" />");
            using (ReportProcessorLocalAdapter engine = Adapter(report))
            {
                // "soon" cannot be read as an Int32. The same error type comes from asking for
                // values and, through completion, from processing.
                var notANumber = new Dictionary<string, string> { { "Year", "soon" } };
                Assert.IsType<ParameterValueEngineError>(Error<IEnumerable<EngineParameter>>(callback => engine.GetParametersValues(notANumber, callback)));
                Assert.IsType<ParameterValueEngineError>(Error<IEnumerable<EngineParameter>>(callback => engine.GetParametersValues(new Dictionary<string, string> { { "Title", string.Empty } }, callback)));

                // ProcessReport is started here without a callback, and the failure is taken from
                // the completion that Reports.Completed waits for.
                Exception error = Reports.Completed(engine, () => engine.ProcessReport(notANumber, null));
                Assert.IsType<ParameterValueEngineError>(Assert.IsType<EngineException>(error).Errors.Single());
            }
        }

        [Fact]
        public void AMemberThatIsNotAFieldOfTheDataSourceIsReported()
        {
            // Each member check runs on its own adapter, so the value-member error cannot hide the
            // label-member one.
            using (ReportProcessorLocalAdapter engine = Adapter(Cascading("Missing", "Name", null)))
            {
                Assert.IsType<InvalidParameterValueMember>(Error<IEnumerable<EngineParameter>>(callback => engine.GetParametersValues(null, callback)));
            }

            using (ReportProcessorLocalAdapter engine = Adapter(Cascading("Code", "Missing", null)))
            {
                Assert.IsType<InvalidParameterLabelMember>(Error<IEnumerable<EngineParameter>>(callback => engine.GetParametersValues(null, callback)));
            }
        }

        [Fact]
        public void AParameterWhoseDataSourceTakesItIsARecursiveDefinition()
        {
            // Regions now takes Parameters.Product while Products takes Parameters.Region, so
            // Region ends up depending on itself.
            using (ReportProcessorLocalAdapter engine = Adapter(Cascading("Code", "Name", "=Parameters.Product")))
            {
                EngineError error = Error<IEnumerable<EngineParameter>>(callback => engine.GetParametersValues(null, callback));
                Assert.IsType<RecursiveParameterDefinitionEngineError>(error);
                Assert.Contains("'Region'", error.Message);
            }
        }

        [Fact]
        public void RepaginatingToLandscapeGivesWiderPagesWithoutProcessingAgain()
        {
            using (ReportProcessorLocalAdapter engine = Adapter(Sample(string.Empty, string.Empty)))
            {
                // Completion events may arrive on other threads, hence the interlocked counters.
                int processed = 0, repaginated = 0;
                engine.ProcessReportCompleted += (sender, e) => Interlocked.Increment(ref processed);
                engine.RepaginationCompleted += (sender, e) => Interlocked.Increment(ref repaginated);
                IList<Page> portrait = Process(engine, null);
                Assert.True(portrait[0].Height > portrait[0].Width);

                // Width and height are handed in exactly as in portrait, with IsLandscape set; the
                // engine swaps them, as the checks on pages[0] below show.
                var landscape = new PageSettingsData { Width = portrait[0].Width, Height = portrait[0].Height, LeftMargin = 48, TopMargin = 48, RightMargin = 48, BottomMargin = 48, IsLandscape = true };
                int count = Reports.Await<int>(callback => engine.Repaginate(landscape, callback));

                List<Page> pages = Reports.AllPages(engine);
                Assert.Equal(count, pages.Count);
                // Landscape pages are shorter, so the 60 rows need more of them.
                Assert.True(count > portrait.Count);
                Assert.Equal(portrait[0].Height, pages[0].Width);
                Assert.Equal(portrait[0].Width, pages[0].Height);
                Assert.True(engine.HasEndedRepaginating());
                // Waits up to ten seconds for both events. ProcessReportCompleted firing once in
                // all shows that repagination reused the processed report instead of processing
                // again.
                SpinWait.SpinUntil(() => repaginated > 0 && processed > 0, TimeSpan.FromSeconds(10));
                Assert.Equal(1, repaginated);
                Assert.Equal(1, processed);
            }
        }

        [Fact]
        public void TheFragmentsHoldTheBodyOfEachPageAndCrossAsDataXml()
        {
            using (ReportProcessorLocalAdapter engine = Adapter(Sample(string.Empty, string.Empty)))
            {
                IList<Page> pages = Process(engine, null);
                // Section tops are taken before fragments are requested, so the final check shows
                // that building fragments leaves page positions unchanged.
                List<double> tops = pages.SelectMany(p => p.Sections).Select(s => s.PositionYInPx).ToList();
                List<Fragment> fragments = Reports.Await<IEnumerable<Fragment>>(engine.GetFragments).ToList();

                Assert.Equal(pages.Count, fragments.Count);
                // There is one fragment per page, with zero-based positions 0 to count - 1.
                Assert.Equal(Enumerable.Range(0, pages.Count), fragments.Select(f => f.Position));
                for (int i = 0; i < pages.Count; i++)
                {
                    // Sections tied to a PageSection are left out of the page body, and the
                    // fragment must hold exactly the rest, in the same order.
                    var body = pages[i].Sections.Where(s => !(s.RelatedSection is PageSection)).ToList();
                    var sections = fragments[i].Items.Cast<Infragistics.Reports.Instance.Section>().ToList();
                    Assert.Equal(body.Select(s => s.RelatedSection), sections.Select(s => s.RelatedSection));
                    // Fragment sections are restacked from 0. The fragment height is their sum to
                    // six decimals and stays below the full page height.
                    Assert.Equal(0, sections[0].PositionYInPx);
                    Assert.Equal(sections.Sum(s => s.HeightInPx), fragments[i].HeightInPx, 6);
                    Assert.True(fragments[i].MaxHeight < pages[i].Height);
                }

                Assert.Equal(tops, pages.SelectMany(p => p.Sections).Select(s => s.PositionYInPx));
                // The first fragment, serialized to data XML, still carries the title text.
                Assert.Contains("Sales by Region", DataXmlWriter.SaveToString(fragments[0]));
            }
        }
    }
}

/*
 * Processes a report locally. ProcessReport runs on a worker: it takes the parameter values, builds
 * the body of the report once from the data (ReportItemBuilder), then paginates it. Pagination
 * places the body sections on pages of the requested size below the page header and above the page
 * footer, starting a new page where a section does not fit or asks for a break and cutting a section
 * taller than a page into parts that go on to the next pages, and then evaluates
 * the page header and footer and every binding that reads the page number or page count for each
 * page. Repaginate lays out the same sections again on other pages without touching the data;
 * GetFragments cuts the same sections into page-sized parts for the designer's preview.
 * Every call answers through its callback on a worker thread; pages are numbered from 1.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Infragistics.Models.Data.Clone;
using Infragistics.Reports.Client;
using Infragistics.Reports.Engine.Data;
using Infragistics.Reports.Expressions;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Processes a report definition with its data into pages.
    /// </summary>
    internal sealed class ReportProcessor : IReportProcessor
    {
        #region Members
        private readonly object _lock = new object();
        private readonly object _startLock = new object();
        private readonly IServiceModelManager _serviceModel;
        private readonly ManualResetEvent _idle = new ManualResetEvent(true);
        private IList<Instance.Section> _sections = new List<Instance.Section>();
        private IList<Page> _pages = new List<Page>();
        private ReportItemBuilder _builder;
        private DataScope _reportScope;
        private volatile bool _canceled;
        private volatile bool _processing;
        private volatile bool _repaginating;
        private volatile bool _canceling;
        #endregion // Members

        #region Events
        public event EventHandler<ReportProcessorEventArgs> ProcessReportStarted;
        public event EventHandler<ReportProcessorEventArgs> ProcessReportCompleted;
        public event EventHandler<ReportProcessorEventArgs> CancelProcessingCompleted;
        public event EventHandler<ReportProcessorEventArgs> RepaginationCompleted;
        public event EventHandler<PageAvailableEventArgs> PageAvailable;
        #endregion // Events

        #region Constructor
        public ReportProcessor(IServiceModelManager serviceModel)
        {
            DataContract.NotNull(serviceModel, "serviceModel");
            _serviceModel = serviceModel;

            // The screen resolution is read once, on the thread that creates the processor, before
            // any worker needs it.
            DpiProvider.Instance.SystemDpi.ToString(CultureInfo.InvariantCulture);
        }
        #endregion // Constructor

        #region Properties
        public Report ReportDefinition
        {
            get { return ReportModel.ReportDefinition; }
        }

        private IReportModelManager ReportModel
        {
            get { return _serviceModel.GetService<IReportModelManager, IReportProcessor>(); }
        }

        private IEvaluationContext EvaluationContext
        {
            get { return _serviceModel.GetService<IEvaluationContext, IReportProcessor>(); }
        }

        private IReportInstanceSession Session
        {
            get { return _serviceModel.GetService<IReportInstanceSession, IReportProcessor>(); }
        }
        #endregion // Properties

        #region Processing
        public void ProcessReport(IDictionary<string, string> parameters, PageSettingsData pageSettingsData)
        {
            ProcessReport(parameters, pageSettingsData, null);
        }

        public void ProcessReport(IDictionary<string, string> parameters, PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback)
        {
            Start(false, () =>
                {
                    Raise(ProcessReportStarted, new ReportProcessorEventArgs());
                    try
                    {
                        Session.Cleanup();
                        Process(parameters, pageSettingsData);
                        int pageCount = Paginate(pageSettingsData);
                        Session.ProcessingFinished = true;
                        return () => Succeed(callback, pageCount, ProcessReportCompleted);
                    }
                    catch (Exception ex)
                    {
                        return () =>
                            {
                                if (!_canceled)
                                {
                                    Fail(callback, ex, ProcessReportCompleted);
                                }
                            };
                    }
                });
        }

        /// <summary>
        /// Sets the parameters and builds the body sections from the data.
        /// </summary>
        private void Process(IDictionary<string, string> parameters, PageSettingsData pageSettingsData)
        {
            Report report = ReportDefinition;
            if (report == null)
            {
                throw new InvalidOperationException(SR.ProcessingReportErrorMsg);
            }

            IEvaluationContext context = EvaluationContext;
            context.Globals.ExecutionStartTime = DateTime.Now;
            context.Globals.CurrentPage = 0;
            context.Globals.TotalPages = 0;
            ReportModel.PageSettings = pageSettingsData == null ? null : pageSettingsData.ToPageSettings();

            CreateBuilder(report);
            SetParameters(report, parameters);
            _reportScope = _builder.CreateScope(report, null, report);
            _sections = _builder.BuildBody(report);
            context.Globals.ExecutionEndTime = DateTime.Now;
        }

        /// <summary>
        /// Gives each report parameter its selected value, converted to its type, or its default.
        /// A default that is an expression is evaluated, and handed out as the text of its value.
        /// </summary>
        /// <returns>The parameters with their values.</returns>
        private IList<Parameter> SetParameters(Report report, IDictionary<string, string> selectedValues)
        {
            Reports.Parameter.ValidateParametersSelectedValues(selectedValues, report.Parameters);
            var parameters = new List<Parameter>();
            foreach (Reports.Parameter definition in report.Parameters)
            {
                Type type = definition.DataType ?? typeof(string);
                string defaultText = definition.DefaultValue.ToString();
                object defaultValue = ConvertValue(type, defaultText, report);
                string text;
                object value = selectedValues != null && selectedValues.TryGetValue(definition.Name, out text) ? ConvertValue(type, text, null) : defaultValue;

                var parameter = new Parameter
                    {
                        Name = definition.Name,
                        DisplayName = definition.DisplayName,
                        ParameterType = type,
                        AllowBlank = definition.AllowBlank,
                        Nullable = definition.Nullable,
                        Hidden = definition.Hidden,
                        DefaultValue = defaultText.StartsWith("=", StringComparison.Ordinal) ? Convert.ToString(defaultValue, CultureInfo.InvariantCulture) : defaultText,
                        SelectedValues = new List<object> { value }
                    };
                EvaluationContext.AddParameter(parameter);
                parameters.Add(parameter);
            }

            return parameters;
        }

        /// <summary>
        /// Converts the text of a value to the type of its parameter; null when it does not convert.
        /// With a report, a text that is an expression is evaluated first.
        /// </summary>
        private object ConvertValue(Type type, string text, Report report)
        {
            object value;
            if (report != null && text != null && text.StartsWith("=", StringComparison.Ordinal))
            {
                value = _builder.Evaluate(text, null, report);
                text = value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            return text != null && Reports.Parameter.ValidateSelectedValue(type, text, out value) ? value : null;
        }

        /// <summary>
        /// Starts a new builder with a new data provider for the report.
        /// </summary>
        private void CreateBuilder(Report report)
        {
            var data = new ReportDataProvider(_serviceModel, expression => _builder.Evaluate(expression, null, report));
            _builder = new ReportItemBuilder(_serviceModel, data, () => _canceled);
        }
        #endregion // Processing

        #region Pagination
        public void Repaginate(PageSettingsData pageSettingsData, IAsyncReportProcessorAction<int> callback)
        {
            Start(true, () =>
                {
                    try
                    {
                        int pageCount = Paginate(pageSettingsData);
                        return () => Succeed(callback, pageCount, RepaginationCompleted);
                    }
                    catch (Exception ex)
                    {
                        return () => Fail(callback, ex, RepaginationCompleted);
                    }
                });
        }

        /// <summary>
        /// Places the body sections on pages.
        /// </summary>
        private int Paginate(PageSettingsData pageSettingsData)
        {
            IReportModelManager model = ReportModel;
            if (pageSettingsData != null)
            {
                model.PageSettings = pageSettingsData.ToPageSettings();
            }

            foreach (Page page in _pages)
            {
                page.Sections.Clear();
            }

            Report report = ReportDefinition;
            PageSection header = report.Sections.OfType<PageHeaderSection>().FirstOrDefault(s => s.Visible);
            PageSection footer = report.Sections.OfType<PageFooterSection>().FirstOrDefault(s => s.Visible);
            double headerHeight = header == null ? 0 : header.Height.InPixels;
            double footerHeight = footer == null ? 0 : footer.Height.InPixels;
            double pageHeight = model.PageSettings == null ? 0 : model.PageSettings.OrientedHeight.InPixels;
            double pageWidth = model.PageSettings == null ? model.ReportWidth : model.PageSettings.OrientedWidth.InPixels;
            double available = model.ContentHeight - headerHeight - footerHeight;

            _builder.ForgetCopies();
            List<List<Instance.Section>> chunks = Split(_sections, available, _builder.AddCopy);
            var pages = new List<Page>();
            IEvaluationContext context = EvaluationContext;
            context.Globals.TotalPages = chunks.Count;
            for (int i = 0; i < chunks.Count; i++)
            {
                ThrowIfCanceled();
                context.Globals.CurrentPage = i + 1;
                var page = new Page
                    {
                        PageNumber = i + 1,
                        Width = pageWidth,
                        Height = Math.Max(pageHeight, model.TopMargin + headerHeight + chunks[i].Sum(s => s.HeightInPx) + footerHeight + model.BottomMargin),
                        Background = new Color("White"),
                        Visible = true
                    };

                var sections = new List<Instance.Section>();
                double top = model.TopMargin;
                if (header != null)
                {
                    Instance.Section headerSection = _builder.BuildSection(header, _reportScope);
                    headerSection.PositionYInPx = top;
                    sections.Add(headerSection);
                    top += headerHeight;
                }

                foreach (Instance.Section section in chunks[i])
                {
                    section.PositionYInPx = top;
                    top += section.HeightInPx;
                    sections.Add(section);
                }

                if (footer != null)
                {
                    Instance.Section footerSection = _builder.BuildSection(footer, _reportScope);
                    footerSection.PositionYInPx = page.Height - model.BottomMargin - footerHeight;
                    sections.Add(footerSection);
                }

                foreach (Instance.Section section in sections)
                {
                    section.PositionXInPx = model.LeftMargin;
                    page.Sections.Add(section);
                }

                page.RequiresPostProcessing = _builder.PostProcess(sections);
                pages.Add(page);
            }

            lock (_lock)
            {
                _pages = pages;
            }

            return pages.Count;
        }

        /// <summary>
        /// Splits the body sections into the parts that fill one page each. A section that does
        /// not fit below others starts a page; one taller than a page starts in the room left and
        /// is cut into parts that go on to the next pages. <paramref name="copied"/>, when given,
        /// hears of each item copied into a part.
        /// </summary>
        private static List<List<Instance.Section>> Split(IEnumerable<Instance.Section> sections, double available, Action<Instance.ReportItem, Instance.ReportItem, Instance.Section> copied)
        {
            var chunks = new List<List<Instance.Section>> { new List<Instance.Section>() };
            double used = 0;
            bool breakAfter = false;
            foreach (Instance.Section section in sections)
            {
                List<Instance.Section> current = chunks[chunks.Count - 1];
                bool overflow = available > 0 && used + section.HeightInPx > available && section.HeightInPx <= available;
                if (current.Count > 0 && (breakAfter || overflow || BreakBefore(section.RelatedSection)))
                {
                    current = new List<Instance.Section>();
                    chunks.Add(current);
                    used = 0;
                }

                Instance.Section rest = section;
                while (available > 0 && used + rest.HeightInPx > available)
                {
                    current.Add(Cut(rest, available - used, available, copied, out rest));
                    current = new List<Instance.Section>();
                    chunks.Add(current);
                    used = 0;
                }

                current.Add(rest);
                used += rest.HeightInPx;
                breakAfter = BreakAfter(section.RelatedSection);
            }

            return chunks;
        }

        /// <summary>
        /// Cuts a section at a height: returns the part above the cut, which stays on this page,
        /// and gives the rest, which goes on, its items moved up by the cut. A table that crosses
        /// the cut is cut between its records, its header records heading the part that goes on; a
        /// chart or image that keeps together and fits on a page goes on whole; any other item
        /// that crosses the cut is clipped, a part on each side. What goes on lower than it stood
        /// pushes the items below it down as far.
        /// </summary>
        private static Instance.Section Cut(Instance.Section section, double cut, double available, Action<Instance.ReportItem, Instance.ReportItem, Instance.Section> copied, out Instance.Section rest)
        {
            var part = (Instance.Section)section.CreateNewEmptyReportItemBasedOn();
            var next = (Instance.Section)section.CreateNewEmptyReportItemBasedOn();
            part.HeightInPx = cut;
            part.SplittedItem = next.SplittedItem = next.Continuation = true;
            var growths = new List<KeyValuePair<double, double>>();
            Func<Instance.Section, Instance.ReportItem, double, Instance.ReportItem> add = (target, item, y) =>
                {
                    Instance.ReportItem copy = Copy(item, y, target, copied);
                    target.Items.Add(copy);
                    return copy;
                };

            foreach (Instance.ReportItem item in section.Items.OrderBy(i => i.PositionYInPx).ToList())
            {
                double top = item.PositionYInPx;
                double bottom = top + item.HeightInPx;
                if (bottom <= cut || top >= cut)
                {
                    add(bottom <= cut ? part : next, item, bottom <= cut ? top : top - cut + growths.Where(g => g.Key <= top).Sum(g => g.Value));
                    continue;
                }

                var table = item as Instance.Table;
                List<TableRecord> headers = table == null ? null : table.Records.TakeWhile(r => r.IsTableHeader).ToList();
                List<TableRecord> records = table == null ? null : table.Records.Skip(headers.Count).ToList();
                if (table != null && records.Count > 0 && headers.Sum(r => r.HeightInPx) + records[0].HeightInPx <= available)
                {
                    List<TableRecord> stay = records.TakeWhile(r => top + r.PositionYInPx + r.HeightInPx <= cut).ToList();
                    if (stay.Count > 0)
                    {
                        part.Items.Add(TablePart(table, headers.Concat(stay), top, part, copied));
                    }

                    Instance.Table goOn = TablePart(table, headers.Concat(records.Skip(stay.Count)), 0, next, copied);
                    goOn.Continuation |= stay.Count > 0;
                    next.Items.Add(goOn);
                    growths.Add(new KeyValuePair<double, double>(bottom, goOn.HeightInPx - (bottom - cut)));
                    continue;
                }

                var chart = item as Instance.Chart;
                var image = item as Instance.Image;
                if (((chart != null && chart.RelatedChart.KeepTogether) || (image != null && image.RelatedImage.KeepTogether)) && item.HeightInPx <= available)
                {
                    add(next, item, 0);
                    growths.Add(new KeyValuePair<double, double>(bottom, cut - top));
                    continue;
                }

                double from = item.ClipH > 0 ? item.ClipY : 0;
                double to = item.ClipH > 0 ? item.ClipY + item.ClipH : item.HeightInPx;
                if (cut - top > from)
                {
                    Clip(add(part, item, top), from, Math.Min(to, cut - top)).SplittedItem = true;
                }

                if (to > cut - top)
                {
                    Instance.ReportItem below = Clip(add(next, item, top - cut), Math.Max(from, cut - top), to);
                    below.SplittedItem = below.Continuation = true;
                }
            }

            next.HeightInPx = Math.Max(section.HeightInPx - cut + growths.Sum(g => g.Value), next.Items.Select(i => i.PositionYInPx + i.HeightInPx).DefaultIfEmpty(0).Max());
            rest = next;
            return part;
        }

        /// <summary>
        /// A part of a table: a copy of it that holds copies of the records, one below the other.
        /// </summary>
        private static Instance.Table TablePart(Instance.Table table, IEnumerable<TableRecord> records, double y, Instance.Section target, Action<Instance.ReportItem, Instance.ReportItem, Instance.Section> copied)
        {
            var part = (Instance.Table)table.CreateNewEmptyReportItemBasedOn();
            part.PositionYInPx = y;
            part.HeightInPx = 0;
            part.SplittedItem = true;
            part.Continuation = table.Continuation;
            part.RowHeights.Clear();
            foreach (TableRecord record in records)
            {
                TableRecord copy = Copy(record, part.HeightInPx, target, copied);
                part.HeightInPx += copy.HeightInPx;
                part.RowHeights.Add(copy.HeightInPx);
                part.Records.Add(copy);
            }

            return part;
        }

        /// <summary>
        /// A copy of an item for a part of a split section, at a height; <paramref name="copied"/>,
        /// when given, hears of it. The chart series in it keep their rows, which the clone, copying
        /// data properties only, leaves out.
        /// </summary>
        private static T Copy<T>(T item, double y, Instance.Section target, Action<Instance.ReportItem, Instance.ReportItem, Instance.Section> copied) where T : Instance.ReportItem
        {
            var copy = (T)item.Clone();
            copy.PositionYInPx = y;
            foreach (var charts in Enumerable.Zip(ReportItemBuilder.Tree(item), ReportItemBuilder.Tree(copy), (original, clone) => new { original = original as Instance.Chart, clone = clone as Instance.Chart }).Where(p => p.original != null))
            {
                for (int i = 0; i < charts.original.ChartSeries.Count; i++)
                {
                    charts.clone.ChartSeries[i].DataSource = charts.original.ChartSeries[i].DataSource;
                }
            }

            if (copied != null)
            {
                copied(item, copy, target);
            }

            return copy;
        }

        /// <summary>
        /// Shows only the rows of a copied item between two heights from its top.
        /// </summary>
        private static Instance.ReportItem Clip(Instance.ReportItem item, double from, double to)
        {
            if (item.ClipW <= 0)
            {
                item.ClipX = 0;
                item.ClipW = item.WidthInPx;
            }

            item.ClipY = from;
            item.ClipH = to - from;
            return item;
        }

        private static bool BreakBefore(Reports.Section section)
        {
            var group = section as GroupSection;
            var detail = section as DetailSection;
            var footer = section as ReportFooterSection;
            return (group != null && group.InsertPageBreakBefore) || (detail != null && detail.InsertPageBreakBefore) || (footer != null && footer.InsertPageBreakBefore);
        }

        private static bool BreakAfter(Reports.Section section)
        {
            var group = section as GroupSection;
            var detail = section as DetailSection;
            var header = section as ReportHeaderSection;
            return (group != null && group.InsertPageBreakAfter) || (detail != null && detail.InsertPageBreakAfter) || (header != null && header.InsertPageBreakAfter);
        }
        #endregion // Pagination

        #region Pages
        public void PageCount(IAsyncReportProcessorAction<int> callback)
        {
            Answer(callback, () => Pages.Count);
        }

        public void GetPage(int pageNumber, IAsyncReportProcessorAction<Page> callback)
        {
            GetPageRange(string.Format(CultureInfo.InvariantCulture, "{0}-{0}", pageNumber), new AsyncReportProcessorAction<IEnumerable<Page>>
                {
                    Result = pages => callback.Result(pages.FirstOrDefault()),
                    AsyncError = callback.AsyncError
                });
        }

        /// <summary>
        /// Gives the pages of a range "n", "n-m" or "*"; a range that starts after the last page is
        /// an invalid page range.
        /// </summary>
        public void GetPageRange(string range, IAsyncReportProcessorAction<IEnumerable<Page>> callback)
        {
            Answer(callback, () =>
                {
                    IList<Page> pages = Pages;
                    int from, to;
                    if (!Utilities.ValidatePageRange(range) || !Utilities.RetrieveFromAndToBoundariesFromPageRange(range, pages.Count, out from, out to) || from > to)
                    {
                        throw EngineErrors.Create(new InvalidPageRangeEngineError(ErrorSeverity.Fatal), null);
                    }

                    return (IEnumerable<Page>)pages.Skip(from - 1).Take(to - from + 1).ToList();
                });
        }

        /// <summary>
        /// Gives the body of the processed report cut into the parts that fill one page each,
        /// without page header and footer: each part holds copies of its sections, one below the
        /// other from its top, and the room a page leaves for them.
        /// </summary>
        public void GetFragments(IAsyncReportProcessorAction<IEnumerable<Fragment>> callback)
        {
            Answer(callback, () =>
                {
                    _idle.WaitOne();
                    IList<Instance.Section> sections;
                    lock (_lock)
                    {
                        sections = _sections;
                    }

                    IReportModelManager model = ReportModel;
                    double available = model.ContentHeight - new PageSection[] { model.PageHeader, model.PageFooter }.Where(s => s != null && s.Visible).Sum(s => s.Height.InPixels);
                    var fragments = new List<Fragment>();
                    foreach (List<Instance.Section> chunk in Split(sections, available, null))
                    {
                        var fragment = new Fragment { Position = fragments.Count, MaxWidth = model.ContentWidth, MaxHeight = available, WidthInPx = model.ContentWidth, Visible = true };
                        foreach (Instance.Section section in chunk)
                        {
                            Instance.Section copy = Copy(section, fragment.HeightInPx, null, null);
                            copy.PositionXInPx = 0;
                            fragment.HeightInPx += copy.HeightInPx;
                            fragment.Items.Add(copy);
                        }

                        fragments.Add(fragment);
                    }

                    return (IEnumerable<Fragment>)fragments;
                });
        }

        /// <summary>
        /// Gives the report parameters with their selected or default values, and the values a
        /// parameter may take: its own list, or the rows of the data source it names, read with
        /// the values of the parameters that data source takes. The parameter is a child of those:
        /// while one of them has no value or is disabled, it is disabled and offers no values.
        /// </summary>
        public void GetParametersValues(IDictionary<string, string> parameters, IAsyncReportProcessorAction<IEnumerable<Parameter>> callback)
        {
            Answer(callback, () =>
                {
                    lock (_startLock)
                    {
                        _idle.WaitOne();
                        Report report = ReportDefinition;
                        CreateBuilder(report);
                        IList<Parameter> result = SetParameters(report, parameters);
                        var parents = new Dictionary<Parameter, List<Parameter>>();
                        foreach (Parameter parameter in result)
                        {
                            parameter.ChildParameters = new List<Parameter>();
                        }

                        for (int i = 0; i < result.Count; i++)
                        {
                            parents[result[i]] = ParentNames(report, report.Parameters[i])
                                .Select(name => result.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)))
                                .Where(parent => parent != null).ToList();
                            parents[result[i]].ForEach(parent => ((List<Parameter>)parent.ChildParameters).Add(result[i]));
                        }

                        for (int i = 0; i < result.Count; i++)
                        {
                            result[i].Disabled = IsDisabled(result[i], parents);
                            if (!result[i].Disabled)
                            {
                                result[i].AvailableValues = _builder.GetAvailableValues(report.Parameters[i]);
                            }
                        }

                        return (IEnumerable<Parameter>)result;
                    }
                });
        }

        /// <summary>
        /// The names of the parameters whose values the data source of a parameter's available
        /// values takes; a data source that leads back to the parameter is an error.
        /// </summary>
        private IList<string> ParentNames(Report report, Reports.Parameter definition)
        {
            ParameterDataSourceReference reference = definition.ValidValues == null ? null : definition.ValidValues.DataSourceReference;
            DataSource dataSource = reference == null ? null : ReportModel.GetDataSourceByName(reference.DataSourceName);
            if (dataSource == null)
            {
                return new List<string>();
            }

            IEvaluationContext context = EvaluationContext;
            if (Utilities.CheckIfDataSourceCausesRecursion(definition.Name, context, report.Parameters, ReportModel.ReportDataSources, dataSource.Name))
            {
                throw EngineErrors.Create(new RecursiveParameterDefinitionEngineError(definition.Name, dataSource.Name), null);
            }

            return dataSource.Parameters.Select(p => Utilities.GetParameterName(p.Value, context)).Where(name => !string.IsNullOrEmpty(name)).ToList();
        }

        private static bool IsDisabled(Parameter parameter, IDictionary<Parameter, List<Parameter>> parents)
        {
            return parents[parameter].Any(parent => parent.SelectedValues.FirstOrDefault() == null || IsDisabled(parent, parents));
        }

        /// <summary>
        /// The pages, once the running processing or repagination has ended.
        /// </summary>
        private IList<Page> Pages
        {
            get
            {
                _idle.WaitOne();
                lock (_lock)
                {
                    return _pages;
                }
            }
        }
        #endregion // Pages

        #region Cancel and state
        public void CancelProcessing(bool cleanReportResources, IAsyncReportProcessorAction<bool> callback)
        {
            _canceling = true;
            _canceled = true;
            Session.Cancel();
            Task.Factory.StartNew(() =>
                {
                    _idle.WaitOne();
                    if (cleanReportResources)
                    {
                        lock (_lock)
                        {
                            _pages = new List<Page>();
                            _sections = new List<Instance.Section>();
                        }
                    }

                    _canceling = false;
                    Raise(CancelProcessingCompleted, new ReportProcessorEventArgs());
                    if (callback != null && callback.Result != null)
                    {
                        callback.Result(true);
                    }
                });
        }

        public bool HasEndedProcessing()
        {
            return !_processing;
        }

        public bool HasEndedRepaginating()
        {
            return !_repaginating;
        }

        public void HasEndedCancelProcessing(IAsyncReportProcessorAction<bool> callback)
        {
            callback.Result(!_canceling);
        }

        public void HasEndedProcessing(IAsyncReportProcessorAction<bool> callback)
        {
            callback.Result(HasEndedProcessing());
        }

        public void CloseProcessor()
        {
            CancelProcessing(true, null);
        }

        private void ThrowIfCanceled()
        {
            if (_canceled)
            {
                throw new OperationCanceledException();
            }
        }
        #endregion // Cancel and state

        #region Helpers
        /// <summary>
        /// Runs a processing or repagination on a worker, one at a time. What the work returns runs
        /// once the processor is idle again, so that it may call the processor.
        /// </summary>
        private void Start(bool repaginating, Func<Action> work)
        {
            lock (_startLock)
            {
                _idle.WaitOne();
                _idle.Reset();
                _canceled = false;
                _processing = !repaginating;
                _repaginating = repaginating;
            }

            Task.Factory.StartNew(() =>
                {
                    Action then;
                    try
                    {
                        then = work();
                    }
                    finally
                    {
                        _processing = false;
                        _repaginating = false;
                        _idle.Set();
                    }

                    then();
                }, TaskCreationOptions.LongRunning);
        }

        /// <summary>
        /// Answers a callback on a worker with the value of a function or the error it throws.
        /// </summary>
        private static void Answer<T>(IAsyncReportProcessorAction<T> callback, Func<T> value)
        {
            DataContract.NotNull(callback, "callback");
            Task.Factory.StartNew(() =>
                {
                    T result;
                    try
                    {
                        result = value();
                    }
                    catch (Exception ex)
                    {
                        if (callback.AsyncError != null)
                        {
                            callback.AsyncError(ex);
                        }

                        return;
                    }

                    callback.Result(result);
                });
        }

        /// <summary>
        /// Announces the pages, gives the callback their count and raises the completion event.
        /// </summary>
        private void Succeed(IAsyncReportProcessorAction<int> callback, int pageCount, EventHandler<ReportProcessorEventArgs> completed)
        {
            for (int i = 0; i < pageCount; i++)
            {
                Raise(PageAvailable, new PageAvailableEventArgs(i + 1, null));
            }

            if (callback != null && callback.Result != null)
            {
                callback.Result(pageCount);
            }

            Raise(completed, new ReportProcessorEventArgs());
        }

        /// <summary>
        /// Reports a failure to the callback, or through the completion event when there is none.
        /// </summary>
        private void Fail<T>(IAsyncReportProcessorAction<T> callback, Exception ex, EventHandler<ReportProcessorEventArgs> completed)
        {
            if (callback != null && callback.AsyncError != null)
            {
                callback.AsyncError(ex);
            }
            else
            {
                Raise(completed, new ReportProcessorEventArgs(ex));
            }
        }

        private void Raise<TArgs>(EventHandler<TArgs> handler, TArgs args) where TArgs : EventArgs
        {
            if (handler != null)
            {
                handler(this, args);
            }
        }
        #endregion // Helpers
    }

    /// <summary>
    /// Wraps engine errors into the exception the engine throws.
    /// </summary>
    internal static class EngineErrors
    {
        public static InternalEngineException Create(EngineError error, Exception innerException)
        {
            var exception = new InternalEngineException(error.Message, innerException);
            exception.AddError(error);
            return exception;
        }
    }
}

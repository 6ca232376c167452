/*
 * Turns the report definition and its data into processed sections. Every expression goes through
 * the expression language: the rows of a data region are filtered and sorted by its expressions,
 * split into groups by the groups' expressions, and each section or table row is laid out once per
 * group, once per row or once per region, with the bindings of its items evaluated on the rows
 * that instance stands for. Labels that may grow are measured and push the items below them down.
 * A binding that reads the page number or the page count is remembered with its rows and
 * evaluated again once the pages are known.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Infragistics.Reports.Engine.Data;
using Infragistics.Reports.Expressions;
using Infragistics.Reports.Instance;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Builds the processed report items of a report definition.
    /// </summary>
    internal sealed class ReportItemBuilder
    {
        #region Members
        private readonly IServiceModelManager _serviceModel;
        private readonly ReportDataProvider _data;
        private readonly IExpressionParser _parser;
        private readonly IExpressionEvaluator _evaluator;
        private readonly IEvaluationContext _context;
        private readonly Dictionary<string, Expressions.Expression> _parsed = new Dictionary<string, Expressions.Expression>();
        private readonly List<PostProcessingBinding> _postProcessing = new List<PostProcessingBinding>();
        private readonly List<PostProcessingBinding> _copies = new List<PostProcessingBinding>();
        private readonly Func<bool> _canceled;
        private ITextMeasurer _textMeasurer;
        private bool _textMeasurerResolved;
        #endregion // Members

        #region Constructor
        /// <param name="serviceModel">The session's services.</param>
        /// <param name="data">Gives the rows of the data sources.</param>
        /// <param name="canceled">Tells whether the processing was canceled.</param>
        public ReportItemBuilder(IServiceModelManager serviceModel, ReportDataProvider data, Func<bool> canceled)
        {
            _serviceModel = serviceModel;
            _data = data;
            _canceled = canceled;
            _parser = serviceModel.GetService<IExpressionParser, ReportItemBuilder>();
            _evaluator = serviceModel.GetService<IExpressionEvaluator, ReportItemBuilder>();
            _context = serviceModel.GetService<IEvaluationContext, ReportItemBuilder>();
        }
        #endregion // Constructor

        #region Properties
        private Report Report
        {
            get { return _serviceModel.GetService<IReportModelManager, ReportItemBuilder>().ReportDefinition; }
        }

        /// <summary>
        /// The text measurer, or null where none can run (it needs WPF).
        /// </summary>
        private ITextMeasurer TextMeasurer
        {
            get
            {
                if (!_textMeasurerResolved)
                {
                    _textMeasurerResolved = true;
                    try
                    {
                        _textMeasurer = _serviceModel.GetService<ITextMeasurer, ReportItemBuilder>();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }

                return _textMeasurer;
            }
        }

        private CultureInfo Culture
        {
            get { return _context.Globals.Culture ?? CultureInfo.CurrentCulture; }
        }
        #endregion // Properties

        #region Expressions
        /// <summary>
        /// Evaluates an expression, or returns the text when it is not one, on the rows of a scope.
        /// </summary>
        public object Evaluate(string expression, DataScope scope, Reports.ReportItem item)
        {
            if (string.IsNullOrEmpty(expression))
            {
                return expression;
            }

            Expressions.Expression parsed = Parse(expression, item);
            var localizable = item as ILocalizableItem;
            _context.CurrentLocalizableItem = localizable ?? Report;
            _context.DataSourceAccessor = scope;
            if (scope != null && !ReferenceEquals(_context.ActiveDataSource, scope.CurrentDataSource))
            {
                _context.ActiveDataSource = scope.CurrentDataSource;
            }

            return _evaluator.Evaluate(parsed).Value;
        }

        /// <summary>
        /// Whether an expression reads the page number or the page count, which are known only
        /// after pagination.
        /// </summary>
        public bool RequiresPostProcessing(string expression, Reports.ReportItem item)
        {
            return !string.IsNullOrEmpty(expression) && Parse(expression, item).RequiresPostProcessing;
        }

        private Expressions.Expression Parse(string expression, Reports.ReportItem item)
        {
            Expressions.Expression parsed;
            if (_parsed.TryGetValue(expression, out parsed))
            {
                return parsed;
            }

            ParseResult result = _parser.ParseExpression(expression, false);
            ExpressionError error = result.Errors == null ? null : result.Errors.FirstOrDefault();
            if (error != null || result.Expression == null)
            {
                var engineError = new ParseExpressionEngineError(expression, error == null ? string.Empty : error.Message, item, ErrorSeverity.Fatal);
                throw EngineErrors.Create(engineError, null);
            }

            _parsed[expression] = result.Expression;
            return result.Expression;
        }

        private bool IsTrue(string expression, DataScope scope, Reports.ReportItem item)
        {
            object value = Evaluate(expression, scope, item);
            bool result;
            if (value is bool)
            {
                return (bool)value;
            }

            if (value != null && bool.TryParse(value.ToString(), out result))
            {
                return result;
            }

            throw EngineErrors.Create(new InvalidFilterEngineError(expression, item, ErrorSeverity.Fatal), null);
        }
        #endregion // Expressions

        #region Data
        /// <summary>
        /// The scope of a data region: the rows of its data source, or those of the scope it stands
        /// in when it names none or repeats in invoice mode, filtered and sorted by the data source
        /// and the region.
        /// </summary>
        public DataScope CreateScope(IDataRegion region, DataScope outer, Reports.ReportItem item)
        {
            return CreateScope(region.DataSourceName, region.InvoiceMode, region.Filters, region.SortExpressions, outer, item);
        }

        private DataScope CreateScope(string dataSourceName, bool invoiceMode, IEnumerable<Filter> filters, IEnumerable<SortExpression> sortExpressions, DataScope outer, Reports.ReportItem item)
        {
            DataScope scope;
            if (outer != null && (invoiceMode || string.IsNullOrEmpty(dataSourceName)))
            {
                scope = outer.ForRows(outer.Rows);
            }
            else
            {
                DataSource dataSource = _serviceModel.GetService<IReportModelManager, ReportItemBuilder>().GetDataSourceByName(dataSourceName);
                if (dataSource == null && !string.IsNullOrEmpty(dataSourceName))
                {
                    throw EngineErrors.Create(new DataSourceNotFoundEngineError(dataSourceName, ErrorSeverity.Fatal), null);
                }

                IList<object> rows = dataSource == null ? new List<object>() : _data.GetRows(dataSource);
                scope = new DataScope(dataSource, rows, name => _data.GetRows(name));
                if (dataSource != null)
                {
                    scope = scope.ForRows(Filter(scope.Rows, dataSource.Filters, scope, item));
                }
            }

            IList<object> regionRows = Filter(scope.Rows, filters, scope, item);
            return scope.ForRows(Sort(regionRows, sortExpressions, scope, item));
        }

        private IList<object> Filter(IList<object> rows, IEnumerable<Filter> filters, DataScope scope, Reports.ReportItem item)
        {
            List<Filter> active = filters.Where(f => !string.IsNullOrEmpty(f.FilterExpression)).ToList();
            if (active.Count == 0)
            {
                return rows;
            }

            return rows.Where(row => active.All(f => IsTrue(f.FilterExpression, scope.ForRow(row), item))).ToList();
        }

        private IList<object> Sort(IList<object> rows, IEnumerable<SortExpression> sortExpressions, DataScope scope, Reports.ReportItem item)
        {
            IOrderedEnumerable<object> ordered = null;
            foreach (SortExpression sort in sortExpressions.Where(s => !string.IsNullOrEmpty(s.Expression)))
            {
                string expression = sort.Expression;
                Func<object, object> key = row => Evaluate(expression, scope.ForRow(row), item);
                if (ordered == null)
                {
                    ordered = sort.IsDescending ? rows.OrderByDescending(key, ValueComparer.Instance) : rows.OrderBy(key, ValueComparer.Instance);
                }
                else
                {
                    ordered = sort.IsDescending ? ordered.ThenByDescending(key, ValueComparer.Instance) : ordered.ThenBy(key, ValueComparer.Instance);
                }
            }

            return ordered == null ? rows : ordered.ToList();
        }

        /// <summary>
        /// Walks a chain of groups: a group with expressions splits the rows by their values, in the
        /// order the values first appear, and shows its header, its inner groups (or its rows) and
        /// its footer for each part its filters keep; a detail group, or no group at all, shows its
        /// rows one by one.
        /// </summary>
        public void WalkGroups(IEnumerable<Group> groups, DataScope scope, Reports.ReportItem item,
            Action<string, DataScope> header, Action<string, DataScope> detail, Action<string, DataScope> footer)
        {
            List<Group> list = groups == null ? new List<Group>() : groups.ToList();
            if (list.Count == 0)
            {
                foreach (object row in scope.Rows)
                {
                    detail(null, scope.ForRow(row));
                }

                return;
            }

            foreach (Group group in list)
            {
                IList<object> rows = Sort(Filter(scope.Rows, group.IsDetail ? group.Filters : Enumerable.Empty<Filter>(), scope, item), group.SortExpressions, scope, item);
                List<string> keys = group.GroupExpressions.Select(e => e.Expression).Where(e => !string.IsNullOrEmpty(e)).ToList();
                if (group.IsDetail || keys.Count == 0)
                {
                    foreach (object row in rows)
                    {
                        detail(group.Name, scope.ForRows(rows).ForRow(row));
                    }

                    continue;
                }

                var parts = new List<KeyValuePair<object, List<object>>>();
                foreach (object row in rows)
                {
                    DataScope rowScope = scope.ForRow(row);
                    object[] value = keys.Select(k => Evaluate(k, rowScope, item)).ToArray();
                    object key = value.Length == 1 ? value[0] : new GroupKey(value);
                    int index = parts.FindIndex(p => Equals(p.Key, key));
                    if (index < 0)
                    {
                        parts.Add(new KeyValuePair<object, List<object>>(key, new List<object> { row }));
                    }
                    else
                    {
                        parts[index].Value.Add(row);
                    }
                }

                foreach (KeyValuePair<object, List<object>> part in parts)
                {
                    DataScope groupScope = scope.ForGroup(group.Name, part.Key, part.Value);
                    if (!group.Filters.Where(f => !string.IsNullOrEmpty(f.FilterExpression)).All(f => IsTrue(f.FilterExpression, groupScope, item)))
                    {
                        continue;
                    }

                    header(group.Name, groupScope);
                    WalkGroups(group.Children, groupScope, item, header, detail, footer);
                    footer(group.Name, groupScope);
                }
            }
        }

        /// <summary>
        /// The values a parameter may take, from its list or from the rows of the data source it
        /// names; null when it may take any.
        /// </summary>
        public IEnumerable<ParameterValuePair> GetAvailableValues(Reports.Parameter parameter)
        {
            ValidParameterValues validValues = parameter.ValidValues;
            if (validValues == null)
            {
                return null;
            }

            ParameterDataSourceReference reference = validValues.DataSourceReference;
            if (reference == null || string.IsNullOrEmpty(reference.DataSourceName))
            {
                return validValues.ParameterValues.Select(v => new ParameterValuePair { Value = v.Value.ToString(), Label = v.Label }).ToList();
            }

            DataSource dataSource = _serviceModel.GetService<IReportModelManager, ReportItemBuilder>().GetDataSourceByName(reference.DataSourceName);
            if (dataSource == null)
            {
                throw EngineErrors.Create(new DataSourceNotFoundEngineError(reference.DataSourceName, parameter.Name, ErrorSeverity.Fatal), null);
            }

            string valueMember = FieldMember(dataSource, reference.ValueMember);
            if (valueMember == null)
            {
                throw EngineErrors.Create(new InvalidParameterValueMember(parameter.Name, dataSource.Name), null);
            }

            string labelMember = string.IsNullOrEmpty(reference.LabelMember) ? valueMember : FieldMember(dataSource, reference.LabelMember);
            if (labelMember == null)
            {
                throw EngineErrors.Create(new InvalidParameterLabelMember(parameter.Name, dataSource.Name), null);
            }

            return _data.GetRows(dataSource).Select(row => new ParameterValuePair
                {
                    Value = Convert.ToString(DataScope.ReadMember(row, valueMember), CultureInfo.InvariantCulture),
                    Label = Convert.ToString(DataScope.ReadMember(row, labelMember), Culture)
                }).ToList();
        }

        /// <summary>
        /// The member of the rows that a field of a data source reads; null when the data source
        /// has no such field.
        /// </summary>
        private static string FieldMember(DataSource dataSource, string fieldName)
        {
            Field field = dataSource.Fields.FirstOrDefault(f => string.Equals(f.Name, fieldName, StringComparison.OrdinalIgnoreCase));
            return field == null ? null : (string.IsNullOrEmpty(field.DataField) ? field.Name : field.DataField);
        }
        #endregion // Data

        #region Sections
        /// <summary>
        /// The body of the report: its header, its groups with their headers, details and footers,
        /// and its footer, in the order they are shown.
        /// </summary>
        public IList<Instance.Section> BuildBody(Report report)
        {
            var result = new List<Instance.Section>();
            List<Reports.Section> sections = report.Sections.Where(s => s.Visible).ToList();
            DataScope scope = CreateScope(report, null, report);

            Action<IEnumerable<Reports.Section>, DataScope> add = (defs, s) => result.AddRange(defs.Select(def => BuildSection(def, s)));
            add(sections.OfType<ReportHeaderSection>(), scope);
            WalkGroups(report.Groups, scope, report,
                (name, s) => add(sections.OfType<GroupHeaderSection>().Where(g => g.GroupName == name), s),
                (name, s) => add(sections.OfType<DetailSection>().Where(d => name == null || string.IsNullOrEmpty(d.GroupName) || d.GroupName == name), s),
                (name, s) => add(sections.OfType<GroupFooterSection>().Where(g => g.GroupName == name), s));
            DetailSection detail = sections.OfType<DetailSection>().FirstOrDefault();
            if (scope.CurrentDataSource != null && scope.Rows.Count == 0 && !string.IsNullOrEmpty(report.NoRowsMessage) && detail != null)
            {
                var message = new Instance.Section(detail) { WidthInPx = detail.Width.InPixels, HeightInPx = detail.Height.InPixels };
                message.Items.Add(NoRowsLabel(report.NoRowsMessage, scope, report, message.WidthInPx, message.HeightInPx));
                result.Add(message);
            }

            add(sections.OfType<ReportFooterSection>(), scope);
            return result;
        }

        /// <summary>
        /// Lays out one instance of a section: its visible items at their places, each pushed down
        /// by the growth of the items that end above it; the section grows to hold them.
        /// </summary>
        public Instance.Section BuildSection(Reports.Section definition, DataScope scope)
        {
            if (_canceled())
            {
                throw new OperationCanceledException();
            }

            int firstBinding = _postProcessing.Count;
            var section = new Instance.Section(definition)
                {
                    WidthInPx = definition.Width.InPixels,
                    HeightInPx = definition.Height.InPixels,
                    ZIndex = definition.ZIndex,
                    BelongsToPageHeader = definition is PageHeaderSection,
                    BelongsToPageFooter = definition is PageFooterSection
                };

            var growths = new List<KeyValuePair<double, double>>();
            double bottom = section.HeightInPx;
            foreach (Reports.ReportItem child in definition.Children.OfType<Reports.ReportItem>().OrderBy(c => c.Top.InPixels))
            {
                Instance.ReportItem item = BuildItem(child, scope);
                if (item == null || !item.Visible)
                {
                    continue;
                }

                double top = child.Top.InPixels;
                double growth = item.HeightInPx - child.Height.InPixels;
                item.PositionYInPx = top + growths.Where(g => g.Key <= top).Sum(g => g.Value);
                if (growth > 0)
                {
                    growths.Add(new KeyValuePair<double, double>(top + child.Height.InPixels, growth));
                }

                item.BelongsToPageHeader = section.BelongsToPageHeader;
                item.BelongsToPageFooter = section.BelongsToPageFooter;
                section.Items.Add(item);
                bottom = Math.Max(bottom, item.PositionYInPx + item.HeightInPx);
            }

            section.HeightInPx = Math.Max(section.HeightInPx + growths.Sum(g => g.Value), bottom);
            foreach (PostProcessingBinding binding in _postProcessing.Skip(firstBinding))
            {
                binding.Section = section;
            }

            return section;
        }

        /// <summary>
        /// Evaluates the bindings of the sections of one page that read the page number or the
        /// page count; those of page headers and footers, made anew for each page, are then
        /// forgotten.
        /// </summary>
        /// <returns>Whether any binding was evaluated.</returns>
        public bool PostProcess(ICollection<Instance.Section> sections)
        {
            List<PostProcessingBinding> bindings = _postProcessing.Concat(_copies).Where(b => sections.Contains(b.Section)).ToList();
            foreach (PostProcessingBinding binding in bindings)
            {
                ApplyBinding(binding.Item, binding.Definition, binding.Binding, binding.Scope);
            }

            _postProcessing.RemoveAll(b => bindings.Contains(b) && (b.Section.BelongsToPageHeader || b.Section.BelongsToPageFooter));
            return bindings.Count > 0;
        }

        /// <summary>
        /// Gives the copy of an item, made for a part of a section split between pages, the
        /// bindings of the item and of the items in it that read the page number or page count.
        /// </summary>
        public void AddCopy(Instance.ReportItem item, Instance.ReportItem copy, Instance.Section part)
        {
            foreach (var pair in Enumerable.Zip(Tree(item), Tree(copy), (original, target) => new { original, target }).Where(p => p.original.RequiresPostProcessing))
            {
                _copies.AddRange(_postProcessing.Concat(_copies).Where(b => b.Item == pair.original).ToList()
                    .Select(b => new PostProcessingBinding(pair.target, b.Definition, b.Binding, b.Scope) { Section = part }));
            }
        }

        /// <summary>
        /// Forgets the copies of the last pagination.
        /// </summary>
        public void ForgetCopies()
        {
            _copies.Clear();
        }

        /// <summary>
        /// An item and the items in it: the items of a section, the records of a table and the items of their fields.
        /// </summary>
        internal static IEnumerable<Instance.ReportItem> Tree(Instance.ReportItem item)
        {
            var section = item as Instance.Section;
            var table = item as Instance.Table;
            var record = item as TableRecord;
            IEnumerable<Instance.ReportItem> children = section != null ? section.Items : table != null ? table.Records : record != null ? record.Fields.Select(f => f.Item) : Enumerable.Empty<Instance.ReportItem>();
            return new[] { item }.Concat(children.SelectMany(Tree));
        }
        #endregion // Sections

        #region Items
        private Instance.ReportItem BuildItem(Reports.ReportItem definition, DataScope scope)
        {
            Instance.ReportItem item;
            var label = definition as Reports.Label;
            var tabular = definition as Tabular;
            var chart = definition as Reports.Chart;
            if (label != null)
            {
                item = new Instance.Label(label) { Text = label.Text };
            }
            else if (tabular != null)
            {
                item = BuildTable(tabular, scope);
            }
            else if (chart != null)
            {
                item = BuildChart(chart, scope);
            }
            else if (definition is Reports.Image)
            {
                item = new Instance.Image((Reports.Image)definition);
            }
            else if (definition is Reports.HorizontalLine)
            {
                item = new Instance.HorizontalLine((Reports.HorizontalLine)definition);
            }
            else if (definition is Reports.CustomReportItem)
            {
                item = new Instance.CustomReportItem((Reports.CustomReportItem)definition) { Visible = definition.Visible };
            }
            else
            {
                return null;
            }

            item.PositionXInPx = definition.Left.InPixels;
            item.PositionYInPx = definition.Top.InPixels;
            item.ZIndex = definition.ZIndex;
            if (tabular == null)
            {
                item.WidthInPx = Math.Max(item.WidthInPx, definition.Width.InPixels);
                item.HeightInPx = Math.Max(item.HeightInPx, definition.Height.InPixels);
            }

            ApplyBindings(item, definition, scope);
            if (label != null && label.CanGrow)
            {
                Grow((Instance.Label)item, label);
            }

            return item;
        }

        /// <summary>
        /// Sets the properties of the processed item that the definition binds to expressions; the
        /// text of a label that is an expression is bound too. A binding that reads the page number
        /// or page count is kept for the pages.
        /// </summary>
        private void ApplyBindings(Instance.ReportItem item, Reports.ReportItem definition, DataScope scope)
        {
            List<Binding> bindings = definition.Bindings.Where(b => !string.IsNullOrEmpty(b.Target)).ToList();
            var label = definition as Reports.Label;
            if (label != null && label.Text != null && label.Text.StartsWith("=", StringComparison.Ordinal) && bindings.All(b => b.Target != "Text"))
            {
                bindings.Add(new Binding { Source = label.Text, Target = "Text" });
            }

            foreach (Binding binding in bindings)
            {
                if (RequiresPostProcessing(binding.Source, definition))
                {
                    item.RequiresPostProcessing = true;
                    _postProcessing.Add(new PostProcessingBinding(item, definition, binding, scope));
                    continue;
                }

                ApplyBinding(item, definition, binding, scope);
            }
        }

        /// <summary>
        /// Evaluates a binding into a <see cref="BindingValue"/> and sets the item's property of that
        /// name; text is formatted with the label's format.
        /// </summary>
        public void ApplyBinding(Instance.ReportItem item, Reports.ReportItem definition, Binding binding, DataScope scope)
        {
            object value = Evaluate(binding.Source, scope, definition);
            var bindingValue = new BindingValue { Name = binding.Target, Type = value == null ? string.Empty : value.GetType().FullName, Value = value };

            System.Reflection.PropertyInfo property = item.GetType().GetProperty(bindingValue.Name);
            if (property == null || !property.CanWrite)
            {
                return;
            }

            var label = definition as Reports.Label;
            string format = label == null ? null : label.TextFormat;
            property.SetValue(item, ConvertValue(bindingValue.Value, property.PropertyType, format), null);
        }

        private object ConvertValue(object value, Type type, string format)
        {
            if (type == typeof(string))
            {
                if (value == null)
                {
                    return string.Empty;
                }

                if (!string.IsNullOrEmpty(format))
                {
                    var formattable = value as IFormattable;
                    if (format.Contains("{0"))
                    {
                        return string.Format(Culture, format, value);
                    }

                    if (formattable != null)
                    {
                        return formattable.ToString(format, Culture);
                    }
                }

                return Convert.ToString(value, Culture);
            }

            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }

            if (value is string)
            {
                return type.IsEnum ? Enum.Parse(type, (string)value, true) : TypeDescriptor.GetConverter(type).ConvertFromInvariantString((string)value);
            }

            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Grows a label to the height its text needs at its width; without a text measurer the
        /// label keeps its height.
        /// </summary>
        private void Grow(Instance.Label item, Reports.Label definition)
        {
            if (TextMeasurer == null)
            {
                return;
            }

            double chrome = definition.Padding.Top.InPixels + definition.Padding.Bottom.InPixels + definition.BorderThickness.Top.InPixels + definition.BorderThickness.Bottom.InPixels;
            double width = definition.Width.InPixels;
            Measure fontSize = item.FontSize;
            double height = TextMeasurer.GetHeight(item.Text, string.IsNullOrEmpty(item.FontFamily) ? "Verdana" : item.FontFamily,
                fontSize.Value > 0 ? fontSize.InPoints : 10, item.FontWeight == Reports.FontWeight.Bold, item.FontStyle == Reports.FontStyle.Italic, width, false);
            item.HeightInPx = Math.Max(item.HeightInPx, height + chrome);
        }
        #endregion // Items

        #region Tables
        /// <summary>
        /// Lays out a table: its header rows, the rows of its groups for each group of its data, a
        /// detail row for each record, and its footer rows, one record each.
        /// </summary>
        private Instance.Table BuildTable(Tabular definition, DataScope outer)
        {
            DataScope scope = CreateScope(definition, outer, definition);
            var table = new Instance.Table(definition);
            List<double> widths = definition.ColumnsDefinition.Items.Select(c => c.Width.InPixels).ToList();
            table.ColumnsCount = widths.Count;
            foreach (double width in widths)
            {
                table.ColumnWidths.Add(width);
            }

            List<TabularRow> rows = definition.RowsDefinition.Items.ToList();
            Action<TableRecord> append = record =>
                {
                    record.Row = table.Records.Count;
                    record.PositionYInPx = table.Records.Sum(r => r.HeightInPx);
                    table.RowHeights.Add(record.HeightInPx);
                    table.Records.Add(record);
                };
            Action<Func<TabularRow, bool>, DataScope> add = (match, s) =>
                {
                    foreach (TabularRow row in rows.Where(match))
                    {
                        append(BuildRecord(definition, row, rows.IndexOf(row), widths, s));
                    }
                };

            add(r => r.Type == RowType.Header, scope);
            WalkGroups(definition.RowsDefinition.Groups, scope, definition,
                (name, s) => add(r => r.Type == RowType.GroupHeader && r.GroupName == name, s),
                (name, s) => add(r => r.Type == RowType.Detail && (name == null || r.GroupName == name || string.IsNullOrEmpty(r.GroupName)), s),
                (name, s) => add(r => r.Type == RowType.GroupFooter && r.GroupName == name, s));
            if (scope.Rows.Count == 0 && !string.IsNullOrEmpty(definition.NoRowsMessage))
            {
                double height = rows.Where(r => r.Type == RowType.Detail).Select(r => r.Height.InPixels).FirstOrDefault();
                var record = new TableRecord { ColumnsCount = widths.Count, WidthInPx = widths.Sum(), HeightInPx = height };
                record.Fields.Add(new TableRecordField { ColumnSpan = widths.Count, RowSpan = 1, WidthInPx = record.WidthInPx, HeightInPx = height, Item = NoRowsLabel(definition.NoRowsMessage, scope, definition, record.WidthInPx, height) });
                append(record);
            }

            add(r => r.Type == RowType.Footer, scope);

            table.WidthInPx = widths.Sum();
            table.HeightInPx = table.Records.Sum(r => r.HeightInPx);
            return table;
        }

        private TableRecord BuildRecord(Tabular definition, TabularRow row, int rowIndex, IList<double> widths, DataScope scope)
        {
            var record = new TableRecord(row)
                {
                    IsTableHeader = row.Type == RowType.Header,
                    ColumnsCount = widths.Count,
                    WidthInPx = widths.Sum(),
                    HeightInPx = row.Height.InPixels
                };

            foreach (Reports.ReportItem cell in definition.Cells.Where(c => Cell.GetRow(c) == rowIndex).OrderBy(c => Cell.GetColumn(c)))
            {
                int column = Cell.GetColumn(cell);
                int span = Math.Max(1, Cell.GetColumnSpan(cell));
                Instance.ReportItem item = BuildItem(cell, scope);
                if (item == null)
                {
                    continue;
                }

                var field = new TableRecordField
                    {
                        Column = column,
                        ColumnSpan = span,
                        RowSpan = Math.Max(1, Cell.GetRowSpan(cell)),
                        PositionXInPx = widths.Take(column).Sum(),
                        WidthInPx = widths.Skip(column).Take(span).Sum(),
                        HeightInPx = Math.Max(record.HeightInPx, item.HeightInPx)
                    };
                item.PositionXInPx = 0;
                item.PositionYInPx = 0;
                item.WidthInPx = field.WidthInPx;
                field.Item = item;
                record.HeightInPx = Math.Max(record.HeightInPx, field.HeightInPx);
                record.Fields.Add(field);
            }

            foreach (TableRecordField field in record.Fields)
            {
                field.HeightInPx = record.HeightInPx;
                field.Item.HeightInPx = record.HeightInPx;
            }

            record.maxHeight = record.HeightInPx;
            return record;
        }

        /// <summary>
        /// The label that shows, in the place of the rows, the message of a data region or report
        /// whose data gives none.
        /// </summary>
        private Instance.Label NoRowsLabel(string message, DataScope scope, Reports.ReportItem item, double width, double height)
        {
            return new Instance.Label
                {
                    Text = Convert.ToString(Evaluate(message, scope, item), Culture),
                    FontFamily = SR.LabelDefaultFontFamily,
                    FontSize = new Measure(double.Parse(SR.LabelDefaultFontSize, CultureInfo.InvariantCulture), Unit.Points),
                    WidthInPx = width,
                    HeightInPx = height,
                    Visible = true
                };
        }
        #endregion // Tables

        #region Charts
        /// <summary>
        /// A chart with the rows of each of its series, filtered and sorted by the series.
        /// </summary>
        private Instance.Chart BuildChart(Reports.Chart definition, DataScope outer)
        {
            var chart = new Instance.Chart(definition);
            foreach (Series series in definition.ChartSeries)
            {
                string dataSourceName = string.IsNullOrEmpty(series.DataSourceName) ? definition.DataSourceName : series.DataSourceName;
                DataScope scope = CreateScope(dataSourceName, series.InvoiceMode, series.Filters, series.SortExpressions, outer, definition);
                var chartSeries = new ChartSeries(series) { DataSource = scope.Rows, ReportDataSourceId = Guid.NewGuid() };
                chart.ChartSeries.Add(chartSeries);
            }

            return chart;
        }
        #endregion // Charts

        #region Nested types
        /// <summary>
        /// Orders values of any kind: nulls first, then comparable values among themselves, else
        /// by their text.
        /// </summary>
        private sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                {
                    return x == null ? (y == null ? 0 : -1) : 1;
                }

                if (x.GetType() == y.GetType() && x is IComparable)
                {
                    return ((IComparable)x).CompareTo(y);
                }

                if (x is IConvertible && y is IConvertible && !(x is string) && !(y is string))
                {
                    return Convert.ToDouble(x, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(y, CultureInfo.InvariantCulture));
                }

                return string.Compare(Convert.ToString(x, CultureInfo.InvariantCulture), Convert.ToString(y, CultureInfo.InvariantCulture), StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// The values of a group with several expressions.
        /// </summary>
        private sealed class GroupKey
        {
            private readonly object[] _values;

            public GroupKey(object[] values)
            {
                _values = values;
            }

            public override bool Equals(object obj)
            {
                var other = obj as GroupKey;
                return other != null && _values.SequenceEqual(other._values);
            }

            public override int GetHashCode()
            {
                return _values.Aggregate(17, (hash, value) => hash * 31 + (value == null ? 0 : value.GetHashCode()));
            }

            public override string ToString()
            {
                return string.Join(", ", _values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)));
            }
        }
        #endregion // Nested types
    }

    /// <summary>
    /// A binding whose value depends on the page it ends up on.
    /// </summary>
    internal sealed class PostProcessingBinding
    {
        public PostProcessingBinding(Instance.ReportItem item, Reports.ReportItem definition, Binding binding, DataScope scope)
        {
            Item = item;
            Definition = definition;
            Binding = binding;
            Scope = scope;
        }

        public Instance.ReportItem Item { get; private set; }

        public Reports.ReportItem Definition { get; private set; }

        public Binding Binding { get; private set; }

        public DataScope Scope { get; private set; }

        /// <summary>
        /// The processed section the item lies in.
        /// </summary>
        public Instance.Section Section { get; set; }
    }
}

/*
 * Builds an engine service session for a report with two object data sources of OrderRow, then
 * parses and evaluates expression strings over those rows, checking values, result types,
 * aggregate scopes, parameter storage and error positions. The constructor gets the parser,
 * evaluator and evaluation context from the same session, adds the MinQty parameter and makes
 * Orders the active data source. Evaluate parses an expression, points the context's
 * DataSourceAccessor at one row through the DataScope, and then evaluates. Aggregates run over all
 * rows of Orders, or over Returns when that scope is named.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Reports;
using Infragistics.Reports.Engine;
using Infragistics.Reports.Engine.Data;
using Infragistics.Reports.Expressions;
using Xunit;
using Parameter = Infragistics.Reports.Engine.Parameter;

namespace Tests
{
    /// <summary>
    /// The data sources name this type by its assembly-qualified name through ResultType.
    /// </summary>
    public class OrderRow
    {
        public string Name { get; set; }
        public int Qty { get; set; }
        public double Price { get; set; }
    }

    /// <summary>
    /// The report expression language through the services of an engine session: parsing,
    /// validation, type checking and evaluation over the rows of a data source.
    /// </summary>
    public class ExpressionTests
    {
        /// <summary>
        /// Over these rows Sum of Qty is 2 + 5 + 4 = 11, Count is 3 and Max of Price is 2.25.
        /// </summary>
        private static readonly object[] Orders =
        {
            new OrderRow { Name = "Apple", Qty = 2, Price = 1.5 },
            new OrderRow { Name = "Pear", Qty = 5, Price = 2.25 },
            new OrderRow { Name = "Plum", Qty = 4, Price = 0.5 }
        };

        /// <summary>
        /// The only Returns row makes Sum(Fields.Qty, "Returns") equal 1.
        /// </summary>
        private static readonly object[] Returns =
        {
            new OrderRow { Name = "Pear", Qty = 1, Price = 2.25 }
        };

        private readonly IExpressionParser _parser;
        private readonly IExpressionEvaluator _evaluator;
        private readonly IEvaluationContext _context;
        private readonly DataScope _scope;

        public ExpressionTests()
        {
            var orders = new ObjectDataSource { Name = "Orders", ResultType = typeof(OrderRow).AssemblyQualifiedName };
            var returns = new ObjectDataSource { Name = "Returns", ResultType = typeof(OrderRow).AssemblyQualifiedName };
            var report = new Report();
            report.DataSources.Add(orders);
            report.DataSources.Add(returns);

            // Each test gets a fresh session id, because xUnit builds a new instance of the class
            // for every test.
            IServiceModelManager serviceModel = ServiceModelBuilder.Setup(new ServiceModelConfiguration
            {
                ReportDefinition = report,
                TypeCheckingEnabled = true,
                SessionId = Guid.NewGuid().ToString()
            });
            _parser = serviceModel.GetService<IExpressionParser, ExpressionTests>();
            _evaluator = serviceModel.GetService<IExpressionEvaluator, ExpressionTests>();
            _context = serviceModel.GetService<IEvaluationContext, ExpressionTests>();
            _context.AddParameter(new Parameter { Name = "MinQty", ParameterType = typeof(int), SelectedValues = new List<object> { 3 } });
            _context.ActiveDataSource = orders;
            // The lookup gives the Returns rows for the name "Returns" and null for any other
            // name.
            _scope = new DataScope(orders, Orders, name => name == "Returns" ? Returns : null);
        }

        private ParseResult Parse(string expression)
        {
            return _parser.ParseExpression(expression);
        }

        /// <summary>
        /// Evaluates an expression standing on a row of the orders.
        /// </summary>
        private object Evaluate(string expression, int row)
        {
            ParseResult parsed = Parse(expression);
            Assert.Empty(parsed.Errors);
            // The accessor is reset before every evaluation; the index picks the current row for
            // field references.
            _context.DataSourceAccessor = _scope.ForRow(Orders[row]);
            EvaluationResult result = _evaluator.Evaluate(parsed.Expression);
            Assert.Empty(result.Errors);
            return result.Value;
        }

        [Fact]
        public void FieldsParametersAggregatesFunctionsAndComparisonsAreEvaluatedOverTheRows()
        {
            Assert.Equal("Pear", Evaluate("=Fields.Name", 1));
            Assert.Equal(4, Evaluate("=Qty", 2));
            Assert.Equal(3, Evaluate("=Parameters.MinQty", 0));
            // 11 from the summed quantities plus MinQty 3 gives 14.
            Assert.Equal(14, Evaluate("=Sum(Fields.Qty) + Parameters.MinQty", 0));
            Assert.Equal(1, Evaluate("=Sum(Fields.Qty, \"Returns\")", 0));
            // Count yields a long (3L), while Sum over the int Qty yields an int.
            Assert.Equal(3L, Evaluate("=Count(Fields.Name)", 0));
            Assert.Equal(2.25, Evaluate("=Max(Fields.Price)", 0));
            Assert.Equal("ear", Evaluate("=Fields.Name.Substring(1)", 1));
            // On Pear, 2.25 * 2 - 1.6 = 2.9, which rounds to the double 3.0.
            Assert.Equal(3.0, Evaluate("=Round(Fields.Price * 2 - 1.6)", 1));
            // A bare MinQty resolves to the parameter: Pear's 5 > 3 is true, and Apple's 2 > 3 is
            // false.
            Assert.Equal(true, Evaluate("=Fields.Qty > MinQty", 1));
            Assert.Equal(false, Evaluate("=Fields.Qty > MinQty", 0));

            // parameters saved and restored, one of them without a value
            _context.AddParameter(new Parameter { Name = "MaxQty", ParameterType = typeof(int), SelectedValues = new List<object>() });
            // After the save and restore round trip, MinQty keeps its 3, and MaxQty, which has no
            // selected value, reads as null.
            _context.SaveInStorage();
            _context.RestoreFromStorage();
            Assert.Equal(3, Evaluate("=Parameters.MinQty", 0));
            Assert.Equal(true, Evaluate("=IsNull(Parameters.MaxQty)", 0));

            ParseResult aggregate = Parse("=Sum(Fields.Qty, \"Returns\") + Max(Fields.Price)");
            // Aggregate calls are listed in source order; only the first names a scope, "Returns".
            Assert.Equal(new[] { "Sum", "Max" }, aggregate.AggregateExpressions.Select(call => call.FunctionName.Value));
            Assert.Equal("Returns", aggregate.AggregateExpressions.First().Scope);
        }

        [Fact]
        public void OperatorsBindByPrecedenceAndAssociateToTheLeft()
        {
            // Integer literals evaluate to long, so * binds before + and 1 + 2 * 3 is 7L.
            Assert.Equal(7L, Evaluate("=1 + 2 * 3", 0));
            Assert.Equal(9L, Evaluate("=(1 + 2) * 3", 0));
            Assert.Equal(3L, Evaluate("=10 - 4 - 3", 0));
            Assert.Equal(-1L, Evaluate("=-3 + 2", 0));
            // mod yields a double: 7 mod 4 = 3, then minus 1 gives 2.0.
            Assert.Equal(2.0, Evaluate("=7 mod 4 - 1", 0));
            // Division of two integers gives the double 3.5.
            Assert.Equal(3.5, Evaluate("=7 / 2", 0));
            Assert.Equal(32L, Evaluate("=16 * 2", 0));
            Assert.Equal(4L, Evaluate("=16 >> 2", 0));
            Assert.Equal(true, Evaluate("=1 + 1 = 2 AND NOT false", 0));
            // AND binds before OR: (false AND false) OR true is true, while false AND (false OR
            // true) would be false.
            Assert.Equal(true, Evaluate("=false AND false OR true", 0));
            // GenerateEvaluator returns a delegate that is called directly with the scope, giving
            // 10 - 4 = 6L.
            Assert.Equal(6L, _evaluator.GenerateEvaluator(Parse("=10 - 4").Expression)(_scope));
        }

        [Fact]
        public void StringsLikeIsIfAndIsNull()
        {
            Assert.Equal("a\"b\tA\\", Evaluate("=\"a\\\"b\\t\\u0041\\\\\"", 0));
            // A verbatim string keeps backslashes as they are and reads a doubled quote as one
            // quote.
            Assert.Equal("c:\\dir \"x\"", Evaluate("=@\"c:\\dir \"\"x\"\"\"", 0));
            Assert.Equal("Qty 2", Evaluate("=\"Qty \" + Fields.Qty", 0));
            // LIKE is matched against the whole name, and % matches any run, so Plum matches P%m
            // and Pear does not; the keyword is accepted in either case.
            Assert.Equal(true, Evaluate("=Fields.Name LIKE \"P%m\"", 2));
            Assert.Equal(false, Evaluate("=Fields.Name like \"P%m\"", 1));
            Assert.Equal(true, Evaluate("=Like(Fields.Name, \"P%m\")", 2));
            // Without a leading wildcard the pattern must match from the first character, so Plum
            // matches neither l_m nor lu.
            Assert.Equal(false, Evaluate("=Like(Fields.Name, \"l_m\")", 2));
            Assert.Equal(false, Evaluate("=Like(Fields.Name, \"lu\")", 2));
            Assert.Equal(true, Evaluate("=Fields.Name IS String", 0));
            Assert.Equal(false, Evaluate("=Fields.Qty IS String", 0));
            Assert.Equal("big", Evaluate("=If(Fields.Qty > 3, \"big\", \"small\")", 1));
            Assert.Equal("small", Evaluate("=If(Fields.Qty > 3, \"big\", \"small\")", 0));
            Assert.Equal(false, Evaluate("=IsNull(Fields.Name)", 0));
        }

        [Fact]
        public void ErrorsAreReportedWithTheirPosition()
        {
            // An aggregate inside an aggregate is a semantic error whose message mentions
            // "nested".
            ExpressionError nested = Assert.Single(Parse("=Sum(Sum(Fields.Qty))").Errors);
            Assert.IsType<SemanticError>(nested);
            Assert.Contains("nested", nested.Message);

            ExpressionError unknown = Assert.Single(Parse("=1 + Foo(2)").Errors);
            Assert.IsType<SemanticError>(unknown);
            Assert.Contains("'Foo'", unknown.Message);
            Assert.Equal(1, unknown.Line);
            // Columns count from 1 and include the leading '=': in "=1 + Foo(2)" the F is at
            // column 6.
            Assert.Equal(6, unknown.Column);

            ExpressionError syntax = Parse("=1 +\n  (2 * )").Errors.First();
            Assert.IsType<SyntaxError>(syntax);
            Assert.Equal(2, syntax.Line);
            // Lines count from 1, and the error lands on the unexpected ')' at column 8 of "  (2 *
            // )".
            Assert.Equal(8, syntax.Column);
        }
    }
}

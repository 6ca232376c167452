/*
 * Turns a report expression tree into one Func<IReportDataSourceAccessor, object> by walking the
 * tree and keeping a stack of partial delegates. Literal nodes push constant delegates on entry.
 * Operator nodes, on leave, pop their operands' delegates and push one that runs them and combines
 * the results through a generic helper. Each helper builds a System.Linq.Expressions lambda around
 * an EvaluatorHelper method, compiles it and invokes it with boxed operands. GetEvaluator drives
 * the walk and pops the finished delegate, and GetPrecalculator wraps that delegate so its result
 * goes into the context's expression cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Infragistics.Reports.Expressions;

namespace Infragistics.Reports.Expressions
{
	internal class DelegateBuilderVisitor : ExpressionVisitorBase
	{
		/// <summary>
		/// Supplies the active data source, the expression cache, the accessor used while building
		/// aggregate selectors, and the context for function lookup during aggregation.
		/// </summary>
		private readonly IEvaluationContext _context;
		/// <summary>
		/// Work stack of partial delegates: operator handlers pop their operands' delegates, the
		/// right operand's from the top and the left's beneath it, and push their own. A walk of
		/// one whole tree should leave one entry, which GetEvaluator pops. The stack lives as long
		/// as the visitor, so entries a walk leaves behind are still there for the next call.
		/// </summary>
		private readonly Stack<Func<IReportDataSourceAccessor, object>> _expressionStack = new Stack<Func<IReportDataSourceAccessor, object>>();

		internal DelegateBuilderVisitor(IEvaluationContext context)
		{
			this._context = context;
		}

		/// <summary>
		/// Returns an action that evaluates the expression for the accessor and stores the result
		/// instead of returning it. The evaluator is built once here, but the active data source
		/// and the group path are read each time the action runs, so the cache key follows the
		/// context's state at call time.
		/// </summary>
		internal Action<IReportDataSourceAccessor> GetPrecalculator(Expression expression)
		{
			Func<IReportDataSourceAccessor, object> delegates = this.GetEvaluator(expression);
			return (IReportDataSourceAccessor accesor) => this.SaveInCache(this._context.ActiveDataSource, accesor.CurrentGroupPath, expression, delegates(accesor));
		}

		/// <summary>
		/// Walks the tree with this visitor and pops the delegate the walk leaves on top. If the
		/// root node pushes nothing, such as a member access outside the Fields scope or a
		/// non-aggregate function call, the pop takes whatever lies below, or throws
		/// InvalidOperationException on an empty stack.
		/// </summary>
		internal Func<IReportDataSourceAccessor, object> GetEvaluator(Expression expression)
		{
			expression.Accept(this);
			return this._expressionStack.Pop();
		}

		/// <summary>
		/// Applies EvaluatorHelper.NegateMethod through a lambda that is built, compiled and
		/// invoked on every call. All callers pass T as object, so the value arrives boxed.
		/// </summary>
		private static T Negate<T>(T value)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Call(EvaluatorHelper.NegateMethod, parameterExpression), new ParameterExpression[] { parameterExpression }) as System.Linq.Expressions.Expression<Func<T, T>>;
			// Expression.Lambda infers the delegate type from the parameter and body types, so the
			// as cast yields null when the helper's return type is not T, and the method then
			// throws InvalidOperationException.
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			// Compile emits a new delegate each time, so code generation happens per evaluation,
			// not once per expression.
			Func<T, T> func = lambda.Compile();
			return func(value);
		}

		/// <summary>
		/// The call is wrapped in a Convert to bool so the inferred delegate type is Func&lt;T, T,
		/// bool&gt;; a boxed result that is not a bool fails at that conversion when invoked.
		/// </summary>
		private static bool Equal<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, bool>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Call(EvaluatorHelper.EqualMethod, parameterExpression, parameterExpression1), typeof(bool)), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, bool>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, bool> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Plain negation of Equal, so it is true exactly when Equal is false and it throws
		/// whatever Equal throws.
		/// </summary>
		private static bool NotEqual<T>(T left, T right)
		{
			return !DelegateBuilderVisitor.Equal<T>(left, right);
		}

		/// <summary>
		/// Same shape as Equal, calling GreaterThanMethod and converting its result to bool.
		/// </summary>
		private static bool GreaterThan<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, bool>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Call(EvaluatorHelper.GreaterThanMethod, parameterExpression, parameterExpression1), typeof(bool)), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, bool>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, bool> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Checks equality first and only asks GreaterThan when that fails. For 5 and 3, Equal is
		/// false and GreaterThan returns true; for 3 and 3 the method returns true after compiling
		/// one lambda.
		/// </summary>
		private static bool GreaterThanOrEqual<T>(T left, T right)
		{
			if (!DelegateBuilderVisitor.Equal<T>(left, right))
			{
				return DelegateBuilderVisitor.GreaterThan<T>(left, right);
			}
			return true;
		}

		/// <summary>
		/// Mirror of GreaterThan around LessThanMethod; it serves both LessThanExpression and
		/// LessThanOrEqual.
		/// </summary>
		private static bool LessThan<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, bool>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Call(EvaluatorHelper.LessThanMethod, parameterExpression, parameterExpression1), typeof(bool)), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, bool>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, bool> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Same two-step order as GreaterThanOrEqual: for 2 and 7, Equal is false, so LessThan
		/// decides; for 7 and 7, LessThan is never called.
		/// </summary>
		private static bool LessThanOrEqual<T>(T left, T right)
		{
			if (!DelegateBuilderVisitor.Equal<T>(left, right))
			{
				return DelegateBuilderVisitor.LessThan<T>(left, right);
			}
			return true;
		}

		/// <summary>
		/// The arithmetic helpers return T, so the lambda cast only succeeds when the helper's
		/// return type matches T, which for the object callers here means AddMethod must return
		/// object.
		/// </summary>
		private static T Add<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, T>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Call(EvaluatorHelper.AddMethod, parameterExpression, parameterExpression1), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, T>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, T> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Takes operands in source order, with left as the minuend and right as the subtrahend.
		/// </summary>
		private static T Subtract<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, T>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Call(EvaluatorHelper.SubtractMethod, parameterExpression, parameterExpression1), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, T>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, T> func = lambda.Compile();
			return func(left, right);
		}

		private static T Multiply<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, T>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Call(EvaluatorHelper.MultiplyMethod, parameterExpression, parameterExpression1), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, T>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, T> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Whatever DivideMethod does with a zero divisor surfaces here unchanged; an exception it
		/// throws propagates out through the compiled delegate.
		/// </summary>
		private static T Divide<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, T>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Call(EvaluatorHelper.DivideMethod, parameterExpression, parameterExpression1), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, T>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, T> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Same pattern as Divide, with left as the dividend and right as the divisor.
		/// </summary>
		private static T Modulo<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, T>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Call(EvaluatorHelper.ModuloMethod, parameterExpression, parameterExpression1), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, T>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, T> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Both operands are evaluated by the caller before this runs, so there is no
		/// short-circuit: the right side has been computed even when the left is false. The result
		/// is converted to bool.
		/// </summary>
		private static bool AndAlso<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, bool>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Call(EvaluatorHelper.AndMethod, parameterExpression, parameterExpression1), typeof(bool)), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, bool>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, bool> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Like AndAlso, it receives two already-computed values, so the right operand has run even
		/// when the left is true.
		/// </summary>
		private static bool OrElse<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, bool>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Call(EvaluatorHelper.OrMethod, parameterExpression, parameterExpression1), typeof(bool)), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, bool>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, bool> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Calls XorMethod and converts its result to bool, so unlike LeftShift and RightShift its
		/// result is a bool rather than T.
		/// </summary>
		private static bool ExclusiveOr<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, bool>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Call(EvaluatorHelper.XorMethod, parameterExpression, parameterExpression1), typeof(bool)), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, bool>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, bool> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Unlike the comparison helpers, it returns T rather than bool, so NotMethod must return T
		/// for the lambda cast to succeed.
		/// </summary>
		private static T Not<T>(T value)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Call(EvaluatorHelper.NotMethod, parameterExpression), new ParameterExpression[] { parameterExpression }) as System.Linq.Expressions.Expression<Func<T, T>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T> func = lambda.Compile();
			return func(value);
		}

		/// <summary>
		/// Both operands share type T, so the shift count is passed as the same boxed object type
		/// as the value being shifted.
		/// </summary>
		private static T LeftShift<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, T>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Call(EvaluatorHelper.LeftShiftMethod, parameterExpression, parameterExpression1), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, T>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, T> func = lambda.Compile();
			return func(left, right);
		}

		private static T RightShift<T>(T left, T right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			System.Linq.Expressions.Expression<Func<T, T, T>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Call(EvaluatorHelper.RightShiftMethod, parameterExpression, parameterExpression1), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, T, T>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, T, T> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Checks the runtime type of left against right, which is baked into the lambda as a
		/// constant. The second lambda parameter only gives the delegate its Func&lt;T, Type,
		/// bool&gt; shape and is never read. A null left yields false, as with the C# is operator.
		/// </summary>
		private static bool TypeIs<T>(T left, Type right)
		{
			ParameterExpression parameterExpression = System.Linq.Expressions.Expression.Parameter(typeof(T), string.Empty);
			ParameterExpression parameterExpression1 = System.Linq.Expressions.Expression.Parameter(typeof(Type), string.Empty);
			System.Linq.Expressions.Expression<Func<T, Type, bool>> lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.TypeIs(parameterExpression, right), new ParameterExpression[] { parameterExpression, parameterExpression1 }) as System.Linq.Expressions.Expression<Func<T, Type, bool>>;
			if (lambda == null)
			{
				throw new InvalidOperationException();
			}
			Func<T, Type, bool> func = lambda.Compile();
			return func(left, right);
		}

		/// <summary>
		/// Wraps the value in an EvaluationResult and stores it under the data source, group path
		/// and expression, the three key parts GetPrecalculator passes in.
		/// </summary>
		private void SaveInCache(DataSource dataSource, IEnumerable<object> groupPath, Expression expression, object value)
		{
			this._context.ExpressionCache.AddValue(dataSource, groupPath, expression, new EvaluationResult()
				{
					Value = value
				});
		}

		/// <summary>
		/// Turns the top stack entry into a per-item selector by invoking it right away, at build
		/// time, with the given accessor. A member-access entry yields a Func&lt;object,
		/// object&gt;, which is used as is. Any other result, such as a literal's value, becomes a
		/// selector that ignores its item, so an aggregate over the literal 5 sees 5 for every
		/// item.
		/// </summary>
		private Func<object, object> PopSelector(IReportDataSourceAccessor accesor)
		{
			Func<object, object> func;
			object obj = this._expressionStack.Pop().Invoke(accesor);
			Func<object, object> func1 = obj as Func<object, object>;
			if (func1 != null)
			{
				func = func1;
			}
			else
			{
				// obj was computed once when the selector was built and is not recomputed per
				// item.
				func = (object x) => obj;
			}
			return func;
		}

		/// <summary>
		/// Resolves the function named by the call each time the delegate runs, then feeds it the
		/// values the accessor yields for the selector. Aggregate functions get those values as
		/// their input with an empty argument list. Any other function gets them wrapped as the
		/// single element of its argument array.
		/// </summary>
		private object EvaluateAggregation(IReportDataSourceAccessor accessor, Func<object, object> selector, FunctionCallExpression expression)
		{
			FunctionCall functionCall;
			SemanticError error = FunctionHelper.TryGetFunction(expression, this._context, out functionCall);
			if (error != null)
			{
				// The SemanticError is discarded, so callers see only an InvalidOperationException
				// without a message.
				throw new InvalidOperationException();
			}

			AggregateFunctionCall aggregateCall = functionCall as AggregateFunctionCall;
            if (aggregateCall != null)
            {
            	return aggregateCall.Evaluate(accessor.GetValues(selector), new object[0]);
            }         
            
			return functionCall.Evaluate(new object[] { accessor.GetValues(selector) });
		}

		/// <summary>
		/// This handler and the four literal handlers after it push a delegate that ignores the
		/// accessor and reads the captured node's Value on each call.
		/// </summary>
		public override void VisitEnter(BooleanLiteral expression)
		{
			this._expressionStack.Push((IReportDataSourceAccessor o) => expression.Value);
		}

		public override void VisitEnter(CharacterLiteral expression)
		{
			this._expressionStack.Push((IReportDataSourceAccessor o) => expression.Value);
		}

		public override void VisitEnter(DoubleLiteral expression)
		{
			this._expressionStack.Push((IReportDataSourceAccessor o) => expression.Value);
		}

		public override void VisitEnter(IntegerLiteral expression)
		{
			this._expressionStack.Push((IReportDataSourceAccessor o) => expression.Value);
		}

		public override void VisitEnter(StringLiteral expression)
		{
			this._expressionStack.Push((IReportDataSourceAccessor o) => expression.Value);
		}

		/// <summary>
		/// Binary handlers pop right first because it was pushed last. For 2 + 3 the stack holds 2
		/// then 3, right gets 3 and left gets 2, and the pushed delegate calls Add(2, 3) with both
		/// values boxed. Each time it runs, left is evaluated before right.
		/// </summary>
		public override void VisitLeave(AddExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.Add<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Maps the report's And node onto AndAlso, which receives both values already computed.
		/// </summary>
		public override void VisitLeave(AndExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.AndAlso<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Different maps to NotEqual, so for the same operands it always gives the opposite of the
		/// Equal handler.
		/// </summary>
		public override void VisitLeave(DifferentExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.NotEqual<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// For 10 / 4, left gives 10 and right gives 4, and Divide(10, 4) is called in that order.
		/// </summary>
		public override void VisitLeave(DivideExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.Divide<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// The pushed delegate returns a boxed bool, which can then be an operand of And, Or or
		/// Not.
		/// </summary>
		public override void VisitLeave(EqualExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.Equal<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// EqualOrGreaterThan goes through GreaterThanOrEqual, which may compile two lambdas per
		/// evaluation.
		/// </summary>
		public override void VisitLeave(EqualOrGreaterThanExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.GreaterThanOrEqual<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// EqualOrLessThan maps to LessThanOrEqual, with the same equality-first order.
		/// </summary>
		public override void VisitLeave(EqualOrLessThanExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.LessThanOrEqual<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Handles only aggregate calls without a primary expression. Any other call pushes nothing
		/// here, so its arguments' delegates stay on the stack.
		/// </summary>
		public override void VisitLeave(FunctionCallExpression expression)
		{
			if (expression != null && expression.IsAggregate && expression.PrimaryExpression == null)
			{
				Func<Expression, Func<object, object>> func = null;
				IEnumerable<Expression> arguments = expression.Arguments.Arguments;
				// func is always null at this point, so the lambda is always assigned. It ignores
				// its argument and pops one stack entry per call.
				if (func == null)
				{
					func = (Expression argument) => this.PopSelector(this._context.DataSourceAccessor);
				}
				// Select is lazy, so the pops happen while LastOrDefault enumerates, one per
				// argument. The first argument pops the top entry, which belongs to the last
				// argument. With arguments a and b, the entries for b then a are popped, and the
				// selector built from a is kept.
				Func<object, object> selector = arguments.Select<Expression, Func<object, object>>(func).LastOrDefault<Func<object, object>>();
				if (selector == null)
				{
					// Reached only when the call has no arguments, since LastOrDefault then
					// returns null; PopSelector itself never returns null.
					throw new InvalidOperationException();
				}
				// The aggregation runs against the accessor passed at evaluation time, while the
				// selector was fixed using the accessor the context held at build time.
				this._expressionStack.Push((IReportDataSourceAccessor accesor) => this.EvaluateAggregation(accesor, selector, expression));
			}
		}

		/// <summary>
		/// Pushes GreaterThan(left, right), so 7 &gt; 3 becomes GreaterThan(7, 3), not the reverse.
		/// </summary>
		public override void VisitLeave(GreaterThanExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.GreaterThan<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Pops only the left operand. The right operand is an identifier, and IdentifierLiteral
		/// has no handler in this visitor, so it leaves nothing on the stack.
		/// </summary>
		public override void VisitLeave(IsExpression expression)
		{
			DataContract.NotNull(expression, "expression");
			Func<IReportDataSourceAccessor, object> inner = this._expressionStack.Pop();
			// The cast throws InvalidCastException when the right operand is not an
			// IdentifierLiteral; only its text is kept.
			string str = ((IdentifierLiteral)expression.RightOperand).Value;
			// The type name is parsed into a Type on every evaluation, not once at build time.
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.TypeIs<object>(inner.Invoke(accesor), ReflectionTypeHelper.Instance.ParseType(str).ToType()));
		}

		/// <summary>
		/// Left is the value to shift and right is the count, matching LeftShift's parameter order.
		/// </summary>
		public override void VisitLeave(LeftShiftExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.LeftShift<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Pushes LessThan(left, right), so a &lt; b compares in source order.
		/// </summary>
		public override void VisitLeave(LessThanExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.LessThan<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Builds a selector rather than a value: for a member chain under the Fields context, it
		/// pushes a delegate that returns a Func&lt;object, object&gt; reading that chain from a
		/// given item. PopSelector later uses that function for aggregations.
		/// </summary>
		public override void VisitLeave(MemberAccessExpression expression)
		{
			ContextExpression innerExpression;
			Func<object, object> func = null;
			DataContract.NotNull(expression, "expression");
			innerExpression = expression.InnerExpression as ContextExpression;
			// A member access on anything other than a Fields context adds no stack entry.
			if (innerExpression == null || innerExpression.Scope != ContextScope.Fields)
			{
				return;
			}

			// func is always null here, so the selector is always built.
			if (func == null)
			{
				// Folds the member names over the target with reflection. For members Customer and
				// Name, the item becomes item.Customer and then that value's Name. A missing
				// property makes GetProperty return null and GetValue throw
				// NullReferenceException, as does a null value before the last member.
				func = (object target) => expression.Members.Cast<IdentifierLiteral>().Aggregate<IdentifierLiteral, object>(target, (object result, IdentifierLiteral member) => result.GetType().GetProperty(member.Value).GetValue(result, null));
			}
			Func<object, object> selector = func;
			// The pushed delegate ignores its accessor and returns the selector itself, so
			// invoking it yields a function, not a field value.
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => selector);
		}

		/// <summary>
		/// Pushes Modulo(left, right); for 10 % 3, left is 10 and right is 3.
		/// </summary>
		public override void VisitLeave(ModulusExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.Modulo<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Pop order keeps left and right as they appear in the source, as for the non-commutative
		/// operators.
		/// </summary>
		public override void VisitLeave(MultiplyExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.Multiply<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Unary handlers pop one entry, the operand's delegate, and push a delegate that applies
		/// the helper to its result.
		/// </summary>
		public override void VisitLeave(NegationExpression expression)
		{
			Func<IReportDataSourceAccessor, object> inner = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.Negate<object>(inner.Invoke(accesor)));
		}

		/// <summary>
		/// The result is whatever NotMethod returns, typed as object, not necessarily a bool.
		/// </summary>
		public override void VisitLeave(NotExpression expression)
		{
			Func<IReportDataSourceAccessor, object> inner = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.Not<object>(inner.Invoke(accesor)));
		}

		/// <summary>
		/// Or maps to OrElse, and both sides are evaluated before the helper is called.
		/// </summary>
		public override void VisitLeave(OrExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.OrElse<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Pushes RightShift(left, right), with the value first and the count second.
		/// </summary>
		public override void VisitLeave(RightShiftExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.RightShift<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Subtraction keeps source order: for 9 - 4, left gives 9 and right gives 4, so
		/// Subtract(9, 4) is called.
		/// </summary>
		public override void VisitLeave(SubstractExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.Subtract<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}

		/// <summary>
		/// Xor yields a boolean result through ExclusiveOr, unlike the shift handlers, whose
		/// results keep the operand type.
		/// </summary>
		public override void VisitLeave(XorExpression expression)
		{
			Func<IReportDataSourceAccessor, object> right = this._expressionStack.Pop();
			Func<IReportDataSourceAccessor, object> left = this._expressionStack.Pop();
			this._expressionStack.Push((IReportDataSourceAccessor accesor) => DelegateBuilderVisitor.ExclusiveOr<object>(left.Invoke(accesor), right.Invoke(accesor)));
		}
	}
}

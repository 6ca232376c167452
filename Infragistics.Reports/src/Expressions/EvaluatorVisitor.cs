/*
 * Turns a parsed report expression tree into a System.Linq.Expressions lambda, compiles it and
 * runs it against the context's data source accessor. Each VisitLeave pops the lambdas pushed for
 * its operands and pushes one combined lambda, so a well-formed expression ends with exactly one
 * lambda on the stack. Every lambda is built over the parameter on top of the parameter stack:
 * Evaluate pushes an accessor parameter, BuildLambda pushes an item parameter, and aggregate calls
 * push an object parameter for their body. Evaluate checks the context's value and evaluator
 * caches first and records failures in the error manager instead of throwing. Control characters
 * are stripped from string and char results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Infragistics.Reports.Expressions
{
	/// <summary>
	/// This class implements the Visitor Pattern using the ExpressionVisitorBase class.
	/// </summary>
	internal class EvaluatorVisitor : ExpressionVisitorBase
	{
		/// <summary>
		/// Characters below Space are treated as control characters, except these three, which
		/// IsControlCharacter keeps.
		/// </summary>
		private const char Space = ' ';
		private const char Enter = '\n';
		private const char LineFeed = '\r';
		private const char Tab = '\t';

		/// <summary>
		/// Partial results: each visited node's value as a lambda over the current top parameter,
		/// consumed by the parent node's VisitLeave.
		/// </summary>
		private readonly Stack<LambdaExpression> _lambdaStack;
		/// <summary>
		/// The top entry is the parameter every newly built lambda binds, so pushing or popping
		/// here changes what later nodes are built over.
		/// </summary>
		private readonly Stack<ParameterExpression> _parameterStack;
        /// <summary>
        /// Saves the enclosing _accessingMember value so nested member accesses restore it on
        /// leave.
        /// </summary>
        private readonly Stack<bool> _accessingMemberStack;
		private readonly IEvaluationContext _context;
		private readonly ErrorManager _errorManager;
        /// <summary>
        /// True while inside a member access, where identifiers become member lookups on the parent
        /// value instead of type names.
        /// </summary>
        private bool _accessingMember;

		/// <summary>
		/// Initializes a new instance of the EvaluatorVisitor class.
		/// </summary>
		/// <param name="context">Report context</param>
		/// <param name="errorManager">Error manager</param>
		internal EvaluatorVisitor(IEvaluationContext context, ErrorManager errorManager)
		{
			DataContract.NotNull(context, "context");
			DataContract.NotNull(context.ExpressionCache, "context.ExpressionCache");
			DataContract.NotNull(errorManager, "errorManager");

			_context = context;
			_errorManager = errorManager;
			_lambdaStack = new Stack<LambdaExpression>();
			_parameterStack = new Stack<ParameterExpression>();
			_accessingMemberStack = new Stack<bool>();
		}

		/// <summary>
		/// Evaluate the specified expression
		/// </summary>
		/// <param name="expression">Expression to evaluate</param>
		/// <returns>The result of the specified expression evaluation</returns>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Needed so that the whole application doesn't crash if anything goes wrong while evaluating")]
		internal EvaluationResult Evaluate(Expression expression)
		{
			object result;

			// A cached value skips building and running entirely; the returned Errors is whatever
			// the error manager already holds.
			if (!this._context.TryGetCachedValue(expression, out result))
			{
				Func<IReportDataSourceAccessor, object> evaluator;

				// Compiled evaluators are cached per expression, so the tree is only visited and
				// compiled on a miss.
				if (!this._context.TryGetCachedEvaluator(expression, out evaluator))
				{
					try
					{
						// Root parameter: the compiled delegate takes the data source accessor,
						// which is passed in at run time below.
						_parameterStack.Push(System.Linq.Expressions.Expression.Parameter(typeof(IReportDataSourceAccessor), "accesor"));
						expression.Accept(this);

						// A count other than one means operands were left over or missing, so no
						// single lambda represents the whole expression.
						if (_lambdaStack.Count != 1)
						{
							result = SR.ExpressionsErrorResult;
							_errorManager.Errors.Add(new ExpressionError(SR.UnexpectedEndStackErrorMsg));
						}
					}
					catch (Exception ex)
					{
						result = SR.ExpressionsErrorResult;
						_errorManager.Errors.Add(new ExpressionError(ex.Message, ex));
					}

					// Any error in the manager, including ones recorded before this call, prevents
					// compiling and caching.
					if (_errorManager.Errors.Count == 0)
					{
						LambdaExpression lambda = this._lambdaStack.Pop();
						// The 'as' yields null when the compiled delegate isn't usable as
						// Func<IReportDataSourceAccessor, object>, which is reported as a build
						// error below.
						evaluator = lambda.Compile() as Func<IReportDataSourceAccessor, object>;

						if (evaluator != null)
						{
							_context.AddCachedEvaluator(expression, evaluator);
						}
						else
						{
							result = SR.ExpressionsErrorResult;
							_errorManager.Errors.Add(new ExpressionError(SR.ExpressionEvaluatorBuildErrorMsg));
						}
					}
				}

				// The evaluator is either the cached one or the one just compiled; it is run
				// against the current accessor.
				if (_errorManager.Errors.Count == 0 && evaluator != null)
				{
					try
					{
						// Exceptions thrown while running the evaluator become an error result
						// instead of propagating.
						result = CheckValue(evaluator(_context.DataSourceAccessor));
					}
					catch (Exception ex)
					{
						result = SR.ExpressionsErrorResult;
						_errorManager.Errors.Add(new ExpressionError(ex.Message, ex));
					}
				}
			}

			return new EvaluationResult { Value = result, Errors = _errorManager.Errors };
		}

		#region Visitor Pattern Implementation

		/// <summary>
		/// Visit anIntegerLiteral
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(IntegerLiteral expression)
		{
			// Literals push a lambda that ignores its parameter and returns the boxed value; the
			// other literal visits below do the same.
			this.ResolveConstant(expression);
		}

		/// <summary>
		/// Visit a DoubleLiteral expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(DoubleLiteral expression)
		{
			this.ResolveConstant(expression);
		}

		/// <summary>
		/// Visit a BooleanLiteral expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(BooleanLiteral expression)
		{
			this.ResolveConstant(expression);
		}

		/// <summary>
		/// Visit a CharacterLiteral expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(CharacterLiteral expression)
		{
			this.ResolveConstant(expression);
		}

		/// <summary>
		/// Visit a String Literal expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(StringLiteral expression)
		{
			this.ResolveConstant(expression);
		}

		/// <summary>
		/// Visit a NegationExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(NegationExpression expression)
		{
			// Unary operators replace the single top lambda with a call to the helper method on
			// its value.
			ResolveUnary(EvaluatorHelper.NegateMethod);
		}

		/// <summary>
		/// Visit a NotExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(NotExpression expression)
		{
			ResolveUnary(EvaluatorHelper.NotMethod);
		}

		/// <summary>
		/// Visit an AddExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(AddExpression expression)
		{
			// Binary operators consume the two top lambdas, the right operand being on top.
			ResolveBinary(EvaluatorHelper.AddMethod, false);
		}

		/// <summary>
		/// Visit a SubstractExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(SubstractExpression expression)
		{
			ResolveBinary(EvaluatorHelper.SubtractMethod, false);
		}

		/// <summary>
		/// Visit a MultiplyExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(MultiplyExpression expression)
		{
			ResolveBinary(EvaluatorHelper.MultiplyMethod, false);
		}

		/// <summary>
		/// Visit a DivideExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(DivideExpression expression)
		{
			// The integer division operator selects the integral helper; anything else, including
			// a null expression, uses ordinary division.
			ResolveBinary(expression != null && expression.Operator == Operators.IntegerDivision ? EvaluatorHelper.IntegralDivideMethod : EvaluatorHelper.DivideMethod, false);
		}

		/// <summary>
		/// Visit a ModulusExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(ModulusExpression expression)
		{
			ResolveBinary(EvaluatorHelper.ModuloMethod, false);
		}

		/// <summary>
		/// Visit a LeftShiftExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(LeftShiftExpression expression)
		{
			ResolveBinary(EvaluatorHelper.LeftShiftMethod, false);
		}

		/// <summary>
		/// Visit a RightShiftExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(RightShiftExpression expression)
		{
			ResolveBinary(EvaluatorHelper.RightShiftMethod, false);
		}

		/// <summary>
		/// Visit a EqualExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(EqualExpression expression)
		{
			ResolveBinary(EvaluatorHelper.EqualMethod, false);
		}

		/// <summary>
		/// Visit a DifferentExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(DifferentExpression expression)
		{
			ResolveBinary(EvaluatorHelper.NotEqualMethod, false);
		}

		/// <summary>
		/// Visit a EqualOrGreaterThanExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(EqualOrGreaterThanExpression expression)
		{
			ResolveBinary(EvaluatorHelper.GreaterThanOrEqualMethod, false);
		}

		/// <summary>
		/// Visit EqualOrLessThanExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(EqualOrLessThanExpression expression)
		{
			ResolveBinary(EvaluatorHelper.LessThanOrEqualMethod, false);
		}

		/// <summary>
		/// Visit a GreaterThanExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(GreaterThanExpression expression)
		{
			ResolveBinary(EvaluatorHelper.GreaterThanMethod, false);
		}

		/// <summary>
		/// Visit LessThanExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(LessThanExpression expression)
		{
			ResolveBinary(EvaluatorHelper.LessThanMethod, false);
		}

		/// <summary>
		/// Visit an AndExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(AndExpression expression)
		{
			DataContract.NotNull(expression, "expression");
			
			// Short-circuit forms pass compiled operand delegates, so the helper decides whether
			// the right operand is ever run.
			if (expression.ShortCircuit)
			{
				this.ResolveBinary(EvaluatorHelper.LazyAndMethod, true);
			}
			else
			{
				this.ResolveBinary(EvaluatorHelper.AndMethod, false);
			}
		}

		/// <summary>
		/// Visit an OrExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(OrExpression expression)
		{
			DataContract.NotNull(expression, "expression");

			if (expression.ShortCircuit)
			{
				this.ResolveBinary(EvaluatorHelper.LazyOrMethod, true);
			}
			else
			{
				this.ResolveBinary(EvaluatorHelper.OrMethod, false);
			}
		}

		/// <summary>
		/// Visit a XorExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(XorExpression expression)
		{
			ResolveBinary(EvaluatorHelper.XorMethod, false);
		}

		/// <summary>
		/// Visit a LikeExpression expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(LikeExpression expression)
		{
			ResolveBinary(EvaluatorHelper.LikeMethod, false);
		}

        /// <summary>
        /// Visit an IsExpression expression
        /// </summary>
        /// <param name="expression"></param>
        public override void VisitLeave(IsExpression expression)
        {
            ResolveBinary(EvaluatorHelper.IsMethod, false);
        }

		/// <summary>
		/// Visit Member Access expression
		/// </summary>
		/// <param name="expression"></param>
        public override void VisitEnter(MemberAccessExpression expression)
		{
            // Saving the outer flag lets a member access nested inside another restore the correct
            // state when it ends.
            _accessingMemberStack.Push(_accessingMember);
            _accessingMember = true;
        }

		/// <summary>
		/// Leave member access expression
		/// </summary>
		/// <param name="expression"></param>
        public override void VisitLeave(MemberAccessExpression expression)
        {
            // An empty save stack restores false.
            _accessingMember = _accessingMemberStack.Any() && _accessingMemberStack.Pop();
        }

		/// <summary>
		/// Visit an identifier expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(IdentifierLiteral expression)
		{
			// Inside a member access the identifier becomes a lookup by name on the value of the
			// top lambda.
			if (_accessingMember && expression != null)
			{
				ResolveMember(expression.Value);
			}
			else if (expression != null)
			{
				// Outside a member access only identifiers that parse as a type push a lambda; any
				// other identifier pushes nothing.
				if (ReflectionTypeHelper.Instance.ParseType(expression.Value) != null)
				{
					ResolveType(expression.Value);
				}
			}
		}

		/// <summary>
		/// Visit function call expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitEnter(FunctionCallExpression expression)
		{
			if (expression != null && expression.IsAggregate)
			{
				// The aggregate's body lambdas are built over an object parameter for the current
				// item rather than the enclosing parameter.
				_parameterStack.Push(System.Linq.Expressions.Expression.Parameter(typeof(object), "currentItem"));

				if (expression.Scope != null)
				{
					// The scope is set before the call's children are visited and cleared again in
					// VisitLeave.
					this._context.SetAggregateScope(expression.Scope);
				}
			}
		}

		/// <summary>
		/// Visit a function call expression
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(FunctionCallExpression expression)
		{
			if (expression != null && expression.IsAggregate)
			{
				if (expression.Scope != null)
				{
					// With a scope the top lambda is discarded, so the lambda beneath it is the
					// one ResolveAggregate compiles.
					_lambdaStack.Pop(); // scopesLambda
				}

				// Popping before ResolveAggregate makes the aggregate call bind the enclosing
				// parameter instead of the current item.
				_parameterStack.Pop(); // currentItem
				ResolveAggregate(expression);

				if (expression.Scope != null)
				{
					this._context.UnsetAggregateScope();
				}
			}
			else
			{
				ResolveCall(expression);
			}
		}

		/// <summary>
		/// Visit context expression.
		/// </summary>
		/// <param name="expression"></param>
		public override void VisitLeave(ContextExpression expression)
		{
			// The default lambda returns its parameter unchanged; it is kept when the expression
			// is null.
			LambdaExpression lambda = System.Linq.Expressions.Expression.Lambda(_parameterStack.Peek(), _parameterStack.Peek());

			if (expression != null)
			{
				ContextScope context = expression.Scope;

				if (context == ContextScope.Fields)
				{
					lambda = System.Linq.Expressions.Expression.Lambda(_parameterStack.Peek(), _parameterStack.Peek());
				}
				else
				{
					// Items for other scopes are fetched while the tree is visited and embedded as
					// a constant, so a cached evaluator keeps returning those same items.
					ConstantExpression scopesExpression = System.Linq.Expressions.Expression.Constant(this._context.GetScopeItems(expression.Scope));
					lambda = System.Linq.Expressions.Expression.Lambda(scopesExpression, _parameterStack.Peek());
				}
			}

			_lambdaStack.Push(lambda);
		}
		#endregion

		/// <summary>
		/// Builds a lambda over an item parameter (or the grouping type when isOverGrouping)
		/// without compiling it; on a stack mismatch it records an error, clears the lambda stack
		/// and returns null.
		/// </summary>
		internal LambdaExpression BuildLambda(Expression expression, Type parameterType, Type groupingType, bool isOverGrouping)
		{
			_parameterStack.Push(System.Linq.Expressions.Expression.Parameter(isOverGrouping ? groupingType : parameterType, "item"));

			expression.Accept(this);

			if (_lambdaStack.Count != 1)
			{
				_errorManager.Errors.Add(new ExpressionError(SR.UnexpectedEndStackErrorMsg));
				_lambdaStack.Clear();
				return null;
			}

			return _lambdaStack.Pop();
		}

		/// <summary>
		/// Used internally to evaluate a function call expression
		/// </summary>
		/// <param name="expression">The function call expression</param>
		/// <returns>Returns the evaluation result</returns>
		internal object EndEvaluate(FunctionCallExpression expression)
		{
			// Delegates to Evaluate, so caching and error handling are the same as for any
			// expression.
			return this.Evaluate(expression);
		}

		/// <summary>
		/// Strings lose their control characters and a control char becomes an empty string; null
		/// and all other values pass through unchanged.
		/// </summary>
		protected static object CheckValue(object value)
		{
			if (value != null)
			{
				if (ReflectionTypeHelper.IsOfType<string>(value.GetType()))
				{
					value = GetCleanString((string)value);
				}
				else if (ReflectionTypeHelper.IsOfType<char>(value.GetType()) && IsControlCharacter((char)value))
				{
					value = string.Empty;
				}
			}

			return value;
		}

		protected static string GetCleanString(string value)
		{
			StringBuilder result = new StringBuilder(value.Length);

			foreach (char c in value)
			{
				if (!IsControlCharacter(c))
				{
					result.Append(c);
				}
			}

			return result.ToString();
		}

		/// <summary>
		/// True only for codes below 0x20 other than the three kept ones; for example '\0' is true
		/// while '\t' and ' ' are false.
		/// </summary>
		protected static bool IsControlCharacter(char c)
		{
			return c < Space && 
				(c != Enter && c != LineFeed && c != Tab);
		}

		private void ResolveConstant<T>(Literal<T> expression)
		{
			// The conversion boxes value types so every node lambda has an object-typed body that
			// helper methods can accept.
			this._lambdaStack.Push(System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Constant(expression.Value), typeof(object)), _parameterStack.Peek()));
		}

		private void ResolveUnary(MethodInfo methodInfo)
		{
			// The operand's body is inlined into the new lambda instead of invoked; this works
			// because all bodies use the same top parameter object.
			LambdaExpression operand = this._lambdaStack.Pop();
			UnaryExpression convertedOperand = System.Linq.Expressions.Expression.Convert(operand.Body, typeof(object));
			LambdaExpression lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Call(methodInfo, convertedOperand), typeof(object)), _parameterStack.Peek());
			this._lambdaStack.Push(lambda);
		}

		private void ResolveBinary(MethodInfo methodInfo, bool lazy)
		{
			// For a - b, b was pushed last, so firstExpression holds b and secondExpression holds
			// a; the calls below pass a before b.
			LambdaExpression firstExpression = this._lambdaStack.Pop();
			LambdaExpression secondExpression = this._lambdaStack.Pop();

			if (lazy)
			{
				// Each operand is compiled into its own delegate and passed as a constant together
				// with the current parameter, letting the helper invoke them with that argument
				// when needed.
				ConstantExpression firstSource = System.Linq.Expressions.Expression.Constant(secondExpression.Compile());
				ConstantExpression secondSource = System.Linq.Expressions.Expression.Constant(firstExpression.Compile());
				LambdaExpression lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Call(methodInfo, firstSource, secondSource, _parameterStack.Peek()), typeof(object)), _parameterStack.Peek());
				this._lambdaStack.Push(lambda);
			}
			else
			{
				// Non-lazy operands are inlined, so both are always evaluated before the helper is
				// called.
				UnaryExpression convertedFirstOperand = System.Linq.Expressions.Expression.Convert(secondExpression.Body, typeof(object));
				UnaryExpression convertedSecondOperand = System.Linq.Expressions.Expression.Convert(firstExpression.Body, typeof(object));
				LambdaExpression lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Call(methodInfo, convertedFirstOperand, convertedSecondOperand), typeof(object)), _parameterStack.Peek());
				this._lambdaStack.Push(lambda);
			}

		}

		private void ResolveMember(string memberName)
        {
			// The parent value is popped and the member is resolved by name at run time through
			// the accessor helper.
			System.Linq.Expressions.Expression parentExpression = this._lambdaStack.Pop().Body;
			MethodCallExpression obj = System.Linq.Expressions.Expression.Call(EvaluatorHelper.AccessorMethod, System.Linq.Expressions.Expression.Convert(parentExpression, typeof(object)), System.Linq.Expressions.Expression.Constant(memberName));
			LambdaExpression lambda = System.Linq.Expressions.Expression.Lambda(obj, _parameterStack.Peek());
			this._lambdaStack.Push(lambda);
		}

		private void ResolveType(string typeName)
		{
			// The type is parsed again here and embedded as a constant Type value.
			LambdaExpression lambda = System.Linq.Expressions.Expression.Lambda(System.Linq.Expressions.Expression.Constant(ReflectionTypeHelper.Instance.ParseType(typeName)), _parameterStack.Peek());
			this._lambdaStack.Push(lambda);
		}

		private void ResolveCall(FunctionCallExpression expression)
		{
			if (expression != null)
			{
				// Arguments are on top, last one uppermost; for f(x, y) the pops give y then x,
				// and Reverse restores x, y. ToArray forces the pops now, before the instance pop
				// below, since Select alone is deferred.
				IEnumerable<System.Linq.Expressions.Expression> args = expression.Arguments == null || expression.Arguments.Arguments == null ? Enumerable.Empty<System.Linq.Expressions.Expression>() : expression.Arguments.Arguments.Select(x => this._lambdaStack.Pop().Body).Reverse().ToArray();

				if (expression.PrimaryExpression != null)
				{
					// The instance was pushed before the arguments, so it is popped only after
					// them.
					System.Linq.Expressions.Expression instanceExpr = this._lambdaStack.Pop().Body;
					// At run time the helper receives the instance, the function name and the
					// arguments as an object array.
					MethodCallExpression methodCall = System.Linq.Expressions.Expression.Call(EvaluatorHelper.CallerMethod, instanceExpr, System.Linq.Expressions.Expression.Constant(expression.FunctionName.Value), System.Linq.Expressions.Expression.NewArrayInit(typeof(object), args));
                    this._lambdaStack.Push(System.Linq.Expressions.Expression.Lambda(methodCall, _parameterStack.Peek()));
				}
				else
				{
					// Without an instance the function is looked up by name alone.
					MethodCallExpression methodCall = System.Linq.Expressions.Expression.Call(EvaluatorHelper.EvaluatorMethod, System.Linq.Expressions.Expression.Constant(expression.FunctionName.Value), System.Linq.Expressions.Expression.NewArrayInit(typeof(object), args));
                    this._lambdaStack.Push(System.Linq.Expressions.Expression.Lambda(methodCall, _parameterStack.Peek()));
				}
			}
		}

		private void ResolveAggregate(FunctionCallExpression expression)
		{
			// The body was built over the object item parameter, hence the Func<object, object>
			// cast; 'as' gives null if the compiled delegate doesn't match.
			Func<object, object> compiledLambda = this._lambdaStack.Pop().Compile() as Func<object, object>;
			// The accessor root parameter selects AggregatorMethod; any other parameter, such as
			// an item, grouping or outer aggregate item, selects Aggregator2Method.
			MethodCallExpression methodCall = System.Linq.Expressions.Expression.Call(
				this._parameterStack.Peek().Type == typeof(IReportDataSourceAccessor) ? EvaluatorHelper.AggregatorMethod : EvaluatorHelper.Aggregator2Method,
				this._parameterStack.Peek(), 
				System.Linq.Expressions.Expression.Constant(expression), 
				System.Linq.Expressions.Expression.Constant(compiledLambda));
			// The resulting lambda binds the enclosing parameter, so the aggregate fits in its
			// parent like any other operand.
			this._lambdaStack.Push(System.Linq.Expressions.Expression.Lambda(methodCall, _parameterStack.Peek()));
		}
	}
}

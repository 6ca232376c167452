/*
 * Rebuilds an expression tree so that a field member access standing outside any aggregate call is
 * wrapped in an aggregate First call. As Accept walks the tree, each VisitLeave pops the already
 * rebuilt children from a shared stack and pushes one new node, so after the root is left the
 * stack holds the rebuilt tree, which Visit pops. A counter raised in VisitEnter and lowered in
 * VisitLeave of aggregate calls tells a member access whether it already sits inside one. Literals
 * and member accesses are pushed as they are; other nodes are copied with their ResultType and
 * operator options.
 */
using System.Collections.Generic;


namespace Infragistics.Reports.Expressions
{
	/// <summary>
	/// One instance holds the stack and counter for a walk; each handler relies on every child
	/// having pushed exactly one entry before the parent is left.
	/// </summary>
	internal class AggregateInjectorMemberAccessVisitor : ExpressionVisitorBase
	{
		/// <summary>
		/// Rebuilt subtrees waiting for their parent; a parent's VisitLeave pops its children in
		/// reverse order of visiting.
		/// </summary>
		private readonly Stack<Expression> _newExpressionStack;
		/// <summary>
		/// Depth of aggregate calls currently entered; for Sum(Max(Fields.X)) it is 2 while
		/// Fields.X is left, so that access stays unwrapped.
		/// </summary>
		private int _inAggregateFunction;

		internal AggregateInjectorMemberAccessVisitor()
		{
			_newExpressionStack = new Stack<Expression>();
			_inAggregateFunction = 0;
		}

		internal Expression Visit(Expression expression)
		{
			DataContract.NotNull(expression, "expression");

			expression.Accept(this);
			// If nothing was pushed, as with a root of a kind this class does not override, the
			// input expression itself is returned.
			if (_newExpressionStack.Count > 0)
			{
				return _newExpressionStack.Pop();
			}
			return expression;
		}

		#region VisitLeave
		/// <summary>
		/// Literals have no children, so each is reused as is and pushed as a finished subtree.
		/// </summary>
		public override void VisitLeave(IntegerLiteral expression)
		{
			_newExpressionStack.Push(expression);
		}

		public override void VisitLeave(DoubleLiteral expression)
		{
			_newExpressionStack.Push(expression);
		}

		public override void VisitLeave(BooleanLiteral expression)
		{
			_newExpressionStack.Push(expression);
		}


		public override void VisitLeave(CharacterLiteral expression)
		{
			_newExpressionStack.Push(expression);
		}


		public override void VisitLeave(StringLiteral expression)
		{
			_newExpressionStack.Push(expression);
		}


		/// <summary>
		/// A count rather than a flag keeps nested aggregates correct: leaving an inner aggregate
		/// must not mark the outer one as left.
		/// </summary>
		public override void VisitEnter(FunctionCallExpression expression)
		{
			DataContract.NotNull(expression, "expession");

			if (expression.IsAggregate)
			{
				_inAggregateFunction++;
			}
		}

		public override void VisitLeave(FunctionCallExpression expression)
		{
			DataContract.NotNull(expression, "expession");

			if (expression.IsAggregate)
			{
				// Lowering here is safe because the arguments, whose member accesses read the
				// counter, have already been left.
				_inAggregateFunction--;
			}
			// The argument list is popped before the primary expression because it was pushed
			// after it; each pop is skipped when the original node lacks that part, keeping the
			// stack balanced.
			ArgumentList arguments = expression.Arguments != null ? _newExpressionStack.Pop() as ArgumentList : null;
			Expression primaryExpression = expression.PrimaryExpression != null ? _newExpressionStack.Pop() : null;

			// A new node is built rather than changing the original, copying name, aggregate flag,
			// scope and result type onto the rebuilt children.
			FunctionCallExpression functionExpression = new FunctionCallExpression
			                              	{
			                              		PrimaryExpression = primaryExpression,
			                              		FunctionName = expression.FunctionName,
			                              		IsAggregate = expression.IsAggregate,
			                              		Arguments = arguments,
												Scope = expression.Scope,
			                              		ResultType = expression.ResultType
			                              	};
			_newExpressionStack.Push(functionExpression);
		}


		public override void VisitLeave(ArgumentList expression)
		{
			DataContract.NotNull(expression, "expession");
			
			ArgumentList arguments = new ArgumentList();
			// With arguments a, b, c pushed in that order the pops give c, b, a, and inserting
			// each at index 0 yields a, b, c again; the count comes from the original list, so
			// each argument must have pushed exactly one entry.
			for (int i = 0; i < expression.Arguments.Count; i++)
			{
				//we reverse the order so we can revert
				arguments.Arguments.Insert(0, _newExpressionStack.Pop());
			}

			_newExpressionStack.Push(arguments);
		}


		public override void VisitLeave(NegationExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			
			// Negation has one operand, so a single pop gives its rebuilt operand.
			Expression operand = _newExpressionStack.Pop();
			NegationExpression resultExpression = new NegationExpression
			                                      	{
			                                      		InternalExpression = operand,
			                                      		ResultType = expression.ResultType
			                                      	};
			_newExpressionStack.Push(resultExpression);
		}

		public override void VisitLeave(MemberAccessExpression expression)
		{
			DataContract.NotNull(expression, "expession");

			// A member access is wrapped only outside every aggregate call and when its inner
			// expression is a ContextExpression with Fields scope; e.g. Fields.Price alone becomes
			// First(Fields.Price), while inside Sum it stays as written.
			bool inAggregateFunction = _inAggregateFunction > 0;
			ContextExpression innerExpression = expression.InnerExpression as ContextExpression;

			if (!inAggregateFunction && innerExpression != null && innerExpression.Scope == ContextScope.Fields)
			{
				ArgumentList arguments = new ArgumentList();
				// The original member access is the single argument; nothing is popped for it
				// because its inner context expression pushes nothing.
				arguments.Add(expression);

				FunctionCallExpression functionCallExpression = (FunctionCallExpression)AstBuilder.BuildFunctionCall(new IdentifierLiteral { Value = "First" }, arguments);
				// The call is marked aggregate and given the member's result type, so it yields
				// the same type as the access it replaces.
				functionCallExpression.IsAggregate = true;
			
				functionCallExpression.ResultType = expression.ResultType;
				_newExpressionStack.Push(functionCallExpression);
			}
			else
			{
				// Other member accesses are kept whole as leaves, again with no pop for their
				// inner expression.
				_newExpressionStack.Push(expression);
			}
		}


		/// <summary>
		/// Each binary handler creates an empty node of the same kind, carrying over the result
		/// type and any operator options, and lets VisitBinary fill in the rebuilt operands.
		/// </summary>
		public override void VisitLeave(EqualExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new EqualExpression{ResultType = expression.ResultType});
		}

		public override void VisitLeave(DifferentExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new DifferentExpression { ResultType = expression.ResultType });
		}


		public override void VisitLeave(EqualOrGreaterThanExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new EqualOrGreaterThanExpression { ResultType = expression.ResultType });
		}


		public override void VisitLeave(EqualOrLessThanExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new EqualOrLessThanExpression { ResultType = expression.ResultType });
		}

		public override void VisitLeave(GreaterThanExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new GreaterThanExpression { ResultType = expression.ResultType });
		}

		public override void VisitLeave(LessThanExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new LessThanExpression { ResultType = expression.ResultType });
		}

		public override void VisitLeave(AddExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new AddExpression { ResultType = expression.ResultType });
		}


		public override void VisitLeave(SubstractExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new SubstractExpression { ResultType = expression.ResultType });
		}


		public override void VisitLeave(MultiplyExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new MultiplyExpression { ResultType = expression.ResultType });
		}

		public override void VisitLeave(DivideExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			// The integer-division choice is carried over through the constructor argument,
			// derived from the original Operator.
			VisitBinary(new DivideExpression(expression.Operator == Operators.IntegerDivision) { ResultType = expression.ResultType });
		}

		public override void VisitLeave(ModulusExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new ModulusExpression { ResultType = expression.ResultType });
		}

		public override void VisitLeave(LeftShiftExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new LeftShiftExpression { ResultType = expression.ResultType });
		}

		public override void VisitLeave(RightShiftExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new RightShiftExpression { ResultType = expression.ResultType });
		}

		public override void VisitLeave(LikeExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new LikeExpression { ResultType = expression.ResultType });
		}

		public override void VisitLeave(IsExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new IsExpression { ResultType = expression.ResultType });
		}


		public override void VisitLeave(AndExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			// ShortCircuit is copied so the rebuilt And keeps the same setting; Or below does the
			// same.
			VisitBinary(new AndExpression { ShortCircuit = expression.ShortCircuit, ResultType = expression.ResultType });
		}


		public override void VisitLeave(OrExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new OrExpression { ShortCircuit = expression.ShortCircuit, ResultType = expression.ResultType });
		}


		public override void VisitLeave(XorExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			VisitBinary(new XorExpression { ResultType = expression.ResultType });
		}

		public override void VisitLeave(NotExpression expression)
		{
			DataContract.NotNull(expression, "expession");
			// Not takes one operand, popped the same way as for negation.
			Expression operand = _newExpressionStack.Pop();
			NotExpression resultExpression = new NotExpression
				                                      	{
				                                      		InternalExpression = operand,
				                                      		ResultType = expression.ResultType
				                                      	};
			_newExpressionStack.Push(resultExpression);
		}

		#endregion

		/// <summary>
		/// The right operand was pushed last, so it is popped first: for a - b the stack ends with
		/// [a, b], giving right b and left a.
		/// </summary>
		private void VisitBinary(BinaryExpression expression)
		{
			Expression rightOperand = _newExpressionStack.Pop();
			Expression leftOperand = _newExpressionStack.Pop();

			expression.LeftOperand = leftOperand;
			expression.RightOperand = rightOperand;

			_newExpressionStack.Push(expression);
		}
	}
}

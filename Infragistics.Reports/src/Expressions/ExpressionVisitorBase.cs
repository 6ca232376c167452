/*
 * Supplies empty VisitEnter and VisitLeave methods for each expression node kind, so a derived
 * visitor overrides only the kinds it needs and all other nodes pass through with no effect. The
 * derived visitors in this document rely on VisitEnter running before a node's children and
 * VisitLeave after them: AggregateInjectorMemberAccessVisitor raises its counter on enter and
 * rebuilds from its stack on leave. The methods are public virtual so they serve both the visitor
 * interfaces and overriding.
 */
namespace Infragistics.Reports.Expressions
{
	/// <summary>
	/// Base TreeWalker class that implements IExpressionVisitor, and offer virtual implementations of standard expressions.
	/// </summary>
	internal class ExpressionVisitorBase : IExpressionVisitor,
		IVisitor<IntegerLiteral>, 
		IVisitor<DoubleLiteral>, 
		IVisitor<BooleanLiteral>, 
		IVisitor<IdentifierLiteral>, 
		IVisitor<ContextExpression>,
		IVisitor<CharacterLiteral>,
		IVisitor<StringLiteral>,
		IVisitor<FunctionCallExpression>,
		IVisitor<ArgumentList>,
		IVisitor<NegationExpression>,
		IVisitor<MemberAccessExpression>,
		IVisitor<EqualExpression>,
		IVisitor<DifferentExpression>,
		IVisitor<EqualOrGreaterThanExpression>,
		IVisitor<EqualOrLessThanExpression>,
		IVisitor<GreaterThanExpression>,
		IVisitor<LessThanExpression>,
		IVisitor<AddExpression>,
		IVisitor<SubstractExpression>,
		IVisitor<MultiplyExpression>,
		IVisitor<DivideExpression>,
		IVisitor<ModulusExpression>,
		IVisitor<LeftShiftExpression>,
		IVisitor<RightShiftExpression>,
		IVisitor<LikeExpression>,
		IVisitor<IsExpression>,
		IVisitor<AndExpression>,
		IVisitor<OrExpression>,
		IVisitor<XorExpression>,
		IVisitor<NotExpression>
	{
		#region VisitEnter


		/// <summary>
		/// Empty so that entering a literal has no effect unless overridden; neither derived
		/// visitor here overrides literal enters.
		/// </summary>
		public virtual void VisitEnter(IntegerLiteral expression)
		{
		}


		public virtual void VisitEnter(DoubleLiteral expression)
		{
		}


		public virtual void VisitEnter(BooleanLiteral expression)
		{
		}


		/// <summary>
		/// Identifier literals are not overridden by the aggregate injector, so entering or leaving
		/// one changes none of its state.
		/// </summary>
		public virtual void VisitEnter(IdentifierLiteral expression)
		{
		}


		/// <summary>
		/// Context expressions keep the default too; the injector reads their Scope only from the
		/// parent member access.
		/// </summary>
		public virtual void VisitEnter(ContextExpression expression)
		{
		}


		public virtual void VisitEnter(CharacterLiteral expression)
		{
		}


		public virtual void VisitEnter(StringLiteral expression)
		{
		}

		/// <summary>
		/// Overridden by both derived visitors: the collector records aggregate calls here and the
		/// injector raises its depth counter.
		/// </summary>
		public virtual void VisitEnter(FunctionCallExpression expression)
		{
		}

		public virtual void VisitEnter(ArgumentList expression)
		{
		}

		public virtual void VisitEnter(NegationExpression expression)
		{
		}

		/// <summary>
		/// Entering a member access does nothing by default; the injector decides on wrapping only
		/// on leave.
		/// </summary>
		public virtual void VisitEnter(MemberAccessExpression expression)
		{
		}


		public virtual void VisitEnter(EqualExpression expression)
		{
		}


		public virtual void VisitEnter(DifferentExpression expression)
		{
		}


		public virtual void VisitEnter(EqualOrGreaterThanExpression expression)
		{
		}

		public virtual void VisitEnter(EqualOrLessThanExpression expression)
		{
		}

		public virtual void VisitEnter(GreaterThanExpression expression)
		{
		}

		public virtual void VisitEnter(LessThanExpression expression)
		{
		}

		public virtual void VisitEnter(AddExpression expression)
		{
		}


		public virtual void VisitEnter(SubstractExpression expression)
		{
		}


		public virtual void VisitEnter(MultiplyExpression expression)
		{
		}

		public virtual void VisitEnter(DivideExpression expression)
		{
		}

		public virtual void VisitEnter(ModulusExpression expression)
		{
		}

		public virtual void VisitEnter(AndExpression expression)
		{
		}


		public virtual void VisitEnter(OrExpression expression)
		{
		}


		public virtual void VisitEnter(XorExpression expression)
		{
		}


		public virtual void VisitEnter(LeftShiftExpression expression)
		{
		}

		public virtual void VisitEnter(RightShiftExpression expression)
		{
		}

		public virtual void VisitEnter(LikeExpression expression)
		{
		}

		public virtual void VisitEnter(IsExpression expression)
		{
		}

		public virtual void VisitEnter(NotExpression expression)
		{
		}
		#endregion

		#region VisitLeave

		/// <summary>
		/// The leave methods are empty as well; the injector overrides most of them to push rebuilt
		/// nodes, while the collector overrides none.
		/// </summary>
		public virtual void VisitLeave(IntegerLiteral expression)
		{
		}

		public virtual void VisitLeave(DoubleLiteral expression)
		{
		}

		public virtual void VisitLeave(BooleanLiteral expression)
		{
		}

		/// <summary>
		/// Left empty and not overridden by the injector, so an identifier pushes nothing onto its
		/// stack.
		/// </summary>
		public virtual void VisitLeave(IdentifierLiteral expression)
		{
		}

		/// <summary>
		/// The same holds for context expressions, which is why a member access over one is pushed
		/// without popping.
		/// </summary>
		public virtual void VisitLeave(ContextExpression expression)
		{
		}

		public virtual void VisitLeave(CharacterLiteral expression)
		{
		}

		public virtual void VisitLeave(StringLiteral expression)
		{
		}

		/// <summary>
		/// The injector's override pops the rebuilt argument list and primary expression here and
		/// pushes a new call.
		/// </summary>
		public virtual void VisitLeave(FunctionCallExpression expression)
		{
		}

		public virtual void VisitLeave(ArgumentList expression)
		{
		}

		public virtual void VisitLeave(NegationExpression expression)
		{
		}

		public virtual void VisitLeave(MemberAccessExpression expression)
		{
		}


		/// <summary>
		/// Comparison, arithmetic, shift and logical leaves are overridden by the injector to pop
		/// two operands and push a copy.
		/// </summary>
		public virtual void VisitLeave(EqualExpression expression)
		{
		}


		public virtual void VisitLeave(DifferentExpression expression)
		{
		}


		public virtual void VisitLeave(EqualOrGreaterThanExpression expression)
		{
		}


		public virtual void VisitLeave(EqualOrLessThanExpression expression)
		{
		}


		public virtual void VisitLeave(GreaterThanExpression expression)
		{
		}


		public virtual void VisitLeave(LessThanExpression expression)
		{
		}


		public virtual void VisitLeave(AddExpression expression)
		{
		}


		public virtual void VisitLeave(SubstractExpression expression)
		{
		}


		public virtual void VisitLeave(MultiplyExpression expression)
		{
		}


		public virtual void VisitLeave(DivideExpression expression)
		{
		}


		public virtual void VisitLeave(ModulusExpression expression)
		{
		}


		public virtual void VisitLeave(AndExpression expression)
		{
		}


		public virtual void VisitLeave(OrExpression expression)
		{
		}


		public virtual void VisitLeave(XorExpression expression)
		{
		}


		public virtual void VisitLeave(LeftShiftExpression expression)
		{
		}


		public virtual void VisitLeave(RightShiftExpression expression)
		{
		}

		public virtual void VisitLeave(LikeExpression expression)
		{
		}

		public virtual void VisitLeave(IsExpression expression)
		{
		}

		/// <summary>
		/// Default for Not; the injector replaces it with a one-operand rebuild like the one for
		/// negation.
		/// </summary>
		public virtual void VisitLeave(NotExpression expression)
		{
		}
		#endregion
	}
}

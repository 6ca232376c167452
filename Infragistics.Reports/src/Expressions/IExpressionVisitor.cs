namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Visits the nodes of an expression tree: each node's Accept calls VisitEnter and VisitLeave
    /// of its own type around the visit of its children.
    /// </summary>
    /// <remarks>
    /// A <see cref="ContextExpression"/> is visited through <see cref="IVisitor{ContextExpression}"/>,
    /// which the visitor implements beside this interface.
    /// </remarks>
    internal interface IExpressionVisitor :
        IVisitor<IntegerLiteral>,
        IVisitor<DoubleLiteral>,
        IVisitor<BooleanLiteral>,
        IVisitor<IdentifierLiteral>,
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
    }
}

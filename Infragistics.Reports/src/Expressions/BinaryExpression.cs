/*
 * Common base for two-operand nodes: it holds both operands and the operator, prints as
 * Operator(left, right), and takes its aggregate and post-processing flags from either operand, so
 * both operands must be set before those flags are read. The Create factory maps operator text to
 * the matching node type.
 */
namespace Infragistics.Reports.Expressions
{
    using System.Globalization;
    
    internal abstract class BinaryExpression : Expression
    {
        #region Members

        internal Expression LeftOperand { get; set; }
        internal Operators Operator { get; set; }
        internal Expression RightOperand { get; set; }
		
        internal Expression Parent { get; set; }
        #endregion

        #region Methods

        public override string ToString()
        {
            return Operator + "(" + LeftOperand + ", " + RightOperand + ")";
        }
        #endregion

        #region Factory methods

        /// <summary>
        /// Matching ignores case through invariant upper-casing, so 'and', 'And' and 'AND' all give
        /// AndExpression. The short-circuit words reuse the And and Or classes, with the operator
        /// and the ShortCircuit flag set after the constructor runs. Unknown text such as '^'
        /// throws NotSupportedException.
        /// </summary>
        internal static BinaryExpression Create(string @operator)
        {
            DataContract.NotNull(@operator, "@operator");
            switch (@operator.ToUpper(CultureInfo.InvariantCulture))
            {
                case "=": return new EqualExpression();
                case "<>": return new DifferentExpression();
                case ">=": return new EqualOrGreaterThanExpression();
                case "<=": return new EqualOrLessThanExpression();
                case "<": return new LessThanExpression();
                case ">": return new GreaterThanExpression();
                case "+": return new AddExpression();
                case "-": return new SubstractExpression();
                case "*": return new MultiplyExpression();
                // Both slash forms build the same class; the constructor flag picks Division for
                // '/' and IntegerDivision for '\'.
                case "/": return new DivideExpression(false);
                case "\\": return new DivideExpression(true);
                case "MOD": return new ModulusExpression();
                case "AND": return new AndExpression();
                case "ANDALSO": return new AndExpression { Operator = Operators.AndAlso, ShortCircuit = true };
                case "OR": return new OrExpression();
                case "ORELSE": return new OrExpression { Operator = Operators.OrElse, ShortCircuit = true };
                case "XOR": return new XorExpression();
                case "LIKE": return new LikeExpression();
                case "IS": return new IsExpression();
				case "<<": return new LeftShiftExpression();
				case ">>": return new RightShiftExpression();
                default: throw new System.NotSupportedException();
            }
        } 
        #endregion

        internal override bool ContainsAggregates
        {
            get { return LeftOperand.ContainsAggregates || RightOperand.ContainsAggregates; }
        }

        internal override bool RequiresPostProcessing
        {
            get { return LeftOperand.RequiresPostProcessing || RightOperand.RequiresPostProcessing; }
        }

    }
}

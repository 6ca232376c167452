/*
 * Infers the result type of each node of a parsed expression and reports type errors through the
 * error manager. Literals and member accesses push their type onto the evaluation stack. Each
 * operator's VisitLeave pops its operand types (right first, then left), checks them, pushes the
 * result type and stores it as ResultType. Function calls use two parallel stacks:
 * VisitEnter(FunctionCallExpression) pushes the candidate overloads and a validity flag,
 * VisitLeave(ArgumentList) narrows them to a single overload, and
 * VisitLeave(FunctionCallExpression) replaces them with the return type. Validate runs the
 * traversal and returns the type left on top of the stack.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Infragistics.Reports.Logging;


namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// This implementation of the visitor pattern will check the correctness of the (sub-)expressions types.
    /// </summary>
    /// <remarks>
    /// This visitor implements two stacks. The first stack is used to determine the
    /// correct types for expressions. The second is used to contain the possible method
    /// overloads and is used to select the correct method overload based on the correct
    /// number and type of parameters.
    /// </remarks>
    internal class TypeCheckerVisitor : ExpressionVisitorBase
    {
        /// <summary>
        /// Supplies the function table, the aggregate scope and member type lookup.
        /// </summary>
        private readonly IEvaluationContext _context;
        private readonly ErrorManager _errorManager;
        /// <summary>
        /// Holds one type per sub-expression that is finished but not yet consumed. An operator
        /// pops its operands and pushes its own result, so after a successful traversal the whole
        /// expression's type is on top.
        /// </summary>
        private readonly Stack<IType> _evaluationStack;
        private readonly ITypeHelper _typeHelper;
        /// <summary>
        /// The candidate overload sets for the function calls being resolved, innermost call on
        /// top. An entry is pushed only when a call is found valid.
        /// </summary>
        private readonly Stack<IEnumerable<FunctionCall>> _functionStack = new Stack<IEnumerable<FunctionCall>>();
        /// <summary>
        /// One flag per open function call, telling whether a matching entry exists on
        /// _functionStack that can still be resolved.
        /// </summary>
        private readonly Stack<bool> _validFunctionStack = new Stack<bool>();

        /// <summary>
        /// Initializes a new instance of the <see cref="TypeCheckerVisitor" /> class.
        /// </summary>
        /// <param name="context">The evaluation context.</param>
        /// <param name="errorManager">The error manager.</param>
        public TypeCheckerVisitor(IEvaluationContext context, ErrorManager errorManager)
        {
            DataContract.NotNull(context, "context");
            DataContract.NotNull(errorManager, "errorManager");

            _context = context;
            _errorManager = errorManager;
            _evaluationStack = new Stack<IType>();
            _typeHelper = ReflectionTypeHelper.Instance;
        }

        #region IVisitor Members

        /// <summary>
        /// Visits the integer literal expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitEnter(IntegerLiteral expression)
        {
            DataContract.NotNull(expression, "expression");

            // Integer literals are typed as long, whatever their value.
            _evaluationStack.Push(ReflectionType.GetLongType());
            // ResultType is read back from the stack top, so the node and the stack hold the same
            // type.
            expression.ResultType = _evaluationStack.Peek();
        }

        /// <summary>
        /// Visits the double literal expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitEnter(DoubleLiteral expression)
        {
            DataContract.NotNull(expression, "expression");

            _evaluationStack.Push(ReflectionType.GetDoubleType());
            expression.ResultType = _evaluationStack.Peek();
        }

        /// <summary>
        /// Visits the boolean literal expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitEnter(BooleanLiteral expression)
        {
            DataContract.NotNull(expression, "expression");

            _evaluationStack.Push(ReflectionType.GetBoolType());
            expression.ResultType = _evaluationStack.Peek();
        }


        /// <summary>
        /// Visits the character literal expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitEnter(CharacterLiteral expression)
        {
            DataContract.NotNull(expression, "expression");

            _evaluationStack.Push(ReflectionType.GetCharType());
            expression.ResultType = _evaluationStack.Peek();
        }

        /// <summary>
        /// Visits the string literal expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitEnter(StringLiteral expression)
        {
            DataContract.NotNull(expression, "expression");

            _evaluationStack.Push(ReflectionType.GetStringType());
            expression.ResultType = _evaluationStack.Peek();
        }

        /// <summary>
        /// Visits the function call expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If the expression is a not a custom function call then the validate the operands by
        /// getting the function definition based on the <see cref="EvaluationContext"/>. If there 
        /// are no function defined, push an error.
        /// If the expression is a custom function then get the functions based the type of
        /// expression. If there are defined functions then check the operands. If no functions
        /// are found then push an error.
        /// In both case push a valid function stack. Later <seealso cref="VisitLeave(ArgumentList)"/>
        /// will procced to select the correct function overloads.
        /// </remarks>
        public override void VisitEnter(FunctionCallExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            // Null PrimaryExpression means we have a function call expression.
            // Not a null PrimaryExpression means we have a custom function and we must obtain the
            // CustomMethod list.
            if (expression.PrimaryExpression == null || expression.PrimaryExpression is ContextExpression)
            {
                ICollection<FunctionCall> functionAlias;
                // The key is upper-cased with the invariant culture, so sum and Sum both look up
                // SUM. A name that is known but has no overloads is treated as unknown.
                if (!_context.Functions.TryGetValue(expression.FunctionName.Value.ToUpper(CultureInfo.InvariantCulture), out functionAlias) ||
                    !functionAlias.Any())
                {
                    _errorManager.SemErr(SR.InvalidFunctionErrorMsg(expression.FunctionName.Value));
                    // Only the false flag is pushed, with no _functionStack entry. The later steps
                    // check this flag before touching _functionStack.
                    _validFunctionStack.Push(false);
                    return;
                }

                // Check to see if the scope is being expressed explicitly
                if (expression.IsAggregate &&
                    expression.Scope != null &&
                    !_context.SetAggregateScope(expression.Scope))
                {
                    _errorManager.SemErr(SR.AggregateExpressionReferencesInvalidDataSourceErrorMsg(expression.Scope));
                }
                _functionStack.Push(functionAlias);
                _validFunctionStack.Push(true);
            }
            else
            {
                // The methods are inspected on the ResultType already assigned to the primary
                // expression.
                IEnumerable<CustomFunctionCall> functions =
                    TypeInspector.Instance.InspectMethod(expression.PrimaryExpression.ResultType, expression.FunctionName.Value);
                if (functions.Any())
                {
                    // The custom overloads are cast to FunctionCall so both kinds of call share
                    // the same overload selection.
                    _functionStack.Push(functions.Cast<FunctionCall>());
                    _validFunctionStack.Push(true);
                }
                else
                {
                    _errorManager.SemErr(SR.InvalidFunctionErrorMsg(expression.FunctionName.Value));
                    _validFunctionStack.Push(false);
                }
            }
        }

        /// <summary>
        /// Visits the function call expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If the last function call is valid then just pop the evaluation stack discarding the operand
        /// types which were used to verify the operand types for type compatibility. If the function does not
        /// have argument push an empty argument list visiting it.
        /// Set the function return type.
        /// </remarks>
        public override void VisitLeave(FunctionCallExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            if (expression.Arguments == null)
            {
                // A call with no argument list still runs overload selection with an empty list,
                // so only zero-parameter overloads can match and the stacks are updated as they
                // are for other calls.
                VisitLeave(new ArgumentList());
            }

            // Popping the flag ends this call's entry on the validity stack, whether or not it was
            // valid.
            if (_validFunctionStack.Pop())
            {
                if (expression.PrimaryExpression != null && !(expression.PrimaryExpression is ContextExpression))
                {
                    // The primary expression's type was pushed when it was visited. It is removed
                    // so that only the return type stands for the whole call.
                    _evaluationStack.Pop();
                }

                // After VisitLeave(ArgumentList) succeeds, the entry holds exactly one overload,
                // so First picks the chosen one.
                FunctionCall functionAlias = _functionStack.Pop().First();
                // The node takes the overload's own spelling of the name, replacing the case the
                // user typed.
                expression.FunctionName.Value = functionAlias.Name; // may need a correct case
                _evaluationStack.Push(functionAlias.ReturnType);
                expression.ResultType = _evaluationStack.Peek();
            }

            // Clear the scope after the procssing of the indiviual arguments in the ArgumentList has completed.
            if (expression.IsAggregate &&
                expression.Scope != null)
            {
                // The scope is cleared whenever the call carries one, even if setting it failed,
                // so that every aggregate call with a scope unsets it once.
                _context.UnsetAggregateScope();
            }
        }

        /// <summary>
        /// Visits the argument list expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// This method is used to further filter a list of possible functions.
        /// Follow the following steps:
        /// - Get the list of member expressions and cast to <see cref="IType"/>.
        /// - Filter the function or method list by choosing the <see cref="FunctionCall"/> 
        ///   which have the same number of arguments
        /// - Remove functions which have argument(s) which cannot be converted using 
        ///   <see cref="ReflectionTypeHelper.CanConvertTo(IType, IType)"/>
        /// - Select the method call or function call which has the lesser number of required conversions
        /// - Leave only the functions which are better then all the functions in the collection using
        ///   <see cref="ReflectionTypeHelper.IsBetterThan(ArgumentList,FunctionCall,FunctionCall)"/>
        ///   NOTE: The definition of better is covered in <see cref="ReflectionTypeHelper.IsBetterThan(ArgumentList,FunctionCall,FunctionCall)"/>.
        /// If the function/method count is one, pop the function stack and push the one valid
        /// method or function. 
        /// Also push true on the valid function stack. If the function count is zero or more than one,
        /// push errors depending on the error type.
        /// </remarks>
        public override void VisitLeave(ArgumentList expression)
        {
            DataContract.NotNull(expression, "expression");

            List<IType> argumentTypes = new List<IType>();
            // One type is popped per argument and inserted at index 0 to restore source order. For
            // arguments (a, 1, "x"), "x" is popped first and ends up last, giving [type of a,
            // long, string]. The pops happen even for an invalid call, so the argument types never
            // stay on the stack.
            for (int i = expression.Arguments != null ? expression.Arguments.Count - 1 : -1; i >= 0; i--)
            {
                argumentTypes.Insert(0, _evaluationStack.Pop());
            }

            // For an unknown function, the argument types are discarded and no overload selection
            // runs.
            if (!_validFunctionStack.Peek())
            {
                return;
            }

            IEnumerable<FunctionCall> functionAlias = _functionStack.Peek();

            // Select all functions which have the same number of arguments
            functionAlias =
                functionAlias.Where(f => (f.Parameters != null ? f.Parameters.Count : 0) == argumentTypes.Count);

            if (argumentTypes.Any() && functionAlias.Any())
            {
                // Zip pairs each parameter with the argument in the same position, and every
                // argument must convert to its parameter's type. Overloads with no parameters skip
                // this test because no arguments are left to check.
                functionAlias =
                    functionAlias.Where(
                        function =>
                        function.Parameters.Zip(argumentTypes, (parameter, argumentType) => _typeHelper.CanConvertTo(argumentType, parameter.VariableType)).All(isTypeCompatible => isTypeCompatible)).ToArray();
            }

            // Find the values with the lesser conversions
            IEnumerable<FunctionCall> bestConverstionFunctions = GetListOfFunctionsWithMinimumConversions(expression, functionAlias);

            // If and only if the converted count for the newly found functions with minimum conversions is > 0 then 
            // filter the function with the parameters which are better following the IsBetterThan function.
            functionAlias =
                functionAlias.Where(
                    m => functionAlias.All(n => ReferenceEquals(m, n) || _typeHelper.IsBetterThan(expression, m, n))).ToArray();

            // The placeholder flag from VisitEnter is replaced by the outcome of the selection
            // below.
            _validFunctionStack.Pop();

            int functionCount = functionAlias.Count();

            // When no overload beats all the others, the first overload with the fewest
            // conversions is used. Example: two overloads each needing one conversion, with
            // neither better, leave zero after the filter above, and the first of the pair is
            // chosen.
            if (functionCount == 0 && bestConverstionFunctions.Any())
            {
                functionAlias = Enumerable.Repeat(bestConverstionFunctions.First(), 1);
                functionCount = 1;
            }

            // More than one overload still left means the call is ambiguous. It is marked invalid,
            // so VisitLeave(FunctionCallExpression) pushes no return type.
            if (functionCount > 1)
            {
                _errorManager.SemErr(SR.TooManyOverloadsErrorMsg(expression));
                _validFunctionStack.Push(false);
            }
            else if (functionCount < 1)
            {
                _errorManager.SemErr(SR.NoOverloadsForErrorMsg(expression));
                _validFunctionStack.Push(false);
            }
            else
            {
                // The candidate set is replaced by a one-element set, which
                // VisitLeave(FunctionCallExpression) reads with First.
                _functionStack.Pop();
                _functionStack.Push(functionAlias);
                _validFunctionStack.Push(true);
            }
        }

        /// <summary>
        /// Visits the negation expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If the operand type a scalar type keep the type on the evaluation stack else
        /// push an error and keep the type
        /// </remarks>
        public override void VisitLeave(NegationExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            // The operand type is peeked rather than popped because negation keeps its operand's
            // type as its own result. On error the type stays on the stack, so the parent still
            // finds an operand.
            IType operand = _evaluationStack.Peek();
            if (!_typeHelper.IsScalar(operand))
            {
                _errorManager.SemErr(SR.InvalidNegationExpressionErrorMsg);
                // Do not pop the operand type from the evaluation stack so the evaluation will continue.
                return;
            }
            expression.ResultType = operand;
        }

        /// <summary>
        /// Visits the member access expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If the <see cref="EvaluationContext"/> can get a <see cref="IType"/> based
        /// on the member access chain, push the type on the evaluation stack.
        /// If it cannot push an error, and return a <see cref="System.Object"/>.
        /// </remarks>
        public override void VisitLeave(MemberAccessExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            // If the primary expression is not a context one, discard the type of the primary expression.
            if (!(expression.InnerExpression is ContextExpression))
            {
                // A non-context inner expression pushed its own type. That type is dropped here
                // and replaced by the member's type below.
                _evaluationStack.Pop();
            }

            // IsParsing is set to true only for the duration of the member lookup.
            _context.IsParsing = true;

            Variable memberAccessVariable = _context.GetMemberAccessData(expression);

            _context.IsParsing = false;

            if (memberAccessVariable == null)
            {
                _errorManager.SemErr(SR.InvalidMemberAccessErrorMsg(expression));
                // An unknown member is reported and typed as object, so the operators above it
                // still find an operand on the stack. The node's ResultType is not set.
                _evaluationStack.Push(ReflectionType.GetObjectType());
            }
            else if (memberAccessVariable.VariableType != null)
            {
                IType type = memberAccessVariable.VariableType;
                _evaluationStack.Push(type);
                expression.ResultType = _evaluationStack.Peek();
            }
            else
            {
                // A member found without a type aborts the traversal. Validate catches this exact
                // message and returns the object type.
                throw new InvalidOperationException(SR.AbortErrorMsg);
            }
        }

        /// <summary>
        /// Visits the equal expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(EqualExpression expression)
        {
            VisitEquality(expression);
        }

        /// <summary>
        /// Visits the different expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(DifferentExpression expression)
        {
            VisitEquality(expression);
        }

        /// <summary>
        /// Visits the greater then or equal expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(EqualOrGreaterThanExpression expression)
        {
            VisitComparison(expression);
        }

        /// <summary>
        /// Visits the less then or equal expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(EqualOrLessThanExpression expression)
        {
            VisitComparison(expression);
        }

        /// <summary>
        /// Visits the greater then expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(GreaterThanExpression expression)
        {
            VisitComparison(expression);
        }

        /// <summary>
        /// Visits the less then expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(LessThanExpression expression)
        {
            VisitComparison(expression);
        }

        /// <summary>
        /// Visits the add expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If both left and right operand are scalar type or one of them is a <see cref="System.Char"/> or a <see cref="System.String"/>
        /// push the larger type after validation. Otherwise if the left operand type is <see cref="DateTime"/>
        /// and the right operand is a scalar, push the <see cref="DateTime"/> type. Otherwise push an error.
        /// </remarks>
        public override void VisitLeave(AddExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            // The right operand was pushed last, so it is popped first.
            IType right = _evaluationStack.Pop();
            IType left = _evaluationStack.Pop();

            bool leftIsScalar = _typeHelper.IsScalar(left);
            bool rightIsScalar = _typeHelper.IsScalar(right);

            // True when the left operand is a char or a string.
            bool leftIsScalarOrOfType = _typeHelper.IsOfType<System.Char>(left) || _typeHelper.IsOfType<System.String>(left);
            bool rightIsScalarOrOfType = _typeHelper.IsOfType<System.Char>(right) || _typeHelper.IsOfType<System.String>(right);

            // Determine the type of the add. If it is a add of numbers push the larger number; else
            // if it is a string add a Char or a String then push a String; otherwise if the
            // type is not a scalar but a DateTime then 
            // push a DateTime Type if and only if the right operand is a scalar otherwise push an error.
            if ((leftIsScalar && rightIsScalar))
            {
                _evaluationStack.Push(_typeHelper.GetLargerScalar(left, right));
                expression.ResultType = _evaluationStack.Peek();
            }
            else if (leftIsScalarOrOfType || rightIsScalarOrOfType)
            {
                _evaluationStack.Push(ReflectionType.GetStringType());
                expression.ResultType = _evaluationStack.Peek();
            }
            else if (_typeHelper.IsOfType<System.DateTime>(left) && rightIsScalar)
            {
                _evaluationStack.Push(ReflectionType.GetDateTimeType());
                expression.ResultType = _evaluationStack.Peek();
            }
            else
            {
                _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
            }
        }

        /// <summary>
        /// Visits the substract expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If both left and right operand are scalar type, push the larger of the two scalar
        /// types. Otherwise if the left and right operand types are <see cref="DateTime"/> types
        /// then push a <see cref="System.Int64"/>. Otherwise if the left operand type is
        /// <see cref="DateTime"/> and the right operand is a scalar push a <see cref="DateTime"/>.
        /// Otherwise push an error.
        /// </remarks>
        public override void VisitLeave(SubstractExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            IType right = _evaluationStack.Pop();
            IType left = _evaluationStack.Pop();

            bool leftIsScalar = _typeHelper.IsScalar(left);
            bool rightIsScalar = _typeHelper.IsScalar(right);
            if (leftIsScalar && rightIsScalar)
            {
                _evaluationStack.Push(_typeHelper.GetLargerScalar(left, right));
                expression.ResultType = _evaluationStack.Peek();
            }
            else if (_typeHelper.IsOfType<System.DateTime>(left) && _typeHelper.IsOfType<System.DateTime>(right))
            {
                _evaluationStack.Push(ReflectionType.GetLongType());
                expression.ResultType = _evaluationStack.Peek();
            }
            else if (_typeHelper.IsOfType<System.DateTime>(left) && rightIsScalar)
            {
                _evaluationStack.Push(ReflectionType.GetDateTimeType());
                expression.ResultType = _evaluationStack.Peek();
            }
            else
            {
                _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
            }
        }
        /// <summary>
        /// Visits the multiply expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If both left and right operand types are scalar then push the larger
        /// scalar type, after its validation. Otherwise push an error.
        /// </remarks>
        public override void VisitLeave(MultiplyExpression expression)
        {
            CheckScalarOperandsAndPushTheBiggerScalarType(expression);
        }

        /// <summary>
        /// Visits the divide expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If both left and right operand are scalar types, push the <see cref="Double"/> type.
        /// Otherwise push an error.
        /// </remarks>
        public override void VisitLeave(DivideExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            IType right = _evaluationStack.Pop();
            IType left = _evaluationStack.Pop();

            if (_typeHelper.IsScalar(left) && _typeHelper.IsScalar(right))
            {
                // Division is typed as double even for two long operands, so 7 / 2 is checked as
                // double.
                _evaluationStack.Push(ReflectionType.GetDoubleType());
                expression.ResultType = _evaluationStack.Peek();
            }
            else
            {
                _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
            }
        }

        /// <summary>
        /// Visits the modulus expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If both left and right operand are scalar types, push the <see cref="Double"/> type.
        /// Otherwise push an error.
        /// </remarks>
        public override void VisitLeave(ModulusExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            IType right = _evaluationStack.Pop();
            IType left = _evaluationStack.Pop();

            if (_typeHelper.IsScalar(left) && _typeHelper.IsScalar(right))
            {
                // The modulus is typed as double in the same way as division.
                _evaluationStack.Push(ReflectionType.GetDoubleType());
                expression.ResultType = _evaluationStack.Peek();
            }
            else
            {
                _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
            }
        }

        /// <summary>
        /// Visits the left shift expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(LeftShiftExpression expression)
        {
            CheckShiftExpression(expression);
        }

        /// <summary>
        /// Visits the right shift expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(RightShiftExpression expression)
        {
            CheckShiftExpression(expression);
        }

        /// <summary>
        /// Visits the like expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If both the left and right operands are <see cref="String"/> then push a
        /// <see cref="Boolean"/>. Otherwise push an error.
        /// </remarks>
        public override void VisitLeave(LikeExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            IType right = _evaluationStack.Pop();
            IType left = _evaluationStack.Pop();

            // LIKE requires strings on both sides. A char operand is reported as incompatible.
            if (_typeHelper.IsOfType<String>(left) && _typeHelper.IsOfType<String>(right))
            {
                _evaluationStack.Push(ReflectionType.GetBoolType());
                expression.ResultType = _evaluationStack.Peek();
            }
            else
            {
                _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
            }
        }

        /// <summary>
        /// Visits the is expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// If the operand is not null and the option to find the type based on the type name does not
        /// return a null value, the expression is valid. Therefore push a <see cref="Boolean"/>. Otherwise 
        /// push an error.
        /// </remarks>
        public override void VisitLeave(IsExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            // Only the left operand's type is popped. The right operand is read as a type name and
            // resolved through ParseType, and a name that cannot be parsed gives null and an
            // error.
            IType left = _evaluationStack.Pop();
            IdentifierLiteral valueType = (IdentifierLiteral)expression.RightOperand;
            IType right = _typeHelper.ParseType(valueType.Value);

            if (left != null && right != null)
            {
                _evaluationStack.Push(ReflectionType.GetBoolType());
                expression.ResultType = _evaluationStack.Peek();
            }
            else
            {
                _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
            }
        }

        /// <summary>
        /// Visits the and expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(AndExpression expression)
        {
            CheckBooleanExpression(expression);
        }

        /// <summary>
        /// Visits the or expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(OrExpression expression)
        {
            CheckBooleanExpression(expression);
        }

        /// <summary>
        /// Visits the xor expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        public override void VisitLeave(XorExpression expression)
        {
            CheckBooleanExpression(expression);
        }

        /// <summary>
        /// Visits the not expression.
        /// </summary>
        /// <param name="expression">The expression to be processed.</param>
        /// <remarks>
        /// Check to see if the negated expression to be evaluated is of <see cref="Boolean"/> type.
        /// If so keep the <see cref="Boolean"/> type. Otherwise push an error.
        /// </remarks>
        public override void VisitLeave(NotExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            // The operand is peeked, so a bool operand also serves as the NOT expression's result.
            // On error the type is left as it is so that checking can continue.
            IType operand = _evaluationStack.Peek();

            if (!_typeHelper.IsOfType<bool>(operand))
            {
                _errorManager.SemErr(SR.InvalidNotExpressionErrorMsg);
                // Do not pull the expression type, so the validation will continue;
                return;
            }
            expression.ResultType = operand;
        }

        #endregion IVisitor Members

        internal IType Validate(Expression expression)
        {
            DataContract.NotNull(expression, "expression");

            // With type checking turned off, the traversal is skipped and no type is returned.
            if (!_context.TypeCheckingEnabled)
            {
                return null;
            }

            try
            {
                expression.Accept(this);
            }
            catch (InvalidOperationException e)
            {
                // Only the abort raised for a member with no type maps to the object type. An
                // InvalidOperationException with any other message falls through to the return
                // below.
                if (e.Message.Equals(SR.AbortErrorMsg, StringComparison.OrdinalIgnoreCase))
                {
                    return ReflectionType.GetObjectType();
                }
            }

            // The top of the stack is the whole expression's type, or null if nothing was pushed.
            return _evaluationStack.Count > 0 ? _evaluationStack.Pop() : null;
        }

        /// <summary>
        /// Returns every function that ties for the fewest conversions, in input order, and an
        /// empty list when there are no functions. For counts [2, 1, 1, 3]: the first sets the
        /// minimum to 2 and is added, the second lowers it to 1 and clears the list, the third ties
        /// and is added, and the fourth is skipped, leaving the second and third.
        /// </summary>
        private static IEnumerable<FunctionCall> GetListOfFunctionsWithMinimumConversions(ArgumentList expression,
            IEnumerable<FunctionCall> functions)
        {
            List<FunctionCall> bestConverstionFunctions = new List<FunctionCall>();
            int minConversionCount = 0;
            bool firstTime = true;
            foreach (FunctionCall function in functions)
            {
                int conversions = ReflectionTypeHelper.Instance.CompareConversions(expression, function);
                // Assign the first conversion result the minConversionCount
                if (firstTime)
                {
                    firstTime = false;
                    minConversionCount = conversions;
                }

                if (conversions <= minConversionCount)
                {
                    if (conversions < minConversionCount)
                    {
                        // Discard, some other function has less conversions then this one.
                        bestConverstionFunctions.Clear();
                        minConversionCount = conversions;
                    }

                    bestConverstionFunctions.Add(function);
                }
            }
            return bestConverstionFunctions;
        }

        private void CheckShiftExpression(Expression expression)
        {
            IType secondOperand = _evaluationStack.Pop();
            IType firstOperand = _evaluationStack.Pop();

            if (_typeHelper.IsInteger(firstOperand) && _typeHelper.IsInteger(secondOperand))
            {
                // Both operands must be integers, and the result takes the left operand's type, so
                // shifting a value by a long count keeps the value's type.
                _evaluationStack.Push(firstOperand);
                expression.ResultType = _evaluationStack.Peek();
            }
            else
            {
                _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
            }
        }

        private void CheckBooleanExpression(BooleanBinaryExpression expression)
        {
            DataContract.NotNull(expression, "expression");

            // A non-bool operand is reported, but bool is still pushed, so the parent expression
            // sees a bool operand and no second error follows from this one.
            CheckThatOperandsAreBoolean();

            _evaluationStack.Push(ReflectionType.GetBoolType());
            expression.ResultType = _evaluationStack.Peek();
        }

        private void CheckThatOperandsAreBoolean()
        {
            IType right = _evaluationStack.Pop();
            IType left = _evaluationStack.Pop();

            if (!_typeHelper.IsOfType<bool>(left) || !_typeHelper.IsOfType<bool>(right))
            {
                _errorManager.SemErr(SR.OperandsMustBeBooleanErrorMsg);
            }
        }

        private void CheckScalarOperandsAndPushTheBiggerScalarType(Expression expression)
        {
            IType right = _evaluationStack.Pop();
            IType left = _evaluationStack.Pop();

            if (_typeHelper.IsScalar(left) && _typeHelper.IsScalar(right))
            {
                _evaluationStack.Push(_typeHelper.GetLargerScalar(left, right));
                expression.ResultType = _evaluationStack.Peek();
            }
            else
            {
                _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
            }
        }

        private void VisitEquality(Expression expression)
        {
            DataContract.NotNull(expression, "expression");

            IType right = _evaluationStack.Pop();
            IType left = _evaluationStack.Pop();

            // Identical types always pass. Otherwise bool against any other type is an error, and
            // other pairs pass if either type converts to the other, so long = double passes when
            // long converts to double. The result is bool even after an error.
            if (!left.Equals(right))
            {
                if (ReflectionType.GetBoolType().Equals(left) ||
                    ReflectionType.GetBoolType().Equals(right) ||
                    (!_typeHelper.CanConvertTo(left, right) &&
                    !_typeHelper.CanConvertTo(right, left)))
                {
                    _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
                }
            }

            _evaluationStack.Push(ReflectionType.GetBoolType());
            expression.ResultType = _evaluationStack.Peek();
        }

        private void VisitComparison(Expression expression)
        {
            DataContract.NotNull(expression, "expression");

            IType right = _evaluationStack.Pop();
            IType left = _evaluationStack.Pop();

            // Unlike equality, a bool operand is rejected even when both sides are bool, so true <
            // false is reported. Other pairs need a conversion in either direction.
            if (ReflectionType.GetBoolType().Equals(left) ||
                ReflectionType.GetBoolType().Equals(right) ||
                (!_typeHelper.CanConvertTo(left, right) &&
                 !_typeHelper.CanConvertTo(right, left)))
            {
                _errorManager.SemErr(SR.ExpressionsIncompatibleOperands);
            }

            _evaluationStack.Push(ReflectionType.GetBoolType());
            expression.ResultType = _evaluationStack.Peek();
        }

    }
}

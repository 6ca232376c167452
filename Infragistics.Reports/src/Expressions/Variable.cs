namespace Infragistics.Reports.Expressions
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines a variable that can be bound in <see cref="EvaluationContext"/>
    /// </summary>
    internal class Variable
    {
        /// <summary>
        /// Gets or sets the name of the variable.
        /// </summary>
        public string Name 
        {
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the type of the variable.
        /// </summary>
        public IType VariableType 
        {
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the value of the variable.
        /// </summary>
        public Func<object> Value 
        {
            get; 
            set; 
        }

        /// <summary>
        /// Gets or sets the children of the variable.
        /// </summary>
        internal Dictionary<string, Variable> Children { get; set; }
    }
}

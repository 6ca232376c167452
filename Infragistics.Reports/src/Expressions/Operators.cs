namespace Infragistics.Reports.Expressions
{   
    internal enum Operators
    {
        /// <summary>
        /// '='
        /// </summary>
        [DisplayName("=")]
        Equal,

        /// <summary>
        /// '<>'
        /// </summary>
        [DisplayName("<>")]
        Different,

        /// <summary>
        /// '<='
        /// </summary>
        [DisplayName("<=")]
        EqualOrLessThan,

        /// <summary>
        /// '>='
        /// </summary>
        [DisplayName(">=")]
        EqualOrGreaterThan,

        /// <summary>
        /// '<'
        /// </summary>
        [DisplayName("<")]
        LessThan,

        /// <summary>
        /// '>'
        /// </summary>
        [DisplayName(">")]
        GreaterThan,

        /// <summary>
        /// '+'
        /// </summary>
        [DisplayName("+")]
        Plus,

        /// <summary>
        /// '-'
        /// </summary>
        [DisplayName("-")]
        Minus,

        /// <summary>
        /// '*'
        /// </summary>
        [DisplayName("*")]
        Multiplication,

        /// <summary>
        /// '/'
        /// </summary>
        [DisplayName("/")]
        Division,

        /// <summary>
        /// '\'
        /// </summary>
        [DisplayName("\\")]
        IntegerDivision,

        /// <summary>
        /// '<<'
        /// </summary>
        [DisplayName("<<")]
        LeftShift,

        /// <summary>
        /// '>>'
        /// </summary>
        [DisplayName(">>")]
        RightShift,

        /// <summary>
        /// 'MOD'
        /// </summary>
        [DisplayName("MOD")]
        Mod, 
        
        /// <summary>
        /// 'AND'
        /// </summary>
        [DisplayName("AND")]
        And,

        /// <summary>
        /// 'OR'
        /// </summary>
        [DisplayName("OR")]
        Or,

        /// <summary>
        /// 'NOT'
        /// </summary>
        [DisplayName("NOT")]
        Not,

        /// <summary>
        /// 'XOR'
        /// </summary>
        [DisplayName("XOR")]
        Xor,

        /// <summary>
        /// 'ANDALSO'
        /// </summary>
        [DisplayName("ANDALSO")]
        AndAlso,

        /// <summary>
        /// 'ORELSE'
        /// </summary>
        [DisplayName("ORELSE")]
        OrElse,

        /// <summary>
        /// 'LIKE'
        /// </summary>
        [DisplayName("LIKE")]
        Like,

        /// <summary>
        /// 'IS'
        /// </summary>
        [DisplayName("IS")]
        Is,
    }
}

/*
 * Describes a function of the expression language by category, kind, return type, name and
 * parameters; its virtual Evaluate returns null and both virtual flags stay false until a subclass
 * overrides them, as the aggregate base does for IsAggregate.
 */
namespace Infragistics.Reports.Expressions
{
	using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

	internal class FunctionCall
	{
        public FunctionCategory Category { get; set; }
		public FunctionType FunctionType { get; set; }
        public IType ReturnType { get; set; }
		public string Name { get; set; }
        [SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly", Justification = "Initialization would not be consistent with the rest of the fields")]
        public ICollection<Variable> Parameters { get; set; }

		public virtual bool IsAggregate
		{
			get { return false; }
		}

		public virtual bool IsCustom
		{
			get { return false; }
		}

		#region Methods

		public virtual object Evaluate(params object[] arguments)
		{
			return null;
		} 

		#endregion
	}
}

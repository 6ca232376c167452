// Stand-in for the maker's model framework (.Models.Data.Bindings.Evaluation), written from its callers in this repository.
using System;
using System.Collections.Generic;

namespace Infragistics.Models.Data.Bindings.Evaluation
{
	/// <summary>
	/// A property whose value an object computes from other properties. The value is kept until
	/// one of the properties the getter registered changes; then the owner raises a change of
	/// the property with the old and the new value.
	/// </summary>
	public class DataPropertyExpression<TO, TV> : IDataExpression where TO : DataObject
	{
		private readonly TO _owner;
		private readonly DataProperty _property;
		private readonly Func<TO, DataEvaluationContext, TV> _getter;
		private DataEvaluationContext _context;
		private bool _valid;
		private TV _value;

		/// <summary>
		/// Creates the expression of <paramref name="property"/> of <paramref name="owner"/>.
		/// </summary>
		public DataPropertyExpression(TO owner, DataProperty property, Func<TO, DataEvaluationContext, TV> getter)
		{
			DataContract.NotNull(owner, "owner");
			DataContract.NotNull(property, "property");
			DataContract.NotNull(getter, "getter");
			_owner = owner;
			_property = property;
			_getter = getter;
			owner.RegisterExpression(this);
		}

		public TO Owner
		{
			get { return _owner; }
		}

		public DataProperty Property
		{
			get { return _property; }
		}

		/// <summary>
		/// Returns the value, computing it when a dependency changed since the last time.
		/// </summary>
		public TV Evaluate()
		{
			if (!_valid)
			{
				if (_context != null)
					_context.Release();
				_context = new DataEvaluationContext(this.Invalidate);
				_value = _getter(_owner, _context);
				_valid = true;
			}
			return _value;
		}

		/// <summary>
		/// Forgets the value and raises the change of the property.
		/// </summary>
		public void Invalidate()
		{
			if (!_valid)
				return;
			TV oldValue = _value;
			_valid = false;
			if (_context != null)
				_context.Release();
			TV newValue = this.Evaluate();
			if (!EqualityComparer<TV>.Default.Equals(oldValue, newValue))
				_owner.RaisePropertyChanged(_property, oldValue, newValue);
		}
	}

	/// <summary>
	/// A computed property that can also be set: setting hands the value to the setter, which
	/// stores it where the getter reads it.
	/// </summary>
	public class DataPropertyReadWriteExpression<TO, TV> : DataPropertyExpression<TO, TV> where TO : DataObject
	{
		private readonly Action<TO, TV> _setter;

		public DataPropertyReadWriteExpression(TO owner, DataProperty property, Func<TO, DataEvaluationContext, TV> getter, Action<TO, TV> setter)
			: base(owner, property, getter)
		{
			DataContract.NotNull(setter, "setter");
			_setter = setter;
		}

		/// <summary>
		/// Sets the value through the setter.
		/// </summary>
		public void SetValue(TV value)
		{
			_setter(this.Owner, value);
		}
	}
}

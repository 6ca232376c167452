// Stand-in for the maker's model framework (.Models.Data.Bindings): the context a binding's getters and
// setters are given, written from its callers in this repository (the viewer's bindings).
using System;

namespace Infragistics.Models.Data.Bindings
{
	/// <summary>
	/// The context in which a binding reads its source and writes its target. A binding is applied once,
	/// so the dependencies and bound properties the getters register are not watched afterwards.
	/// </summary>
	public sealed class DataBindingContext : IConvertContext
	{
		private readonly IServiceProvider _services;

		internal DataBindingContext(IServiceProvider services)
		{
			_services = services;
		}

		/// <summary>
		/// Registers that the value being computed depends on a property of an object, and returns the object.
		/// </summary>
		public T RegisterDependency<T>(T source, string propertyName)
		{
			return source;
		}

		/// <summary>
		/// Registers the target property a binding sets (declared on <paramref name="ownerType"/> when it is an
		/// attached property), and returns the target object.
		/// </summary>
		public T RegisterBoundProperty<T>(T target, Type ownerType, string propertyName)
		{
			return target;
		}

		/// <summary>
		/// Computes a value only when a condition holds (for instance, when the objects on the way are present);
		/// otherwise returns the default value.
		/// </summary>
		public TR Validate<TO, TR>(bool isValid, TO source, Func<TO, DataBindingContext, TR> getValue)
		{
			return isValid ? getValue(source, this) : default(TR);
		}

		/// <summary>
		/// Returns a service of the party applying the binding, or null.
		/// </summary>
		public object GetService(Type serviceType)
		{
			return _services == null ? null : _services.GetService(serviceType);
		}
	}
}

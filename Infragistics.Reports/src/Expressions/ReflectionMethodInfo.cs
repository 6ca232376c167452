/*
 * Wraps a CLR MethodInfo so that the expression code can inspect and call a method through
 * IMethodInfo. Each member reads or calls the wrapped method directly, and every type it hands out
 * is wrapped through ReflectionType.FromType, so basic types come back as shared instances.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Represents an <see cref="IMethodInfo"/> backed by a CLR method.
    /// </summary>
    internal class ReflectionMethodInfo : IMethodInfo
    {
        private readonly MethodInfo _method;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReflectionMethodInfo"/> class.
        /// </summary>
        /// <param name="method">The CLR method.</param>
        public ReflectionMethodInfo(MethodInfo method)
        {
            DataContract.NotNull(method, "method");
            _method = method;
        }

        public string Name
        {
            get { return _method.Name; }
        }

        public IType ReturnType
        {
            // A void method gives the wrapper of System.Void, which is not a basic type, so each
            // read builds a new instance.
            get { return ReflectionType.FromType(_method.ReturnType); }
        }

        public bool IsPublic
        {
            get { return _method.IsPublic; }
        }

        public bool IsStatic
        {
            get { return _method.IsStatic; }
        }

        public bool IsConstructor
        {
            get { return _method.IsConstructor; }
        }

        public bool IsGenericMethod
        {
            get { return _method.IsGenericMethod; }
        }

        public bool IsSpecialName
        {
            get { return _method.IsSpecialName; }
        }

        public IEnumerable<IParameter> Parameters
        {
            // Each read builds a new array of new wrappers, in declaration order; compare
            // parameter types with Equals, not by reference.
            get { return _method.GetParameters().Select(parameter => (IParameter)new ReflectionParameter(parameter)).ToArray(); }
        }

        public object Invoke(object instance, object[] arguments)
        {
            // For a static method the instance is ignored and may be null; an exception thrown by
            // the method reaches the caller wrapped in a TargetInvocationException.
            return _method.Invoke(instance, arguments);
        }
    }
}

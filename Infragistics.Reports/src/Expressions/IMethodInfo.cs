/*
 * Reflection-like view of a method or constructor: its name, return IType, parameters, visibility
 * and kind flags, and Invoke with an instance and an argument array.
 */
using System.Collections.Generic;

namespace Infragistics.Reports.Expressions
{
    internal interface IMethodInfo
    {
        string Name { get; }

        IType ReturnType { get; }

        bool IsPublic { get; }

        bool IsStatic { get; }

        bool IsConstructor { get; }

        bool IsGenericMethod { get; }

        bool IsSpecialName { get; }

        object Invoke(object instance, object[] arguments);

        IEnumerable<IParameter> Parameters { get; }
    }
}

using System;
using System.Linq;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// Resolves type names to <see cref="ReflectionType"/>s.
    /// </summary>
    internal class ReflectionTypeFactory : ITypeFactory
    {
        /// <summary>
        /// Gets the type with the specified name: an assembly-qualified or full name of a type of
        /// any loaded assembly, or the name of a basic type (for example int or string).
        /// </summary>
        /// <param name="typeName">The name of the type.</param>
        /// <returns>The type, or null if no type has that name.</returns>
        public IType GetTypeFromTypeName(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            Type type = Type.GetType(typeName, false, true) ??
                        AppDomain.CurrentDomain.GetAssemblies()
                            .Select(assembly => assembly.GetType(typeName, false, true))
                            .FirstOrDefault(t => t != null);

            return type != null ? ReflectionType.FromType(type) : ReflectionTypeHelper.Instance.ParseType(typeName);
        }
    }
}

/*
 * Turns members of a type into expression-engine descriptors: methods become CustomFunctionCall
 * entries with parameter Variables, and static properties or fields become Variables whose Value
 * delegate reads the member with a null target. Results are memoized per (type, name) pair in two
 * lazily created dictionaries on a static singleton. One static Lock guards the singleton, the
 * dictionaries and each check-then-add, so concurrent callers for the same key do not both insert
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Reports.Expressions
{
    internal class TypeInspector
    {
        #region Members

        private static readonly object Lock = new object();

        private static TypeInspector _instance;
        /// <summary>
        /// Memo for InspectMethod, keyed by the type and the method name exactly as requested; only
        /// names with at least one match are stored.
        /// </summary>
        private IDictionary<Pair<IType, string>, IEnumerable<CustomFunctionCall>> _functions;
        /// <summary>
        /// Memo for InspectProperty, keyed by the type and the name as requested, so get_X and X
        /// are stored separately; names with no match are not stored.
        /// </summary>
        private IDictionary<Pair<IType, string>, Variable> _properties;

        internal static TypeInspector Instance
        {
            get
            {
                lock (Lock)
                {
                    return _instance ?? (_instance = new TypeInspector());
                }
            }
        }

        internal IDictionary<Pair<IType, string>, IEnumerable<CustomFunctionCall>> Functions
        {
            get
            {
                lock (Lock)
                {
                    return _functions ?? (_functions = new Dictionary<Pair<IType, string>, IEnumerable<CustomFunctionCall>>());
                }
            }
        }

        internal IDictionary<Pair<IType, string>, Variable> Properties
        {
            get
            {
                lock (Lock)
                {
                    return _properties ?? (_properties = new Dictionary<Pair<IType, string>, Variable>());
                }
            }
        }

        #endregion

        #region Methods

        internal IEnumerable<CustomFunctionCall> InspectMethods<T>()
        {
            Type type = typeof (T);
            return InspectMethods(new ReflectionType(type));
        }

        /// <summary>
        /// Names come from GetMethodsFor and are already distinct, so each overload set is
        /// inspected once and InspectMethod returns all of its overloads.
        /// </summary>
        internal IEnumerable<CustomFunctionCall> InspectMethods(IType type)
        {
            IEnumerable<string> names = GetMethodsFor(type);
            return InspectMethods(type, names);
        }

        /// <summary>
        /// With isBlackList the given names are excluded from the full public static list;
        /// otherwise they are used as given. Except compares names ordinally and with case, while
        /// InspectMethod matches names ignoring case.
        /// </summary>
        internal IEnumerable<CustomFunctionCall> InspectMethods(IType type, IEnumerable<string> methodNames, bool isBlackList)
        {
            if (isBlackList)
            {
                IEnumerable<string> names = GetMethodsFor(type);
                return InspectMethods(type, names.Except(methodNames));
            }

            return InspectMethods(type, methodNames);
        }

        internal IEnumerable<CustomFunctionCall> InspectMethods(IType type, IEnumerable<string> methodNames)
        {
            var result = new List<CustomFunctionCall>();

            foreach (string methodName in methodNames)
                result.AddRange(InspectMethod(type, methodName));

            return result;
        }

        /// <summary>
        /// Matches every method GetMethods returns under that name, ignoring case and without the
        /// public-static filter of GetMethodsFor, and builds one CustomFunctionCall per overload.
        /// Each descriptor keeps the method's real name and copies parameter names and types in
        /// declaration order.
        /// </summary>
        internal IEnumerable<CustomFunctionCall> InspectMethod(IType type, string methodName)
        {
            lock (Lock)
            {
                IEnumerable<CustomFunctionCall> customFunctionCalls;
                if (Functions.TryGetValue(new Pair<IType, string>(type, methodName), out customFunctionCalls))
                    return customFunctionCalls;

                IEnumerable<IMethodInfo> methods = type.GetMethods().Where(m => m.Name.Equals(methodName, StringComparison.OrdinalIgnoreCase));

                if (methods.Any())
                {
                    CustomFunctionCall[] functions = new CustomFunctionCall[methods.Count()];

                    int index = 0;
                    foreach (IMethodInfo method in methods)
                    {
                        var capturedMethod = method;
                        functions[index] = new CustomFunctionCall
                                                {
                                                    FunctionType = FunctionType.UserDefined,
                                                    Name = method.Name,
                                                    ReturnType = method.ReturnType,
                                                    Parameters = new List<Variable>(),
                                                    Method = capturedMethod
                                                };

                        foreach (IParameter param in method.Parameters)
                        {
                            var variable = new Variable
                                                {
                                                    Name = param.Name,
                                                    VariableType = param.ParameterType
                                                };

                            functions[index].Parameters.Add(variable);
                        }

                        index++;
                    }

                    Functions.Add(new Pair<IType, string>(type, methodName), functions);
                    return functions;
                }

                // A name with no match returns an empty sequence without caching, so later calls
                // reflect again.
                return Enumerable.Empty<CustomFunctionCall>();
            }
        }

        internal IEnumerable<Variable> InspectProperties<T>()
        {
            Type type = typeof (T);
            return InspectProperties(new ReflectionType(type));
        }

        /// <summary>
        /// Property getters are found as public static special-name methods whose names start with
        /// get_ in any case; InspectProperty strips that prefix. Example: a static Now property
        /// yields get_Now, which is inspected as Now.
        /// </summary>
        internal IEnumerable<Variable> InspectProperties(IType type)
        {
            IEnumerable<string> names = type.GetMethods()
                .Where(m => (m.IsPublic && m.IsStatic && !m.IsConstructor && !m.IsGenericMethod && m.IsSpecialName && m.Name.StartsWith("get_", StringComparison.OrdinalIgnoreCase))).Select(m => m.Name)
                                                 .Distinct();
            return InspectProperties(type, names);
        }

        /// <summary>
        /// ToList runs the lookups immediately, so caching happens during this call, and names with
        /// no property or field are dropped.
        /// </summary>
        internal IEnumerable<Variable> InspectProperties(IType type, IEnumerable<string> propertyNames)
        {
            return propertyNames.Select(name => InspectProperty(type, name))
                .Where(variable => variable != null).ToList();
        }

        /// <summary>
        /// Public static, non-generic, non-constructor methods that are not special names, which
        /// leaves out property accessors and operator methods.
        /// </summary>
        private static IEnumerable<string> GetMethodsFor(IType type)
        {
            return type.GetMethods()
                .Where(m => (m.IsPublic && m.IsStatic && !m.IsConstructor && !m.IsGenericMethod && !m.IsSpecialName)).Select(m => m.Name)
                .Distinct();
        }

        /// <summary>
        /// Looks up a property first and falls back to a field with the stripped name, wrapping the
        /// member found in a Variable whose Value reads it as static. Returns null when neither
        /// exists.
        /// </summary>
        private Variable InspectProperty(IType type, string propertyName)
        {
            lock (Lock)
            {
                Variable property;
                if (Properties.TryGetValue(new Pair<IType, string>(type, propertyName), out property))
                    return property;

                string cleanedPropertyName = propertyName.StartsWith("get_", StringComparison.OrdinalIgnoreCase)
                                                         ? propertyName.Substring(4)
                                                         : propertyName;

                IPropertyInfo propertyInfo = type.GetProperty(cleanedPropertyName);
                if (propertyInfo == null)
                {
                    IFieldInfo fieldInfo = type.GetField(cleanedPropertyName);
                    if (fieldInfo != null)
                    {
                        property = new Variable
                        {
                            Name = cleanedPropertyName,
                            VariableType = fieldInfo.FieldType,
                            Value = () => fieldInfo.GetValue(null)
                        };

                        Properties.Add(new Pair<IType, string>(type, propertyName), property);
                        return property;
                    }

                    return null;
                }

                property = new Variable
                               {
                                   Name = cleanedPropertyName,
                                   VariableType = propertyInfo.PropertyType,
                                   Value = () => propertyInfo.GetValue(null, null)
                               };

                Properties.Add(new Pair<IType, string>(type, propertyName), property);
                return property;
            }
        }
        #endregion
    }
}

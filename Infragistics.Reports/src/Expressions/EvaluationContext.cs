/*
 * Keeps the tree of names that report expressions resolve against and evaluate through. A
 * dictionary of root variables (DataSources plus the Fields, Global, Parameters, Variables and
 * Custom scopes) holds child Variables, and their Value delegates read live state such as Globals,
 * parameter selections or the DataSourceAccessor only when invoked. Configure builds the roots and
 * global entries, the Add methods fill them, and ActiveDataSource copies one data source's field
 * variables into the Fields scope. GetMemberAccessData walks member chains through this tree and
 * falls back to reflection. SaveInStorage and RestoreFromStorage move the execution times and the
 * Parameters subtree through report storage, the subtree as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Infragistics.Reports.Engine;

namespace Infragistics.Reports.Expressions
{
    /// <summary>
    /// The ImportingConstructor below is the one the composition container uses, so instances
    /// created this way always have a service model.
    /// </summary>
    [Export(typeof(Infragistics.Reports.Engine.IEngineService))]
    [ExportMetadata("ServiceType", typeof(IEvaluationContext))]
    internal sealed class EvaluationContext : IEvaluationContext
    {
        #region Internal types
        /// <summary>
        /// Names of the root variables and global entries; RootTokens leaves out DataSources
        /// because Configure creates that root separately, before the loop over RootTokens.
        /// </summary>
        internal static class Tokens
        {
            internal const string DataSources = "DataSources";
            internal const string Fields = "Fields";
            internal const string Global = "Global";
            internal const string Parameters = "Parameters";
            internal const string Variables = "Variables";
            internal const string Custom = "Custom";
            internal const string TotalPages = "TotalPages";
            internal const string CurrentPage = "CurrentPage";
            internal const string ExecutionStartTime = "ExecutionStartTime";
            internal const string ExecutionEndTime = "ExecutionEndTime";
            internal const string ExecutionTime = "ExecutionTime";
            internal const string UserId = "UserId";
            internal const string Culture = "Culture";

            internal static readonly string[] RootTokens =
                {
                    Fields,
                    Global,
                    Parameters,
                    Variables,
                    Custom
                };
        }

        #endregion Internal types

        #region Constants and Fields

        /// <summary>
        /// Evaluators keyed by expression text: ExpressionComparer lets two distinct expression
        /// objects with the same ToString share one entry. A null key makes the Dictionary throw.
        /// </summary>
        private readonly IDictionary<object, Func<IReportDataSourceAccessor, object>> _evaluatorsCache = new Dictionary<object, Func<IReportDataSourceAccessor, object>>(new ExpressionComparer());
        /// <summary>
        /// Every data source passed to AddDataSource, in order; SetAggregateScope searches this
        /// list by name.
        /// </summary>
        private readonly ICollection<DataSource> _dataSources = new List<DataSource>();

        #region Shared storage serialization state
        /// <summary>
        /// SaveInStorage writes and RestoreFromStorage reads under the same module and entry names,
        /// so the two must stay in step.
        /// </summary>
        private const string ModuleName = "CONTEXT";
        private const string ExecutionStartEntry = "EXECUTIONSTART";
        private const string ExecutionEndEntry = "EXECUTIONEND";
        private const string ParametersEntry = "PARAMETERS";
        /// <summary>
        /// Static and shared by all instances; it keeps no per-call state beyond its own static
        /// type factory and format provider.
        /// </summary>
        private static readonly VariableSerializer SharedVariableSerializer = new VariableSerializer();
        #endregion Shared storage serialization state

        /// <summary>
        /// Null when the second constructor is used; the lazy Configuration, ReportStorage and
        /// TypeFactory getters resolve through it.
        /// </summary>
        private readonly IServiceModelManager _serviceModel;
        private IServiceModelConfiguration _configuration;
        private IReportStorage _storage;
        private ITypeFactory _typeFactory;

        private bool _enableTypeChecking;
        /// <summary>
        /// Guards UnsetAggregateScope so it only restores a data source after a successful
        /// SetAggregateScope.
        /// </summary>
        private bool _isAggregateScopeSet;
        /// <summary>
        /// Holds one level only: a second SetAggregateScope before an Unset records the first
        /// aggregate source here, not the original one.
        /// </summary>
        private DataSource _previousDataSource;
        private DataSource _activeDataSource;
        #endregion Constants and Fields

        #region CTor
        [ImportingConstructor]
        public EvaluationContext(IServiceModelManager serviceModel)
        {
            DataContract.NotNull(serviceModel, "serviceModel");
            _serviceModel = serviceModel;
            // _serviceModel must be assigned first, because Configuration resolves lazily through
            // it.
            _enableTypeChecking = Configuration.TypeCheckingEnabled;
            // Configure also reads _serviceModel, to pass the report definition to the
            // CultureResolver.
            Configure();
        }

        /// <summary>
        /// No service model is set here, so the CultureResolver gets a null report definition, and
        /// TypeFactory can only return the factory passed in.
        /// </summary>
        public EvaluationContext(ITypeFactory typeFactory, bool enableTypeChecking)
        {
            _typeFactory = typeFactory;
            _enableTypeChecking = enableTypeChecking;
            Configure();
        }

        /// <summary>
        /// Resolved from the service model on first use unless a factory was given to the
        /// constructor.
        /// </summary>
        public ITypeFactory TypeFactory { get { return _typeFactory ?? (_typeFactory = _serviceModel.GetService<ITypeFactory, IEvaluationContext>()); } }

        #endregion CTor


        /// <summary>
        /// The Parameters subtree is serialized by evaluating each Value, so storage receives the
        /// values selected at the time of saving, as text.
        /// </summary>
        public void SaveInStorage()
        {
            ReportStorage.Save(ModuleName, ExecutionStartEntry, Globals.ExecutionStartTime);
            ReportStorage.Save(ModuleName, ExecutionEndEntry, Globals.ExecutionEndTime);
            ReportStorage.Save(ModuleName, ParametersEntry, InternalVariables["Parameters"], SharedVariableSerializer);
        }

        /// <summary>
        /// Replaces the whole Parameters root with deserialized variables whose Values parse the
        /// stored text, so they no longer follow the live Parameter objects.
        /// </summary>
        public void RestoreFromStorage()
        {
            Globals.ExecutionStartTime = ReportStorage.Restore<DateTime>(ModuleName, ExecutionStartEntry);
            Globals.ExecutionEndTime = ReportStorage.Restore<DateTime>(ModuleName, ExecutionEndEntry);
            InternalVariables["Parameters"] = ReportStorage.Restore(ModuleName, ParametersEntry, SharedVariableSerializer);
        }

        public bool EnableTypeChecking { get { return _enableTypeChecking; } }
        /// <summary>
        /// Resolves a member chain such as Parameters.Name or an implicit member access to its
        /// final Variable, or null when any step cannot be found. A context scope starts at that
        /// scope's root; anything else starts from a throwaway variable typed by the inner
        /// expression or, without one, by the first member's result type. Each identifier is
        /// matched first by its upper-case name among the children, then through a property of the
        /// last resolved variable's type. As a side effect, the identifier's text is rewritten to
        /// the resolved name.
        /// </summary>
        public Variable GetMemberAccessData(MemberAccessExpression expression)
        {
            Variable variable = null;

            // first try to retrieve context variable
            var contextExpression = expression.InnerExpression as ContextExpression;

            // in case of missing inner expression (implicit argument)
            // create implicit variable and allow 
            // fall back to the reflection type member resolution
            if (expression.InnerExpression == null || contextExpression == null)
            {
                // For an implicit argument there is no inner expression, so the first member's
                // result type seeds the walk.
                var type = expression.InnerExpression != null
                               ? expression.InnerExpression.ResultType
                               : expression.Members.Select(m => m.ResultType).FirstOrDefault();
                if (type == null)
                    return null;

                // Its Children is empty, so the first identifier always misses and goes to the
                // reflection fallback.
                variable = new Variable { VariableType = type, Children = new Dictionary<string, Variable>() };
            }
            else if (!InternalVariables.TryGetValue(contextExpression.Scope.ToString(), out variable))
            {
                return null;
            }

            Variable lastValidVariable = variable;
            foreach (var identifier in expression.Members.OfType<IdentifierLiteral>())
            {
                // Sanity check for missing context scope variables 
                if (variable.Children == null)
                    variable = null;

                // On a miss TryGetValue sets variable to null, which triggers the fallback below.
                if (variable != null && variable.Children.TryGetValue(identifier.Value.ToUpperInvariant(), out variable))
                {
                    lastValidVariable = variable;
                }

                // Example: in Fields.Customer.Name, where the Customer field has no children,
                // "Name" is looked up as a property of the Customer field's type.
                if (variable == null && lastValidVariable != null && lastValidVariable.VariableType != null)
                {
                    // try to fall back to the reflection type
                    var reflectionType = lastValidVariable.VariableType;
                    var propertyInfo = reflectionType.GetProperty(identifier.Value);
                    if (propertyInfo == null)
                        return null;

                    // A separate local is captured because lastValidVariable is reassigned below;
                    // the lambda must read the parent that existed when this property was found.
                    var lastValidVariableCopy = lastValidVariable;
                    variable = new Variable
                                   {
                                       Name = propertyInfo.Name,
                                       VariableType = propertyInfo.PropertyType,
                                       Value = () => propertyInfo.GetValue(lastValidVariableCopy.Value(), null)
                                   };
                    // The found property is stored as a child, so the same chain later resolves
                    // from the dictionary without reflection.
                    if (lastValidVariable.Children == null)
                        lastValidVariable.Children = new Dictionary<string, Variable>();
                    lastValidVariable.Children.Add(variable.Name.ToUpperInvariant(), variable);
                    lastValidVariable = variable;
                }
                else if (variable == null)
                {
                    return null;
                }

                // normalize identifier
                if (variable.Name != identifier.Value)
                    identifier.Value = variable.Name;
            }
            return variable;
        }

        public IDictionary<string, ICollection<FunctionCall>> Functions { get; private set; }
        public IEnumerable<Variable> Variables { get { return InternalVariables.Values; } }

        #region property CurrentLocalizableItem
        /// <summary>
        /// Only forwards to Globals.CultureResolver, whose Culture then drives the Global Culture
        /// variable.
        /// </summary>
        public ILocalizableItem CurrentLocalizableItem { set { Globals.CultureResolver.CurrentItem = value; } }
        #endregion //property CurrentLocalizableItem

        #region property DataSourceAccessor
        public IReportDataSourceAccessor DataSourceAccessor { get; set; }
        #endregion property DataSourceAccessor

        #region property ParseCache
        public IParserCache ParseCache { get; set; }
        #endregion // ParseCache

        #region property ExpressionCache
        public IExpressionCache ExpressionCache { get; set; }
        #endregion // ExpressionCache

        #region property Globals
        public Globals Globals { get; internal set; }
        #endregion Globals

        #region property TypeCheckingEnabled
        public bool TypeCheckingEnabled
        {
            get { return _enableTypeChecking; }
            set { _enableTypeChecking = value; }
        }
        #endregion //EnableTypeChecking

        #region property IsParsing
        public bool IsParsing { get; set; }
        #endregion //IsParsing

        #region property IsInPostProcessingStep
        public bool IsInPostProcessingStep { get; set; }
        #endregion // IsInPostProcessingStep

        #region property ReplaceMembersWithAggregates

        public bool ReplaceMembersWithAggregates { get; set; }
        #endregion // ReplaceMembersWithAggregates

        #region method AddCachedValue
        /// <summary>
        /// Cached values live in the current DataSourceAccessor; with no accessor the value is
        /// dropped.
        /// </summary>
        public void AddCachedValue(object expression, object value)
        {
            if (DataSourceAccessor != null)
            {
                DataSourceAccessor.AddCachedValue(expression, value);
            }
        }
        #endregion //method AddCachedValue

        #region method TryGetCachedValue

        /// <summary>
        /// Without an accessor this always misses and returns false with a null value.
        /// </summary>
        public bool TryGetCachedValue(object expression, out object value)
        {
            if (DataSourceAccessor != null)
            {
                return DataSourceAccessor.TryGetCachedValue(expression, out value);
            }
            else
            {
                value = null;
                return false;
            }
        }
        #endregion //method TryGetCachedValue


        #region method AddCachedEvaluator

        /// <summary>
        /// Overwrites any evaluator already stored under the same expression text.
        /// </summary>
        public void AddCachedEvaluator(object expression, Func<IReportDataSourceAccessor, object> evaluator)
        {
            _evaluatorsCache[expression] = evaluator;
        }
        #endregion //method AddCachedEvaluator

        #region method TryGetCachedEvaluator

        public bool TryGetCachedEvaluator(object expression, out Func<IReportDataSourceAccessor, object> evaluator)
        {
            return _evaluatorsCache.TryGetValue(expression, out evaluator);
        }

        #endregion //method TryGetCachedEvaluator

        #region method GetContextScopes
        /// <summary>
        /// Lists the scopes whose roots contain the identifier, compared in upper case. When none
        /// do, it falls back to Fields: with type checking, once per registered data source that
        /// declares the identifier, and otherwise unconditionally. The result is empty only when
        /// type checking is on and no scope or data source knows the name.
        /// </summary>
        public IEnumerable<ContextScope> GetContextScopes(string unqualifiedIdentifier)
        {
            List<ContextScope> scopes = new List<ContextScope>();

            Variable identifierVariable;
            foreach (Variable scope in InternalVariables.Values)
            {
                // Every root is searched, including DataSources and Fields; Fields has entries
                // only while an ActiveDataSource is set.
                if (scope.Children.TryGetValue(
                        unqualifiedIdentifier.ToUpperInvariant(),
                        out identifierVariable))
                {
                    scopes.Add (
                        (ContextScope)Enum.Parse(
                            typeof(ContextScope),
                            scope.Name,
                            true)); 
                }
            }

            Variable datasourceVariable;
            if (scopes.Any() == false)
            {
                if (TypeCheckingEnabled)
                {
                    // Adds Fields once for every data source that declares the identifier, so two
                    // matching sources give two entries.
                    foreach (Variable scope in InternalVariables[Tokens.DataSources].Children.Values)
                    {
                        if (scope.Children.TryGetValue (
                                unqualifiedIdentifier.ToUpperInvariant(), 
                                out datasourceVariable)) 
                        {
                            scopes.Add(ContextScope.Fields); 
                        }
                    }
                }
                else
                    scopes.Add(ContextScope.Fields);
            }

            return scopes;
        }
        #endregion // method GetContextScopes

        #region method AddDataSource
        /// <summary>
        /// Registers the data source and builds its variable. Field children are created only with
        /// type checking: from the properties and public fields of an ObjectDataSource's result
        /// type, otherwise from the declared Fields and their type names. Each field's Value asks
        /// the DataSourceAccessor current at evaluation time for the value by field name.
        /// </summary>
        public void AddDataSource(DataSource dataSource)
        {
            _dataSources.Add(dataSource);
            var dataSourceVariable = new Variable
                                         {
                                             Name = dataSource.Name, 
                                             Children = new Dictionary<string, Variable>()
                                         };
            if (TypeCheckingEnabled)
            {
                var objectDataSource = dataSource as ObjectDataSource;
                if (objectDataSource != null)
                {
                    IType type = TypeFactory.GetTypeFromTypeName(objectDataSource.ResultType);
                    foreach (IPropertyInfo prop in type.GetProperties())
                    {
                        string fieldName = prop.Name;
                        var field = new Variable
                                        {
                                            Name = fieldName,
                                            VariableType = prop.PropertyType,
                                            Value = () =>
                                                        {
                                                            if (DataSourceAccessor == null)
                                                                return null;
                                                            return DataSourceAccessor.GetValue(fieldName);
                                                        }
                                        };
                        dataSourceVariable.Children[field.Name.ToUpperInvariant()] = field;
                    }

                    // Public fields are added after properties, so a field whose upper-case name
                    // equals a property's replaces that property's entry.
                    foreach (IFieldInfo fieldInfo in type.GetFields())
                    {
                        string fieldName = fieldInfo.Name;
                        var field = new Variable
                                        {
                                            Name = fieldName,
                                            VariableType = fieldInfo.FieldType,
                                            Value = () =>
                                                        {
                                                            if (DataSourceAccessor == null)
                                                                return null;
                                                            return DataSourceAccessor.GetValue(fieldName);
                                                        }
                                        };
                        dataSourceVariable.Children[field.Name.ToUpperInvariant()] = field;
                    }
                }
                else
                {
                    foreach (Field dataSourceField in dataSource.Fields)
                    {
                        string fieldName = dataSourceField.Name;
                        var field = new Variable
                                        {
                                            Name = fieldName,
                                            VariableType = TypeFactory.GetTypeFromTypeName(dataSourceField.FieldTypeString),
                                            Value = () =>
                                                        {
                                                            if (DataSourceAccessor == null)
                                                                return null;
                                                            return DataSourceAccessor.GetValue(fieldName);
                                                        }
                                        };
                        dataSourceVariable.Children[field.Name.ToUpperInvariant()] = field;
                    }
                }
            }
            // Keyed by the name as given, not upper-cased; the ActiveDataSource setter looks it up
            // with the same name. Without type checking it is still registered, but with no
            // children.
            InternalVariables[Tokens.DataSources].Children[dataSourceVariable.Name] = dataSourceVariable;
        }

        #endregion

        #region method AddParameter
        /// <summary>
        /// The parameter's value is read lazily: the first selected value at evaluation time, or
        /// null when none are selected, so later selection changes are seen.
        /// </summary>
        public void AddParameter(Engine.Parameter parameter)
        {
            Engine.Parameter parameterCopy = parameter;
            var parameterVariable = new Variable
            {
                Name = parameterCopy.Name,
                VariableType = new ReflectionType(parameter.ParameterType),
                Value = () => parameterCopy.SelectedValues == null ? null : parameterCopy.SelectedValues.FirstOrDefault()
            };
            AddVariable(ContextScope.Parameters, parameterVariable);
        }
        #endregion //method AddParameter


        #region method AddVariable
        /// <summary>
        /// Maps the scope to its root and stores the variable under its upper-case name, replacing
        /// any variable of the same name. Scopes with no root token, such as anything reaching the
        /// default case, are ignored silently.
        /// </summary>
        public void AddVariable(ContextScope contextScope, Variable variable)
        {
            string contextVariableName;
            switch (contextScope)
            {
                case ContextScope.Global:
                    contextVariableName = Tokens.Global;
                    break;
                case ContextScope.Variables:
                    contextVariableName = Tokens.Variables;
                    break;
                case ContextScope.Fields:
                    contextVariableName = Tokens.Fields;
                    break;
                case ContextScope.Parameters:
                    contextVariableName = Tokens.Parameters;
                    break;
                case ContextScope.Custom:
                    contextVariableName = Tokens.Custom;
                    break;
                default:
                    contextVariableName = string.Empty;
                    break;
            }
            if (string.IsNullOrEmpty(contextVariableName))
                return;

            InternalVariables[contextVariableName].Children[variable.Name.ToUpperInvariant()] = variable;
        }

        /// <summary>
        /// Shortcut that places the variable in the Variables scope.
        /// </summary>
        public void AddVariable(Variable variable)
        {
            AddVariable(ContextScope.Variables, variable);
        }
        #endregion method AddVariable


        #region method SetAggregateScope
        /// <summary>
        /// Switches to the data source whose name matches ignoring case and remembers the previous
        /// one; returns false and changes nothing when no registered source matches.
        /// </summary>
        public bool SetAggregateScope(string scope)
        {
            DataSource dataSource = _dataSources.FirstOrDefault(ds => ds.Name.Equals(scope, StringComparison.OrdinalIgnoreCase));
            if (dataSource != null)
            {
                _previousDataSource = ActiveDataSource;
                // Going through the property setter rebuilds the Fields scope from the new source.
                ActiveDataSource = dataSource;
                _isAggregateScopeSet = true;
                return true;
            }
            return false;
        }
        #endregion

        #region method UnsetAggregateScope
        /// <summary>
        /// No-op unless a SetAggregateScope succeeded; restoring through the property rebuilds
        /// Fields for the previous source, or empties it if there was none.
        /// </summary>
        public void UnsetAggregateScope()
        {
            if (_isAggregateScopeSet)
            {
                ActiveDataSource = _previousDataSource;
                _previousDataSource = null;
                _isAggregateScopeSet = false;
            }
        }
        #endregion

        #region method GetScopeItems
        /// <summary>
        /// Returns the live Children dictionaries, so changes by callers alter the context. Fields
        /// and other unlisted scopes get a new empty dictionary that is not connected to the
        /// context.
        /// </summary>
        public IDictionary<string, Variable> GetScopeItems(ContextScope contextScope)
        {
            switch (contextScope)
            {
                case ContextScope.Global:
                    return InternalVariables[Tokens.Global].Children;
                case ContextScope.Variables:
                    return InternalVariables[Tokens.Variables].Children;
                case ContextScope.Parameters:
                    return InternalVariables[Tokens.Parameters].Children;
                case ContextScope.Custom:
                    return InternalVariables[Tokens.Custom].Children;
                default:
                    return new Dictionary<string, Variable>();
            }
        }
        #endregion

        #region method Configure
        /// <summary>
        /// Builds the initial state shared by both constructors: the expression cache, the roots,
        /// Globals, the function table and the global variables.
        /// </summary>
        private void Configure()
        {
            ExpressionCache = new ExpressionCache();

            // The DataSources root is created first and separately; RootTokens does not include
            // it.
            InternalVariables = new Dictionary<string, Variable>
            {
                                   {
                                       Tokens.DataSources, 
                                           new Variable
                                               {
                                                   Name = Tokens.DataSources,
                                                   Children = new Dictionary<string, Variable>()
                                               }
                                   }

                               };

            Globals = new Globals
                          {
                              CultureResolver = new CultureResolver(
                              _serviceModel != null ? this._serviceModel.GetService<IServiceModelConfiguration, IEvaluationContext>().ReportDefinition : null)
                          };
            Functions = new Dictionary<string, ICollection<FunctionCall>>();
            // The roots must exist before the AddVariable calls below, which index
            // InternalVariables[Global] directly.
            foreach (string rootToken in Tokens.RootTokens)
            {
                InternalVariables.Add(rootToken,
                    new Variable
                        {
                                               Name = rootToken,
                                               Children = new Dictionary<string, Variable>()
                                           }
                                   );
            }
            #region Globals context scope setup
            // Each global's Value reads the Globals property when invoked, so later page counts
            // and times, and a replaced Globals instance, are seen.
            AddVariable(ContextScope.Global, new Variable
                                                 {
                                                     Name = Tokens.Culture, 
                                                     VariableType = new ReflectionType(typeof(CultureInfo)),
                                                     Value = () => Globals.Culture
                                                 });
            AddVariable(ContextScope.Global, new Variable
                                                 {
                                                     Name = Tokens.TotalPages, 
                                                     VariableType = ReflectionType.GetIntType(),
                                                     Value = () => Globals.TotalPages
                                                 });
            AddVariable(ContextScope.Global, new Variable
                                                 {
                                                     Name = Tokens.CurrentPage, 
                                                     VariableType = ReflectionType.GetIntType(),
                                                     Value = () => Globals.CurrentPage
                                                 });
            AddVariable(ContextScope.Global, new Variable
                                                 {
                                                     Name = Tokens.ExecutionStartTime, 
                                                     VariableType = ReflectionType.GetDateTimeType(),
                                                     Value = () => Globals.ExecutionStartTime
                                                 });
            AddVariable(ContextScope.Global, new Variable
                                                 {
                                                     Name = Tokens.ExecutionEndTime, 
                                                     VariableType = ReflectionType.GetDateTimeType(),
                                                     Value = () => Globals.ExecutionEndTime
                                                 });
            AddVariable(ContextScope.Global, new Variable
                                                 {
                                                     Name = Tokens.ExecutionTime, 
                                                     VariableType = ReflectionType.GetTimeSpanType(),
                                                     Value = () => Globals.ExecutionTime
                                                 });
            #endregion // Globals context scope setup
        }
        #endregion

        #region Configuration(lazy initializer)
        /// <summary>
        /// Resolved from the service model on first use and then kept.
        /// </summary>
        private IServiceModelConfiguration Configuration
        {
            get { return _configuration ?? (_configuration = _serviceModel.GetService<IServiceModelConfiguration, IEvaluationContext>()); }
        }
        #endregion Configuration

        #region ReportStorage(lazy initializer)
        /// <summary>
        /// Resolved from the service model on first use; only SaveInStorage and RestoreFromStorage
        /// use it.
        /// </summary>
        IReportStorage ReportStorage
        {
            get { return _storage ?? (_storage = _serviceModel.GetService<IReportStorage, IEvaluationContext>()); }
        }
        #endregion ReportStorage

        #region property ActiveDataSource
        /// <summary>
        /// Setting this replaces the Fields scope with the field variables of the named data
        /// source.
        /// </summary>
        public DataSource ActiveDataSource
        {
            get { return _activeDataSource; }
            set
            {
                _activeDataSource = value;
                // Update fields context
                Variable variable = InternalVariables[Tokens.Fields];
                // Cleared first, so Fields ends up empty when the value is null or was never
                // passed to AddDataSource.
                variable.Children.Clear();
                if (value == null)
                    return;
                Variable variableDataSourceRoot;
                if (!InternalVariables[Tokens.DataSources].Children.TryGetValue(
                    value.Name,
                    out variableDataSourceRoot))
                            return;
                foreach (Variable variableDataSource in variableDataSourceRoot.Children.Values)
                {
                    // The same Variable instances are shared, so their Values still read through
                    // the DataSourceAccessor.
                    variable.Children.Add(variableDataSource.Name.ToUpperInvariant(), variableDataSource);
                }
            }
        }
        #endregion //property ActiveDataSource

        #region method AddFunction
        /// <summary>
        /// Overloads are grouped by upper-case name, e.g. "Sum" and "SUM" both go into the list
        /// under "SUM"; nothing is deduplicated.
        /// </summary>
        public void AddFunction(FunctionCall functionCall)
        {
            string upperName = functionCall.Name.ToUpperInvariant();
            ICollection<FunctionCall> functionCallOverloads;
            if (!Functions.TryGetValue(upperName, out functionCallOverloads))
            {
                Functions[upperName] = functionCallOverloads = new List<FunctionCall>();
            }
            functionCallOverloads.Add(functionCall);
        }

        public void AddFunctions<T>(IEnumerable<T> functions) where T : FunctionCall
        {
            foreach (var functionCall in functions)
            {
                AddFunction(functionCall);
            }
        }
        #endregion //method for AddFunction

        internal IEnumerable<DataSource> DataSources { get; set; }

        internal IEnumerable<FunctionCall> CustomFunctions { get; set; }

        #region Values
        /// <summary>
        /// Root variables keyed by token; filled by Configure and replaced only for Parameters, by
        /// RestoreFromStorage.
        /// </summary>
        Dictionary<string, Variable> InternalVariables { get; set; }
        #endregion // Values

        /// <summary>
        /// Treats expressions as equal when their text is equal; a null never equals anything, not
        /// even another null.
        /// </summary>
        class ExpressionComparer : IEqualityComparer<object>
        {
            bool IEqualityComparer<object>.Equals(object x, object y)
            {
                return x != null && y != null && x.ToString() == y.ToString();
            }

            int IEqualityComparer<object>.GetHashCode(object obj)
            {
                // Hashes the same text as Equals compares, keeping equal keys in the same bucket.
                return obj != null ? obj.ToString().GetHashCode() : 0;
            }
        }

        #region VariableSerializer class
        /// <summary>
        /// Writes a Variable tree as nested XML elements and reads it back with string-backed
        /// Values.
        /// </summary>
        class VariableSerializer : ISerializer<Variable>
        {
            static readonly ITypeFactory TypeFactory = new ReflectionTypeFactory();
            static readonly IFormatProvider FormatProvider = new BasicFormatProvider();

            public void Serialize(Stream stream, Variable value)
            {
                ToXml(value).Save(stream);
            }

            public Variable Deserialize(Stream stream)
            {
                return FromXml(XElement.Load(stream));
            }

            /// <summary>
            /// Produces a Variable element with Name, Type and Value attributes and a Children
            /// element holding the child elements recursively. The Value delegate is invoked here,
            /// and a null result becomes an empty string through Convert.ToString.
            /// </summary>
            static XElement ToXml(Variable variable)
            {
                return new XElement(
                            "Variable",
                            new XAttribute("Name", variable.Name),
                            new XAttribute("Type", variable.VariableType == null ? string.Empty : variable.VariableType.TypeName),
                            new XAttribute("Value", variable.Value == null ? string.Empty : Convert.ToString(variable.Value(), FormatProvider)),
                            new XElement("Children", variable.Children == null
                                ? Enumerable.Empty<XElement>()
                                : variable.Children.Values.Select(ToXml)));
            }

            /// <summary>
            /// Rebuilds a variable from its element; variables with no Type attribute get no Value
            /// delegate.
            /// </summary>
            static Variable FromXml(XElement xmlVariable)
            {
                string typeName = xmlVariable.Attributes("Type").Select(a => a.Value).FirstOrDefault();
                IType type = string.IsNullOrEmpty(typeName) ? null : TypeFactory.GetTypeFromTypeName(typeName);
                Func<object> valueEvaluator =
                    type == null ? (Func<object>)null :
                        () =>
                            {
                                // The attribute text is read and converted on every call, not
                                // once.
                                string value = xmlVariable.Attributes("Value").Select(a => a.Value).FirstOrDefault();
                                // Example: an empty Value with Int32 type gives null, while an
                                // empty Value with String type stays an empty string.
                                return string.IsNullOrEmpty(value) && type.ToType() != typeof(string) ? null : Convert.ChangeType(value, type.ToType(), FormatProvider);
                            };

                return new Variable
                {
                    Name = xmlVariable.Attributes("Name").Select(a => a.Value).FirstOrDefault(),
                    VariableType = type,
                    Value = valueEvaluator,
                    Children = xmlVariable.Elements("Children").Elements("Variable").Select(FromXml).ToDictionary(v => v.Name.ToUpperInvariant(), v => v)
                };
            }

            /// <summary>
            /// Answers every format request with the invariant CultureInfo object.
            /// </summary>
            class BasicFormatProvider : IFormatProvider
            {
                public object GetFormat(Type formatType)
                {
                    return CultureInfo.InvariantCulture;
                }
            }
        }
        #endregion VariableSerializer class
    }
}

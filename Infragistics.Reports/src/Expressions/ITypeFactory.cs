/*
 * Resolves an expression type from its type name and is registered as an engine service.
 */
namespace Infragistics.Reports.Expressions
{   
    internal interface ITypeFactory : Infragistics.Reports.Engine.IEngineService
    {
        IType GetTypeFromTypeName(string typeName);
    }
}

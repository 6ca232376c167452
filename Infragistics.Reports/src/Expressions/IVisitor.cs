/*
 * A pair of callbacks a traversal invokes on entering and on leaving an expression of type T.
 */
namespace Infragistics.Reports.Expressions
{   
    internal interface IVisitor<T> where T : Expression
    {
        void VisitEnter(T expression);
        void VisitLeave(T expression);
    }
}

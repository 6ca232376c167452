/*
 * Groups functions as math, date, string, aggregate or other; Other is zero.
 */
namespace Infragistics.Reports.Expressions
{
    internal enum FunctionCategory
    {
        Other,
        Math,
        Date,
        String,
        Aggregate
    }
}

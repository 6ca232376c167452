/*
 * Exposes an item's definition rectangle alongside its instance rectangle.
 */
using System.Windows;

namespace Infragistics.Reports.Engine
{
    internal interface IDisplaceable
    {
        Rect DefinitionRect { get; }

        Rect InstanceRect { get; }
    }
}

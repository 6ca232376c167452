/*
 * Holds a data model, renders an object from it and exposes a child object.
 */
using Infragistics.Models.Data;

namespace Infragistics.Reports.Controls
{
    public interface IChartAdapter
    {
        DataObject Model { get; set; }

        object Render();

        object Child { get; }
    }
}

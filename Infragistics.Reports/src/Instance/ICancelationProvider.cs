/*
 * Holds a cancellation flag that can be both set and read through the same property.
 */
namespace Infragistics.Reports.Instance
{
    internal interface ICancelationProvider
    {
        bool Canceled { get; set; }
    }
}

/*
 * Lets an element pass itself to an IPostProcessor through its Process method.
 */
namespace Infragistics.Reports.Instance
{
    internal interface IPostProcessableElement
    {
        void Process(IPostProcessor visitor);
    }
}

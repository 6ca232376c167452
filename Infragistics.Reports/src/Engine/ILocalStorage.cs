/*
 * Takes bytes to store as a file and returns a string for that file.
 */
namespace Infragistics.Reports.Engine
{
    internal interface ILocalStorage
    {
        string ToFile(byte[] data);
    }
}

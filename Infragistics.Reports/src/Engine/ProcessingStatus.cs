/*
 * States of item processing; NotStarted is zero and therefore the default.
 */
namespace Infragistics.Reports.Engine
{
    internal enum ProcessingStatus
    {
        NotStarted = 0,
        Finished,
        Waiting,
        Error
    }
}

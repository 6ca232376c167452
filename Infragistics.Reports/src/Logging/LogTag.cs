/*
 * Holds constant tag names for logging stack traces and high-precision timestamps.
 */
namespace Infragistics.Reports.Logging
{
    internal static class LogTag
    {
        public const string LogStackTrace = "LogStackTrace";
        public const string LogHighPrecisionTimestamp = "LogHighPrecisionTimestamp";
    }
}

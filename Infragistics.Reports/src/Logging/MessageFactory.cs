/*
 * Formats log lines as "[time][tags] Message=text", using the current local time and the tags
 * joined by commas. The exception overload adds a second line with the exception's message and
 * stack trace. Both overloads go through GetTags, so they need a non-empty tags array.
 */
using System;
using System.Globalization;
using System.Diagnostics.CodeAnalysis;

namespace Infragistics.Reports.Logging
{
    internal class MessageFactory
    {
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="..")]
		[SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "e", Justification = "..")]
		internal string GetMessage(string[] tags, string message)
        {
            string line = "[{0}][{1}] Message={2}";
            string tag = GetTags(tags);

            string result = string.Format(CultureInfo.InvariantCulture, line, DateTime.Now.ToLongTimeString(), tag, message);
            return result;
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification="..")]
		internal string GetMessage(string[] tags, string message, Exception exception)
        {
            string line = "[{0}][{1}] Message={2}";
            string tag = GetTags(tags);

            string result = string.Format(CultureInfo.InvariantCulture, line, DateTime.Now.ToLongTimeString(), tag, message);
            string exceptionLine = string.Format( CultureInfo.InvariantCulture, "Exception [Message \"{0}\", StackTrace: {1}]", exception.Message, exception.StackTrace);

            // The two lines are joined with a fixed "\r\n" rather than the platform newline.
            return result + "\r\n" + exceptionLine;
        }

        private static string GetTags(string[] tags)
        {
            // tags[0] is read without a check, so an empty array throws. For example, {"Chart",
            // "Data"} gives "Chart, Data".
            string result = tags[0];
            for (int i = 1; i < tags.Length; i++)
            {
                result = result + ", " + tags[i];
            }
            return result;
        }

    }
}

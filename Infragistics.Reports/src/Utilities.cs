/*
 * Gathers static helpers for the report engine: colour parsing and naming, walks up report-item
 * and WPF visual trees, inspection of expressions for parameter and field references, cycle checks
 * between parameters and data sources, page-range checking and parsing, paper-size comparison and
 * stream copying. Colour lookups share two dictionaries in ColorMappings, which either
 * GetColorName or GetTaggedValue builds on first use through CreateColorMappings. Both recursion
 * checks rely on GetParameterName, which accepts an expression only when it is a single parameter
 * reference. Page-range parsing always passes through ValidatePageRange before GetRequiredPages
 * splits the text.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MediaColor = System.Windows.Media.Color;
using Expression = Infragistics.Reports.Expressions.Expression;
using Infragistics.Reports.Expressions;

#endregion

namespace Infragistics.Reports
{
    internal static class Utilities
    {
        /// <summary>
        /// Marker for every page. ValidatePageRange accepts it as is, and
        /// RetrieveFromAndToBoundariesFromPageRange maps it to the span 1 through totalPages.
        /// </summary>
        public const String AllPages = "*";
        public const Int32 TimeoutInMinutes = 30;
        public const Int32 CleanupIntervalInMinutes = 10;
        public const Int32 ReportLoaderSyncTimeout = 1;
        public const Int32 ThreadPoolSize = 1;

        /// <summary>
        /// Resolves a colour string in three stages. It first tries a public property of the WPF
        /// Colors class with exactly that name, using GetProperty's default case-sensitive match.
        /// It then tries ColorConverter for hex and other converter formats, and finally the local
        /// name table. Null or empty input gives Transparent. Text that the converter rejects with
        /// one of the three caught exceptions, and that is not in the table, also ends as
        /// Transparent.
        /// </summary>
        public static MediaColor ParseColor(String value)
        {
            var colorsType = typeof(Colors);

            // if the string is null or empty return transparent
            if (String.IsNullOrEmpty(value))
            {
                return Colors.Transparent;
            }
          
            // if there exists a property with that name on the colors static class return the value
            if (colorsType.GetProperty(value) != null)
            {
                // Get the value from the property
                var staticValue = colorsType.InvokeMember(value, BindingFlags.GetProperty, null, null, null, null, CultureInfo.InvariantCulture, null);
                // InvokeMember reads the static property with no target instance. A null result
                // cannot be unboxed to a colour, so it is reported as an undefined colour.
                if (staticValue != null)
                {
                    return (MediaColor)staticValue;
                }

                throw new InvalidCastException(SR.UndefinedColorErrorMsg(value));
            }

            // Reached only when no Colors property has exactly this name.
            try
            {
                // Read from #FFFAFAD4 etc
                return (MediaColor)System.Windows.Media.ColorConverter.ConvertFromString(value);
            }
            catch (ArgumentException)
            {
                // All three catches share one fallback: a lookup in the name table, which yields
                // Transparent when the name is absent.
                return GetTaggedValue(value);
            }
            catch (FormatException)
            {
                return GetTaggedValue(value);
            }
            catch (OverflowException)
            {
                return GetTaggedValue(value);
            }
        }

        /// <summary>
        /// Extension method that climbs the Parent chain recursively and returns the first item
        /// that is itself a Report, starting with the item passed in. It returns null for a null
        /// item. It also returns null when a parent is missing or is not a ReportItem, because the
        /// as cast then hands null to the next call.
        /// </summary>
        public static Report GetReport(this ReportItem item)
        {
            if (item == null)
            {
                return null;
            }

            var report = item as Report;
            if (report != null)
            {
                return report;
            }

            return GetReport(item.Parent as ReportItem);
        }

        // A nested class holds the WPF colours, so that loading Utilities does not load WPF, which
        // the engine's runtime may lack.
        private static class ColorMappings
        {
            internal static Dictionary<String, MediaColor> ByName;
            internal static Dictionary<MediaColor, String> ByColor;
        }

        /// <summary>
        /// Reverse lookup: returns the table name for an exact ARGB match, otherwise the colour's
        /// own ToString form. Where two names share one value, the reverse map keeps only one of
        /// them, and that name is what comes back.
        /// </summary>
        public static String GetColorName(MediaColor color)
        {
            if (ColorMappings.ByColor == null)
            {
                // Builds both dictionaries on first call. GetTaggedValue makes the same check, so
                // either entry point may run first.
                CreateColorMappings();
            }

            if (ColorMappings.ByColor.ContainsKey(color))
            {
                return ColorMappings.ByColor[color];
            }

            return color.ToString();
        }

        /// <summary>
        /// Determines if the expression contains a member access expression to a parameter (without chaining) [ex]: <code>[Parameters.param1]</code>.
        /// </summary>
        /// <param name="expression">The expression.</param>
        /// <param name="evaluationContext">The evaluation context.</param>
        /// <returns>The name of the parameter, or null.</returns>
        internal static String GetParameterName(String expression, IEvaluationContext evaluationContext)
        {
            // Only the parsed expression tree is used here; the parse result's error list is not
            // checked.
            var parser = new ExpressionParser(evaluationContext);
            var parseResult = parser.ParseExpression(expression, false);

            var memberAccessVisitor = new RequiredMemberAccessVisitor();
            var membersAccessed = memberAccessVisitor.Visit(parseResult.Expression);

            // Accepts only an expression with exactly one member access, whose inner expression is
            // a ContextExpression in Parameters scope. Two references, a field reference or no
            // reference at all give null.
            if (membersAccessed.Count() != 1 || !membersAccessed.Any(x => WithScope(x.InnerExpression, ContextScope.Parameters)))
            {
                return null;
            }

            var memberAccessExpression = membersAccessed.First(); // we check above that the count of the collection is 1

            // The first member of that access is cast to IdentifierLiteral, and its text is
            // returned as the parameter name.
            return ((IdentifierLiteral)memberAccessExpression.Members[0]).Value;
        }

        /// <summary>
        /// Follows the chain from a parameter to its valid-values data source, then to that data
        /// source's parameters, then to the parameters they reference. It returns true once the
        /// chain reaches the data source named dataSourceName. Example: parameter A takes its valid
        /// values from DS1, DS1 has a parameter bound to [Parameters.B], and B takes its values
        /// from DS2; asking about A with DS2 gives true on the second call. Names compare
        /// case-insensitively, and the first match wins.
        /// </summary>
        internal static Boolean CheckIfParameterCausesRecursion(String parameterNameToCompare, IEvaluationContext parseContext, IEnumerable<Parameter> parameters, IEnumerable<DataSource> dataSources, String dataSourceName)
        {
            var parameterToCompare = parameters.Where(x => x.Name.Equals(parameterNameToCompare, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            // A parameter that is unknown, or that has no data-source-backed valid values, ends
            // the chain with false.
            if (parameterToCompare == null || parameterToCompare.ValidValues == null || parameterToCompare.ValidValues.DataSourceReference == null)
            {
                return false;
            }

            var dataSource = dataSources.Where(x => x.Name.Equals(parameterToCompare.ValidValues.DataSourceReference.DataSourceName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            // Unlike CheckIfDataSourceCausesRecursion, a referenced data source that cannot be
            // found is an error here, not a false result.
            if (dataSource == null)
            {
                throw new ArgumentException(SR.ParameterDataSourceNotFound(parameterToCompare.ValidValues.DataSourceReference.DataSourceName, parameterToCompare.Name));
            }
            else if (dataSourceName.Equals(dataSource.Name, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            foreach (var parameter in dataSource.Parameters)
            {
                // Data-source parameters whose value is not a lone parameter reference yield null
                // and are skipped. Only such references continue the chain.
                var name = GetParameterName(parameter.Value, parseContext);
                if (String.IsNullOrEmpty(name))
                {
                    continue;
                }

                if (CheckIfParameterCausesRecursion(name, parseContext, parameters, dataSources, dataSourceName))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Walks the opposite way from CheckIfParameterCausesRecursion, starting at data source
        /// dataSourceNameToCompare. It returns true if any of that data source's parameters, or the
        /// parameters of data sources reached through valid-values references, is bound directly to
        /// parameterName. Example: DS1 is bound to [Parameters.X], X draws its valid values from
        /// DS2, and DS2 is bound to [Parameters.P]; this returns true for P. A data source name
        /// that is not found gives false.
        /// </summary>
        internal static Boolean CheckIfDataSourceCausesRecursion(String parameterName, IEvaluationContext parseContext, IEnumerable<Parameter> parameters, IEnumerable<DataSource> dataSources, String dataSourceNameToCompare)
        {
            var dataSource = dataSources.Where(x => x.Name.Equals(dataSourceNameToCompare, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (dataSource == null)
            {
                return false;
            }

            foreach (var parameter in dataSource.Parameters)
            {
                var dataSourceParameterName = GetParameterName(parameter.Value, parseContext);
                if (string.IsNullOrEmpty(dataSourceParameterName))
                {
                    continue;
                }

                // Direct hit: this data source depends on the parameter being checked.
                if (dataSourceParameterName.Equals(parameterName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }

                // Otherwise, follow the referenced parameter to the data source that supplies its
                // valid values and repeat the search there.
                var parameterWithValidValues = parameters.Where(x => x.Name.Equals(dataSourceParameterName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
                if (parameterWithValidValues != null && parameterWithValidValues.ValidValues != null && parameterWithValidValues.ValidValues.DataSourceReference != null)
                {
                    if (CheckIfDataSourceCausesRecursion(parameterName, parseContext, parameters, dataSources, parameterWithValidValues.ValidValues.DataSourceReference.DataSourceName))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// True only when value is a string that parses without errors and contains at least one
        /// member access in Fields scope. Any non-string, including null, gives false.
        /// </summary>
        internal static Boolean ContainsFieldsMemberAccessExpression(Object value, IEvaluationContext evaluationContext)
        {
            var expressionString = value as String;
            if (expressionString == null)
            {
                return false;
            }

            var parser = new ExpressionParser(evaluationContext);
            var parseResult = parser.ParseExpression(expressionString, false);

            var memberAccessVisitor = new RequiredMemberAccessVisitor();
            var membersAccessed = memberAccessVisitor.Visit(parseResult.Expression);

            return !parseResult.Errors.Any() && membersAccessed.Any(x => WithScope(x.InnerExpression, ContextScope.Fields));
        }

        /// <summary>
        /// Returns every member access in Parameters scope, without the single-reference rule of
        /// GetParameterName. ToList runs the filter once, so callers can enumerate the result
        /// repeatedly.
        /// </summary>
        internal static IEnumerable<MemberAccessExpression> GetParametersMemberAccessExpression(Expression expression)
        {
            var memberAccessVisitor = new RequiredMemberAccessVisitor();
            var membersAccessed = memberAccessVisitor.Visit(expression);
            return membersAccessed.Where(x => WithScope(x.InnerExpression, ContextScope.Parameters)).ToList();
        }

        /// <summary>
        /// Accepts the AllPages marker, or a comma-separated list of page numbers and number-number
        /// spans with no spaces, such as "1-3,5". Inputs like "1-", "a", null and empty text are
        /// rejected. The regex checks shape only, so a reversed span like "5-2" still passes here.
        /// </summary>
        internal static Boolean ValidatePageRange(String pageRange)
        {
            if (String.IsNullOrEmpty(pageRange))
            {
                return false;
            }

            if (pageRange.Equals(Utilities.AllPages))
            {
                return true;
            }

            var regEx = new Regex(@"^(\d+(-\d+)?)(,\d+(-\d+)?)*$");
            return regEx.IsMatch(pageRange);
        }

        /// <summary>
        /// Turns a page range into inclusive bounds for a document of totalPages pages. The
        /// AllPages marker gives 1 through totalPages. Otherwise GetRequiredPages parses the text,
        /// a start below 1 fails, and an end past the last page is clamped. For example, "3-9" with
        /// 5 pages yields from 3 and to 5, while "0-2" returns false.
        /// </summary>
        internal static Boolean RetrieveFromAndToBoundariesFromPageRange(String range, Int32 totalPages, out Int32 from, out Int32 to)
        {
            if (range.Equals(AllPages))
            {
                from = 1;
                to = totalPages;
                return true;
            }

            var status = GetRequiredPages(range, out from, out to);
            if (!status || from < 1)
            {
                return false;
            }

            if (to > totalPages)
            {
                to = totalPages;
            }

            return true;
        }

        /// <summary>
        /// Lazily yields visual ancestors from nearest to the root, stopping when GetParent returns
        /// null; root itself is not included. Each level adds one nested iterator.
        /// </summary>
        internal static IEnumerable<DependencyObject> Parents(DependencyObject root)
        {
            var parent = VisualTreeHelper.GetParent(root);
            if (parent != null)
            {
                yield return parent;
                foreach (var next in Parents(parent))
                {
                    yield return next;
                }
            }
        }

        /// <summary>
        /// Depth-first search that yields every descendant of type T. A matching child comes before
        /// its own descendants, and those descendants are searched whether or not the child
        /// matched. A null start yields nothing.
        /// </summary>
        internal static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj == null)
            {
                yield break;
            }

            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
            {
                var child = VisualTreeHelper.GetChild(depObj, i);
                if (child != null && child is T)
                {
                    yield return (T)child;
                }

                foreach (var childOfChild in FindVisualChildren<T>(child))
                {
                    yield return childOfChild;
                }
            }
        }

        /// <summary>
        /// Returns the nearest ancestor of type T, not counting control itself, or null when the
        /// root is reached without a match.
        /// </summary>
        internal static T FindVisualParent<T>(DependencyObject control) where T : DependencyObject
        {
            var parent = VisualTreeHelper.GetParent(control);
            if (parent != null)
            {
                return parent as T ?? FindVisualParent<T>(parent);
            }

            return default(T);
        }

        /// <summary>
        /// Compares two paper sizes using a tolerance chosen from the first paper's height only.
        /// Below 150 mm the tolerance is 1.5 mm, from 150 to 600 mm inclusive it is 2 mm, and above
        /// 600 mm it is 3 mm. The same tolerance applies to height and width. For example, a first
        /// height of 297 mm selects 2 mm for both comparisons.
        /// </summary>
        internal static Boolean MeasurePaperEqualsTolerance(Measure paper1Width, Measure paper1Height, Measure paper2Width, Measure paper2Height)
        {
            var smallDifference = new Measure(1.5, Unit.Millimeters);
            var mediumDifference = new Measure(2, Unit.Millimeters);
            var biggerDifference = new Measure(3, Unit.Millimeters);

            Measure difference;

            var paper1HeightInMilimeters = paper1Height.InMillimeters;

            if (paper1HeightInMilimeters < 150)
            {
                difference = smallDifference;
            }
            else if (paper1HeightInMilimeters >= 150 && paper1HeightInMilimeters <= 600)
            {
                difference = mediumDifference;
            }
            else
            {
                difference = biggerDifference;
            }

            // Heights are compared with heights and widths with widths. A sheet given with its
            // dimensions swapped therefore matches only if its sides are within tolerance of each
            // other.
            return
                Measure.EqualsInMillimeters(paper1Height, paper2Height, difference) &&
                Measure.EqualsInMillimeters(paper1Width, paper2Width, difference);
        }

        /// <summary>
        /// Copies the stream from its current position to its end into a new array, reading 16 KB
        /// chunks until Read returns 0. The input stream is neither rewound nor closed; that stays
        /// with the caller.
        /// </summary>
        internal static Byte[] ReadFully(Stream inputStream)
        {
            var buffer = new Byte[0x4000];
            using (var ms = new MemoryStream())
            {
                int num;
                while ((num = inputStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, num);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Parses a range once ValidatePageRange has accepted it. Text with a hyphen splits into
        /// start and end, and an end below the start fails; a single number sets from and to equal.
        /// For example, "4-7" gives 4 and 7, "6" gives 6 and 6, and "5-2" returns false. On false,
        /// from and to may still hold partly parsed values.
        /// </summary>
        private static Boolean GetRequiredPages(String range, out Int32 from, out Int32 to)
        {
            from = 0;
            to = 0;
            if (!ValidatePageRange(range))
            {
                return false;
            }

            var pages = range.Split('-');
            if (pages.Length > 1 && Int32.TryParse(pages[0], out from) && Int32.TryParse(pages[1], out to) && to >= from)
            {
                return true;
            }

            if (pages.Length == 1 && Int32.TryParse(pages[0], out from))
            {
                to = from;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Builds the name-to-colour table used by GetTaggedValue and its inverse used by
        /// GetColorName. Both static fields are assigned only after both dictionaries are filled.
        /// Name keys use the default comparer, so name lookups are case-sensitive.
        /// </summary>
        private static void CreateColorMappings()
        {
            var byName = new Dictionary<String, MediaColor>();
            byName["Transparent"] = MediaColor.FromArgb(0, 255, 255, 255);
            byName["AliceBlue"] = MediaColor.FromArgb(255, 240, 248, 255);
            byName["AntiqueWhite"] = MediaColor.FromArgb(255, 250, 235, 215);
            byName["Aqua"] = MediaColor.FromArgb(255, 0, 255, 255);
            byName["Aquamarine"] = MediaColor.FromArgb(255, 127, 255, 212);
            byName["Azure"] = MediaColor.FromArgb(255, 240, 255, 255);
            byName["Beige"] = MediaColor.FromArgb(255, 245, 245, 220);
            byName["Bisque"] = MediaColor.FromArgb(255, 255, 228, 196);
            byName["Black"] = MediaColor.FromArgb(255, 0, 0, 0);
            byName["BlanchedAlmond"] = MediaColor.FromArgb(255, 255, 235, 205);
            byName["Blue"] = MediaColor.FromArgb(255, 0, 0, 255);
            byName["BlueViolet"] = MediaColor.FromArgb(255, 138, 43, 226);
            byName["Brown"] = MediaColor.FromArgb(255, 165, 42, 42);
            byName["BurlyWood"] = MediaColor.FromArgb(255, 222, 184, 135);
            byName["CadetBlue"] = MediaColor.FromArgb(255, 95, 158, 160);
            byName["Chartreuse"] = MediaColor.FromArgb(255, 127, 255, 0);
            byName["Chocolate"] = MediaColor.FromArgb(255, 210, 105, 30);
            byName["Coral"] = MediaColor.FromArgb(255, 255, 127, 80);
            byName["CornflowerBlue"] = MediaColor.FromArgb(255, 100, 149, 237);
            byName["Cornsilk"] = MediaColor.FromArgb(255, 255, 248, 220);
            byName["Crimson"] = MediaColor.FromArgb(255, 220, 20, 60);
            byName["Cyan"] = MediaColor.FromArgb(255, 0, 255, 255);
            byName["DarkBlue"] = MediaColor.FromArgb(255, 0, 0, 139);
            byName["DarkCyan"] = MediaColor.FromArgb(255, 0, 139, 139);
            byName["DarkGoldenrod"] = MediaColor.FromArgb(255, 184, 134, 11);
            byName["DarkGray"] = MediaColor.FromArgb(255, 169, 169, 169);
            byName["DarkGreen"] = MediaColor.FromArgb(255, 0, 100, 0);
            byName["DarkKhaki"] = MediaColor.FromArgb(255, 189, 183, 107);
            byName["DarkMagenta"] = MediaColor.FromArgb(255, 139, 0, 139);
            byName["DarkOliveGreen"] = MediaColor.FromArgb(255, 85, 107, 47);
            byName["DarkOrange"] = MediaColor.FromArgb(255, 255, 140, 0);
            byName["DarkOrchid"] = MediaColor.FromArgb(255, 153, 50, 204);
            byName["DarkRed"] = MediaColor.FromArgb(255, 139, 0, 0);
            byName["DarkSalmon"] = MediaColor.FromArgb(255, 233, 150, 122);
            byName["DarkSeaGreen"] = MediaColor.FromArgb(255, 143, 188, 139);
            byName["DarkSlateBlue"] = MediaColor.FromArgb(255, 72, 61, 139);
            byName["DarkSlateGray"] = MediaColor.FromArgb(255, 47, 79, 79);
            byName["DarkTurquoise"] = MediaColor.FromArgb(255, 0, 206, 209);
            byName["DarkViolet"] = MediaColor.FromArgb(255, 148, 0, 211);
            byName["DeepPink"] = MediaColor.FromArgb(255, 255, 20, 147);
            byName["DeepSkyBlue"] = MediaColor.FromArgb(255, 0, 191, 255);
            byName["DimGray"] = MediaColor.FromArgb(255, 105, 105, 105);
            byName["DodgerBlue"] = MediaColor.FromArgb(255, 30, 144, 255);
            byName["Firebrick"] = MediaColor.FromArgb(255, 178, 34, 34);
            byName["FloralWhite"] = MediaColor.FromArgb(255, 255, 250, 240);
            byName["ForestGreen"] = MediaColor.FromArgb(255, 34, 139, 34);
            byName["Fuchsia"] = MediaColor.FromArgb(255, 255, 0, 255);
            byName["Gainsboro"] = MediaColor.FromArgb(255, 220, 220, 220);
            byName["GhostWhite"] = MediaColor.FromArgb(255, 248, 248, 255);
            byName["Gold"] = MediaColor.FromArgb(255, 255, 215, 0);
            byName["Goldenrod"] = MediaColor.FromArgb(255, 218, 165, 32);
            byName["Gray"] = MediaColor.FromArgb(255, 128, 128, 128);
            byName["Green"] = MediaColor.FromArgb(255, 0, 128, 0);
            byName["GreenYellow"] = MediaColor.FromArgb(255, 173, 255, 47);
            byName["Honeydew"] = MediaColor.FromArgb(255, 240, 255, 240);
            byName["HotPink"] = MediaColor.FromArgb(255, 255, 105, 180);
            byName["IndianRed"] = MediaColor.FromArgb(255, 205, 92, 92);
            byName["Indigo"] = MediaColor.FromArgb(255, 75, 0, 130);
            byName["Ivory"] = MediaColor.FromArgb(255, 255, 255, 240);
            byName["Khaki"] = MediaColor.FromArgb(255, 240, 230, 140);
            byName["Lavender"] = MediaColor.FromArgb(255, 230, 230, 250);
            byName["LavenderBlush"] = MediaColor.FromArgb(255, 255, 240, 245);
            byName["LawnGreen"] = MediaColor.FromArgb(255, 124, 252, 0);
            byName["LemonChiffon"] = MediaColor.FromArgb(255, 255, 250, 205);
            byName["LightBlue"] = MediaColor.FromArgb(255, 173, 216, 230);
            byName["LightCoral"] = MediaColor.FromArgb(255, 240, 128, 128);
            byName["LightCyan"] = MediaColor.FromArgb(255, 224, 255, 255);
            byName["LightGoldenrodYellow"] = MediaColor.FromArgb(255, 250, 250, 210);
            byName["LightGreen"] = MediaColor.FromArgb(255, 144, 238, 144);
            byName["LightGray"] = MediaColor.FromArgb(255, 211, 211, 211);
            byName["LightPink"] = MediaColor.FromArgb(255, 255, 182, 193);
            byName["LightSalmon"] = MediaColor.FromArgb(255, 255, 160, 122);
            byName["LightSeaGreen"] = MediaColor.FromArgb(255, 32, 178, 170);
            byName["LightSkyBlue"] = MediaColor.FromArgb(255, 135, 206, 250);
            byName["LightSlateGray"] = MediaColor.FromArgb(255, 119, 136, 153);
            byName["LightSteelBlue"] = MediaColor.FromArgb(255, 176, 196, 222);
            byName["LightYellow"] = MediaColor.FromArgb(255, 255, 255, 224);
            byName["Lime"] = MediaColor.FromArgb(255, 0, 255, 0);
            byName["LimeGreen"] = MediaColor.FromArgb(255, 50, 205, 50);
            byName["Linen"] = MediaColor.FromArgb(255, 250, 240, 230);
            byName["Magenta"] = MediaColor.FromArgb(255, 255, 0, 255);
            byName["Maroon"] = MediaColor.FromArgb(255, 128, 0, 0);
            byName["MediumAquamarine"] = MediaColor.FromArgb(255, 102, 205, 170);
            byName["MediumBlue"] = MediaColor.FromArgb(255, 0, 0, 205);
            byName["MediumOrchid"] = MediaColor.FromArgb(255, 186, 85, 211);
            byName["MediumPurple"] = MediaColor.FromArgb(255, 147, 112, 219);
            byName["MediumSeaGreen"] = MediaColor.FromArgb(255, 60, 179, 113);
            byName["MediumSlateBlue"] = MediaColor.FromArgb(255, 123, 104, 238);
            byName["MediumSpringGreen"] = MediaColor.FromArgb(255, 0, 250, 154);
            byName["MediumTurquoise"] = MediaColor.FromArgb(255, 72, 209, 204);
            byName["MediumVioletRed"] = MediaColor.FromArgb(255, 199, 21, 133);
            byName["MidnightBlue"] = MediaColor.FromArgb(255, 25, 25, 112);
            byName["MintCream"] = MediaColor.FromArgb(255, 245, 255, 250);
            byName["MistyRose"] = MediaColor.FromArgb(255, 255, 228, 225);
            byName["Moccasin"] = MediaColor.FromArgb(255, 255, 228, 181);
            byName["NavajoWhite"] = MediaColor.FromArgb(255, 255, 222, 173);
            byName["Navy"] = MediaColor.FromArgb(255, 0, 0, 128);
            byName["OldLace"] = MediaColor.FromArgb(255, 253, 245, 230);
            byName["Olive"] = MediaColor.FromArgb(255, 128, 128, 0);
            byName["OliveDrab"] = MediaColor.FromArgb(255, 107, 142, 35);
            byName["Orange"] = MediaColor.FromArgb(255, 255, 165, 0);
            byName["OrangeRed"] = MediaColor.FromArgb(255, 255, 69, 0);
            byName["Orchid"] = MediaColor.FromArgb(255, 218, 112, 214);
            byName["PaleGoldenrod"] = MediaColor.FromArgb(255, 238, 232, 170);
            byName["PaleGreen"] = MediaColor.FromArgb(255, 152, 251, 152);
            byName["PaleTurquoise"] = MediaColor.FromArgb(255, 175, 238, 238);
            byName["PaleVioletRed"] = MediaColor.FromArgb(255, 219, 112, 147);
            byName["PapayaWhip"] = MediaColor.FromArgb(255, 255, 239, 213);
            byName["PeachPuff"] = MediaColor.FromArgb(255, 255, 218, 185);
            byName["Peru"] = MediaColor.FromArgb(255, 205, 133, 63);
            byName["Pink"] = MediaColor.FromArgb(255, 255, 192, 203);
            byName["Plum"] = MediaColor.FromArgb(255, 221, 160, 221);
            byName["PowderBlue"] = MediaColor.FromArgb(255, 176, 224, 230);
            byName["Purple"] = MediaColor.FromArgb(255, 128, 0, 128);
            byName["Red"] = MediaColor.FromArgb(255, 255, 0, 0);
            byName["RosyBrown"] = MediaColor.FromArgb(255, 188, 143, 143);
            byName["RoyalBlue"] = MediaColor.FromArgb(255, 65, 105, 225);
            byName["SaddleBrown"] = MediaColor.FromArgb(255, 139, 69, 19);
            byName["Salmon"] = MediaColor.FromArgb(255, 250, 128, 114);
            byName["SandyBrown"] = MediaColor.FromArgb(255, 244, 164, 96);
            byName["SeaGreen"] = MediaColor.FromArgb(255, 46, 139, 87);
            byName["SeaShell"] = MediaColor.FromArgb(255, 255, 245, 238);
            byName["Sienna"] = MediaColor.FromArgb(255, 160, 82, 45);
            byName["Silver"] = MediaColor.FromArgb(255, 192, 192, 192);
            byName["SkyBlue"] = MediaColor.FromArgb(255, 135, 206, 235);
            byName["SlateBlue"] = MediaColor.FromArgb(255, 106, 90, 205);
            byName["SlateGray"] = MediaColor.FromArgb(255, 112, 128, 144);
            byName["Snow"] = MediaColor.FromArgb(255, 255, 250, 250);
            byName["SpringGreen"] = MediaColor.FromArgb(255, 0, 255, 127);
            byName["SteelBlue"] = MediaColor.FromArgb(255, 70, 130, 180);
            byName["Tan"] = MediaColor.FromArgb(255, 210, 180, 140);
            byName["Teal"] = MediaColor.FromArgb(255, 0, 128, 128);
            byName["Thistle"] = MediaColor.FromArgb(255, 216, 191, 216);
            byName["Tomato"] = MediaColor.FromArgb(255, 255, 99, 71);
            byName["Turquoise"] = MediaColor.FromArgb(255, 64, 224, 208);
            byName["Violet"] = MediaColor.FromArgb(255, 238, 130, 238);
            byName["Wheat"] = MediaColor.FromArgb(255, 245, 222, 179);
            byName["White"] = MediaColor.FromArgb(255, 255, 255, 255);
            byName["WhiteSmoke"] = MediaColor.FromArgb(255, 245, 245, 245);
            byName["Yellow"] = MediaColor.FromArgb(255, 255, 255, 0);
            byName["YellowGreen"] = MediaColor.FromArgb(255, 154, 205, 50);
            // When the table is inverted, names sharing one colour value overwrite each other, so
            // each colour keeps a single name.
            var byColor = new Dictionary<MediaColor, String>(byName.Count);
            foreach (var pair in byName)
            {
                byColor[pair.Value] = pair.Key;
            }

            ColorMappings.ByName = byName;
            ColorMappings.ByColor = byColor;
        }

        /// <summary>
        /// True only for a ContextExpression whose Scope equals scope. Any other expression type,
        /// or null, gives false.
        /// </summary>
        private static Boolean WithScope(Expression expression, ContextScope scope)
        {
            var contextExpression = expression as ContextExpression;
            return contextExpression != null && contextExpression.Scope == scope;
        }

        /// <summary>
        /// Final fallback for ParseColor: an exact, case-sensitive lookup in the local name table,
        /// which is built on first use. Names not in the table give Transparent.
        /// </summary>
        private static MediaColor GetTaggedValue(String value)
        {
            if (ColorMappings.ByName == null)
            {
                CreateColorMappings();
            }

            // Get the value from the tagged dictionary
            if (ColorMappings.ByName.ContainsKey(value))
            {
                return ColorMappings.ByName[value];
            }

            return Colors.Transparent;
        }
    }
}

/*
 * Text helpers for the expression language: decoding of regular and verbatim string literals into
 * their characters, the matching escape encoder, a single-character literal reader, identifier
 * validation and a generator of numbered names. ParseLiteral drives escape decoding and hands \x
 * and \U sequences to two private helpers, each returning the index of the last character it
 * consumed so the main loop's increment lands on the next input character. Malformed input raises
 * ArgumentException with a message from SR.
 */
using System;
using System.Globalization;
using System.Text;

namespace Infragistics.Reports.Expressions
{
    internal static class StringHelper
    {
        /// <summary>
        /// Extension form of uppercasing with the invariant culture, so results do not depend on
        /// the current culture; a null string throws NullReferenceException.
        /// </summary>
        internal static string ToUpperInvariant(this string aString)
        {
            return aString.ToUpper(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Collapses each doubled quote into a single one and copies everything else unchanged.
        /// Example: a""b becomes a"b. A quote followed by any other character keeps both
        /// characters, and a quote as the very last character throws because its pair is missing.
        /// </summary>
        internal static string ParseVerbatimStringLiteral(string source)
        {
            var literal = new StringBuilder();
            int i = 0;
            while (i < source.Length)
            {
                char c = source[i];

                // detect escaped "
                if (c == '"')
                {
                    i++;
                    literal.Append(c);
                    if (i >= source.Length)
                        throw new ArgumentException(SR.MissingEscapeSequenceErrorMsg);
                    c = source[i];
                    if (c == '\"')
                    {
                        i++;
                        continue;
                    }
                }

                i++;
                literal.Append(c);
            }

            return literal.ToString();
        }

        /// <summary>
        /// Encoder for ParseLiteral: control characters, the double quote and the backslash become
        /// two-character escapes, while everything else, including single quotes and \0, passes
        /// through, so ParseLiteral(EscapeLiteral(s)) returns s. Example: a tab followed by x
        /// becomes the three characters \, t, x.
        /// </summary>
        internal static string EscapeLiteral(string source)
        {
            var literal = new StringBuilder();
            foreach (char c in source)
            {
                switch (c)
                {
                    case '\a':
                        literal.Append("\\a");
                        break;
                    case '\b':
                        literal.Append("\\b");
                        break;
                    case '\f':
                        literal.Append("\\f");
                        break;
                    case '\n':
                        literal.Append("\\n");
                        break;
                    case '\r':
                        literal.Append("\\r");
                        break;
                    case '\t':
                        literal.Append("\\t");
                        break;
                    case '\v':
                        literal.Append("\\v");
                        break;
                    case '"':
                        literal.Append("\\\"");
                        break;
                    case '\\':
                        literal.Append("\\\\");
                        break;
                    default:
                        literal.Append(c);
                        break;
                }
            }
            return literal.ToString();
        }

        internal static string ParseLiteral(string source)
        {
            var literal = new StringBuilder(source.Length);

            int i = 0;
            while (i < source.Length)
            {
                char c = source[i];

                if (c == '\\')
                {
                    i++;
                    if (i >= source.Length)
                        throw new ArgumentException(SR.MissingEscapeSequenceErrorMsg);
                    switch (source[i])
                    {
                        case '\'': // single quotation mark
                            c = '\'';
                            break;
                        case '"': // double quotation mark
                            c = '"';
                            break;
                        case '\\': // backslash
                            c = '\\';
                            break;
                        case '0': // null
                            c = '\0';
                            break;
                        case 'a': // alert
                            c = '\a';
                            break;
                        case 'b': // backspace
                            c = '\b';
                            break;
                        case 'f': // form feed
                            c = '\f';
                            break;
                        case 'n': // new line
                            c = '\n';
                            break;
                        case 'r': // carriage return
                            c = '\r';
                            break;
                        case 't': // horizontal tab
                            c = '\t';
                            break;
                        case 'v': // vertical tab
                            c = '\v';
                            break;
                        case 'x': // hex representation (ambiguous)
                            // establish the number of hex digits following
                            i = ParseShortHexEscape(source, i, out c);
                            break;
                        case 'u': // unicode hex representation
                            i++; // position us at the first number in the sequence
                            if (i + 3 >= source.Length)
                                throw new ArgumentException(SR.UnrecognizedEscapeSequenceErrorMsg);

                            // uint.Parse failures such as FormatException are SystemExceptions, so
                            // the catch turns them into the same ArgumentException as other bad
                            // escapes.
                            try
                            {
                                // parse the 4 digits in the sequence as hex
                                uint uintValue = uint.Parse(source.Substring(i, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);

                                // this can never fail since UInt16.MaxValue == 0xFFFF
                                // cast to char
                                c = (char)uintValue;

                                // move to the last digit in the sequence
                                i += 3;
                            }
                            catch (SystemException)
                            {
                                throw new ArgumentException(SR.UnrecognizedEscapeSequenceErrorMsg);
                            }
                            break;
                        case 'U':
                            i = ParseLongHexEscape(source, i, out c);
                            break;
                        default:
                            throw new ArgumentException(SR.UnrecognizedEscapeSequenceErrorMsg);
                    }
                }

                i++;
                literal.Append(c);
            }

            return literal.ToString();
        }

        /// <summary>
        /// char.IsDigit accepts any Unicode decimal digit, not only 0-9; letters a-f are accepted
        /// in either case.
        /// </summary>
        internal static bool IsHexDigit(char c)
        {
            return (char.IsDigit(c) || c >= 'a' && c <= 'f' || c >= 'A' && c <= 'F');
        }

        /// <summary>
        /// The source must decode to exactly one character; e.g. \n gives a newline, while ab or an
        /// empty string throws.
        /// </summary>
        internal static char ToChar(string source)
        {
            string result = ParseLiteral(source);
            if (result.Length != 1)
                throw new ArgumentException(SR.InvalidCharLiteralErrorMsg);

            return result[0];
        }

        /// <summary>
        /// Increments a trailing run of digits, or appends 1 when there is none. Examples: Item9
        /// gives Item10, Item gives Item1, null or empty gives 1, and Item007 gives Item8 since
        /// parsing drops leading zeros. If the digits overflow int or equal int.MaxValue, the whole
        /// name is kept and 1 is appended, e.g. Item2147483647 gives Item21474836471.
        /// </summary>
        internal static string SuggestNextName(string name)
        {
            if (string.IsNullOrEmpty(name))
                name = string.Empty;

            // split 'name' into a base name part and suffix that can be used to create a unique name
            int startSuffixIndex = name.Length;
            while (startSuffixIndex > 0 && char.IsDigit(name[startSuffixIndex - 1]))
                --startSuffixIndex;

            string baseName = name.Substring(0, startSuffixIndex);
            string suffix = name.Substring(startSuffixIndex);

            // default to 1 for the suffix to use 
            int intSuffix = 1;
            if (suffix.Length > 0)
            {
                if (int.TryParse(suffix, NumberStyles.Integer, CultureInfo.CurrentCulture, out intSuffix) && intSuffix < int.MaxValue)
                    intSuffix++;
                else
                {
                    baseName = name;
                    intSuffix = 1;
                }
            }

            return baseName + intSuffix;
        }

        internal static bool IsValidIdentifier(string identifier)
        {
            return PropertyNameHelper.IsValidPropertyName(identifier);
        }

        /// <summary>
        /// Reads one to four hex digits after the x, greedily, stopping at the first non-hex
        /// character or at the end of input. Example: in \x41g it reads 41, sets c to A and returns
        /// the index of the 1. With no digit at all, as in \xg, it throws.
        /// </summary>
        private static int ParseShortHexEscape(string source, int index, out char c)
        {
            var hexValue = new StringBuilder(10);
            index++;
            if (index >= source.Length)
                throw new ArgumentException(SR.MissingEscapeSequenceErrorMsg);
            c = source[index];

            if (IsHexDigit(c))
            {
                hexValue.Append(c);
                index++;
                if (index < source.Length)
                {
                    c = source[index];
                    if (IsHexDigit(c))
                    {
                        hexValue.Append(c);
                        index++;
                        if (index < source.Length)
                        {
                            c = source[index];
                            if (IsHexDigit(c))
                            {
                                hexValue.Append(c);
                                index++;
                                if (index < source.Length)
                                {
                                    c = source[index];
                                    if (IsHexDigit(c))
                                    {
                                        hexValue.Append(c);
                                        index++;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (hexValue.Length == 0)
                throw new ArgumentException(SR.UnrecognizedEscapeSequenceErrorMsg);
            c = (char)int.Parse(hexValue.ToString(), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            // index was advanced past the last digit read, so stepping back leaves it on that
            // digit for the caller's increment.
            index--;

            return index;
        }

        /// <summary>
        /// Requires exactly eight hex digits after the U, and only values up to 0xFFFF fit in one
        /// char; e.g. \U00000041 gives A while \U00010000 throws. The returned index points at the
        /// eighth digit.
        /// </summary>
        private static int ParseLongHexEscape(string source, int index, out char c)
        {
            index++;
            if (index + 7 >= source.Length)
                throw new ArgumentException(SR.UnrecognizedEscapeSequenceErrorMsg);

            try
            {
                // parse the 8 digits in the sequence as hex
                uint uintValue = uint.Parse(source.Substring(index, 8), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                // This ArgumentException is itself a SystemException, so the catch below rethrows
                // an equivalent one.
                if (uintValue > UInt16.MaxValue)
                    throw new ArgumentException(SR.UnrecognizedEscapeSequenceErrorMsg);

                // this can never fail since we validate that uintValue <= UInt16.MaxValue
                // cast to char
                c = (char)uintValue;

                // move to the next character after the 8-digit hex integer.
                index += 7;
            }
            catch (SystemException)
            {
                throw new ArgumentException(SR.UnrecognizedEscapeSequenceErrorMsg);
            }

            return index;
        }
    }
}

/*
 * Implements the SQL-style Like built-in, where '%' matches any run of characters, '_' matches
 * exactly one, and the pattern must cover the whole input. Evaluate checks its two arguments and
 * asks GetMatchFunction for a predicate. ConvertToRegex builds that predicate's regex and also
 * reports whether a plain StartsWith, EndsWith or Contains test would give the same answer. Each
 * predicate is cached under its pattern text in a per-instance dictionary until
 * ClearCachedMatchers empties it.
 */
namespace Infragistics.Reports.Expressions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Defines Like Function Call 
    /// </summary>
    internal sealed class LikeFunctionCall : FunctionCall
    {
        /// <summary>
        /// Only this wildcard is ever trimmed off a pattern on the fast paths; '_' always forces
        /// the regex path.
        /// </summary>
        private const string Wildcard = "%";

        /// <summary>
        /// Regex operators that ConvertToRegex escapes with a backslash so they match literally;
        /// they do not block the StartsWith, EndsWith or Contains paths.
        /// </summary>
        private static readonly char[] Specials = new[]
        {
            '.', '*', '+', '?', '|', '(', ')', '{', '}', ',', '$', '#'
        };

        /// <summary>
        /// Copied into the regex unescaped, so they keep their regex meaning, e.g. "[ab]%" becomes
        /// a character class; any of them turns every fast path off.
        /// </summary>
        private static readonly char[] RegexSymbols = new[]
        {
            '\\', '[', ']', '-', '^'
        };

        /// <summary>
        /// Keyed by the exact pattern text using the default ordinal string comparison; entries are
        /// never evicted one by one.
        /// </summary>
        private readonly IDictionary<string, Func<string, bool>> _cachedMatchers = new Dictionary<string, Func<string, bool>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="LikeFunctionCall"/> class.
        /// </summary>
        public LikeFunctionCall()
        {
            FunctionType = FunctionType.BuiltIn;
            Name = "Like";

            // The signature is fixed here, so Like has a single (string, string) to bool overload
            // rather than one per supported type.
            ReturnType = ReflectionType.GetBoolType();
            Parameters = new List<Variable>()
            {
                new Variable() { Name = "field", VariableType = ReflectionType.GetStringType() },
                new Variable() { Name = "pattern", VariableType = ReflectionType.GetStringType() }
            };
        }

        /// <summary>
        /// Executes the function.
        /// </summary>
        /// <param name="arguments">The values of the parameters the function is called with.</param>
        /// <returns>true if the string fits the pattern; otherwise, false.</returns>
        public override object Evaluate(params object[] arguments)
        {
            DataContract.NotNull(arguments, "arguments");
            // A wrong argument count, a non-string value (the as cast gives null) or a null or
            // empty pattern all yield false rather than null.
            if (arguments.Length != 2)
            {
                return false;
            }

            var input = arguments[0] as string;
            var pattern = arguments[1] as string;

            if (input == null || string.IsNullOrEmpty(pattern))
            {
                return false;
            }

            var matchFunction = GetMatchFunction(pattern);

            return matchFunction(input);
        }

        /// <summary>
        /// Gets the optimized matchFunction for the like expression.
        /// </summary>
        /// <param name="likeExpression">The like pattern to use</param>
        /// <returns>The appropriate match for the pattern</returns>
        public Func<string, bool> GetMatchFunction(string likeExpression)
        {
            Func<string, bool> matchFunction;

            if (string.IsNullOrEmpty(likeExpression))
            {
                // Repeated here because the method is public; an empty pattern matches nothing,
                // not even an empty input.
                return s => false;
            }

            if (_cachedMatchers.TryGetValue(likeExpression, out matchFunction))
            {
                return matchFunction;
            }

            bool canUseStartsWith;
            bool canUseEndsWith;
            bool canUseContains;
            // The flags are tested in the order StartsWith, EndsWith, Contains, so a pattern that
            // qualifies for more than one takes the first.
            var regex = ConvertToRegex(likeExpression, out canUseStartsWith, out canUseEndsWith, out canUseContains);
            var matcher = likeExpression;
            // For "abc%" only StartsWith survives, and trimming the trailing '%' leaves the
            // matcher "abc".
            if (canUseStartsWith)
            {
                if (likeExpression.EndsWith(Wildcard, StringComparison.OrdinalIgnoreCase))
                {
                    matcher = matcher.Substring(0, matcher.Length - 1);
                }

                matchFunction = input => input.StartsWith(matcher, StringComparison.CurrentCulture);
            }
            else if (canUseEndsWith)
            {
                // For "%abc" the leading '%' is dropped, leaving "abc" as the suffix.
                if (likeExpression.StartsWith(Wildcard, StringComparison.OrdinalIgnoreCase))
                {
                    matcher = matcher.Substring(1);
                }

                matchFunction = input => input.EndsWith(matcher, StringComparison.CurrentCulture);
            }
            else if (canUseContains)
            {
                // For "%abc%" the second wildcard turns EndsWith off, so both ends are trimmed to
                // "abc"; this test is ordinal while the two above use the current culture.
                if (likeExpression.StartsWith(Wildcard, StringComparison.OrdinalIgnoreCase))
                {
                    matcher = matcher.Substring(1);
                }

                if (likeExpression.EndsWith(Wildcard, StringComparison.OrdinalIgnoreCase))
                {
                    matcher = matcher.Substring(0, matcher.Length - 1);
                }

                matchFunction = input => input.Contains(matcher);
            }
            else
            {
                // For "a%b" the regex is "^a.*b\z"; a pattern with no wildcard, such as "abc",
                // also lands here and needs an exact match.
                matchFunction = input => regex.IsMatch(input);
            }

            _cachedMatchers[likeExpression] = matchFunction;
            return matchFunction;
        }

        internal void ClearCachedMatchers()
        {
            _cachedMatchers.Clear();
        }
        
        private static Regex ConvertToRegex(IEnumerable<char> likeExpression, out bool canUseStartsWith, out bool canUseEndsWith, out bool canUseContains)
        {
            var regex = new StringBuilder();
            // Every flag starts true, and characters can only turn flags off.
            canUseStartsWith = canUseEndsWith = canUseContains = true;
            var wildcardCounter = 0;
            // previousIsWildcard means the last character was '%'; previousValidates means at
            // least one character has already been read.
            var previousIsWildcard = false;
            var previousValidates = false;
            foreach (var c in likeExpression)
            {
                if (previousIsWildcard)
                {
                    canUseStartsWith = false;
                }

                if (Specials.Contains(c))
                {
                     regex.Append("\\");
                     regex.Append(c);

                     // A literal at the very start of the pattern means the pattern has no leading
                     // '%', so a suffix test cannot match it.
                     if (!previousValidates)
                     {
                         canUseEndsWith = false;
                     }

                     previousValidates = true;
                     previousIsWildcard = false;
                     continue;
                }

                switch (c)
                {
                    case '%':
                        {
                            regex.Append(".*");
                            // A '%' in first position rules out a prefix test.
                            if (!previousValidates)
                            {
                                canUseStartsWith = false;
                            }
                            
                            wildcardCounter++;
                            previousIsWildcard = true;
                            previousValidates = true;
                            continue;
                        }
                    case '_':
                        {
                            regex.Append(".");
                            // A single-character slot cannot be expressed by any plain string
                            // test.
                            canUseStartsWith = canUseEndsWith = canUseContains = false;
                            previousIsWildcard = false;
                            previousValidates = true;
                            continue;
                        }
                }

                regex.Append(c);
                if (RegexSymbols.Contains(c))
                {
                    canUseStartsWith = canUseEndsWith = canUseContains = false;
                }

                if (!previousValidates)
                {
                    canUseEndsWith = false;
                }

                if (previousValidates && !canUseStartsWith)
                {
                    if (previousIsWildcard && wildcardCounter > 1)
                    {
                        canUseEndsWith = false;
                    }
                }

                // A literal after '%' when neither prefix nor suffix test fits means the wildcard
                // is inside the pattern, as in "a%b", so Contains is ruled out too.
                if (previousIsWildcard && !canUseStartsWith && !canUseEndsWith)
                {
                    canUseContains = false;
                }

                previousIsWildcard = false;
                previousValidates = true;
            }

            // No wildcard needs an exact match, which only the regex gives; two or more wildcards
            // leave both ends open, which EndsWith cannot cover.
            if (wildcardCounter == 0)
            {
                canUseStartsWith = canUseContains = false;
            }
            else if (wildcardCounter > 1)
            {
                canUseEndsWith = false;
            }

            // "\z" anchors at the true end of the input, unlike "$", which also allows a trailing
            // newline; no RegexOptions are passed, so matching is case-sensitive.
            return new Regex("^" + regex.ToString() + "\\z");
        }
    }
}

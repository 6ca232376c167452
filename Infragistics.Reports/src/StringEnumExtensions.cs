/*
 * Maps enum values to the text of the DisplayNameAttribute on their field, caching each lookup in
 * one dictionary that all callers share under a single lock.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Reports
{
    /// <summary>
    /// Attribute which AttributedList can use, to display an enum value as a string
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class DisplayNameAttribute : Attribute
    {
        /// <summary>
        /// Gets the display name
        /// </summary>
        public string DisplayName { get; private set; }

        /// <summary>
        /// Constructor. Initializes the <see cref="DisplayNameAttribute"/> with the specified display name
        /// </summary>
        /// <param name="displayName">
        /// The specified display name
        /// </param>
        public DisplayNameAttribute(string displayName)
        {
            DisplayName = displayName;
        }
    }

    internal static class StringEnumExtensions
    {
        private static readonly Object Padlock = new object();
        private static IDictionary<Enum, string> _valueCache;

        internal static IDictionary<Enum, string> ValueCache
        {
            get
            {
                lock (Padlock)
                {
                    // Created on first use while the lock is held.
                    return _valueCache ?? (_valueCache = new Dictionary<Enum, string>());
                }
            }
        }

        internal static String GetStringValue(this Enum value)
        {
            String output;

            // Null input returns null. A value already in the cache is returned without any
            // reflection.
            if (value == null) return null;

            lock (Padlock)
            {
                if (ValueCache.TryGetValue(value, out output)) return output;
            }

            // The lock is not held during reflection, so two threads may compute the same entry;
            // both store the same text.
            var type = value.GetType();
            var fi = type.GetField(value.ToString());

            var attrs = (Object)fi.GetCustomAttributes(typeof(DisplayNameAttribute), false) as DisplayNameAttribute[];
            if (attrs == null) return null;
            // With no attribute the result is null, and that null is cached as well, so a value
            // without a display name is not reflected on again.
            output = attrs.Length > 0 ? attrs[0].DisplayName : null;

            lock (Padlock)
            {
                // Keys compare by enum type and value, so equal numbers from different enum types
                // are kept as separate entries.
                ValueCache[value] = output;
            }

            return output;
        }
    }
}

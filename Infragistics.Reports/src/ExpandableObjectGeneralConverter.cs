/*
 * Round-trips an object through a placeholder string. ConvertTo remembers the value it is given
 * and returns an empty string, and ConvertFrom hands back that remembered object for any string,
 * whatever its content. The object lives in one instance field, so a string can only be turned
 * back after a ConvertTo on the same converter instance; before that, ConvertFrom of a string
 * returns null.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Infragistics.Reports {
    /// <summary>
    /// Fixes the TypeConverter problem of returning a type that is subclass of value without returning it.
    /// </summary>
    internal class ExpandableObjectGeneralConverter : ExpandableObjectConverter {
        /// <summary>
        /// Holds the last value accepted by ConvertTo, which is the object that ConvertFrom
        /// returns.
        /// </summary>
        private object _value;
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
            if (sourceType == typeof(string)) {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof(string)) {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
            if (value is string) {
                return _value;
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (value != null) {
                // If a Margin is already held, a later Margin or subclass replaces it, while a
                // value of an unrelated type leaves the field unchanged and goes to the base
                // conversion.
                if (null == _value || _value.GetType().IsAssignableFrom(value.GetType())) {
                    _value = value;
                    // this is the least-intrusive way I could find to skip this default logic for something in
                    // a generic class, this is important so the property is serialized in all cases
                    return string.Empty;
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

    }
}

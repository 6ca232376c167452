/*
 * Holds a named value whose name and value are dependency properties, so both can be bound. It
 * raises ParameterReady once, the first time a value is given. The first value can arrive through
 * the property setter, the change callback or, for a null equal to the default, the coerce
 * callback. All three check and set ParameterValueSet, so whichever runs first raises the event
 * and the others return.
 */
namespace Infragistics.Controls.Reports
{
    using System;
    using System.Windows;

    /// <summary>
    ///     A class that can represent a parameter with a name and a value. 
    /// </summary>
    public sealed class Parameter : BindingContextPropagator
    {
        #region Property name statics

        internal const string ParameterNamePropertyName = "ParameterName";
        /// <summary>
        /// This name is also the property name reported by the change notification for the value.
        /// </summary>
        internal const string ParameterValuePropertyName = "ParameterValue";

        #endregion

        #region Dependency property declarations

        /// <summary>
        ///     Identifies the <see cref="ParameterName"/> property.
        /// </summary>
        public static readonly DependencyProperty ParameterNameProperty =
            DependencyProperty.Register(
                ParameterNamePropertyName,
                typeof(string),
                typeof(Parameter),
                null);

        /// <summary>
        ///     Identifies the <see cref="ParameterValue"/> property.
        /// </summary>
        public static readonly DependencyProperty ParameterValueProperty =
            DependencyProperty.Register(
                ParameterValuePropertyName,
                typeof(object),
                typeof(Parameter),
                new PropertyMetadata(null, ParameterValueChangedCallback, CoerceParameterValueCallback));

        #endregion
        #region Public and internal properties
        /// <summary>
        ///     Gets/Sets the name of the parameter.
        /// </summary>
        public string ParameterName
        {
            get { return (string)GetValue(ParameterNameProperty); }
            set { SetValue(ParameterNameProperty, value); }
        }

        /// <summary>
        ///     Gets/Sets the object set to the parameter.
        /// </summary>
        public object ParameterValue
        {
            get { return GetValue(ParameterValueProperty); }
            set 
            {
                SetValue(ParameterValueProperty, value);
                // The callbacks run inside SetValue and may already have set the flag, so this
                // check keeps ParameterReady to a single raise.
                if (ParameterValueSet)
                {
                    return;
                }
                ParameterValueSet = true;
                RaiseParameterReady();
            }
        }

        internal bool ParameterNameSet
        {
            get
            {
                // A name counts as set only when it is neither null nor empty.
                return !string.IsNullOrEmpty(ParameterName);
            }
        }

        /// <summary>
        /// Only ever goes from false to true, so ParameterReady is raised at most once per
        /// instance.
        /// </summary>
        internal bool ParameterValueSet { get; private set; }

        #endregion

        #region Override methods

        /// <summary>
        ///     Creates the corresponding instance.
        /// </summary>
        /// <returns>
        ///     <see cref="Parameter"/> instance.
        /// </returns>
        protected override Freezable CreateInstanceCore()
        {
            return new Parameter();
        }

        private static object CoerceParameterValueCallback( DependencyObject d, object value)
        {   
            var parameter = (Parameter)d;

            // A first value of null equals the default, so no change callback reports it.
            if (value == null && !parameter.ParameterValueSet)
            {
                parameter.ParameterValueSet = true;
                parameter.RaiseParameterReady();
            }

            // The value is returned unchanged, so coercion never alters what is stored.
            return value;
        }

        private static void ParameterValueChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var parameter = (Parameter)d;

            // Every change is reported, later ones included, before the once-only ready check.
            parameter.RaisePropertyChangedEvent(ParameterValuePropertyName);

            if (parameter.ParameterValueSet)
            {
                return;
            }

            parameter.ParameterValueSet = true;
            parameter.RaiseParameterReady();
        }
        #endregion

        #region Const, Fields, Constructors

        internal event EventHandler ParameterReady;
        private void RaiseParameterReady()
        {
            // With no subscriber the ready signal is lost, and because the flag is already set it
            // is not raised again later.
            if (ParameterReady != null)
            {
                ParameterReady(this, new EventArgs());
            }
        }
        #endregion
    }
}

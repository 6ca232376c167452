using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;


namespace Infragistics.Controls.Reports
{
    /// <summary>
    /// An abstract class for providers of binding context to data binding properties.
    /// </summary>
    public abstract class BindingContextPropagator : Freezable, INotifyPropertyChanged
    {

        #region Private members

        PropertyChangedEventHandler _propertyChangedHandler;

        #endregion Private members


        #region Event handling


        /// <summary>
        /// Event which is raised when property changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { _propertyChangedHandler = Delegate.Combine(_propertyChangedHandler, value) as PropertyChangedEventHandler; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { _propertyChangedHandler = Delegate.Remove(_propertyChangedHandler, value) as PropertyChangedEventHandler; }
        }


        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler eventHandler = _propertyChangedHandler;
            if (eventHandler != null)
            {
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }


        /// <summary>
        /// Raises the PropertyChanged event for the given property.
        /// </summary>
        /// <param name="propertyName">The name of the property to raise a change notification on behalf of.</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }


        #endregion Event handling
    }
}

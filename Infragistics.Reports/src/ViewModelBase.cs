/*
 * Gives derived screen models an IsSelected flag that announces each real change to listeners
 * through the standard property-changed event.
 */
using System.ComponentModel;

namespace Infragistics.Reports
{
    public abstract class ViewModelBase: INotifyPropertyChanged
    {
        #region fields
        private bool _isSelected;
        #endregion

        #region IsSelected
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                // Assigning the current value again raises nothing, so listeners only hear real
                // changes.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    RaiseNotifyPropertyChanged("IsSelected");
                }
            }
        }
        #endregion

        #region INotifyPropertyChanged interface
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaiseNotifyPropertyChanged(string name)
		{
			// With no subscribers the event is null and nothing is raised.
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(name));
		}
		#endregion
	}
}

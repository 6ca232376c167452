using System;

namespace Infragistics.Reports
{
	/// <summary>
	/// Implements the <see cref="System.Windows.Input.ICommand"/> interface by delegating to the supplied methods.
	/// </summary>
    public class DelegateCommand : DelegateCommand<object>
    {
		/// <summary>
		/// Initializes a new instance of the <see cref="DelegateCommand"/> class.
		/// </summary>
        public DelegateCommand(Action<object> executeMethod) : base(executeMethod)
        {
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="DelegateCommand"/> class.
		/// </summary>
        public DelegateCommand(Action<object> executeMethod, Func<object, bool> canExecuteMethod) : base(executeMethod, canExecuteMethod)
        {
        }
    }
}

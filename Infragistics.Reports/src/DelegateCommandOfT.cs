using System;
using System.Windows.Input;

namespace Infragistics.Reports
{
	/// <summary>
	/// Implements the <see cref="ICommand"/> interface by delegating to the supplied methods.
	/// </summary>
	/// <typeparam name="T">The type of the command parameter.</typeparam>
	public class DelegateCommand<T> : ICommand
	{
		private readonly Action<T> _executeMethod;
		private readonly Func<T, bool> _canExecuteMethod;

		/// <summary>
		/// Initializes a new instance of the <see cref="DelegateCommand{T}"/> class that can always execute.
		/// </summary>
		public DelegateCommand(Action<T> executeMethod)
			: this(executeMethod, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DelegateCommand{T}"/> class.
		/// </summary>
		public DelegateCommand(Action<T> executeMethod, Func<T, bool> canExecuteMethod)
		{
			DataContract.NotNull(executeMethod, "executeMethod");
			_executeMethod = executeMethod;
			_canExecuteMethod = canExecuteMethod;
		}

		/// <summary>
		/// Occurs when the result of <see cref="CanExecute"/> may have changed.
		/// </summary>
		public event EventHandler CanExecuteChanged;

		/// <summary>
		/// Returns whether the command can execute with the given parameter.
		/// </summary>
		public bool CanExecute(T parameter)
		{
			return _canExecuteMethod == null || _canExecuteMethod(parameter);
		}

		/// <summary>
		/// Executes the command with the given parameter.
		/// </summary>
		public void Execute(T parameter)
		{
			_executeMethod(parameter);
		}

		/// <summary>
		/// Raises <see cref="CanExecuteChanged"/>.
		/// </summary>
		public void RaiseCanExecuteChanged()
		{
			var handler = CanExecuteChanged;
			if (handler != null)
			{
				handler(this, EventArgs.Empty);
			}
		}

		bool ICommand.CanExecute(object parameter)
		{
			return CanExecute((T)parameter);
		}

		void ICommand.Execute(object parameter)
		{
			Execute((T)parameter);
		}
	}
}

using System;
using System.Windows.Input;

namespace Infragistics.Reports
{
	/// <summary>
	/// A command implementing the ICommand interface.
	/// </summary>
	public abstract class Command : ICommand
	{
		#region ICommand Members

		/// <summary>
		/// Occurs when the CanExecute method returns a different value.
		/// </summary>
		public abstract event EventHandler CanExecuteChanged;

		/// <summary>
		/// Defines the method that determines whether the command can execute in its current state.
		/// </summary>
		/// <param name="parameter">Data used by the command. If the command does not require data to be passed, 
		/// this object can be set to null. </param>
		/// <returns>
		/// true if this command can be executed; otherwise, false.
		/// </returns>
		public abstract bool CanExecute(object parameter);

		/// <summary>
		/// Defines the method to be called when the command is invoked.
		/// </summary>
		/// <param name="parameter">Data used by the command. If the command does not require data to be passed,
		/// this object can be set to null.</param>
		public abstract void Execute(object parameter);
		#endregion
	}
}

using System;
using System.Windows.Input;

namespace Common
{
    /// <summary>
    /// A command whose parameter is handed to the view model's action as a T (for example the name
    /// of the resource group a select-all or deselect-all button stands for). It can always execute.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public DelegateCommand(Action<T> execute)
        {
            // Rejected at construction so Execute never has to check for null.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            this._execute = execute;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Handlers are forwarded to CommandManager.RequerySuggested, as RelayCommand does.
        /// </summary>
        public event EventHandler CanExecuteChanged {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }
}

using System;
using System.Diagnostics;
using System.Windows.Input;

namespace Common
{
    /// <summary>
    /// Commands on a View Model that don't have an internal command can use this to Route the command to the model.
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommand(Action<object> execute) : this(execute, null)
        {
        }

        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // Rejected at construction so Execute never has to check for null.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }

            this._execute = execute;
            this._canExecute = canExecute;
        }

        [DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            // With no predicate the command can always execute.
            return _canExecute == null || _canExecute(parameter);
        }

        /// <summary>
        /// Handlers are forwarded to CommandManager.RequerySuggested, so WPF re-queries CanExecute
        /// by itself and this class never raises the event.
        /// </summary>
        public event EventHandler CanExecuteChanged {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}

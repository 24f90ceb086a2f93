using System;
using System.Windows;
using System.Windows.Input;

namespace BelveZa.Resource.StyleableWindow
{
    
    /// <summary>
    /// Implements ICommand interface from MenuItem in the TitleBar.
    /// </summary>
    public class WindowCloseCommand : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            //always enable
            return (true);
        }

        /// <summary>
        /// Acts only when the parameter is the Window itself. A null parameter, or any other
        /// object, leaves every window open.
        /// </summary>
        public void Execute(object parameter)
        {
            Window window = parameter as Window;
            if (window != null)
                window.Close();
        }
    }
}

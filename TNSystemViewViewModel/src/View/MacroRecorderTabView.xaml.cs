using System;
using System.Windows;
using System.Windows.Controls;

namespace TNSystemView.View
{
    /// <summary>
    /// Interaction logic for MacroRecorderTabView.xaml
    /// </summary>
    public partial class MacroRecorderTabView : UserControl, IDisposable
    {
        public MacroRecorderTabView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Only a disposable view model is disposed. It is then detached so bindings stop referring
        /// to it.
        /// </summary>
        public void Dispose()
        {
            IDisposable disposable = DataContext as IDisposable;

            if (disposable != null)
            {
                disposable.Dispose();
                DataContext = null;
            }
        }

        /// <summary>
        /// The collapsed expander keeps only its header's width.
        /// </summary>
        private void myExpander_Collapsed(object sender, RoutedEventArgs e)
        {
            myExpander.Width = 30;
        }

        private void myExpander_Expanded(object sender, RoutedEventArgs e)
        {
            myExpander.Width = 500;
        }
    }
}

/*
 * The home screen control disposes its data context, if that object is disposable, and then
 * detaches it so the bindings stop using it.
 */
using System;
using System.Windows.Controls;

namespace GRSystemView.View
{
    /// <summary>
    /// Interaction logic for HomeScreen.xaml
    /// </summary>
    public partial class HomeScreen : UserControl, IDisposable
    {
        public HomeScreen()
        {
            InitializeComponent();
        }

        #region IDisposable Members

        public void Dispose()
        {
            IDisposable iDisposable = DataContext as IDisposable;
            {
                // A data context that is not disposable is left attached and untouched.
                if (iDisposable != null)
                {
                    iDisposable.Dispose();
                    DataContext = null;
                }
            }
        }

        #endregion
    }
}

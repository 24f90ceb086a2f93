/*
 * User control showing project properties; disposing it disposes its DataContext, when that is
 * disposable, on the application's dispatcher thread.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace ObbeRen.View
{
    /// <summary>
    /// Interaction logic for ProjectProperties.xaml
    /// </summary>
    public partial class ProjectProperties : UserControl, IDisposable
    {
        public ProjectProperties()
        {
            InitializeComponent();
        }

        #region Private Methods

        /// <summary>
        /// Selects the whole text on focus so typing replaces the current value instead of
        /// appending to it.
        /// </summary>
        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox sourceControl = sender as TextBox;

            if (sourceControl != null)
                sourceControl.SelectAll();
        }

        #endregion Private Methods

        #region IDisposable Members

        public void Dispose()
        {
            // With no running Application there is no dispatcher to marshal to, so the DataContext
            // is left undisposed.
            if (Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    if (this.DataContext is IDisposable)
                        ((IDisposable)this.DataContext).Dispose();

                }), DispatcherPriority.Normal, null);
            }
        }

        #endregion IDisposable Members
    }
}

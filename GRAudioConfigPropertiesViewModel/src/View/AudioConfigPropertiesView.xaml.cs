using System;
using System.Windows;
using System.Windows.Controls;

namespace GRAudioConfigProperties.View
{
    /// <summary>
    /// GR's Properties view; its DataContext is an AudioConfigPropertiesViewVM.
    /// </summary>
    public partial class AudioConfigPropertiesView : UserControl, IDisposable
    {
        public AudioConfigPropertiesView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the view model on the user-interface thread and lets go of it.
        /// </summary>
        public void Dispose()
        {
            if (Application.Current == null)
                return;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                var disposable = DataContext as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                    DataContext = null;
                }
            }));
        }
    }
}

/*
 * Disposing the view disposes its DataContext when that object is disposable, then detaches it
 * from the view.
 */
using System;
using System.Windows;

namespace GRAdmin.View
{
    public partial class AdminView : IDisposable
    {
        public AdminView()
        {
            InitializeComponent();
        }

        public void Dispose()
        {
            var disposable = DataContext as IDisposable;
            if (disposable != null)
            {
                disposable.Dispose();
                DataContext = null;
            }
        }
    }
}

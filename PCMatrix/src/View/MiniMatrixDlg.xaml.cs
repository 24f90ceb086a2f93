using System;
using System.Windows;
using System.Windows.Controls;

namespace PCMatrix.View
{
    /// <summary>
    /// Interaction logic for MiniMatrixDlg.xaml
    /// </summary>
    public partial class MiniMatrixDlg : Window
    {
        public MiniMatrixDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When the window begins closing, disposes its DataContext if that object implements
        /// IDisposable.
        /// </summary>
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The as cast yields null for a missing or non-disposable context, so the null check
            // skips both cases.
            var disposable = DataContext as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }
    }
}

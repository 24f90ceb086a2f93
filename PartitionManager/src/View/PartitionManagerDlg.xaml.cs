namespace PartitionManager.View
{
    using System;
    using System.Windows;

    /// <summary>
    /// Interaction logic for PartitionManagerDlg.xaml
    /// </summary>
    public partial class PartitionManagerDlg : Window
    {
        /// <summary>
        /// Closing disposes the DataContext, so a data context must not be shared with another
        /// window or reused after this dialog closes.
        /// </summary>
        public PartitionManagerDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handle Dialog closed event to clean viewmodel.
        /// </summary>
        private void PartitionManagerWindow_Closed(object sender, EventArgs e)
        {
            (this.DataContext as IDisposable)?.Dispose();
        }
    }
}

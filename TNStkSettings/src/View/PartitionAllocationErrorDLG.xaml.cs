using System.Windows;

namespace TNStkSettings.View
{
    /// <summary>
    /// Shows why resources could not be given to a partition. The owner sets the height from the
    /// message's length; a long message scrolls.
    /// </summary>
    public partial class PartitionAllocationErrorDLG : Window
    {
        public PartitionAllocationErrorDLG(string error, string title)
        {
            InitializeComponent();
            Error.Text = error;
            Title = title;
        }

        private void Close(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}

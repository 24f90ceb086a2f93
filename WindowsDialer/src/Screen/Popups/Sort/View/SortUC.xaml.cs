using System.Windows;
using System.Windows.Input;

namespace WindowsDialer.Screen.Popups.Sort.View
{
    /// <summary>
    /// The sort and filter popup. SelectedID is the Id of the chosen entry, or -1 when the popup
    /// closed without a choice.
    /// </summary>
    public partial class SortUC
    {
        public SortUC()
        {
            InitializeComponent();
        }

        public int SelectedID { get; private set; } = -1;

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            SortEntry entry = lstSortEntries.SelectedItem as SortEntry;
            if (entry != null)
            {
                SelectedID = entry.Id;
                DialogResult = true;
            }
        }

        private void lstSortEntries_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            btnOk_Click(sender, e);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}

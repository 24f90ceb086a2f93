/*
 * Collects an inclusive range of Dante channel numbers and records whether the DeviceDanteChannels
 * radio button was checked. The constructor stores the maximum channel, starts the range at 1 to
 * 1, hides the radio button group when there is no Dante card, and selects the start box's text.
 * OK validates, rejects an end below the start, copies the radio state and sets DialogResult true.
 */
using System.Windows;
using System.Windows.Controls;

using Common.ValidationRules;
using TNComponentGroupMgr.Properties;
using Common.Dialogs;

namespace TNComponentGroupMgr.View
{
    /// <summary>
    /// Interaction logic for AddDanteRangeDlg.xaml
    /// </summary>
    public partial class AddDanteRangeDlg : Window
    {
        
        public AddDanteRangeDlg(int maxDanteChannelNumber, bool hasDanteCard)
        {
            MaxDanteChannel = maxDanteChannelNumber;
            // Starting at 1 to 1 gives a one-channel range that already passes the
            // end-versus-start check.
            StartRange = 1;
            EndRange = 1;
            InitializeComponent();
            // Even when the group is collapsed, OK still reads DeviceDanteChannels, so its checked
            // state from the XAML becomes the result.
            if (!hasDanteCard)
            {
                BoardCardRadButtons.Visibility = Visibility.Collapsed;
            }
            BeginRangeValue.SelectAll();
        }

        public int MaxDanteChannel { get; set; }
        public int StartRange { get; set; }
        public int EndRange { get; set; }
        public bool DeviceDanteChannelsSelected { get; set; }

        private void OKBtn_Click(object sender, RoutedEventArgs e)
        {
            if (DialogValidator.IsValid(this))
            {
                // Equal values are accepted, so start 5 and end 5 is one channel. Start 5 and end
                // 3 shows the error and keeps the dialog open.
                if (EndRange < StartRange)
                {
                    C1MessageBox.Show(Properties.Resources.EndMustBeGreaterThanStart, Properties.Resources.RangeErrorDlgTitle);
                    return;
                }
                DeviceDanteChannelsSelected = DeviceDanteChannels.IsChecked.Value;
                DialogResult = true;
                Close();
            }
        }

        private void CancelBtn_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Shared focus handler that selects all of the box's text so typing replaces it. A sender
        /// that is not a TextBox is ignored.
        /// </summary>
        private void TBGotFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
                tb.SelectAll();
        }
    }
}

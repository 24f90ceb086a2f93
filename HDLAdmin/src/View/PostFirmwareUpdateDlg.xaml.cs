/*
 * Dialog window that reports through the public Result field whether the reset button closed it;
 * closing it any other way leaves Result false.
 */
using System.Windows;
using System.Windows.Controls;

namespace HDLAdmin.View
{
    /// <summary>
    /// Interaction logic for PostFirmwareUpdateDlg.xaml
    /// </summary>
    public partial class PostFirmwareUpdateDlg : Window
    {
        public bool Result = false;


        public PostFirmwareUpdateDlg()
        {
            InitializeComponent();
        }

        private void ResetBtn_Click(object sender, RoutedEventArgs e)
        {
            this.Result = true;
            this.Close();
        }
    }
}

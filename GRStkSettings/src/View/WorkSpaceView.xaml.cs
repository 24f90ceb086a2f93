/*
 * Workspace view whose two radio buttons move keyboard focus: one to the device descriptor list,
 * selecting its first entry, the other to the IP address box with its text selected.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Threading;


namespace GRStkSettings.View
{
    /// <summary>
    /// Interaction logic for WorkSpaceView.xaml
    /// </summary>
    public partial class WorkSpaceView
    {
        public WorkSpaceView()
        {
            InitializeComponent();
        }

        private void ListRadBtnClicked(object sender, RoutedEventArgs e)
        {
            FocusManager.SetFocusedElement(this, DevDescriptorList);
            if (DevDescriptorList != null)
            {
                // Selecting index 0 gives the list a current item as soon as that mode is chosen.
                DevDescriptorList.SelectedIndex = 0;
            }
        }

        private void IPRadBtnClicked(object sender, RoutedEventArgs e)
        {
            FocusManager.SetFocusedElement(this, IPAddressTB);
            // Selecting the whole address lets typing overwrite it at once.
            IPAddressTB.SelectAll();
        }

        private void OnConnectClicked(object sender, RoutedEventArgs e)
        {
        }
    }
}

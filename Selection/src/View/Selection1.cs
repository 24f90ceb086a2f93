using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Linq;

using Common;
using static Common.FileMRU;

using Selection.ViewModel;

namespace Selection.View
{
    /// <summary>
    /// Interaction logic for AddManualIPDlg.xaml
    /// </summary>
    public partial class AddManualIPDlg : Window
    {
        public AddManualIPDlg()
        {
            this.InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for ManualConnectDlg.xaml
    /// </summary>
    public partial class ManualConnectDlg : Window
    {
        public ManualConnectDlg()
        {
            this.InitializeComponent();
        }
    }

    /// <summary>
    /// Interaction logic for SelectView.xaml
    /// </summary>
    public partial class SelectView : UserControl, IDisposable
    {
        public SelectView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// IDispose
        /// </summary>
        public void Dispose()
        {
            // Disposing twice is harmless, because the first call leaves DataContext null.
            if (this.DataContext != null)
            {
                var disposable = this.DataContext as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                    // DataContext is cleared only when it was disposable. After that, every
                    // handler finds no view model and does nothing.
                    this.DataContext = null;
                }
            }
        }

        /// <summary>
        /// MRUListViewItem_MouseDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MRUListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The XAML style attaches this handler only to ListViewItem, so the cast holds. Any
            // other sender would throw here before the null checks run.
            RecentFileData container = (sender as ListViewItem).Content as RecentFileData;
            SelectVM vm = this.DataContext as SelectVM;
            if (container != null && vm != null)
            {
                vm.OpenDocument(container.FilePath);
            }
        }

        /// <summary>
        /// DeviceTreeViewItem_MouseDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceTreeViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Locate buttons mark their double-click handled in PreviewMouseDoubleClick, so
            // double-clicking one is meant not to connect through this handler.
            DeviceInfo container = (sender as TreeViewItem).Header as DeviceInfo;
            SelectVM vm = this.DataContext as SelectVM;
            // Devices that are not available are ignored, so a double-click on them does nothing.
            if (container != null && vm != null && container.IsAvailable)
            {
                vm.Connect(container.DiscoveryDeviceInfo);
            }
        }

        /// <summary>
        /// LocateButton_MouseDoubleClick.
        /// To prevent (from the user's point of view) two virtual-device-drags on one mouse double-click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LocateButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // mouse double-cliks bubbles to DeviceTreeViewItem.MouseDobleClick, which interprets it as:
            // Connect to this device, which we don't want to do when the user is trying to initiate      
            // PVD locate. Prevent that from happening.
            e.Handled = true;
        }

        /// <summary>
        /// RecentDeviceListViewItem_MouseDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RecentDeviceListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RecentConnectInfo container = (sender as ListViewItem).Content as RecentConnectInfo;
            SelectVM vm = this.DataContext as SelectVM;
            if (container != null && vm != null)
            {
	            // A recent device that has not been discovered this time gets no action. Only
	            // discovered entries carry discovery info to connect with.
	            if (container.Discovered)
	            {
	                vm.Connect(container.DiscoveryDeviceInfo);
	            }
            }
        }

        /// <summary>
        /// RecentManualListViewItem_MouseDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
        private void RecentManualListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RecentManualConnectInfo container = (sender as ListViewItem).Content as RecentManualConnectInfo;
            SelectVM vm = this.DataContext as SelectVM;
            if (container != null && vm != null)
            {
                // Manual entries connect by the stored network address alone, with no discovery or
                // availability check.
                vm.ManualConnect(container.NetworkAddress);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            SelectVM vm = this.DataContext as SelectVM;
            if (vm != null)
            {
                // Loaded fires each time the control re-enters the visual tree, not just the first
                // time. Discovery therefore resumes whenever the view is shown again.
                vm.ResumeDeviceDiscovery();
            }
        }
    }
}

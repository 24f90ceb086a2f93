using System.Windows;
using Model.Interfaces;
using RmrProtocol_V10;
using TNConfigurationView.ViewModel;

namespace TNConfigurationView.View
{
    /// <summary>
    /// Interaction logic for LiveControlDlg.xaml: the live control of a room's active partitions,
    /// their presets, the room's macros and timers, and its dividers.
    /// </summary>
    public partial class LiveControlDlg : Window
    {
        public LiveControlDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the dialog over the main window for the room and partition given, and disposes its
        /// view model once the dialog is closed.
        /// </summary>
        public static void ShowLiveControl(IKernelManager kernelMgr, ICommunicationManager commMgr, uint physRoomID, uint subroomID, uint audioConfigID)
        {
            LiveControlVM vm = new LiveControlVM(kernelMgr, commMgr, physRoomID, subroomID, audioConfigID);
            LiveControlDlg dlg = new LiveControlDlg
            {
                DataContext = vm,
                Owner = Application.Current.MainWindow
            };
            dlg.ShowDialog();
            vm.Dispose();
        }
    }
}

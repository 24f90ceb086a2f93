/*
 * Presents the active kernel's solution details and its device list to a home screen. The
 * constructor takes the kernel from the manager's active wrapper and builds one DeviceVM per
 * kernel device, sorted by OrderIndex. Two commands open modal dialogs. The solution-settings
 * dialog hands its edited values back through an event; the handler writes them into the kernel
 * and raises change notifications. The device-properties dialog is followed by a rebuild of the
 * device list. Several members read _devices[0], so they assume the kernel has at least one
 * device.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Common;
using GRCommMgr;
using GRKernelManager;
using Model;
using System.Linq;
using System.Collections.ObjectModel;
using ViewModelSupport;

namespace GRSystemView.ViewModel
{
    public class HomeScreenVM : ViewModelBase
    {
        #region Fields and Constructor

        /// <summary>
        /// Captured once in the constructor. Every property getter reads this instance directly, so
        /// values are never cached in this class.
        /// </summary>
        private Kernel _kernel;
        RelayCommand _editSolutionInfoCommand;
        private GRCommunicationManager _commMgr;
        /// <summary>
        /// InitDeviceList replaces this collection with a new instance rather than refilling it.
        /// After construction, callers must raise "DeviceList" so bindings pick up the new object.
        /// </summary>
        private ObservableCollection<DeviceVM> _devices;
        RelayCommand _devicePropertiesCommand;


        public HomeScreenVM(Common.Interfaces.IMainVM mainWindowInterface, KernelMgr kernelMgr, GRCommunicationManager commMgr)
        {
            _kernel = kernelMgr.ActiveKernelWrapper.TheKernel;
            _devices = new ObservableCollection<DeviceVM>();

            _commMgr = commMgr;

            InitDeviceList();
        }
        #endregion

        #region Commands
        public ICommand EditSolutionInfoCommand
        {
            get
            {
                // Created lazily on first access. The can-execute predicate always returns true,
                // so the command is always enabled.
                if (_editSolutionInfoCommand == null)
                    _editSolutionInfoCommand = new RelayCommand(param => this.EditSolutionSettings(), param => true);

                return _editSolutionInfoCommand;
            }
        }

        public ICommand DevicePropertiesCommand
        {
            get
            {
                if (_devicePropertiesCommand == null)
                    _devicePropertiesCommand = new RelayCommand(param => this.DevicePropertiesDlg(), param => true);

                return _devicePropertiesCommand;
            }
        } 
        #endregion

        #region Properties
        public string SolutionName
        {
            get { return _kernel.ProjectName; }
        }

        public string Author
        {
            get { return _kernel.Author; }
        }


        public string MajorVersion
        {
            get { return _kernel.MajorVersion; }
        }

        public string MinorVersion
        {
            get { return _kernel.MinorVersion; }
        }

        public string Description
        {
            get { return _kernel.Description; }
        }

        public ObservableCollection<DeviceVM> DeviceList
        {
            get { return _devices; }
        }

        public bool HasDanteCard
        {
            // Checks slot 0 of the first device in OrderIndex order. An empty device list makes
            // the indexer throw.
            get { return _kernel.HasDeviceCardInSlot(_devices[0].ID, 0); }
        }

        public string DeviceCardName
        {
            get
            {
                // Maps the card type in slot 0 of the first device to a display label. Any other
                // card type yields an empty string.
                switch (_kernel.GetCardType(_devices[0].ID, 0))
                {
                    case Common.Devices.DeviceCardInfo.DeviceCardType.DANTE_256:
                        return "Dante (256 Channels)";
                    case Common.Devices.DeviceCardInfo.DeviceCardType.DANTE_128:
                        return "Dante (128 Channels)";
                    case Common.Devices.DeviceCardInfo.DeviceCardType.DANTE_64:
                        return "Dante (64 Channels)";
                    default:
                        return "";
                }
            }
        }
        #endregion

        #region Methods
        private void EditSolutionSettings()
        {
            var dlg = new GRSystemView.View.EditSolutionSettingsDlg(_kernel.ProjectName, _kernel.Author, _kernel.MajorVersion, _kernel.MinorVersion, _kernel.Description);
            // Subscribed before ShowDialog, which blocks until the dialog closes, so results
            // raised while it is open reach the handler.
            dlg.UpdateSolutionInfo += EditSolutionSettingsDlgResultsHandler;
            dlg.Owner = Application.Current.MainWindow;
            dlg.ShowDialog();
        }

        private void EditSolutionSettingsDlgResultsHandler(string solutionName, string authorName, string majorVersion, string minorVersion, string description)
        {
            _kernel.ProjectName = solutionName;
            _kernel.Author = authorName;
            _kernel.MajorVersion = majorVersion;
            _kernel.MinorVersion = minorVersion;
            _kernel.Description = description;

            // The getters read straight from the kernel, so these notifications are the only way
            // the view learns of the new values.
            RaisePropertyChanged("SolutionName");
            RaisePropertyChanged("Author");
            RaisePropertyChanged("MajorVersion");
            RaisePropertyChanged("MinorVersion");
            RaisePropertyChanged("Description");
        }

        private void InitDeviceList()
        {
            _devices.Clear();

            List<uint> list = _kernel.GetDeviceIDs();

            Model.Device device;
            List<DeviceVM> tempList = new List<DeviceVM>();
            foreach (uint id in list)
            {
                device = _kernel.GetDevice(id);
                tempList.Add(new DeviceVM(_kernel, device, _commMgr));
            }

            // Sorts ascending by OrderIndex. For example, devices with indexes 2, 0 and 1 end up
            // in the order 0, 1, 2.
            _devices = new ObservableCollection<DeviceVM>(tempList.OrderBy(deviceVM => deviceVM.OrderIndex).ToList());
        }

        private void DevicePropertiesDlg()
        {
            // Always opens the properties for the first device in the sorted list.
            Model.Device dev = _kernel.GetDevice(_devices[0].ID);
            GRSystemView.View.DevicePropertiesDlg ctrol = new GRSystemView.View.DevicePropertiesDlg();

            DevicePropertiesDlgVM vm = new DevicePropertiesDlgVM(dev);
            ctrol.DataContext = vm;
            ctrol.Owner = Application.Current.MainWindow;
            ctrol.ShowDialog();
            // Runs after the modal dialog has closed, so any changes made in it are reflected in
            // the rebuilt list.
            InitDeviceList();
            RaisePropertyChanged("DeviceList");
        }


        #endregion

        #region Utility Methods

        private void RenameDlgResultsHandler(string newItemName)
        {
            // Renames the first device in sorted order. If the kernel returns null for that ID,
            // nothing changes and no notification is raised.
            Model.Device device = _kernel.GetDevice(_devices[0].ID);
            if (device != null)
            {
                device.Name = newItemName;
                InitDeviceList();
                RaisePropertyChanged("DeviceList");
            }
        }
        #endregion
    }
}

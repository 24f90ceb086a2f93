/*
 * Backs the system room's GPIO view. It splits the kernel's pins into sorted lists of GPIOPinVM
 * for control and status pins, toggles whether a room controller is allocated, and bulk-renames a
 * list with numbered names. It also keeps a name list for conflict checks, loaded from ModelUtils
 * and updated whenever a pin view model reports a rename through PinChangedEvt. After a bulk
 * rename, the pin lists are rebuilt, the conflict list is reloaded from the kernel, and all three
 * lists are re-announced.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Dialogs;
using static Common.Utahsystem;
using Model.Utilities;
using GRSystemView.View;
using Model;
using System;
using Model.Data;
using ViewModelSupport;
using GRSystemView.Properties;
using Common.Devices;

namespace GRSystemView.ViewModel
{
    public class GPIOVM : ViewModelBase
    {
        #region Data
        private Kernel _kernel;
        private PhysicalRoom _sysRoom;
        private List<GPIOPinVM> _controlPinList;
        private List<GPIOPinVM> _statusPinList;
        private bool _hasRoomController;
        private RelayCommand _renameMultipleCmd;
        private List<string> _compareNameList;
        #endregion //Data

        #region Properties
        public List<GPIOPinVM> ControlPinList
        {
            get { return _controlPinList; }
        }

        public List<GPIOPinVM> StatusPinList
        {
            get { return _statusPinList; }
        }

        public bool HasRoomController
        {
            get
            {
                return _hasRoomController;
            }
            set
            {
                // Turning this off deallocates only the first controller found, if any, and clears
                // the flag even when there was none.
                if (value == false)
                {
                    List<Controller> controllers = _sysRoom.GetControllers();

                    if (controllers != null && controllers.Count > 0)
                    {
                        _kernel.DeallocateController(controllers[0].DeviceID, controllers[0].DevicePortIndex);
                    }
                    _hasRoomController = false;
                }
                else
                {
                    // Always picks the first device ID, port 0; an empty device list allocates
                    // nothing.
                    List<UInt32> deviceList = _kernel.GetDeviceIDs();
                    Device device = (deviceList.Count > 0) ? _kernel.GetDevice(deviceList[0]) : null;
                    // With no device, the flag keeps its old value, but the notification below
                    // still fires so a bound checkbox reads the unchanged value back.
                    if (device != null)
                    {
                        _kernel.AllocateController(_sysRoom.ID, device.ID, 0);
                        _hasRoomController = true;
                    }
                }
                RaisePropertyChanged("HasRoomController");
            }
        }

        public List<string> CompareNameList
        {
            get { return _compareNameList; }
        }

        #endregion //Properties



        #region Construction

        public GPIOVM(Kernel kernel)
        {
            _kernel = kernel;
            _sysRoom = _kernel.GetSystemRoom();
            List<Controller> controllers = _sysRoom.GetControllers();
            // The starting state comes from the model: true when the system room has at least one
            // controller.
            _hasRoomController = controllers != null && controllers.Count > 0;
            _compareNameList = ModelUtils.GetEPAFileNameConflictList(_kernel);
            // GPIO Pin types 
            LoadPinLists();

        }
        #endregion

        #region Commands
        public ICommand RenameMultipleCommand
        {
            get
            {
                if (_renameMultipleCmd == null)
                {
                    _renameMultipleCmd = new RelayCommand(param => this.RenameMultipleCmdHandler(),
                                                                    param => (
                                                                            true
                                                                            ));
                }
                return _renameMultipleCmd;
            }
        }

        #endregion

        #region Methods
        private void LoadPinLists()
        {
            // Handlers are detached from the old view models before new ones replace them, so an
            // old instance still referenced elsewhere no longer edits _compareNameList.
            if (_controlPinList != null)
            {
                foreach (GPIOPinVM pin in _controlPinList)
                {
                    pin.PinChangedEvt -= GPIOPinRenamedHandler;
                }
            }

            if (_statusPinList != null)
            {
                foreach (GPIOPinVM pin in _statusPinList)
                {
                    pin.PinChangedEvt -= GPIOPinRenamedHandler;
                }
            }

            _controlPinList = new List<GPIOPinVM>();
            _statusPinList = new List<GPIOPinVM>();
            
            List<GPIOPin> controlStatusList = _kernel.GetAllGPIOPins();
            if (controlStatusList.Count > 0)
            {
                // Sorting before the split puts each list in port order, then pin-number order.
                // Every pin type other than Control goes to the status list.
                controlStatusList.Sort(OrderByTypePortNumber);
                foreach (GPIOPin pin in controlStatusList)
                {
                    if(pin.PinType == EGPIOPinType.Control)
                    {
                        GPIOPinVM gpVM = new GPIOPinVM(pin, _sysRoom);
                        gpVM.PinChangedEvt += GPIOPinRenamedHandler;
                        _controlPinList.Add(gpVM);
                    }
                    else
                    {
                        GPIOPinVM gpVM = new GPIOPinVM(pin, _sysRoom);
                        gpVM.PinChangedEvt += GPIOPinRenamedHandler;
                        _statusPinList.Add(gpVM);
                    }
                }
            }

        }

        /// <summary>
        /// Sort comparer: control pins come before status pins, then port "A" before every other
        /// port, then ascending pin number. Equal pins return 0.
        /// </summary>
        private int OrderByTypePortNumber(GPIOPin pin1, GPIOPin pin2)
        {
            if (pin1.PinType != pin2.PinType)
            {
                return (pin1.PinType == EGPIOPinType.Control) ? -1 : 1;
            }

            // Ports other than "A" are ordered among themselves by ordinal name.
            if (pin1.Port != pin2.Port)
            {
                // For example, a pin on port "B" compared with one on port "A" returns 1, so the
                // port "A" pin sorts first whatever the pin numbers; ports "B" and "C" compare
                // ordinally.
                return (pin1.Port == "A") ? -1 : (pin2.Port == "A") ? 1 : string.CompareOrdinal(pin1.Port, pin2.Port);
            }

            if (pin1.PinNumber < pin2.PinNumber)
            {
                return -1;
            }
            if (pin1.PinNumber > pin2.PinNumber)
            {
                return 1;
            }
            return 0;
        }
        #endregion //Methods

        #region Handlers

        private void RenameMultipleCmdHandler()
        {
            var dlg = new RenameMultipleDlg(Resources.ControlPins, Resources.StatusPins, "", "")
            {
                Owner = Application.Current.MainWindow
            };
            dlg.RenameMultipleReq += RenameMultipleResultsHandler;
            dlg.ShowDialog();
        }

        private void RenameMultipleResultsHandler(RenameMultipleDlg.RenameItemType itemType, string name, int nameIndex, bool useUnderscoreInName, Window renameDlg)
        {
            // The control list is the default, so any item type other than First or Second renames
            // control pins.
            List<GPIOPinVM> list = _controlPinList;
            switch (itemType)
            {
                case RenameMultipleDlg.RenameItemType.First:
                    list = _controlPinList;
                    break;
                case RenameMultipleDlg.RenameItemType.Second:
                    list = _statusPinList;
                    break;
            }

            // Each name is the base name, an optional underscore, then a counter starting at
            // nameIndex. For example, "Relay" with underscore on, index 1 and three pins gives
            // Relay_1, Relay_2 and Relay_3.
            int current = nameIndex;

            string underscore = useUnderscoreInName ? "_" : "";
            List<string> nameConflictCheckList = ModelUtils.GetEPAFileNameConflictList(_kernel);
            //now check for existing names
            foreach (var vm in list)
            {
                // This first pass only checks names. The first candidate already in the conflict
                // list shows an error and returns before any pin is renamed, leaving the dialog
                // open.
                if (nameConflictCheckList.Contains(name + underscore + current.ToString()))
                {
                    C1MessageBox.Show(Resources.ExistingNameErrMsg +
                                        name + underscore + current.ToString() + "\n" +
                                        Resources.NameErrorPleaseChooseDifferent,
                                        Resources.NamingError,
                                         MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                current++;
            }

            /* if we get here, then we can replace all existing names with incremented names
             */
            current = nameIndex;
            foreach (var vm in list)
            {
                // Assigning through GPIOPinName applies that setter's own uniqueness check against
                // the room and raises PinChangedEvt, which updates _compareNameList for each pin
                // actually renamed.
                vm.GPIOPinName = name + underscore + current++;
            }
            LoadPinLists(); //Load Pins here or the compare will not update
            // The list is then reloaded from the kernel, replacing the step-by-step edits made by
            // the rename events.
            _compareNameList = ModelUtils.GetEPAFileNameConflictList(_kernel);
            // The dialog is closed only on this success path.
            renameDlg.Close();

            RaisePropertyChanged("ControlPinList");
            RaisePropertyChanged("StatusPinList");
            RaisePropertyChanged("CompareNameList");
        }

        private void GPIOPinRenamedHandler(string oldPinName, string newPinName)
        {
            // List.Remove drops only the first match and ignores a missing name; the new name is
            // always appended.
            _compareNameList.Remove(oldPinName);
            _compareNameList.Add(newPinName);
            RaisePropertyChanged("CompareNameList");
        }
        #endregion //Handlers

    }
}

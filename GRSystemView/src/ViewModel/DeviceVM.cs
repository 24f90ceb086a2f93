/*
 * Shows one modeled device to the view: its name, type, address and Dante card state, read live
 * from the Device and the Kernel on each get rather than cached. Three commands open dialogs to
 * change the device type, change its card, or rename it. The type and card commands are disabled
 * while the communication manager reports a connection. Changing the type, and adding or removing
 * the card through HasDanteCard, go through Kernel calls and then raise change notifications so
 * bound views re-read the derived values. All card logic uses slot 0.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Common;
using Common.Devices;
using RmrProtocol_V10;
using Common.Dialogs;
using GRSystemView.Properties;
using GRSystemView.View;
using Model;
using System.Windows.Controls;
using Model.Data;
using Model.Utilities;

namespace GRSystemView.ViewModel
{
    public class DeviceVM : ViewModelSupport.ViewModelBase
    {
        #region Data
        private Kernel _kernel;
        private Device _device;
        
        private RelayCommand _changeDeviceCmd;
        private RelayCommand _changeCardCmd;
        private RelayCommand _changeDeviceNameCmd;

        /// <summary>
        /// It is used only by the CanExecute checks of the type and card commands.
        /// </summary>
        private GRCommMgr.GRCommunicationManager _comm;

        #endregion //Data

        #region Public Events and Properties

        public ICommand ChangeDeviceCmd
        {
            get
            {
                if (_changeDeviceCmd == null)
                {
                    // Enabled only while _comm reports no open connection.
                    _changeDeviceCmd = new RelayCommand(param => this.ChangeDeviceHandler(), 
                                                        param => (!_comm.IsConnected()
                                                                 ));
                }
                return _changeDeviceCmd;
            }
        }

        public ICommand ChangeCardCmd
        {
            get
            {
                if (_changeCardCmd == null)
                {
                    _changeCardCmd = new RelayCommand(param => this.ChangeCardHandler(),
                                                            param => (!_comm.IsConnected()
                                                                     ));
                }
                return _changeCardCmd;
            }
        }

        public ICommand ChangeDeviceNameCmd
        {
            get
            {
                if (_changeDeviceNameCmd == null)
                {
                    // Always enabled, unlike the type and card commands.
                    _changeDeviceNameCmd = new RelayCommand(param => this.RenameDevice(),
                                                            param => (
                                                                     true
                                                                     ));
                }
                return _changeDeviceNameCmd;
            }
        }

        public string Name
        {
            get
            {
                return _device.Name;
            }
        }

        public string OrderAndName
        {
            // OrderIndex is zero-based, and adding 1 gives a one-based label; for example, index 0
            // and name "Main" give "1 : Main".
            get { return (_device.OrderIndex + 1).ToString() + " : " + _device.Name; }
        }

        public RmrProtocol_V10.DeviceInfo.ProductID DeviceType
        {
            get
            {
                return _device.ProductID;
            }
        }

        public string DeviceTypeName
        {
            get
            {
                return _device.DeviceTypeName;
            }

            private set
            {
                _device.DeviceTypeName = value;
            }
        }

        public string DeviceName
        {
            get
            {
                return _device.Name;
            }
        }

        public int OrderIndex
        {
            get { return _device.OrderIndex; }
        }

        public uint ID
        {
            get { return _device.ID; }
        }

        public int DID
        {
            get { return _device.DID; }
        }

        public string IPAddress
        {
            get
            {
                // This is a direct cast, so a wrapper of any other type throws
                // InvalidCastException.
                return ((RoomRWrappers.WGRDevice) _device.DevicePropsWrapper).IPAddress;
            }
        }


        public bool HasDanteCard
        {
            get
            {
                return _kernel.HasDeviceCardInSlot(_device.ID, 0);
            }


            // The setter delegates to DeviceCardChangeHandler, where the user can cancel a
            // removal. It then notifies DeviceCardName so the label re-reads the card type from
            // the kernel.
            set
            {
                DeviceCardChangeHandler(value);
                RaisePropertyChanged("DeviceCardName");
            }
            
        }

        public string DeviceCardName
        {
            get
            {
                // now find out what sort of card is there - test it out with the kernel
                DeviceCardInfo.DeviceCardType cardType = _kernel.GetCardType(_device.ID, 0);
                // Only the three Dante card types have labels; every other card type shows "None".
                switch (cardType)
                {
                    case DeviceCardInfo.DeviceCardType.DANTE_256:
                        return "Dante (256 Channels)";

                    case DeviceCardInfo.DeviceCardType.DANTE_128:
                        return "Dante (128 Channels)";

                    case DeviceCardInfo.DeviceCardType.DANTE_64:
                        return "Dante (64 Channels)";

                    default:
                        return "None";
                }
            }
        }
        public bool HasRedundantDevice
        {
            get
            {
                return _kernel.HasRedundantGRDevice;
                
            }
        }

        #endregion

        #region Construction

        public DeviceVM(Kernel kernel, Device device, GRCommMgr.GRCommunicationManager comm)
        {
            _kernel = kernel;
            _device = device;
            _comm = comm;
        }

        #endregion // Construction

        #region Handlers
        /// <summary>
        /// Changes the Device from one type to another
        /// </summary>
        private void ChangeDeviceHandler()
        {
            // The dictionary maps display names to product IDs. Removing the current type leaves
            // only the types the device can be converted to.
            Dictionary<string, DeviceInfo.ProductID> deviceTypes = DeviceFactory.GetDeviceTypesDictionary(DeviceFactory.DeviceFamilyType.GreenRiver);
            
            // remove this device's type from the list of device types
            var currentDevice = from pair in deviceTypes
                                where pair.Value == _device.ProductID
                                select pair.Key;
            string currentKey = currentDevice.FirstOrDefault<string>();
            // If the current ProductID is not in the family dictionary, nothing is removed and
            // every type is offered.
            if (currentKey != null)
            {
                deviceTypes.Remove(currentKey);
            }

            // The key list is built after the removal, so the dialog's selected index points into
            // this same list when the product ID is looked up.
            List<string> deviceTypeList = deviceTypes.Keys.ToList<string>();
            // Now show the window
            var dlg = new ConvertToNewDeviceDlg(deviceTypeList)
            {
                Owner = Application.Current.MainWindow
            };
            dlg.ShowDialog();

            if (true == dlg.DialogResult)
            {
                //get the selected device type and change the device
                int index = dlg.SelectedDeviceTypeIndex;
                dlg.Close();

                //update everything!
                _kernel.SwapGreenRiverDevice(_device.ID, deviceTypes[deviceTypeList[index]]);
                _device.ProductID = deviceTypes[deviceTypeList[index]];
                DeviceTypeName = RmrProtocol_V10.DeviceInfo.GetDeviceTypeName(_device.ProductID);
                
                RaisePropertyChanged("");
            }
            else
            {
                dlg.Close();
            }
        }

        /// <summary>
        /// Changes the device card.
        /// </summary>
        private void ChangeCardHandler()
        {
            DeviceCardInfo deviceCardInfo = new DeviceCardInfo();
            List<string> deviceCards = new List<string>();

            deviceCardInfo.GetDeviceCardEnums();

            var dlg = new ChangeDeviceCardDlg(deviceCards)
            {
                Owner = Application.Current.MainWindow
            };
            dlg.ShowDialog();

            // On OK, the selected index is read and every binding is refreshed; on cancel, the
            // dialog is only closed.
            if (true == dlg.DialogResult)
            {
                //get the index
                int index = dlg.SelectedCardTypeIndex;
                dlg.Close();

                RaisePropertyChanged("");
            }
            else
            {
                dlg.Close();
            }
        }

        private void RenameDevice()
        {
            // The dialog gets the current name and the kernel's name conflict list. Only a true
            // ShowDialog result renames the device.
            var dlg = new RenameDeviceDlg(_device.Name, ModelUtils.GetEPAFileNameConflictList(_kernel))
            {
                Owner = Application.Current.MainWindow
            };
            if (dlg.ShowDialog() == true)
            {
                _device.Name = dlg.NewDeviceName;
                RaisePropertyChanged("DeviceName");
            }
            
            dlg.Close();

        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Removal asks for confirmation first and changes nothing if the user picks Cancel. It
        /// looks up the card ID in slot 0 because RemoveDeviceCard takes the card ID, not the slot.
        /// Adding picks the card type from the product: GreenRiver256 gets DANTE_64, GreenRiver128
        /// gets DANTE_128, and any other product gets DANTE_256, placed in slot 0 within the system
        /// room.
        /// </summary>
        private void DeviceCardChangeHandler(bool hasCard)
        {
            if (hasCard == false)
            {
                if( MessageBoxResult.OK == C1MessageBox.Show( Resources.RemovingCardRemovesAllCrosspoints, Resources.CardRemovalWarning, MessageBoxButton.OKCancel, MessageBoxImage.Warning ))
                {
                    uint cardID = _kernel.GetDeviceCardID(_device.ID, 0);
                    _kernel.RemoveDeviceCard(_device.ID, cardID);
                }
            }
            else
            {
                DeviceCardInfo.DeviceCardType cardType = DeviceCardInfo.DeviceCardType.DANTE_256;
                if( _device.ProductID == DeviceInfo.ProductID.GreenRiver256 )
                {
                    cardType = DeviceCardInfo.DeviceCardType.DANTE_64;
                }
                else if( _device.ProductID == DeviceInfo.ProductID.GreenRiver128 )
                {
                    cardType = DeviceCardInfo.DeviceCardType.DANTE_128;
                }
                _kernel.AddDeviceCard(_device.ID, cardType, _kernel.GetSystemRoom().ID, 0);
            }
        }
        #endregion // Internal Methods
    }
}

/*
 * Backs a dialog for editing an expander device's name, serial number, serial-port flag and locate
 * timeout. The constructor loads the current values from the kernel and, if the communication
 * manager is connected at that moment, subscribes to incoming commands. Toggling the serial-port
 * flag while connected sends a set-value command. The incoming handler applies successful
 * set-value replies for this device back to the flag and to the kernel's device. OK saves the
 * name, serial number and flag unless the trimmed name clashes with another object. Dispose
 * unsubscribes only if still connected.
 */
using Common;
using Common.Properties;
using Model;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace TNGPIOConfig.ViewModels
{
    public class ExpanderPropVM : ViewModelSupport.ViewModelBase
    {
        /// <summary>
        /// Names of every other object in the kernel. The constructor removes this device's own
        /// name, so keeping the current name is not a conflict.
        /// </summary>
        private readonly List<string> _existingDevNames;
        private readonly Kernel _kernel;
        private readonly uint _plinkDeviceID;
        private readonly uint _owningDeviceID;
        private RmrProtocol_V10.ICommunicationManager comManager;
        /// <summary>
        /// Subscription handle filled in only when the constructor runs while connected, and handed
        /// back on unsubscribe.
        /// </summary>
        private uint subscriptionID;
        private RoomRWrappers.Interfaces.IPLinkDeviceProps pLinkDeviceProps;
        private bool enableSerialPort = false;

        public ExpanderPropVM(uint owningDeviceID, Kernel kernel, RmrProtocol_V10.ICommunicationManager communicationManager, RoomRWrappers.Interfaces.IPLinkDeviceProps pLinkDeviceProps, uint pLinkId)
        {
            _kernel = kernel;
            this.pLinkDeviceProps = pLinkDeviceProps;
            _plinkDeviceID = pLinkId;
            _owningDeviceID = owningDeviceID;
            comManager = communicationManager;
            IEnumerable<uint> _controllers = kernel.GetDeviceIDs();
            _existingDevNames = kernel.GetAllObjectNames();
            MaxDeviceNameLength = 64;
            AddEditDlgTitle = Common.Properties.Resources.EditPLinkDlgTitle;
            RoomRWrappers.Interfaces.IPLinkDeviceProps devInfo = _kernel.GetPLinkDevice(pLinkId);
            // Remove drops only the first matching entry, so a second object with the same name
            // would still count as a conflict.
            _existingDevNames.Remove(devInfo.Name);
            DeviceName = devInfo.Name;
            DeviceTypeName = devInfo.DeviceTypeName;
            SerialNumber = devInfo.SerialNumber;
            enableSerialPort = devInfo.EnableSerialPort;
            if (IsOnline)
            {
                comManager.SubscribeToIncomingCommands(CommandSubscriptionType.Incoming, IncomingCmdHandler, out subscriptionID);
            }
        }
        
        public bool IsOnline
        {
            get { return comManager.IsConnected(); }
        }

        /// <summary>
        /// Name and serial number can only be edited while disconnected.
        /// </summary>
        public bool IsNameEditable
        {
            get
            {
                return !IsOnline;
            }
        }


        public String DeviceName { get; set; }   
        public string AddEditDlgTitle { get; private set; }
        public string DeviceTypeName { get; private set; }
        public int MaxDeviceNameLength { get; private set; }

        public bool IsSerialNumberEnabled
        {
            get { return !IsOnline; }
        }

        public string SerialNumber { get; set; }
        public int MaxSerialNumberLength
        {
            get { return 20; }
        }

        /// <summary>
        /// Flag to indicate b/l has the serial port
        /// </summary>
        public bool EnableSerialPort 
        {
            get
            {
                return enableSerialPort;
            }
            set
            {
                // Only a real change sends a command, but the change notification is raised even
                // when the value is unchanged.
                if (enableSerialPort != value)
                {
                    enableSerialPort = value;
                    if (IsOnline)
                    {
                        IPLinkDeviceProps devProp = _kernel.GetPLinkDevice(_plinkDeviceID);
                        // If the device object is not a CCP2GPIOExpanderDeviceProps, the command
                        // targets a default-constructed location.
                        CLocationID SPLocID = new CLocationID();
                        if (devProp.GetRoomRObject() is CCP2GPIOExpanderDeviceProps)
                        {
                            SPLocID = ((CCP2GPIOExpanderDeviceProps)devProp.GetRoomRObject()).SerialPort.LocationID;
                        }
                        // Sends true as byte 1 and false as byte 0.
                        IRCommand setSerialCmd = ExtPacketHelpers.GenerateSetValueIRCommand(SPLocID,CSerialPort.Enable_PropertyID, Constants.EDataType.Byte , ((value) ? (byte)1 : (byte)0));
                        if (setSerialCmd is CSetValue cmd)
                        {
                            cmd.GroupName = devProp.Name;
                        }
                        comManager.SendCommand(setSerialCmd);
                    }
                }
                RaisePropertyChanged("EnableSerialPort");
            }
        }


        public uint LocateTimeout
        {
            // Reads and writes straight through to the props object passed to the constructor, so
            // the change takes effect at once and Cancel does not undo it.
            get { return pLinkDeviceProps.LocateTimeout; }
            set
            {
                pLinkDeviceProps.LocateTimeout = value;
                RaisePropertyChanged("LocateTimeout");
            }
        }

        /// <summary>
        /// Together with the max and increment, this describes a 1 to 60 range in steps of 1 for
        /// the UI. The setter does not enforce the range.
        /// </summary>
        public int LocateTimeout_Min
        {
            get { return 1; }
        }

        public int LocateTimeout_Max
        {
            get { return 60; }
        }

        public int Locate_Inc
        {
            get { return 1; }
        }

        private RelayCommand okCommand;
        public ICommand OkCommand
        {
            get
            {
                if (okCommand == null)
                {
                    okCommand = new RelayCommand(param => OnOK(param as Window),
                                                  param => true);
                }
                return okCommand;
            }
        }

        private RelayCommand cancelCommand;
        public RelayCommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand(param => CancelClick(param as Window),
                                                  param => true);
                }
                return cancelCommand;
            }
        }

        private void OnOK( Window window)
        {
            // Trimming happens before the conflict check, so " Lamp " is compared as "Lamp".
            DeviceName = DeviceName.Trim();

            // The default string comparison is case-sensitive, so "Lamp" and "lamp" do not
            // conflict.
            if (_existingDevNames.Contains(DeviceName))
            {
                MessageBox.Show(Common.Properties.Resources.AddPLinkDeviceDlgNameConflict, Common.Properties.Resources.AddPLinkDeviceDlgError);
                return;
            }
            RoomRWrappers.Interfaces.IPLinkDeviceProps currentDev = _kernel.GetPLinkDevice(_plinkDeviceID);
            // If the device can no longer be found, nothing is saved, but the window still closes.
            if (currentDev != null)
            {
                // The mount style is always passed as Wall.
                _kernel.UpdatePlinkDeviceProperties(_plinkDeviceID, DeviceName, SerialNumber, RoomRWrappers.Enumerations.EBFMMountStyle.Wall, EnableSerialPort);
            }

            window.Close();
        }
        void IncomingCmdHandler(IRCommand irobj)
        {
            if (irobj.PayloadType == Constants.EPayloadType.SetValue)
            {
                CSetValue setValue = irobj as CSetValue;
                IPLinkDeviceProps devProp = _kernel.GetPLinkDevice(_plinkDeviceID);

                // Ignores failed replies and replies whose location differs from the device's own
                // location ID.
                if ((setValue != null) && setValue.SuccessStatus && Equals(devProp.LocationID, setValue.LocationID))
                {
                    if (setValue.PropertyID == CSerialPort.Enable_PropertyID)
                    {
                        // Decodes the value by its property type and casts it to a byte; any
                        // nonzero byte means enabled.
                        byte readVal = (byte)(RmrProtocol_V10.C1Packet.BytesToObject(setValue.PropertyTypeID, setValue.ValueArray));
                        // Writes the field rather than the property, because the setter would send
                        // another set command back to the device while connected.
                        enableSerialPort = readVal != 0;
                        devProp.EnableSerialPort = enableSerialPort;
                        RaisePropertyChanged("EnableSerialPort");
                    }
                }
            }
        }

        private void CancelClick(Window window)
        {
            window.Close();
        }

        /// <summary>
        /// The unsubscribe is skipped if the connection has dropped, or if no subscription was made
        /// at construction.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if(IsOnline)
            {
                comManager.UnsubscribeToIncomingCommands(CommandSubscriptionType.Incoming, subscriptionID);
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Common;
using Common.Interfaces;
using Dialog20Manager.Properties;
using Model;
using RmrProtocol_V10;
using RoomRWrappers;

namespace Dialog20Manager.ViewModel
{
    /// <summary>
    /// View model of a DIALOG 20 receiver's settings dialog (Dialog20SettingsDlg). Each setting is
    /// written to the receiver's props in the kernel and, while live (runtime or macro recording),
    /// sent to the receiver as a set-value command. A slot's name is taken when its box loses focus
    /// (AttemptSlotNameUpdate), the device name when the dialog closes (OnOK).
    /// </summary>
    public class Dialog20DeviceSettingsDlgVM : ViewModelSupport.ViewModelBase, IDialogVM, IDataErrorInfo
    {
        /// <summary>
        /// The longest device name the receiver takes.
        /// </summary>
        public const int DeviceNameMaxLength = 15;

        private readonly Kernel _kernel;
        private readonly ICommandConsumer _commandConsumer;
        private readonly WDialog20DeviceProps _props;
        private readonly EEditMode _editMode;
        private string _deviceName;

        /// <summary>
        /// The settings of the receiver a microphone is on.
        /// </summary>
        /// <param name="plinkDeviceID">The receiver's P-Link device ID in the kernel.</param>
        /// <param name="editMode">Settings are sent to the receiver in Runtime and MacroRecord.</param>
        /// <param name="index">The microphone's connector index on the receiver, -1 for the whole
        /// receiver; the dialog shows both slots either way.</param>
        public Dialog20DeviceSettingsDlgVM(Kernel kernel, ICommandConsumer commandConsumer, uint plinkDeviceID, EEditMode editMode, int index)
            : this(kernel, commandConsumer, kernel.GetPLinkDevice(plinkDeviceID) as WDialog20DeviceProps, editMode)
        {
        }

        /// <summary>
        /// The settings of a connected receiver, found by its serial number among the running
        /// values; its settings are sent to it.
        /// </summary>
        public Dialog20DeviceSettingsDlgVM(Kernel kernel, ICommandConsumer commandConsumer, string serialNumber, int index)
            : this(kernel, commandConsumer, kernel.GetPLinkDeviceBySerialNumber(serialNumber) as WDialog20DeviceProps, EEditMode.Runtime)
        {
        }

        private Dialog20DeviceSettingsDlgVM(Kernel kernel, ICommandConsumer commandConsumer, WDialog20DeviceProps props, EEditMode editMode)
        {
            _kernel = kernel;
            _commandConsumer = commandConsumer;
            _props = props;
            _editMode = editMode;
            if (_props == null)
            {
                return;
            }
            _deviceName = _props.Name;
            Transmitter1 = new Dialog20TransmitterSettingsVM(this, _props, 1);
            Transmitter2 = new Dialog20TransmitterSettingsVM(this, _props, 2);
            _props.PropertyChanged += Props_PropertyChanged;
            _kernel.PlinkDeviceAddDeleteEvt += Kernel_PlinkDeviceAddDeleteEvt;
        }

        /// <summary>
        /// Raised when the receiver is removed from the project while the dialog is open.
        /// </summary>
        public event EventHandler RequestClose;

        /// <summary>
        /// False when the kernel holds no DIALOG 20 receiver of the given ID or serial number; the
        /// dialog is then not shown.
        /// </summary>
        public bool IsValid
        {
            get { return _props != null; }
        }

        #region General settings
        /// <summary>
        /// The name being edited; the receiver takes it when the dialog closes.
        /// </summary>
        public string DeviceName
        {
            get { return _deviceName; }
            set
            {
                _deviceName = value;
                RaisePropertyChanged(nameof(DeviceName));
            }
        }

        public string SerialNumber
        {
            get { return _props.SerialNumber; }
        }

        public string Slot1Name
        {
            get { return _props.Slot1Name; }
        }

        public string Slot2Name
        {
            get { return _props.Slot2Name; }
        }

        /// <summary>
        /// 0 wide band, 1 narrow band.
        /// </summary>
        public int RFBandMode
        {
            get { return _props.RFBandMode; }
            set
            {
                _props.RFBandMode = (byte)value;
                Send(CDialog20DeviceProps.RFBandMode_PropertyID, _props.RFBandMode);
            }
        }

        /// <summary>
        /// The mode's place in the list (bright while a transmitter is on, bright with a synced
        /// transmitter, always bright), which is its value less one.
        /// </summary>
        public int OLEDDisplayMode
        {
            get { return (int)_props.OLEDDisplayMode - 1; }
            set
            {
                _props.OLEDDisplayMode = (Constants.ED20Receiver_OLED_DisplayMode)(value + 1);
                Send(CDialog20DeviceProps.OLEDDisplayMode_PropertyID, (byte)_props.OLEDDisplayMode);
            }
        }

        public bool RedundancyMode
        {
            get { return _props.RedundancyMode; }
            set
            {
                _props.RedundancyMode = value;
                Send(CDialog20DeviceProps.RedundancyMode_PropertyID, _props.RedundancyMode);
            }
        }

        public short MixedOutputLevel
        {
            get { return _props.MixedOutputLevel; }
            set
            {
                _props.MixedOutputLevel = value;
                Send(CDialog20DeviceProps.MixedOutputLevel_PropertyID, _props.MixedOutputLevel);
            }
        }

        /// <summary>
        /// 0 off, 1 muted.
        /// </summary>
        public int MixedOutputMute
        {
            get { return (int)_props.MixedOutputMute; }
            set
            {
                _props.MixedOutputMute = (Constants.ED20Receiver_MixedOutputMute)value;
                Send(CDialog20DeviceProps.MixedOutputMute_PropertyID, (byte)_props.MixedOutputMute);
            }
        }

        public Dialog20TransmitterSettingsVM Transmitter1 { get; private set; }

        public Dialog20TransmitterSettingsVM Transmitter2 { get; private set; }
        #endregion

        #region GPIO
        /// <summary>
        /// The input pins are read from the receiver.
        /// </summary>
        public bool GPIOInputPin1State
        {
            get { return _props.GPIOInputPin1State; }
        }

        public bool GPIOInputPin2State
        {
            get { return _props.GPIOInputPin2State; }
        }

        public bool GPIOOutputPin1State
        {
            get { return _props.GPIOOutputPin1State; }
            set
            {
                _props.GPIOOutputPin1State = value;
                Send(CDialog20DeviceProps.GPIOOutputPin1State_PropertyID, _props.GPIOOutputPin1State);
            }
        }

        public bool GPIOOutputPin2State
        {
            get { return _props.GPIOOutputPin2State; }
            set
            {
                _props.GPIOOutputPin2State = value;
                Send(CDialog20DeviceProps.GPIOOutputPin2State_PropertyID, _props.GPIOOutputPin2State);
            }
        }
        #endregion

        /// <summary>
        /// Takes a slot's new name (slot 1 or 2) when it is a valid name: letters, digits, spaces,
        /// hyphens and underscores. The receiver's props take it and, while live, the receiver. A
        /// name refused leaves the slot's name as it was, and its box shows that name again.
        /// </summary>
        /// <returns>Whether the slot holds the given name.</returns>
        public bool AttemptSlotNameUpdate(int slot, string name)
        {
            if (slot != 1 && slot != 2)
            {
                return false;
            }
            string slotNameProperty = slot == 1 ? nameof(Slot1Name) : nameof(Slot2Name);
            if (name == null || !Regex.IsMatch(name, new UtahsystemRegex().GENERIC_NAME_REGEX))
            {
                RaisePropertyChanged(slotNameProperty);
                return false;
            }
            // The box loses focus with its name unchanged as well; nothing is sent then.
            if ((slot == 1 ? _props.Slot1Name : _props.Slot2Name) == name)
            {
                return true;
            }
            if (slot == 1)
            {
                _props.Slot1Name = name;
                Send(CDialog20DeviceProps.Slot1Name_PropertyID, name);
            }
            else
            {
                _props.Slot2Name = name;
                Send(CDialog20DeviceProps.Slot2Name_PropertyID, name);
            }
            return true;
        }

        /// <summary>
        /// Runs on every close of the dialog. A device name that is not valid keeps the dialog open
        /// (false); else the kernel renames the receiver (and its components in the room) and,
        /// while live, the receiver takes the name. The dialog then closes, so the view model lets
        /// go of the kernel's and the props' events.
        /// </summary>
        public bool OnOK()
        {
            if (_props == null)
            {
                return true;
            }
            if (!string.IsNullOrEmpty(this[nameof(DeviceName)]))
            {
                return false;
            }
            if (_props.Name != _deviceName)
            {
                _kernel.UpdatePlinkDeviceProperties(_props.ID, _deviceName, _props.SerialNumber);
                Send(CDialog20DeviceProps.Name_PropertyID, _props.Name);
            }
            _props.PropertyChanged -= Props_PropertyChanged;
            _kernel.PlinkDeviceAddDeleteEvt -= Kernel_PlinkDeviceAddDeleteEvt;
            return true;
        }

        #region IDataErrorInfo
        public string Error
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The device name must be a valid name of at most DeviceNameMaxLength characters.
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if (columnName != nameof(DeviceName))
                {
                    return string.Empty;
                }
                if (_deviceName != null && _deviceName.Length > DeviceNameMaxLength)
                {
                    return Resources.BadDeviceName;
                }
                UtahsystemRegex nameRegex = new UtahsystemRegex();
                return _deviceName != null && Regex.IsMatch(_deviceName, nameRegex.GENERIC_NAME_REGEX) ? string.Empty : nameRegex.GENERIC_NAME_REGEX_ERROR_MSG;
            }
        }
        #endregion

        /// <summary>
        /// Sends a setting of the receiver or of one of its transmitters, while live and with a
        /// consumer given.
        /// </summary>
        internal void SendToDevice(CLocationID locationID, uint propertyID, object value)
        {
            if ((_editMode != EEditMode.Runtime && _editMode != EEditMode.MacroRecord) || _commandConsumer == null)
            {
                return;
            }
            Constants.EDataType dataType = value is string ? Constants.EDataType.UTF8_String : C1Packet.CLRTypeToRoomRTypeID[value.GetType()];
            _commandConsumer.SendCommand(ExtPacketHelpers.GenerateSetValueIRCommand(locationID, propertyID, dataType, value));
        }

        private void Send(uint propertyID, object value)
        {
            SendToDevice(_props.LocationID, propertyID, value);
        }

        /// <summary>
        /// A setting changed in the props (by this dialog or by the receiver) shows under its own
        /// name.
        /// </summary>
        private void Props_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        private void Kernel_PlinkDeviceAddDeleteEvt(bool isAdd, uint pLinkDeviceID)
        {
            if (!isAdd && pLinkDeviceID == _props.ID)
            {
                RequestClose?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

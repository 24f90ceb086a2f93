using System;
using RmrProtocol_V10;
using RoomRWrappers;

namespace Dialog20Manager.ViewModel
{
    /// <summary>
    /// The settings of one transmitter slot of a DIALOG 20 receiver (DialogTransmitterSettingsUC).
    /// Each list shows the receiver's values in their order; a choice is written to the slot's
    /// transmitter and sent to the receiver through the settings dialog's view model.
    /// </summary>
    public class Dialog20TransmitterSettingsVM : ViewModelSupport.ViewModelBase
    {
        // The transmitter types as the receiver numbers them.
        private const byte Boundary = 0x00;
        private const byte BodyPack = 0x01;
        private const byte Handheld = 0x02;
        private const byte Podium = 0x03;

        private readonly Dialog20DeviceSettingsDlgVM _dialog;
        private readonly WDialog20DeviceProps _props;
        private readonly CDialog20Transmitter _transmitter;
        private readonly int _slot;

        /// <param name="slot">1 or 2.</param>
        internal Dialog20TransmitterSettingsVM(Dialog20DeviceSettingsDlgVM dialog, WDialog20DeviceProps props, int slot)
        {
            _dialog = dialog;
            _props = props;
            _slot = slot;
            _transmitter = props.GetRoomRObject().Dialog20Transmitter[slot - 1];
        }

        /// <summary>
        /// Boundary, body pack, handheld or podium (0 to 3). The button mode and the controls lock
        /// follow the type.
        /// </summary>
        public int TransmitterType
        {
            get { return _transmitter.TransmitterType; }
            set
            {
                _transmitter.TransmitterType = (byte)value;
                Send(CDialog20Transmitter.TransmitterType_PropertyID, _transmitter.TransmitterType);
                RaisePropertyChanged(nameof(TransmitterType));
                RaisePropertyChanged(nameof(ButtonMode));
                RaisePropertyChanged(nameof(TXControlsLock));
            }
        }

        /// <summary>
        /// The power's place in the list (1 W, 10 mW, 25 mW, 50 mW), which is its value less one.
        /// </summary>
        public int TransmitPower
        {
            get { return _transmitter.TransmitRFPower - 1; }
            set
            {
                _transmitter.TransmitRFPower = (byte)(value + 1);
                Send(CDialog20Transmitter.TransmitRFPower_PropertyID, _transmitter.TransmitRFPower);
            }
        }

        /// <summary>
        /// 0 off, 1 at 75 Hz.
        /// </summary>
        public int LowCut
        {
            get { return _transmitter.LowCut; }
            set
            {
                _transmitter.LowCut = (byte)value;
                Send(CDialog20Transmitter.LowCut_PropertyID, _transmitter.LowCut);
            }
        }

        /// <summary>
        /// The mode's place in the list (logic mute, hard mute), which is its value less one.
        /// </summary>
        public int MuteMode
        {
            get { return _transmitter.MuteMode - 1; }
            set
            {
                _transmitter.MuteMode = (byte)(value + 1);
                Send(CDialog20Transmitter.MuteMode_PropertyID, _transmitter.MuteMode);
            }
        }

        /// <summary>
        /// The mode's place in the list (on/off, on/mute, on/on), which is its value less one.
        /// </summary>
        public int PowerSwitchMode
        {
            get { return _transmitter.PowerSwitchMode - 1; }
            set
            {
                _transmitter.PowerSwitchMode = (byte)(value + 1);
                Send(CDialog20Transmitter.PowerSwitchMode_PropertyID, _transmitter.PowerSwitchMode);
            }
        }

        /// <summary>
        /// The button mode's place in the list (push to talk, toggle, push to mute), which is its
        /// value less one. Only boundary and podium transmitters have one, each its own; for the
        /// other types it is -1 and a choice is not taken.
        /// </summary>
        public int ButtonMode
        {
            get
            {
                switch (_transmitter.TransmitterType)
                {
                    case Boundary:
                        return _transmitter.BoundaryButtonMode - 1;
                    case Podium:
                        return _transmitter.PodiumButtonMode - 1;
                    default:
                        return -1;
                }
            }
            set
            {
                switch (_transmitter.TransmitterType)
                {
                    case Boundary:
                        _transmitter.BoundaryButtonMode = (byte)(value + 1);
                        Send(CDialog20Transmitter.BoundaryButtonMode_PropertyID, _transmitter.BoundaryButtonMode);
                        break;
                    case Podium:
                        _transmitter.PodiumButtonMode = (byte)(value + 1);
                        Send(CDialog20Transmitter.PodiumButtonMode_PropertyID, _transmitter.PodiumButtonMode);
                        break;
                }
            }
        }

        /// <summary>
        /// 0 disabled, 1 enabled. Only handheld and body pack transmitters have controls to lock,
        /// each its own; for the other types it is -1 and a choice is not taken.
        /// </summary>
        public int TXControlsLock
        {
            get
            {
                switch (_transmitter.TransmitterType)
                {
                    case Handheld:
                        return _transmitter.HandheldTXControlsLock;
                    case BodyPack:
                        return _transmitter.BodyPackTXControlsLock;
                    default:
                        return -1;
                }
            }
            set
            {
                switch (_transmitter.TransmitterType)
                {
                    case Handheld:
                        _transmitter.HandheldTXControlsLock = (byte)value;
                        Send(CDialog20Transmitter.HandheldTXControlsLock_PropertyID, _transmitter.HandheldTXControlsLock);
                        break;
                    case BodyPack:
                        _transmitter.BodyPackTXControlsLock = (byte)value;
                        Send(CDialog20Transmitter.BodyPackTXControlsLock_PropertyID, _transmitter.BodyPackTXControlsLock);
                        break;
                }
            }
        }

        /// <summary>
        /// The slot's transmitter output level, which the receiver holds.
        /// </summary>
        public double OutputGain
        {
            get { return _slot == 1 ? _props.Slot1TransmitterOutputLevel : _props.Slot2TransmitterOutputLevel; }
            set
            {
                short level = Convert.ToInt16(value);
                if (_slot == 1)
                {
                    _props.Slot1TransmitterOutputLevel = level;
                    _dialog.SendToDevice(_props.LocationID, CDialog20DeviceProps.Slot1TransmitterOutputLevel_PropertyID, level);
                }
                else
                {
                    _props.Slot2TransmitterOutputLevel = level;
                    _dialog.SendToDevice(_props.LocationID, CDialog20DeviceProps.Slot2TransmitterOutputLevel_PropertyID, level);
                }
            }
        }

        private void Send(uint propertyID, byte value)
        {
            _dialog.SendToDevice(_transmitter.LocationID, propertyID, value);
        }
    }
}

/*
 * Wraps a protocol camera-properties object for binding. The constructor copies each field out of
 * it and wraps the nested camera and presets in their own model classes. Device packets then
 * change single fields through SetValue, and GetRmrObject builds a new protocol object from the
 * current values. ModelID, location, camera, presets, VISCA ID and the private ID are fixed once
 * constructed, so only the fields with setters can change later. Clipboard checks use a format
 * string carried in from the protocol object.
 */
using System;
using System.Windows;
using System.Linq;
using Common;
using RmrProtocol_V10;
using DebugUtils;

namespace Model
{
    /// <summary>
    /// Bindable camera settings; every editable property raises change notification so bound views
    /// update.
    /// </summary>
    public class CameraProps : ModelNotifyChanged
    {
        /// <summary>
        /// Each backing field is written only by its property setter, which raises notification on
        /// every assignment, even when the value is unchanged. The property names are passed as
        /// string literals, so renaming a property means changing its string too.
        /// </summary>
        private bool _isEnabled;
        private string _ipAddress;
        private uint _lasRanPresetID;
        private uint _deviceID;
        private ushort _delay;
        private ushort _port;
        private byte _isVisca;
        private bool _isClearoneCamera;
        private uint _gatingGroupID;

        public CameraProps(CCameraProps cameraProps)
        {
            IsEnabled = cameraProps.IsEnabled;
            IPAddress = cameraProps.IPAddress;
            ModelID = cameraProps.ModelID;
            // DelayTiming is cast down to ushort to fit Delay; GetRmrObject wraps the value back
            // into a CDelay when sending.
            Delay = (ushort)cameraProps.Delay.DelayTiming;
            Port = cameraProps.Port;
            ViscaMode = cameraProps.ViscaMode;
            IsClearoneCamera = cameraProps.IsClearoneCamera;
            LocationID = cameraProps.LocationID.Clone();
            GatingGroupID = cameraProps.GatingGroupID;
            DeviceID = cameraProps.DeviceID;
            // The camera and each preset get model wrappers that clone their location IDs, so
            // later edits to the protocol object's nested locations do not reach this model.
            Camera = new Camera(cameraProps.Camera);
            // Stays null when the protocol has no presets, and GetRmrObject then throws on
            // OrderBy.
            CameraPreset = cameraProps.CameraPreset?.Select(x => new CameraPreset(x))
                .ToArray();
            // ClipboardFormatString is read only by CanPasteFromClipboard and is not written back
            // by GetRmrObject.
            ClipboardFormatString = cameraProps.ClipboardFormatString;
            ViscaID = cameraProps.ViscaID;
            LastRanPresetID = cameraProps.LastRanPresetID;
            ID = cameraProps.ID;
        }

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
                RaisePropertyChanged("IsEnabled");
            }
        }

        private string ClipboardFormatString { get; }

        public string IPAddress
        {
            get
            {
                return _ipAddress;
            }
            set
            {
                _ipAddress = value;
                RaisePropertyChanged("IPAddress");
            }
        }

        public uint LastRanPresetID
        {
            get
            {
                return _lasRanPresetID;
            }
            set
            {
                _lasRanPresetID = value;
                RaisePropertyChanged("LastRanPresetID");
            }
        }

        public uint ModelID { get; }

        public uint DeviceID
        {
            get
            {
                return _deviceID;
            }
            set
            {
                _deviceID = value;
                RaisePropertyChanged("DeviceID");
            }
        }

        public ushort Delay
        {
            get
            {
                return _delay;
            }
            set
            {
                _delay = value;
                RaisePropertyChanged("Delay");
            }
        }

        public ushort Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
                RaisePropertyChanged("Port");
            }
        }

        public byte ViscaMode
        {
            get
            {
                return _isVisca;
            }
            set
            {
                _isVisca = value;
                RaisePropertyChanged("ViscaMode");
            }
        }

        public bool IsClearoneCamera
        {
            get
            {
                return _isClearoneCamera;
            }
            set
            {
                _isClearoneCamera = value;
                RaisePropertyChanged("IsClearoneCamera");
            }
        }

        public uint GatingGroupID
        {
            get
            {
                return _gatingGroupID;
            }
            set
            {
                _gatingGroupID = value;
                RaisePropertyChanged("GatingGroupID");
            }
        }

        public CLocationID LocationID { get; }
        public Camera Camera { get; }
        public CameraPreset[] CameraPreset { get; }
        public byte ViscaID { get; }
        /// <summary>
        /// This ID is private and is read only by GetRmrObject, which sends it back unchanged.
        /// </summary>
        private uint ID { get; }

        /// <summary>
        /// Clipboard access is WPF's, so this must run on an STA thread.
        /// </summary>
        public bool CanPasteFromClipboard()
        {
            // This only tests whether the clipboard holds data in the camera's format; it reads
            // and changes nothing.
            return System.Windows.Clipboard.ContainsData(ClipboardFormatString);
        }

        /// <summary>
        /// Applies one property update from a device packet; unknown property IDs are ignored.
        /// </summary>
        public void SetValue(CSetValue setValue)
        {
            // PropertyTypeID decides how ValueArray is decoded, and the switch narrows the decoded
            // object with Convert. Convert throws when the value cannot be converted rather than
            // wrapping. For example, a decoded 70000 for CameraDelay throws OverflowException,
            // because it does not fit a UInt16.
            var value = C1Packet.BytesToObject(setValue.PropertyTypeID, setValue.ValueArray);
            switch (setValue.PropertyID)
            {
                case (uint)EProperty.CameraDelay:
                    Delay = Convert.ToUInt16(value);
                    break;
                case (uint)EProperty.CameraPortNumber:
                    Port = Convert.ToUInt16(value);
                    break;
                case (uint)EProperty.CameraViscaMode:
                    ViscaMode = Convert.ToByte(value);
                    break;
                case (uint)EProperty.CameraIsEnabled:
                    IsEnabled = Convert.ToBoolean(value);
                    break;
                case (uint)EProperty.IPAddress:
                    IPAddress = Convert.ToString(value);
                    break;
                case (uint)EProperty.CameraLastRanPresetID:
                {
                    // Goes through UInt16, so a value above 65535 throws OverflowException even
                    // though the property is a uint.
                    LastRanPresetID = Convert.ToUInt16(value);
                    break;
                }
            }
        }

        /// <summary>
        /// Presets are sent sorted by ID, whatever order they were received in.
        /// </summary>
        public CCameraProps GetRmrObject()
        {
            // Port is cast to byte, and ModelID to byte before being widened back to uint, so only
            // their low 8 bits are sent: port 8080 goes out as 144 and model ID 300 as 44. Delay
            // goes into a new CDelay, and the camera and presets are converted through their own
            // GetRmrObject calls on each call.
            return new CCameraProps
            {
                IsEnabled = IsEnabled,
                IsClearoneCamera = IsClearoneCamera,
                Delay = new CDelay { DelayTiming = Delay },
                Port = (byte)Port,
                ModelID = (uint)(byte)ModelID,
                GatingGroupID = GatingGroupID,
                DeviceID = DeviceID,
                ViscaMode = ViscaMode,
                IPAddress = IPAddress,
                LocationID = LocationID.Clone(),
                Camera = Camera.GetRmrObject(),
                CameraPreset = CameraPreset.OrderBy(x => x.ID).Select(x => x.GetRmrObject()).ToArray(),
                ViscaID = ViscaID,
                LastRanPresetID = LastRanPresetID,
                ID = ID
            };
        }
    }
}

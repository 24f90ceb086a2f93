/*
 * Adapts a CDialog20DeviceProps protocol object to IPLinkDeviceProps, and nearly every property
 * reads and writes straight through to that object. The wrapper keeps no state of its own beyond
 * that object and a two-entry map of transmitter wrappers. It re-raises each PropertyChanged event
 * of the wrapped object as its own, so binding code can listen here. Either constructor subscribes
 * to the object and builds the transmitter map, and the long one also seeds identity, ordering and
 * default names. UpdateRoomRObject swaps in a copy of another object while keeping this one's
 * location, model ID and name, then moves the subscription and rebuilds the transmitters.
 */
using Common.Devices;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace RoomRWrappers
{
    public class WDialog20DeviceProps : IPLinkDeviceProps, INotifyPropertyChanged
    {
        /// <summary>
        /// The wrapped protocol object; both constructors assign it before anything reads it, and
        /// only UpdateRoomRObject replaces it later.
        /// </summary>
        private CDialog20DeviceProps _rmrObj = null;
        /// <summary>
        /// Keys 0 and 1 map to wrappers over the wrapped object's first two transmitters;
        /// InitTransmitters rebuilds the whole map each time _rmrObj is set.
        /// </summary>
        private Dictionary<int, WDialog20Transmitter> _transmitters;

        #region IPlinkDeviceProps
        /// <summary>
        /// Fixed for this wrapper type and independent of the wrapped object's state;
        /// DeviceTypeName is derived from the same constant.
        /// </summary>
        public PlinkDeviceInfo.PlinkProductID PLinkProductID
        {
            get
            {
                return PlinkDeviceInfo.PlinkProductID.SSDialog20;
            }
        }

        /// <summary>
        /// ID maps to the protocol object's ModelID, not its ID; the long constructor sets that ID
        /// to the virtual connector index instead.
        /// </summary>
        public uint ID
        {
            get
            {
                return _rmrObj.ModelID;
            }
            set
            {
                _rmrObj.ModelID = value;
            }
        }

        public string Name
        {
            get
            {
                return _rmrObj.Name;
            }
            set
            {
                // Writes only when the value differs, so assigning the current name never calls
                // the protocol object's setter; the other guarded setters below follow the same
                // pattern.
                if (_rmrObj.Name != value)
                    _rmrObj.Name = value;
            }
        }

        /// <summary>
        /// Read-only here; only the long constructor writes it, directly on the protocol object.
        /// </summary>
        public ushort VirtualConnectorIndex
        {
            get
            {
                return _rmrObj.VirtualConnectorIndex;
            }
        }

        public string DeviceTypeName
        {
            get
            {
                return PlinkDeviceInfo.GetDeviceTypeName(PlinkDeviceInfo.PlinkProductID.SSDialog20);
            }
        }

        public byte PLinkOrder
        {
            get
            {
                return this._rmrObj.PLinkOrder;
            }
            set
            {
                if (this._rmrObj.PLinkOrder != value)
                    this._rmrObj.PLinkOrder = value;
            }
        }

        public uint CP2DeviceType
        {
            get
            {
                // Taken from the first node of the location ID, so it throws if that node
                // collection is empty; CP2DeviceID reads the same node's ObjectID.
                return _rmrObj.LocationID.IDNode[0].Type;
            }
        }
        public uint CP2DeviceID
        {
            get
            {
                return _rmrObj.LocationID.IDNode[0].ObjectID;
            }
        }
       
        /// <summary>
        /// Exposed as int but stored as a byte and written without a change check; in the default
        /// unchecked context a value of 260 is stored as 4.
        /// </summary>
        public int FWPLinkOrder
        {
            get
            {
                return this._rmrObj.FWPLinkOrder;
            }
            set
            {
                this._rmrObj.FWPLinkOrder = (byte)value;
            }
        }

        public string SerialNumber
        {
            get
            {
                return this._rmrObj.SerialNumber;
            }
            set
            {
                if (this._rmrObj.SerialNumber != value)
                    this._rmrObj.SerialNumber = value;
            }
        }
        #endregion

        #region PLINK Device Props
        public string ReceiverName
        {
            get
            {
                return this._rmrObj.ReceiverName;
            }
            set
            {
                if (this._rmrObj.ReceiverName != value)
                    this._rmrObj.ReceiverName = value;
            }
        }

        public string Slot1Name
        {
            get
            {
                return this._rmrObj.Slot1Name;
            }
            set
            {
                if (this._rmrObj.Slot1Name != value)
                    this._rmrObj.Slot1Name = value;
            }
        }

        public string Slot2Name
        {
            get
            {
                return this._rmrObj.Slot2Name;
            }
            set
            {
                if (this._rmrObj.Slot2Name != value)
                    this._rmrObj.Slot2Name = value;
            }
        }

        /// <summary>
        /// The protocol object stores the mode as a byte; the getter casts it to the enum and the
        /// setter compares as int before narrowing to byte on write.
        /// </summary>
        public RmrProtocol_V10.Constants.ED20Receiver_OLED_DisplayMode OLEDDisplayMode
        {
            get
            {
                return (RmrProtocol_V10.Constants.ED20Receiver_OLED_DisplayMode)this._rmrObj.OLEDDisplayMode;
            }
            set
            {
                if (this._rmrObj.OLEDDisplayMode != (int)value)
                    this._rmrObj.OLEDDisplayMode = (byte)value;
            }
        }

        public Int16 MixedOutputLevel
        {
            get
            {
                return this._rmrObj.MixedOutputLevel;
            }
            set
            {
                if (this._rmrObj.MixedOutputLevel != value)
                    this._rmrObj.MixedOutputLevel = value;
            }
        }

        public RmrProtocol_V10.Constants.ED20Receiver_MixedOutputMute MixedOutputMute
        {
            get
            {
                return (RmrProtocol_V10.Constants.ED20Receiver_MixedOutputMute)this._rmrObj.MixedOutputMute;
            }
            set
            {
                if (this._rmrObj.MixedOutputMute != (int)value)
                    this._rmrObj.MixedOutputMute = (byte)value;
            }
        }

        public bool GPIOInputPin1State
        {
            get
            {
                return this._rmrObj.GPIOInputPin1State;
            }
            set
            {
                if (this._rmrObj.GPIOInputPin1State != value)
                    this._rmrObj.GPIOInputPin1State = value;
            }
        }

        public bool GPIOInputPin2State
        {
            get
            {
                return this._rmrObj.GPIOInputPin2State;
            }
            set
            {
                if (this._rmrObj.GPIOInputPin2State != value)
                    this._rmrObj.GPIOInputPin2State = value;
            }
        }
        public bool GPIOOutputPin1State
        {
            get
            {
                return this._rmrObj.GPIOOutputPin1State;
            }
            set
            {
                if (this._rmrObj.GPIOOutputPin1State != value)
                    this._rmrObj.GPIOOutputPin1State = value;
            }
        }

        public bool GPIOOutputPin2State
        {
            get
            {
                return this._rmrObj.GPIOOutputPin2State;
            }
            set
            {
                if (this._rmrObj.GPIOOutputPin2State != value)
                    this._rmrObj.GPIOOutputPin2State = value;
            }
        }

        /// <summary>
        /// The guard compares after the byte cast, matching what gets stored: setting 258 while 2
        /// is stored casts to 2 and writes nothing.
        /// </summary>
        public int Slot1ChannelNumber
        {
            get
            {
                return this._rmrObj.Slot1ChannelNumber;
            }
            set
            {
                if (this._rmrObj.Slot1ChannelNumber != (byte)value)
                    this._rmrObj.Slot1ChannelNumber = (byte)value;
            }
        }

        public int Slot2ChannelNumber
        {
            get
            {
                return this._rmrObj.Slot2ChannelNumber;
            }
            set
            {
                if (this._rmrObj.Slot2ChannelNumber != (byte)value)
                    this._rmrObj.Slot2ChannelNumber = (byte)value;
            }
        }

        public Int16 Slot1TransmitterOutputLevel
        {
            get
            {
                return this._rmrObj.Slot1TransmitterOutputLevel;
            }
            set
            {
                if (this._rmrObj.Slot1TransmitterOutputLevel != value)
                    this._rmrObj.Slot1TransmitterOutputLevel = value;
            }
        }

        public Int16 Slot2TransmitterOutputLevel
        {
            get
            {
                return this._rmrObj.Slot2TransmitterOutputLevel;
            }
            set
            {
                if (this._rmrObj.Slot2TransmitterOutputLevel != value)
                    this._rmrObj.Slot2TransmitterOutputLevel = value;
            }
        }

        /// <summary>
        /// A raw byte, unlike MixedOutputMute, which is exposed as an enum.
        /// </summary>
        public byte Slot1TransmitterOutputMute
        {
            get
            {
                return this._rmrObj.Slot1TransmitterOutputMute;
            }
            set
            {
                if (this._rmrObj.Slot1TransmitterOutputMute != value)
                    this._rmrObj.Slot1TransmitterOutputMute = value;
            }
        }

        public byte Slot2TransmitterOutputMute
        {
            get
            {
                return this._rmrObj.Slot2TransmitterOutputMute;
            }
            set
            {
                if (this._rmrObj.Slot2TransmitterOutputMute != value)
                    this._rmrObj.Slot2TransmitterOutputMute = value;
            }
        }

        public byte Slot1TourMode
        {
            get
            {
                return this._rmrObj.Slot1TourMode;
            }
            set
            {
                if (this._rmrObj.Slot1TourMode != value)
                    this._rmrObj.Slot1TourMode = value;
            }
        }

        public byte Slot2TourMode
        {
            get
            {
                return this._rmrObj.Slot2TourMode;
            }
            set
            {
                if (this._rmrObj.Slot2TourMode != value)
                    this._rmrObj.Slot2TourMode = value;
            }
        }

        public string Slot1TourModeKey
        {
            get
            {
                return this._rmrObj.Slot1TourModeKey;
            }
            set
            {
                if (this._rmrObj.Slot1TourModeKey != value)
                    this._rmrObj.Slot1TourModeKey = value;
            }
        }

        public string Slot2TourModeKey
        {
            get
            {
                return this._rmrObj.Slot2TourModeKey;
            }
            set
            {
                if (this._rmrObj.Slot2TourModeKey != value)
                    this._rmrObj.Slot2TourModeKey = value;
            }
        }

        public byte LEDMode
        {
            get
            {
                return this._rmrObj.LEDMode;
            }
            set
            {
                if (this._rmrObj.LEDMode != value)
                    this._rmrObj.LEDMode = value;
            }
        }

        public byte RFBandMode
        {
            get
            {
                return this._rmrObj.RFBandMode;
            }
            set
            {
                if (this._rmrObj.RFBandMode != value)
                    this._rmrObj.RFBandMode = value;
            }
        }

        public byte OLEDTimeout
        {
            get
            {
                return this._rmrObj.OLEDTimeout;
            }
            set
            {
                if (this._rmrObj.OLEDTimeout != value)
                    this._rmrObj.OLEDTimeout = value;
            }
        }

        public bool RedundancyMode
        {
            get
            {
                return this._rmrObj.RedundancyMode;
            }
            set
            {
                if (this._rmrObj.RedundancyMode != value)
                    this._rmrObj.RedundancyMode = value;
            }
        }

        public CLocationID LocationID
        {
            get
            {
                return this._rmrObj.LocationID;
            }
        }

        /// <summary>
        /// The locate timeout, in seconds, that the GPIO expander dialog edits, held by the
        /// protocol object as the serial number is.
        /// </summary>
        public uint LocateTimeout
        {
            get { return _rmrObj.LocateTimeout; }
            // The setter keeps only the low byte, so 300 is stored as 44, and the getter widens
            // the stored byte back to uint.
            set { _rmrObj.LocateTimeout = (byte)value; }
        }

        /// <summary>
        /// Both accessors throw a plain Exception, so code that reads every IPLinkDeviceProps
        /// member must skip this one for this device type.
        /// </summary>
        public bool EnableSerialPort
        {
            get
            {
                throw new Exception("Not Implemented - D20 does not have serial port");
            }
            set
            {
                throw new Exception("Not Implemented - D20 does not have serial port");
            }
        }
        #endregion

        /// <summary>
        /// Prepares a newly created protocol object: it subscribes first, then writes identity,
        /// ordering and serial number, builds the transmitter map, and finally sets the default
        /// slot and receiver names and slot 2's channel. Name, PLinkOrder, SerialNumber and the
        /// defaults go through the guarded setters, so values equal to what the object already
        /// holds are not rewritten; ModelID, ID and VirtualConnectorIndex are written directly.
        /// </summary>
        public WDialog20DeviceProps(CDialog20DeviceProps dialog20DevProps, 
            uint id, string pLinkDeviceName, ushort virtualConnectorIndex, byte pLinkOrder, string serialNumber = "")
        {
            this._rmrObj = dialog20DevProps;
            // Wired before the writes below, so any change event the protocol object raises for
            // them passes through this wrapper; nothing can have subscribed to this wrapper yet,
            // so RaisePropertyChanged finds no listeners.
            dialog20DevProps.PropertyChanged += new PropertyChangedEventHandler(Dialog20DevProps_PropertyChanged);
            this._rmrObj.ModelID = id;
            // The protocol object's ID receives the virtual connector index, while the id
            // parameter went to ModelID above.
            this._rmrObj.ID = virtualConnectorIndex;
            this.Name = pLinkDeviceName;
            this._rmrObj.VirtualConnectorIndex = virtualConnectorIndex;
            this.PLinkOrder = pLinkOrder;
            this.SerialNumber = serialNumber;
            // Needs _rmrObj assigned first, since it indexes that object's transmitter array.
            InitTransmitters();
            this.Slot1Name = Common.Utahsystem.DIALOG20_SLOT1_DEFAULT_NAME;
            this.Slot2Name = Common.Utahsystem.DIALOG20_SLOT2_DEFAULT_NAME;
            this.ReceiverName = Common.Utahsystem.DIALOG20_RECEIVER_DEFAULT_NAME;
            this.Slot2ChannelNumber = 2;
        }

        /// <summary>
        /// Wraps an already populated protocol object without writing any of its values.
        /// </summary>
        public WDialog20DeviceProps(CDialog20DeviceProps dialog20DevProps)
        {
            this._rmrObj = dialog20DevProps;
            dialog20DevProps.PropertyChanged += new PropertyChangedEventHandler(Dialog20DevProps_PropertyChanged);
            InitTransmitters();
        }

        /// <summary>
        /// Indexing Dialog20Transmitter[0] and [1] means the protocol object must expose at least
        /// two transmitters, or this throws.
        /// </summary>
        private void InitTransmitters()
        {
            _transmitters = new Dictionary<int, WDialog20Transmitter> {
                { 0, new WDialog20Transmitter(_rmrObj.Dialog20Transmitter[0]) },
                { 1, new WDialog20Transmitter(_rmrObj.Dialog20Transmitter[1]) }
            };
        }
        
        protected void RaisePropertyChanged(String name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public CDialog20DeviceProps GetRoomRObject()
        {
            return this._rmrObj;
        }

        object IPLinkDeviceProps.GetRoomRObject()
        {
            return GetRoomRObject();
        }

        /// <summary>
        /// HDLModelWrappers: off while a value the stack reported is applied to the wrapped object.
        /// </summary>
        public bool AllowSendingCommands
        {
            get { return _rmrObj.AllowSendingCommands; }
            set { _rmrObj.AllowSendingCommands = value; }
        }

        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            return _rmrObj.SetValue(locationid, propertyid, value);
        }

        /// <summary>
        /// Only indexes 0 and 1 exist; any other index makes the dictionary indexer throw
        /// KeyNotFoundException.
        /// </summary>
        public WDialog20Transmitter GetTransmitter(int transmitterIndex)
        {
            return _transmitters[transmitterIndex];
        }

        /// <summary>
        /// Replaces the wrapped object with a copy built from oldD20DevProps, but keeps this
        /// wrapper's current location, ModelID and Name. The handler moves from the old object to
        /// the new one and the transmitter map is rebuilt, so GetTransmitter returns new wrapper
        /// instances afterwards.
        /// </summary>
        public void UpdateRoomRObject(CDialog20DeviceProps oldD20DevProps)
        {
            // Read before _rmrObj is replaced below; the new object then gets its own CLocationID
            // instance built from this one.
            CLocationID oldLocationID = _rmrObj.LocationID;
            CDialog20DeviceProps newD20DevProps = new CDialog20DeviceProps(oldD20DevProps);
            newD20DevProps.LocationID = new CLocationID(oldLocationID);
            newD20DevProps.SetLocationNodes((CIDNode[])null, false);
            newD20DevProps.ModelID = this._rmrObj.ModelID;
            newD20DevProps.Name = this._rmrObj.Name;
            // Removing a newly built delegate works because delegates compare equal by target and
            // method; without this step the old object would keep raising events through this
            // wrapper.
            this._rmrObj.PropertyChanged -= new PropertyChangedEventHandler(Dialog20DevProps_PropertyChanged);
            this._rmrObj = newD20DevProps;
            newD20DevProps.PropertyChanged += new PropertyChangedEventHandler(Dialog20DevProps_PropertyChanged);
            InitTransmitters();
        }

        /// <summary>
        /// Re-raises under the same property name, with this wrapper as the sender.
        /// </summary>
        private void Dialog20DevProps_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

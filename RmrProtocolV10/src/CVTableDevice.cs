/*
 * Models one device record: scalar settings held in a private struct, plus child objects for an ID
 * node, two Dante card slots, a variable-length link array, four Ethernet value sets and a
 * location path. Each scalar is written through a setter that clamps, validates and raises
 * PropertyChanged, and SetValues, SetPayloadData and FromXml all load through those setters.
 * GetPayloadData and SetPayloadData share one fixed binary field order, and ToXml and FromXml keep
 * unrecognised XML so it can be written out again. SetLocationNodes builds path-style location IDs
 * that GetLocalObject, GetValue and SetValue use to route requests to this object or to a child.
 * The shared _SendNotification flag lets bulk loads mute per-property events.
 */
using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using System.Globalization;
using System.ComponentModel;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Owns its child objects outright: every constructor path creates fresh children, and
    /// SetValues builds new ones from the source instead of sharing the source's references.
    /// </summary>
    public class CVTableDevice : IRRoomRObj, INotifyPropertyChanged
    {
        
        #region ObjectDefinition
    
        /// <summary>
        /// Holds the scalar values behind the public properties. Equals compares these fields one
        /// by one, IsValid runs a validator on each, and GetPayloadData and ToXml read them
        /// directly rather than through the getters.
        /// </summary>
        [StructLayout( LayoutKind.Sequential,Pack=1,CharSet=CharSet.Auto)] 
        private struct SVTableDevice
        {
            /// <summary>
            /// SetPayloadData and FromXml skip Name when they load a copy, so a copy keeps its own
            /// name.
            /// </summary>
            public string Name;
            /// <summary>
            /// The IP address, serial, MAC and version are each capped at 20 characters by their
            /// validators, and their content is not parsed.
            /// </summary>
            public string IPAddress;
            public string SerialNumber;
            public string MacAddress;
            public string Version;
            public string FamilyID;
            /// <summary>
            /// The four flags travel as one byte each in the payload and as true or false
            /// attributes in XML.
            /// </summary>
            public bool USBDevice;
            public bool LocateLED;
            public bool LongDistancePlink;
            public bool ConfigurationRunning;
            /// <summary>
            /// Kept as decimal here but carried in the binary payload as a four-byte float inside a
            /// 16-byte slot, so only float precision survives a payload round trip.
            /// </summary>
            public decimal CpuTemperature;
            /// <summary>
            /// Holds only 0 or 1 once the setter has run; IsEncryptionEnabled reads 0 as enabled.
            /// </summary>
            public byte EncryptionMode;
            /// <summary>
            /// Text of up to 255 characters, sent as a nested string payload between EncryptionMode
            /// and the power supply slot.
            /// </summary>
            public string FanSpeed;
            /// <summary>
            /// Uses the same float-in-a-16-byte-slot encoding as CpuTemperature.
            /// </summary>
            public decimal PowerSupplyTemperature;
            /// <summary>
            /// Never 0 after the setter runs, because values below 1 are raised to 1.
            /// </summary>
            public byte GLinkOrder;
            /// <summary>
            /// Two bytes in the payload, written with BitConverter in the machine's byte order.
            /// </summary>
            public UInt16 DeviceType;
            /// <summary>
            /// These three counts are each capped at 6 and sent as single bytes in this order.
            /// </summary>
            public byte NumberBeamFormers;
            public byte NumberCobraNets;
            public byte NumberAVBs;
            /// <summary>
            /// Limited to 11 characters by IsValidVirtualDID.
            /// </summary>
            public string VirtualDID;
            /// <summary>
            /// Capped at 655350 by the setter, not at UInt32.MaxValue.
            /// </summary>
            public UInt32 OriginalType;
        }
        #endregion


        #region ClassConstructorDestructor
        /// <summary>
        /// Created by the field initializer, which runs before the constructor body, so
        /// SetDefaultValues can reset it without a null check.
        /// </summary>
        private CIDNode _IDNode = new CIDNode();
        /// <summary>
        /// Fixed at two slots. GetDanteCardInfo, SetDanteCardInfo, Equals and GetPayloadData all
        /// address indices 0 and 1 directly.
        /// </summary>
        private CDanteCardInfo[] _DanteCardInfo = new CDanteCardInfo[2];
        /// <summary>
        /// Value-type holder for every scalar property; the setters write into its fields in place.
        /// </summary>
        private SVTableDevice _VTableDevice;
        /// <summary>
        /// GetPayloadData writes _VTablePlinkCount as the entry count but encodes one entry per
        /// element of this array, so the count and the length must agree for the payload to decode.
        /// </summary>
        private CVTablePlink[] _VTablePlink;
        /// <summary>
        /// Set from the array length by the VTablePlink setter, from the decoded count in
        /// SetPayloadData, and from the _VTablePlinkCount XML attribute in FromXml.
        /// </summary>
        private UInt32 _VTablePlinkCount = 0;
        /// <summary>
        /// The four Ethernet value sets are serialised, compared and located separately;
        /// SetDefaultValues gives each of them the ID 1.
        /// </summary>
        private CEthernetValues _LanEthernetValues = new CEthernetValues();
        private CEthernetValues _UsbEthernetValues = new CEthernetValues();
        private CEthernetValues _VoipEthernetValues = new CEthernetValues();
        private CEthernetValues _VLanEthernetValues = new CEthernetValues();
        /// <summary>
        /// This object's path in the tree. SetLocationNodes fills it, and GetLocalObject and
        /// SetLocalObject compare incoming paths against it.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        

                
        /// <summary>
        /// True when EncryptionMode is 0, which EncryptionMode_Description gives as encryption
        /// allowed; mode 1 gives false.
        /// </summary>
        public bool IsEncryptionEnabled
        {
            get
            {
                bool returnVal = false;
                 if(this.EncryptionMode == 0)
                {
                    returnVal = true;
                }
                return returnVal;
            }
        }
        
        /// <summary>
        /// Example: Name Desk, SerialNumber A12 and node ObjectID 7 give the text (Desk) (A12) (7).
        /// </summary>
        public override string ToString()
        {
            return String.Format( "({0}) ({1}) ({2})",Name, SerialNumber, IDNode.ObjectID);
        }
        /// <summary>
        /// XML attributes and elements that FromXml did not recognise. ToXml writes them back, so a
        /// load followed by a save keeps them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>( );
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>( );

        /// <summary>
        /// Gate for OnPropertyChanged, shared by every setter. SetPayloadData and FromXml clear it
        /// for the duration of a load when asked not to notify, and SetSendNotification sets it
        /// here and in every child.
        /// </summary>
        protected bool _SendNotification = true;
        /// <summary>
        /// Setting the struct's strings to empty first makes the setters in SetDefaultValues
        /// compare against non-null values, and the link array starts empty. SetDefaultValues is
        /// virtual, so an override runs before any derived constructor body.
        /// </summary>
        public CVTableDevice( )
        {
            _VTableDevice.Name = String.Empty;
            _VTableDevice.IPAddress = String.Empty;
            _VTableDevice.SerialNumber = String.Empty;
            _VTableDevice.MacAddress = String.Empty;
            _VTableDevice.Version = String.Empty;
            _VTableDevice.FamilyID = String.Empty;
            _VTableDevice.FanSpeed = String.Empty;
            _VTableDevice.VirtualDID = String.Empty;
            _DanteCardInfo[0] = new CDanteCardInfo( ); 
            _DanteCardInfo[1] = new CDanteCardInfo( ); 
            _VTablePlinkCount = 0;
            _VTablePlink = new CVTablePlink[_VTablePlinkCount];
            SetDefaultValues( );
        }


        /// <summary>
        /// Copy constructor: starts from the defaults, then copies every property and child from
        /// the source through SetValues.
        /// </summary>
        public CVTableDevice(CVTableDevice vtabledevice) : this( )
        {
            SetValues( vtabledevice );
        }


        /// <summary>
        /// Builds the object from a payload. The Boolean result is ignored, so a payload of a type
        /// other than 1053 leaves the defaults in place, and a decode that fails part way keeps the
        /// fields read before the failure.
        /// </summary>
        public CVTableDevice( C1Packet.SPayload payload ) : this( )
        {
            SetPayloadData( payload, false,true );
        }


        /// <summary>
        /// Parses the outer payload header from the start of data (index 0), then decodes it as the
        /// payload constructor does.
        /// </summary>
        public CVTableDevice( byte[] data ) : this( )
        {
            UInt32 index = 0;
            C1Packet.SPayload payload;
            payload = C1Packet.ByteArrayToPayload( data, ref index );
            SetPayloadData( payload, false,true );
        }


        ~CVTableDevice( )
        {
        }
        #endregion


        #region PropertyMethods

        #region Name
        /// <summary>
        /// Every scalar setter follows this pattern. When the value differs, it is clamped where a
        /// range applies, checked by its IsValid method and stored only if valid; a rejected value,
        /// such as null or a 300-character name here, leaves the old one in place. PropertyChanged
        /// fires either way while _SendNotification is set, even when nothing changed.
        /// </summary>
        public string Name
        {
            get
            {
                return _VTableDevice.Name;
            }
            set
            {
                if( value != _VTableDevice.Name )
                {
                    // Value has changed ... test and set
                    string newValue = value;

                    if( IsValidName( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.Name = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("Name");
                }
            }
        }
        #endregion


        #region IPAddress
        /// <summary>
        /// Only the length is checked: null or more than 20 characters is rejected, and the text is
        /// not parsed as an address.
        /// </summary>
        public string IPAddress
        {
            get
            {
                return _VTableDevice.IPAddress;
            }
            set
            {
                if( value != _VTableDevice.IPAddress )
                {
                    // Value has changed ... test and set
                    string newValue = value;

                    if( IsValidIPAddress( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.IPAddress = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("IPAddress");
                }
            }
        }
        #endregion


        #region SerialNumber
        /// <summary>
        /// Accepts any non-null value of up to 20 characters. GetHashCode uses only this value, so
        /// changing it while the object is a key in a hash-based collection leaves the object under
        /// the wrong hash.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return _VTableDevice.SerialNumber;
            }
            set
            {
                if( value != _VTableDevice.SerialNumber )
                {
                    // Value has changed ... test and set
                    string newValue = value;

                    if( IsValidSerialNumber( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.SerialNumber = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("SerialNumber");
                }
            }
        }
        #endregion


        #region MacAddress
        /// <summary>
        /// Null or more than 20 characters is rejected; no format is enforced.
        /// </summary>
        public string MacAddress
        {
            get
            {
                return _VTableDevice.MacAddress;
            }
            set
            {
                if( value != _VTableDevice.MacAddress )
                {
                    // Value has changed ... test and set
                    string newValue = value;

                    if( IsValidMacAddress( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.MacAddress = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("MacAddress");
                }
            }
        }
        #endregion


        #region Version
        /// <summary>
        /// Stored as plain text of up to 20 characters; nothing here splits it into parts.
        /// </summary>
        public string Version
        {
            get
            {
                return _VTableDevice.Version;
            }
            set
            {
                if( value != _VTableDevice.Version )
                {
                    // Value has changed ... test and set
                    string newValue = value;

                    if( IsValidVersion( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.Version = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("Version");
                }
            }
        }
        #endregion


        #region FamilyID
        /// <summary>
        /// The limit is 256 characters, the same as for Name.
        /// </summary>
        public string FamilyID
        {
            get
            {
                return _VTableDevice.FamilyID;
            }
            set
            {
                if( value != _VTableDevice.FamilyID )
                {
                    // Value has changed ... test and set
                    string newValue = value;

                    if( IsValidFamilyID( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.FamilyID = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("FamilyID");
                }
            }
        }
        #endregion


        #region USBDevice
        /// <summary>
        /// Boolean setters have no clamp, and their IsValid methods accept both values, so any
        /// differing value is stored.
        /// </summary>
        public bool USBDevice
        {
            get
            {
                return _VTableDevice.USBDevice;
            }
            set
            {
                if( value != _VTableDevice.USBDevice )
                {
                    // Value has changed ... test and set
                    bool newValue = value;

                    if( IsValidUSBDevice( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.USBDevice = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("USBDevice");
                }
            }
        }
        #endregion


        #region LocateLED
        public bool LocateLED
        {
            get
            {
                return _VTableDevice.LocateLED;
            }
            set
            {
                if( value != _VTableDevice.LocateLED )
                {
                    // Value has changed ... test and set
                    bool newValue = value;

                    if( IsValidLocateLED( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.LocateLED = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("LocateLED");
                }
            }
        }
        #endregion

        #region LongDistancePlink
        public bool LongDistancePlink
        {
            get
            {
                return _VTableDevice.LongDistancePlink;
            }
            set
            {
                if( value != _VTableDevice.LongDistancePlink )
                {
                    // Value has changed ... test and set
                    bool newValue = value;

                    if( IsValidLongDistancePlink( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.LongDistancePlink = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("LongDistancePlink");
                }
            }
        }
        #endregion

        #region ConfigurationRunning
        [DisplayName("CoarseGain")]
 
        public bool ConfigurationRunning
        {
            get
            {
                return _VTableDevice.ConfigurationRunning;
            }
            set
            {
                if( value != _VTableDevice.ConfigurationRunning )
                {
                    // Value has changed ... test and set
                    bool newValue = value;

                    if( IsValidConfigurationRunning( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.ConfigurationRunning = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("ConfigurationRunning");
                }
            }
        }
        #endregion

        #region CpuTemperature
        /// <summary>
        /// Out-of-range values are pulled into 0 to 200, then IsValidCpuTemperature requires a
        /// multiple of 0.01. For example, 250 becomes 200 and is stored, while 37.125 passes the
        /// clamp but fails the step check and is dropped.
        /// </summary>
        public decimal CpuTemperature
        {
            get
            {
                return _VTableDevice.CpuTemperature;
            }
            set
            {
                if( value != _VTableDevice.CpuTemperature )
                {
                    // Value has changed ... test and set
                    decimal newValue = value;
                    // The clamp runs before validation, so an out-of-range number is never
                    // rejected for its size, only moved to the nearest bound.
                    if( newValue > (decimal) 200.000 )
                    {
                        newValue = (decimal) 200.000;
                    }
                    if( newValue < (decimal) 0.000 )
                    {
                        newValue = (decimal) 0.000;
                    }

                    // Validation can still drop a clamped value that is off the 0.01 step.
                    if( IsValidCpuTemperature( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.CpuTemperature = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("CpuTemperature");
                }
            }
        }
        #endregion

        #region EncryptionMode
        /// <summary>
        /// Any value above 1 is clamped to 1, so 5 is stored as 1; only 0 and 1 can be held.
        /// </summary>
        public byte EncryptionMode
        {
            get
            {
                return _VTableDevice.EncryptionMode;
            }
            set
            {
                if( value != _VTableDevice.EncryptionMode )
                {
                    // Value has changed ... test and set
                    byte newValue = value;
                    if( newValue > (byte) 1 )
                    {
                        newValue = (byte) 1;
                    }
                    if( newValue < (byte) 0 )
                    {
                        newValue = (byte) 0;
                    }

                    if( IsValidEncryptionMode( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.EncryptionMode = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("EncryptionMode");
                }
            }
        }
        #endregion

        #region FanSpeed
        /// <summary>
        /// A string of up to 255 characters. FanSpeed_Description lists numeric speed codes, but
        /// the text is stored exactly as given.
        /// </summary>
        public string FanSpeed
        {
            get
            {
                return _VTableDevice.FanSpeed;
            }
            set
            {
                if( value != _VTableDevice.FanSpeed )
                {
                    // Value has changed ... test and set
                    string newValue = value;

                    if( IsValidFanSpeed( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.FanSpeed = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("FanSpeed");
                }
            }
        }
        #endregion

        #region PowerSupplyTemperature
        /// <summary>
        /// Clamped to 0 to 200. IsValidPowerSupplyTemperature then accepts any value in that range,
        /// fractions included, so 42.7 is stored as given.
        /// </summary>
        public decimal PowerSupplyTemperature
        {
            get
            {
                return _VTableDevice.PowerSupplyTemperature;
            }
            set
            {
                if( value != _VTableDevice.PowerSupplyTemperature )
                {
                    // Value has changed ... test and set
                    decimal newValue = value;
                    if( newValue > (decimal) 200.000 )
                    {
                        newValue = (decimal) 200.000;
                    }
                    if( newValue < (decimal) 0.000 )
                    {
                        newValue = (decimal) 0.000;
                    }

                    if( IsValidPowerSupplyTemperature( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.PowerSupplyTemperature = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("PowerSupplyTemperature");
                }
            }
        }
        #endregion

        #region GLinkOrder
        /// <summary>
        /// A value of 0 is raised to 1 and every other byte is accepted, so the stored range is 1
        /// to 255.
        /// </summary>
        public byte GLinkOrder
        {
            get
            {
                return _VTableDevice.GLinkOrder;
            }
            set
            {
                if( value != _VTableDevice.GLinkOrder )
                {
                    // Value has changed ... test and set
                    byte newValue = value;
                    if( newValue > (byte) 255 )
                    {
                        newValue = (byte) 255;
                    }
                    // Only a 0 byte reaches this branch.
                    if( newValue < (byte) 1 )
                    {
                        newValue = (byte) 1;
                    }

                    if( IsValidGLinkOrder( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.GLinkOrder = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("GLinkOrder");
                }
            }
        }
        #endregion

        #region DeviceType
        /// <summary>
        /// Every UInt16 value passes the clamp and the validation unchanged.
        /// </summary>
        public UInt16 DeviceType
        {
            get
            {
                return _VTableDevice.DeviceType;
            }
            set
            {
                if( value != _VTableDevice.DeviceType )
                {
                    // Value has changed ... test and set
                    UInt16 newValue = value;
                    if( newValue > (UInt16) 65535 )
                    {
                        newValue = (UInt16) 65535;
                    }
                    if( newValue < (UInt16) 0 )
                    {
                        newValue = (UInt16) 0;
                    }

                    if( IsValidDeviceType( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.DeviceType = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("DeviceType");
                }
            }
        }
        #endregion

        #region NumberBeamFormers
        /// <summary>
        /// Values above 6 become 6, so 9 is stored as 6. The same rule applies to NumberCobraNets
        /// and NumberAVBs.
        /// </summary>
        public byte NumberBeamFormers
        {
            get
            {
                return _VTableDevice.NumberBeamFormers;
            }
            set
            {
                if( value != _VTableDevice.NumberBeamFormers )
                {
                    // Value has changed ... test and set
                    byte newValue = value;
                    if( newValue > (byte) 6 )
                    {
                        newValue = (byte) 6;
                    }
                    if( newValue < (byte) 0 )
                    {
                        newValue = (byte) 0;
                    }

                    if( IsValidNumberBeamFormers( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.NumberBeamFormers = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("NumberBeamFormers");
                }
            }
        }
        #endregion

        #region NumberCobraNets
        public byte NumberCobraNets
        {
            get
            {
                return _VTableDevice.NumberCobraNets;
            }
            set
            {
                if( value != _VTableDevice.NumberCobraNets )
                {
                    // Value has changed ... test and set
                    byte newValue = value;
                    if( newValue > (byte) 6 )
                    {
                        newValue = (byte) 6;
                    }
                    if( newValue < (byte) 0 )
                    {
                        newValue = (byte) 0;
                    }

                    if( IsValidNumberCobraNets( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.NumberCobraNets = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("NumberCobraNets");
                }
            }
        }
        #endregion

        #region NumberAVBs
        public byte NumberAVBs
        {
            get
            {
                return _VTableDevice.NumberAVBs;
            }
            set
            {
                if( value != _VTableDevice.NumberAVBs )
                {
                    // Value has changed ... test and set
                    byte newValue = value;
                    if( newValue > (byte) 6 )
                    {
                        newValue = (byte) 6;
                    }
                    if( newValue < (byte) 0 )
                    {
                        newValue = (byte) 0;
                    }

                    if( IsValidNumberAVBs( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.NumberAVBs = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("NumberAVBs");
                }
            }
        }
        #endregion

        #region VirtualDID
        /// <summary>
        /// Limited to 11 characters: a 12-character value is rejected and the old value kept.
        /// </summary>
        public string VirtualDID
        {
            get
            {
                return _VTableDevice.VirtualDID;
            }
            set
            {
                if( value != _VTableDevice.VirtualDID )
                {
                    // Value has changed ... test and set
                    string newValue = value;

                    if( IsValidVirtualDID( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.VirtualDID = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("VirtualDID");
                }
            }
        }
        #endregion

        #region OriginalType
        /// <summary>
        /// Values above 655350 are clamped, so 700000 is stored as 655350.
        /// </summary>
        public UInt32 OriginalType
        {
            get
            {
                return _VTableDevice.OriginalType;
            }
            set
            {
                if( value != _VTableDevice.OriginalType )
                {
                    // Value has changed ... test and set
                    UInt32 newValue = value;
                    if( newValue > (UInt32) 655350 )
                    {
                        newValue = (UInt32) 655350;
                    }
                    if( newValue < (UInt32) 0 )
                    {
                        newValue = (UInt32) 0;
                    }

                    if( IsValidOriginalType( newValue ) == true )
                    {
                        // Valid ... assign value
                        _VTableDevice.OriginalType = newValue;
                    }
                }
                if( _SendNotification )
                {
                    OnPropertyChanged("OriginalType");
                }
            }
        }
        #endregion

        #region IDNode
        /// <summary>
        /// IDNode and the other child properties below assign references directly, with no
        /// validation and no notification.
        /// </summary>
        public CIDNode IDNode
        {
            get
            {
                return _IDNode;
            }
            set
            {
                _IDNode = value;
            }
        }
        #endregion

        #region DanteCardInfo
        /// <summary>
        /// The getter returns the internal array itself, so writing through an index, as SetValues
        /// and SetPayloadData do, changes this object. The setter makes a new array of the current
        /// length (two) and copies value into it, so value must not be longer than that.
        /// </summary>
        public CDanteCardInfo[] DanteCardInfo
        {
            get
            {
                return _DanteCardInfo;
            }
            set
            {
                _DanteCardInfo = new CDanteCardInfo[_DanteCardInfo.Length];
                value.CopyTo( _DanteCardInfo, 0 );
             }
        }
        /// <summary>
        /// Returns the slot at index 0 or 1, or null for any other index.
        /// </summary>
        public CDanteCardInfo GetDanteCardInfo(UInt32 index)
        {
            CDanteCardInfo returnVal = null;

            // Max Elements = 2
            if( index >= (UInt32) 0 && index < (UInt32) 2)
            {
                returnVal = _DanteCardInfo[index];
            }
            
            return returnVal;
        }
        /// <summary>
        /// Stores the given reference, null included, in slot 0 or 1 and returns true; any other
        /// index changes nothing and returns false.
        /// </summary>
        public bool SetDanteCardInfo(UInt32 index, CDanteCardInfo dantecardinfo)
        {
            bool returnVal = false;

            // Max Elements = 2
            if( index >= (UInt32) 0 && index < (UInt32) 2)
            {
                _DanteCardInfo[index] = dantecardinfo;
                returnVal = true;
            }
            
            return returnVal;
        }        
        #endregion

        #region VTablePlink
        /// <summary>
        /// Replaces the array reference and sets _VTablePlinkCount to its length, which keeps the
        /// count and the array in step.
        /// </summary>
        public CVTablePlink[] VTablePlink
        {
            get
            {
                return _VTablePlink;
            }
            set
            {
                _VTablePlink = value;
                 _VTablePlinkCount = (UInt32) value.Length;
            }
        }
        #endregion

        #region LanEthernetValues
        public CEthernetValues LanEthernetValues
        {
            get
            {
                return _LanEthernetValues;
            }
            set
            {
                _LanEthernetValues = value;
            }
        }
        #endregion

        #region UsbEthernetValues
        public CEthernetValues UsbEthernetValues
        {
            get
            {
                return _UsbEthernetValues;
            }
            set
            {
                _UsbEthernetValues = value;
            }
        }
        #endregion

        #region VoipEthernetValues
        public CEthernetValues VoipEthernetValues
        {
            get
            {
                return _VoipEthernetValues;
            }
            set
            {
                _VoipEthernetValues = value;
            }
        }
        #endregion

        #region VLanEthernetValues
        public CEthernetValues VLanEthernetValues
        {
            get
            {
                return _VLanEthernetValues;
            }
            set
            {
                _VLanEthernetValues = value;
            }
        }
        #endregion

        #region LocationID
        /// <summary>
        /// Replacing this reference does not update the children; SetLocationNodes is what pushes
        /// paths down to them.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                _LocationID = value;
            }
        }
        #endregion

       
        /// <summary>
        /// Static metadata for Name. The _Max, _Min, _Default, _Increment, _Precision, _ReadOnly,
        /// _ArrayCount, _Description and _PropertyID getters return constants, and the same set
        /// repeats for every scalar. The 256 here equals the length limit IsValidName enforces.
        /// </summary>
        public static uint Name_Max
        {
            get
            {
                return 256;
            }
        }
        public static uint Name_Min
        {
            get
            {
                return 0;
            }
        }
        public static string Name_Default
        {
            get
            {
                return ("1");
            }
        }
        public static uint Name_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte Name_Precision
        {
            get
            {
                return 1;
            }
        }
        /// <summary>
        /// ReadOnly is false for every property here except SerialNumber.
        /// </summary>
        public static bool Name_ReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// ArrayCount is 0 for every property here; none is an array.
        /// </summary>
        public static uint Name_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string Name_Description
        {
            get
            {
                return ("Name is the user defined name that will be given to an object.");
            }
        }
        /// <summary>
        /// The property IDs are the case labels GetValue and SetValue switch on; 0 selects Name.
        /// </summary>
        public static uint Name_PropertyID
        {
        get
            {
                return 0;
            }
        }
        /// <summary>
        /// 20 matches the length limit in IsValidIPAddress.
        /// </summary>
        public static uint IPAddress_Max
        {
            get
            {
                return 20;
            }
        }
        public static uint IPAddress_Min
        {
            get
            {
                return 0;
            }
        }
        public static string IPAddress_Default
        {
            get
            {
                return ("0");
            }
        }
        public static uint IPAddress_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte IPAddress_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool IPAddress_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint IPAddress_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string IPAddress_Description
        {
            get
            {
                return ("The format will be 203.0.113.101.");
            }
        }
        public static uint IPAddress_PropertyID
        {
        get
            {
                return 36;
            }
        }
        public static uint SerialNumber_Max
        {
            get
            {
                return 20;
            }
        }
        public static uint SerialNumber_Min
        {
            get
            {
                return 0;
            }
        }
        public static string SerialNumber_Default
        {
            get
            {
                return ("0");
            }
        }
        public static uint SerialNumber_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte SerialNumber_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool SerialNumber_ReadOnly
        {
            get
            {
                return true;
            }
        }
        public static uint SerialNumber_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string SerialNumber_Description
        {
            get
            {
                return ("SerialNumber returns the serial number of the object.");
            }
        }
        public static uint SerialNumber_PropertyID
        {
        get
            {
                return 108;
            }
        }
        public static uint MacAddress_Max
        {
            get
            {
                return 20;
            }
        }
        public static uint MacAddress_Min
        {
            get
            {
                return 0;
            }
        }
        public static string MacAddress_Default
        {
            get
            {
                return ("0");
            }
        }
        public static uint MacAddress_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte MacAddress_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool MacAddress_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint MacAddress_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string MacAddress_Description
        {
            get
            {
                return ("MacAddress will hold the Mac address of the ethernet port of the device.");
            }
        }
        public static uint MacAddress_PropertyID
        {
        get
            {
                return 118;
            }
        }
        public static uint Version_Max
        {
            get
            {
                return 20;
            }
        }
        public static uint Version_Min
        {
            get
            {
                return 0;
            }
        }
        public static string Version_Default
        {
            get
            {
                return ("0");
            }
        }
        public static uint Version_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte Version_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool Version_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint Version_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string Version_Description
        {
            get
            {
                return ("Version will hold a version number in the form of 0xAABBCCDD which will be the string version of 'AA.BB.CC.DD'");
            }
        }
        public static uint Version_PropertyID
        {
        get
            {
                return 166;
            }
        }
        /// <summary>
        /// 256 is the length limit IsValidFamilyID applies.
        /// </summary>
        public static uint FamilyID_Max
        {
            get
            {
                return 256;
            }
        }
        public static uint FamilyID_Min
        {
            get
            {
                return 0;
            }
        }
        public static string FamilyID_Default
        {
            get
            {
                return ("1");
            }
        }
        public static uint FamilyID_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte FamilyID_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool FamilyID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint FamilyID_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string FamilyID_Description
        {
            get
            {
                return ("The familyID is used to group devices together into a physical/logical association.");
            }
        }
        public static uint FamilyID_PropertyID
        {
        get
            {
                return 202;
            }
        }
        /// <summary>
        /// For the Boolean properties, Max is true, Min and Default are false, and Increment is
        /// true.
        /// </summary>
        public static bool USBDevice_Max
        {
            get
            {
                return true;
            }
        }
        public static bool USBDevice_Min
        {
            get
            {
                return false;
            }
        }
        public static bool USBDevice_Default
        {
            get
            {
                return false;
            }
        }
        public static bool USBDevice_Increment
        {
            get
            {
                return true;
            }
        }
        public static byte USBDevice_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool USBDevice_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint USBDevice_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string USBDevice_Description
        {
            get
            {
                return ("USBDevice will state whether or not the device is connected via USB");
            }
        }
        public static uint USBDevice_PropertyID
        {
        get
            {
                return 230;
            }
        }
        public static bool LocateLED_Max
        {
            get
            {
                return true;
            }
        }
        public static bool LocateLED_Min
        {
            get
            {
                return false;
            }
        }
        public static bool LocateLED_Default
        {
            get
            {
                return false;
            }
        }
        public static bool LocateLED_Increment
        {
            get
            {
                return true;
            }
        }
        public static byte LocateLED_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool LocateLED_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint LocateLED_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string LocateLED_Description
        {
            get
            {
                return ("LocateLED will turn on (true) or off (false) the locate LED of a device.");
            }
        }
        public static uint LocateLED_PropertyID
        {
        get
            {
                return 235;
            }
        }
        public static bool LongDistancePlink_Max
        {
            get
            {
                return true;
            }
        }
        public static bool LongDistancePlink_Min
        {
            get
            {
                return false;
            }
        }
        public static bool LongDistancePlink_Default
        {
            get
            {
                return false;
            }
        }
        public static bool LongDistancePlink_Increment
        {
            get
            {
                return true;
            }
        }
        public static byte LongDistancePlink_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool LongDistancePlink_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint LongDistancePlink_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string LongDistancePlink_Description
        {
            get
            {
                return ("0=Disabled 1=Enabled");
            }
        }
        public static uint LongDistancePlink_PropertyID
        {
        get
            {
                return 251;
            }
        }
        public static bool ConfigurationRunning_Max
        {
            get
            {
                return true;
            }
        }
        public static bool ConfigurationRunning_Min
        {
            get
            {
                return false;
            }
        }
        public static bool ConfigurationRunning_Default
        {
            get
            {
                return false;
            }
        }
        public static bool ConfigurationRunning_Increment
        {
            get
            {
                return true;
            }
        }
        public static byte ConfigurationRunning_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool ConfigurationRunning_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint ConfigurationRunning_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string ConfigurationRunning_Description
        {
            get
            {
                return ("ConfigurationRunning will state if the stack is running the configuration macro.");
            }
        }
        public static uint ConfigurationRunning_PropertyID
        {
        get
            {
                return 358;
            }
        }
        /// <summary>
        /// Max and Min are the bounds the CpuTemperature setter clamps to.
        /// </summary>
        public static decimal CpuTemperature_Max
        {
            get
            {
                return (decimal) 200.000;
            }
        }
        public static decimal CpuTemperature_Min
        {
            get
            {
                return (decimal) 0.000;
            }
        }
        public static decimal CpuTemperature_Default
        {
            get
            {
                return (decimal) 0.000;
            }
        }
        /// <summary>
        /// 0.010 is the step IsValidCpuTemperature enforces. It works in thousandths, so 0.010
        /// times 1000 gives a modulus of 10.
        /// </summary>
        public static decimal CpuTemperature_Increment
        {
            get
            {
                return (decimal) 0.010;
            }
        }
        /// <summary>
        /// Two decimal places, matching the 0.01 step.
        /// </summary>
        public static byte CpuTemperature_Precision
        {
            get
            {
                return 2;
            }
        }
        public static bool CpuTemperature_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint CpuTemperature_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string CpuTemperature_Description
        {
            get
            {
                return ("CpuTemperature will state the temperature of the CPU in celcius. < 60 = normal, < 65 = hot, >= 65 = critical.");
            }
        }
        public static uint CpuTemperature_PropertyID
        {
        get
            {
                return 361;
            }
        }
        /// <summary>
        /// Matches the setter's clamp of 1.
        /// </summary>
        public static byte EncryptionMode_Max
        {
            get
            {
                return 1;
            }
        }
        public static byte EncryptionMode_Min
        {
            get
            {
                return 0;
            }
        }
        public static byte EncryptionMode_Default
        {
            get
            {
                return 0;
            }
        }
        public static byte EncryptionMode_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte EncryptionMode_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool EncryptionMode_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint EncryptionMode_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string EncryptionMode_Description
        {
            get
            {
                return ("EncryptionMode will state the encryption mode of the stack. 0=Encryption allowed, 1=Encryption disallowed.");
            }
        }
        public static uint EncryptionMode_PropertyID
        {
        get
            {
                return 359;
            }
        }
        /// <summary>
        /// 255 is the string length limit in IsValidFanSpeed.
        /// </summary>
        public static uint FanSpeed_Max
        {
            get
            {
                return 255;
            }
        }
        public static uint FanSpeed_Min
        {
            get
            {
                return 0;
            }
        }
        public static string FanSpeed_Default
        {
            get
            {
                return ("");
            }
        }
        public static uint FanSpeed_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte FanSpeed_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool FanSpeed_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint FanSpeed_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string FanSpeed_Description
        {
            get
            {
                return ("FanSpeed will report the speed of the fan inside the device. 0=off, 1=low, 2=med, 3=high.");
            }
        }
        public static uint FanSpeed_PropertyID
        {
        get
            {
                return 295;
            }
        }
        public static decimal PowerSupplyTemperature_Max
        {
            get
            {
                return (decimal) 200.000;
            }
        }
        public static decimal PowerSupplyTemperature_Min
        {
            get
            {
                return (decimal) 0.000;
            }
        }
        public static decimal PowerSupplyTemperature_Default
        {
            get
            {
                return (decimal) 0.000;
            }
        }
        public static decimal PowerSupplyTemperature_Increment
        {
            get
            {
                return (decimal) 1.000;
            }
        }
        public static byte PowerSupplyTemperature_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool PowerSupplyTemperature_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint PowerSupplyTemperature_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string PowerSupplyTemperature_Description
        {
            get
            {
                return ("PowerSupplyTemp will state the temperature of the power supply in celcius. < 60 = nominal, < 65 = hot, >=65 = critical.");
            }
        }
        public static uint PowerSupplyTemperature_PropertyID
        {
        get
            {
                return 360;
            }
        }
        public static byte GLinkOrder_Max
        {
            get
            {
                return 255;
            }
        }
        /// <summary>
        /// 1 matches the setter, which raises 0 to 1, and the value SetDefaultValues assigns.
        /// </summary>
        public static byte GLinkOrder_Min
        {
            get
            {
                return 1;
            }
        }
        public static byte GLinkOrder_Default
        {
            get
            {
                return 1;
            }
        }
        public static byte GLinkOrder_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte GLinkOrder_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool GLinkOrder_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint GLinkOrder_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string GLinkOrder_Description
        {
            get
            {
                return ("GLinkOrder is the order of a VTable device in which it appears in a system stack.");
            }
        }
        public static uint GLinkOrder_PropertyID
        {
        get
            {
                return 65716;
            }
        }
        public static UInt16 DeviceType_Max
        {
            get
            {
                return 65535;
            }
        }
        public static UInt16 DeviceType_Min
        {
            get
            {
                return 0;
            }
        }
        public static UInt16 DeviceType_Default
        {
            get
            {
                return 0;
            }
        }
        public static UInt16 DeviceType_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte DeviceType_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool DeviceType_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint DeviceType_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string DeviceType_Description
        {
            get
            {
                return ("Enumeration");
            }
        }
        public static uint DeviceType_PropertyID
        {
        get
            {
                return 65717;
            }
        }
        /// <summary>
        /// 6 is the cap that the setter and IsValidNumberBeamFormers apply.
        /// </summary>
        public static byte NumberBeamFormers_Max
        {
            get
            {
                return 6;
            }
        }
        public static byte NumberBeamFormers_Min
        {
            get
            {
                return 0;
            }
        }
        public static byte NumberBeamFormers_Default
        {
            get
            {
                return 0;
            }
        }
        public static byte NumberBeamFormers_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte NumberBeamFormers_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool NumberBeamFormers_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint NumberBeamFormers_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string NumberBeamFormers_Description
        {
            get
            {
                return ("NumberBeamFormers is the number of BeamForming Microphones connected to this device.");
            }
        }
        public static uint NumberBeamFormers_PropertyID
        {
        get
            {
                return 65718;
            }
        }
        public static byte NumberCobraNets_Max
        {
            get
            {
                return 6;
            }
        }
        public static byte NumberCobraNets_Min
        {
            get
            {
                return 0;
            }
        }
        public static byte NumberCobraNets_Default
        {
            get
            {
                return 0;
            }
        }
        public static byte NumberCobraNets_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte NumberCobraNets_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool NumberCobraNets_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint NumberCobraNets_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string NumberCobraNets_Description
        {
            get
            {
                return ("NumberCobraNets is the number of CobraNet breakout boxes connected to this device.");
            }
        }
        public static uint NumberCobraNets_PropertyID
        {
        get
            {
                return 65719;
            }
        }
        public static byte NumberAVBs_Max
        {
            get
            {
                return 6;
            }
        }
        public static byte NumberAVBs_Min
        {
            get
            {
                return 0;
            }
        }
        public static byte NumberAVBs_Default
        {
            get
            {
                return 0;
            }
        }
        public static byte NumberAVBs_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte NumberAVBs_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool NumberAVBs_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint NumberAVBs_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string NumberAVBs_Description
        {
            get
            {
                return ("NumberAVBs is the number of AVB breakout boxes connected to this device.");
            }
        }
        public static uint NumberAVBs_PropertyID
        {
        get
            {
                return 65720;
            }
        }
        /// <summary>
        /// 11 is the length limit in IsValidVirtualDID.
        /// </summary>
        public static uint VirtualDID_Max
        {
            get
            {
                return 11;
            }
        }
        public static uint VirtualDID_Min
        {
            get
            {
                return 0;
            }
        }
        public static string VirtualDID_Default
        {
            get
            {
                return ("1");
            }
        }
        public static uint VirtualDID_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte VirtualDID_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool VirtualDID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint VirtualDID_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string VirtualDID_Description
        {
            get
            {
                return ("VirtualDID is the ID that is set so the discovery can show this value.");
            }
        }
        public static uint VirtualDID_PropertyID
        {
        get
            {
                return 65889;
            }
        }
        /// <summary>
        /// The same bound the OriginalType setter clamps to.
        /// </summary>
        public static uint OriginalType_Max
        {
            get
            {
                return 655350;
            }
        }
        public static uint OriginalType_Min
        {
            get
            {
                return 0;
            }
        }
        public static uint OriginalType_Default
        {
            get
            {
                return 0;
            }
        }
        public static uint OriginalType_Increment
        {
            get
            {
                return 1;
            }
        }
        public static byte OriginalType_Precision
        {
            get
            {
                return 1;
            }
        }
        public static bool OriginalType_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static uint OriginalType_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        public static string OriginalType_Description
        {
            get
            {
                return ("Type will store the original type of an object.");
            }
        }
        public static uint OriginalType_PropertyID
        {
        get
            {
                return 66261;
            }
        }
        #endregion
        #region GeneralMethods
        /// <summary>
        /// Resets every scalar through its setter, so events fire if the gate is on, and resets
        /// each child. It recreates missing Dante card slots, empties the link array, gives the
        /// Dante slots IDs 0 and 1 and gives each Ethernet set the ID 1. LocationID is reset as
        /// well.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.Name = "";
            this.IPAddress = "";
            this.SerialNumber = "";
            this.MacAddress = "";
            this.Version = "";
            this.FamilyID = "";
            this.USBDevice = false;
            this.LocateLED = false;
            this.LongDistancePlink = false;
            this.ConfigurationRunning = false;
            this.CpuTemperature = (decimal) 0.000;
            this.EncryptionMode = (byte) 0;
            this.FanSpeed = "";
            this.PowerSupplyTemperature = (decimal) 0.000;
            this.GLinkOrder = (byte) 1;
            this.DeviceType = (UInt16) 0;
            this.NumberBeamFormers = (byte) 0;
            this.NumberCobraNets = (byte) 0;
            this.NumberAVBs = (byte) 0;
            this.VirtualDID = "";
            this.OriginalType = (UInt32) 0;
            
            IDNode.SetDefaultValues(); 
            // A slot can be null after SetDanteCardInfo was given null, so it is recreated before
            // being reset.
            if( _DanteCardInfo[0] == null)
            {
                _DanteCardInfo[0] = new CDanteCardInfo();
            }
            _DanteCardInfo[0].SetDefaultValues();
            // Each slot's ID mirrors its array index.
            DanteCardInfo[0].ID = 0;
            if( _DanteCardInfo[1] == null)
            {
                _DanteCardInfo[1] = new CDanteCardInfo();
            }
            _DanteCardInfo[1].SetDefaultValues();
            DanteCardInfo[1].ID = 1;
            // The count goes to zero first, and the VTablePlink setter derives it again from the
            // new empty array, so the loop below runs no iterations.
            _VTablePlinkCount = 0;
            VTablePlink = new CVTablePlink[_VTablePlinkCount];
            for( int index=0; index<_VTablePlink.Length; index++)
            {
                VTablePlink[index] = new CVTablePlink();
                VTablePlink[index].ID = (UInt32) index;
            }
            LanEthernetValues.SetDefaultValues();
            LanEthernetValues.ID = 1;
            UsbEthernetValues.SetDefaultValues();
            UsbEthernetValues.ID = 1;
            VoipEthernetValues.SetDefaultValues();
            VoipEthernetValues.ID = 1;
            VLanEthernetValues.SetDefaultValues();
            VLanEthernetValues.ID = 1;
            LocationID.SetDefaultValues(); 
        }
        /// <summary>
        /// Copies through the public setters, so each value is clamped and validated again and may
        /// raise an event. Children are rebuilt with their copy constructors from the source's
        /// children, so no child reference is shared with the source; the location path is copied
        /// too.
        /// </summary>
        public void SetValues(CVTableDevice vtabledevice)
        {
           Name = vtabledevice.Name; 
           IPAddress = vtabledevice.IPAddress; 
           SerialNumber = vtabledevice.SerialNumber; 
           MacAddress = vtabledevice.MacAddress; 
           Version = vtabledevice.Version; 
           FamilyID = vtabledevice.FamilyID; 
           USBDevice = vtabledevice.USBDevice; 
           LocateLED = vtabledevice.LocateLED; 
           LongDistancePlink = vtabledevice.LongDistancePlink; 
           ConfigurationRunning = vtabledevice.ConfigurationRunning; 
           CpuTemperature = vtabledevice.CpuTemperature; 
           EncryptionMode = vtabledevice.EncryptionMode; 
           FanSpeed = vtabledevice.FanSpeed; 
           PowerSupplyTemperature = vtabledevice.PowerSupplyTemperature; 
           GLinkOrder = vtabledevice.GLinkOrder; 
           DeviceType = vtabledevice.DeviceType; 
           NumberBeamFormers = vtabledevice.NumberBeamFormers; 
           NumberCobraNets = vtabledevice.NumberCobraNets; 
           NumberAVBs = vtabledevice.NumberAVBs; 
           VirtualDID = vtabledevice.VirtualDID; 
           OriginalType = vtabledevice.OriginalType; 
           IDNode = new CIDNode(vtabledevice.IDNode); 
           DanteCardInfo[0] = new CDanteCardInfo(vtabledevice.DanteCardInfo[0]);
           DanteCardInfo[1] = new CDanteCardInfo(vtabledevice.DanteCardInfo[1]);
           // The new array's length also resets _VTablePlinkCount through the setter.
           VTablePlink = new CVTablePlink[vtabledevice.VTablePlink.Length];
            for( int index=0; index<VTablePlink.Length; index++)
            {
                VTablePlink[index] = new CVTablePlink(vtabledevice.VTablePlink[index]);
            }
           LanEthernetValues = new CEthernetValues(vtabledevice.LanEthernetValues); 
           UsbEthernetValues = new CEthernetValues(vtabledevice.UsbEthernetValues); 
           VoipEthernetValues = new CEthernetValues(vtabledevice.VoipEthernetValues); 
           VLanEthernetValues = new CEthernetValues(vtabledevice.VLanEthernetValues); 
           LocationID = new CLocationID(vtabledevice.LocationID); 
        }
        /// <summary>
        /// Equal only when every struct field matches and the ID node, both Dante slots, the link
        /// arrays (length, then each entry), the four Ethernet sets and the location all compare
        /// equal. Any object that is not a CVTableDevice, null included, gives false.
        /// </summary>
        public override bool Equals(Object other)
        {
            return (other is CVTableDevice && _VTableDevice.Name == ((CVTableDevice)other)._VTableDevice.Name && _VTableDevice.IPAddress == ((CVTableDevice)other)._VTableDevice.IPAddress && _VTableDevice.SerialNumber == ((CVTableDevice)other)._VTableDevice.SerialNumber && _VTableDevice.MacAddress == ((CVTableDevice)other)._VTableDevice.MacAddress && _VTableDevice.Version == ((CVTableDevice)other)._VTableDevice.Version && _VTableDevice.FamilyID == ((CVTableDevice)other)._VTableDevice.FamilyID && _VTableDevice.USBDevice == ((CVTableDevice)other)._VTableDevice.USBDevice && _VTableDevice.LocateLED == ((CVTableDevice)other)._VTableDevice.LocateLED && _VTableDevice.LongDistancePlink == ((CVTableDevice)other)._VTableDevice.LongDistancePlink && _VTableDevice.ConfigurationRunning == ((CVTableDevice)other)._VTableDevice.ConfigurationRunning && _VTableDevice.CpuTemperature == ((CVTableDevice)other)._VTableDevice.CpuTemperature && _VTableDevice.EncryptionMode == ((CVTableDevice)other)._VTableDevice.EncryptionMode && _VTableDevice.FanSpeed == ((CVTableDevice)other)._VTableDevice.FanSpeed && _VTableDevice.PowerSupplyTemperature == ((CVTableDevice)other)._VTableDevice.PowerSupplyTemperature && _VTableDevice.GLinkOrder == ((CVTableDevice)other)._VTableDevice.GLinkOrder && _VTableDevice.DeviceType == ((CVTableDevice)other)._VTableDevice.DeviceType && _VTableDevice.NumberBeamFormers == ((CVTableDevice)other)._VTableDevice.NumberBeamFormers && _VTableDevice.NumberCobraNets == ((CVTableDevice)other)._VTableDevice.NumberCobraNets && _VTableDevice.NumberAVBs == ((CVTableDevice)other)._VTableDevice.NumberAVBs && _VTableDevice.VirtualDID == ((CVTableDevice)other)._VTableDevice.VirtualDID && _VTableDevice.OriginalType == ((CVTableDevice)other)._VTableDevice.OriginalType && _IDNode.Equals( ((CVTableDevice)other)._IDNode) && _DanteCardInfo[0].Equals( ((CVTableDevice)other)._DanteCardInfo[0]) && _DanteCardInfo[1].Equals( ((CVTableDevice)other)._DanteCardInfo[1]) && VTablePlinkEquals( ((CVTableDevice)other)._VTablePlink) && _LanEthernetValues.Equals( ((CVTableDevice)other)._LanEthernetValues) && _UsbEthernetValues.Equals( ((CVTableDevice)other)._UsbEthernetValues) && _VoipEthernetValues.Equals( ((CVTableDevice)other)._VoipEthernetValues) && _VLanEthernetValues.Equals( ((CVTableDevice)other)._VLanEthernetValues) && _LocationID.Equals( ((CVTableDevice)other)._LocationID) );
        }
        /// <summary>
        /// Uses only SerialNumber. Objects that are Equals always share a serial, so equal objects
        /// get equal hash codes.
        /// </summary>
        public override int GetHashCode()
        {
            return _VTableDevice.SerialNumber.GetHashCode();
        }
                
        /// <summary>
        /// Runs each scalar validator against the stored struct fields and returns true only if all
        /// of them pass; the child objects are not checked.
        /// </summary>
        public virtual bool IsValid()
        {
            bool returnVal = false;

            
            if( IsValidName( _VTableDevice.Name ) == true &&
                IsValidIPAddress( _VTableDevice.IPAddress ) == true &&
                IsValidSerialNumber( _VTableDevice.SerialNumber ) == true &&
                IsValidMacAddress( _VTableDevice.MacAddress ) == true &&
                IsValidVersion( _VTableDevice.Version ) == true &&
                IsValidFamilyID( _VTableDevice.FamilyID ) == true &&
                IsValidUSBDevice( _VTableDevice.USBDevice ) == true &&
                IsValidLocateLED( _VTableDevice.LocateLED ) == true &&
                IsValidLongDistancePlink( _VTableDevice.LongDistancePlink ) == true &&
                IsValidConfigurationRunning( _VTableDevice.ConfigurationRunning ) == true &&
                IsValidCpuTemperature( _VTableDevice.CpuTemperature ) == true &&
                IsValidEncryptionMode( _VTableDevice.EncryptionMode ) == true &&
                IsValidFanSpeed( _VTableDevice.FanSpeed ) == true &&
                IsValidPowerSupplyTemperature( _VTableDevice.PowerSupplyTemperature ) == true &&
                IsValidGLinkOrder( _VTableDevice.GLinkOrder ) == true &&
                IsValidDeviceType( _VTableDevice.DeviceType ) == true &&
                IsValidNumberBeamFormers( _VTableDevice.NumberBeamFormers ) == true &&
                IsValidNumberCobraNets( _VTableDevice.NumberCobraNets ) == true &&
                IsValidNumberAVBs( _VTableDevice.NumberAVBs ) == true &&
                IsValidVirtualDID( _VTableDevice.VirtualDID ) == true &&
                IsValidOriginalType( _VTableDevice.OriginalType ) == true )
            {
                returnVal = true;
            }

            return returnVal;
        }
        /// <summary>
        /// Builds a type-1053 payload whose data holds the fields in a fixed order: six string
        /// payloads, four one-byte flags, a 16-byte CpuTemperature slot, EncryptionMode, FanSpeed,
        /// a 16-byte PowerSupplyTemperature slot, GLinkOrder, a two-byte DeviceType, three count
        /// bytes, VirtualDID and a four-byte OriginalType. Then come the ID node, both Dante slots,
        /// a four-byte link count with the links, the four Ethernet sets and the location.
        /// SetPayloadData reads the same order. A failing child makes the result false without
        /// stopping the encoding, and an exception also gives false.
        /// </summary>
        public virtual bool GetPayloadData( out C1Packet.SPayload payload)
        {

            bool returnVal = true;
            // 1053 is the type SetPayloadData insists on. The header is set up before the try
            // block, so payload is initialised even if encoding fails.
            C1Packet.InitPayload(out payload, 1053, 0x0A);

            try
            {
                // Strings are wrapped as nested payloads, so each one carries its own length
                // header.
                C1Packet.SPayload payloadName = C1Packet.CreateStringPayload( _VTableDevice.Name, 0);
                C1Packet.SPayload payloadIPAddress = C1Packet.CreateStringPayload( _VTableDevice.IPAddress, 0);
                C1Packet.SPayload payloadSerialNumber = C1Packet.CreateStringPayload( _VTableDevice.SerialNumber, 0);
                C1Packet.SPayload payloadMacAddress = C1Packet.CreateStringPayload( _VTableDevice.MacAddress, 0);
                C1Packet.SPayload payloadVersion = C1Packet.CreateStringPayload( _VTableDevice.Version, 0);
                C1Packet.SPayload payloadFamilyID = C1Packet.CreateStringPayload( _VTableDevice.FamilyID, 0);
                C1Packet.SPayload payloadFanSpeed = C1Packet.CreateStringPayload( _VTableDevice.FanSpeed, 0);
                C1Packet.SPayload payloadVirtualDID = C1Packet.CreateStringPayload( _VTableDevice.VirtualDID, 0);
                C1Packet.SPayload payloadIDNode;
                // The &= keeps the result false once any child fails, while the remaining children
                // are still encoded.
                returnVal &= _IDNode.GetPayloadData(out payloadIDNode);
                 
                C1Packet.SPayload payloadDanteCardInfo0 ;
                returnVal &= _DanteCardInfo[0].GetPayloadData(out payloadDanteCardInfo0);
                
                C1Packet.SPayload payloadDanteCardInfo1 ;
                returnVal &= _DanteCardInfo[1].GetPayloadData(out payloadDanteCardInfo1);
                
                // The link payloads are encoded first so their total length is known when the
                // buffer is sized.
                UInt32 lengthVTablePlink = (UInt32)0;
                // One slot per array element; the loop encodes them in array order.
                C1Packet.SPayload[] payloadVTablePlink = new C1Packet.SPayload[_VTablePlink.Length];
                for(int index=0; index<_VTablePlink.Length; index++)
                {
                    returnVal &= _VTablePlink[index].GetPayloadData( out payloadVTablePlink[index]);
                    lengthVTablePlink += payloadVTablePlink[index].Header.PayloadLength;
                }

                 
                C1Packet.SPayload payloadLanEthernetValues ;
                returnVal &= _LanEthernetValues.GetPayloadData(out payloadLanEthernetValues);
                
                C1Packet.SPayload payloadUsbEthernetValues ;
                returnVal &= _UsbEthernetValues.GetPayloadData(out payloadUsbEthernetValues);
                
                C1Packet.SPayload payloadVoipEthernetValues ;
                returnVal &= _VoipEthernetValues.GetPayloadData(out payloadVoipEthernetValues);
                
                C1Packet.SPayload payloadVLanEthernetValues ;
                returnVal &= _VLanEthernetValues.GetPayloadData(out payloadVLanEthernetValues);
                
                C1Packet.SPayload payloadLocationID ;
                returnVal &= _LocationID.GetPayloadData(out payloadLocationID);

                // The fixed-size fields add up to 51 bytes: four flags, two 16-byte temperature
                // slots, EncryptionMode, GLinkOrder, two bytes for DeviceType, three counts, four
                // for OriginalType and four for the link count. Everything else is nested payload
                // lengths. The link total is added last here, although the links sit before the
                // Ethernet sets in the buffer; only the sum matters for sizing.
                UInt32 offset = 0;
                UInt32 payloadLength = (
                     payloadName.Header.PayloadLength + 
                     payloadIPAddress.Header.PayloadLength + 
                     payloadSerialNumber.Header.PayloadLength + 
                     payloadMacAddress.Header.PayloadLength + 
                     payloadVersion.Header.PayloadLength + 
                     payloadFamilyID.Header.PayloadLength + 
                     1 + 
                     1 + 
                     1 + 
                     1 + 
                     16 + 
                     1 + 
                     payloadFanSpeed.Header.PayloadLength + 
                     16 + 
                     1 + 
                     2 + 
                     1 + 
                     1 + 
                     1 + 
                     payloadVirtualDID.Header.PayloadLength + 
                     4 + 
                     payloadIDNode.Header.PayloadLength + 
                     payloadDanteCardInfo0.Header.PayloadLength + 
                     payloadDanteCardInfo1.Header.PayloadLength + 
                    4 +

                     payloadLanEthernetValues.Header.PayloadLength + 
                     payloadUsbEthernetValues.Header.PayloadLength + 
                     payloadVoipEthernetValues.Header.PayloadLength + 
                     payloadVLanEthernetValues.Header.PayloadLength + 
                     payloadLocationID.Header.PayloadLength + 
                     lengthVTablePlink );

                // Each copy advances offset by the nested payload's Header.PayloadLength, so that
                // header value has to equal the byte count PayloadToByteArray returns, or later
                // fields land in the wrong place.
                byte[] data = new byte[payloadLength];
                C1Packet.PayloadToByteArray( payloadName ).CopyTo( data, offset);
                offset += payloadName.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadIPAddress ).CopyTo( data, offset);
                offset += payloadIPAddress.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadSerialNumber ).CopyTo( data, offset);
                offset += payloadSerialNumber.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadMacAddress ).CopyTo( data, offset);
                offset += payloadMacAddress.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadVersion ).CopyTo( data, offset);
                offset += payloadVersion.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadFamilyID ).CopyTo( data, offset);
                offset += payloadFamilyID.Header.PayloadLength;
                // BitConverter writes a bool as one byte and uses the machine's byte order for the
                // multi-byte numbers below.
                BitConverter.GetBytes( _VTableDevice.USBDevice ).CopyTo( data, offset);
                offset += 1;
                BitConverter.GetBytes( _VTableDevice.LocateLED ).CopyTo( data, offset);
                offset += 1;
                BitConverter.GetBytes( _VTableDevice.LongDistancePlink ).CopyTo( data, offset);
                offset += 1;
                BitConverter.GetBytes( _VTableDevice.ConfigurationRunning ).CopyTo( data, offset);
                offset += 1;
                // The decimal is narrowed to a four-byte float and written at the start of a
                // 16-byte slot; the other 12 bytes stay zero from the array allocation.
                BitConverter.GetBytes( (float) _VTableDevice.CpuTemperature ).CopyTo( data, offset);
                offset += 16;
                // Single-byte fields are stored directly, using a post-increment to advance
                // offset.
                data[offset++] = _VTableDevice.EncryptionMode;
                C1Packet.PayloadToByteArray( payloadFanSpeed ).CopyTo( data, offset);
                offset += payloadFanSpeed.Header.PayloadLength;
                BitConverter.GetBytes( (float) _VTableDevice.PowerSupplyTemperature ).CopyTo( data, offset);
                offset += 16;
                data[offset++] = _VTableDevice.GLinkOrder;
                BitConverter.GetBytes( _VTableDevice.DeviceType ).CopyTo( data, offset);
                offset += 2;
                data[offset++] = _VTableDevice.NumberBeamFormers;
                data[offset++] = _VTableDevice.NumberCobraNets;
                data[offset++] = _VTableDevice.NumberAVBs;
                C1Packet.PayloadToByteArray( payloadVirtualDID ).CopyTo( data, offset);
                offset += payloadVirtualDID.Header.PayloadLength;
                BitConverter.GetBytes( _VTableDevice.OriginalType ).CopyTo( data, offset);
                offset += 4;
                C1Packet.PayloadToByteArray( payloadIDNode ).CopyTo( data, offset);
                offset += payloadIDNode.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadDanteCardInfo0 ).CopyTo( data, offset);
                offset += payloadDanteCardInfo0.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadDanteCardInfo1 ).CopyTo( data, offset);
                offset += payloadDanteCardInfo1.Header.PayloadLength;
                // The count written here is _VTablePlinkCount, while the loop below writes one
                // entry per array element.
                BitConverter.GetBytes( _VTablePlinkCount ).CopyTo( data, offset);
                offset += 4;
                for( int index=0; index<payloadVTablePlink.Length; index++)
                {
                    C1Packet.PayloadToByteArray( payloadVTablePlink[index] ).CopyTo( data, offset);
                    offset += payloadVTablePlink[index].Header.PayloadLength;
                }
                C1Packet.PayloadToByteArray( payloadLanEthernetValues ).CopyTo( data, offset);
                offset += payloadLanEthernetValues.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadUsbEthernetValues ).CopyTo( data, offset);
                offset += payloadUsbEthernetValues.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadVoipEthernetValues ).CopyTo( data, offset);
                offset += payloadVoipEthernetValues.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadVLanEthernetValues ).CopyTo( data, offset);
                offset += payloadVLanEthernetValues.Header.PayloadLength;
                C1Packet.PayloadToByteArray( payloadLocationID ).CopyTo( data, offset);
                offset += payloadLocationID.Header.PayloadLength;

                // Create Payload
                payload.Payload = data;

                // Called after the data is attached, so it works on the finished buffer.
                C1Packet.CalculatePayloadLength( ref payload);
            }
            catch
            {
                // An exception anywhere in the encoding turns the whole result into false.
                returnVal = false;
            }

            return returnVal;
        }
        /// <summary>
        /// Decodes a payload built by GetPayloadData, reading the fields in the same order: nested
        /// payloads advance offset through ByteArrayToPayload, and fixed fields advance it by hand.
        /// Values go through the setters, so out-of-range bytes are clamped (a NumberAVBs byte of 9
        /// becomes 6) and invalid strings are dropped. A payload of any other type returns false
        /// untouched, while a failure part way returns false with the earlier fields already
        /// changed. isCopy skips Name and LocationID but still consumes their bytes.
        /// </summary>
        public virtual bool SetPayloadData( C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool returnVal = true;
            if( payload.Header.PayloadType == 1053)
            {
                try
                {
                    // With notifications off, per-field events are muted for the whole decode and
                    // replaced by one VTableDevice event at the end.
                    if( sendNotifications == false )
                    {
                        _SendNotification = false;
                    } 
                  
                    // An offset into payload.Payload, not into the outer packet.
                    UInt32 offset = 0; 

                    C1Packet.SPayload payloadName;
                    payloadName = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    // Name is consumed even for a copy, so the offset stays aligned for the fields
                    // after it.
                    if (!isCopy)
                        {
                            Name = Encoding.UTF8.GetString(payloadName.Payload); 
                        }
                    C1Packet.SPayload payloadIPAddress;
                    payloadIPAddress = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    IPAddress = Encoding.UTF8.GetString(payloadIPAddress.Payload); 
                    C1Packet.SPayload payloadSerialNumber;
                    payloadSerialNumber = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    SerialNumber = Encoding.UTF8.GetString(payloadSerialNumber.Payload); 
                    C1Packet.SPayload payloadMacAddress;
                    payloadMacAddress = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    MacAddress = Encoding.UTF8.GetString(payloadMacAddress.Payload); 
                    C1Packet.SPayload payloadVersion;
                    payloadVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    Version = Encoding.UTF8.GetString(payloadVersion.Payload); 
                    C1Packet.SPayload payloadFamilyID;
                    payloadFamilyID = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    FamilyID = Encoding.UTF8.GetString(payloadFamilyID.Payload); 
                    // ToBoolean treats any non-zero byte as true.
                    USBDevice = (BitConverter.ToBoolean(payload.Payload, (int)offset));
                    offset++;
                    LocateLED = (BitConverter.ToBoolean(payload.Payload, (int)offset));
                    offset++;
                    LongDistancePlink = (BitConverter.ToBoolean(payload.Payload, (int)offset));
                    offset++;
                    ConfigurationRunning = (BitConverter.ToBoolean(payload.Payload, (int)offset));
                    offset++;
                    // Only the first four bytes of the 16-byte slot are read, as a float.
                    CpuTemperature = (decimal) (BitConverter.ToSingle(payload.Payload, (int)offset));
                    offset += 16;
                    // The raw byte goes through the setter, so a stored 2 reads back as 1.
                    EncryptionMode = payload.Payload[offset++];
                    C1Packet.SPayload payloadFanSpeed;
                    payloadFanSpeed = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    FanSpeed = Encoding.UTF8.GetString(payloadFanSpeed.Payload); 
                    PowerSupplyTemperature = (decimal) (BitConverter.ToSingle(payload.Payload, (int)offset));
                    offset += 16;
                    // A 0 byte becomes 1 through the setter.
                    GLinkOrder = payload.Payload[offset++];
                    DeviceType = (BitConverter.ToUInt16(payload.Payload, (int)offset));
                    offset += 2;
                    NumberBeamFormers = payload.Payload[offset++];
                    NumberCobraNets = payload.Payload[offset++];
                    NumberAVBs = payload.Payload[offset++];
                    C1Packet.SPayload payloadVirtualDID;
                    payloadVirtualDID = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    VirtualDID = Encoding.UTF8.GetString(payloadVirtualDID.Payload); 
                    // Read as four bytes in machine byte order, then capped at 655350 by the
                    // setter.
                    OriginalType = (BitConverter.ToUInt32(payload.Payload, (int)offset));
                    offset += 4;
                    C1Packet.SPayload payloadIDNode;
                    payloadIDNode = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    // The children get the same isCopy and notification flags as this call.
                    IDNode.SetPayloadData(payloadIDNode, isCopy, sendNotifications);

                    C1Packet.SPayload payloadDanteCardInfo0;
                    payloadDanteCardInfo0 = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    DanteCardInfo[0].SetPayloadData(payloadDanteCardInfo0, isCopy, sendNotifications);

                    C1Packet.SPayload payloadDanteCardInfo1;
                    payloadDanteCardInfo1 = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    DanteCardInfo[1].SetPayloadData(payloadDanteCardInfo1, isCopy, sendNotifications);

                    UInt32 plinkCount = (BitConverter.ToUInt32(payload.Payload, (int)offset));
                    offset += 4;
                    // Every link entry occupies at least one byte of the remaining payload
                    if( plinkCount > payload.Payload.Length - offset )
                    {
                        // Example: with 12 bytes left after the count, a count of 13 throws here,
                        // and the catch turns that into a false result, so a corrupt count cannot
                        // size the array beyond what the data could hold.
                        throw new ArgumentOutOfRangeException("payload");
                    }
                    // The array is replaced with empty slots and filled in order; slots after a
                    // failed entry stay null.
                    _VTablePlinkCount = plinkCount;
                    _VTablePlink = new CVTablePlink[_VTablePlinkCount];
                    for(UInt32 index=0; index < _VTablePlinkCount; index++)
                    {
                        C1Packet.SPayload payloadVTablePlink;
                        payloadVTablePlink = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                        VTablePlink[index] = new CVTablePlink();
                        // A rejected link stops the loop and marks the result false, but decoding
                        // carries on with the Ethernet sets.
                        if( VTablePlink[index].SetPayloadData(payloadVTablePlink, isCopy, sendNotifications) == false)
                        {
                            returnVal = false;
                            break;
                        }
                    }

                    C1Packet.SPayload payloadLanEthernetValues;
                    payloadLanEthernetValues = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    LanEthernetValues.SetPayloadData(payloadLanEthernetValues, isCopy, sendNotifications);

                    C1Packet.SPayload payloadUsbEthernetValues;
                    payloadUsbEthernetValues = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    UsbEthernetValues.SetPayloadData(payloadUsbEthernetValues, isCopy, sendNotifications);

                    C1Packet.SPayload payloadVoipEthernetValues;
                    payloadVoipEthernetValues = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    VoipEthernetValues.SetPayloadData(payloadVoipEthernetValues, isCopy, sendNotifications);

                    C1Packet.SPayload payloadVLanEthernetValues;
                    payloadVLanEthernetValues = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    VLanEthernetValues.SetPayloadData(payloadVLanEthernetValues, isCopy, sendNotifications);

                    C1Packet.SPayload payloadLocationID;
                    payloadLocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    // For a copy, the location bytes are read, but the existing location path is
                    // kept.
                    if (!isCopy)
                        {
                            LocationID.SetPayloadData(payloadLocationID, isCopy, sendNotifications);
                        }

                    // The gate is restored before the summary event is raised, because
                    // OnPropertyChanged would drop the event while it is off.
                    if( sendNotifications == false )
                    {
                        _SendNotification = true;
                        OnPropertyChanged("VTableDevice");
                    }
                }
                catch
                {
                    returnVal = false;
                    // On failure the gate is restored, but no summary event is raised.
                    if( sendNotifications == false ) { _SendNotification = true; }
                }
            }
            else
            {
                // Wrong payload type: nothing is read and the notification flag is left alone.
                returnVal = false;
            }
            return returnVal;
        }        
        /// <summary>
        /// Extends the parent's path with a node for this object (ObjectID 1, Type 1053) and stores
        /// it in LocationID with VersionNumber 1 and its serialised size. It then passes the full
        /// path to the Dante slots, links and Ethernet sets, telling each to append its own node.
        /// For example, a two-node parent path gives this object a three-node path. With addNode
        /// false, the current path is passed down unchanged.
        /// </summary>
        public virtual void SetLocationNodes( CIDNode[] nodes, bool addNode = true)
        {
            if( addNode )
            {

                CIDNode thisNode = new CIDNode();
                thisNode.ObjectID = (UInt32) 1;
                thisNode.Type = (UInt32) 1053;
                // Copies the parent nodes by reference into a new array one element longer,
                // leaving the caller's array unchanged.
                CIDNode[] locationNodes = new CIDNode[nodes.Length + 1];
                for( int i=0; i < nodes.Length; i++)
                {
                    locationNodes[i] = nodes[i];
                }
                locationNodes[locationNodes.Length - 1] = thisNode;        
                
                LocationID.VersionNumber = (byte) 1;
                LocationID.IDNode = locationNodes; 
                C1Packet.SPayload payload;
                // TotalSize comes from serialising the location after the new path is assigned, so
                // it reflects the new length.
                LocationID.GetPayloadData( out payload );
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
                
                // The ID node and the LocationID child are not given paths; only the Dante slots,
                // the links and the Ethernet sets are.
                for(int index=0; index<_DanteCardInfo.Length; index++)
                {
                    _DanteCardInfo[index].SetLocationNodes( LocationID.IDNode, true); 
                }
                for(int index=0; index<_VTablePlink.Length; index++)
                {
                    _VTablePlink[index].SetLocationNodes( LocationID.IDNode, true); 
                }
                _LanEthernetValues.SetLocationNodes( LocationID.IDNode, true); 
                _UsbEthernetValues.SetLocationNodes( LocationID.IDNode, true); 
                _VoipEthernetValues.SetLocationNodes( LocationID.IDNode, true); 
                _VLanEthernetValues.SetLocationNodes( LocationID.IDNode, true); 
         }

        /// <summary>
        /// Resolves a location path. When this object's path is a prefix of the requested one, an
        /// equal-length request returns this object and a longer one is searched among the
        /// children; anything else gives null. Example: with this path [A, B], a request for [A, B]
        /// returns this, [A, B, C] goes to GetLocalObjectFromChild, and [A, X, C] or [A] return
        /// null.
        /// </summary>
        public virtual object GetLocalObject( CLocationID locationid )
        {
            object returnValue = null;

            // Is this me?
            CLocationID thisLocation = LocationID;
            // A request shorter than this object's path cannot point at this object or below it.
            if( thisLocation.IDNode.Length <= locationid.IDNode.Length )
            {
                // Is this my branch?
                bool sameBranch = true;
                // Compares node by node with CIDNode.Equals and stops at the first mismatch.
                for( UInt16 index=0; index < thisLocation.IDNode.Length; index++)
                {
                    if( thisLocation.IDNode[index].Equals( locationid.IDNode[index]) == false )
                    {
                        sameBranch = false;
                        break;
                    }
                }
               
                if( sameBranch )
                {
                    // Yes ... get the local object(s)
                    if( locationid.IDNode.Length > thisLocation.IDNode.Length )
                    {
                        // Not me ... a child
                        returnValue = GetLocalObjectFromChild( locationid);
                    }
                    else
                    {
                        // Am I the one? Yes
                        returnValue = this; 
                    }
                }
            }

            return returnValue;
        }
        /// <summary>
        /// Uses the same prefix walk as GetLocalObject. On an exact match it copies an incoming
        /// CVTableDevice into this object through SetValues, keeping this instance in place, and
        /// returns true. An object of another type returns false, and longer paths are handed to
        /// SetLocalObjectToChild.
        /// </summary>
        public virtual bool SetLocalObject( CLocationID locationid, object obj )
        {
            bool returnValue = false;

            // Is this me?
            CLocationID thisLocation = LocationID;
            if( thisLocation.IDNode.Length <= locationid.IDNode.Length )
            {
                // Is this my branch?
                bool sameBranch = true;
                for( UInt16 index=0; index < thisLocation.IDNode.Length; index++)
                {
                    if( thisLocation.IDNode[index].Equals( locationid.IDNode[index]) == false )
                    {
                        sameBranch = false;
                        break;
                    }
                }
               
                if( sameBranch )
                {
                    // Yes ... get the local object(s)
                    if( locationid.IDNode.Length > thisLocation.IDNode.Length )
                    {
                        // Not me ... a child
                        returnValue = SetLocalObjectToChild( locationid, obj);
                    }
                    else
                    {
                        // Am I the one? Yes
                        if( obj is CVTableDevice )
                        {
                            SetValues((CVTableDevice)obj);
                            returnValue = true; 
                        }
                    }
                }
            }

            return returnValue;
        }
        /// <summary>
        /// Resolves the location first, and an unmatched path gives null. When the resolved object
        /// is a CVTableDevice, the property ID selects one of this instance's properties, matching
        /// the _PropertyID constants. Any other resolved object receives the same call through
        /// dynamic dispatch, so the child's type must provide a matching GetValue at run time.
        /// </summary>
        public virtual object GetValue( CLocationID locationid, UInt32 propertyid)
        {
            
            object returnValue = null;
            // GetLocalObject returns this object, a child or null; dynamic lets the child branch
            // call GetValue without knowing the child's type.
            dynamic obj = GetLocalObject(locationid);
            if( obj != null)
            {
                if( obj is CVTableDevice )
                {
                    switch( propertyid)
                    {
                        case 0: // Name
                        {
                            returnValue = Name;
                            break;
                        }
                        case 36: // IPAddress
                        {
                            returnValue = IPAddress;
                            break;
                        }
                        case 108: // SerialNumber
                        {
                            returnValue = SerialNumber;
                            break;
                        }
                        case 118: // MacAddress
                        {
                            returnValue = MacAddress;
                            break;
                        }
                        case 166: // Version
                        {
                            returnValue = Version;
                            break;
                        }
                        case 202: // FamilyID
                        {
                            returnValue = FamilyID;
                            break;
                        }
                        case 230: // USBDevice
                        {
                            returnValue = USBDevice;
                            break;
                        }
                        case 235: // LocateLED
                        {
                            returnValue = LocateLED;
                            break;
                        }
                        case 251: // LongDistancePlink
                        {
                            returnValue = LongDistancePlink;
                            break;
                        }
                        case 358: // ConfigurationRunning
                        {
                            returnValue = ConfigurationRunning;
                            break;
                        }
                        case 361: // CpuTemperature
                        {
                            returnValue = CpuTemperature;
                            break;
                        }
                        case 359: // EncryptionMode
                        {
                            returnValue = EncryptionMode;
                            break;
                        }
                        case 295: // FanSpeed
                        {
                            returnValue = FanSpeed;
                            break;
                        }
                        case 360: // PowerSupplyTemperature
                        {
                            returnValue = PowerSupplyTemperature;
                            break;
                        }
                        case 65716: // GLinkOrder
                        {
                            returnValue = GLinkOrder;
                            break;
                        }
                        case 65717: // DeviceType
                        {
                            returnValue = DeviceType;
                            break;
                        }
                        case 65718: // NumberBeamFormers
                        {
                            returnValue = NumberBeamFormers;
                            break;
                        }
                        case 65719: // NumberCobraNets
                        {
                            returnValue = NumberCobraNets;
                            break;
                        }
                        case 65720: // NumberAVBs
                        {
                            returnValue = NumberAVBs;
                            break;
                        }
                        case 65889: // VirtualDID
                        {
                            returnValue = VirtualDID;
                            break;
                        }
                        case 66261: // OriginalType
                        {
                            returnValue = OriginalType;
                            break;
                        }
                     
                        // Unknown IDs leave returnValue null.
                        default:
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // This call is bound at run time, so a child type without a matching GetValue
                    // throws a RuntimeBinderException here.
                    returnValue = obj.GetValue( locationid, propertyid );
                }
            }

            return returnValue;
        }
        /// <summary>
        /// Routes the same way as GetValue. For this object, Convert turns the value into the
        /// property's type and the setter assigns it, so clamping and validation still apply. A
        /// true result means the request reached this object, for any property ID, not that the
        /// value was stored. A value Convert cannot handle, such as 300 for a byte property, raises
        /// an exception to the caller.
        /// </summary>
        public virtual bool SetValue( CLocationID locationid, UInt32 propertyid, object value)
        {
            bool returnValue = false;
            dynamic obj = GetLocalObject(locationid);
            if( obj != null)
            {
                if( obj is CVTableDevice )
                {
                    switch( propertyid)
                    {
                        case 0: // Name
                        {
                            // Convert.ToString turns null into an empty string, so a null value
                            // clears the name instead of being rejected.
                            Name = Convert.ToString(value);
                            break;
                        }
                        case 36: // IPAddress
                        {
                            IPAddress = Convert.ToString(value);
                            break;
                        }
                        case 108: // SerialNumber
                        {
                            SerialNumber = Convert.ToString(value);
                            break;
                        }
                        case 118: // MacAddress
                        {
                            MacAddress = Convert.ToString(value);
                            break;
                        }
                        case 166: // Version
                        {
                            Version = Convert.ToString(value);
                            break;
                        }
                        case 202: // FamilyID
                        {
                            FamilyID = Convert.ToString(value);
                            break;
                        }
                        case 230: // USBDevice
                        {
                            // Convert.ToBoolean accepts true or false text in any letter case and
                            // treats non-zero numbers as true.
                            USBDevice = Convert.ToBoolean(value);
                            break;
                        }
                        case 235: // LocateLED
                        {
                            LocateLED = Convert.ToBoolean(value);
                            break;
                        }
                        case 251: // LongDistancePlink
                        {
                            LongDistancePlink = Convert.ToBoolean(value);
                            break;
                        }
                        case 358: // ConfigurationRunning
                        {
                            ConfigurationRunning = Convert.ToBoolean(value);
                            break;
                        }
                        case 361: // CpuTemperature
                        {
                            // Convert.ToDecimal on a string uses the current culture, whereas
                            // FromXml fixes en-US.
                            CpuTemperature = Convert.ToDecimal(value);
                            break;
                        }
                        case 359: // EncryptionMode
                        {
                            // Numbers above 255 throw OverflowException in Convert before the
                            // setter's clamp can act.
                            EncryptionMode = Convert.ToByte(value);
                            break;
                        }
                        case 295: // FanSpeed
                        {
                            FanSpeed = Convert.ToString(value);
                            break;
                        }
                        case 360: // PowerSupplyTemperature
                        {
                            PowerSupplyTemperature = Convert.ToDecimal(value);
                            break;
                        }
                        case 65716: // GLinkOrder
                        {
                            GLinkOrder = Convert.ToByte(value);
                            break;
                        }
                        case 65717: // DeviceType
                        {
                            DeviceType = Convert.ToUInt16(value);
                            break;
                        }
                        case 65718: // NumberBeamFormers
                        {
                            NumberBeamFormers = Convert.ToByte(value);
                            break;
                        }
                        case 65719: // NumberCobraNets
                        {
                            NumberCobraNets = Convert.ToByte(value);
                            break;
                        }
                        case 65720: // NumberAVBs
                        {
                            NumberAVBs = Convert.ToByte(value);
                            break;
                        }
                        case 65889: // VirtualDID
                        {
                            VirtualDID = Convert.ToString(value);
                            break;
                        }
                        case 66261: // OriginalType
                        {
                            OriginalType = Convert.ToUInt32(value);
                            break;
                        }
                     
                        default:
                        {
                            break;
                        }
                    }
                    returnValue = true;
                }
                else
                {
                    returnValue = obj.SetValue( locationid, propertyid, value );
                }
            }

            return returnValue;
        }
    /// <summary>
    /// Appends one element for this object to rootNode, named VTableDevice or name plus
    /// _VTableDevice (so the name Main gives Main_VTableDevice). The element carries index as
    /// XmlArrayIndex and each scalar as an attribute. Its children are the ID node, both Dante
    /// slots (indices 0 and 1), a VTablePlink wrapper holding every link, the Ethernet sets, the
    /// location and finally the kept unknown nodes. If a child fails, the method returns false
    /// before adding anything to rootNode.
    /// </summary>
    public virtual bool ToXml( ref XElement rootNode, string name="", UInt32 index=0)
    {
        bool returnVal = true;

        try
        {
            XElement objectNode = new XElement(name == "" ? "VTableDevice" : name + "_VTableDevice" );
            objectNode.SetAttributeValue( "XmlArrayIndex", index);
                objectNode.SetAttributeValue( "Name", _VTableDevice.Name);
                objectNode.SetAttributeValue( "IPAddress", _VTableDevice.IPAddress);
                objectNode.SetAttributeValue( "SerialNumber", _VTableDevice.SerialNumber);
                objectNode.SetAttributeValue( "MacAddress", _VTableDevice.MacAddress);
                objectNode.SetAttributeValue( "Version", _VTableDevice.Version);
                objectNode.SetAttributeValue( "FamilyID", _VTableDevice.FamilyID);
                objectNode.SetAttributeValue( "USBDevice", _VTableDevice.USBDevice);
                objectNode.SetAttributeValue( "LocateLED", _VTableDevice.LocateLED);
                objectNode.SetAttributeValue( "LongDistancePlink", _VTableDevice.LongDistancePlink);
                objectNode.SetAttributeValue( "ConfigurationRunning", _VTableDevice.ConfigurationRunning);
                // LINQ to XML formats decimals and booleans with XmlConvert, whatever the current
                // culture, and FromXml reads the temperatures back with en-US rules.
                objectNode.SetAttributeValue( "CpuTemperature", _VTableDevice.CpuTemperature);
                objectNode.SetAttributeValue( "EncryptionMode", _VTableDevice.EncryptionMode);
                objectNode.SetAttributeValue( "FanSpeed", _VTableDevice.FanSpeed);
                objectNode.SetAttributeValue( "PowerSupplyTemperature", _VTableDevice.PowerSupplyTemperature);
                objectNode.SetAttributeValue( "GLinkOrder", _VTableDevice.GLinkOrder);
                objectNode.SetAttributeValue( "DeviceType", _VTableDevice.DeviceType);
                objectNode.SetAttributeValue( "NumberBeamFormers", _VTableDevice.NumberBeamFormers);
                objectNode.SetAttributeValue( "NumberCobraNets", _VTableDevice.NumberCobraNets);
                objectNode.SetAttributeValue( "NumberAVBs", _VTableDevice.NumberAVBs);
                objectNode.SetAttributeValue( "VirtualDID", _VTableDevice.VirtualDID);
                objectNode.SetAttributeValue( "OriginalType", _VTableDevice.OriginalType);
            // Unknown attributes from the last FromXml are written back; SetAttributeValue
            // replaces any attribute that already has the same name.
            foreach( XAttribute attrib in _UnknownAttributes)
            {
                objectNode.SetAttributeValue( attrib.Name, attrib.Value);
            }

                // Children write themselves into objectNode. A false result stops here, and
                // objectNode is never attached to rootNode.
                returnVal = IDNode.ToXml( ref objectNode, "IDNode", 0);
                if( returnVal == false)
                {
                    return returnVal;
                }
                returnVal = DanteCardInfo[0].ToXml( ref objectNode, "DanteCardInfo", 0);
                if( returnVal == false)
                {
                    return returnVal;
                }
                returnVal = DanteCardInfo[1].ToXml( ref objectNode, "DanteCardInfo", 1);
                if( returnVal == false)
                {
                    return returnVal;
                }
                // The count is stored as an attribute, so FromXml, which reads all attributes
                // before any element, can size the link array before reaching the wrapper.
                objectNode.SetAttributeValue( "_VTablePlinkCount", _VTablePlinkCount);
                XElement subNode1 = new XElement("VTablePlink");
                // The loop runs to _VTablePlinkCount, so the count and the array length must agree
                // here too.
                for( UInt32 plinkIndex = 0; plinkIndex < _VTablePlinkCount; plinkIndex++)
                {
                    returnVal = VTablePlink[plinkIndex].ToXml( ref subNode1, "VTablePlink", plinkIndex);
                    if( returnVal == false)
                    {
                        return returnVal;
                    }
                }
                // The wrapper is added even when there are no links, giving an empty VTablePlink
                // element.
                objectNode.Add(subNode1);
                returnVal = LanEthernetValues.ToXml( ref objectNode, "LanEthernetValues", 0);
                if( returnVal == false)
                {
                    return returnVal;
                }
                returnVal = UsbEthernetValues.ToXml( ref objectNode, "UsbEthernetValues", 0);
                if( returnVal == false)
                {
                    return returnVal;
                }
                returnVal = VoipEthernetValues.ToXml( ref objectNode, "VoipEthernetValues", 0);
                if( returnVal == false)
                {
                    return returnVal;
                }
                returnVal = VLanEthernetValues.ToXml( ref objectNode, "VLanEthernetValues", 0);
                if( returnVal == false)
                {
                    return returnVal;
                }
                returnVal = LocationID.ToXml( ref objectNode, "LocationID", 0);
                if( returnVal == false)
                {
                    return returnVal;
                }

            // Unknown nodes are added last, after all the known children.
            foreach( XElement node in _UnknownNodes)
            {
                objectNode.Add( node);
            }

            // objectNode is attached only after every step succeeded.
            rootNode.Add( objectNode);
        }
        catch
        {
            returnVal = false;
        }
        return returnVal;
    }
    /// <summary>
    /// Loads this object from an element written by ToXml. All attributes are handled first, then
    /// the child elements, each routed by local name to a setter or to a child's FromXml. Anything
    /// unrecognised goes into _UnknownAttributes or _UnknownNodes, which are emptied at the start.
    /// The ID node, Dante slots, Ethernet sets and location always load with isCopy false and
    /// notifications on, while the links receive the caller's flags. A child failure returns false
    /// at once, and exceptions give false as well.
    /// </summary>
    public virtual bool FromXml( XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
    {
            bool returnVal = true;
            UInt32 uintValue = 0;
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if( sendNotifications == false ){ _SendNotification = false; } 

                try
                {
                    foreach( XAttribute attrib in rootNode.Attributes())
                    {
                        switch( attrib.Name.LocalName )
                        {
                            case "Name":
                            {
                                // A copy keeps its own name.
                                if( isCopy == false)
                                    {
                                        Name = Convert.ToString( attrib.Value );
                                    }
                                break;
                            }
                            case "IPAddress":
                            {
                                IPAddress = Convert.ToString( attrib.Value );
                                break;
                            }
                            case "SerialNumber":
                            {
                                SerialNumber = Convert.ToString( attrib.Value );
                                break;
                            }
                            case "MacAddress":
                            {
                                MacAddress = Convert.ToString( attrib.Value );
                                break;
                            }
                            case "Version":
                            {
                                Version = Convert.ToString( attrib.Value );
                                break;
                            }
                            case "FamilyID":
                            {
                                FamilyID = Convert.ToString( attrib.Value );
                                break;
                            }
                            case "USBDevice":
                            {
                                // Convert.ToBoolean parses true or false text; anything else
                                // throws and ends the load with false.
                                USBDevice = Convert.ToBoolean( attrib.Value );
                                break;
                            }
                            case "LocateLED":
                            {
                                LocateLED = Convert.ToBoolean( attrib.Value );
                                break;
                            }
                            case "LongDistancePlink":
                            {
                                LongDistancePlink = Convert.ToBoolean( attrib.Value );
                                break;
                            }
                            case "ConfigurationRunning":
                            {
                                ConfigurationRunning = Convert.ToBoolean( attrib.Value );
                                break;
                            }
                            case "CpuTemperature":
                            {
                                // Parsed with en-US rules, so a dot as the decimal separator works
                                // whatever the machine's culture.
                                CpuTemperature = Convert.ToDecimal( attrib.Value, new CultureInfo("en-US"));
                                break;
                            }
                            case "EncryptionMode":
                            {
                                // Values over 255 throw before the clamp, and values from 2 to 255
                                // are clamped to 1 by the setter.
                                EncryptionMode = Convert.ToByte( attrib.Value );
                                break;
                            }
                            case "FanSpeed":
                            {
                                FanSpeed = Convert.ToString( attrib.Value );
                                break;
                            }
                            case "PowerSupplyTemperature":
                            {
                                PowerSupplyTemperature = Convert.ToDecimal( attrib.Value, new CultureInfo("en-US"));
                                break;
                            }
                            case "GLinkOrder":
                            {
                                GLinkOrder = Convert.ToByte( attrib.Value );
                                break;
                            }
                            case "DeviceType":
                            {
                                DeviceType = Convert.ToUInt16( attrib.Value );
                                break;
                            }
                            case "NumberBeamFormers":
                            {
                                NumberBeamFormers = Convert.ToByte( attrib.Value );
                                break;
                            }
                            case "NumberCobraNets":
                            {
                                NumberCobraNets = Convert.ToByte( attrib.Value );
                                break;
                            }
                            case "NumberAVBs":
                            {
                                NumberAVBs = Convert.ToByte( attrib.Value );
                                break;
                            }
                            case "VirtualDID":
                            {
                                VirtualDID = Convert.ToString( attrib.Value );
                                break;
                            }
                            case "OriginalType":
                            {
                                OriginalType = Convert.ToUInt32( attrib.Value );
                                break;
                            }
                            // Sets the count only; the array is rebuilt when the VTablePlink
                            // element is reached.
                            case "_VTablePlinkCount":
                            {
                                _VTablePlinkCount = Convert.ToUInt32( attrib.Value );
                                break;
                            }
                            case "XmlArrayIndex":
                            {
                                uintValue = Convert.ToUInt32(attrib.Value);
                                break;
                            }
                            default:
                            {
                                _UnknownAttributes.Add( attrib);
                                break;
                            }
                        }
                    }
                    // Elements() yields only XElement nodes, so the cast below always succeeds.
                    foreach( XNode node in rootNode.Elements())
                    {
                        XElement subNode;
                        string str;
                        subNode = (XElement)node;
                        str = subNode.Name.LocalName;
                        switch( str)
                        {
                            case "IDNode":
                            case "IDNode_IDNode":
                            {
                                returnVal = IDNode.FromXml( subNode, "", false, true );
                                if( returnVal == false)
                                {
                                    // Early returns switch the gate back on but skip the summary
                                    // event.
                                    _SendNotification = true;
                                    return returnVal;
                                }
                                break;
                            }
                            case "DanteCardInfo":
                            case "DanteCardInfo_DanteCardInfo":
                            {
                                // The slot comes from the child's XmlArrayIndex. An index of 2 or
                                // more, or a missing attribute, throws and is caught below as a
                                // false result.
                                uintValue = Convert.ToUInt32( subNode.Attributes("XmlArrayIndex").FirstOrDefault( ).Value);
                                returnVal = DanteCardInfo[uintValue].FromXml( subNode, "", false, true );
                                if( returnVal == false)
                                {
                                    _SendNotification = true;
                                    return returnVal;
                                }
                                break;
                            }
                            case "VTablePlink":
                            case "VTablePlink_VTablePlink":
                            {
                                // Resizing to _VTablePlinkCount leaves the new slots null. Entries
                                // are created as their XML is met, and slots with no matching
                                // element stay null. When the length already matches, the existing
                                // links are reused and overwritten.
                                if(VTablePlink.Length != (int)_VTablePlinkCount)
                                {
                                    VTablePlink = new CVTablePlink[_VTablePlinkCount];
                                }
                             
                                foreach( XNode subNode1 in subNode.Elements())
                                {
                                    XElement subNode1a;
                                    string nodeName;
                                    subNode1a = (XElement)subNode1;
                                    nodeName = subNode1a.Name.LocalName;
                                    switch( nodeName)
                                    {
                                        case "VTablePlink":
                                        case "VTablePlink_VTablePlink":
                                        {
                                            // An index at or beyond the array length throws and
                                            // ends the load with false.
                                            uintValue = Convert.ToUInt32( subNode1a.Attributes("XmlArrayIndex").FirstOrDefault( ).Value);
                                            if( VTablePlink[uintValue] == null)
                                            {
                                                VTablePlink[uintValue] = new CVTablePlink();
                                            }
                                            returnVal = VTablePlink[uintValue].FromXml( subNode1a, "", isCopy, sendNotifications);
                                            if( returnVal == false)
                                            {
                                                _SendNotification = true;
                                                return returnVal;
                                            }
                                            break;
                                        }
                                        default:
                                        {
                                            // Unrecognised children of the wrapper are kept at
                                            // this object's level.
                                            _UnknownNodes.Add( subNode1a);
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                            case "LanEthernetValues":
                            case "LanEthernetValues_EthernetValues":
                            {
                                returnVal = LanEthernetValues.FromXml( subNode, "", false, true );
                                if( returnVal == false)
                                {
                                    _SendNotification = true;
                                    return returnVal;
                                }
                                break;
                            }
                            case "UsbEthernetValues":
                            case "UsbEthernetValues_EthernetValues":
                            {
                                returnVal = UsbEthernetValues.FromXml( subNode, "", false, true );
                                if( returnVal == false)
                                {
                                    _SendNotification = true;
                                    return returnVal;
                                }
                                break;
                            }
                            case "VoipEthernetValues":
                            case "VoipEthernetValues_EthernetValues":
                            {
                                returnVal = VoipEthernetValues.FromXml( subNode, "", false, true );
                                if( returnVal == false)
                                {
                                    _SendNotification = true;
                                    return returnVal;
                                }
                                break;
                            }
                            case "VLanEthernetValues":
                            case "VLanEthernetValues_EthernetValues":
                            {
                                returnVal = VLanEthernetValues.FromXml( subNode, "", false, true );
                                if( returnVal == false)
                                {
                                    _SendNotification = true;
                                    return returnVal;
                                }
                                break;
                            }
                            case "LocationID":
                            case "LocationID_LocationID":
                            {
                                returnVal = LocationID.FromXml( subNode, "", false, true );
                                if( returnVal == false)
                                {
                                    _SendNotification = true;
                                    return returnVal;
                                }
                                break;
                            }
                            default:
                            {
                                _UnknownNodes.Add( subNode);
                                break;
                            }
                        }
                    }
                }
                catch
                {
                    returnVal = false;
                }

            // Reached after a normal finish or a caught exception, so a muted load that gets this
            // far ends with the gate on and one VTableDevice event.
            if( sendNotifications == false )
            {
                _SendNotification = true;
                OnPropertyChanged("VTableDevice");
            }
            return returnVal;
        }     
        /// <summary>
        /// Drops the unrecognised XML kept here and in every child, so the next ToXml writes only
        /// known data. Null link slots, which FromXml can leave behind, are skipped.
        /// </summary>
        public virtual void ClearExtraNodes()
        {
            _UnknownNodes.Clear();
            _UnknownAttributes.Clear();
            IDNode.ClearExtraNodes();
            DanteCardInfo[0].ClearExtraNodes();
            DanteCardInfo[1].ClearExtraNodes();
            for( UInt32 index = 0; index < _VTablePlinkCount; index++)
            {
                if( VTablePlink[index] != null)
                {
                    VTablePlink[index].ClearExtraNodes();
                }
            }
            LanEthernetValues.ClearExtraNodes();
            UsbEthernetValues.ClearExtraNodes();
            VoipEthernetValues.ClearExtraNodes();
            VLanEthernetValues.ClearExtraNodes();
            LocationID.ClearExtraNodes();
        }

        /// <summary>
        /// Sets the notification gate on this object and pushes the same value to every child,
        /// including each link up to _VTablePlinkCount.
        /// </summary>
        public virtual void SetSendNotification(bool send = true)
        {
            _SendNotification = send;
                        _IDNode.SetSendNotification( send );
            for( int index=0; index < _DanteCardInfo.Length; index++)
            {
                _DanteCardInfo[index].SetSendNotification( send);
            }
            for( UInt32 index = 0; index < _VTablePlinkCount; index++)
            {
                _VTablePlink[index].SetSendNotification( send);
            }
            _LanEthernetValues.SetSendNotification( send );
            _UsbEthernetValues.SetSendNotification( send );
            _VoipEthernetValues.SetSendNotification( send );
            _VLanEthernetValues.SetSendNotification( send );
            _LocationID.SetSendNotification( send );
        }
        #endregion
        

        #region ValidationMethods
        /// <summary>
        /// Null and names over 256 characters fail, and the empty string passes. Length counts
        /// UTF-16 code units, so a character outside the Basic Multilingual Plane counts as two.
        /// </summary>
        protected bool IsValidName(string name)
        {
            bool returnVal = true; 
            if( name == null || name.Length < 0 || name.Length > 256)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// Same length test with a 20-character limit; the content is not checked.
        /// </summary>
        protected bool IsValidIPAddress(string ipaddress)
        {
            bool returnVal = true; 
            if( ipaddress == null || ipaddress.Length < 0 || ipaddress.Length > 20)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        protected bool IsValidSerialNumber(string serialnumber)
        {
            bool returnVal = true; 
            if( serialnumber == null || serialnumber.Length < 0 || serialnumber.Length > 20)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        protected bool IsValidMacAddress(string macaddress)
        {
            bool returnVal = true; 
            if( macaddress == null || macaddress.Length < 0 || macaddress.Length > 20)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        protected bool IsValidVersion(string version)
        {
            bool returnVal = true; 
            if( version == null || version.Length < 0 || version.Length > 20)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        protected bool IsValidFamilyID(string familyid)
        {
            bool returnVal = true; 
            if( familyid == null || familyid.Length < 0 || familyid.Length > 256)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// Both Boolean values are valid, and the same holds for the next three validators.
        /// </summary>
        protected bool IsValidUSBDevice(bool usbdevice)
        {
            bool returnVal = true;
            return returnVal;
        }
        protected bool IsValidLocateLED(bool locateled)
        {
            bool returnVal = true;
            return returnVal;
        }
        protected bool IsValidLongDistancePlink(bool longdistanceplink)
        {
            bool returnVal = true;
            return returnVal;
        }
        protected bool IsValidConfigurationRunning(bool configurationrunning)
        {
            bool returnVal = true;
            return returnVal;
        }
        /// <summary>
        /// Works in thousandths through Convert.ToInt64, which rounds to a whole number. 37.12
        /// gives 37120, which lies inside 0 to 200000 and is a multiple of 10, so it passes; 37.125
        /// gives 37125, which is not a multiple of 10, so it fails. Exactly 200 is always accepted.
        /// </summary>
        protected bool IsValidCpuTemperature(decimal cputemperature)
        {
            bool returnVal = true;
            if( Convert.ToInt64(cputemperature * 1000) < Convert.ToInt64( ((decimal)0.000) * 1000) || Convert.ToInt64(cputemperature * 1000) > Convert.ToInt64( ((decimal)200.000) * 1000))
            {
                returnVal = false; 
            }
            else if( Convert.ToInt64(cputemperature * 1000) % Convert.ToInt64( ((decimal)0.010) * 1000) != 0 && cputemperature != (decimal)200.000)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// Accepts 0 and 1 only.
        /// </summary>
        protected bool IsValidEncryptionMode(byte encryptionmode)
        {
            bool returnVal = true;
            if( encryptionmode < 0 || encryptionmode > 1)
            {
                returnVal = false; 
            }
            else if( (encryptionmode - 0) % 1 != 0 && encryptionmode != 1)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// The length limit is 255, and null fails.
        /// </summary>
        protected bool IsValidFanSpeed(string fanspeed)
        {
            bool returnVal = true; 
            if( fanspeed == null || fanspeed.Length < 0 || fanspeed.Length > 255)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// Accepts any value from 0 to 200 inclusive. The step test works on the truncated integer,
        /// so fractions such as 42.7 pass.
        /// </summary>
        protected bool IsValidPowerSupplyTemperature(decimal powersupplytemperature)
        {
            bool returnVal = true;
            if( powersupplytemperature < 0 || powersupplytemperature > 200)
            {
                returnVal = false; 
            }
            else if( (int)powersupplytemperature % 1 != 0 && (decimal)((int)powersupplytemperature) != 200)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// Accepts 1 to 255, so only 0 fails.
        /// </summary>
        protected bool IsValidGLinkOrder(byte glinkorder)
        {
            bool returnVal = true;
            if( glinkorder < 1 || glinkorder > 255)
            {
                returnVal = false; 
            }
            else if( (glinkorder - 1) % 1 != 0 && glinkorder != 255)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// Every UInt16 value passes.
        /// </summary>
        protected bool IsValidDeviceType(UInt16 devicetype)
        {
            bool returnVal = true;
            if( devicetype < 0 || devicetype > 65535)
            {
                returnVal = false; 
            }
            else if( (devicetype - 0) % 1 != 0 && devicetype != 65535)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// Accepts 0 to 6; the cobra net and AVB validators below use the same range.
        /// </summary>
        protected bool IsValidNumberBeamFormers(byte numberbeamformers)
        {
            bool returnVal = true;
            if( numberbeamformers < 0 || numberbeamformers > 6)
            {
                returnVal = false; 
            }
            else if( (numberbeamformers - 0) % 1 != 0 && numberbeamformers != 6)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        protected bool IsValidNumberCobraNets(byte numbercobranets)
        {
            bool returnVal = true;
            if( numbercobranets < 0 || numbercobranets > 6)
            {
                returnVal = false; 
            }
            else if( (numbercobranets - 0) % 1 != 0 && numbercobranets != 6)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        protected bool IsValidNumberAVBs(byte numberavbs)
        {
            bool returnVal = true;
            if( numberavbs < 0 || numberavbs > 6)
            {
                returnVal = false; 
            }
            else if( (numberavbs - 0) % 1 != 0 && numberavbs != 6)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// Null or longer than 11 characters fails, and empty passes.
        /// </summary>
        protected bool IsValidVirtualDID(string virtualdid)
        {
            bool returnVal = true; 
            if( virtualdid == null || virtualdid.Length < 0 || virtualdid.Length > 11)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        /// <summary>
        /// Accepts 0 to 655350.
        /// </summary>
        protected bool IsValidOriginalType(UInt32 originaltype)
        {
            bool returnVal = true;
            if( originaltype < 0 || originaltype > 655350)
            {
                returnVal = false; 
            }
            else if( (originaltype - 0) % 1 != 0 && originaltype != 655350)
            {
                returnVal = false; 
            }
            return returnVal;
        }
        #endregion

        #region PrivateArrayMethods
        /// <summary>
        /// Builds a fresh array of _VTablePlinkCount new links, each in its default state.
        /// </summary>
        private void SetVTablePlinkArray()
        {
            _VTablePlink = new CVTablePlink[_VTablePlinkCount];
            for( UInt32 index = 0; index < _VTablePlinkCount; index++)
            {
                _VTablePlink[index] = new CVTablePlink();
            }
        }
        #endregion


        public bool IDNodeEquals(CIDNode other)
        {
            return _IDNode.Equals( other);
        }
        /// <summary>
        /// False when the lengths differ; otherwise compares the pairs in order and stops at the
        /// first mismatch. Two empty arrays are equal.
        /// </summary>
        public bool DanteCardInfoEquals(CDanteCardInfo[] other)
        {
            bool returnVal = true;
            if( _DanteCardInfo.Length != other.Length)
            {
                return false;
            }
            for( int index=0; index < other.Length; index++)
            {
                returnVal = _DanteCardInfo[index].Equals( other[index]);
                if( returnVal == false)
                {
                    break;
                }
            }
            return returnVal;
        }
        /// <summary>
        /// Used by Equals, with the same rule as DanteCardInfoEquals: the lengths must match, then
        /// each pair must be Equals, checked in order until one differs.
        /// </summary>
        public bool VTablePlinkEquals(CVTablePlink[] other)
        {
            bool returnVal = true;
            if( _VTablePlink.Length != other.Length)
            {
                return false;
            }
            for( int index=0; index < other.Length; index++)
            {
                returnVal = _VTablePlink[index].Equals( other[index]);
                if( returnVal == false)
                {
                    break;
                }
            }
            return returnVal;
        }
        public bool LanEthernetValuesEquals(CEthernetValues other)
        {
            return _LanEthernetValues.Equals( other);
        }
        public bool UsbEthernetValuesEquals(CEthernetValues other)
        {
            return _UsbEthernetValues.Equals( other);
        }
        public bool VoipEthernetValuesEquals(CEthernetValues other)
        {
            return _VoipEthernetValues.Equals( other);
        }
        public bool VLanEthernetValuesEquals(CEthernetValues other)
        {
            return _VLanEthernetValues.Equals( other);
        }
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals( other);
        }


        #region FindMethods

        /// <summary>
        /// Asks the children in a fixed order (Dante slots, links, then the LAN, USB, VoIP and VLAN
        /// Ethernet sets) and returns the first non-null answer; the ID node and the location are
        /// not searched. Null means no child owns the path.
        /// </summary>
        protected virtual object GetLocalObjectFromChild( CLocationID locationid )
        {
            object localObj = null;
            
            if( localObj == null )
            {
                for( int index=0; index<_DanteCardInfo.Length; index++)
                {
                    localObj = _DanteCardInfo[index].GetLocalObject( locationid ); 
                    if( localObj != null)
                    {
                        break;
                    }
                }
            }
            if( localObj == null )
            {
                for( int index=0; index<_VTablePlink.Length; index++)
                {
                    localObj = _VTablePlink[index].GetLocalObject( locationid ); 
                    if( localObj != null)
                    {
                        break;
                    }
                }
            }
            if( localObj == null )
            {
                localObj = _LanEthernetValues.GetLocalObject( locationid ); 
            }
            if( localObj == null )
            {
                localObj = _UsbEthernetValues.GetLocalObject( locationid ); 
            }
            if( localObj == null )
            {
                localObj = _VoipEthernetValues.GetLocalObject( locationid ); 
            }
            if( localObj == null )
            {
                localObj = _VLanEthernetValues.GetLocalObject( locationid ); 
            }
            return localObj;
        }

        /// <summary>
        /// Mirrors GetLocalObjectFromChild: offers the object to the same children in the same
        /// order and stops at the first one that reports success.
        /// </summary>
        protected virtual bool SetLocalObjectToChild( CLocationID locationid, object obj)
        {
            bool returnVal = false;
            
            if( returnVal == false )
            {
                for( int index=0; index<_DanteCardInfo.Length; index++)
                {
                    returnVal = _DanteCardInfo[index].SetLocalObject( locationid, obj ); 
                    if( returnVal == true)
                    {
                        break;
                    }
                }
            }
            if( returnVal == false )
            {
                for( int index=0; index<_VTablePlink.Length; index++)
                {
                    returnVal = _VTablePlink[index].SetLocalObject( locationid, obj ); 
                    if( returnVal == true)
                    {
                        break;
                    }
                }
            }
            if( returnVal == false )
            {
                returnVal = _LanEthernetValues.SetLocalObject( locationid, obj ); 
            }
            if( returnVal == false )
            {
                returnVal = _UsbEthernetValues.SetLocalObject( locationid, obj ); 
            }
            if( returnVal == false )
            {
                returnVal = _VoipEthernetValues.SetLocalObject( locationid, obj ); 
            }
            if( returnVal == false )
            {
                returnVal = _VLanEthernetValues.SetLocalObject( locationid, obj ); 
            }
            return returnVal;
        }
        #endregion


        #region DynamicCast

        #endregion
        #region StaticCast

        #endregion
        #region NotifyPropertyChanged
        /// <summary>
        /// Raised for each scalar change with the property's name, or once with VTableDevice after
        /// a muted bulk load.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Does nothing when no handler is attached or _SendNotification is false, so muted events
        /// are lost, not queued.
        /// </summary>
        protected virtual void OnPropertyChanged( string name )
        {
            if( PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged( this, new PropertyChangedEventArgs( name ) );
            }
        }
        #endregion

    }
}

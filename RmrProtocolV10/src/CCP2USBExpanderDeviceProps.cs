/*
 * Holds one expander device's settings and moves them between this object, a binary C1Packet
 * payload of type 1135, and an XML element. The settings are eight scalar fields, eight USB
 * transmit slots, eight USB receive slots, a location id and a serial port. Property setters clamp
 * numbers into range, ignore strings that fail validation and raise PropertyChanged;
 * SetPayloadData and FromXml can mute those events through the shared _SendNotification flag and
 * raise one summary event at the end. The payload reader walks a running offset through exactly
 * the field order the writer lays down, so the two must change together. SetLocationNodes stamps
 * hierarchical location ids on this object and its children, which GetLocalObject, SetLocalObject,
 * GetValue and SetValue then use to route reads and writes by location and numeric property id.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Xml.Linq;

using UInt8 = System.Byte;
using UInt16 = System.UInt16;
using UInt32 = System.UInt32;
using UInt64 = System.UInt64;

using SInt8 = System.SByte;
using SInt16 = System.Int16;
using SInt32 = System.Int32;				
using SInt64 = System.Int64;

using Float32 = System.Single;				
using Float64 = System.Double;					

using System.ComponentModel;
#endregion

namespace RmrProtocol_V10
{
    public partial class CCP2USBExpanderDeviceProps : IRRoomRObj, INotifyPropertyChanged
    {
        #region Private Members
        /// <summary>
        /// Backing store for the eight scalar settings. The payload code in this class writes and
        /// reads these fields one at a time with BitConverter and string sub-payloads rather than
        /// marshaling the struct, so the layout attributes do not shape the byte stream that
        /// GetPayloadData produces.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SCP2USBExpanderDeviceProps
        {
            public String Name;
            public String SerialNumber;
            /// <summary>
            /// ID is captured into this object's own location node by SetLocationNodes and is the
            /// only input to GetHashCode, so it should be set before locations are built and left
            /// alone while the object sits in a hash-based collection.
            /// </summary>
            public UInt32 ID;
            public UInt32 ModelID;
            /// <summary>
            /// Both link orders are bytes kept in 0..32 by their setters, and each occupies exactly
            /// one byte in the payload.
            /// </summary>
            public UInt8 PLinkOrder;
            public UInt8 FWPLinkOrder;
            public String PLinkDeviceTypeName;
            /// <summary>
            /// Kept in 0..5000 by its setter and written as two bytes in the payload.
            /// </summary>
            public UInt16 VirtualConnectorIndex;
        
        }
        /// <summary>
        /// The properties and Equals work on this struct field directly, so assignments through it
        /// change the stored value in place rather than a copy.
        /// </summary>
        private SCP2USBExpanderDeviceProps _CP2USBExpanderDeviceProps = new SCP2USBExpanderDeviceProps();
        /// <summary>
        /// Fixed at eight slots; SetDefaultValues, SetValues, Equals, GetPayloadData,
        /// SetPayloadData and ToXml each address slots 0 to 7 explicitly, so changing the count
        /// means editing all of them together. Slots start null until SetDefaultValues fills them.
        /// </summary>
        private CUsbTransmit[] _UsbTransmit = new CUsbTransmit[8];
        /// <summary>
        /// Same fixed eight-slot rule as the transmit array, with the same set of methods depending
        /// on every slot being filled.
        /// </summary>
        private CUsbReceive[] _UsbReceive = new CUsbReceive[8];
        /// <summary>
        /// Filled by SetLocationNodes and compared by GetLocalObject and SetLocalObject; it is
        /// serialized but, unlike the USB slots and serial port, is never searched for child
        /// objects.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// Gets ID 1 in SetDefaultValues and receives this object's location chain in
        /// SetLocationNodes.
        /// </summary>
        private CSerialPort _SerialPort = new CSerialPort();

        /// <summary>
        /// Child elements that FromXml did not recognise, kept so that ToXml can write them back
        /// and a load-save round trip does not drop them. FromXml clears the list before each load.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Attributes that FromXml did not recognise, written back by ToXml after the known
        /// attributes; also cleared at the start of every FromXml call.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate read by OnPropertyChanged. SetPayloadData and FromXml set it to false while they
        /// assign many properties and restore it to true on every exit path, including failures.
        /// </summary>
        private bool _SendNotification = true;
        #endregion
        #region Constructor
        /// <summary>
        /// Creates a fully usable object with all sixteen USB slots, the location id and the serial
        /// port populated.
        /// </summary>
        public CCP2USBExpanderDeviceProps()
        {
            // The string fields are given empty values before SetDefaultValues runs, so nothing
            // observes a null string while the defaults are being assigned.
            _CP2USBExpanderDeviceProps.Name = string.Empty;
            _CP2USBExpanderDeviceProps.SerialNumber = string.Empty;
            _CP2USBExpanderDeviceProps.PLinkDeviceTypeName = string.Empty;
            // Allocates any null slot and resets every child. Because SetDefaultValues is virtual,
            // an override in a derived class runs here before that class's own constructor body.
            this.SetDefaultValues();
        }
        /// <summary>
        /// Builds defaults first so every slot exists, then deep-copies the source through
        /// SetValues, which replaces each child with a new copy.
        /// </summary>
        public CCP2USBExpanderDeviceProps(CCP2USBExpanderDeviceProps cp2usbexpanderdeviceprops)
            : this()
        {
            this.SetValues(cp2usbexpanderdeviceprops);
        }
        /// <summary>
        /// Starts from defaults and then decodes the payload with isCopy false, so Name, ID,
        /// ModelID and LocationID are loaded too. The return value is discarded: a payload whose
        /// type is not 1135 leaves the object at its defaults, and a decoding failure leaves
        /// whatever fields were assigned before it.
        /// </summary>
        public CCP2USBExpanderDeviceProps(C1Packet.SPayload payload)
            : this()
        {
            this.SetPayloadData(payload, false);
        }
        /// <summary>
        /// Parses one payload out of the raw bytes and decodes it as the payload constructor does.
        /// </summary>
        public CCP2USBExpanderDeviceProps(Byte[] data)
            : this()
        {
            // Read offset for ByteArrayToPayload, passed by reference as SetPayloadData does with
            // its running offset; the advanced value is not used afterwards.
            UInt32 length = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref length);
            this.SetPayloadData(payload, false);
        }
        ~CCP2USBExpanderDeviceProps()
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Name is limited to 0..256 characters by IsValidName.
        /// </summary>
        public string Name
        {
            get
            {
                return _CP2USBExpanderDeviceProps.Name;
            }
            set
            {
                string tmpvalue = value;
                // A null or over-long value is ignored: the stored name stays as it was and no
                // PropertyChanged is raised. For example a 300-character string leaves the
                // previous name in place.
                if (IsValidName(tmpvalue))
                {
                    _CP2USBExpanderDeviceProps.Name = tmpvalue;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// SerialNumber is limited to 0..20 characters; a 21-character value is ignored without
        /// notification. The setter writes regardless of SerialNumber_ReadOnly.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return _CP2USBExpanderDeviceProps.SerialNumber;
            }
            set
            {
                string tmpvalue = value;
                if (IsValidSerialNumber(tmpvalue))
                {
                    _CP2USBExpanderDeviceProps.SerialNumber = tmpvalue;
                    OnPropertyChanged("SerialNumber");
                }
            }
        }
        /// <summary>
        /// Every uint value is accepted and stored, and PropertyChanged("ID") is raised on each
        /// assignment, even when the value is unchanged.
        /// </summary>
        public uint ID
        {
            get
            {
                return _CP2USBExpanderDeviceProps.ID;
            }
            set
            {
                uint tmpvalue = value;
                if (tmpvalue > UInt32.MaxValue)
                {
                    tmpvalue = UInt32.MaxValue;
                }
                if (tmpvalue < 0)
                {
                    tmpvalue = 0;
                }
                // The stored value only changes after validation passes, so the notification
                // always reports a value that is now in the field.
                if (IsValidID(tmpvalue))
                {
                    _CP2USBExpanderDeviceProps.ID = tmpvalue;
                    OnPropertyChanged("ID");
                }
            }
        }
        /// <summary>
        /// ModelID is capped at 4,000,000,000 rather than UInt32.MaxValue.
        /// </summary>
        public uint ModelID
        {
            get
            {
                return _CP2USBExpanderDeviceProps.ModelID;
            }
            set
            {
                uint tmpvalue = value;
                // Clamps instead of rejecting: setting 4,100,000,000 stores 4,000,000,000 and
                // still raises PropertyChanged("ModelID").
                if (tmpvalue > 4000000000)
                {
                    tmpvalue = 4000000000;
                }
                if (tmpvalue < 0)
                {
                    tmpvalue = 0;
                }
                if (IsValidModelID(tmpvalue))
                {
                    _CP2USBExpanderDeviceProps.ModelID = tmpvalue;
                    OnPropertyChanged("ModelID");
                }
            }
        }
        /// <summary>
        /// PLinkOrder is kept in 0..32.
        /// </summary>
        public byte PLinkOrder
        {
            get
            {
                return _CP2USBExpanderDeviceProps.PLinkOrder;
            }
            set
            {
                byte tmpvalue = value;
                // An out-of-range value is clamped, not dropped: assigning 40 stores 32. This also
                // applies to values decoded from a payload or read from XML, because those paths
                // go through this setter.
                if (tmpvalue > 32)
                {
                    tmpvalue = 32;
                }
                if (tmpvalue < 0)
                {
                    tmpvalue = 0;
                }
                if (IsValidPLinkOrder(tmpvalue))
                {
                    _CP2USBExpanderDeviceProps.PLinkOrder = tmpvalue;
                    OnPropertyChanged("PLinkOrder");
                }
            }
        }
        /// <summary>
        /// FWPLinkOrder follows the same 0..32 clamp as PLinkOrder, so 200 becomes 32.
        /// </summary>
        public byte FWPLinkOrder
        {
            get
            {
                return _CP2USBExpanderDeviceProps.FWPLinkOrder;
            }
            set
            {
                byte tmpvalue = value;
                if (tmpvalue > 32)
                {
                    tmpvalue = 32;
                }
                if (tmpvalue < 0)
                {
                    tmpvalue = 0;
                }
                if (IsValidFWPLinkOrder(tmpvalue))
                {
                    _CP2USBExpanderDeviceProps.FWPLinkOrder = tmpvalue;
                    OnPropertyChanged("FWPLinkOrder");
                }
            }
        }
        /// <summary>
        /// Limited to 0..256 characters like Name; a longer or null value is ignored and the old
        /// value and silence remain.
        /// </summary>
        public string PLinkDeviceTypeName
        {
            get
            {
                return _CP2USBExpanderDeviceProps.PLinkDeviceTypeName;
            }
            set
            {
                string tmpvalue = value;
                if (IsValidPLinkDeviceTypeName(tmpvalue))
                {
                    _CP2USBExpanderDeviceProps.PLinkDeviceTypeName = tmpvalue;
                    OnPropertyChanged("PLinkDeviceTypeName");
                }
            }
        }
        /// <summary>
        /// VirtualConnectorIndex is kept in 0..5000.
        /// </summary>
        public ushort VirtualConnectorIndex
        {
            get
            {
                return _CP2USBExpanderDeviceProps.VirtualConnectorIndex;
            }
            set
            {
                ushort tmpvalue = value;
                // Clamps to the upper bound: assigning 6000 stores 5000 and raises the
                // notification.
                if (tmpvalue > 5000)
                {
                    tmpvalue = 5000;
                }
                if (tmpvalue < 0)
                {
                    tmpvalue = 0;
                }
                if (IsValidVirtualConnectorIndex(tmpvalue))
                {
                    _CP2USBExpanderDeviceProps.VirtualConnectorIndex = tmpvalue;
                    OnPropertyChanged("VirtualConnectorIndex");
                }
            }
        }
        /// <summary>
        /// USB interface for the Expander device to transmit received Eth/RS-232 data on
        ///USB 
        /// </summary>
        public CUsbTransmit[] UsbTransmit
        {
            // Returns the live array, so element assignments through this getter, as SetValues and
            // SetPayloadData make, change this object directly.
            get
            {
                return _UsbTransmit;
            }
            // Allocates a new array of the current length and copies the given references into it,
            // so the elements are shared with the caller rather than cloned. Array.CopyTo throws
            // if the source is longer than eight, and a shorter source leaves the trailing slots
            // null.
            set
            {
                _UsbTransmit = new CUsbTransmit[_UsbTransmit.Length];
                value.CopyTo(_UsbTransmit, 0);
            }
        }
        /// <summary>
        /// Bounds-checked access: an index of 8 or more returns null instead of throwing, so
        /// callers must check the result.
        /// </summary>
        public CUsbTransmit GetUsbTransmit(UInt32 index)
        {
            CUsbTransmit usbtransmit = null;

            if ((index >= 0) && (index < 8))
            {
                usbtransmit = _UsbTransmit[index];
            }
            return usbtransmit;
        }
        /// <summary>
        /// Returns false and stores nothing for an index of 8 or more. Any value, null included, is
        /// stored as given; the slot is later called into by the serialization and equality code,
        /// which expects an object there.
        /// </summary>
        public bool SetUsbTransmit(UInt32 index, CUsbTransmit usbtransmit)
        {
            bool bSuccess = false;
            if ((index >= 0) && (index < 8))
            {
                _UsbTransmit[index] = usbtransmit;
                bSuccess = true;
            }
            return bSuccess;
        }
        /// <summary>
        /// USB interface for the Expander device to receive Eth/RS-232 data to pass on
        ///USB 
        /// </summary>
        public CUsbReceive[] UsbReceive
        {
            get
            {
                return _UsbReceive;
            }
            // Same copy rule as the transmit setter: a new eight-slot array receives the caller's
            // references, and a source longer than eight throws.
            set
            {
                _UsbReceive = new CUsbReceive[_UsbReceive.Length];
                value.CopyTo(_UsbReceive, 0);
            }
        }
        /// <summary>
        /// Returns null for an index of 8 or more rather than throwing.
        /// </summary>
        public CUsbReceive GetUsbReceive(UInt32 index)
        {
            CUsbReceive usbreceive = null;

            if ((index >= 0) && (index < 8))
            {
                usbreceive = _UsbReceive[index];
            }
            return usbreceive;
        }
        /// <summary>
        /// Stores the given receive object and returns true only for indices 0 to 7.
        /// </summary>
        public bool SetUsbReceive(UInt32 index, CUsbReceive usbreceive)
        {
            bool bSuccess = false;
            if ((index >= 0) && (index < 8))
            {
                _UsbReceive[index] = usbreceive;
                bSuccess = true;
            }
            return bSuccess;
        }
        /// <summary>
        /// The location chain that GetLocalObject and SetLocalObject compare against;
        /// SetLocationNodes rebuilds its nodes in place.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            // Stores the reference as given, so the caller and this object then share the same
            // location instance; SetValues instead assigns a fresh copy.
            set
            {
                _LocationID = value;
            }
        }
        /// <summary>
        /// COM Port of device
        /// </summary>
        public CSerialPort SerialPort
        {
            get
            {
                return _SerialPort;
            }
            // Stores the reference without copying, so the serial port is shared with the caller.
            set
            {
                _SerialPort = value;
            }
        }
        #endregion

		#region Property Attributes
		/// <summary>
		/// Maximim value of the field
		/// </summary>
        public static uint Name_Max
        {
            // Matches the 256-character limit that IsValidName enforces; this getter is metadata
            // and is not read by the validation code.
            get
            {
                return 256;
            }
        }
		/// <summary>
		/// Minimim value of the field
		/// </summary>
        public static uint Name_Min
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// SetDefaultValues does not read this default; it assigns its own empty string to Name.
        /// </summary>
        public static string Name_Default
        {
            get
            {
                return "1";
            }
        }
        public static uint Name_Increment
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Precision value of the field
		/// </summary>
        public static byte Name_Precision
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Indicateds if the field is read only
		/// </summary>
        public static bool Name_ReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Indicateds if the field is an array
        /// </summary>
        public static uint Name_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Contains the comment for the attribute
        /// </summary>
        public static string Name_Description
        {
            get
            {
                return @"Name is the user defined name that will be given to an object.";
            }
        }
        /// <summary>
        /// Property ids such as this one are the keys GetValue and SetValue switch on, so each of
        /// these values must stay equal to its case label there.
        /// </summary>
        public static uint Name_PropertyID
        {
            get
            {
                return 0;
            }
        }
		/// <summary>
		/// Maximim value of the field
		/// </summary>
        public static uint SerialNumber_Max
        {
            // Matches the 20-character limit in IsValidSerialNumber.
            get
            {
                return 20;
            }
        }
		/// <summary>
		/// Minimim value of the field
		/// </summary>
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
                return "0";
            }
        }
        public static uint SerialNumber_Increment
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Precision value of the field
		/// </summary>
        public static byte SerialNumber_Precision
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Indicateds if the field is read only
		/// </summary>
        public static bool SerialNumber_ReadOnly
        {
            // Descriptive only: the SerialNumber setter, SetPayloadData, FromXml and SetValue all
            // still write the field.
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Indicateds if the field is an array
        /// </summary>
        public static uint SerialNumber_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Contains the comment for the attribute
        /// </summary>
        public static string SerialNumber_Description
        {
            get
            {
                return @"SerialNumber returns the serial number of the object.";
            }
        }
        /// <summary>
        /// Key 108 selects SerialNumber in GetValue and SetValue.
        /// </summary>
        public static uint SerialNumber_PropertyID
        {
            get
            {
                return 108;
            }
        }
		/// <summary>
		/// Maximim value of the field
		/// </summary>
        public static uint ID_Max
        {
            // The full uint range, which is why the ID setter never clamps anything in practice.
            get
            {
                return UInt32.MaxValue;
            }
        }
		/// <summary>
		/// Minimim value of the field
		/// </summary>
        public static uint ID_Min
        {
            get
            {
                return 0;
            }
        }
        public static uint ID_Default
        {
            get
            {
                return 0;
            }
        }
        public static uint ID_Increment
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Precision value of the field
		/// </summary>
        public static byte ID_Precision
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Indicateds if the field is read only
		/// </summary>
        public static bool ID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Indicateds if the field is an array
        /// </summary>
        public static uint ID_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Contains the comment for the attribute
        /// </summary>
        public static string ID_Description
        {
            get
            {
                return @"ID is a value that will uniquely identify an object.";
            }
        }
        /// <summary>
        /// Key 154 selects ID in GetValue and SetValue.
        /// </summary>
        public static uint ID_PropertyID
        {
            get
            {
                return 154;
            }
        }
		/// <summary>
		/// Maximim value of the field
		/// </summary>
        public static uint ModelID_Max
        {
            // Same 4,000,000,000 bound that the ModelID setter clamps to and IsValidModelID
            // checks.
            get
            {
                return 4000000000;
            }
        }
		/// <summary>
		/// Minimim value of the field
		/// </summary>
        public static uint ModelID_Min
        {
            get
            {
                return 0;
            }
        }
        public static uint ModelID_Default
        {
            get
            {
                return 0;
            }
        }
        public static uint ModelID_Increment
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Precision value of the field
		/// </summary>
        public static byte ModelID_Precision
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Indicateds if the field is read only
		/// </summary>
        public static bool ModelID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Indicateds if the field is an array
        /// </summary>
        public static uint ModelID_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Contains the comment for the attribute
        /// </summary>
        public static string ModelID_Description
        {
            get
            {
                return @"ID of the parent object (logical component for example)";
            }
        }
        /// <summary>
        /// Key 232 selects ModelID in GetValue and SetValue.
        /// </summary>
        public static uint ModelID_PropertyID
        {
            get
            {
                return 232;
            }
        }
		/// <summary>
		/// Maximim value of the field
		/// </summary>
        public static byte PLinkOrder_Max
        {
            // The 32 here is the same bound the PLinkOrder setter and IsValidPLinkOrder use.
            get
            {
                return 32;
            }
        }
		/// <summary>
		/// Minimim value of the field
		/// </summary>
        public static byte PLinkOrder_Min
        {
            get
            {
                return 0;
            }
        }
        public static byte PLinkOrder_Default
        {
            get
            {
                return 0;
            }
        }
        public static byte PLinkOrder_Increment
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Precision value of the field
		/// </summary>
        public static byte PLinkOrder_Precision
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Indicateds if the field is read only
		/// </summary>
        public static bool PLinkOrder_ReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Indicateds if the field is an array
        /// </summary>
        public static uint PLinkOrder_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Contains the comment for the attribute
        /// </summary>
        public static string PLinkOrder_Description
        {
            get
            {
                return @"Physical index of the plink device (connection index)";
            }
        }
        /// <summary>
        /// Key 238 selects PLinkOrder in GetValue and SetValue.
        /// </summary>
        public static uint PLinkOrder_PropertyID
        {
            get
            {
                return 238;
            }
        }
		/// <summary>
		/// Maximim value of the field
		/// </summary>
        public static byte FWPLinkOrder_Max
        {
            // The FWPLinkOrder setter and validator use the same bound of 32.
            get
            {
                return 32;
            }
        }
		/// <summary>
		/// Minimim value of the field
		/// </summary>
        public static byte FWPLinkOrder_Min
        {
            get
            {
                return 0;
            }
        }
        public static byte FWPLinkOrder_Default
        {
            get
            {
                return 0;
            }
        }
        public static byte FWPLinkOrder_Increment
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Precision value of the field
		/// </summary>
        public static byte FWPLinkOrder_Precision
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Indicateds if the field is read only
		/// </summary>
        public static bool FWPLinkOrder_ReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Indicateds if the field is an array
        /// </summary>
        public static uint FWPLinkOrder_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Contains the comment for the attribute
        /// </summary>
        public static string FWPLinkOrder_Description
        {
            get
            {
                return @"Physical index of the plink device (connection index)";
            }
        }
        /// <summary>
        /// Key 66145 selects FWPLinkOrder in GetValue and SetValue.
        /// </summary>
        public static uint FWPLinkOrder_PropertyID
        {
            get
            {
                return 66145;
            }
        }
		/// <summary>
		/// Maximim value of the field
		/// </summary>
        public static uint PLinkDeviceTypeName_Max
        {
            // Matches the 256-character limit in IsValidPLinkDeviceTypeName.
            get
            {
                return 256;
            }
        }
		/// <summary>
		/// Minimim value of the field
		/// </summary>
        public static uint PLinkDeviceTypeName_Min
        {
            get
            {
                return 0;
            }
        }
        public static string PLinkDeviceTypeName_Default
        {
            get
            {
                return "0";
            }
        }
        public static uint PLinkDeviceTypeName_Increment
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Precision value of the field
		/// </summary>
        public static byte PLinkDeviceTypeName_Precision
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Indicateds if the field is read only
		/// </summary>
        public static bool PLinkDeviceTypeName_ReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Indicateds if the field is an array
        /// </summary>
        public static uint PLinkDeviceTypeName_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Contains the comment for the attribute
        /// </summary>
        public static string PLinkDeviceTypeName_Description
        {
            get
            {
                return @"Device type name";
            }
        }
        /// <summary>
        /// Key 66146 selects PLinkDeviceTypeName in GetValue and SetValue.
        /// </summary>
        public static uint PLinkDeviceTypeName_PropertyID
        {
            get
            {
                return 66146;
            }
        }
		/// <summary>
		/// Maximim value of the field
		/// </summary>
        public static ushort VirtualConnectorIndex_Max
        {
            // The same 5000 bound the VirtualConnectorIndex setter clamps to.
            get
            {
                return 5000;
            }
        }
		/// <summary>
		/// Minimim value of the field
		/// </summary>
        public static ushort VirtualConnectorIndex_Min
        {
            get
            {
                return 0;
            }
        }
        public static ushort VirtualConnectorIndex_Default
        {
            get
            {
                return 0;
            }
        }
        public static ushort VirtualConnectorIndex_Increment
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Precision value of the field
		/// </summary>
        public static byte VirtualConnectorIndex_Precision
        {
            get
            {
                return 1;
            }
        }
		/// <summary>
		/// Indicateds if the field is read only
		/// </summary>
        public static bool VirtualConnectorIndex_ReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Indicateds if the field is an array
        /// </summary>
        public static uint VirtualConnectorIndex_ArrayCount
        {
            get
            {
                return 0;
            }
        }
        /// <summary>
        /// Contains the comment for the attribute
        /// </summary>
        public static string VirtualConnectorIndex_Description
        {
            get
            {
                return @"Virtual Connector Index";
            }
        }
        /// <summary>
        /// Key 66151 selects VirtualConnectorIndex in GetValue and SetValue.
        /// </summary>
        public static uint VirtualConnectorIndex_PropertyID
        {
            get
            {
                return 66151;
            }
        }
		#endregion
		
        #region Methods
        /// <summary>
        /// Resets all settings through their setters, so PropertyChanged fires for each one when
        /// subscribers exist. Existing child objects are reused and reset rather than replaced,
        /// which keeps references held elsewhere valid. New objects are created only for empty
        /// slots.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.Name = "";
            this.SerialNumber = "";
            this.ID = 0;
            this.ModelID = 0;
            this.PLinkOrder = 0;
            this.FWPLinkOrder = 0;
            this.PLinkDeviceTypeName = "";
            this.VirtualConnectorIndex = 0;
            // The constructor relies on this null check: the slots start null, and this is where
            // every one of them first gets an object.
            if (_UsbTransmit[0] == null)
            {
                _UsbTransmit[0] = new CUsbTransmit();
            }
            _UsbTransmit[0].SetDefaultValues();
            // After resetting, each slot's ID is set to its array index, so transmit slot 3 ends
            // up with ID 3. SetLocationNodes later turns these IDs into the children's location
            // nodes.
            this.UsbTransmit[0].ID = 0;
            if (_UsbTransmit[1] == null)
            {
                _UsbTransmit[1] = new CUsbTransmit();
            }
            _UsbTransmit[1].SetDefaultValues();
            this.UsbTransmit[1].ID = 1;
            if (_UsbTransmit[2] == null)
            {
                _UsbTransmit[2] = new CUsbTransmit();
            }
            _UsbTransmit[2].SetDefaultValues();
            this.UsbTransmit[2].ID = 2;
            if (_UsbTransmit[3] == null)
            {
                _UsbTransmit[3] = new CUsbTransmit();
            }
            _UsbTransmit[3].SetDefaultValues();
            this.UsbTransmit[3].ID = 3;
            if (_UsbTransmit[4] == null)
            {
                _UsbTransmit[4] = new CUsbTransmit();
            }
            _UsbTransmit[4].SetDefaultValues();
            this.UsbTransmit[4].ID = 4;
            if (_UsbTransmit[5] == null)
            {
                _UsbTransmit[5] = new CUsbTransmit();
            }
            _UsbTransmit[5].SetDefaultValues();
            this.UsbTransmit[5].ID = 5;
            if (_UsbTransmit[6] == null)
            {
                _UsbTransmit[6] = new CUsbTransmit();
            }
            _UsbTransmit[6].SetDefaultValues();
            this.UsbTransmit[6].ID = 6;
            if (_UsbTransmit[7] == null)
            {
                _UsbTransmit[7] = new CUsbTransmit();
            }
            _UsbTransmit[7].SetDefaultValues();
            this.UsbTransmit[7].ID = 7;

            // Receive slots follow the same pattern, each given the ID of its index 0 to 7.
            if (_UsbReceive[0] == null)
            {
                _UsbReceive[0] = new CUsbReceive();
            }
            _UsbReceive[0].SetDefaultValues();
            this.UsbReceive[0].ID = 0;
            if (_UsbReceive[1] == null)
            {
                _UsbReceive[1] = new CUsbReceive();
            }
            _UsbReceive[1].SetDefaultValues();
            this.UsbReceive[1].ID = 1;
            if (_UsbReceive[2] == null)
            {
                _UsbReceive[2] = new CUsbReceive();
            }
            _UsbReceive[2].SetDefaultValues();
            this.UsbReceive[2].ID = 2;
            if (_UsbReceive[3] == null)
            {
                _UsbReceive[3] = new CUsbReceive();
            }
            _UsbReceive[3].SetDefaultValues();
            this.UsbReceive[3].ID = 3;
            if (_UsbReceive[4] == null)
            {
                _UsbReceive[4] = new CUsbReceive();
            }
            _UsbReceive[4].SetDefaultValues();
            this.UsbReceive[4].ID = 4;
            if (_UsbReceive[5] == null)
            {
                _UsbReceive[5] = new CUsbReceive();
            }
            _UsbReceive[5].SetDefaultValues();
            this.UsbReceive[5].ID = 5;
            if (_UsbReceive[6] == null)
            {
                _UsbReceive[6] = new CUsbReceive();
            }
            _UsbReceive[6].SetDefaultValues();
            this.UsbReceive[6].ID = 6;
            if (_UsbReceive[7] == null)
            {
                _UsbReceive[7] = new CUsbReceive();
            }
            _UsbReceive[7].SetDefaultValues();
            this.UsbReceive[7].ID = 7;
            // The location id is reset in place; SetLocationNodes must run again before
            // location-based lookups can match.
            this.LocationID.SetDefaultValues();
            this.SerialPort.SetDefaultValues();
            // The serial port gets ID 1 after its own reset, which would otherwise overwrite it.
            this.SerialPort.ID = 1;
        }
        /// <summary>
        /// Deep copy: scalars go through the setters, so they are validated, clamped and notified
        /// one by one, and every child is replaced by a new copy made with its copy constructor.
        /// Unlike SetPayloadData with isCopy true, this copies Name, ID, ModelID and LocationID as
        /// well. The source must be non-null and have all slots filled.
        /// </summary>
        public void SetValues(CCP2USBExpanderDeviceProps cp2usbexpanderdeviceprops)
        {
            this.Name = cp2usbexpanderdeviceprops.Name;
            this.SerialNumber = cp2usbexpanderdeviceprops.SerialNumber;
            this.ID = cp2usbexpanderdeviceprops.ID;
            this.ModelID = cp2usbexpanderdeviceprops.ModelID;
            this.PLinkOrder = cp2usbexpanderdeviceprops.PLinkOrder;
            this.FWPLinkOrder = cp2usbexpanderdeviceprops.FWPLinkOrder;
            this.PLinkDeviceTypeName = cp2usbexpanderdeviceprops.PLinkDeviceTypeName;
            this.VirtualConnectorIndex = cp2usbexpanderdeviceprops.VirtualConnectorIndex;
            // Writes into the live array returned by the getter, so the new copies replace the
            // existing slot objects; references previously obtained through GetUsbTransmit no
            // longer point at what this object holds.
            this.UsbTransmit[0] = new CUsbTransmit(cp2usbexpanderdeviceprops.UsbTransmit[0]);
            this.UsbTransmit[1] = new CUsbTransmit(cp2usbexpanderdeviceprops.UsbTransmit[1]);
            this.UsbTransmit[2] = new CUsbTransmit(cp2usbexpanderdeviceprops.UsbTransmit[2]);
            this.UsbTransmit[3] = new CUsbTransmit(cp2usbexpanderdeviceprops.UsbTransmit[3]);
            this.UsbTransmit[4] = new CUsbTransmit(cp2usbexpanderdeviceprops.UsbTransmit[4]);
            this.UsbTransmit[5] = new CUsbTransmit(cp2usbexpanderdeviceprops.UsbTransmit[5]);
            this.UsbTransmit[6] = new CUsbTransmit(cp2usbexpanderdeviceprops.UsbTransmit[6]);
            this.UsbTransmit[7] = new CUsbTransmit(cp2usbexpanderdeviceprops.UsbTransmit[7]);
            this.UsbReceive[0] = new CUsbReceive(cp2usbexpanderdeviceprops.UsbReceive[0]);
            this.UsbReceive[1] = new CUsbReceive(cp2usbexpanderdeviceprops.UsbReceive[1]);
            this.UsbReceive[2] = new CUsbReceive(cp2usbexpanderdeviceprops.UsbReceive[2]);
            this.UsbReceive[3] = new CUsbReceive(cp2usbexpanderdeviceprops.UsbReceive[3]);
            this.UsbReceive[4] = new CUsbReceive(cp2usbexpanderdeviceprops.UsbReceive[4]);
            this.UsbReceive[5] = new CUsbReceive(cp2usbexpanderdeviceprops.UsbReceive[5]);
            this.UsbReceive[6] = new CUsbReceive(cp2usbexpanderdeviceprops.UsbReceive[6]);
            this.UsbReceive[7] = new CUsbReceive(cp2usbexpanderdeviceprops.UsbReceive[7]);
            // A new location copy replaces the old one, so this object does not share location or
            // serial-port instances with the source afterwards.
            this.LocationID = new CLocationID(cp2usbexpanderdeviceprops.LocationID);
            this.SerialPort = new CSerialPort(cp2usbexpanderdeviceprops.SerialPort);
        }
        /// <summary>
        /// Value equality over the eight struct fields, all sixteen USB slots compared slot by slot
        /// with their own Equals, and the location id and serial port. The &amp;&amp; chain stops
        /// at the first difference. Any non-CCP2USBExpanderDeviceProps argument, null included,
        /// returns false at the first test.
        /// </summary>
        public override bool Equals(object other)
        {
            return ((other is CCP2USBExpanderDeviceProps) &&
                    (this._CP2USBExpanderDeviceProps.Name == ((CCP2USBExpanderDeviceProps)other)._CP2USBExpanderDeviceProps.Name)&&
                    (this._CP2USBExpanderDeviceProps.SerialNumber == ((CCP2USBExpanderDeviceProps)other)._CP2USBExpanderDeviceProps.SerialNumber)&&
                    (this._CP2USBExpanderDeviceProps.ID == ((CCP2USBExpanderDeviceProps)other)._CP2USBExpanderDeviceProps.ID)&&
                    (this._CP2USBExpanderDeviceProps.ModelID == ((CCP2USBExpanderDeviceProps)other)._CP2USBExpanderDeviceProps.ModelID)&&
                    (this._CP2USBExpanderDeviceProps.PLinkOrder == ((CCP2USBExpanderDeviceProps)other)._CP2USBExpanderDeviceProps.PLinkOrder)&&
                    (this._CP2USBExpanderDeviceProps.FWPLinkOrder == ((CCP2USBExpanderDeviceProps)other)._CP2USBExpanderDeviceProps.FWPLinkOrder)&&
                    (this._CP2USBExpanderDeviceProps.PLinkDeviceTypeName == ((CCP2USBExpanderDeviceProps)other)._CP2USBExpanderDeviceProps.PLinkDeviceTypeName)&&
                    (this._CP2USBExpanderDeviceProps.VirtualConnectorIndex == ((CCP2USBExpanderDeviceProps)other)._CP2USBExpanderDeviceProps.VirtualConnectorIndex)&&
                    (this._UsbTransmit[0].Equals(((CCP2USBExpanderDeviceProps)other).UsbTransmit[0]))&&
                    (this._UsbTransmit[1].Equals(((CCP2USBExpanderDeviceProps)other).UsbTransmit[1]))&&
                    (this._UsbTransmit[2].Equals(((CCP2USBExpanderDeviceProps)other).UsbTransmit[2]))&&
                    (this._UsbTransmit[3].Equals(((CCP2USBExpanderDeviceProps)other).UsbTransmit[3]))&&
                    (this._UsbTransmit[4].Equals(((CCP2USBExpanderDeviceProps)other).UsbTransmit[4]))&&
                    (this._UsbTransmit[5].Equals(((CCP2USBExpanderDeviceProps)other).UsbTransmit[5]))&&
                    (this._UsbTransmit[6].Equals(((CCP2USBExpanderDeviceProps)other).UsbTransmit[6]))&&
                    (this._UsbTransmit[7].Equals(((CCP2USBExpanderDeviceProps)other).UsbTransmit[7]))&&
                    (this._UsbReceive[0].Equals(((CCP2USBExpanderDeviceProps)other).UsbReceive[0]))&&
                    (this._UsbReceive[1].Equals(((CCP2USBExpanderDeviceProps)other).UsbReceive[1]))&&
                    (this._UsbReceive[2].Equals(((CCP2USBExpanderDeviceProps)other).UsbReceive[2]))&&
                    (this._UsbReceive[3].Equals(((CCP2USBExpanderDeviceProps)other).UsbReceive[3]))&&
                    (this._UsbReceive[4].Equals(((CCP2USBExpanderDeviceProps)other).UsbReceive[4]))&&
                    (this._UsbReceive[5].Equals(((CCP2USBExpanderDeviceProps)other).UsbReceive[5]))&&
                    (this._UsbReceive[6].Equals(((CCP2USBExpanderDeviceProps)other).UsbReceive[6]))&&
                    (this._UsbReceive[7].Equals(((CCP2USBExpanderDeviceProps)other).UsbReceive[7]))&&
                    (this._LocationID.Equals(((CCP2USBExpanderDeviceProps)other)._LocationID))&&
                    (this._SerialPort.Equals(((CCP2USBExpanderDeviceProps)other)._SerialPort)));
        }
        
        /// <summary>
        /// Uses only ID, which stays consistent with Equals because equal objects always share an
        /// ID; objects that differ only in other fields land in the same bucket.
        /// </summary>
        public override int GetHashCode()
        {
            return this._CP2USBExpanderDeviceProps.ID.GetHashCode();
        }

        /// <summary>
        /// Shows the Name, or falls back to object.ToString, which gives the full type name, when
        /// the Name is empty.
        /// </summary>
        public override string ToString()
        {
            string sSring = this.Name;
            if(sSring == string.Empty)
            {
                sSring = base.ToString();
            }
            return sSring;
        }

        /// <summary>
        /// Checks only the eight scalar fields against their validators; the USB slots, location id
        /// and serial port are not examined.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidName(this._CP2USBExpanderDeviceProps.Name) &&
                    IsValidSerialNumber(this._CP2USBExpanderDeviceProps.SerialNumber) &&
                    IsValidID(this._CP2USBExpanderDeviceProps.ID) &&
                    IsValidModelID(this._CP2USBExpanderDeviceProps.ModelID) &&
                    IsValidPLinkOrder(this._CP2USBExpanderDeviceProps.PLinkOrder) &&
                    IsValidFWPLinkOrder(this._CP2USBExpanderDeviceProps.FWPLinkOrder) &&
                    IsValidPLinkDeviceTypeName(this._CP2USBExpanderDeviceProps.PLinkDeviceTypeName) &&
                    IsValidVirtualConnectorIndex(this._CP2USBExpanderDeviceProps.VirtualConnectorIndex));
        }

        /// <summary>
        /// Serializes the object into a payload of type 1135. Each string and child is first built
        /// as its own sub-payload, the total size is summed, one body array is allocated, and the
        /// pieces are copied in at a running offset. The order is Name, SerialNumber, ID, ModelID,
        /// PLinkOrder, FWPLinkOrder, PLinkDeviceTypeName, VirtualConnectorIndex, transmit 0..7,
        /// receive 0..7, LocationID, SerialPort, and SetPayloadData reads in exactly this order.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool bSuccess = true;

            // Type 1135 is the tag SetPayloadData checks before decoding and SetLocationNodes
            // stamps on this object's location node.
            C1Packet.InitPayload(out payload, 1135, 9);
            try
            {
                // The strings are wrapped as sub-payloads so each carries its own length, which
                // lets SetPayloadData read them back with the same ByteArrayToPayload call it uses
                // for children.
                C1Packet.SPayload payloadname = C1Packet.CreateStringPayload(_CP2USBExpanderDeviceProps.Name);
                C1Packet.SPayload payloadserialnumber = C1Packet.CreateStringPayload(_CP2USBExpanderDeviceProps.SerialNumber);
                C1Packet.SPayload payloadplinkdevicetypename = C1Packet.CreateStringPayload(_CP2USBExpanderDeviceProps.PLinkDeviceTypeName);
                C1Packet.SPayload payloadUsbTransmit_0;
                // Every child must already exist here; a null slot throws, which the catch below
                // turns into a false result.
                _UsbTransmit[0].GetPayloadData(out payloadUsbTransmit_0);
                C1Packet.SPayload payloadUsbTransmit_1;
                _UsbTransmit[1].GetPayloadData(out payloadUsbTransmit_1);
                C1Packet.SPayload payloadUsbTransmit_2;
                _UsbTransmit[2].GetPayloadData(out payloadUsbTransmit_2);
                C1Packet.SPayload payloadUsbTransmit_3;
                _UsbTransmit[3].GetPayloadData(out payloadUsbTransmit_3);
                C1Packet.SPayload payloadUsbTransmit_4;
                _UsbTransmit[4].GetPayloadData(out payloadUsbTransmit_4);
                C1Packet.SPayload payloadUsbTransmit_5;
                _UsbTransmit[5].GetPayloadData(out payloadUsbTransmit_5);
                C1Packet.SPayload payloadUsbTransmit_6;
                _UsbTransmit[6].GetPayloadData(out payloadUsbTransmit_6);
                C1Packet.SPayload payloadUsbTransmit_7;
                _UsbTransmit[7].GetPayloadData(out payloadUsbTransmit_7);
                C1Packet.SPayload payloadUsbReceive_0;
                _UsbReceive[0].GetPayloadData(out payloadUsbReceive_0);
                C1Packet.SPayload payloadUsbReceive_1;
                _UsbReceive[1].GetPayloadData(out payloadUsbReceive_1);
                C1Packet.SPayload payloadUsbReceive_2;
                _UsbReceive[2].GetPayloadData(out payloadUsbReceive_2);
                C1Packet.SPayload payloadUsbReceive_3;
                _UsbReceive[3].GetPayloadData(out payloadUsbReceive_3);
                C1Packet.SPayload payloadUsbReceive_4;
                _UsbReceive[4].GetPayloadData(out payloadUsbReceive_4);
                C1Packet.SPayload payloadUsbReceive_5;
                _UsbReceive[5].GetPayloadData(out payloadUsbReceive_5);
                C1Packet.SPayload payloadUsbReceive_6;
                _UsbReceive[6].GetPayloadData(out payloadUsbReceive_6);
                C1Packet.SPayload payloadUsbReceive_7;
                _UsbReceive[7].GetPayloadData(out payloadUsbReceive_7);
                C1Packet.SPayload payloadLocationID;
                _LocationID.GetPayloadData(out payloadLocationID);
                C1Packet.SPayload payloadSerialPort;
                _SerialPort.GetPayloadData(out payloadSerialPort);
                
                UInt32 iIndex = 0;
                // The total is the sub-payload lengths plus twelve fixed bytes: 4 for ID, 4 for
                // ModelID, 1 each for the two link orders and 2 for VirtualConnectorIndex. For
                // example, sub-payloads of 10, 8 and 6 bytes for the three strings plus 400 bytes
                // of children give 10 + 8 + 6 + 400 + 12 = 436.
                UInt32 iSize = payloadname.Header.PayloadLength + payloadserialnumber.Header.PayloadLength + sizeof(UInt32) + sizeof(UInt32) + sizeof(byte) + sizeof(byte) + payloadplinkdevicetypename.Header.PayloadLength + sizeof(UInt16) + payloadUsbTransmit_0.Header.PayloadLength + payloadUsbTransmit_1.Header.PayloadLength + payloadUsbTransmit_2.Header.PayloadLength + payloadUsbTransmit_3.Header.PayloadLength + payloadUsbTransmit_4.Header.PayloadLength + payloadUsbTransmit_5.Header.PayloadLength + payloadUsbTransmit_6.Header.PayloadLength + payloadUsbTransmit_7.Header.PayloadLength + payloadUsbReceive_0.Header.PayloadLength + payloadUsbReceive_1.Header.PayloadLength + payloadUsbReceive_2.Header.PayloadLength + payloadUsbReceive_3.Header.PayloadLength + payloadUsbReceive_4.Header.PayloadLength + payloadUsbReceive_5.Header.PayloadLength + payloadUsbReceive_6.Header.PayloadLength + payloadUsbReceive_7.Header.PayloadLength + payloadLocationID.Header.PayloadLength + payloadSerialPort.Header.PayloadLength;
                // The body is sized exactly, so each offset advance below must add the same length
                // that was summed into iSize, or a later CopyTo runs past the end and throws.
                payload.Payload = new Byte[iSize];
                
                // The offset advances by Header.PayloadLength after each sub-payload, so the
                // layout assumes that length equals the number of bytes PayloadToByteArray writes.
                C1Packet.PayloadToByteArray(payloadname).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadname.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadserialnumber).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadserialnumber.Header.PayloadLength ;
                // BitConverter writes in the machine's byte order, and SetPayloadData reads back
                // with BitConverter in the same order.
                BitConverter.GetBytes(_CP2USBExpanderDeviceProps.ID).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + sizeof(UInt32);
                BitConverter.GetBytes(_CP2USBExpanderDeviceProps.ModelID).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + sizeof(UInt32);
                // The single-byte fields go in raw with a post-increment of the offset; the
                // setters' 0..32 range keeps them in a byte.
                payload.Payload[iIndex++] = _CP2USBExpanderDeviceProps.PLinkOrder;
                payload.Payload[iIndex++] = _CP2USBExpanderDeviceProps.FWPLinkOrder;
                C1Packet.PayloadToByteArray(payloadplinkdevicetypename).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadplinkdevicetypename.Header.PayloadLength ;
                // Two bytes for the ushort, matching the sizeof(UInt16) counted in iSize and the
                // ToUInt16 read in SetPayloadData.
                BitConverter.GetBytes(_CP2USBExpanderDeviceProps.VirtualConnectorIndex).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + sizeof(UInt16);
                // Children follow in fixed slot order, transmit 0 to 7 then receive 0 to 7, which
                // is the order SetPayloadData hands sub-payloads back to the slots.
                C1Packet.PayloadToByteArray(payloadUsbTransmit_0).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbTransmit_0.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbTransmit_1).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbTransmit_1.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbTransmit_2).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbTransmit_2.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbTransmit_3).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbTransmit_3.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbTransmit_4).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbTransmit_4.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbTransmit_5).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbTransmit_5.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbTransmit_6).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbTransmit_6.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbTransmit_7).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbTransmit_7.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbReceive_0).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbReceive_0.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbReceive_1).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbReceive_1.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbReceive_2).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbReceive_2.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbReceive_3).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbReceive_3.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbReceive_4).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbReceive_4.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbReceive_5).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbReceive_5.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbReceive_6).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbReceive_6.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadUsbReceive_7).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadUsbReceive_7.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadLocationID).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadLocationID.Header.PayloadLength ;
                C1Packet.PayloadToByteArray(payloadSerialPort).CopyTo(payload.Payload, iIndex);
                iIndex = iIndex + payloadSerialPort.Header.PayloadLength ;

                // Runs after the body is filled, so the header length is derived from the final
                // byte array.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception yields false; the out payload may then hold a partly filled body
                // and should not be sent.
                bSuccess = false;
            }
            return bSuccess;
        }

        /// <summary>
        /// Decodes a type-1135 payload by walking a running offset through the same order
        /// GetPayloadData wrote. Values go through the property setters, so they are clamped or
        /// ignored exactly as manual assignments would be. isCopy true skips assigning Name, ID,
        /// ModelID and LocationID while still stepping over their bytes, which keeps a copied
        /// object's identity and location. On failure, fields assigned before the error keep their
        /// new values.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool bSuccess = true;

            // A payload of any other type is rejected without touching the object.
            if (payload.Header.PayloadType == 1135)
            {
                try
                {
                    // With sendNotifications false, the per-property events are muted for the
                    // whole decode and replaced by one summary event at the end.
                    if (sendNotifications == false)
                    {
                        _SendNotification = false;
                    }

                    UInt32 iIndex = 0;
                    // Each call parses one sub-payload at iIndex and advances iIndex past it, so
                    // the calls must stay in the writer's order.
                    C1Packet.SPayload payloadname = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    // When copying, the name sub-payload is still parsed so the offset moves past
                    // it, but the value is not assigned.
                    if (isCopy == false)
                    {
                       this.Name = System.Text.Encoding.UTF8.GetString(payloadname.Payload);
                    }
                    C1Packet.SPayload payloadserialnumber = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    // The bytes are decoded as UTF-8; a decoded string longer than 20 characters
                    // is ignored by the setter, leaving the previous serial number.
                    this.SerialNumber = System.Text.Encoding.UTF8.GetString(payloadserialnumber.Payload);
                    if (isCopy == false)
                    {
                       // Reads four bytes at the current offset; a payload too short for them
                       // throws and the catch below returns false.
                       this.ID = BitConverter.ToUInt32(payload.Payload, (int)iIndex);
                    }
                    // The offset advances even when isCopy skips the assignment, otherwise every
                    // later field would be read from the wrong position.
                    iIndex = iIndex + sizeof(UInt32);
                    if (isCopy == false)
                    {
                       this.ModelID = BitConverter.ToUInt32(payload.Payload, (int)iIndex);
                    }
                    iIndex = iIndex + sizeof(UInt32);
                    // A wire value above 32 is clamped by the setter, so a byte of 50 is stored as
                    // 32.
                    this.PLinkOrder = payload.Payload[iIndex++];
                    this.FWPLinkOrder = payload.Payload[iIndex++];
                    // The type name is wrapped as a sub-payload, so ByteArrayToPayload both
                    // extracts it and moves the offset past its full length.
                    C1Packet.SPayload payloadplinkdevicetypename = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.PLinkDeviceTypeName = System.Text.Encoding.UTF8.GetString(payloadplinkdevicetypename.Payload);
                    // VirtualConnectorIndex sits directly after the type-name sub-payload; a value
                    // above 5000 is clamped by the setter.
                    this.VirtualConnectorIndex = BitConverter.ToUInt16(payload.Payload, (int)iIndex);
                    iIndex = iIndex + sizeof(UInt16);
                    // Each child decodes its own sub-payload and receives the same isCopy and
                    // sendNotifications choices, so muting and copy rules carry down the
                    // hierarchy.
                    C1Packet.SPayload payloadUsbTransmit_0 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbTransmit[0].SetPayloadData(payloadUsbTransmit_0, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbTransmit_1 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbTransmit[1].SetPayloadData(payloadUsbTransmit_1, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbTransmit_2 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbTransmit[2].SetPayloadData(payloadUsbTransmit_2, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbTransmit_3 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbTransmit[3].SetPayloadData(payloadUsbTransmit_3, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbTransmit_4 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbTransmit[4].SetPayloadData(payloadUsbTransmit_4, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbTransmit_5 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbTransmit[5].SetPayloadData(payloadUsbTransmit_5, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbTransmit_6 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbTransmit[6].SetPayloadData(payloadUsbTransmit_6, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbTransmit_7 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbTransmit[7].SetPayloadData(payloadUsbTransmit_7, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbReceive_0 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbReceive[0].SetPayloadData(payloadUsbReceive_0, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbReceive_1 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbReceive[1].SetPayloadData(payloadUsbReceive_1, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbReceive_2 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbReceive[2].SetPayloadData(payloadUsbReceive_2, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbReceive_3 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbReceive[3].SetPayloadData(payloadUsbReceive_3, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbReceive_4 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbReceive[4].SetPayloadData(payloadUsbReceive_4, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbReceive_5 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbReceive[5].SetPayloadData(payloadUsbReceive_5, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbReceive_6 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbReceive[6].SetPayloadData(payloadUsbReceive_6, isCopy, sendNotifications);
                    C1Packet.SPayload payloadUsbReceive_7 = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    this.UsbReceive[7].SetPayloadData(payloadUsbReceive_7, isCopy, sendNotifications);
                    // The location sub-payload is always parsed to keep the offset moving, but
                    // with isCopy true it is not applied, so the copy keeps its own position in
                    // the hierarchy.
                    C1Packet.SPayload payloadLocationID = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    if (isCopy == false)
                    {
                       this.LocationID.SetPayloadData(payloadLocationID, isCopy, sendNotifications);
                    }
                    C1Packet.SPayload payloadSerialPort = C1Packet.ByteArrayToPayload(payload.Payload, ref iIndex);
                    // The serial port is applied whatever isCopy says, which is the last field in
                    // the layout.
                    this.SerialPort.SetPayloadData(payloadSerialPort, isCopy, sendNotifications);
                    // The flag is restored before the summary event is raised; in the other order
                    // OnPropertyChanged would still see the gate closed and stay silent.
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("CP2USBExpanderDeviceProps");
                    }
                }
                catch
                {
                    // No summary event is raised on failure, but the gate is reopened so later
                    // property changes notify normally.
                    bSuccess = false;
                    if (sendNotifications == false)
                    {
                        _SendNotification = true;
                    }
                }
            }
            else
            {
                // Wrong payload type: the object stays unchanged.
                bSuccess = false;
            }
            return bSuccess;
        }
        /// <summary>
        /// Builds this object's location as the parent's node chain plus one node for itself, then
        /// hands that chain to every USB slot and the serial port so each appends its own node in
        /// turn. With addNode false the existing LocationID is kept and only pushed down. For
        /// example, parent nodes [A] and ID 5 give a chain [A, (5, 1135)] with Count 2, and
        /// transmit slot 3 then extends that chain with its own node.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {   
            if(addNode == true)
            { 
                // The node captures the current ID, so ID must be set before this runs; changing
                // ID later leaves the stored chain out of date.
                CIDNode node = new CIDNode();
                node.ObjectID = this.ID;
                node.Type = 1135;
                // A new array is built instead of appending to the caller's, so the parent's own
                // chain is not modified.
                CIDNode[] tmparray = new CIDNode[nodes.Length + 1];
                for (int i = 0; i < nodes.Length; i++)
                {
                    tmparray[i] = nodes[i];
                }
                tmparray[tmparray.Length - 1] = node;
                // Count and IDNode are set together so that GetLocalObject's loop, which runs to
                // Count and indexes IDNode, stays in bounds.
                LocationID.VersionNumber = 1;
                // Count is stored as a byte, so the chain length must fit in one byte.
                LocationID.Count = (byte)tmparray.Length;
                LocationID.IDNode = tmparray;
                C1Packet.SPayload locationIDPayload;
                // TotalSize is taken from a serialization of the location made after IDNode and
                // Count are set, so it reflects the new chain.
                LocationID.GetPayloadData(out locationIDPayload);
                LocationID.TotalSize = locationIDPayload.Header.PayloadLength;
            }
            // Every slot must be filled; a null slot throws here.
            foreach(CUsbTransmit usbtransmit in _UsbTransmit)
            {  
                usbtransmit.SetLocationNodes(LocationID.IDNode, true);
                
            }
            foreach(CUsbReceive usbreceive in _UsbReceive)
            {  
                usbreceive.SetLocationNodes(LocationID.IDNode, true);
                
            }
            // The location id itself has no children to update, so only the serial port remains.
            _SerialPort.SetLocationNodes(LocationID.IDNode, true);
        }
    
        /// <summary>
        /// If the value matchs the current location id then the local object is returned.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            // Prefix match on location chains: this object's nodes must equal the first nodes of
            // the query. An equal-length match returns this object; a longer query is passed on to
            // the children; a shorter one returns null. For example, with a local Count of 2, a
            // matching query of Count 2 returns this, a matching query of Count 3 searches the USB
            // slots and serial port, and a query of Count 1 returns null.
            object obj = null;
            //first check if LocalLocation is smaller or equal to current
            if (this.LocationID.Count <= locationid.Count)
            {
                //then cehck if all the IDNodes match up to LocalLocation Count
                    CLocationID cid = this.LocationID;
                    bool bIsEqual = true;
                    // Only the first Count nodes are compared, and the outer check guarantees the
                    // query has at least that many.
                    for (UInt16 i = 0; i < cid.Count; i++)
                    {
                        if (cid.IDNode[i].Equals(locationid.IDNode[i]) == false)
                        {
                            bIsEqual = false;
                            break;
                        }
                    }
                    if (bIsEqual == true)
                    {
                        // A longer query names something below this object, so the children are
                        // asked in fixed order and the first non-null answer wins.
                        if (locationid.Count > cid.Count)
                        {
                            obj = GetLocalObjectFromChild(locationid);
                        }
                        else
                        {
                            obj = this;
                        }
                    }
            }
            return obj;
        }
        /// <summary>
        /// If the value matchs the current location id then the local object is set.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            // Uses the same prefix rule as GetLocalObject. On an exact match the given object's
            // values are copied into this instance with SetValues instead of replacing it, so
            // existing references to this object stay valid. It returns false when the chains
            // differ or when an exact match receives an object of another type.
            bool bSuccess = false;

            //first check if LocalLocation is smaller or equal to current
            if (this.LocationID.Count <= locationid.Count)
            {
                //then cehck if all the IDNodes match up to LocalLocation Count
                CLocationID cid = this.LocationID;
                bool bIsEqual = true;
                for (UInt16 i = 0; i < cid.Count; i++)
                {
                    if (cid.IDNode[i] != locationid.IDNode[i])
                    {
                        bIsEqual = false;
                        break;
                    }
                }
                if (bIsEqual == true)
                {
                    // Deeper queries are forwarded to the children in the same order
                    // GetLocalObjectFromChild searches them.
                    if (locationid.Count > cid.Count)
                    {
                        bSuccess = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CCP2USBExpanderDeviceProps)
                    {
                        // SetValues deep-copies everything, Name, ID and LocationID included, so
                        // the target takes the source's identity and location.
                        this.SetValues(((CCP2USBExpanderDeviceProps)obj));
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }
        /// <summary>
        /// Gets the value for the data type object.
        /// </summary>
        /// <param name="locationid"> The location in the hieararchy to locate the object to set the value to</param>
        /// <param name="propertyid"> The property id within the object to get the value from</param>
        /// <returns> The value of the property id in the child object or the object itself if its a data type</returns>
        public virtual object GetValue(CLocationID locationid, uint propertyid)
        {
            // Finds the object at the location, then either reads one of this object's own fields
            // by property id, or passes the same location and property id on to the found child.
            // The result is boxed, so ID comes back as a uint in an object. It returns null when
            // no object matches the location or the property id is not one of the eight listed
            // here.
            object obj = null;
            //need to find the object that is the parent of the field value with the location id provided
            object objwithvalue = GetLocalObject(locationid);
            if (objwithvalue != null)
            {
                //handle everything that is a built in type first
                if (objwithvalue is CCP2USBExpanderDeviceProps)
                {
                    // The case labels are the values of the *_PropertyID getters above.
                    switch (propertyid)
                    {
                        case 0: obj = this.Name; break;
                        case 108: obj = this.SerialNumber; break;
                        case 154: obj = this.ID; break;
                        case 232: obj = this.ModelID; break;
                        case 238: obj = this.PLinkOrder; break;
                        case 66145: obj = this.FWPLinkOrder; break;
                        case 66146: obj = this.PLinkDeviceTypeName; break;
                        case 66151: obj = this.VirtualConnectorIndex; break;
                    }
                }
                else //check to see if its a structure or an array otherwise its an invalid property id
                {
                    // The call is bound at run time through dynamic, so the found object must
                    // expose a GetValue with this signature or a binder exception is thrown.
                    obj = ((dynamic)objwithvalue).GetValue(locationid, propertyid);
                }
            }
            return obj;
        }
        /// <summary>
        /// Sets the value for the data type object.
        /// </summary>
        /// <param name="locationid"> The location in the hieararchy to locate the object to set the value to</param>
        /// <param name="propertyid"> The property id within the object to set the value to</param>
        /// <param name="value"> The value to set</param>
        /// <returns> Indicates success or failure </returns>
        public virtual bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            // Resolves the target exactly as GetValue does. For this object's own fields, the
            // value is converted with Convert and written through the setter, so clamping and
            // validation apply: a value of 40 for property 238 stores 32. Conversion errors such
            // as an overflow from "-1" to uint are not caught here and reach the caller.
            bool bSuccess = false;

            //need to find the object that is the parent of the field value with the location id provided
            object objtoset = GetLocalObject(locationid);
            if (objtoset != null)
            {
                //handle everything that is a built in type first
                if (objtoset is CCP2USBExpanderDeviceProps)
                {
                    switch (propertyid)
                    {
                        // A Name longer than 256 characters is ignored by the setter, yet this
                        // path still reports success.
                        case 0: this.Name = Convert.ToString(value); break;
                        case 108: this.SerialNumber = Convert.ToString(value); break;
                        case 154: this.ID = Convert.ToUInt32(value); break;
                        case 232: this.ModelID = Convert.ToUInt32(value); break;
                        case 238: this.PLinkOrder = Convert.ToByte(value); break;
                        case 66145: this.FWPLinkOrder = Convert.ToByte(value); break;
                        case 66146: this.PLinkDeviceTypeName = Convert.ToString(value); break;
                        case 66151: this.VirtualConnectorIndex = Convert.ToUInt16(value); break;
                    }
                    // Success is reported whenever the location matched this object, including an
                    // unknown property id that matched no case.
                    bSuccess = true;
                }
                else //check to see if its a structure or an array otherwise its an invalid property id
                {
                    // Forwarded by run-time binding to the child's SetValue, whose result is
                    // returned unchanged.
                    bSuccess = ((dynamic)objtoset).SetValue(locationid, propertyid, value);
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Appends one element for this object to rootNode, holding the scalars as attributes, then
        /// each child as a nested element tagged with its slot index, then any unknown nodes kept
        /// from the last load. The element is only attached at the end, so a failing child leaves
        /// rootNode unchanged.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
        bool bSuccess = true;

        try
        {
        // An empty name gives "CP2USBExpanderDeviceProps"; a name of "Device" gives
        // "Device_CP2USBExpanderDeviceProps". FromXml accepts both the plain and the prefixed
        // forms for its own children.
        XElement tmpNode = new XElement(name == "" ? "CP2USBExpanderDeviceProps" : name + "_CP2USBExpanderDeviceProps");
        // XmlArrayIndex records the slot position, and FromXml on the parent uses that attribute
        // to choose the slot.
        tmpNode.SetAttributeValue("XmlArrayIndex", index);

        tmpNode.SetAttributeValue("Name", _CP2USBExpanderDeviceProps.Name);
        tmpNode.SetAttributeValue("SerialNumber", _CP2USBExpanderDeviceProps.SerialNumber);
        tmpNode.SetAttributeValue("ID", _CP2USBExpanderDeviceProps.ID);
        tmpNode.SetAttributeValue("ModelID", _CP2USBExpanderDeviceProps.ModelID);
        tmpNode.SetAttributeValue("PLinkOrder", _CP2USBExpanderDeviceProps.PLinkOrder);
        tmpNode.SetAttributeValue("FWPLinkOrder", _CP2USBExpanderDeviceProps.FWPLinkOrder);
        tmpNode.SetAttributeValue("PLinkDeviceTypeName", _CP2USBExpanderDeviceProps.PLinkDeviceTypeName);
        tmpNode.SetAttributeValue("VirtualConnectorIndex", _CP2USBExpanderDeviceProps.VirtualConnectorIndex);
        
        //Add the unknown attributes so they can be persisted.
        foreach(XAttribute attribute in _UnknownAttributes)
        {
            // Unknown attributes are written after the known ones, preserving whatever FromXml
            // could not interpret.
            tmpNode.SetAttributeValue(attribute.Name, attribute.Value);
        }
        // Each slot's index is passed on, so FromXml can put the element back into the same slot.
        bSuccess = this.UsbTransmit[0].ToXml(ref tmpNode, "UsbTransmit", 0);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbTransmit[1].ToXml(ref tmpNode, "UsbTransmit", 1);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbTransmit[2].ToXml(ref tmpNode, "UsbTransmit", 2);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbTransmit[3].ToXml(ref tmpNode, "UsbTransmit", 3);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbTransmit[4].ToXml(ref tmpNode, "UsbTransmit", 4);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbTransmit[5].ToXml(ref tmpNode, "UsbTransmit", 5);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbTransmit[6].ToXml(ref tmpNode, "UsbTransmit", 6);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbTransmit[7].ToXml(ref tmpNode, "UsbTransmit", 7);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbReceive[0].ToXml(ref tmpNode, "UsbReceive", 0);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbReceive[1].ToXml(ref tmpNode, "UsbReceive", 1);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbReceive[2].ToXml(ref tmpNode, "UsbReceive", 2);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbReceive[3].ToXml(ref tmpNode, "UsbReceive", 3);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbReceive[4].ToXml(ref tmpNode, "UsbReceive", 4);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbReceive[5].ToXml(ref tmpNode, "UsbReceive", 5);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbReceive[6].ToXml(ref tmpNode, "UsbReceive", 6);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.UsbReceive[7].ToXml(ref tmpNode, "UsbReceive", 7);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        // The location and serial port are single objects and always carry index 0.
        bSuccess = this.LocationID.ToXml(ref tmpNode, "LocationID", 0);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        bSuccess = this.SerialPort.ToXml(ref tmpNode, "SerialPort", 0);
        if (bSuccess == false)
        {
            return bSuccess;
        }
        //Add the unknown nodes so they can be persisted.
        foreach(XElement node in _UnknownNodes)
        {
             // Unknown elements go last. An XElement that already has a parent is copied by
             // XElement.Add, so the stored source elements are not moved out of the document they
             // came from.
             tmpNode.Add(node);
        }
        // Attaching the finished element last keeps rootNode free of half-written output when a
        // child fails.
        rootNode.Add(tmpNode);

        }
        catch
        {
        // An exception yields false; as with an early child failure, nothing has been added to
        // rootNode.
        bSuccess = false;
        }

        return (bSuccess);
        }

        /// <summary>
        /// Loads this object from its own element: attributes fill the scalars, child elements fill
        /// the slots chosen by their XmlArrayIndex, and anything unrecognised is kept for ToXml.
        /// With isCopy true, Name, ID and ModelID are skipped, while the location is still loaded.
        /// There is no catch, so conversion or lookup errors reach the caller, and the finally
        /// block reopens the notification gate on every exit.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
        bool bSuccess = true;
        UInt32 index = 0;
        // Unknowns from a previous load are cleared first, so they never pile up across repeated
        // loads.
        _UnknownAttributes.Clear();
        _UnknownNodes.Clear();

        // Mutes per-property events for the whole load; the finally block guarantees the gate
        // opens again even on an exception or early return.
        if (sendNotifications == false)
        {
           _SendNotification = false;
        }
        try
        {
        // Attributes can come in any order, since each is matched by local name.
        foreach (XAttribute attribute in rootNode.Attributes())
        {
        switch(attribute.Name.LocalName)
        {
        case "Name":
        // Skipping the assignment when copying keeps this object's own name.
        if (isCopy == false)
        {
           this.Name = Convert.ToString(attribute.Value);
        }
        break;
        case "SerialNumber":
        // Convert.ToString returns the text unchanged; the setter still ignores values longer than
        // 20 characters.
        this.SerialNumber = Convert.ToString(attribute.Value);
        break;
        case "ID":
        if (isCopy == false)
        {
           this.ID = Convert.ToUInt32(attribute.Value);
        }
        break;
        case "ModelID":
        if (isCopy == false)
        {
           this.ModelID = Convert.ToUInt32(attribute.Value);
        }
        break;
        case "PLinkOrder":
        this.PLinkOrder = Convert.ToByte(attribute.Value);
        break;
        case "FWPLinkOrder":
        this.FWPLinkOrder = Convert.ToByte(attribute.Value);
        break;
        case "PLinkDeviceTypeName":
        this.PLinkDeviceTypeName = Convert.ToString(attribute.Value);
        break;
        case "VirtualConnectorIndex":
        this.VirtualConnectorIndex = Convert.ToUInt16(attribute.Value);
        break;
        case "XmlArrayIndex":
        // The element's own index is read here but has no effect on this object's fields.
        index = Convert.ToUInt32(attribute.Value);
        break;
        default:
        // The XAttribute object itself is kept and its name and value are written back by ToXml.
        _UnknownAttributes.Add(attribute);
        break;
        }
        }
        foreach (XElement node in rootNode.Elements())
        {
        switch(node.Name.LocalName)
        {
        case "UsbTransmit":
        case "UsbTransmit_UsbTransmit":
        // The child's XmlArrayIndex picks the slot: "3" loads into UsbTransmit[3]. A missing
        // attribute makes FirstOrDefault return null and .Value throws, and a value of 8 or more
        // throws an index exception; neither is caught here.
        index = Convert.ToUInt32(node.Attributes("XmlArrayIndex").FirstOrDefault().Value);
        // The child loads into the existing slot object, so the slots must already be filled,
        // which the constructors ensure.
        bSuccess = this.UsbTransmit[index].FromXml(node, "", false) ;
        if(bSuccess == false)
        {
             return bSuccess;
        }
        break;
        case "UsbReceive":
        case "UsbReceive_UsbReceive":
        index = Convert.ToUInt32(node.Attributes("XmlArrayIndex").FirstOrDefault().Value);
        bSuccess = this.UsbReceive[index].FromXml(node, "", false) ;
        if(bSuccess == false)
        {
             return bSuccess;
        }
        break;
        case "LocationID":
        case "LocationID_LocationID":
        // The location is loaded even when isCopy is true, which differs from SetPayloadData.
        bSuccess = this.LocationID.FromXml(node, "", false) ;
        if(bSuccess == false)
        {
             return bSuccess;
        }
        break;
        case "SerialPort":
        case "SerialPort_SerialPort":
        bSuccess = this.SerialPort.FromXml(node, "", false) ;
        if(bSuccess == false)
        {
             return bSuccess;
        }
        break;
        default:
        // Any other child element is kept as-is for the next ToXml.
        _UnknownNodes.Add(node);
        break;
        }
        }
        // The gate is reopened before the summary event so that the event actually fires; the
        // finally block then sets the same value again harmlessly.
        if (sendNotifications == false)
        {
           _SendNotification = true;
           OnPropertyChanged("CP2USBExpanderDeviceProps");
        }

        return (bSuccess);
        }
        finally
        {
        // Runs on every exit: normal return, early return after a child failure, or an exception
        // from a conversion, so muting never outlives the call.
        if (sendNotifications == false)
        {
           _SendNotification = true;
        }
        }
        }
    
        /// <summary>
        /// Method checking to a value is between the max and min values
        /// </summary>
        protected bool IsValidName(string name)
        {
            // Accepts 0 to 256 characters and rejects null: a 256-character name is valid and a
            // 257-character one is not.
            bool bInValid = true;

            if ((name == null) ||
                (name.Length < 0) ||
                (name.Length > 256))
            {
                bInValid = false;
            }
            return bInValid;
        }
		/// <summary>
        /// Method checking to a value is between the max and min values
		/// </summary>
        protected bool IsValidSerialNumber(string serialnumber)
        {
            // Accepts 0 to 20 characters and rejects null; an empty serial number is valid.
            bool bInValid = true;

            if ((serialnumber == null) ||
                (serialnumber.Length < 0) ||
                (serialnumber.Length > 20))
            {
                bInValid = false;
            }
            return bInValid;
        }
		/// <summary>
        /// Method checking to a value is between the max and min values
		/// </summary>
        protected bool IsValidID(uint id)
        {
            // Every uint value passes, matching ID_Min and ID_Max.
            bool bInValid = true;

            if ((id < 0) ||
                (id > UInt32.MaxValue))
            {
                bInValid = false;
            }
            else if (((id % 1) != 0) && (id != UInt32.MaxValue))
            {
                bInValid = false;
            }
            return bInValid;
        }
		/// <summary>
        /// Method checking to a value is between the max and min values
		/// </summary>
        protected bool IsValidModelID(uint modelid)
        {
            // Accepts 0 to 4,000,000,000: 4,000,000,000 passes and 4,000,000,001 fails, though the
            // setter clamps before calling this.
            bool bInValid = true;

            if ((modelid < 0) ||
                (modelid > 4000000000))
            {
                bInValid = false;
            }
            else if (((modelid % 1) != 0) && (modelid != 4000000000))
            {
                bInValid = false;
            }
            return bInValid;
        }
		/// <summary>
        /// Method checking to a value is between the max and min values
		/// </summary>
        protected bool IsValidPLinkOrder(byte plinkorder)
        {
            // Accepts 0 to 32; 33 fails here, but the setter turns it into 32 first.
            bool bInValid = true;

            if ((plinkorder < 0) ||
                (plinkorder > 32))
            {
                bInValid = false;
            }
            else if (((plinkorder % 1) != 0) && (plinkorder != 32))
            {
                bInValid = false;
            }
            return bInValid;
        }
		/// <summary>
        /// Method checking to a value is between the max and min values
		/// </summary>
        protected bool IsValidFWPLinkOrder(byte fwplinkorder)
        {
            // Same 0 to 32 range as PLinkOrder.
            bool bInValid = true;

            if ((fwplinkorder < 0) ||
                (fwplinkorder > 32))
            {
                bInValid = false;
            }
            else if (((fwplinkorder % 1) != 0) && (fwplinkorder != 32))
            {
                bInValid = false;
            }
            return bInValid;
        }
		/// <summary>
        /// Method checking to a value is between the max and min values
		/// </summary>
        protected bool IsValidPLinkDeviceTypeName(string plinkdevicetypename)
        {
            // Accepts 0 to 256 characters and rejects null.
            bool bInValid = true;

            if ((plinkdevicetypename == null) ||
                (plinkdevicetypename.Length < 0) ||
                (plinkdevicetypename.Length > 256))
            {
                bInValid = false;
            }
            return bInValid;
        }
		/// <summary>
        /// Method checking to a value is between the max and min values
		/// </summary>
        protected bool IsValidVirtualConnectorIndex(ushort virtualconnectorindex)
        {
            // Accepts 0 to 5000; the setter's clamp means only IsValid can meet a value above
            // that.
            bool bInValid = true;

            if ((virtualconnectorindex < 0) ||
                (virtualconnectorindex > 5000))
            {
                bInValid = false;
            }
            else if (((virtualconnectorindex % 1) != 0) && (virtualconnectorindex != 5000))
            {
                bInValid = false;
            }
            return bInValid;
        }
        /// <summary>
        /// Compares the transmit slots pairwise with each element's Equals, stopping at the first
        /// mismatch.
        /// </summary>
        public bool UsbTransmitEquals(CUsbTransmit[] other)
        {
            bool bEquals = true;
            // An array of another length is unequal straight away, so an empty array or one of
            // seven elements returns false without comparing anything.
            if (_UsbTransmit.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                bEquals = _UsbTransmit[i].Equals(other[i]);
                if (bEquals == false)
                {
                   break;
                }
            }

            return bEquals;
        }
        /// <summary>
        /// Same pairwise, stop-at-first-mismatch comparison for the receive slots.
        /// </summary>
        public bool UsbReceiveEquals(CUsbReceive[] other)
        {
            bool bEquals = true;
            if (_UsbReceive.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                bEquals = _UsbReceive[i].Equals(other[i]);
                if (bEquals == false)
                {
                   break;
                }
            }

            return bEquals;
        }
        /// <summary>
        /// Delegates to the location's own Equals.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        /// <summary>
        /// Delegates to the serial port's own Equals.
        /// </summary>
        public bool SerialPortEquals(CSerialPort other)
        {
            return _SerialPort.Equals(other);
        }
		/// <summary>
		/// Gets the local value form the sub objects
		/// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            // Searches transmit slots 0 to 7, then receive slots 0 to 7, then the serial port, and
            // returns the first non-null result; the location id is not searched. A null slot
            // throws here.
            object obj = null;
            if (obj == null)
            {
                for (int i = 0; i < _UsbTransmit.Length; i++)
                {
                    obj = _UsbTransmit[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                for (int i = 0; i < _UsbReceive.Length; i++)
                {
                    obj = _UsbReceive[i].GetLocalObject(locationid);
                    if (obj != null)
                    {
                        break;
                    }
                }
            }
            if (obj == null)
            {
                // The serial port is only asked when no USB slot matched.
                obj = _SerialPort.GetLocalObject(locationid);
            }
            return obj;
        }
		/// <summary>
		/// Sets the local Object to the sub object in this CCP2USBExpanderDeviceProps
		/// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            // Offers the object to the children in the same order GetLocalObjectFromChild
            // searches, stopping at the first that reports success; returns false when none does.
            bool bSuccess = false;
            if (bSuccess == false)
            {
                for (int i = 0; i < _UsbTransmit.Length; i++)
                {
                    bSuccess = _UsbTransmit[i].SetLocalObject(locationid, obj);
                    if (bSuccess == true)
                    {
                        break;
                    }
                }
            }
            if (bSuccess == false)
            {
                for (int i = 0; i < _UsbReceive.Length; i++)
                {
                    bSuccess = _UsbReceive[i].SetLocalObject(locationid, obj);
                    if (bSuccess == true)
                    {
                        break;
                    }
                }
            }
            if (bSuccess == false)
            {
                bSuccess = _SerialPort.SetLocalObject(locationid, obj);
            }
            return bSuccess;
        }

        #endregion


        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised per property by the setters, or once with the name "CP2USBExpanderDeviceProps"
        /// after a muted bulk load.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string name)
        {
            // Fires only when there are subscribers and the gate is open; while SetPayloadData or
            // FromXml run with sendNotifications false, every setter call ends here silently.
            if ((PropertyChanged != null) && (_SendNotification == true))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
       
    }
}

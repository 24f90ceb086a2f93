#region USING DIRECTIVES

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

#endregion // USING DIRECTIVES

namespace IxteLix
{
    /// <summary>
    /// A generic class for all the devices that appear in the tree of virtual devices. This class will represent all VTable devices.
    /// </summary>
    public class CVTableDevice : IVTableDevice, INotifyPropertyChanged
    {
        #region FIELDS
        
        /// <summary>
		/// The internal structure that holds all the properties of this object.
        /// </summary>
        private SVTableDevice _VTableDevice;
        /// <summary>
		/// IDNode is a structure that contains three fields: ID (name), parameter ID and location ID. IDNode identifies an object in a unique way, so every object has a unique IDNode so that software can identify objects and exchange messages about them.
        /// </summary>
        private CIDNode _IDNode = new CIDNode();
        /// <summary>
		/// DanteCardInfo holds information about the two dante cards.
        /// </summary>
        private CDanteCardInfo[] _DanteCardInfo = new CDanteCardInfo[2];

        /// <summary>
        /// Send property changed notification
        /// </summary>
        private bool _SendNotification = true;

        #endregion // FIELDS

        #region CONSTRUCTORS

        /// <summary>
        /// CVTableDevice constructor.
        /// </summary>
        public CVTableDevice()
        {
            //Init fields
            _VTableDevice.Name = string.Empty;
            // SetDefaultValues is virtual, so an override might not assign these strings. Starting
            // them empty keeps them non-null either way. Equals and GetPayloadData read the fields
            // directly.
            _VTableDevice.IPAddress = string.Empty;
            _VTableDevice.SerialNumber = string.Empty;
            _VTableDevice.MacAddress = string.Empty;
            _VTableDevice.VirtualDID = string.Empty;
            // Both card slots must exist before SetDefaultValues runs, because it calls
            // SetDefaultValues on each one. Equals and GetPayloadData also dereference both slots
            // without a null check.
            _DanteCardInfo[0] = new CDanteCardInfo();
            _DanteCardInfo[1] = new CDanteCardInfo();
            // This is a virtual call from the constructor, so a derived override runs before the
            // derived constructor body. The setters raise PropertyChanged here, but no handler can
            // be attached yet.
            SetDefaultValues();
        }

        /// <summary>
        /// CVTableDevice constructor
        /// </summary>
        /// <param name="vtabledevice">VTableDevice object</param>
        public CVTableDevice(CVTableDevice vtabledevice) : this()
        {
            // this() runs first, so every field already holds its default before the source values
            // are copied over it.
            SetValues(vtabledevice);
        }

        /// <summary>
        /// CVTableDevice destructor
        /// </summary>
        ~CVTableDevice()
        {
        }

        #endregion // CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Name is the user defined name that will be given to an object.
        /// </summary>
        public string Name
        {
            get { return _VTableDevice.Name; }
            set 
            {
                // Invalid input is dropped silently: a null value or one over 256 characters
                // leaves the old name in place and raises no event. A valid value raises the event
                // even when it equals the current name.
                string newValue = value;
                
                if (IsValidName(newValue))
                {
                    _VTableDevice.Name = newValue;
                
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// The format will be 192.169.0.101.
        /// </summary>
        public string IPAddress
        {
            get { return _VTableDevice.IPAddress; }
            set 
            {
                string newValue = value;
                
                // A null address or one longer than 20 characters is ignored, and the previous
                // address stays in place.
                if (IsValidIPAddress(newValue))
                {
                    _VTableDevice.IPAddress = newValue;
                
                    OnPropertyChanged("IPAddress");
                }
            }
        }
        /// <summary>
        /// SerialNumber returns the serial number of the object.
        /// </summary>
        public string SerialNumber
        {
            get { return _VTableDevice.SerialNumber; }
            set 
            {
                string newValue = value;
                
                // SerialNumber_ReadOnly is true, yet this setter never consults it. Payload
                // parsing and SetValues both write through here. A null value or one over 20
                // characters is ignored.
                if (IsValidSerialNumber(newValue))
                {
                    _VTableDevice.SerialNumber = newValue;
                
                    OnPropertyChanged("SerialNumber");
                }
            }
        }
        /// <summary>
        /// MacAddress will hold the Mac address of the ethernet port of the device.
        /// </summary>
        public string MacAddress
        {
            get { return _VTableDevice.MacAddress; }
            set 
            {
                string newValue = value;
                
                // A null value or one longer than 20 characters is ignored.
                if (IsValidMacAddress(newValue))
                {
                    _VTableDevice.MacAddress = newValue;
                
                    OnPropertyChanged("MacAddress");
                }
            }
        }
        /// <summary>
        /// GLinkOrder is the order of a VTable device in which it appears in a system stack.
        /// </summary>
        public byte GLinkOrder
        {
            get { return _VTableDevice.GLinkOrder; }
            set 
            {
                byte newValue = value;
                
                // A byte cannot exceed 255, so only the lower clamp changes anything: 0 becomes 1.
                // After this step the value always lies in 1..255.
                if (newValue > 255)
                    newValue = 255;
                if (newValue < 1)
                    newValue = 1;
                
                // After the clamping, validation always passes, so every assignment stores a value
                // and raises the event.
                if (IsValidGLinkOrder(newValue))
                {
                    _VTableDevice.GLinkOrder = newValue;
                
                    OnPropertyChanged("GLinkOrder");
                }
            }
        }
        /// <summary>
        /// Enumeration
        /// </summary>
        public ushort DeviceType
        {
            get { return _VTableDevice.DeviceType; }
            set 
            {
                ushort newValue = value;
                
                // Every ushort is already within 0..65535, so the clamps and the validation accept
                // all values.
                if (newValue > 65535)
                    newValue = 65535;
                if (newValue < 0)
                    newValue = 0;
                
                if (IsValidDeviceType(newValue))
                {
                    _VTableDevice.DeviceType = newValue;
                
                    OnPropertyChanged("DeviceType");
                }
            }
        }
        /// <summary>
        /// NumberBeamFormers is the number of BeamForming Microphones connected to this device.
        /// </summary>
        public byte NumberBeamFormers
        {
            get { return _VTableDevice.NumberBeamFormers; }
            set 
            {
                byte newValue = value;
                
                // Counts above 6 are clamped, not rejected. For example, 9 is stored as 6 and
                // still raises the event.
                if (newValue > 6)
                    newValue = 6;
                if (newValue < 0)
                    newValue = 0;
                
                if (IsValidNumberBeamFormers(newValue))
                {
                    _VTableDevice.NumberBeamFormers = newValue;
                
                    OnPropertyChanged("NumberBeamFormers");
                }
            }
        }
        /// <summary>
        /// NumberCobraNets is the number of CobraNet breakout boxes connected to this device.
        /// </summary>
        public byte NumberCobraNets
        {
            get { return _VTableDevice.NumberCobraNets; }
            set 
            {
                byte newValue = value;
                
                // Counts above 6 are stored as 6.
                if (newValue > 6)
                    newValue = 6;
                if (newValue < 0)
                    newValue = 0;
                
                if (IsValidNumberCobraNets(newValue))
                {
                    _VTableDevice.NumberCobraNets = newValue;
                
                    OnPropertyChanged("NumberCobraNets");
                }
            }
        }
        /// <summary>
        /// NumberAVBs is the number of AVB breakout boxes connected to this device.
        /// </summary>
        public byte NumberAVBs
        {
            get { return _VTableDevice.NumberAVBs; }
            set 
            {
                byte newValue = value;
                
                // Counts above 6 are stored as 6.
                if (newValue > 6)
                    newValue = 6;
                if (newValue < 0)
                    newValue = 0;
                
                if (IsValidNumberAVBs(newValue))
                {
                    _VTableDevice.NumberAVBs = newValue;
                
                    OnPropertyChanged("NumberAVBs");
                }
            }
        }
        /// <summary>
        /// VirtualDID is the ID that is set so the discovery can show this value.
        /// </summary>
        public string VirtualDID
        {
            get { return _VTableDevice.VirtualDID; }
            set 
            {
                string newValue = value;
                
                // The limit here is 11 characters, tighter than the other strings. A longer or
                // null value is ignored.
                if (IsValidVirtualDID(newValue))
                {
                    _VTableDevice.VirtualDID = newValue;
                
                    OnPropertyChanged("VirtualDID");
                }
            }
        }
        /// <summary>
        /// IDNode is a structure that contains three fields: ID (name), parameter ID and location ID. IDNode identifies an object in a unique way, so every object has a unique IDNode so that software can identify objects and exchange messages about them.
        /// </summary>
        public CIDNode IDNode
        {
            get { return _IDNode; }
            // The reference is stored as given, with no copy and no change event. SetValues passes
            // in a fresh CIDNode, so it does not share the source's node.
            set { _IDNode = value; }
        }
        /// <summary>
        /// DanteCardInfo holds information about the two dante cards.
        /// </summary>
        public CDanteCardInfo[] DanteCardInfo
        {
            get { return _DanteCardInfo; }
            set 
            {
                // The new array takes the current length, which is 2. It is assigned before the
                // copy, so if CopyTo throws, the field already holds an array of nulls.
                _DanteCardInfo = new CDanteCardInfo[_DanteCardInfo.Length];
                // This is a shallow copy, so the card objects stay shared with the caller's array.
                // A longer source array throws. A shorter one leaves the trailing slots null.
                value.CopyTo(_DanteCardInfo, 0);
            }
        }

        #endregion // PROPERTIES
        #region METHODS

        /// <summary>
        /// Gets the dante card info at the specified array index.
        /// </summary>
        /// <param name="index">Index of the dante card info to get</param>
        /// <returns>Dante card info class or null if not found</returns>
        public CDanteCardInfo GetDanteCardInfo(uint index)
        {
            // index is unsigned, so the lower bound always holds. Only 0 and 1 return a card; any
            // other index returns null.
            CDanteCardInfo dantecardinfo = null;
            //Range check
            if (index >= 0 && index < 2)
            {
                dantecardinfo = _DanteCardInfo[index];
            }

            return dantecardinfo;
        }
        /// <summary>
        /// Gets the dante card info at the specified array index.
        /// </summary>
        /// <param name="index">Index of the dante card info to get</param>
        /// <param name="dantecardinfo">Dante card info class to set</param>
        /// <returns>True if set successful</returns>
        public bool SetDanteCardInfo(uint index, CDanteCardInfo dantecardinfo)
        {
            bool rtn = false;
            //Range check
            if (index >= 0 && index < 2)
            {
                // The reference is stored as given, null included, and no event is raised.
                // SetDefaultValues is the only shown path that replaces a null slot.
                _DanteCardInfo[index] = dantecardinfo;
                rtn = true;
            }

            return rtn;
        }
        #endregion // METHODS

        #region PROPERTY RANGES

        /// <summary>
        /// Max Name
        /// </summary>
        public static uint Name_Max
        {
            // This matches the 256-character limit in IsValidName.
            get { return 256; }
        }
        /// <summary>
        /// Min Name
        /// </summary>
        public static uint Name_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// Name Default value
        /// </summary>
        public static uint Name_Default
        {
            get { return 1; }
        }
        /// <summary>
        /// Name Increment value
        /// </summary>
        public static uint Name_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// Name Precision value
        /// </summary>
        public static byte Name_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// Name_ReadOnly value
        /// </summary>
        public static bool Name_ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// Name_ArrayCount value
        /// </summary>
        public static uint Name_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// Name description
        /// </summary>
        public static string Name_Description
        {
            get { return "Name is the user defined name that will be given to an object."; }
        }
        /// <summary>
        /// Name PropertyID value
        /// </summary>
        public static uint Name_PropertyID
        {
            get{ return 0; }
        }

        /// <summary>
        /// Max IPAddress
        /// </summary>
        public static uint IPAddress_Max
        {
            // This matches the 20-character limit in IsValidIPAddress.
            get { return 20; }
        }
        /// <summary>
        /// Min IPAddress
        /// </summary>
        public static uint IPAddress_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// IPAddress Default value
        /// </summary>
        public static uint IPAddress_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// IPAddress Increment value
        /// </summary>
        public static uint IPAddress_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// IPAddress Precision value
        /// </summary>
        public static byte IPAddress_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// IPAddress_ReadOnly value
        /// </summary>
        public static bool IPAddress_ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// IPAddress_ArrayCount value
        /// </summary>
        public static uint IPAddress_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// IPAddress description
        /// </summary>
        public static string IPAddress_Description
        {
            get { return "The format will be 192.169.0.101."; }
        }
        /// <summary>
        /// IPAddress PropertyID value
        /// </summary>
        public static uint IPAddress_PropertyID
        {
            get{ return 36; }
        }

        /// <summary>
        /// Max SerialNumber
        /// </summary>
        public static uint SerialNumber_Max
        {
            // This matches the 20-character limit in IsValidSerialNumber.
            get { return 20; }
        }
        /// <summary>
        /// Min SerialNumber
        /// </summary>
        public static uint SerialNumber_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// SerialNumber Default value
        /// </summary>
        public static uint SerialNumber_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// SerialNumber Increment value
        /// </summary>
        public static uint SerialNumber_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// SerialNumber Precision value
        /// </summary>
        public static byte SerialNumber_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// SerialNumber_ReadOnly value
        /// </summary>
        public static bool SerialNumber_ReadOnly
        {
            // This is descriptive metadata only; the SerialNumber setter still accepts writes.
            get { return true; }
        }
        /// <summary>
        /// SerialNumber_ArrayCount value
        /// </summary>
        public static uint SerialNumber_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// SerialNumber description
        /// </summary>
        public static string SerialNumber_Description
        {
            get { return "SerialNumber returns the serial number of the object."; }
        }
        /// <summary>
        /// SerialNumber PropertyID value
        /// </summary>
        public static uint SerialNumber_PropertyID
        {
            get{ return 108; }
        }

        /// <summary>
        /// Max MacAddress
        /// </summary>
        public static uint MacAddress_Max
        {
            // This matches the 20-character limit in IsValidMacAddress.
            get { return 20; }
        }
        /// <summary>
        /// Min MacAddress
        /// </summary>
        public static uint MacAddress_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// MacAddress Default value
        /// </summary>
        public static uint MacAddress_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// MacAddress Increment value
        /// </summary>
        public static uint MacAddress_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// MacAddress Precision value
        /// </summary>
        public static byte MacAddress_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// MacAddress_ReadOnly value
        /// </summary>
        public static bool MacAddress_ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// MacAddress_ArrayCount value
        /// </summary>
        public static uint MacAddress_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// MacAddress description
        /// </summary>
        public static string MacAddress_Description
        {
            get { return "MacAddress will hold the Mac address of the ethernet port of the device."; }
        }
        /// <summary>
        /// MacAddress PropertyID value
        /// </summary>
        public static uint MacAddress_PropertyID
        {
            get{ return 118; }
        }

        /// <summary>
        /// Max GLinkOrder
        /// </summary>
        public static byte GLinkOrder_Max
        {
            // Min and Max here match the clamp and the range check in the GLinkOrder setter.
            get { return 255; }
        }
        /// <summary>
        /// Min GLinkOrder
        /// </summary>
        public static byte GLinkOrder_Min
        {
            get { return 1; }
        }
        /// <summary>
        /// GLinkOrder Default value
        /// </summary>
        public static byte GLinkOrder_Default
        {
            get { return 1; }
        }
        /// <summary>
        /// GLinkOrder Increment value
        /// </summary>
        public static byte GLinkOrder_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// GLinkOrder Precision value
        /// </summary>
        public static byte GLinkOrder_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// GLinkOrder_ReadOnly value
        /// </summary>
        public static bool GLinkOrder_ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// GLinkOrder_ArrayCount value
        /// </summary>
        public static uint GLinkOrder_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// GLinkOrder description
        /// </summary>
        public static string GLinkOrder_Description
        {
            get { return "GLinkOrder is the order of a VTable device in which it appears in a system stack."; }
        }
        /// <summary>
        /// GLinkOrder PropertyID value
        /// </summary>
        public static uint GLinkOrder_PropertyID
        {
            get{ return 65716; }
        }

        /// <summary>
        /// Max DeviceType
        /// </summary>
        public static ushort DeviceType_Max
        {
            get { return 65535; }
        }
        /// <summary>
        /// Min DeviceType
        /// </summary>
        public static ushort DeviceType_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// DeviceType Default value
        /// </summary>
        public static ushort DeviceType_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// DeviceType Increment value
        /// </summary>
        public static ushort DeviceType_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// DeviceType Precision value
        /// </summary>
        public static byte DeviceType_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// DeviceType_ReadOnly value
        /// </summary>
        public static bool DeviceType_ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// DeviceType_ArrayCount value
        /// </summary>
        public static uint DeviceType_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// DeviceType description
        /// </summary>
        public static string DeviceType_Description
        {
            get { return "Enumeration"; }
        }
        /// <summary>
        /// DeviceType PropertyID value
        /// </summary>
        public static uint DeviceType_PropertyID
        {
            get{ return 65717; }
        }

        /// <summary>
        /// Max NumberBeamFormers
        /// </summary>
        public static byte NumberBeamFormers_Max
        {
            // The value 6 is also hard-coded in the setter clamp and in IsValidNumberBeamFormers.
            // Change all three together.
            get { return 6; }
        }
        /// <summary>
        /// Min NumberBeamFormers
        /// </summary>
        public static byte NumberBeamFormers_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// NumberBeamFormers Default value
        /// </summary>
        public static byte NumberBeamFormers_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// NumberBeamFormers Increment value
        /// </summary>
        public static byte NumberBeamFormers_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// NumberBeamFormers Precision value
        /// </summary>
        public static byte NumberBeamFormers_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// NumberBeamFormers_ReadOnly value
        /// </summary>
        public static bool NumberBeamFormers_ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// NumberBeamFormers_ArrayCount value
        /// </summary>
        public static uint NumberBeamFormers_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// NumberBeamFormers description
        /// </summary>
        public static string NumberBeamFormers_Description
        {
            get { return "NumberBeamFormers is the number of BeamForming Microphones connected to this device."; }
        }
        /// <summary>
        /// NumberBeamFormers PropertyID value
        /// </summary>
        public static uint NumberBeamFormers_PropertyID
        {
            get{ return 65718; }
        }

        /// <summary>
        /// Max NumberCobraNets
        /// </summary>
        public static byte NumberCobraNets_Max
        {
            // The value 6 is also hard-coded in the NumberCobraNets setter and its validator.
            get { return 6; }
        }
        /// <summary>
        /// Min NumberCobraNets
        /// </summary>
        public static byte NumberCobraNets_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// NumberCobraNets Default value
        /// </summary>
        public static byte NumberCobraNets_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// NumberCobraNets Increment value
        /// </summary>
        public static byte NumberCobraNets_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// NumberCobraNets Precision value
        /// </summary>
        public static byte NumberCobraNets_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// NumberCobraNets_ReadOnly value
        /// </summary>
        public static bool NumberCobraNets_ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// NumberCobraNets_ArrayCount value
        /// </summary>
        public static uint NumberCobraNets_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// NumberCobraNets description
        /// </summary>
        public static string NumberCobraNets_Description
        {
            get { return "NumberCobraNets is the number of CobraNet breakout boxes connected to this device."; }
        }
        /// <summary>
        /// NumberCobraNets PropertyID value
        /// </summary>
        public static uint NumberCobraNets_PropertyID
        {
            get{ return 65719; }
        }

        /// <summary>
        /// Max NumberAVBs
        /// </summary>
        public static byte NumberAVBs_Max
        {
            // The value 6 is also hard-coded in the NumberAVBs setter and its validator.
            get { return 6; }
        }
        /// <summary>
        /// Min NumberAVBs
        /// </summary>
        public static byte NumberAVBs_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// NumberAVBs Default value
        /// </summary>
        public static byte NumberAVBs_Default
        {
            get { return 0; }
        }
        /// <summary>
        /// NumberAVBs Increment value
        /// </summary>
        public static byte NumberAVBs_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// NumberAVBs Precision value
        /// </summary>
        public static byte NumberAVBs_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// NumberAVBs_ReadOnly value
        /// </summary>
        public static bool NumberAVBs_ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// NumberAVBs_ArrayCount value
        /// </summary>
        public static uint NumberAVBs_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// NumberAVBs description
        /// </summary>
        public static string NumberAVBs_Description
        {
            get { return "NumberAVBs is the number of AVB breakout boxes connected to this device."; }
        }
        /// <summary>
        /// NumberAVBs PropertyID value
        /// </summary>
        public static uint NumberAVBs_PropertyID
        {
            get{ return 65720; }
        }

        /// <summary>
        /// Max VirtualDID
        /// </summary>
        public static uint VirtualDID_Max
        {
            // This matches the 11-character limit in IsValidVirtualDID.
            get { return 11; }
        }
        /// <summary>
        /// Min VirtualDID
        /// </summary>
        public static uint VirtualDID_Min
        {
            get { return 0; }
        }
        /// <summary>
        /// VirtualDID Default value
        /// </summary>
        public static uint VirtualDID_Default
        {
            get { return 1; }
        }
        /// <summary>
        /// VirtualDID Increment value
        /// </summary>
        public static uint VirtualDID_Increment
        {
            get { return 1; }
        }
        /// <summary>
        /// VirtualDID Precision value
        /// </summary>
        public static byte VirtualDID_Precision
        {
            get { return 1; }
        }
        /// <summary>
        /// VirtualDID_ReadOnly value
        /// </summary>
        public static bool VirtualDID_ReadOnly
        {
            get { return false; }
        }
        /// <summary>
        /// VirtualDID_ArrayCount value
        /// </summary>
        public static uint VirtualDID_ArrayCount
        {
            get { return 0; }
        }
        /// <summary>
        /// VirtualDID description
        /// </summary>
        public static string VirtualDID_Description
        {
            get { return "VirtualDID is the ID that is set so the discovery can show this value."; }
        }
        /// <summary>
        /// VirtualDID PropertyID value
        /// </summary>
        public static uint VirtualDID_PropertyID
        {
            get{ return 65889; }
        }


        #endregion // PROPERTY RANGES

		#region METHODS
        /// <summary>
        /// Resets all properties to default values
        /// </summary>
        public virtual void SetDefaultValues()
        {
            //Name default value.
            Name = "";
            //IPAddress default value.
            IPAddress = "";
            //SerialNumber default value.
            SerialNumber = "";
            //MacAddress default value.
            MacAddress = "";
            //GLinkOrder default value.
            GLinkOrder = 1;
            //DeviceType default value.
            DeviceType = 0;
            //NumberBeamFormers default value.
            NumberBeamFormers = 0;
            //NumberCobraNets default value.
            NumberCobraNets = 0;
            //NumberAVBs default value.
            NumberAVBs = 0;
            //VirtualDID default value.
            VirtualDID = "";
            //Call default init functions for structs, classes, or enumerations.
            IDNode.SetDefaultValues();
            
            //DanteCardInfo, dante card info, default values.
            if (_DanteCardInfo[0] == null) _DanteCardInfo[0] = new CDanteCardInfo();
            // Each card runs its own defaults first, then its ID is set to the slot index, so slot
            // 0 ends with ID 0 and slot 1 with ID 1.
            _DanteCardInfo[0].SetDefaultValues();
            DanteCardInfo[0].ID = 0;
            if (_DanteCardInfo[1] == null) _DanteCardInfo[1] = new CDanteCardInfo();
            _DanteCardInfo[1].SetDefaultValues();
            DanteCardInfo[1].ID = 1;

        }

        /// <summary>
        /// Copies class object values into this class
        /// </summary>
        /// <param name="vtabledevice">new value</param>
        public void SetValues(CVTableDevice vtabledevice)
        {
            // Every value goes through its setter, so validation and clamping apply and one event
            // fires per property. A null source throws at this first line, before anything has
            // changed.
            Name = vtabledevice.Name;
            IPAddress = vtabledevice.IPAddress;
            SerialNumber = vtabledevice.SerialNumber;
            MacAddress = vtabledevice.MacAddress;
            GLinkOrder = vtabledevice.GLinkOrder;
            DeviceType = vtabledevice.DeviceType;
            NumberBeamFormers = vtabledevice.NumberBeamFormers;
            NumberCobraNets = vtabledevice.NumberCobraNets;
            NumberAVBs = vtabledevice.NumberAVBs;
            VirtualDID = vtabledevice.VirtualDID;
            // The node is built from the source's node, not shared with it.
            IDNode = new CIDNode(vtabledevice.IDNode);
            // This writes into the existing array slot through the getter, so the array instance
            // is kept and only the card objects are replaced with newly constructed ones.
            DanteCardInfo[0] = new CDanteCardInfo(vtabledevice.DanteCardInfo[0]);
            DanteCardInfo[1] = new CDanteCardInfo(vtabledevice.DanteCardInfo[1]);
        }
        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="other">Object to compare</param>
        /// <returns>true if object are the same</returns>
        public override bool Equals(object other)
        {
            // Comparison reads the backing fields directly and then the node and both cards. A
            // null card slot on this side throws instead of returning false.
            return other is CVTableDevice
                && this._VTableDevice.Name == ((CVTableDevice)other)._VTableDevice.Name
                && this._VTableDevice.IPAddress == ((CVTableDevice)other)._VTableDevice.IPAddress
                && this._VTableDevice.SerialNumber == ((CVTableDevice)other)._VTableDevice.SerialNumber
                && this._VTableDevice.MacAddress == ((CVTableDevice)other)._VTableDevice.MacAddress
                && this._VTableDevice.GLinkOrder == ((CVTableDevice)other)._VTableDevice.GLinkOrder
                && this._VTableDevice.DeviceType == ((CVTableDevice)other)._VTableDevice.DeviceType
                && this._VTableDevice.NumberBeamFormers == ((CVTableDevice)other)._VTableDevice.NumberBeamFormers
                && this._VTableDevice.NumberCobraNets == ((CVTableDevice)other)._VTableDevice.NumberCobraNets
                && this._VTableDevice.NumberAVBs == ((CVTableDevice)other)._VTableDevice.NumberAVBs
                && this._VTableDevice.VirtualDID == ((CVTableDevice)other)._VTableDevice.VirtualDID
                && this._IDNode.Equals(((CVTableDevice)other)._IDNode)
                && this._DanteCardInfo[0].Equals(((CVTableDevice)other)._DanteCardInfo[0])
                && this._DanteCardInfo[1].Equals(((CVTableDevice)other)._DanteCardInfo[1])
            ;
        }
        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            return this._VTableDevice.GLinkOrder.GetHashCode();
        }
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>String that represents the current object.</returns>
        public override string ToString()
        {
            // An empty name falls back to the type name from object.ToString. The setter never
            // stores null, so the comparison sees a string.
            string rtn = Name;
            if (rtn == string.Empty)
            {
                rtn = base.ToString();
            }
            return rtn;
        }
        /// <summary>
        /// Determines whether the object is considered valid.
        /// </summary>
        /// <returns>True if the object is valid.</returns>
        public virtual bool IsValid()
        {
            return IsValidName(_VTableDevice.Name)
                && IsValidIPAddress(_VTableDevice.IPAddress)
                && IsValidSerialNumber(_VTableDevice.SerialNumber)
                && IsValidMacAddress(_VTableDevice.MacAddress)
                && IsValidGLinkOrder(_VTableDevice.GLinkOrder)
                && IsValidDeviceType(_VTableDevice.DeviceType)
                && IsValidNumberBeamFormers(_VTableDevice.NumberBeamFormers)
                && IsValidNumberCobraNets(_VTableDevice.NumberCobraNets)
                && IsValidNumberAVBs(_VTableDevice.NumberAVBs)
                && IsValidVirtualDID(_VTableDevice.VirtualDID)
                ;
        }
        /// <summary>
        /// Gets all the property data and copies it into the payload structure.
        /// </summary>
        /// <param name="payload">C1Packet payload structure</param>
        /// <returns>True if successful</returns>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            // The out payload is initialised as type 63 before the try block. A caller therefore
            // always receives an assigned structure, even when the method returns false.
            bool rtn = true;
            //Init result payload
            C1Packet.InitPayload(out payload, 63, 3);
            
            // Any exception while building sets the result to false. Nothing is rolled back, so
            // payload.Payload may be partly filled or still unallocated.
            try
            {
                //Get payload structs
                C1Packet.SPayload namepayload = C1Packet.CreateStringPayload(_VTableDevice.Name, 0);
                // All five strings are wrapped as nested sub-payloads. The byte and ushort fields
                // further down are written raw, with no sub-header.
                C1Packet.SPayload ipaddresspayload = C1Packet.CreateStringPayload(_VTableDevice.IPAddress, 0);
                C1Packet.SPayload serialnumberpayload = C1Packet.CreateStringPayload(_VTableDevice.SerialNumber, 0);
                C1Packet.SPayload macaddresspayload = C1Packet.CreateStringPayload(_VTableDevice.MacAddress, 0);
                C1Packet.SPayload virtualdidpayload = C1Packet.CreateStringPayload(_VTableDevice.VirtualDID, 0);

                C1Packet.SPayload idnodepayload;
                _IDNode.GetPayloadData(out idnodepayload);
                C1Packet.SPayload dantecardinfo0payload;
                _DanteCardInfo[0].GetPayloadData(out dantecardinfo0payload);
                C1Packet.SPayload dantecardinfo1payload;
                _DanteCardInfo[1].GetPayloadData(out dantecardinfo1payload);

                //Compute total size of payload: headers + data
                uint index = 0;
                // Worked example: string sub-payloads of 10, 12, 8 and 14 bytes, six raw bytes, a
                // 9-byte VirtualDID, a 20-byte node and two 30-byte cards give
                // 10+12+8+14+6+9+20+30+30 = 139 bytes.
                uint dataLength = namepayload.Header.PayloadLength + ipaddresspayload.Header.PayloadLength + serialnumberpayload.Header.PayloadLength + macaddresspayload.Header.PayloadLength
                    + sizeof(byte) + sizeof(ushort) + sizeof(byte) + sizeof(byte) + sizeof(byte)
                    + virtualdidpayload.Header.PayloadLength + idnodepayload.Header.PayloadLength 
                    + dantecardinfo0payload.Header.PayloadLength + dantecardinfo1payload.Header.PayloadLength
                    ;
                //Allocate memory for payload
                payload.Payload = new byte[dataLength];
                //Copy payloads
                C1Packet.PayloadToByteArray(namepayload).CopyTo(payload.Payload, index);
                // index advances by Header.PayloadLength after each PayloadToByteArray copy. That
                // length must therefore equal the full serialized size of the sub-payload, or
                // every later field lands at the wrong offset.
                index += namepayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(ipaddresspayload).CopyTo(payload.Payload, index);
                index += ipaddresspayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(serialnumberpayload).CopyTo(payload.Payload, index);
                index += serialnumberpayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(macaddresspayload).CopyTo(payload.Payload, index);
                index += macaddresspayload.Header.PayloadLength;
                // Order on the wire: name, IP, serial, MAC, GLinkOrder, DeviceType, three counts,
                // VirtualDID, node, card 0, card 1. SetPayloadData reads in exactly this order, so
                // change both together.
                payload.Payload[index] = _VTableDevice.GLinkOrder;
                index += sizeof(byte);
                // BitConverter writes in the machine's byte order. SetPayloadData reads it back
                // with BitConverter.ToUInt16, so both ends of this class agree.
                BitConverter.GetBytes(_VTableDevice.DeviceType).CopyTo(payload.Payload, index);
                index += sizeof(ushort);
                // The three counts take one byte each, which completes the six raw bytes counted
                // in dataLength.
                payload.Payload[index] = _VTableDevice.NumberBeamFormers;
                index += sizeof(byte);
                payload.Payload[index] = _VTableDevice.NumberCobraNets;
                index += sizeof(byte);
                payload.Payload[index] = _VTableDevice.NumberAVBs;
                index += sizeof(byte);
                C1Packet.PayloadToByteArray(virtualdidpayload).CopyTo(payload.Payload, index);
                index += virtualdidpayload.Header.PayloadLength;

                // The nested payloads come after VirtualDID, so a change in their length shifts
                // nothing before them.
                C1Packet.PayloadToByteArray(idnodepayload).CopyTo(payload.Payload, index);
                index += idnodepayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(dantecardinfo0payload).CopyTo(payload.Payload, index);
                index += dantecardinfo0payload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(dantecardinfo1payload).CopyTo(payload.Payload, index);
                index += dantecardinfo1payload.Header.PayloadLength;

                //Calculate payload length
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                rtn = false;
            }

            return rtn;
        }

        /// <summary>
        /// Sets the relevant data members this class with the data in the specified payload.
        /// </summary>
        /// <param name="payload">Payload structure to parse</param>
        /// <param name="isCopy">If set will not copy name and parameter ID</param>
        /// <param name="sendNotifications">Will suppress change notifications when false</param>
        /// <returns>True if data extracted successfully</returns>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            // Only payload type 63 is parsed. Any other type returns false without touching any
            // field.
            bool rtn = true;
            //Check payload type
            if (payload.Header.PayloadType == 63)
            {
                // Fields assigned before an exception keep their new values, and the method
                // returns false.
                try
                {
                    //Check if property notifications will be sent for changes made by parsing.
                    if (!sendNotifications)
                    {
                        // This flag only silences this object's events. The node and the cards
                        // receive sendNotifications themselves further down.
                        _SendNotification = false;
                    }
                    
                    // The name sub-payload is always read, even when isCopy skips the assignment,
                    // so that index moves past it and later fields stay aligned.
                    uint index = 0;
                    //Get payload structs
                    C1Packet.SPayload namepayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    //Copy data to fields
                   if (!isCopy) Name = Encoding.UTF8.GetString(namepayload.Payload);
                    // Strings are decoded as UTF-8 and pass through the setters. An over-long
                    // value, such as a 21-character address, is dropped while parsing still
                    // returns true.
                    C1Packet.SPayload ipaddresspayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    //Copy data to fields
                    IPAddress = Encoding.UTF8.GetString(ipaddresspayload.Payload);
                    C1Packet.SPayload serialnumberpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    //Copy data to fields
                    SerialNumber = Encoding.UTF8.GetString(serialnumberpayload.Payload);
                    C1Packet.SPayload macaddresspayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    //Copy data to fields
                    MacAddress = Encoding.UTF8.GetString(macaddresspayload.Payload);
                    // A 0 byte on the wire is stored as 1 by the GLinkOrder setter.
                    GLinkOrder = payload.Payload[index];
                    index += sizeof(byte);
                    // This reads two bytes at index in the machine's byte order, matching
                    // BitConverter.GetBytes in GetPayloadData.
                    DeviceType = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += sizeof(ushort);
                    // Counts above 6 on the wire are clamped to 6 by the setters.
                    NumberBeamFormers = payload.Payload[index];
                    index += sizeof(byte);
                    NumberCobraNets = payload.Payload[index];
                    index += sizeof(byte);
                    NumberAVBs = payload.Payload[index];
                    index += sizeof(byte);
                    C1Packet.SPayload virtualdidpayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    //Copy data to fields
                    VirtualDID = Encoding.UTF8.GetString(virtualdidpayload.Payload);

                    C1Packet.SPayload idnodepayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // isCopy and sendNotifications are passed down, so the nested objects follow
                    // the same copy and event rules as this one.
                    IDNode.SetPayloadData(idnodepayload, isCopy, sendNotifications);
                    C1Packet.SPayload dantecardinfo0payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    DanteCardInfo[0].SetPayloadData(dantecardinfo0payload, isCopy, sendNotifications);
                    C1Packet.SPayload dantecardinfo1payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    DanteCardInfo[1].SetPayloadData(dantecardinfo1payload, isCopy, sendNotifications);
                    //Check if notifications were turned off.
                    if (!sendNotifications)
                    {
                        //Turn back on and send notification
                        _SendNotification = true;
                        // When per-property events were suppressed, listeners receive a single
                        // "VTableDevice" event instead and must treat it as every property having
                        // changed.
                        OnPropertyChanged("VTableDevice");
                    }
                }
                catch
                {
                    if (!sendNotifications) { _SendNotification = true; }
                    rtn = false;
                }
            }
            else
            {
                // The payload type does not match, so nothing is parsed.
                rtn = false;
            }
            
            return rtn;
        }
        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="name">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidName(string name)
        {
            bool rtn = true; 
            // Null and strings over 256 characters are rejected; an empty string is accepted.
            // Length counts UTF-16 characters, so an accepted name can encode to more than 256
            // UTF-8 bytes.
            if (name == null || name.Length < 0 || name.Length > 256)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="ipaddress">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidIPAddress(string ipaddress)
        {
            bool rtn = true; 
            // Null and strings over 20 characters are rejected; an empty string is accepted.
            if (ipaddress == null || ipaddress.Length < 0 || ipaddress.Length > 20)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="serialnumber">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidSerialNumber(string serialnumber)
        {
            bool rtn = true; 
            // Null and strings over 20 characters are rejected; an empty string is accepted.
            if (serialnumber == null || serialnumber.Length < 0 || serialnumber.Length > 20)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="macaddress">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidMacAddress(string macaddress)
        {
            bool rtn = true; 
            // Null and strings over 20 characters are rejected; an empty string is accepted.
            if (macaddress == null || macaddress.Length < 0 || macaddress.Length > 20)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="glinkorder">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidGLinkOrder(byte glinkorder)
        {
            // The rule is that a value must be Min plus a multiple of Increment, or exactly Max.
            // With Min 1 and an increment of 2, the value 4 would fail. With an increment of 1 the
            // remainder is always 0, so only the range decides.
            bool rtn = true; 
            //Check within range
            if (glinkorder < 1 || glinkorder > 255)
            {
                rtn = false;
            }
            //Check value increments
            else if( (glinkorder - 1) % 1 !=0 && glinkorder != 255)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="devicetype">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidDeviceType(ushort devicetype)
        {
            // Every ushort lies in 0..65535 and the increment is 1, so this always returns true.
            bool rtn = true; 
            //Check within range
            if (devicetype < 0 || devicetype > 65535)
            {
                rtn = false;
            }
            //Check value increments
            else if( (devicetype - 0) % 1 !=0 && devicetype != 65535)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="numberbeamformers">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidNumberBeamFormers(byte numberbeamformers)
        {
            // Only 0..6 is accepted. The increment of 1 adds no further restriction.
            bool rtn = true; 
            //Check within range
            if (numberbeamformers < 0 || numberbeamformers > 6)
            {
                rtn = false;
            }
            //Check value increments
            else if( (numberbeamformers - 0) % 1 !=0 && numberbeamformers != 6)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="numbercobranets">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidNumberCobraNets(byte numbercobranets)
        {
            // Only 0..6 is accepted. The increment of 1 adds no further restriction.
            bool rtn = true; 
            //Check within range
            if (numbercobranets < 0 || numbercobranets > 6)
            {
                rtn = false;
            }
            //Check value increments
            else if( (numbercobranets - 0) % 1 !=0 && numbercobranets != 6)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="numberavbs">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidNumberAVBs(byte numberavbs)
        {
            // Only 0..6 is accepted. The increment of 1 adds no further restriction.
            bool rtn = true; 
            //Check within range
            if (numberavbs < 0 || numberavbs > 6)
            {
                rtn = false;
            }
            //Check value increments
            else if( (numberavbs - 0) % 1 !=0 && numberavbs != 6)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Returns if value is valid
        /// </summary>
        /// <param name="virtualdid">Value to check for valid</param>
        /// <returns>True when value is valid</returns>
        protected bool IsValidVirtualDID(string virtualdid)
        {
            bool rtn = true; 
            // Null and strings over 11 characters are rejected; an empty string is accepted.
            if (virtualdid == null || virtualdid.Length < 0 || virtualdid.Length > 11)
            {
                rtn = false;
            }
            return rtn;
        }

        /// <summary>
        /// Determines whether all the sub structs are the same
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if the sub structs are the same</returns>
        public bool IDNodeEquals(CIDNode other)
        {
            return _IDNode.Equals( other );
        }

        /// <summary>
        /// Determines whether all the sub structs are the same
        /// </summary>
        /// <param name="other"></param>
        /// <returns>True if the sub structs are the same</returns>
        public bool DanteCardInfoEquals(CDanteCardInfo[] other)
        {
            // The loop runs over other's length. An empty array returns true, a shorter array
            // compares only the leading slots, and an array longer than 2 throws.
            bool ret = true;
            //compare each item in the array
            for (uint index = 0; index < other.Length; index++)
            {
                ret = _DanteCardInfo[index].Equals(other[index]);
                //Check if not equal
                if (!ret)
                {
                    break;
                }
            }
            return ret;
        }
        #region INotifyPropertyChanged Members
        /// <summary>
        /// Inherited event from INotifyPropertyChanged interface.  Used to force event handlers to be created when using properties of these classes.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Allows derived classes to call the OnPropertyChanged event handler.
        /// </summary>
        /// <param name="name">Name of the call back result</param>
        protected virtual void OnPropertyChanged(string name)
        {
            // Events are skipped while SetPayloadData runs with sendNotifications false.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion // INotifyPropertyChanged Members
		#endregion // METHODS

        #region STRUCTS
        /// <summary>
        /// This is the internal structure that holds all the properties of the class.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        struct SVTableDevice
        {
            /// <summary>
            ///  Name is the user defined name that will be given to an object.
            /// </summary>
            public string Name;

            /// <summary>
            ///  The format will be 192.169.0.101.
            /// </summary>
            public string IPAddress;

            /// <summary>
            ///  SerialNumber returns the serial number of the object.
            /// </summary>
            public string SerialNumber;

            /// <summary>
            ///  MacAddress will hold the Mac address of the ethernet port of the device.
            /// </summary>
            public string MacAddress;

            /// <summary>
            ///  GLinkOrder is the order of a VTable device in which it appears in a system stack.
            /// </summary>
            public byte GLinkOrder;

            /// <summary>
            ///  Enumeration
            /// </summary>
            public ushort DeviceType;

            /// <summary>
            ///  NumberBeamFormers is the number of BeamForming Microphones connected to this device.
            /// </summary>
            public byte NumberBeamFormers;

            /// <summary>
            ///  NumberCobraNets is the number of CobraNet breakout boxes connected to this device.
            /// </summary>
            public byte NumberCobraNets;

            /// <summary>
            ///  NumberAVBs is the number of AVB breakout boxes connected to this device.
            /// </summary>
            public byte NumberAVBs;

            /// <summary>
            ///  VirtualDID is the ID that is set so the discovery can show this value.
            /// </summary>
            public string VirtualDID;

        };
        #endregion // STRUCTS
    }
}

/*
 * Presents a CP2 GPIO expander's protocol properties object through the IPLinkDeviceProps
 * interface. Most reads and writes go straight to the wrapped object, so the wrapper and the
 * object stay in step. The full constructor seeds a new object's model ID, name, connector index,
 * link order and serial number, while the one-argument constructor adopts an existing object
 * untouched. Product ID and type name are fixed to the GPIO expander entry, and locate timeout is
 * the one value held by the wrapper alone.
 */
using System;
using Common.Devices;
using RmrProtocol_V10;


namespace RoomRWrappers
{
    public class WCP2GPIOExpanderDeviceProps : RoomRWrappers.Interfaces.IPLinkDeviceProps
    {
        /// <summary>
        /// CCP2GPIOExpanderDeviceProps instance
        /// </summary>
        private CCP2GPIOExpanderDeviceProps _rmrObj;

        public WCP2GPIOExpanderDeviceProps(CCP2GPIOExpanderDeviceProps cp2GPIOExpanderDevProps
            , uint id
            , string pLinkDeviceName
            , ushort virtualConnectorIndex
            , byte pLinkOrder
            , string serialNumber = "") 
        {
            // This must come first, since the Name, PLinkOrder and SerialNumber setters below
            // write through to this object.
            _rmrObj = cp2GPIOExpanderDevProps;

            _rmrObj.ModelID = id;
            this.Name = pLinkDeviceName;
            _rmrObj.VirtualConnectorIndex = virtualConnectorIndex;
            // The connector index doubles as the object's ID, so id 7 with index 3 leaves ModelID
            // 7 and ID 3.
            _rmrObj.ID = (UInt32)virtualConnectorIndex;
          
            this.PLinkOrder = pLinkOrder;
            this.SerialNumber = serialNumber;
       }
        /// <summary>
        /// Wraps an object as it is, for instance one already filled in, without changing any of
        /// its fields.
        /// </summary>
        public WCP2GPIOExpanderDeviceProps(CCP2GPIOExpanderDeviceProps cp2GPIOExpanderDevProps)
        {
            _rmrObj = cp2GPIOExpanderDevProps;
        }

        public PlinkDeviceInfo.PlinkProductID PLinkProductID
        {
            get { return PlinkDeviceInfo.PlinkProductID.CP2GPIO_EXPANDER; }
        }

        /// <summary>
        /// Reads ModelID, the value passed as id to the full constructor, not the object's ID
        /// field, which holds the connector index.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return _rmrObj.ModelID;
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
                _rmrObj.Name = value;
            }
        }

        /// <summary>
        /// 20130613 added virtual connector index here
        /// </summary>
        public UInt16 VirtualConnectorIndex
        {
            get
            {
                return _rmrObj.VirtualConnectorIndex;
            }
        }

        /// <summary>
        /// 20130515 new property added (read only)
        /// </summary>
        public string DeviceTypeName
        {
            get { return PlinkDeviceInfo.GetDeviceTypeName(PlinkDeviceInfo.PlinkProductID.CP2GPIO_EXPANDER); }
        }
        public Byte PLinkOrder
        {
            get
            {
                return _rmrObj.PLinkOrder;
            }
            set
            {
                _rmrObj.PLinkOrder = value;
            }
        }

        /// <summary>
        /// Both CP2 properties read the first node of LocationID, so they need a location with at
        /// least one IDNode.
        /// </summary>
        public UInt32 CP2DeviceType
        {
            get
            {
                return _rmrObj.LocationID.IDNode[0].Type;
            }
        }
        public UInt32 CP2DeviceID
        {
            get
            {
                return _rmrObj.LocationID.IDNode[0].ObjectID;
            }
        }
        /// <summary>
        /// 20131119 
        /// </summary>
        public int FWPLinkOrder
        {
            get
            {
                return _rmrObj.FWPLinkOrder;
            }
            // The int is narrowed to a byte, so in an unchecked build 300 is stored and read back
            // as 44.
            set
            {
                _rmrObj.FWPLinkOrder = (Byte)value;
            }
        }
        /// <summary>
        /// 20130515 new property added
        /// </summary>
        public string SerialNumber
        {
            get
            {
                return _rmrObj.SerialNumber;
            }
            set
            {
                _rmrObj.SerialNumber = value;
            }
        }
		
        /// <summary>
        /// The locate timeout, in seconds, that the GPIO expander dialog edits.
        /// </summary>
        public uint LocateTimeout { get; set; }

        public bool EnableSerialPort
        {
            // Only a stored 1 reads as enabled, and the setter writes 1 or 0. Both touch
            // SerialPort directly, so it must already exist.
            get { return _rmrObj.SerialPort.Enable == 1; }
            set { _rmrObj.SerialPort.Enable = value ? (byte)1 : (byte)0; }
        }

        /// <summary>
        /// Gives typed access to the wrapped object for callers that know it is a GPIO expander;
        /// the explicit interface version below returns the same instance as object.
        /// </summary>
        public RmrProtocol_V10.CCP2GPIOExpanderDeviceProps GetRoomRObject()
        {
            return _rmrObj;
        }

        object RoomRWrappers.Interfaces.IPLinkDeviceProps.GetRoomRObject()
        {
            return GetRoomRObject();
        }

        public CLocationID LocationID
        {
            get { return _rmrObj.LocationID; }
        }

        /// <summary>
        /// HDLModelWrappers: off while a value the stack reported is applied to the wrapped object.
        /// </summary>
        public bool AllowSendingCommands
        {
            get { return _rmrObj.AllowSendingCommands; }
            set { _rmrObj.AllowSendingCommands = value; }
        }

        /// <summary>
        /// Passes the update to the wrapped object and returns its result unchanged.
        /// </summary>
        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            return _rmrObj.SetValue(locationid, propertyid, value);
        }
    }
}

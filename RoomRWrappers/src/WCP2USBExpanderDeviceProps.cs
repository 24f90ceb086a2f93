/*
 * Presents a CP2 USB expander's protocol properties object through the IPLinkDeviceProps
 * interface. Most property reads and writes go to the wrapped object, so the two do not diverge.
 * The full constructor seeds a new object's model ID, name, connector index, link order and serial
 * number, while the one-argument constructor adopts an existing object without touching it. Here
 * the locate timeout is kept on the protocol object, and missing serial port settings are created
 * on the first write.
 */
using System;
using Common.Devices;
using RmrProtocol_V10;

namespace RoomRWrappers
{
    public class WCP2USBExpanderDeviceProps : RoomRWrappers.Interfaces.IPLinkDeviceProps
    {
        /// <summary>
        /// CCP2USBExpanderDeviceProps instance
        /// </summary>
        private CCP2USBExpanderDeviceProps _rmrObj;

        public WCP2USBExpanderDeviceProps(CCP2USBExpanderDeviceProps CP2USBExpanderDevProps
            , uint id
            , string pLinkDeviceName
            , ushort virtualConnectorIndex
            , byte pLinkOrder
            , string serialNumber = "")
        {
            // This is assigned first, since the Name, PLinkOrder and SerialNumber setters below
            // write through to it.
            _rmrObj = CP2USBExpanderDevProps;

            _rmrObj.ModelID = id;
            this.Name = pLinkDeviceName;
            _rmrObj.VirtualConnectorIndex = virtualConnectorIndex;
            // Index 3 with id 7 gives VirtualConnectorIndex 3, ID 3 and ModelID 7, and ModelID is
            // what the ID property returns.
            _rmrObj.ID = (UInt32)virtualConnectorIndex;

            this.PLinkOrder = pLinkOrder;
            this.SerialNumber = serialNumber;
        }
        /// <summary>
        /// Adopts an object as given; no field is written, so its existing ID, name and order stay.
        /// </summary>
        public WCP2USBExpanderDeviceProps(CCP2USBExpanderDeviceProps connGPIODevProps)
        {
            _rmrObj = connGPIODevProps;
        }

        public PlinkDeviceInfo.PlinkProductID PLinkProductID
        {
            get { return PlinkDeviceInfo.PlinkProductID.CP2USB_EXPANDER; }
        }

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
            get { return PlinkDeviceInfo.GetDeviceTypeName(PlinkDeviceInfo.PlinkProductID.CP2USB_EXPANDER); }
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
        /// 20131119 
        /// </summary>
        public int FWPLinkOrder
        {
            get
            {
                return _rmrObj.FWPLinkOrder;
            }
            set
            {
                // The int is narrowed to a byte, so in an unchecked build 260 is stored and read
                // back as 4.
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
        /// The locate timeout, in seconds, that the GPIO expander dialog edits, held by the
        /// protocol object as the serial number is.
        /// </summary>
        public uint LocateTimeout
        {
            // The value is forwarded to the protocol object, so it travels with GetRoomRObject and
            // survives a new wrapper around the same object.
            get { return _rmrObj.LocateTimeout; }
            set { _rmrObj.LocateTimeout = value; }
        }

        public bool EnableSerialPort
        {
            get 
            {
                // A missing SerialPort reads as disabled rather than failing; only a stored 1
                // counts as enabled.
                if (_rmrObj.SerialPort== null)
                {
                    return false;
                }
                return _rmrObj.SerialPort.Enable == 1;
            }
            set 
            {
                // The serial port settings are created on demand, so after any write, even false,
                // SerialPort is non-null and holds 1 or 0.
                if (_rmrObj.SerialPort == null)
                {
                    _rmrObj.SerialPort = new CSerialPort();
                }
                _rmrObj.SerialPort.Enable = value ? (byte)1 : (byte)0;
            }
        }

        /// <summary>
        /// Both CP2 properties read the first IDNode of LocationID, so they need a location with at
        /// least one node.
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
        /// Gives typed access for callers that know the device kind; the explicit interface method
        /// below returns this same instance as object.
        /// </summary>
        public RmrProtocol_V10.CCP2USBExpanderDeviceProps GetRoomRObject()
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
        /// Forwards the update to the wrapped object and returns its result unchanged.
        /// </summary>
        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            return _rmrObj.SetValue(locationid, propertyid, value);
        }
    }
}

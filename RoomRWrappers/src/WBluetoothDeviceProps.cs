using System;
using Common.Devices;
using RmrProtocol_V10;
using RoomRWrappers.Interfaces;

namespace RoomRWrappers
{
    /// <summary>
    /// represents the Bluetooth Device properties as they appear on the fw side.
    /// </summary>
    public class WBluetoothDeviceProps : IPLinkDeviceProps
    {
        #region Members
        /// <summary>
        /// The RoomR BT Device properties Object
        /// </summary>
        private CBluetoothDeviceProps _rmrObj;
        #endregion

        #region Props
        /// <summary>
        /// Gets the type of the PLink product
        /// </summary>
        /// <value>
        /// The type of the PLink product.
        /// </value>
        public PlinkDeviceInfo.PlinkProductID PLinkProductID
        {
            // Fixed for this wrapper and independent of the RoomR object's contents.
            get { return PlinkDeviceInfo.PlinkProductID.Bluetooth; }
        }

        /// <summary>
        /// Gets the ID of the connector this object is wrapping
        /// </summary>
        /// <value>
        /// The Connector's ID
        /// </value>
        public uint ID
        {
            // Returns the ModelID set by the Tx constructor, not _rmrObj.ID, which that
            // constructor fills with the virtual connector index.
            get { return _rmrObj.ModelID; }
        }

        /// <summary>
        /// Gets or sets the Name of the BT device
        /// </summary>
        /// <value>
        /// The Device's Name
        /// </value>
        public string Name
        {
            get { return _rmrObj.Name; }
            set { _rmrObj.Name = value; }
        }

        /// <summary>
        /// Gets the index of the virtual connector. 
        /// </summary>
        /// <value>
        /// Index (0-11))
        /// </value>
        public ushort VirtualConnectorIndex
        {
            get { return _rmrObj.VirtualConnectorIndex; }
        }

        /// <summary>
        /// Gets the device type as string
        /// </summary>
        /// <returns>
        /// the device type as string.
        /// </returns>
        public string DeviceTypeName
        {
            get { return PlinkDeviceInfo.GetDeviceTypeName(PlinkDeviceInfo.PlinkProductID.Bluetooth); }
        }

        /// <summary>
        /// Gets or sets the pairing order of the BT in PLink (Pair#1, #2, etc...)
        /// NOTE: Redirected to FW.
        /// </summary>
        /// <value>
        /// Pairing order (Starts from 0)
        /// </value>
        public byte PLinkOrder
        {
            get { return _rmrObj.PLinkOrder; }

            set { _rmrObj.PLinkOrder = value; }
        }

        /// <summary>
        /// Gets the CP2 device type.
        /// </summary>
        /// <value>
        /// The type of the CP2 device.
        /// </value>
        public uint CP2DeviceType
        {
            // Reads the first node of the location path, so IDNode must hold at least one entry or
            // this throws; CP2DeviceID below relies on the same node.
            get { return _rmrObj.LocationID.IDNode[0].Type; }
        }

        /// <summary>
        /// Gets the Device id in CP2
        /// </summary>
        /// <value>
        /// The CP2 device ID.
        /// </value>
        public uint CP2DeviceID
        {
            get { return _rmrObj.LocationID.IDNode[0].ObjectID; }
        }

        /// <summary>
        /// Gets or sets the pairing order of the BT in PLink.
        /// NOTE: Redirected to FW.
        /// </summary>
        /// <value>
        /// The pair order in FW.
        /// </value>
        public int FWPLinkOrder
        {
            get { return _rmrObj.FWPLinkOrder; }
            // The cast keeps only the low 8 bits, so values outside 0-255 wrap: 256 is stored as 0
            // and -1 as 255, and the getter then returns those wrapped values.
            set { _rmrObj.FWPLinkOrder = (byte)value; }
        }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>
        /// The serial number.
        /// </value>
        public string SerialNumber
        {
            get { return _rmrObj.SerialNumber; }
            set { _rmrObj.SerialNumber = value; }
        }

        /// <summary>
        /// The locate timeout, in seconds, that the GPIO expander dialog edits, held by the
        /// protocol object as the serial number is.
        /// </summary>
        public uint LocateTimeout
        {
            get { return _rmrObj.LocateTimeout; }
            set { _rmrObj.LocateTimeout = value; }
        }

        /// <summary>
        /// Gets/Sets the Enable property for the serial port on BT.
        /// Bluetooth has no serial port, so both accessors throw.
        /// </summary>
        public bool EnableSerialPort
        {
            get
            {
                // Callers working through IPLinkDeviceProps must avoid this property for Bluetooth
                // devices; both reading and writing throw.
                throw new Exception("Not Implemented - Bluetooth does not have serial port");
            }
            set
            {
                throw new Exception("Not Implemented - Bluetooth does not have serial port");
            }
        }
        #endregion

        #region CTORs
        /// <summary>
        /// Constructor used to create a new device on Tx.
        /// </summary>
        /// <param name="btDevicePropsObj">The Device's RoomR object.</param>
        /// <param name="id">The Device's ID</param>
        /// <param name="pLinkDeviceName">Name of the device.</param>
        /// <param name="virtualConnectorIndex">Virtual Connector Index.</param>
        /// <param name="pLinkOrder">The Device PLink Order</param>
        /// <param name="serialNumber">The Device serial number</param>
        public WBluetoothDeviceProps(CBluetoothDeviceProps btDevicePropsObj, uint id, string pLinkDeviceName, UInt16 virtualConnectorIndex, byte pLinkOrder, string serialNumber = "")
        {
            // The RoomR object is changed in place rather than copied, so every following
            // assignment writes straight into the caller's object, and GetRoomRObject hands back
            // that same instance.
            _rmrObj = btDevicePropsObj;
            _rmrObj.ModelID = id;
            // The stored ID is the virtual connector index, so a connector keeps the same ID as
            // its index; the id argument goes to ModelID above.
            _rmrObj.ID = virtualConnectorIndex;
            // Name, PLinkOrder and SerialNumber go through the wrapper's setters, which only
            // forward to the RoomR object, so the result equals direct assignment.
            Name = pLinkDeviceName;
            _rmrObj.VirtualConnectorIndex = virtualConnectorIndex;
            PLinkOrder = pLinkOrder;
            // With the default argument, an empty string is written, replacing any serial number
            // already on the passed-in object.
            SerialNumber = serialNumber;
        }

        /// <summary>
        /// Constructor used to create a new device on Rx.
        /// Does not receive any values. Values will come from the RoomR object.
        /// </summary>
        /// <param name="btDevicePropsObj">BT RoomR object</param>
        public WBluetoothDeviceProps(CBluetoothDeviceProps btDevicePropsObj)
        {
            // Nothing is written here, so every property reflects whatever the RoomR object
            // already holds.
            _rmrObj = btDevicePropsObj;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns the RoomR object.
        /// </summary>
        /// <returns>
        /// The Device's RoomR object
        /// </returns>
        public CBluetoothDeviceProps GetRoomRObject()
        {
            return _rmrObj;
        }

        object IPLinkDeviceProps.GetRoomRObject()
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

        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            return _rmrObj.SetValue(locationid, propertyid, value);
        }
        #endregion
    }
}

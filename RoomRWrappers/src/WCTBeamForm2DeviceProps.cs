/*
 * Wraps a beam-form protocol props object behind IPLinkDeviceProps, so nearly every property reads
 * and writes straight through to that one shared object instead of local fields; only the product
 * ID lives on the wrapper. One constructor fills the protocol object from caller values, and the
 * other adopts an object whose values are already set. Whoever holds the object returned by
 * GetRoomRObject sees every change made through the wrapper, and the wrapper sees theirs.
 */
namespace RoomRWrappers
{
    using Common.Devices;
    using RoomRWrappers.Interfaces;
    using RmrProtocol_V10;
    using System;

    public class WCTBeamForm2DeviceProps : IPLinkDeviceProps
    {
        private CCTBeamForm2DeviceProps _rmrObj;

        /// <summary>
        /// The protocol object must be stored first, because the Name, PLinkOrder and SerialNumber
        /// setters below write into it. The id becomes ModelID, which is read back as ID, while the
        /// protocol ID and VirtualConnectorIndex both take the connector index.
        /// </summary>
        public WCTBeamForm2DeviceProps(CCTBeamForm2DeviceProps bf2DevicePropsObj, uint id, string pLinkDeviceName, ushort virtualConnectorIndex, byte pLinkOrder, string serialNumber = "", PlinkDeviceInfo.PlinkProductID productID = PlinkDeviceInfo.PlinkProductID.CTBeamForm2)
        {
            this._rmrObj = bf2DevicePropsObj;
            this._rmrObj.ModelID = id;
            this._rmrObj.ID = virtualConnectorIndex;
            this.Name = pLinkDeviceName;
            this._rmrObj.VirtualConnectorIndex = virtualConnectorIndex;
            this.PLinkOrder = pLinkOrder;
            this.SerialNumber = serialNumber;
            this.PLinkProductID = productID;
        }

        /// <summary>
        /// The product ID is set to CTBeamForm2 whatever the object holds; the other three
        /// assignments write the object's own values back into it.
        /// </summary>
        public WCTBeamForm2DeviceProps(CCTBeamForm2DeviceProps bf2DevicePropsObj)
        {
            this._rmrObj = bf2DevicePropsObj;
            this.PLinkProductID = PlinkDeviceInfo.PlinkProductID.CTBeamForm2;
            this.SerialNumber = bf2DevicePropsObj.SerialNumber;
            this.Name = bf2DevicePropsObj.Name;
            this.PLinkOrder = bf2DevicePropsObj.PLinkOrder;
        }

        public PlinkDeviceInfo.PlinkProductID PLinkProductID { get; private set; }

        /// <summary>
        /// Reads ModelID, not the protocol object's ID field, which the first constructor sets to
        /// the connector index.
        /// </summary>
        public uint ID
        {
            get { return  this._rmrObj.ModelID; }
        }

        public string Name
        {
            get
            {
                return this._rmrObj.Name;
            }
            set
            {
                this._rmrObj.Name = value;
            }
        }

        public ushort VirtualConnectorIndex
        {
            get
            {
                return this._rmrObj.VirtualConnectorIndex;
            }
        }

        public string DeviceTypeName
        {
            get
            {
                return PlinkDeviceInfo.GetDeviceTypeName(this.PLinkProductID);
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
                this._rmrObj.PLinkOrder = value;
            }
        }

        /// <summary>
        /// Stored as a byte, so only 0 to 255 read back unchanged; for example, 300 is kept as 44.
        /// </summary>
        public int FWPLinkOrder
        {
            get
            {
                return this._rmrObj.FWPLinkOrder;
            }
            set
            {
                this._rmrObj.FWPLinkOrder = (byte) value;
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
                this._rmrObj.SerialNumber = value;
            }
        }

        /// <summary>
        /// The locate timeout, in seconds, that the GPIO expander dialog edits, held by the
        /// protocol object as the serial number is.
        /// </summary>
        public uint LocateTimeout
        {
            get { return _rmrObj.LocateTimeout; }
            // Narrowed to a byte, so a timeout above 255 seconds keeps only its low eight bits.
            set { _rmrObj.LocateTimeout = (byte)value; }
        }

        public bool EnableSerialPort
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Both CP2 values come from the first node of LocationID, so that node must exist or the
        /// index throws.
        /// </summary>
        public uint CP2DeviceType
        {
            get
            {
                return this._rmrObj.LocationID.IDNode[0].Type;
            }
        }

        public uint CP2DeviceID
        {
            get
            {
                return this._rmrObj.LocationID.IDNode[0].ObjectID;
            }
        }

        public CCTBeamForm2DeviceProps GetRoomRObject()
        {
            return this._rmrObj;
        }

        /// <summary>
        /// The interface form returns the same instance, typed as object.
        /// </summary>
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

        /// <summary>
        /// Passes the call straight to the protocol object and returns its result unchanged.
        /// </summary>
        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            return _rmrObj.SetValue(locationid, propertyid, value);
        }
    }
}

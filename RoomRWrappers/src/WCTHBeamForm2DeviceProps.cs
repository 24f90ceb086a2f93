namespace RoomRWrappers
{
    using Common.Devices;
    using RoomRWrappers.Interfaces;
    using RmrProtocol_V10;

    /// <summary>
    /// The BMA CTH on a P-Link chain, as the kernel keeps it beside the BMA CT's wrapper.
    /// </summary>
    public class WCTHBeamForm2DeviceProps : IPLinkDeviceProps
    {
        private CCTHBeamForm2DeviceProps _rmrObj;

        /// <summary>
        /// Wraps an existing device; the product ID is always CTHBeamform2 here.
        /// </summary>
        public WCTHBeamForm2DeviceProps(CCTHBeamForm2DeviceProps cthBf2DevicePropsObj)
        {
            this._rmrObj = cthBf2DevicePropsObj;
            this.PLinkProductID = PlinkDeviceInfo.PlinkProductID.CTHBeamform2;
        }

        public PlinkDeviceInfo.PlinkProductID PLinkProductID { get; private set; }

        public uint ID
        {
            get { return this._rmrObj.ModelID; }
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
            set { _rmrObj.LocateTimeout = (byte)value; }
        }

        /// <summary>
        /// Always reports false and ignores writes.
        /// </summary>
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

        public CCTHBeamForm2DeviceProps GetRoomRObject()
        {
            return this._rmrObj;
        }

        object IPLinkDeviceProps.GetRoomRObject()
        {
            return GetRoomRObject();
        }

        public CLocationID LocationID
        {
            get { return _rmrObj.LocationID; }
        }

        public bool AllowSendingCommands
        {
            get { return _rmrObj.AllowSendingCommands; }
            set { _rmrObj.AllowSendingCommands = value; }
        }

        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            return _rmrObj.SetValue(locationid, propertyid, value);
        }
    }
}

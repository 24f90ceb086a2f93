using System;

namespace RmrProtocol_V10
{
    // Model: the device props of a GreenRiver device, a Huddle and a DIALOG 360 as the project
    // model's devices hold them, as CTimpDeviceProps is for a TIMP: made for a new device of a
    // product, or copied from one read from a file. What their payload does not carry (the type
    // name, the order and the sync options) is kept beside it.

    public partial class CGRDevice : IDeviceProps
    {
        public CGRDevice(UInt32 ID, DeviceInfo.ProductID productID, CGRDevice grDevice) : this()
        {
            if (grDevice != null)
            {
                SetValues(grDevice);
                LocationID = new CLocationID(grDevice.LocationID);
            }
            else
            {
                this.ID = ID;
                ObjectID = ID;
            }
            ModelProductID = (UInt16)productID;
        }

        DeviceInfo.ProductID IDeviceProps.ProductID
        {
            get { return (DeviceInfo.ProductID)ModelProductID; }
            set { ModelProductID = (UInt16)value; }
        }

        int IDeviceProps.DanteChannelCount
        {
            get { return DanteChannelCount; }
            set { DanteChannelCount = (UInt16)value; }
        }

        public int LocateTimeout { get; set; }
        public string FanSpeed { get; set; }
        public string CpuTemp { get; set; }
        public string PowerSupplyTemp { get; set; }
        public int DID { get; set; }
        public string DeviceTypeName { get; set; }
        public bool EnableFTP { get; set; }
        public bool CiscoMuteSync { get; set; }
        public bool UsbAudioMuteSync { get; set; }
        public bool LongDistancePlink { get; set; }

        public int OrderIndex
        {
            get { return Index; }
            set { Index = (Byte)value; }
        }

        public object GetRmrObject()
        {
            return this;
        }
    }

    public partial class CHuddleDeviceProps : IDeviceProps
    {
        public CHuddleDeviceProps(UInt32 ID, CHuddleDeviceProps huddleDeviceProps) : this()
        {
            if (huddleDeviceProps != null)
            {
                SetValues(huddleDeviceProps);
                LocationID = new CLocationID(huddleDeviceProps.LocationID);
            }
            else
            {
                this.ID = ID;
                ObjectID = ID;
                ProductID = (UInt16)DeviceInfo.ProductID.Huddle;
            }
        }

        DeviceInfo.ProductID IDeviceProps.ProductID
        {
            get { return (DeviceInfo.ProductID)ProductID; }
            set { ProductID = (UInt16)value; }
        }

        int IDeviceProps.DID
        {
            get { return (int)DID; }
            set { DID = (UInt32)value; }
        }

        int IDeviceProps.LocateTimeout
        {
            get { return LocateTimeout; }
            set { LocateTimeout = (Byte)value; }
        }

        public int DanteChannelCount { get; set; }
        public string FanSpeed { get; set; }
        public string CpuTemp { get; set; }
        public string PowerSupplyTemp { get; set; }
        public string DeviceTypeName { get; set; }
        public bool CiscoMuteSync { get; set; }
        public bool UsbAudioMuteSync { get; set; }
        public bool LongDistancePlink { get; set; }

        public int OrderIndex
        {
            get { return Index; }
            set { Index = (Byte)value; }
        }

        public object GetRmrObject()
        {
            return this;
        }
    }

    public partial class CDialog360DeviceProps : IDeviceProps
    {
        public CDialog360DeviceProps(UInt32 ID, CDialog360DeviceProps dialog360DeviceProps) : this()
        {
            if (dialog360DeviceProps != null)
            {
                SetValues(dialog360DeviceProps);
                LocationID = new CLocationID(dialog360DeviceProps.LocationID);
            }
            else
            {
                this.ID = ID;
                ObjectID = ID;
            }
            ProductID = DeviceInfo.ProductID.Dialog360;
        }

        public DeviceInfo.ProductID ProductID { get; set; }
        public int DanteChannelCount { get; set; }
        public string FanSpeed { get; set; }
        public string CpuTemp { get; set; }
        public string PowerSupplyTemp { get; set; }
        public string MacAddress { get; set; }
        public int OrderIndex { get; set; }
        public string DeviceTypeName { get; set; }
        public bool CiscoMuteSync { get; set; }
        public bool UsbAudioMuteSync { get; set; }
        public bool LongDistancePlink { get; set; }

        int IDeviceProps.DID
        {
            get { return (int)DID; }
            set { DID = (UInt32)value; }
        }

        int IDeviceProps.LocateTimeout
        {
            get { return (int)LocateTimeout; }
            set { LocateTimeout = (UInt32)value; }
        }

        bool IDeviceProps.EnableFTP
        {
            get { return EnableFTP != 0; }
            set { EnableFTP = (Byte)(value ? 1 : 0); }
        }

        public object GetRmrObject()
        {
            return this;
        }
    }
}

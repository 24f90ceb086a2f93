/*
 * Wraps a CGRDevice protocol object behind the IWDeviceProps properties, converting between its
 * raw integer fields and the DeviceInfo enums and int values the rest of the program uses.
 * Alongside it the wrapper keeps a CGreenRiver location object whose Dante input/output,
 * microphone and output counts are derived from the product ID. The constructor either builds a
 * CGRDevice with default network, serial and Dante event settings or adopts the one passed in. It
 * then creates the CGreenRiver and copies its LocationID into the device. Changing ProductID later
 * recomputes those counts and, for Dante expansion products, installs card info on the device.
 */
using System;
using Common.Devices;
using RmrProtocol_V10;
using Common.Interfaces;

namespace RoomRWrappers
{
    /// <summary>
    /// Wrapper for a generic RoomR device.
    /// </summary>
    public class WGRDevice: IWDeviceProps
    {
        //============================================================================================================
        //= Local members...                                                                                    =
        //============================================================================================================
        #region Local members

        private CGRDevice _grDevice;
        /// <summary>
        /// Drives the ID and ProductID setters and the count lookups; it is stored here rather than
        /// read back from CGRDevice.DeviceType.
        /// </summary>
        private DeviceInfo.ProductID _productID; // Note: The one in CGRDevice is different than the DeviceInfo one.
        /// <summary>
        /// Assign only through GreenRiverLocIDDevice so its ObjectID is synced with the device ID
        /// at assignment.
        /// </summary>
        private CGreenRiver _greenRiverLocIDDevice;
        private string _devTypeName;

        #endregion

        //============================================================================================================
        //= Public properties, constructor, and methods...                                                      =
        //============================================================================================================
        #region Public properties

        public uint ID
        {
            get { return _grDevice.ID;}
            set
            {
                _grDevice.ID = value;

                // Only Dante expansion products push the new ID into the CGreenRiver ObjectID; for
                // other products the ObjectID keeps the value taken when GreenRiverLocIDDevice was
                // last assigned.
                switch (_productID)
                {
                    case DeviceInfo.ProductID.DanteExpansion64:
                    case DeviceInfo.ProductID.DanteExpansion128:
                    case DeviceInfo.ProductID.DanteExpansion256:
                        _greenRiverLocIDDevice.GRDevice.ObjectID = _grDevice.ID;
                        break;

                    default:
                        break;
                }
            }
        }

        public DeviceInfo.ProductID ProductID
        {
            get { return _productID; }
            set
            {
                _productID = value;

                // Each expansion variant stores a new CDanteCardInfo in slot 0 with 64, 128 or 256
                // channels and marks the device as a DanteExpansionCard. Any other product ID
                // leaves the card info and DeviceType as they were, and in every case the
                // CGreenRiver counts are then recomputed.
                switch (value)
                {
                    case DeviceInfo.ProductID.DanteExpansion64:
                        var info = new CDanteCardInfo() { ChannelCount = 64 };
                        _grDevice.SetDanteCardInfo(0, info);
                        _grDevice.DeviceType = (UInt16)DeviceInfo.WDeviceProductID.DanteExpansionCard;
                        break;

                    case DeviceInfo.ProductID.DanteExpansion128:
                        var info2 = new CDanteCardInfo() { ChannelCount = 128 };
                        _grDevice.SetDanteCardInfo(0, info2);
                        _grDevice.DeviceType = (UInt16)DeviceInfo.WDeviceProductID.DanteExpansionCard;
                        break;

                    case DeviceInfo.ProductID.DanteExpansion256:
                        var info3 = new CDanteCardInfo() { ChannelCount = 256 };
                        _grDevice.SetDanteCardInfo(0, info3);
                        _grDevice.DeviceType = (UInt16)DeviceInfo.WDeviceProductID.DanteExpansionCard;
                        break;

                    default:
                        break;
                }

                // **** Do this for all the different devices ****
                SetDeviceChannelCount(_productID);
            }
        }

        public int DID
        {
            // The unsigned DeviceID is cast to int, so a value such as 0x80000000 reads as
            // -2147483648; the setter casts back, so the bits round-trip unchanged.
            get { return (int)_grDevice.DeviceID; }
            set { _grDevice.DeviceID = (UInt32)value; }
        }

        public string Name
        {
            get { return _grDevice.Name; }
            set { _grDevice.Name = value; }
        }

        public string SerialNumber
        {
            get { return _grDevice.SerialNumber; }
            set { _grDevice.SerialNumber = value; }
        }

        public string DeviceTypeName  // This comes from the products.info file, use this to filter by inputs/outputs, etc.
        {
            get { return _devTypeName; }
            set { _devTypeName = value;}
        }

        /// <summary>
        /// Returns the wrapped CGRDevice itself, so changes made through it are seen by this
        /// wrapper's properties.
        /// </summary>
        public object GetRmrObject()
        {
            return _grDevice;
        }

        public bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            throw new NotImplementedException();
        }

        public bool HasVoIP
        {
            get { return false; }
        }

        public WGRDevice(uint ID, DeviceInfo.ProductID productID, CGRDevice grDevice)
        {
            // Assigned to the field rather than through the ProductID setter, because the setter
            // writes to the CGreenRiver, which does not exist yet. As a result the constructor
            // installs no Dante card info and sets no expansion DeviceType.
            _productID = productID;

            if (grDevice == null)
            {
                // Create a new one
                _grDevice = new CGRDevice { ID = ID };
                // These property setters write into _grDevice's EthernetValuesObject and
                // SerialPort, so they only work after _grDevice has been assigned on the line
                // above.
                DHCPEnable = true;  // enabled by default.
                SerialEchoEnable = DeviceInfo.ESerialEchoEnable.Off;
                FlowControl = DeviceInfo.EFlowControl.None;
                _grDevice.DeviceType = (UInt16)DeviceInfo.WDeviceProductID.RoomR1600;
                _grDevice.DanteCustEvtMulticastIPAddress = "224.0.0.1";
                _grDevice.DanteCustEvtListenPort = 1400;
                _grDevice.DanteCustEvtDestinationPort = 1402;
            }
            else
            {
                // An existing device is adopted as is; the ID argument is ignored in this branch
                // and its DeviceType and network settings are not touched.
                _grDevice = grDevice;
            }

            var deviceInfo = new DeviceInfo();
            // Assigning through the property sets the new object's ObjectID from _grDevice.ID, so
            // _grDevice must already be set. Input and output counts both equal the base Dante
            // channels plus the largest expansion card; for example, 64 base channels and a
            // 128-channel maximum give 192 each way.
            GreenRiverLocIDDevice = new CGreenRiver
                                    {
                                        DanteInputCount = (uint)deviceInfo.GetDanteChannelCount(productID) + deviceInfo.GetMaxDanteExpansionCardChannelCount(productID),
                                        DanteOutputCount = (uint)deviceInfo.GetDanteChannelCount(productID) + deviceInfo.GetMaxDanteExpansionCardChannelCount(productID),
                                        BasicMicrophoneCount = (uint)deviceInfo.GetBasicMicrophoneCount(productID),
                                        OutputGRCount = (uint)deviceInfo.GetOutputGRCount(productID)
                                    };

            // Links the device to the location object's ID; replacing GreenRiverLocIDDevice
            // afterwards does not update this LocationID.
            _grDevice.LocationID = GreenRiverLocIDDevice.GRDevice.LocationID;
        }

        public int DanteChannelCount
        {
            get { return _grDevice.DanteChannelCount; }
            // The unchecked cast to ushort keeps only the low 16 bits, so 65536 is stored as 0 and
            // -1 as 65535.
            set { _grDevice.DanteChannelCount = (ushort)value; }
        }

        public DeviceInfo.ESerialEchoEnable SerialEchoEnable
        {
            // Serial settings are held as single bytes; enum values are cast straight through, so
            // an enum value above 255 loses its high bits when set.
            get { return (DeviceInfo.ESerialEchoEnable)_grDevice.SerialPort.Echo; }
            set { _grDevice.SerialPort.Echo = (byte)value; }
        }

        public DeviceInfo.EBaudRate BaudRate
        {
            get { return (DeviceInfo.EBaudRate)_grDevice.SerialPort.BaudRate; }
            set { _grDevice.SerialPort.BaudRate = (byte)value; }
        }

        public DeviceInfo.EFlowControl FlowControl
        {
            get { return (DeviceInfo.EFlowControl)_grDevice.SerialPort.FlowControl; }
            set { _grDevice.SerialPort.FlowControl = (byte)value; }
        }

        public string MacAddress
        {
            // Read-only here; the MAC address comes from the wrapped device.
            get { return _grDevice.MacAddress; }
        }

        /// <summary>
        /// This index is the sequence position of this device in the housing.
        /// If only one device, this value will always be 0.
        /// </summary>
        public int OrderIndex
        {
            get { return _grDevice.Index; }
            // Stored as a byte, so values wrap modulo 256; for example, 256 becomes 0.
            set { _grDevice.Index = (byte)value; }
        }

        public UInt16 TelnetPort
        {
            get { return _grDevice.TelnetPort; }
            set { _grDevice.TelnetPort = value; }
        }


        //============================================================================================================
        //= Ethernet properties                                                                                      =
        //============================================================================================================

        public bool DHCPEnable
        {
            // The Ethernet properties below all read and write _grDevice.EthernetValuesObject
            // directly, and the address strings are passed through exactly as given.
            get { return _grDevice.EthernetValuesObject.DHCPEnable; }
            set { _grDevice.EthernetValuesObject.DHCPEnable = value; }
        }

        public string IPAddress
        {
            get { return _grDevice.EthernetValuesObject.IPAddress; }
            set { _grDevice.EthernetValuesObject.IPAddress = value; }
        }

        public string SubnetMask
        {
            get { return _grDevice.EthernetValuesObject.SubnetMask; }
            set { _grDevice.EthernetValuesObject.SubnetMask = value; }
        }

        public string Gateway
        {
            get { return _grDevice.EthernetValuesObject.Gateway; }
            set { _grDevice.EthernetValuesObject.Gateway = value; }
        }

        public bool DNSEnable
        {
            get { return _grDevice.EthernetValuesObject.DNSEnable; }
            set { _grDevice.EthernetValuesObject.DNSEnable = value; }
        }

        public string DNSAddress1
        {
            get { return _grDevice.EthernetValuesObject.DNSAddress1; }
            set { _grDevice.EthernetValuesObject.DNSAddress1 = value; }
        }

        public string DNSAddress2
        {
            get { return _grDevice.EthernetValuesObject.DNSAddress2; }
            set { _grDevice.EthernetValuesObject.DNSAddress2 = value; }
        }

        public CGreenRiver GreenRiverLocIDDevice
        {
            get { return _greenRiverLocIDDevice; }
            set
            {
                _greenRiverLocIDDevice = value;
                // Syncs ObjectID with the device's current ID at the moment of assignment; value
                // must be non-null or this line throws NullReferenceException.
                _greenRiverLocIDDevice.GRDevice.ObjectID = ID;
            }
        }

        public UInt16 DanteCustEvtListenPort
        {
            get { return _grDevice.DanteCustEvtListenPort; }
            set { _grDevice.DanteCustEvtListenPort = value; }
        }

        public UInt16 DanteCustEvtDestinationPort
        {
            get { return _grDevice.DanteCustEvtDestinationPort; }
            set { _grDevice.DanteCustEvtDestinationPort = value; }
        }

        public string DanteCustEvtMulticastIPAddress
        {
            get { return _grDevice.DanteCustEvtMulticastIPAddress; }
            set { _grDevice.DanteCustEvtMulticastIPAddress = value; }
        }

        /// <summary>
        /// If true, device is longer then a rackmount housing.  
        /// Used to configure long distance PLink wiring scheme.
        /// </summary>
        public bool LongDistancePlink { get; set; }

        #endregion

        //============================================================================================================
        //= Private methods...                                                                                       =
        //============================================================================================================
        #region Private Methods

        private void SetDeviceChannelCount(DeviceInfo.ProductID productID)
        {
            // Uses the same formula as the constructor, but overwrites the counts on the existing
            // CGreenRiver rather than replacing it. Its ObjectID and the LocationID copied into
            // the device in the constructor therefore stay as they were.
            var deviceInfo = new DeviceInfo();
            _greenRiverLocIDDevice.DanteInputCount = (uint)deviceInfo.GetDanteChannelCount(productID) + deviceInfo.GetMaxDanteExpansionCardChannelCount(productID);
            _greenRiverLocIDDevice.DanteOutputCount = (uint)deviceInfo.GetDanteChannelCount(productID) + deviceInfo.GetMaxDanteExpansionCardChannelCount(productID);
            _greenRiverLocIDDevice.BasicMicrophoneCount = (uint)deviceInfo.GetBasicMicrophoneCount(productID);
            _greenRiverLocIDDevice.OutputGRCount = (uint)deviceInfo.GetOutputGRCount(productID);
        }
        #endregion
    }
}

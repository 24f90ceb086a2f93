/*
 * Wraps a `CHuddleDeviceProps` object behind `IWDeviceProps` and forwards most properties to it,
 * converting between the interface's types and the stored ones. The constructor either adopts the
 * object it is given or, for `BetaBoard` only, builds a new one from a fresh `CHuddle`. Serial,
 * baud, flow-control, Dante, plink and VoIP members return fixed defaults, and their setters
 * discard the value.
 */
using System;
using System.ComponentModel;
using static RmrProtocol_V10.DeviceInfo;
using Common.Interfaces;
using RmrProtocol_V10;

namespace RoomRWrappers
{
    public class WHuddleDeviceProps : IWDeviceProps
    {
        /// <summary>
        /// Every forwarding member reads and writes this object; only the constructor assigns it.
        /// </summary>
        private CHuddleDeviceProps _huddleDevProps;
        private readonly ProductID _productID;
        /// <summary>
        /// Held only in the wrapper, not in the wrapped object.
        /// </summary>
        private string _devTypeName;

        public uint ID { get { return _huddleDevProps.ID; } set { _huddleDevProps.ID = value; } }
        /// <summary>
        /// Stored as `ushort`, so a value above 65535 is truncated when set.
        /// </summary>
        public ProductID ProductID { get { return (ProductID) _huddleDevProps.ProductID; }
            set { _huddleDevProps.ProductID = (ushort) value; } }
        /// <summary>
        /// Stored as `uint`; with unchecked casts, -1 is stored as 4294967295 and reads back as -1.
        /// </summary>
        public int DID { get { return (int) _huddleDevProps.DID; } set { _huddleDevProps.DID = (uint) value; } }
        public string Name { get { return _huddleDevProps.Name; } set { _huddleDevProps.Name = value; } }
        public string SerialNumber { get { return _huddleDevProps.SerialNumber; } set { _huddleDevProps.SerialNumber = value; } }
        public string DeviceTypeName
        {
            get { return _devTypeName; }
            set { _devTypeName = value; }
        }
        public object GetRmrObject()
        {
            // Returns the wrapped instance itself, so changes made through it are seen by this
            // wrapper.
            return _huddleDevProps;
        }
        /// <summary>
        /// Fixed values: nothing is stored, and the setters drop their input.
        /// </summary>
        public ESerialEchoEnable SerialEchoEnable { get { return (ESerialEchoEnable) 0; } set { } }
        public EBaudRate BaudRate { get { return (EBaudRate)0; } set { } }
        public EFlowControl FlowControl { get { return (EFlowControl) 0; } set { } }
        public int DanteChannelCount { get { return 0; } set { } }
        public bool LongDistancePlink { get { return false; } set { } }
        public bool HasVoIP { get { return false; } }
        public bool SetValue(CLocationID locationid, uint propertyid, object value)
        {
            return _huddleDevProps.SetValue(locationid, propertyid, value);
        }
        /// <summary>
        /// With a null object, only `BetaBoard` gets a new one; for any other product,
        /// `_huddleDevProps` stays null.
        /// </summary>
        public WHuddleDeviceProps(uint ID, ProductID productID, CHuddleDeviceProps huddleDevicePropsObj)
        {
            _productID = productID;
            if (huddleDevicePropsObj == null)
            {
                switch (productID)
                {
                    case ProductID.BetaBoard:
                        CHuddle huddle = new CHuddle();
                        // `ObjectID` and `ID` both take the constructor's `ID`.
                        huddle.HuddleDeviceProps.ObjectID = ID;
                        huddle.HuddleDeviceProps.ID = ID;
                        _huddleDevProps = huddle.HuddleDeviceProps;
                        _huddleDevProps.DeviceType = 60021;
                        break;
                    default:
                        break;
                }
                // Needed because the default branch leaves the field null.
                if (_huddleDevProps != null)
                    _huddleDevProps.ProductID = (ushort)productID;
            }
            else
            {
                // The given object is used as is; the `ID` and `productID` arguments are not
                // applied to it.
                _huddleDevProps = huddleDevicePropsObj;
            }
        }
        public enum DebugLevelEnum
        {
            /// <summary>
            /// Each description string shows the numeric value followed by the name.
            /// </summary>
            [Description("0 - Disabled")]
            Disabled = 0,
            [Description("1 - Debug")]
            Debug = 1,
            [Description("2 - Info")]
            Info = 2,
            [Description("3 - Error")]
            Error = 3,
            [Description("4 - Critical")]
            Critical = 4
        }

        public string MacAddress { get { return _huddleDevProps.MacAddress; } }
        public string CurrentIPAddress { get { return _huddleDevProps.CurrentIPAddress; } set { _huddleDevProps.CurrentIPAddress = value; } }
        /// <summary>
        /// Stored as a byte, so the value wraps: 300 becomes 44.
        /// </summary>
        public int OrderIndex { get { return _huddleDevProps.Index; } set { _huddleDevProps.Index = (byte)value; } }
        public CEthernetValues Network1
        {
            // Maps to the first Ethernet entry only.
            get { return _huddleDevProps.EthernetValues[0]; }
            set { _huddleDevProps.EthernetValues[0] = value; }
        }

        public bool HasBluetoothExpander
        {
            get { return _huddleDevProps.HasBluetoothExpander; }
            set { _huddleDevProps.HasBluetoothExpander = value; }
        }
    }
}

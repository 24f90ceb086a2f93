using RmrProtocol_V10;
using Common.Devices;

namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Properties shared by devices on a P-Link chain.
    /// </summary>
    public interface IPLinkDeviceProps
    {
        uint ID { get; }

        string Name
        {
            get;  set;
        }

        string DeviceTypeName { get; }
        PlinkDeviceInfo.PlinkProductID PLinkProductID
        {
            get;
        }
        /// <summary>
        /// PLinkOrder is a byte set by the tool, while FWPLinkOrder is a separate int. The two are
        /// not required to match.
        /// </summary>
        byte PLinkOrder
        {
            get; set;
        }

        string SerialNumber
        {
            get;
            set;
        }

        int FWPLinkOrder
        {
            get; set;
        }

        bool EnableSerialPort
        {
            get;set;
        }

        // TNGPIOConfig: the locate timeout its expander dialog edits, in seconds
        uint LocateTimeout { get; set; }

        /// <summary>
        /// Read-only, so callers cannot move a device to another connector through this interface.
        /// </summary>
        ushort VirtualConnectorIndex
        {
            get;
        }

        uint CP2DeviceType
        {
            get;
        }

        uint CP2DeviceID
        {
            get;
        }

        /// <summary>
        /// The wrapped protocol props (CBluetoothDeviceProps, CDialog20DeviceProps ...), for readers
        /// that name the protocol's class.
        /// </summary>
        object GetRoomRObject();
        // HDLModelWrappers: the device's location, and the values the stack reports for it,
        // which are applied with sending off
        CLocationID LocationID { get; }

        bool AllowSendingCommands { get; set; }

        bool SetValue(CLocationID locationid, uint propertyid, object value);
    }
}

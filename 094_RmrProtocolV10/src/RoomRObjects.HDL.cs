using System;

namespace RmrProtocol_V10
{
    // 077_HDLModelWrappers: what the HDL kernel wrappers read and set on the protocol objects that
    // the library's classes lacked.

    public partial class CMatrixCmd
    {
        /// <summary>
        /// An output reference crosspoint routes the input to the reference or puts it on the
        /// reference's exclusion list, numbered as Common's OutputRefCrosspointType.
        /// </summary>
        public enum EOutputReferenceCrosspointType : ushort
        {
            Routing = 1,
            ExclusionList = 2,
        }
    }

    public partial class CHuddleDeviceProps
    {
        /// <summary>
        /// The device's first network, entry 0 of its Ethernet values, as CTimpDeviceProps has it.
        /// </summary>
        public CEthernetValues Network1
        {
            get { return EthernetValues[0]; }
            set { EthernetValues[0] = value; }
        }
    }

    public partial class CPartitionPresetChange
    {
        /// <summary>
        /// The room the change is applied in, which the running values fill in; it is not part of
        /// the command's payload.
        /// </summary>
        public String RoomName { get; set; } = String.Empty;
    }

    public partial class CBluetoothDeviceProps
    {
        /// <summary>
        /// Off while a value the stack reported is applied, as CRoomRObj has it.
        /// </summary>
        public bool AllowSendingCommands { get; set; } = true;
    }

    public partial class CCP2USBExpanderDeviceProps
    {
        /// <summary>
        /// Off while a value the stack reported is applied, as CRoomRObj has it.
        /// </summary>
        public bool AllowSendingCommands { get; set; } = true;
    }
}

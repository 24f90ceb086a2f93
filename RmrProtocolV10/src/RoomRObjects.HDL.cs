using System;

namespace RmrProtocol_V10
{
    // HDLModelWrappers: what the HDL kernel wrappers read and set on the protocol objects that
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

        /// <summary>
        /// PropertyChannels' device dialog: an edit goes to the device as a set-value only at Runtime, with
        /// sending allowed and a consumer, as CTimpDeviceProps sends its settings.
        /// </summary>
        public Common.Interfaces.ICommandConsumer CommandConsumer { get; set; }

        public EEditMode EditMode { get; set; }

        /// <summary>
        /// Seconds the device shows itself when located: 1 to 60, as CTimpDeviceProps clamps it.
        /// </summary>
        public UInt32 LocateTimeout
        {
            get { return _LocateTimeout; }
            set { _LocateTimeout = Math.Min(Math.Max(value, 1u), 60u); OnPropertyChanged("LocateTimeout"); SendValue(LocateTimeout_PropertyID, Constants.EDataType.UInt_32, _LocateTimeout); }
        }

        private UInt32 _LocateTimeout = 30;

        private void SendValue(UInt32 propertyID, Constants.EDataType dataType, Object value)
        {
            if (AllowSendingCommands && (EditMode == EEditMode.Runtime) && (CommandConsumer != null))
            {
                CommandConsumer.SendCommand(ExtPacketHelpers.GenerateSetValueIRCommand(LocationID, propertyID, dataType, value));
            }
        }

        // The P-Link devices' locate timeout and the Bluetooth settings' limits and IDs are the
        // project's own choice.
        public static UInt32 LocateTimeout_PropertyID { get { return 0x29000110; } }
        public static UInt16 OutOfRangeTimeout_Max { get { return 60; } }
        public static UInt16 OutOfRangeTimeout_Min { get { return 1; } }
        public static UInt16 OutOfRangeTimeout_Increment { get { return 1; } }
        public static Byte OutOfRangeTimeout_Precision { get { return 1; } }
        public static UInt16 NoAudioTimeout_Max { get { return 60; } }
        public static UInt16 NoAudioTimeout_Min { get { return 1; } }
        public static UInt16 NoAudioTimeout_Increment { get { return 1; } }
        public static Byte NoAudioTimeout_Precision { get { return 1; } }
        public static UInt32 PairName_Max { get { return 32; } }
        public static UInt32 PairedDeviceName_Max { get { return 32; } }
    }

    public partial class CCP2USBExpanderDeviceProps
    {
        /// <summary>
        /// Off while a value the stack reported is applied, as CRoomRObj has it.
        /// </summary>
        public bool AllowSendingCommands { get; set; } = true;

        /// <summary>
        /// PropertyChannels' device dialog: the locate timeout goes to the device as a set-value only at
        /// Runtime, with sending allowed and a consumer, as CTimpDeviceProps sends it.
        /// </summary>
        public Common.Interfaces.ICommandConsumer CommandConsumer { get; set; }

        public EEditMode EditMode { get; set; }

        public UInt32 LocateTimeout
        {
            get { return _LocateTimeout; }
            set
            {
                _LocateTimeout = Math.Min(Math.Max(value, 1u), 60u);
                OnPropertyChanged("LocateTimeout");
                if (AllowSendingCommands && (EditMode == EEditMode.Runtime) && (CommandConsumer != null))
                {
                    CommandConsumer.SendCommand(ExtPacketHelpers.GenerateSetValueIRCommand(LocationID, CBluetoothDeviceProps.LocateTimeout_PropertyID, Constants.EDataType.UInt_32, _LocateTimeout));
                }
            }
        }

        private UInt32 _LocateTimeout = 30;
    }
}

namespace RmrProtocol_V10
{
    // HDLModelWrappers: the names the HDL kernel wrappers give the node types, property IDs and
    // command kinds they read from what the stack reports.
    public partial class Constants
    {
        /// <summary>
        /// The types of a location's nodes the HDL handlers test. A device resource and its voltage
        /// inputs, DC outputs and voltage outputs take the numbers the handler's comment gives; a
        /// device's receiver, its Bluetooth accessory and a gating group are the object types of
        /// their props; the P-Link port kinds, a device preset and the linked network device take
        /// numbers of their own (from 7710).
        /// </summary>
        public enum EIDType : uint
        {
            edb_IDTypeResourceRoutable = 1104,
            edb_IDTypeVoltageInputResourceRoutable = 1115,
            edb_IDTypeDCOutput = 1113,
            edb_IDTypeVoltageOutputResourceRoutable = 1138,
            edb_IDTypeDeviceRoutable = (uint)EDataType.Dialog20DeviceProps,
            edb_IDTypePLinkCtrlDeviceRoutable = (uint)PayloadType.CBluetoothDeviceProps,
            edb_IDTypeGatingGroup = (uint)EDataType.GatingGroupProps,
            edb_IDTypePLinkNetDeviceRoutable = 7710,
            edb_IDTypePLinkUnDef = 7711,
            edb_IDTypePLinkFree = 7712,
            edb_IDTypeMgmtInfoPlinkPort = 7713,
            edb_IDTypeDevicePreset = 7714,
        }

        /// <summary>
        /// The property IDs of a channel's filter (CFilter) that the filter commands set.
        /// </summary>
        public static class PropertyChannel
        {
            public enum ERichPropertyID : uint
            {
                EdbRichPropPeqFilterType = 0x0001221A,
                EdbRichPropPeqEnableDisable = 0x0001221B,
                EdbRichPropPeqFrequency = 0x0001221C,
                EdbRichPropPeqFilterGain = 0x0001221D,
                EdbRichPropPeqBandwidth = 0x0001221E,
                EdbRichPropPeqSlope = 0x0001221F,
                EdbRichPropPeqFilterSubType = 0x00012220,
            }
        }

        /// <summary>
        /// The gating group's property that names its last-mic priority (CGatingGroupProps.LastMic).
        /// </summary>
        public enum ERoomWideGatingPropertyID : uint
        {
            edb_RoomWidePrioName = 0x00012240,
        }

        /// <summary>
        /// A matrix command that sets an output reference's crosspoint (eMatrixCmdType.MTCF).
        /// </summary>
        public enum EMatrixCmdType : byte
        {
            ClearRow = (byte)eMatrixCmdType.MTCF,
        }

        /// <summary>
        /// A feedback command that reports a channel's notches, which the channel takes in place of
        /// its own.
        /// </summary>
        public enum EFeedbackCommand : byte
        {
            edb_FeedbackReinstateNotch = (byte)EFeedbackCommands.CMD_FEEDBACK_REPORT_FEEDBACK_LEVEL,
        }
    }
}

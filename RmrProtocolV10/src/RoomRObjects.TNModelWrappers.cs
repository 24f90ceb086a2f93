using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// TNModelWrappers: the names the TN model wrappers give the node types, property IDs and
    /// codes of what the stack reports. Each is the type or ID of this library's object where it has
    /// one; the others are the project's own numbers (from 11400, and 0x00114001 up).
    /// </summary>
    public partial class Constants
    {
        public enum ESystemDataType : uint
        {
            SDT_DIALOG20_PLINK_DEVICE_PROPERTIES = (uint)EDataType.Dialog20RunProps,
            SDT_DIALOG20_PLINK_VIRTCNCT_PROPERTIES = (uint)EDataType.Dialog20DeviceProps,
            SDT_DIALOG20_PLINK_RFEEDBACK_ELIMINATION_FILTERS = (uint)EDataType.FeedbackNotch,
            SDT_GATING_GROUP_MICROPHONE = (uint)EDataType.GatingGroupProps,
            SDT_KERNEL_PROPERTIES = (uint)EDataType.Kernel,
            SDT_STACK_SETTINGS = (uint)EDataType.StackSettings,
            SDT_PLINK_BLUETOOTH_DEVICE = (uint)PayloadType.CBluetoothDeviceProps,
            SDT_PLINK_POE = 11402,
            SDT_PLINK_AUDIOSELECTOR = 11403,
            SDT_PLINK_CAMERA = 11404,
            SDT_PLINK_LINK_DEVICE = 11405,
            SDT_PLINK_AUDIODSP_485 = 11406,
            SDT_PLINK_SIPPROTOCOL = 11407,
            SDT_PLINK_SIP_USER_ENDPT = 11408
        }

        /// <summary>
        /// A filter's properties, as CFilter declares them.
        /// </summary>
        public enum EProcessFilterPropStruct : uint
        {
            FilterType_PP1Props = 0x0001221A,
            Enable_PP1Props = 0x0001221B,
            Frequency_PP1Props = 0x0001221C,
            FilterGain_PP1Props = 0x0001221D,
            Bandwidth_PP1Props = 0x0001221E,
            Slope_PP1Props = 0x0001221F,
            ButterworthEnabled_PP1Props = 0x00012220
        }

        public enum ENodeExtension : uint
        {
            GatePointsExtension = (uint)EDataType.GatingGroupProps,
            CameraPropsExtension = 1224
        }

        public enum EExtensionNode : uint
        {
            CompGroupExtension = (uint)EDataType.ComponentGroup,
            GateKeeperDataExtension = 11409,
            CaptchReportingExtension = 11410
        }

        public enum EAtomicSubroomExtension : uint
        {
            TopologyExtension = (uint)EDataType.Subroom
        }

        public enum ELocationIDType : uint
        {
            PHYS_COMPONENT_GROUP = (uint)EDataType.GatingGroupProps,
            CAMERA_PROPERTIES = (uint)ENodeExtension.CameraPropsExtension
        }

        public enum EDeviceProps : uint
        {
            // CTimpDeviceProps.CurrentIPAddress_PropertyID
            CurrentIPAddress_PropertyID = 66139
        }

        public enum EDialogChannelProps : uint
        {
            AnalogSIPRegisterStatus = 0x00114001
        }

        public enum ECameraPresetProps : uint
        {
            DefaultPresetFlag = 0x00114002,
            CameraTruthConfigDynamicPreset = 0x00114003,
            AutoCameraTruthConfigPreset = 0x00114004
        }

        public enum ETruthState : short
        {
            TTS_Inactive = 0
        }
    }

    public partial class CCamera
    {
        public enum EnumPresetCommands : uint
        {
            ePresetSelectReceived = (uint)Constants.ECameraPresetProps.DefaultPresetFlag
        }

        public enum EnumCameraProps : uint
        {
            ePRESET_STATUS_RECEIVED_propID = (uint)Constants.ECameraPresetProps.CameraTruthConfigDynamicPreset,
            ePRESET_WAIT_DELAY = (uint)Constants.ECameraPresetProps.AutoCameraTruthConfigPreset
        }

        /// <summary>
        /// The manual camera control that homes the camera and clears its truth tables.
        /// </summary>
        public enum EnumManualCameraControl : byte
        {
            emcc_resetTruthTable = 17
        }

        public enum EnumTruthTableStates : short
        {
            ettFalsedOut = (short)Constants.ETruthState.TTS_Inactive,
            ettInvalidState = 0xFF
        }
    }

    public partial class CManualCameraCmd
    {
        /// <summary>
        /// The configuration whose truth tables a control clears.
        /// </summary>
        public String ConfigName { get; set; } = String.Empty;
    }
}

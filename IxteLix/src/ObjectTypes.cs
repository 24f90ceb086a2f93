using System;

namespace IxteLix
{
    // The type numbers of Constants under the names single classes of this version use for them.
    // A node type is the payload type less 10 (Constants); the property IDs are those the classes'
    // own X_PropertyID members give, or numbers of their own where nothing gives one.

    public partial class C1Packet
    {
        public enum EPayloadType : ushort
        {
            Update = Constants.EPayloadType.CFirmwareUpdate,
            Status = Constants.EPayloadType.CFirmwareUpgradeStatus,
            Gate = Constants.EDataType.Gate,
        }

        /// <summary>
        /// How a payload's body is laid out; it goes in the payload's version field.
        /// </summary>
        public enum EDataType : byte
        {
            Int8Array = 1,
            StructureArray = 2,
        }

        /// <summary>
        /// The type of the firmware image's payload inside a CFirmwareUpdate packet.
        /// </summary>
        public enum EPropertyID : ushort
        {
            Status = 0,
        }

        /// <summary>
        /// The type of a string's payload.
        /// </summary>
        public enum ePayloadType
        {
            CMD_GET_01 = 0,
        }

        public static class PayloadType
        {
            public const UInt16 CUsbReceive = (UInt16)Constants.EDataType.UsbReceive;
        }

        public static class ObjectType
        {
            public const UInt16 UsbReceive = (UInt16)Constants.EDataType.UsbReceive - 10;
        }

        /// <summary>
        /// Property IDs of CUsbReceive.
        /// </summary>
        public enum PropertyID : uint
        {
            Pid_Id = 154,
            Pid_Name = 65582,
            Pid_Mute = 65583,
            Pid_Gain = 65584,
            Pid_GainMax = 65585,
            Pid_GainMin = 65586,
        }
    }

    public static class CLocationNotify
    {
        public static class eCmdType
        {
            public const UInt16 CMD_DISCOVERY = (UInt16)Constants.EPayloadType.CDiscovery;
            public const UInt16 CMD_DISCONNECT = (UInt16)Constants.EPayloadType.CDisconnect;
            public const UInt16 CMD_DEVICE_RESOURCE = (UInt16)Constants.EDataType.DeviceResource;
        }
    }

    public static class RmrPayload
    {
        public const UInt16 eBasicMicrophone = (UInt16)Constants.EDataType.BasicMicrophone;
    }

    public static class ObjectType
    {
        public const UInt16 ePhysicalInput = (UInt16)Constants.EDataType.BasicMicrophone - 10;
    }

    public enum EPayloadType : ushort
    {
        PT_Microphone = Constants.EDataType.Microphone,
    }

    public enum ENodeType : ushort
    {
        NT_Input = Constants.EDataType.Microphone - 10,
    }

    public static class ObjectTypes
    {
        public const UInt16 OutputGR = (UInt16)Constants.EDataType.OutputGR - 10;
    }

    public static class EIDType
    {
        public const UInt16 PowerAmp = (UInt16)Constants.EDataType.PowerAmp - 10;
    }

    public static class OBJECTTYPE_E
    {
        public const UInt16 VOIPTRANSMIT = (UInt16)Constants.EDataType.VoipTransmit - 10;
        public const UInt16 VOIPTLS = (UInt16)Constants.EDataType.VoipTLS - 10;
    }

    public static class PayloadTypes
    {
        public const UInt16 PhysicalComponent = (UInt16)Constants.EDataType.PhysicalComponent;
    }

    public enum PayloadType : ushort
    {
        PassFilterCmdResponseType = Constants.EPayloadType.CPassFilterCmd,
        PeqFilterCmdResponseType = Constants.EPayloadType.CPeqFilterCmd,
    }

    /// <summary>
    /// The payload version of a filter command's packet.
    /// </summary>
    public enum CureModuleType : ushort
    {
        GroupType1 = 1,
    }

    /// <summary>
    /// The payload version of a command's packet.
    /// </summary>
    public static class commandpriority
    {
        public const UInt16 CommandPriorityNormal = 1;
    }

    /// <summary>
    /// Property IDs of CGate.
    /// </summary>
    public enum EPropertyID : uint
    {
        ID = 154,
        GateRatio = 0x00012D01,
        GateMode = 0x00012D02,
        GateHold = 0x00012D03,
        GateOverrideEnable = 0x00012D04,
    }

    /// <summary>
    /// Property IDs of CPhysicalComponent, as its X_PropertyID members give them.
    /// </summary>
    public enum PropertyTags : uint
    {
        _PhysicalComponent_Name = 0,
        _PhysicalComponent_ID = 154,
        _PhysicalComponent_X = 155,
        _PhysicalComponent_Y = 156,
        _PhysicalComponent_PropertyID = 158,
        _PhysicalComponent_IsEnabled = 184,
        _PhysicalComponent_PLinkDeviceID = 65743,
        _PhysicalComponent_DanteConnectorNumber = 65744,
        _PhysicalComponent_DanteIndex = 65745,
        _PhysicalComponent_PhysicalComponentType = 65746,
        _PhysicalComponent_DeviceType = 65849,
        _PhysicalComponent_DeviceDID = 65850,
        _PhysicalComponent_DeviceConnectorIndex = 65854,
        _PhysicalComponent_DanteCard = 65873,
        _PhysicalComponent_SecondaryName = 65899,
        _PhysicalComponent_CardID = 65906,
        _PhysicalComponent_CardIndex = 65907,
    }
}

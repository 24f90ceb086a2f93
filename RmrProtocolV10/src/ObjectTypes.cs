using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Payload types of RoomR objects under the names their classes use for them.
    /// </summary>
    public enum PayloadType : ushort
    {
        CBluetoothDeviceProps = 1143,
        Macro = 1085,
    }

    public static class PayloadTypes
    {
        /// <summary>
        /// The type CConfig.GetPayloadData writes.
        /// </summary>
        public const UInt16 _kPT_Config = 1070;
    }

    public enum RmrPropertyTypesV9 : ushort
    {
        PT_OutputRefCustomProps_CS = 1125,
    }

    public enum CDataTypes_Base_Enum : ushort
    {
        VoipSkypePhone = 1139,
    }

    /// <summary>
    /// How a payload's body is encoded; it goes in the payload's version field.
    /// </summary>
    public enum EPayloadParserType : ushort
    {
        XmlEncode_Rev1 = 1,
    }

    public enum EMessageType : ushort
    {
        kObject = 1147,
    }

    public static class RMR_V9
    {
        /// <summary>
        /// Which object a kObject payload carries; it goes in the payload's version field.
        /// </summary>
        public enum ERoutableSubType : ushort
        {
            kChannelTemplate = 1,
        }
    }

    /// <summary>
    /// The units a BMA 360's heights and distances are shown in (the preferences keep the choice).
    /// </summary>
    public enum EMeasurementUnits
    {
        English = 0,
        Meters = 1,
    }

    /// <summary>
    /// Where a device's VoIP is set up: on the stack or on the device itself.
    /// </summary>
    public enum EVoipSetupType : uint
    {
        DeviceVoip = 0,
        StackVoip = 1,
    }

    /// <summary>
    /// The RoomR room state's payload type.
    /// </summary>
    public enum EDataType : ushort
    {
        kNmr_RoomState_Payload = 1148,
    }
}

namespace RmrProtocol_V10
{
    /// <summary>
    /// Property IDs of a Bluetooth PLink device (CBluetoothDeviceProps).
    /// </summary>
    public enum PropertyID : uint
    {
        Name = 0x00000000,
        ID = 0x0000009A,
        ModelID = 0x00010401,
        SerialNumber = 0x00010402,
        BluetoothPLinkOrder = 0x00010403,
        FWBluetoothPLinkOrder = 0x00010404,
        PLinkDeviceTypeName = 0x00010405,
        VirtualConnectorIndex = 0x00010406,
        BeamConfiguration = 0x00010407,
        // PropertyChannels' Bluetooth device dialog: the expander's settings (the project's own IDs)
        BluetoothDisable = 0x00010408,
        NoAudioEnable = 0x00010409,
        NoAudioTimeout = 0x0001040A,
        OutOfRangeEnable = 0x0001040B,
        OutOfRangeTimeout = 0x0001040C,
        PairName = 0x0001040D,
    }

    /// <summary>
    /// Property IDs of a Skype phone (CVoipSkypePhone).
    /// </summary>
    public enum EPropertyID : uint
    {
        Name = 0x00000000,
        ID = 0x0000009A,
        VoipSkypePhone_AutoAnswerEnable = 0x00010501,
        VoipSkypePhone_Email = 0x00010502,
        VoipSkypePhone_Password = 0x00010503,
        VoipSkypePhone_UserName = 0x00010504,
        VoipSkypePhone_DomainName = 0x00010505,
        // EvveTor: the Dante channel code its converter sets
        DanteChannelCode = 0x00290001,
    }
}

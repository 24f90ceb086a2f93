using System;

namespace NorvaVex
{
    /// <summary>
    /// Command AudioPresenceCmd of version 6.
    /// </summary>
    public class CAudioPresenceCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.AudioPresenceCmd; } }

        public CAudioPresence[] AudioPresence { get; set; }
        public Byte Enable { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command ClearFilter of version 6.
    /// </summary>
    public class CClearFilter : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ClearFilter; } }

        public UInt32 ID { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command ClearMatrix of version 6.
    /// </summary>
    public class CClearMatrix : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ClearMatrix; } }

        public UInt32 ID { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command Connect of version 6.
    /// </summary>
    public class CConnect : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ConnectCmd; } }

        public CConnection Connection { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command CrossoverFilterCmd of version 6.
    /// </summary>
    public class CCrossoverFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.CrossoverFilterCmd; } }

        public UInt32 ID { get; set; }
        public Byte Enable { get; set; }
        public UInt16 FilterSubType { get; set; }
        public decimal Frequency { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public decimal Slope { get; set; }
        public bool SuccessStatus { get; set; }
        public UInt16 Type { get; set; }
    }

    /// <summary>
    /// Command DanteGlobalPortCmd of version 6.
    /// </summary>
    public class CDanteGlobalPortCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DanteGlobPort; } }

        public UInt32 ID { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command Disconnect of version 6.
    /// </summary>
    public class CDisconnect : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DisconnectCmd; } }

        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command Discovery of version 6.
    /// </summary>
    public class CDiscovery : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.Discovery; } }

        public UInt16 DeviceType { get; set; }
        public String DirectedIP { get; set; }
        public Byte DiscoveryLevel { get; set; }
        public Byte Enable { get; set; }
        public String Message { get; set; }
        public CRoomStateTable RoomStateTable { get; set; }
        public String StatusMessage { get; set; }
        public bool SuccessStatus { get; set; }
        public CVTable VTable { get; set; }
        public String VirtualDID { get; set; }
    }

    /// <summary>
    /// Command DividerStateChange of version 6.
    /// </summary>
    public class CDividerStateChange : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.DividerStateChange; } }

        public Byte DividerGpioOverride { get; set; }
        public Byte DividerState { get; set; }
        public String Message { get; set; }
        public UInt32 RoomID { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command FeedbackControl of version 6.
    /// </summary>
    public class CFeedbackControl : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FeedbackControl; } }

        public UInt32 ID { get; set; }
        public Byte FeedbackCommand { get; set; }
        public CFeedbackNotch[] FeedbackNotch { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public bool Query { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command FileContainer of version 6.
    /// </summary>
    public class CFileContainer : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FileContainer; } }

        public UInt32 ApplicationID { get; set; }
        public CKernel Kernel { get; set; }
        public CVersion Version { get; set; }
    }

    /// <summary>
    /// Command FirmwareUpdate of version 6.
    /// </summary>
    public class CFirmwareUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FirmwareUpdateCmd; } }

        public String Name { get; set; }
        public Byte[] Firmware { get; set; }
        public UInt32 FirmwareLength { get; set; }
        public UInt16 FirmwareType { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
        public CTimedEvent TimedEvent { get; set; }
    }

    /// <summary>
    /// Command FirmwareUpgradeStatus of version 6.
    /// </summary>
    public class CFirmwareUpgradeStatus : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.FirmwareUpgradeStatusCmd; } }

        public String Message { get; set; }
        public Byte PercentComplete { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command GatePresenceCmd of version 6.
    /// </summary>
    public class CGatePresenceCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GatePresenceCmd; } }

        public Byte Enable { get; set; }
        public CGatePresence[] GatePresence { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command GetLiveValues of version 6.
    /// </summary>
    public class CGetLiveValues : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetLiveValues; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command GetLog of version 6.
    /// </summary>
    public class CGetLog : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetLogCmd; } }

        public String Name { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
        public Byte[] SystemLog { get; set; }
        public UInt32 SystemLogLength { get; set; }
    }

    /// <summary>
    /// Command GetSystemFileCmd of version 6.
    /// </summary>
    public class CGetSystemFileCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetSystemFileCmd; } }

        public String BinaryFilename { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
        public Byte[] SystemFile { get; set; }
        public UInt32 SystemFileLength { get; set; }
    }

    /// <summary>
    /// Command GetValue of version 6.
    /// </summary>
    public class CGetValue : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GetValueCmd; } }

        public UInt32 ID { get; set; }
        public UInt32 GroupID { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public UInt32 PropertyID { get; set; }
        public UInt16 PropertyIndex { get; set; }
        public Byte PropertyTypeID { get; set; }
        public bool SuccessStatus { get; set; }
        public Byte[] ValueArray { get; set; }
        public UInt32 ValueArrayLength { get; set; }
    }

    /// <summary>
    /// Command GpioOutputPinUpdate of version 6.
    /// </summary>
    public class CGpioOutputPinUpdate : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.GpioOutputPinUpdate; } }

        public String Message { get; set; }
        public Byte OutputConnector { get; set; }
        public Byte OutputPinNumber { get; set; }
        public Byte OutputPinState { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command HeartBeat of version 6.
    /// </summary>
    public class CHeartBeat : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.HeartBeatCmd; } }

        public UInt32 ID { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command HornFilterCmd of version 6.
    /// </summary>
    public class CHornFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.HornFilterCmd; } }

        public UInt32 ID { get; set; }
        public Byte Enable { get; set; }
        public decimal Frequency { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command IPAddressChanged of version 6.
    /// </summary>
    public class CIPAddressChanged : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.IPAddressChanged; } }

        public String Message { get; set; }
        public CTimpDeviceProps[] NewTimpDeviceProps { get; set; }
        public CTimpDeviceProps[] OldTimpDeviceProps { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command Identify of version 6.
    /// </summary>
    public class CIdentify : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.IdentifyCmd; } }

        public UInt32 ID { get; set; }
        public String DeviceName { get; set; }
        public Byte Enable { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command MacroDelay of version 6.
    /// </summary>
    public class CMacroDelay : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MacroDelay; } }

        public UInt32 ID { get; set; }
        public decimal DelayTime { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command MatrixCmd of version 6.
    /// </summary>
    public class CMatrixCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MatrixCmd; } }

        public UInt32 ID { get; set; }
        public CCrosspoint Crosspoint { get; set; }
        public UInt32 InputGroupID { get; set; }
        public String InputGroupName { get; set; }
        public UInt32 InputGroupType { get; set; }
        public Byte MatrixCmdType { get; set; }
        public String Message { get; set; }
        public UInt32 OutputGroupID { get; set; }
        public String OutputGroupName { get; set; }
        public UInt32 OutputGroupType { get; set; }
        public COutputRefCpt OutputRefCpt { get; set; }
        public bool Query { get; set; }
        public bool SuccessStatus { get; set; }
        public bool UseAttenuation { get; set; }
        public bool UseMute { get; set; }
    }

    /// <summary>
    /// Command MeterCmd of version 6.
    /// </summary>
    public class CMeterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.MeterCmd; } }

        public UInt16 Count { get; set; }
        public Byte Enable { get; set; }
        public String Message { get; set; }
        public CMeter[] Meter { get; set; }
        public Byte ReportNumber { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command NotchFilterCmd of version 6.
    /// </summary>
    public class CNotchFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.NotchFilterCmd; } }

        public UInt32 ID { get; set; }
        public decimal Bandwidth { get; set; }
        public Byte Enable { get; set; }
        public decimal Frequency { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command PartitionPresetChange of version 6.
    /// </summary>
    public class CPartitionPresetChange : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PartitionPresetChange; } }

        public String Message { get; set; }
        public Byte PartitionActive { get; set; }
        public UInt32 PartitionID { get; set; }
        public String PartitionName { get; set; }
        public UInt32 PresetID { get; set; }
        public String PresetName { get; set; }
        public UInt32 RoomID { get; set; }
        public String RoomName { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command PassFilterCmd of version 6.
    /// </summary>
    public class CPassFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PassFilterCmd; } }

        public UInt32 ID { get; set; }
        public Byte Enable { get; set; }
        public decimal Frequency { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
        public UInt16 Type { get; set; }
    }

    /// <summary>
    /// Command PeqFilterCmd of version 6.
    /// </summary>
    public class CPeqFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.PeqFilterCmd; } }

        public UInt32 ID { get; set; }
        public decimal Bandwidth { get; set; }
        public Byte Enable { get; set; }
        public decimal FilterGain { get; set; }
        public decimal Frequency { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command Ramp of version 6.
    /// </summary>
    public class CRamp : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.RampCmd; } }

        public UInt32 ID { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public decimal RampRate { get; set; }
        public bool SuccessStatus { get; set; }
        public decimal TargetGain { get; set; }
    }

    /// <summary>
    /// Command RunCommand of version 6.
    /// </summary>
    public class CRunCommand : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.RunCommand; } }

        public UInt32 ID { get; set; }
        public String CommandName { get; set; }
        public Byte CommandType { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command SetRelativeValue of version 6.
    /// </summary>
    public class CSetRelativeValue : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SetRelativeValue; } }

        public UInt32 ID { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public UInt32 PropertyID { get; set; }
        public UInt16 PropertyIndex { get; set; }
        public Byte PropertyTypeID { get; set; }
        public bool SuccessStatus { get; set; }
        public Byte[] ValueArray { get; set; }
        public UInt32 ValueArrayLength { get; set; }
    }

    /// <summary>
    /// Command SetSystemFileCmd of version 6.
    /// </summary>
    public class CSetSystemFileCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SetSystemFileCmd; } }

        public String BinaryFilename { get; set; }
        public String Message { get; set; }
        public Byte[] SDFValueArray { get; set; }
        public UInt32 SDFValueArrayLength { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command SetValue of version 6.
    /// </summary>
    public class CSetValue : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SetValueCmd; } }

        public UInt32 ID { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public UInt32 PropertyID { get; set; }
        public UInt16 PropertyIndex { get; set; }
        public Byte PropertyTypeID { get; set; }
        public bool SuccessStatus { get; set; }
        public Byte[] ValueArray { get; set; }
        public UInt32 ValueArrayLength { get; set; }
    }

    /// <summary>
    /// Command ShelvingFilterCmd of version 6.
    /// </summary>
    public class CShelvingFilterCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.ShelvingFilterCmd; } }

        public UInt32 ID { get; set; }
        public Byte Enable { get; set; }
        public decimal FilterGain { get; set; }
        public decimal Frequency { get; set; }
        public UInt32 GroupID { get; set; }
        public String GroupName { get; set; }
        public UInt32 GroupType { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
        public UInt16 Type { get; set; }
    }

    /// <summary>
    /// Command SignalGeneratorCmd of version 6.
    /// </summary>
    public class CSignalGeneratorCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SignalGeneratorCmd; } }

        public String Message { get; set; }
        public UInt32 PropertyID { get; set; }
        public bool Query { get; set; }
        public CSignalGenerator SignalGenerator { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command StackChanged of version 6.
    /// </summary>
    public class CStackChanged : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.StackChanged; } }

        public UInt32 ID { get; set; }
        public UInt16 DeviceType { get; set; }
        public String Message { get; set; }
        public Byte StackChangedEvent { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command StackDateTimeCmd of version 6.
    /// </summary>
    public class CStackDateTimeCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.StackDateTimeCmd; } }

        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
        public String Time { get; set; }
        public bool ToDevice { get; set; }
    }

    /// <summary>
    /// Command SystemChecks of version 6.
    /// </summary>
    public class CSystemChecks : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemChecksCmd; } }

        public CBasicMicrophone[] BasicMicrophone { get; set; }
        public String Message { get; set; }
        public CMicrophone[] Microphone { get; set; }
        public COutput Output { get; set; }
        public COutputGR OutputGR { get; set; }
        public String Result { get; set; }
        public CSpeakerOutput SpeakerOutput { get; set; }
        public CStandardMicrophone[] StandardMicrophone { get; set; }
        public bool SuccessStatus { get; set; }
        public CTelcoReceive[] TelcoReceive { get; set; }
    }

    /// <summary>
    /// Command SystemDefault of version 6.
    /// </summary>
    public class CSystemDefault : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemDefaultCmd; } }

        public UInt32 ID { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command SystemReset of version 6.
    /// </summary>
    public class CSystemReset : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemResetCmd; } }

        public UInt32 ID { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command SystemShutdown of version 6.
    /// </summary>
    public class CSystemShutdown : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.SystemShutdownCmd; } }

        public UInt32 ID { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
    }

    /// <summary>
    /// Command TransferFile of version 6.
    /// </summary>
    public class CTransferFile : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.TransferFileCmd; } }

        public String Name { get; set; }
        public Byte FileType { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
        public bool ToDevice { get; set; }
    }

    /// <summary>
    /// Command VTableCmd of version 6.
    /// </summary>
    public class CVTableCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.VTableCmd; } }

        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
        public CVTable VTable { get; set; }
    }

    /// <summary>
    /// Command VersionCmd of version 6.
    /// </summary>
    public class CVersionCmd : CRoomRObj, IRCommand
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EPayloadType.VersionCmd; } }

        public UInt32 DeviceID { get; set; }
        public UInt16 DeviceType { get; set; }
        public Byte DeviceTypeNumber { get; set; }
        public String Message { get; set; }
        public bool SuccessStatus { get; set; }
        public String VersionString { get; set; }
    }
}

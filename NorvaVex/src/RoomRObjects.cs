using System;

namespace NorvaVex
{
    /// <summary>
    /// RoomR object AudioPresence of version 6.
    /// </summary>
    public class CAudioPresence : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCAudioPresence; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.AudioPresence; } }

        public UInt32 ID { get; set; }
        public Byte PresenceValue { get; set; }
    }

    /// <summary>
    /// RoomR object AutomaticGainControl of version 6.
    /// </summary>
    public class CAutomaticGainControl : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCAutomaticGainControl; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.AutomaticGainControl; } }

        public CAutomaticGainControl()
        {
        }

        public CAutomaticGainControl(CAutomaticGainControl other)
        {
            SetValues(other);
        }

        public UInt32 ID { get; set; }
        public UInt16 Attack { get; set; }
        public Byte Enable { get; set; }
        public decimal Gain { get; set; }
        public decimal Target { get; set; }
        public decimal Threshold { get; set; }
    }

    /// <summary>
    /// RoomR object BFZone of version 6.
    /// </summary>
    public class CBFZone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCBFZone; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.BFZone; } }

        public UInt32 ID { get; set; }
        public Byte Enable { get; set; }
    }

    /// <summary>
    /// RoomR object BasicMicrophone of version 6.
    /// </summary>
    public class CBasicMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCBasicMicrophone; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.BasicMicrophone; } }

        public UInt32 ID { get; set; }
        public CAutomaticGainControl AGC { get; set; }
        public Byte AGCEnable { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public Byte CoarseGain { get; set; }
        public CFilter[] Filter { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public CGate Gate { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
        public CNoiseCancellation NoiseCancellation { get; set; }
        public Byte PhantomPowerEnable { get; set; }
    }

    /// <summary>
    /// RoomR object BeamForm2DeviceProps of version 6.
    /// </summary>
    public class CBeamForm2DeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCBeamForm2DeviceProps; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.BeamForm2DeviceProps; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public Int16 BeamConfiguration { get; set; }
        public String PLinkDeviceTypeName { get; set; }
        public Int16 PLinkOrder { get; set; }
        public String SerialNumber { get; set; }
        public UInt16 VirtualConnectorIndex { get; set; }
    }

    /// <summary>
    /// RoomR object BeamFormingMicrophone of version 6.
    /// </summary>
    public class CBeamFormingMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCBeamFormingMicrophone; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.BeamFormingMicrophone; } }

        public UInt32 ID { get; set; }
        public Byte AutomaticLevelControlEnable { get; set; }
        public Byte BFMode { get; set; }
        public CBFZone[] BFZone { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public UInt32 DeviceID { get; set; }
        public CFilter[] Filter { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public CGate Gate { get; set; }
        public Byte HDEchoCancelEnable { get; set; }
        public Byte HDEchoCancelMode { get; set; }
        public Byte LedBlinkMode { get; set; }
        public Byte MixerSelection { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
        public String MuteOffCommand { get; set; }
        public String MuteOnCommand { get; set; }
        public CNoiseCancellation NoiseCancellation { get; set; }
        public Byte NonLinearProcessing { get; set; }
    }

    /// <summary>
    /// RoomR object Channel of version 6.
    /// </summary>
    public class CChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCChannel; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Channel; } }

        public UInt32 ID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public Byte Mute { get; set; }
    }

    /// <summary>
    /// RoomR object ChannelConnector of version 6.
    /// </summary>
    public class CChannelConnector : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCChannelConnector; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ChannelConnector; } }

        public UInt32 ID { get; set; }
        public UInt32 DeviceCardID { get; set; }
        public UInt16 DeviceConnectorType { get; set; }
        public UInt32 DeviceID { get; set; }
        public Byte Index { get; set; }
        public UInt32 PhysComponentID { get; set; }
        public UInt32 PhysRoomID { get; set; }
        public UInt16 PhysicalComponentType { get; set; }
    }

    /// <summary>
    /// RoomR object Command of version 6.
    /// </summary>
    public class CCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCCommand; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Command; } }

        public UInt32 ID { get; set; }
        public Byte[] Cmd { get; set; }
        public UInt16 CmdID { get; set; }
        public UInt32 CmdLength { get; set; }
    }

    /// <summary>
    /// RoomR object CommandString of version 6.
    /// </summary>
    public class CCommandString : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCCommandString; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.CommandString; } }

        public UInt32 ID { get; set; }
        public String CmdString { get; set; }
    }

    /// <summary>
    /// RoomR object ComponentGroup of version 6.
    /// </summary>
    public class CComponentGroup : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCComponentGroup; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ComponentGroup; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public bool IsSelected { get; set; }
        public CIDList[] MemberIDs { get; set; }
        public UInt32 PropertyID { get; set; }
        public UInt32 RoutableComponentGrpType { get; set; }
    }

    /// <summary>
    /// RoomR object Config of version 6.
    /// </summary>
    public class CConfig : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCConfig; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Config; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public COutputRef[] AECRefs { get; set; }
        public CBasicMicrophone[] BasicMicrophones { get; set; }
        public CBeamFormingMicrophone[] BeamFormingMicrophones { get; set; }
        public CConvergeMatrixEvent[] ConvergeMatrixEvents { get; set; }
        public CCrosspoint[] Crosspoints { get; set; }
        public CDanteInput[] DanteInput { get; set; }
        public CDanteOutput[] DanteOutput { get; set; }
        public CEventAction[] EventActions { get; set; }
        public CFader[] Faders { get; set; }
        public CGatingGroupProps[] GatingGroupPropsObjs { get; set; }
        public CInput[] Inputs { get; set; }
        public CMicrophone[] Microphones { get; set; }
        public COutputGR[] OutputGRs { get; set; }
        public COutputRefCustomProps[] OutputRefCustomPropsArray { get; set; }
        public COutputRefProps[] OutputRefPropsArray { get; set; }
        public COutput[] Outputs { get; set; }
        public CProcBlock[] ProcBlocks { get; set; }
        public CSpeakerOutput[] SpeakerOutput { get; set; }
        public CStandardMicrophone[] StandardMicrophone { get; set; }
        public CTelcoReceive[] TelcoReceives { get; set; }
        public CTelcoTransmit[] TelcoTransmits { get; set; }
        public CUsbReceive[] UsbReceives { get; set; }
        public CUsbTransmit[] UsbTransmits { get; set; }
        public CVoipReceive[] VoipReceives { get; set; }
        public CVoipTransmit[] VoipTransmits { get; set; }
    }

    /// <summary>
    /// RoomR object Connection of version 6.
    /// </summary>
    public class CConnection : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCConnection; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Connection; } }

        public UInt16 CommandPort { get; set; }
        public UInt32 DeviceID { get; set; }
        public UInt16 DeviceType { get; set; }
        public UInt16 FirmwarePort { get; set; }
        public UInt16 MeterPort { get; set; }
        public String Password { get; set; }
        public bool SuccessStatus { get; set; }
        public String UsrName { get; set; }
    }

    /// <summary>
    /// RoomR object ConnectorsInUse of version 6.
    /// </summary>
    public class CConnectorsInUse : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCConnectorsInUse; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ConnectorsInUse; } }

        public UInt32 ID { get; set; }
        public UInt64 ConnectorBitFlags { get; set; }
        public UInt16 DeviceConnectorType { get; set; }
        public UInt32 DeviceID { get; set; }
    }

    /// <summary>
    /// RoomR object Controller of version 6.
    /// </summary>
    public class CController : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCController; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Controller; } }

        public UInt32 ID { get; set; }
        public UInt32 DeviceID { get; set; }
        public Byte DevicePortIndex { get; set; }
        public decimal X { get; set; }
        public decimal Y { get; set; }
    }

    /// <summary>
    /// RoomR object ControllerAllocationObj of version 6.
    /// </summary>
    public class CControllerAllocationObj : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCControllerAllocationObj; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ControllerAllocationObj; } }

        public UInt32 ID { get; set; }
        public UInt32 IDofDevice { get; set; }
        public UInt32 PhysRoomID { get; set; }
        public Byte PortIndex { get; set; }
    }

    /// <summary>
    /// RoomR object ConvMatrixEvtCommand of version 6.
    /// </summary>
    public class CConvMatrixEvtCommand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCConvMatrixEvtCommand; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ConvMatrixEvtCommand; } }

        public CCommand Command { get; set; }
        public UInt16 Index { get; set; }
        public bool IsLocalTarget { get; set; }
        public String TargetDevice { get; set; }
        public String TextCommand { get; set; }
    }

    /// <summary>
    /// RoomR object ConvergeMatrixEvent of version 6.
    /// </summary>
    public class CConvergeMatrixEvent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCConvergeMatrixEvent; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ConvergeMatrixEvent; } }

        public CConvMatrixEvtCommand[] ConvMatrixEvtCommands { get; set; }
        public String Description { get; set; }
        public UInt16 EventID { get; set; }
    }

    /// <summary>
    /// RoomR object DanteInput of version 6.
    /// </summary>
    public class CDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCDanteInput; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.DanteInput; } }

        public UInt32 ID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public UInt32 ModelID { get; set; }
    }

    /// <summary>
    /// RoomR object DanteOutput of version 6.
    /// </summary>
    public class CDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCDanteOutput; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.DanteOutput; } }

        public UInt32 ID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public UInt32 ModelID { get; set; }
    }

    /// <summary>
    /// RoomR object Divider of version 6.
    /// </summary>
    public class CDivider : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCDivider; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Divider; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public decimal Bottom { get; set; }
        public Boolean DividerOpenOnHigh { get; set; }
        public UInt32 GPIOPinID { get; set; }
        public decimal Left { get; set; }
        public decimal Right { get; set; }
        public UInt32[] SubroomsToLeft { get; set; }
        public UInt32[] SubroomsToRight { get; set; }
        public decimal Top { get; set; }
    }

    /// <summary>
    /// RoomR object EQBand of version 6.
    /// </summary>
    public class CEQBand : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCEQBand; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.EQBand; } }

        public UInt32 ID { get; set; }
        public decimal EqFilter { get; set; }
    }

    /// <summary>
    /// RoomR object EthernetValues of version 6.
    /// </summary>
    public class CEthernetValues : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCEthernetValues; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.EthernetValues; } }

        public UInt32 ID { get; set; }
        public bool DHCPEnable { get; set; }
        public String DNSAddress1 { get; set; }
        public String DNSAddress2 { get; set; }
        public bool DNSEnable { get; set; }
        public String DomainName { get; set; }
        public String Gateway { get; set; }
        public String IPAddress { get; set; }
        public String SubnetMask { get; set; }
    }

    /// <summary>
    /// RoomR object EventAction of version 6.
    /// </summary>
    public class CEventAction : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCEventAction; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.EventAction; } }

        public UInt32 ID { get; set; }
        public String Cmd { get; set; }
        public CCommand EventCommand { get; set; }
        public UInt32 EventID { get; set; }
        public UInt16 EventType { get; set; }
    }

    /// <summary>
    /// RoomR object ExpDanteInput of version 6.
    /// </summary>
    public class CExpDanteInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCExpDanteInput; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ExpDanteInput; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String SecondaryName { get; set; }
    }

    /// <summary>
    /// RoomR object ExpDanteOutput of version 6.
    /// </summary>
    public class CExpDanteOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCExpDanteOutput; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ExpDanteOutput; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String SecondaryName { get; set; }
    }

    /// <summary>
    /// RoomR object FVAnnotation of version 6.
    /// </summary>
    public class CFVAnnotation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCFVAnnotation; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.FVAnnotation; } }

        public UInt32 ID { get; set; }
        public Byte AnnotationType { get; set; }
        public String Content { get; set; }
        public UInt32 RelatedObjectID { get; set; }
        public String Title { get; set; }
    }

    /// <summary>
    /// RoomR object FVData of version 6.
    /// </summary>
    public class CFVData : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCFVData; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.FVData; } }

        public CFVPosition[] AnnotationDetailPositions { get; set; }
        public CFVPosition[] CanvasAnnotationPositions { get; set; }
        public CFVAnnotation[] CanvasAnnotations { get; set; }
        public CFVAnnotation[] ChannelAnnotations { get; set; }
        public UInt32 ConfigurationID { get; set; }
        public decimal FlowCanvasExtentHeight { get; set; }
        public decimal FlowCanvasExtentWidth { get; set; }
        public CFVPosition[] FlowPositionGatingGroups { get; set; }
        public CFVPosition[] FlowPositionInOutGroups { get; set; }
        public CFVPosition[] FlowPositionInOuts { get; set; }
        public CFVPosition[] FlowPositionInputGroups { get; set; }
        public CFVPosition[] FlowPositionInputs { get; set; }
        public CFVPosition[] FlowPositionOutputGroups { get; set; }
        public CFVPosition[] FlowPositionOutputs { get; set; }
        public CFVAnnotation[] GatingGroupAnnotations { get; set; }
        public CFVLock[] GatingGroupLocks { get; set; }
        public CFVAnnotation[] GroupAnnotations { get; set; }
        public bool IsUsedDefaultTemplate { get; set; }
        public UInt32 NextAnnotationID { get; set; }
        public CFVLock[] RoutableLocks { get; set; }
    }

    /// <summary>
    /// RoomR object FVLock of version 6.
    /// </summary>
    public class CFVLock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCFVLock; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.FVLock; } }

        public bool IsLocked { get; set; }
        public UInt32 ObjectID { get; set; }
    }

    /// <summary>
    /// RoomR object FVPosition of version 6.
    /// </summary>
    public class CFVPosition : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCFVPosition; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.FVPosition; } }

        public UInt32 PositionObjectID { get; set; }
        public decimal X { get; set; }
        public decimal Y { get; set; }
    }

    /// <summary>
    /// RoomR object Fader of version 6.
    /// </summary>
    public class CFader : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCFader; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Fader; } }

        public UInt32 ID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
    }

    /// <summary>
    /// RoomR object FeedbackElimination of version 6.
    /// </summary>
    public class CFeedbackElimination : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCFeedbackElimination; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.FeedbackElimination; } }

        public UInt32 ID { get; set; }
        public Int16 DynamicNodeCount { get; set; }
        public Byte FeedbackBandwidth { get; set; }
        public Byte FeedbackDepth { get; set; }
        public decimal FeedbackElimGainLevel { get; set; }
        public Int16 FeedbackElimNodes { get; set; }
        public Byte FeedbackEnable { get; set; }
        public decimal FeedbackGain { get; set; }
        public Byte FeedbackMode { get; set; }
        public CFeedbackNotch[] FeedbackNotch { get; set; }
        public Byte FeedbackRingEnable { get; set; }
        public Byte FeedbackSetupComplete { get; set; }
        public Int16 FixedNodeCount { get; set; }
        public Byte NumberFixedFeedbackNodes { get; set; }
    }

    /// <summary>
    /// RoomR object FeedbackNotch of version 6.
    /// </summary>
    public class CFeedbackNotch : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCFeedbackNotch; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.FeedbackNotch; } }

        public CFilter Filter { get; set; }
        public Byte FixedNode { get; set; }
        public Byte Index { get; set; }
    }

    /// <summary>
    /// RoomR object Filter of version 6.
    /// </summary>
    public class CFilter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCFilter; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Filter; } }

        public UInt32 ID { get; set; }
        public decimal Bandwidth { get; set; }
        public Byte Enable { get; set; }
        public decimal FilterGain { get; set; }
        public Byte FilterSlope { get; set; }
        public Byte FilterSubType { get; set; }
        public Byte FilterType { get; set; }
        public decimal Frequency { get; set; }
    }

    /// <summary>
    /// RoomR object GLink of version 6.
    /// </summary>
    public class CGLink : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGLink; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.GLink; } }

        public UInt32 ID { get; set; }
    }

    /// <summary>
    /// RoomR object GPIOPin of version 6.
    /// </summary>
    public class CGPIOPin : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGPIOPin; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.GPIOPin; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public Int32 DID { get; set; }
        public UInt16 GPIOPinType { get; set; }
        public String GPIOPort { get; set; }
        public UInt32 IDofDevice { get; set; }
        public UInt32 PhysRoomID { get; set; }
        public Byte PinNumber { get; set; }
        public Byte PinState { get; set; }
        public UInt32 SubroomID { get; set; }
    }

    /// <summary>
    /// RoomR object GPIOProps of version 6.
    /// </summary>
    public class CGPIOProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGPIOProps; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.GPIOProps; } }

        public UInt32 ID { get; set; }
        public CCommand HighBinaryCommand { get; set; }
        public String HighCommand { get; set; }
        public CCommand LowBinaryCommand { get; set; }
        public String LowCommand { get; set; }
    }

    /// <summary>
    /// RoomR object GRDevice of version 6.
    /// </summary>
    public class CGRDevice : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGRDevice; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.GRDevice; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String AmpDSPVersion { get; set; }
        public Byte CountryCode { get; set; }
        public CDanteCardInfo[] DanteCardInfo { get; set; }
        public UInt16 DanteChannelCount { get; set; }
        public UInt16 DanteCustEvtDestinationPort { get; set; }
        public UInt16 DanteCustEvtListenPort { get; set; }
        public String DanteCustEvtMulticastIPAddress { get; set; }
        public UInt32 DeviceID { get; set; }
        public UInt16 DeviceType { get; set; }
        public String DeviceVersion { get; set; }
        public UInt32 ErrorLogMask { get; set; }
        public CEthernetValues EthernetValuesObject { get; set; }
        public Byte ExpansionCardType { get; set; }
        public String FpgaVersion { get; set; }
        public String HostDSPVersion { get; set; }
        public String[] IPMask { get; set; }
        public Byte Index { get; set; }
        public String MacAddress { get; set; }
        public UInt32 ObjectID { get; set; }
        public Byte Redundant { get; set; }
        public CRedundantDevInfo RedundantDevInfo { get; set; }
        public Byte SafetyMute { get; set; }
        public String SatDSPVersion { get; set; }
        public String SerialNumber { get; set; }
        public CSerialPort SerialPort { get; set; }
        public String TelcoDSPVersion { get; set; }
        public Byte TelnetEnable { get; set; }
        public Int32 TelnetPort { get; set; }
        public String VirtualDID { get; set; }
    }

    /// <summary>
    /// RoomR object Gate of version 6.
    /// </summary>
    public class CGate : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGate; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Gate; } }

        public UInt32 ID { get; set; }
        public Byte AdaptiveAmbientEnable { get; set; }
        public decimal AmbientLevel { get; set; }
        public Byte ChairmanOverrideEnable { get; set; }
        public Byte DecayRate { get; set; }
        public decimal GateHold { get; set; }
        public Byte GateMode { get; set; }
        public Byte GateRatio { get; set; }
        public decimal OffAttenuation { get; set; }
        public Byte OverrideEnable { get; set; }
    }

    /// <summary>
    /// RoomR object GatePresence of version 6.
    /// </summary>
    public class CGatePresence : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGatePresence; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.GatePresence; } }

        public UInt32 ID { get; set; }
        public Byte PresenceValue { get; set; }
    }

    /// <summary>
    /// RoomR object GatingGroup of version 6.
    /// </summary>
    public class CGatingGroup : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGatingGroup; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.GatingGroup; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public UInt32 DevResPoolID { get; set; }
        public UInt32 SubroomID { get; set; }
    }

    /// <summary>
    /// RoomR object GatingGroupProps of version 6.
    /// </summary>
    public class CGatingGroupProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGatingGroupProps; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.GatingGroupProps; } }

        public UInt32 ID { get; set; }
        public Byte FirstMicPriorityEnable { get; set; }
        public UInt32 GatingGroupID { get; set; }
        public UInt32 GatingGroupIndex { get; set; }
        public Byte GatingGroupMode { get; set; }
        public UInt32 LastMic { get; set; }
        public Byte MaxMics { get; set; }
        public CIDList[] MicIDs { get; set; }
        public bool NOM { get; set; }
    }

    /// <summary>
    /// RoomR object GlobalSystem of version 6.
    /// </summary>
    public class CGlobalSystem : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGlobalSystem; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.GlobalSystem; } }

        public UInt32 ID { get; set; }
        public String BuildingString { get; set; }
        public String CityString { get; set; }
        public CCommand[] CommandList { get; set; }
        public String CompanyString { get; set; }
        public String CountryString { get; set; }
        public String RegionString { get; set; }
        public CSNMPSettings SNMP { get; set; }
        public String StateString { get; set; }
    }

    /// <summary>
    /// RoomR object GraphicEqualizer of version 6.
    /// </summary>
    public class CGraphicEqualizer : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCGraphicEqualizer; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.GraphicEqualizer; } }

        public UInt32 ID { get; set; }
        public CEQBand[] EQBand { get; set; }
        public Byte EqAction { get; set; }
    }

    /// <summary>
    /// RoomR object IDList of version 6.
    /// </summary>
    public class CIDList : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCIDList; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.IDList; } }

        public UInt32 ID { get; set; }
    }

    /// <summary>
    /// RoomR object IDPair of version 6.
    /// </summary>
    public class CIDPair : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCIDPair; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.IDPair; } }

        public UInt32 ID_One { get; set; }
        public UInt32 ID_Two { get; set; }
    }

    /// <summary>
    /// RoomR object Input of version 6.
    /// </summary>
    public class CInput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCInput; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Input; } }

        public UInt32 ID { get; set; }
        public CAutomaticGainControl AGC { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
    }

    /// <summary>
    /// RoomR object Kernel of version 6.
    /// </summary>
    public class CKernel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCKernel; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Kernel; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public CChannelConnector[] AllocatedConnectors { get; set; }
        public String Author { get; set; }
        public CBeamForm2DeviceProps[] BeamForm2DeviceProps { get; set; }
        public CBeamFormingMicrophone[] BeamFormingMicrophones { get; set; }
        public CConnectorsInUse[] ConnectorsInUseArray { get; set; }
        public CControllerAllocationObj[] ControllerAllocationObjArray { get; set; }
        public CDanteInput[] DanteBoxes { get; set; }
        public String Description { get; set; }
        public CDevCard[] DevCardArray { get; set; }
        public CDeviceCardPair[] DeviceCardPairArray { get; set; }
        public CDevicePoolResource[] DevicePoolResources { get; set; }
        public CGRDevice[] Devices { get; set; }
        public CGPIOPin[] GPIOPins { get; set; }
        public CKernelRoomChannel[] KernelRoomChannels { get; set; }
        public String MajorVersion { get; set; }
        public String MinorVersion { get; set; }
        public UInt32 NextBeamForm2DevicePropsID { get; set; }
        public UInt32 NextCardID { get; set; }
        public UInt32 NextDevicePoolResourceID { get; set; }
        public UInt32 NextGPIOPinID { get; set; }
        public UInt32 NextKernelRoomChannelID { get; set; }
        public UInt32 NextNewDeviceID { get; set; }
        public UInt32 NextOutputRefCustomTrackerID { get; set; }
        public UInt32 NextPhysRoomID { get; set; }
        public UInt32 NextProjectNoteID { get; set; }
        public UInt32 NextSystemPoolResourceID { get; set; }
        public UInt32 NextUserDefinedProjectPropID { get; set; }
        public COutputRefCustomTracker[] OutputRefCustomTrackers { get; set; }
        public CPLinkDeviceAllocation[] PLinkDeviceAllocations { get; set; }
        public CPhysicalRoom[] PhysicalRooms { get; set; }
        public CProjectNote[] ProjectNotes { get; set; }
        public String SolutionName { get; set; }
        public String StackName { get; set; }
        public CStackSettings StackSettingsObj { get; set; }
        public CSystemPoolResource[] SystemPoolResources { get; set; }
        public CPhysicalRoom SystemRoom { get; set; }
        public CTimpDeviceProps[] TimpDevicePropObjs { get; set; }
        public CUserDefinedProjectProperty[] UserDefinedProjectProperties { get; set; }
    }

    /// <summary>
    /// RoomR object KernelRoomChannel of version 6.
    /// </summary>
    public class CKernelRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCKernelRoomChannel; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.KernelRoomChannel; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public UInt32 KernelRoomChannelID { get; set; }
        public UInt32 PhysRoomID { get; set; }
    }

    /// <summary>
    /// RoomR object LogicalComponent of version 6.
    /// </summary>
    public class CLogicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCLogicalComponent; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.LogicalComponent; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public UInt32 CardID { get; set; }
        public UInt16 CardIndex { get; set; }
        public Int16 DanteConnectorNumber { get; set; }
        public UInt16 DanteIndex { get; set; }
        public UInt16 DeviceConnectorIndex { get; set; }
        public UInt16 DeviceType { get; set; }
        public UInt32 IDofDevice { get; set; }
        public bool IsEnabled { get; set; }
        public UInt16 LogicalComponentType { get; set; }
        public UInt32 PhysicalComponentID { get; set; }
        public String SecondaryName { get; set; }
    }

    /// <summary>
    /// RoomR object Macro of version 6.
    /// </summary>
    public class CMacro : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCMacro; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Macro; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public CCommand[] BinaryCommands { get; set; }
        public CCommandString[] CommandStrings { get; set; }
        public String Description { get; set; }
    }

    /// <summary>
    /// RoomR object Meter of version 6.
    /// </summary>
    public class CMeter : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCMeter; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Meter; } }

        public UInt32 ID { get; set; }
        public Byte ChannelPresence { get; set; }
        public decimal Level { get; set; }
        public Byte MeterGranularity { get; set; }
        public Byte MeterType { get; set; }
    }

    /// <summary>
    /// RoomR object Microphone of version 6.
    /// </summary>
    public class CMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCMicrophone; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Microphone; } }

        public UInt32 ID { get; set; }
        public CAutomaticGainControl AGC { get; set; }
        public Byte AgcAlcMode { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public UInt32 ChannelSourceID { get; set; }
        public Byte CoarseGain { get; set; }
        public Byte EchoCancelEnable { get; set; }
        public CFilter[] Filter { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public CGate Gate { get; set; }
        public Byte MixerSelection { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
        public CNoiseCancellation NoiseCancellation { get; set; }
        public Byte NonLinearProcessing { get; set; }
        public Byte PhantomPowerEnable { get; set; }
        public Byte PowerAmpAdaptiveModeEnable { get; set; }
        public Byte PushToTalkEnable { get; set; }
        public decimal PushToTalkThreshold { get; set; }
        public Byte ReferenceSelectionChannel { get; set; }
        public Byte ReferenceSelectionObject { get; set; }
        public CSignalGenerator SignalGenerator { get; set; }
    }

    /// <summary>
    /// RoomR object Output of version 6.
    /// </summary>
    public class COutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCOutput; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Output; } }

        public UInt32 ID { get; set; }
        public UInt32 ChannelDeliveryID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public CCompressor Compressor { get; set; }
        public CDelay Delay { get; set; }
        public CFilter[] Filter { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public CGraphicEqualizer GraphicEqualizer { get; set; }
        public CLimiter Limiter { get; set; }
        public Byte MicLineSwitch { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
        public Byte Polarity { get; set; }
    }

    /// <summary>
    /// RoomR object OutputGR of version 6.
    /// </summary>
    public class COutputGR : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCOutputGR; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.OutputGR; } }

        public UInt32 ID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public CCompressor Compressor { get; set; }
        public CDelay Delay { get; set; }
        public CFilter[] Filter { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public CGraphicEqualizer GraphicEqualizer { get; set; }
        public CLimiter Limiter { get; set; }
        public Byte MicLineSwitch { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
        public Byte NumberOpenMicsEnable { get; set; }
        public Byte Polarity { get; set; }
    }

    /// <summary>
    /// RoomR object OutputRef of version 6.
    /// </summary>
    public class COutputRef : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCOutputRef; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.OutputRef; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public UInt32 CustomRefIndex { get; set; }
        public UInt32 IDofDevice { get; set; }
        public UInt32 OutputLogicalCompID { get; set; }
        public UInt32 OutputPhysCompID { get; set; }
        public UInt32 OutputRefCustomTrackerID { get; set; }
        public Byte OutputRefType { get; set; }
        public UInt16 ProductID { get; set; }
    }

    /// <summary>
    /// RoomR object OutputRefCpt of version 6.
    /// </summary>
    public class COutputRefCpt : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCOutputRefCpt; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.OutputRefCpt; } }

        public UInt32 InputChannelID { get; set; }
        public UInt32 InputRoutableType { get; set; }
        public Byte OutputRefCrosspointType { get; set; }
        public CLocationID OutputRefPropsLocID { get; set; }
        public Byte Route { get; set; }
    }

    /// <summary>
    /// RoomR object OutputRefCustomProps of version 6.
    /// </summary>
    public class COutputRefCustomProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCOutputRefCustomProps; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.OutputRefCustomProps; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public COutputRefCpt[] ExclusionOutputRefCpts { get; set; }
        public COutputRefCpt[] MicRefOutputRefCpts { get; set; }
        public CLocationID OutputChannelLocationID { get; set; }
        public UInt32 OutputRefID { get; set; }
    }

    /// <summary>
    /// RoomR object OutputRefCustomTracker of version 6.
    /// </summary>
    public class COutputRefCustomTracker : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCOutputRefCustomTracker; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.OutputRefCustomTracker; } }

        public UInt32 ID { get; set; }
        public UInt32 CustomRefIndex { get; set; }
        public UInt32 IDofDevice { get; set; }
        public UInt32 PhysRoomID { get; set; }
        public UInt32 PhysicalComponentID { get; set; }
    }

    /// <summary>
    /// RoomR object OutputRefProps of version 6.
    /// </summary>
    public class COutputRefProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCOutputRefProps; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.OutputRefProps; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public COutputRefCpt[] MicRefOutputRefCpts { get; set; }
        public CLocationID OutputChannelLocationID { get; set; }
        public UInt32 OutputRefID { get; set; }
    }

    /// <summary>
    /// RoomR object PLinkDeviceAllocation of version 6.
    /// </summary>
    public class CPLinkDeviceAllocation : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCPLinkDeviceAllocation; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.PLinkDeviceAllocation; } }

        public UInt32 ID { get; set; }
        public UInt32 DeviceID { get; set; }
        public Byte Index { get; set; }
        public UInt32 PLinkDeviceID { get; set; }
        public UInt32 PhysRoomID { get; set; }
    }

    /// <summary>
    /// RoomR object PartitionState of version 6.
    /// </summary>
    public class CPartitionState : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCPartitionState; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.PartitionState; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public UInt32 CurrentState { get; set; }
        public UInt32 LastAudioConfigID { get; set; }
        public String LastAudioConfigName { get; set; }
    }

    /// <summary>
    /// RoomR object PhoneBook of version 6.
    /// </summary>
    public class CPhoneBook : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCPhoneBook; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.PhoneBook; } }

        public UInt32 ID { get; set; }
        public CPhoneBookEntry[] PhoneBookEntry { get; set; }
    }

    /// <summary>
    /// RoomR object PhoneBookEntry of version 6.
    /// </summary>
    public class CPhoneBookEntry : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCPhoneBookEntry; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.PhoneBookEntry; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public bool HasValidData { get; set; }
        public String PhoneNumber { get; set; }
        public Byte SpeedDial { get; set; }
    }

    /// <summary>
    /// RoomR object PhysicalComponent of version 6.
    /// </summary>
    public class CPhysicalComponent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCPhysicalComponent; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.PhysicalComponent; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public UInt32 CardID { get; set; }
        public UInt16 CardIndex { get; set; }
        public bool DanteCard { get; set; }
        public Int16 DanteConnectorNumber { get; set; }
        public UInt16 DanteIndex { get; set; }
        public UInt16 DeviceConnectorIndex { get; set; }
        public UInt16 DeviceType { get; set; }
        public UInt32 IDofDevice { get; set; }
        public bool IsEnabled { get; set; }
        public UInt32 PLinkDeviceID { get; set; }
        public UInt16 PhysicalComponentType { get; set; }
        public UInt32 PropertyID { get; set; }
        public String SecondaryName { get; set; }
        public decimal X { get; set; }
        public decimal Y { get; set; }
    }

    /// <summary>
    /// RoomR object PhysicalRoom of version 6.
    /// </summary>
    public class CPhysicalRoom : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCPhysicalRoom; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.PhysicalRoom; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public CCommand[] Commands { get; set; }
        public CComponentGroup[] ComponentGroups { get; set; }
        public CController[] Controllers { get; set; }
        public CDeviceResource[] DeviceResources { get; set; }
        public CDivider[] Dividers { get; set; }
        public CEventAction[] EventAction { get; set; }
        public CGPIOPin[] GPIOControlPins { get; set; }
        public CGPIOPin[] GPIOStatusPins { get; set; }
        public CGatingGroup[] GatingGroups { get; set; }
        public UInt16 Height { get; set; }
        public bool IsSystemRoom { get; set; }
        public CLogicalComponent[] LogicalComponents { get; set; }
        public CMacro[] Macros { get; set; }
        public CIDPair[] MicDanteLinks { get; set; }
        public UInt32 NextDividerID { get; set; }
        public UInt32 NextGatingGroupID { get; set; }
        public UInt32 NextOutputRefID { get; set; }
        public UInt32 NextPhysicalComponentID { get; set; }
        public UInt32 NextRoutableID { get; set; }
        public UInt32 NextScheduledEventID { get; set; }
        public UInt32 NextSubroomID { get; set; }
        public Byte OrderIndex { get; set; }
        public COutputRef[] OutputRefs { get; set; }
        public CPhysicalComponent[] PhysicalComponents { get; set; }
        public CRoomChannel[] RoomChannels { get; set; }
        public CSubroom[] Subrooms { get; set; }
        public CTimedEvent[] TimedEvents { get; set; }
        public CVirtualReference[] VirtualReferences { get; set; }
        public UInt16 Width { get; set; }
    }

    /// <summary>
    /// RoomR object Preset of version 6.
    /// </summary>
    public class CPreset : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCPreset; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Preset; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public COutputRef[] AECRefs { get; set; }
        public CBasicMicrophone[] BasicMicrophones { get; set; }
        public CBeamFormingMicrophone[] BeamFormingMicrophones { get; set; }
        public CConvergeMatrixEvent[] ConvergeMatrixEvents { get; set; }
        public CCrosspoint[] Crosspoints { get; set; }
        public CDanteInput[] DanteInput { get; set; }
        public CDanteOutput[] DanteOutput { get; set; }
        public CIDList[] DeviceResourceIDs { get; set; }
        public CEventAction[] EventActions { get; set; }
        public CFader[] Faders { get; set; }
        public CIDList[] GPIOIDs { get; set; }
        public CIDList[] GatingGroupIDs { get; set; }
        public CGatingGroupProps[] GatingGroupPropsObjs { get; set; }
        public CInput[] Inputs { get; set; }
        public CIDList[] LogicalComponentIDs { get; set; }
        public CMicrophone[] Microphones { get; set; }
        public COutputGR[] OutputGRs { get; set; }
        public COutputRefCustomProps[] OutputRefCustomPropsArray { get; set; }
        public COutputRefProps[] OutputRefPropsArray { get; set; }
        public COutput[] Outputs { get; set; }
        public CProcBlock[] ProcBlocks { get; set; }
        public CSpeakerOutput[] SpeakerOutput { get; set; }
        public CStandardMicrophone[] StandardMicrophone { get; set; }
        public CTelcoReceive[] TelcoReceives { get; set; }
        public CTelcoTransmit[] TelcoTransmits { get; set; }
        public CIDList[] TimerIDs { get; set; }
        public CUsbReceive[] UsbReceives { get; set; }
        public CUsbTransmit[] UsbTransmits { get; set; }
        public CVoipReceive[] VoipReceives { get; set; }
        public CVoipTransmit[] VoipTransmits { get; set; }
    }

    /// <summary>
    /// RoomR object ProcBlock of version 6.
    /// </summary>
    public class CProcBlock : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCProcBlock; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ProcBlock; } }

        public UInt32 ID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public CCompressor CompressorObject { get; set; }
        public CDelay DelayObject { get; set; }
        public CFeedbackElimination FeedbackElimination { get; set; }
        public CFilter[] Filter { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
    }

    /// <summary>
    /// RoomR object ProjectNote of version 6.
    /// </summary>
    public class CProjectNote : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCProjectNote; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.ProjectNote; } }

        public UInt32 ID { get; set; }
        public String Author { get; set; }
        public String NoteDateTime { get; set; }
        public String NoteText { get; set; }
    }

    /// <summary>
    /// RoomR object RedundantDevInfo of version 6.
    /// </summary>
    public class CRedundantDevInfo : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCRedundantDevInfo; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.RedundantDevInfo; } }

        public CEthernetValues EthernetValues { get; set; }
    }

    /// <summary>
    /// RoomR object RoomChannel of version 6.
    /// </summary>
    public class CRoomChannel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCRoomChannel; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.RoomChannel; } }

        public UInt32 ID { get; set; }
        public bool IsChannelOwner { get; set; }
        public UInt32 KernelChannelID { get; set; }
        public UInt32 PropertyID { get; set; }
        public UInt16 RoomChannelType { get; set; }
    }

    /// <summary>
    /// RoomR object RoomState of version 6.
    /// </summary>
    public class CRoomState : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCRoomState; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.RoomState; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public UInt32 CurrentState { get; set; }
        public CPartitionState[] PartitionState { get; set; }
        public UInt32[] ResourceTypes { get; set; }
    }

    /// <summary>
    /// RoomR object RoomStateTable of version 6.
    /// </summary>
    public class CRoomStateTable : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCRoomStateTable; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.RoomStateTable; } }

        public String Name { get; set; }
        public UInt16 Count { get; set; }
        public CRoomState[] RoomState { get; set; }
        public UInt32 Status { get; set; }
    }

    /// <summary>
    /// RoomR object SMTP of version 6.
    /// </summary>
    public class CSMTP : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCSMTP; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.SMTP; } }

        public String EmailGroup { get; set; }
        public String EmailRoute { get; set; }
        public bool UseSMTP { get; set; }
    }

    /// <summary>
    /// RoomR object SNMPSettings of version 6.
    /// </summary>
    public class CSNMPSettings : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCSNMPSettings; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.SNMPSettings; } }

        public UInt32 ID { get; set; }
        public Byte AuthenticationEnable { get; set; }
        public String Context { get; set; }
        public String ManagerIP { get; set; }
        public Int32 ManagerPort { get; set; }
        public Byte PrivacyEnable { get; set; }
        public String PrivateCommunity { get; set; }
        public String PublicCommunity { get; set; }
        public Byte[] SNMPPrivacyKey { get; set; }
        public Byte[] SNMPUserAuthorizationKey { get; set; }
        public Byte[] SNMPUserId { get; set; }
        public String UserName { get; set; }
    }

    /// <summary>
    /// RoomR object SerialPort of version 6.
    /// </summary>
    public class CSerialPort : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCSerialPort; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.SerialPort; } }

        public UInt32 ID { get; set; }
        public Byte BaudRate { get; set; }
        public Byte DataBits { get; set; }
        public Byte Echo { get; set; }
        public Byte FlowControl { get; set; }
        public Byte Parity { get; set; }
        public Byte StopBits { get; set; }
    }

    /// <summary>
    /// RoomR object SpeakerOutput of version 6.
    /// </summary>
    public class CSpeakerOutput : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCSpeakerOutput; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.SpeakerOutput; } }

        public UInt32 ID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public CCompressor Compressor { get; set; }
        public CDelay Delay { get; set; }
        public CFilter[] Filter { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public CGraphicEqualizer GraphicEqualizer { get; set; }
        public CLimiter Limiter { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
        public Byte Polarity { get; set; }
    }

    /// <summary>
    /// RoomR object StackSettings of version 6.
    /// </summary>
    public class CStackSettings : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCStackSettings; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.StackSettings; } }

        public UInt32 ID { get; set; }
        public String NTP_Server1 { get; set; }
        public String NTP_Server2 { get; set; }
        public String Password { get; set; }
        public CSMTP SMTP { get; set; }
        public Byte SafetyMute { get; set; }
        public String StackName { get; set; }
        public String TimeZone { get; set; }
        public bool UseDaylightSavings { get; set; }
        public bool UseNetworkTime { get; set; }
        public String UserName { get; set; }
    }

    /// <summary>
    /// RoomR object StandardMicrophone of version 6.
    /// </summary>
    public class CStandardMicrophone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCStandardMicrophone; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.StandardMicrophone; } }

        public UInt32 ID { get; set; }
        public CAutomaticGainControl AGC { get; set; }
        public Byte AgcAlcMode { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public UInt32 ChannelSourceID { get; set; }
        public Byte CoarseGain { get; set; }
        public CFilter[] Filter { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public CGate Gate { get; set; }
        public Byte MixerSelection { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
        public Byte PhantomPowerEnable { get; set; }
        public Byte PowerAmpAdaptiveModeEnable { get; set; }
        public Byte ReferenceSelectionChannel { get; set; }
        public Byte ReferenceSelectionObject { get; set; }
        public CSignalGenerator SignalGenerator { get; set; }
    }

    /// <summary>
    /// RoomR object Subroom of version 6.
    /// </summary>
    public class CSubroom : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCSubroom; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Subroom; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public CAudioConfiguration[] AudioConfigurations { get; set; }
        public decimal Bottom { get; set; }
        public UInt32 DefaultAudioConfigID { get; set; }
        public CFVData[] FlowViewDataObjs { get; set; }
        public Boolean IsAtomicSubroom { get; set; }
        public bool IsBaseSubroom { get; set; }
        public decimal Left { get; set; }
        public UInt32 NextAudioConfigID { get; set; }
        public UInt32 NextPresetID { get; set; }
        public CPreset[] Presets { get; set; }
        public decimal Right { get; set; }
        public decimal Top { get; set; }
    }

    /// <summary>
    /// RoomR object SundanceKernel of version 6.
    /// </summary>
    public class CSundanceKernel : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCSundanceKernel; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.SundanceKernel; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public CBasicMicrophone[] BasicMicrophone { get; set; }
        public CGRDevice Device { get; set; }
        public CGPIOPin[] GPIOPin { get; set; }
        public CMacro[] Macro { get; set; }
        public COutputGR[] OutputGR { get; set; }
        public CTimedEvents TimedEvents { get; set; }
    }

    /// <summary>
    /// RoomR object SystemPoolResource of version 6.
    /// </summary>
    public class CSystemPoolResource : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCSystemPoolResource; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.SystemPoolResource; } }

        public UInt32 ID { get; set; }
        public Byte Index { get; set; }
        public UInt32 PhysRoomID { get; set; }
        public Byte SystemPoolResourceType { get; set; }
    }

    /// <summary>
    /// RoomR object TelcoTransmit of version 6.
    /// </summary>
    public class CTelcoTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCTelcoTransmit; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.TelcoTransmit; } }

        public UInt32 ID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
    }

    /// <summary>
    /// RoomR object TimedEvent of version 6.
    /// </summary>
    public class CTimedEvent : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCTimedEvent; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.TimedEvent; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }
        public String EndDate { get; set; }
        public UInt16 EndTime { get; set; }
        public UInt16 EventType { get; set; }
        public bool HasExpirationTime { get; set; }
        public bool HasValidData { get; set; }
        public UInt16 MonthlyRecurrenceType { get; set; }
        public Byte NumberOccurrences { get; set; }
        public Byte RepeatCount { get; set; }
        public String StartDate { get; set; }
        public UInt16 StartTime { get; set; }
        public Byte WeekdayRecurrence { get; set; }
        public Byte WeeklyRecurrence { get; set; }
    }

    /// <summary>
    /// RoomR object TimedEvents of version 6.
    /// </summary>
    public class CTimedEvents : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCTimedEvents; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.TimedEvents; } }

        public UInt32 ID { get; set; }
        public CTimedEvent[] TimedEvent { get; set; }
    }

    /// <summary>
    /// RoomR object TimpDeviceProps of version 6.
    /// </summary>
    public class CTimpDeviceProps : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCTimpDeviceProps; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.TimpDeviceProps; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String AmpDSPVersion { get; set; }
        public Byte CountryCode { get; set; }
        public String CurrentIPAddress { get; set; }
        public Int32 DID { get; set; }
        public CDanteCardInfo DanteCardInfo { get; set; }
        public UInt16 DanteChannelCount { get; set; }
        public UInt16 DanteCustEvtDestinationPort { get; set; }
        public UInt16 DanteCustEvtListenPort { get; set; }
        public String DanteCustEvtMulticastIPAddress { get; set; }
        public UInt16 DeviceType { get; set; }
        public UInt32 ErrorLogMask { get; set; }
        public CEthernetValues EthernetValuesObject { get; set; }
        public Byte ExpansionCardType { get; set; }
        public String FpgaVersion { get; set; }
        public CGPIOPin[] GPIOPin { get; set; }
        public String HostDSPVersion { get; set; }
        public String[] IPMask { get; set; }
        public Byte Index { get; set; }
        public String MacAddress { get; set; }
        public UInt32 ObjectID { get; set; }
        public UInt16 ProductID { get; set; }
        public String SatDSPVersion { get; set; }
        public String SerialNumber { get; set; }
        public CSerialPort SerialPort { get; set; }
        public CTelcoConfig TelcoConfig { get; set; }
        public String TelcoDSPVersion { get; set; }
        public Byte TelcoEnable { get; set; }
        public UInt16 TelcoPort { get; set; }
        public Int32 TelnetPort { get; set; }
        public String VirtualDID { get; set; }
        public CVoipBase VoipBase { get; set; }
    }

    /// <summary>
    /// RoomR object UsbReceive of version 6.
    /// </summary>
    public class CUsbReceive : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCUsbReceive; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.UsbReceive; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
    }

    /// <summary>
    /// RoomR object UsbTransmit of version 6.
    /// </summary>
    public class CUsbTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCUsbTransmit; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.UsbTransmit; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
    }

    /// <summary>
    /// RoomR object UserDefinedProjectProperty of version 6.
    /// </summary>
    public class CUserDefinedProjectProperty : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCUserDefinedProjectProperty; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.UserDefinedProjectProperty; } }

        public UInt32 ID { get; set; }
        public Byte Index { get; set; }
        public String PropertyName { get; set; }
        public String PropertyValue { get; set; }
    }

    /// <summary>
    /// RoomR object VTable of version 6.
    /// </summary>
    public class CVTable : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVTable; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.VTable; } }

        public String Name { get; set; }
        public UInt16 AuthenticationPort { get; set; }
        public UInt16 Count { get; set; }
        public UInt32 Status { get; set; }
        public CVTableDevice[] VTableDevice { get; set; }
    }

    /// <summary>
    /// RoomR object VTableDevice of version 6.
    /// </summary>
    public class CVTableDevice : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVTableDevice; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.VTableDevice; } }

        public String Name { get; set; }
        public CDanteCardInfo[] DanteCardInfo { get; set; }
        public UInt16 DeviceType { get; set; }
        public String FamilyID { get; set; }
        public Byte GLinkOrder { get; set; }
        public CIDNode IDNode { get; set; }
        public String IPAddress { get; set; }
        public String MacAddress { get; set; }
        public Byte NumberAVBs { get; set; }
        public Byte NumberBeamFormers { get; set; }
        public Byte NumberCobraNets { get; set; }
        public String SerialNumber { get; set; }
        public CVTablePlink[] VTablePlink { get; set; }
        public String Version { get; set; }
        public String VirtualDID { get; set; }
    }

    /// <summary>
    /// RoomR object VTablePlink of version 6.
    /// </summary>
    public class CVTablePlink : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVTablePlink; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.VTablePlink; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String FamilyID { get; set; }
        public UInt32 PLinkOrder { get; set; }
        public String SerialNumber { get; set; }
        public UInt32 Type { get; set; }
        public String Version { get; set; }
    }

    /// <summary>
    /// RoomR object Version of version 6.
    /// </summary>
    public class CVersion : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVersion; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.Version; } }

        public UInt32 ID { get; set; }
        public Byte Build { get; set; }
        public Byte Major { get; set; }
        public Byte Minor { get; set; }
        public Byte Revision { get; set; }
    }

    /// <summary>
    /// RoomR object VirtualReference of version 6.
    /// </summary>
    public class CVirtualReference : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVirtualReference; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.VirtualReference; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public Byte VirtualReferenceOutput { get; set; }
    }

    /// <summary>
    /// RoomR object VoipBase of version 6.
    /// </summary>
    public class CVoipBase : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVoipBase; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.VoipBase; } }

        public UInt32 ID { get; set; }
        public Byte Codec722Priority { get; set; }
        public Byte CodecALawPriority { get; set; }
        public Byte[] CodecPriority { get; set; }
        public Byte CodecULawPriority { get; set; }
        public String CurrentVLanIPAddress { get; set; }
        public Byte DebugLevel { get; set; }
        public String DialPlan { get; set; }
        public UInt32 DialToneDuration_inMSec { get; set; }
        public UInt32 DigitMapLongTimer { get; set; }
        public UInt32 DigitMapShortTimer { get; set; }
        public UInt32 DigitMapStartTimeout { get; set; }
        public Byte DtmfRelay { get; set; }
        public UInt16 DtmfRelayDynamicPayload { get; set; }
        public bool LLDP_MED { get; set; }
        public UInt32 RegistrationExpire_inSec { get; set; }
        public Byte RtpDscpPacketTagging { get; set; }
        public UInt32 RtpRange { get; set; }
        public UInt32 RtpStartPort { get; set; }
        public UInt32 RtpVLanPriority { get; set; }
        public bool Secondary_Enable { get; set; }
        public UInt32 SessionTimerMinimumAllowed { get; set; }
        public bool SessionTimerRefreshByUpdate { get; set; }
        public UInt32 SessionTimerSessionExpires { get; set; }
        public Byte SipDscpPacketTagging { get; set; }
        public Byte SipVlanPriority { get; set; }
        public UInt32 UnRegistrationExpire_inSec { get; set; }
        public bool UseVoIPVLAN { get; set; }
        public CEthernetValues VoIPVLANEthernetValues { get; set; }
        public CVoipConnection[] VoipConnections { get; set; }
        public CVoipPhone[] VoipPhone { get; set; }
        public UInt32 VoipVlanId { get; set; }
    }

    /// <summary>
    /// RoomR object VoipConnection of version 6.
    /// </summary>
    public class CVoipConnection : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVoipConnection; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.VoipConnection; } }

        public UInt32 ID { get; set; }
        public bool ObpEnable { get; set; }
        public String OutboundProxyAddress { get; set; }
        public UInt32 OutboundProxyPort { get; set; }
        public String RegistarAddress { get; set; }
        public UInt32 RegistarPort { get; set; }
        public UInt32 StackTcpPort { get; set; }
        public UInt32 StackUdpPort { get; set; }
        public Byte TransportType { get; set; }
        public String UserDomain { get; set; }
    }

    /// <summary>
    /// RoomR object VoipPhone of version 6.
    /// </summary>
    public class CVoipPhone : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVoipPhone; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.VoipPhone; } }

        public UInt32 ID { get; set; }
        public String Name { get; set; }
        public String DisplayName { get; set; }
        public Byte DoNotDistrub { get; set; }
        public bool UAEnable { get; set; }
        public CVoipTransport[] VoipTransport { get; set; }
    }

    /// <summary>
    /// RoomR object VoipTransmit of version 6.
    /// </summary>
    public class CVoipTransmit : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVoipTransmit; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.VoipTransmit; } }

        public UInt32 ID { get; set; }
        public String ChannelName { get; set; }
        public String ChannelSecondaryName { get; set; }
        public decimal Gain { get; set; }
        public decimal GainMax { get; set; }
        public decimal GainMin { get; set; }
        public UInt32 ModelID { get; set; }
        public Byte Mute { get; set; }
    }

    /// <summary>
    /// RoomR object VoipTransport of version 6.
    /// </summary>
    public class CVoipTransport : CRoomRObj
    {
        protected override UInt16 ObjectType { get { return (UInt16)Constants.EDataType.sdtCVoipTransport; } }
        protected override UInt32 NodeType { get { return (UInt32)CIDNode.IDType.VoipTransport; } }

        public UInt32 ID { get; set; }
        public String Password { get; set; }
        public Byte TransportType { get; set; }
        public String UserName { get; set; }
    }
}

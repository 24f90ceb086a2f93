/*
 * Builds the table that maps version 10 type-name strings to a freshly constructed RmrProtocol_V10
 * object and the Constants.EDataType value that type is filed under. InitV10DataInformation writes
 * one debug line through LoggerService and then adds 166 entries to _V10DataInformation. Each
 * entry has a string key and a System.Tuple value: Item1 is a default-constructed protocol object
 * typed as object, and Item2 is the matching enum value. The entries listed here exist only after
 * this method has run, so any code that looks them up depends on it having been called first.
 */
using System;
using Slf;

namespace FileUpConvert
{
    using RmrProtocol_V10;

    public partial class FileConverter
    {
        #region Version 10 Type Extensions

        /// <summary>
        /// Inits the v10 data information.
        /// </summary>
        private void InitV10DataInformation()
        {
            // The debug line is written before any entry is added. If one of the later Add calls
            // or constructors throws, the log still shows this line, the entries added before the
            // failing line stay in _V10DataInformation, and every entry after it is absent.
            LoggerService.GetLogger().Debug("[FileConverter] [InitV10DataInformation]: Initing data.");
            // Every `new` on these lines runs now, so all 166 objects are built by this one call,
            // and a constructor that throws stops the fill at its line. For this entry and most
            // others, the key is exactly the simple name of the class whose instance is stored. A
            // caller holding the string "CChannel" gets back a CChannel in Item1, but Item1 is
            // typed object, so the caller must cast it before using its members.
            _V10DataInformation.Add("CChannel", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CChannel(), Constants.EDataType.Channel));
            _V10DataInformation.Add("CInput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CInput(), Constants.EDataType.Input));
            // The enum member need not echo the key. CAutomaticGainControl is filed under
            // EDataType.AGC, so code that branches on Item2 sees AGC, not a name derived from the
            // key string.
            _V10DataInformation.Add("CAutomaticGainControl", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CAutomaticGainControl(), Constants.EDataType.AGC));
            _V10DataInformation.Add("CMicrophone", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CMicrophone(), Constants.EDataType.Microphone));
            _V10DataInformation.Add("COutput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.COutput(), Constants.EDataType.Output));
            _V10DataInformation.Add("CTelcoReceive", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTelcoReceive(), Constants.EDataType.TelcoReceive));
            _V10DataInformation.Add("CTelcoTransmit", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTelcoTransmit(), Constants.EDataType.TelcoTransmit));
            _V10DataInformation.Add("CVoipTransmit", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVoipTransmit(), Constants.EDataType.VoipTransmit));
            // CUsbTransmit and CUsbReceive (added a few lines below) have their own EDataType
            // values. These are distinct from the CUsbTransmitExp and CUsbReceiveExp entries near
            // the end, so each of the four keys yields a different Item2.
            _V10DataInformation.Add("CUsbTransmit", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CUsbTransmit(), Constants.EDataType.UsbTransmit));
            _V10DataInformation.Add("CFilter", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CFilter(), Constants.EDataType.Filter));
            _V10DataInformation.Add("CCompressor", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CCompressor(), Constants.EDataType.Compressor));
            // CProcBlock is the first of two keys that both resolve to EDataType.ProcBlock; the
            // next line adds the second.
            _V10DataInformation.Add("CProcBlock", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CProcBlock(), Constants.EDataType.ProcBlock));
            // CSubmix is one of only two keys whose stored object belongs to a class with a
            // different name. It gets its own new CProcBlock, separate from the one on the line
            // above, and the same EDataType.ProcBlock. Item2 therefore cannot tell a CSubmix entry
            // from a CProcBlock entry; only the key string can.
            _V10DataInformation.Add("CSubmix", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CProcBlock(), Constants.EDataType.ProcBlock));
            _V10DataInformation.Add("CFader", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CFader(), Constants.EDataType.Fader));
            _V10DataInformation.Add("CEthernetValues", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CEthernetValues(), Constants.EDataType.EthernetValues));
            _V10DataInformation.Add("CUsbReceive", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CUsbReceive(), Constants.EDataType.UsbReceive));
            _V10DataInformation.Add("CVoipReceive", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVoipReceive(), Constants.EDataType.VoipReceive));
            _V10DataInformation.Add("CSignalGenerator", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSignalGenerator(), Constants.EDataType.SignalGenerator));
            _V10DataInformation.Add("CAdaptiveVolume", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CAdaptiveVolume(), Constants.EDataType.AdaptiveVolume));
            _V10DataInformation.Add("CFeedbackElimination", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CFeedbackElimination(), Constants.EDataType.FeedbackElimination));
            _V10DataInformation.Add("CNoiseGate", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CNoiseGate(), Constants.EDataType.NoiseGate));
            _V10DataInformation.Add("CSoundMask", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSoundMask(), Constants.EDataType.SoundMask));
            // CDelay is filed under EDataType.VariableDelay. Code that branches on Item2 must
            // handle VariableDelay to cover this key.
            _V10DataInformation.Add("CDelay", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDelay(), Constants.EDataType.VariableDelay));
            _V10DataInformation.Add("CGraphicEqualizer", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGraphicEqualizer(), Constants.EDataType.GrahpicEq));
            _V10DataInformation.Add("CSpeakerOutput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSpeakerOutput(), Constants.EDataType.SpeakerOutput));
            // CPowerAmp is the second key whose object belongs to another class. It holds its own
            // new CSpeakerOutput and shares EDataType.SpeakerOutput with the CSpeakerOutput key on
            // the line above. A lookup of "CPowerAmp" yields an object that casts to
            // CSpeakerOutput, not to a class named after the key.
            _V10DataInformation.Add("CPowerAmp", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSpeakerOutput(), Constants.EDataType.SpeakerOutput));
            _V10DataInformation.Add("CLimiter", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CLimiter(), Constants.EDataType.Limiter));
            _V10DataInformation.Add("CBeamFormingMicrophone", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CBeamFormingMicrophone(), Constants.EDataType.BeamFormingMicrophone));
            _V10DataInformation.Add("CVersion", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVersion(), Constants.EDataType.Version));
            // CTimedEvent and CTimedEvents (added further down) differ only by the trailing s.
            // They are two separate entries with two separate values, TimedEvent and TimedEvents,
            // so the exact key string decides which object and enum value are returned.
            _V10DataInformation.Add("CTimedEvent", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimedEvent(), Constants.EDataType.TimedEvent));
            _V10DataInformation.Add("CGRDevice", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGRDevice(), Constants.EDataType.GRDevice));
            _V10DataInformation.Add("CGlobalSystem", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGlobalSystem(), Constants.EDataType.GlobalSystem));
            // The enum member's casing differs from the key here (CSNMPSettings to SnmpSettings).
            // The same happens with GpioProps, LocationId, IdNode, IdList, IdPair, OutputGr, Smtp
            // and EqBand. Because of this, an EDataType name cannot be produced from a key by
            // dropping its leading C; the mapping has to come from this table.
            _V10DataInformation.Add("CSNMPSettings", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSNMPSettings(), Constants.EDataType.SnmpSettings));
            _V10DataInformation.Add("CGate", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGate(), Constants.EDataType.Gate));
            // CNoiseCancellation and CNoiseCancellation2 on the next line are independent entries
            // with independent classes and enum values. A lookup of the base name never returns
            // the second one.
            _V10DataInformation.Add("CNoiseCancellation", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CNoiseCancellation(), Constants.EDataType.NoiseCancellation));
            _V10DataInformation.Add("CNoiseCancellation2", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CNoiseCancellation2(), Constants.EDataType.NoiseCancellation2));
            _V10DataInformation.Add("CGLink", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGLink(), Constants.EDataType.GLink));
            // CGatingGroupProps and CGatingGroup, added further down, are separate keys with
            // separate classes and enum values, GatingGroupProps and GatingGroup.
            _V10DataInformation.Add("CGatingGroupProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGatingGroupProps(), Constants.EDataType.GatingGroupProps));
            _V10DataInformation.Add("CVirtualReference", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVirtualReference(), Constants.EDataType.VirtualReference));
            _V10DataInformation.Add("CGPIOProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGPIOProps(), Constants.EDataType.GpioProps));
            _V10DataInformation.Add("CCrosspoint", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CCrosspoint(), Constants.EDataType.Crosspoint));
            _V10DataInformation.Add("CBasicMicrophone", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CBasicMicrophone(), Constants.EDataType.BasicMicrophone));
            _V10DataInformation.Add("CCommand", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CCommand(), Constants.EDataType.Command));
            // CVTable, CVTableDevice on the next line and CVTablePlink further down share a
            // prefix, but each needs its whole key string and maps to its own EDataType.
            _V10DataInformation.Add("CVTable", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVTable(), Constants.EDataType.VTable));
            _V10DataInformation.Add("CVTableDevice", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVTableDevice(), Constants.EDataType.VTableDevice));
            _V10DataInformation.Add("CLocationID", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CLocationID(), Constants.EDataType.LocationId));
            _V10DataInformation.Add("CIDNode", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CIDNode(), Constants.EDataType.IdNode));
            _V10DataInformation.Add("CConnection", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CConnection(), Constants.EDataType.Connection));
            // This is the plural partner of the CTimedEvent entry above. Its object is a
            // CTimedEvents and its Item2 is TimedEvents.
            _V10DataInformation.Add("CTimedEvents", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimedEvents(), Constants.EDataType.TimedEvents));
            _V10DataInformation.Add("CMeter", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CMeter(), Constants.EDataType.Meter));
            _V10DataInformation.Add("CPhysicalRoom", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CPhysicalRoom(), Constants.EDataType.PhysicalRoom));
            _V10DataInformation.Add("CSubroom", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSubroom(), Constants.EDataType.Subroom));
            _V10DataInformation.Add("CPhysicalComponent", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CPhysicalComponent(), Constants.EDataType.PhysicalComponent));
            _V10DataInformation.Add("CDivider", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDivider(), Constants.EDataType.Divider));
            _V10DataInformation.Add("CComponentGroup", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CComponentGroup(), Constants.EDataType.ComponentGroup));
            _V10DataInformation.Add("CLogicalComponent", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CLogicalComponent(), Constants.EDataType.LogicalComponent));
            _V10DataInformation.Add("CRoomChannel", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CRoomChannel(), Constants.EDataType.RoomChannel));
            _V10DataInformation.Add("CDeviceResource", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDeviceResource(), Constants.EDataType.DeviceResource));
            _V10DataInformation.Add("CAudioConfiguration", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CAudioConfiguration(), Constants.EDataType.AudioConfiguration));
            _V10DataInformation.Add("CConfig", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CConfig(), Constants.EDataType.Config));
            _V10DataInformation.Add("CPreset", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CPreset(), Constants.EDataType.Preset));
            _V10DataInformation.Add("CIDList", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CIDList(), Constants.EDataType.IdList));
            _V10DataInformation.Add("CDanteInput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDanteInput(), Constants.EDataType.DanteInput));
            _V10DataInformation.Add("CKernel", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CKernel(), Constants.EDataType.Kernel));
            _V10DataInformation.Add("CConnectorsInUse", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CConnectorsInUse(), Constants.EDataType.ConnectorsInUse));
            _V10DataInformation.Add("CDevicePoolResource", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDevicePoolResource(), Constants.EDataType.DevicePoolResource));
            _V10DataInformation.Add("CChannelConnector", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CChannelConnector(), Constants.EDataType.ChannelConnector));
            _V10DataInformation.Add("CPLinkDeviceAllocation", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CPLinkDeviceAllocation(), Constants.EDataType.PLinkDeviceAllocation));
            _V10DataInformation.Add("CGPIOPin", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGPIOPin(), Constants.EDataType.GpioPin));
            _V10DataInformation.Add("CKernelRoomChannel", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CKernelRoomChannel(), Constants.EDataType.KernelRoomChannel));
            _V10DataInformation.Add("CStackSettings", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CStackSettings(), Constants.EDataType.StackSettings));
            // CGatingGroup pairs with the earlier CGatingGroupProps entry. Neither replaces the
            // other, because their keys differ.
            _V10DataInformation.Add("CGatingGroup", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGatingGroup(), Constants.EDataType.GatingGroup));
            _V10DataInformation.Add("COutputRef", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.COutputRef(), Constants.EDataType.OutputRef));
            _V10DataInformation.Add("CEventAction", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CEventAction(), Constants.EDataType.EventAction));
            _V10DataInformation.Add("CMacro", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CMacro(), Constants.EDataType.Macro));
            _V10DataInformation.Add("CCommandString", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CCommandString(), Constants.EDataType.CommandString));
            _V10DataInformation.Add("CController", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CController(), Constants.EDataType.Controller));
            // The enum member here does not follow the key at all. CControllerAllocationObj is
            // filed under EDataType.PLinkAllocationObj, so code branching on Item2 must use that
            // member to reach this object.
            _V10DataInformation.Add("CControllerAllocationObj", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CControllerAllocationObj(), Constants.EDataType.PLinkAllocationObj));
            _V10DataInformation.Add("CDeviceCardPair", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDeviceCardPair(), Constants.EDataType.DeviceCardPair));
            // COutputGR maps to OutputGr, with a casing change. It stays distinct from the
            // COutputRef family of keys below.
            _V10DataInformation.Add("COutputGR", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.COutputGR(), Constants.EDataType.OutputGr));
            _V10DataInformation.Add("CConvergeMatrixEvent", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CConvergeMatrixEvent(), Constants.EDataType.ConvergeMatrixEvent));
            _V10DataInformation.Add("CConvMatrixEvtCommand", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CConvMatrixEvtCommand(), Constants.EDataType.ConvMatrixEvtCommand));
            // CSerialPort maps to EDataType.Serialport, whose casing differs from the key's, so a
            // case-sensitive text match between key and enum name fails for this entry.
            _V10DataInformation.Add("CSerialPort", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSerialPort(), Constants.EDataType.Serialport));
            // CDanteCardInfo is filed under EDataType.DevCardInfo, not a DanteCardInfo member.
            // Item2 for this key therefore carries no "Dante" in its name.
            _V10DataInformation.Add("CDanteCardInfo", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDanteCardInfo(), Constants.EDataType.DevCardInfo));
            _V10DataInformation.Add("CRedundantDevInfo", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CRedundantDevInfo(), Constants.EDataType.RedundantDevInfo));
            _V10DataInformation.Add("CDanteOutput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDanteOutput(), Constants.EDataType.DanteOutput));
            _V10DataInformation.Add("CSMTP", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSMTP(), Constants.EDataType.Smtp));
            _V10DataInformation.Add("CEQBand", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CEQBand(), Constants.EDataType.EqBand));
            _V10DataInformation.Add("CSundanceKernel", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSundanceKernel(), Constants.EDataType.SundanceKernel));
            _V10DataInformation.Add("CAudioPresence", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CAudioPresence(), Constants.EDataType.AudioPresence));
            _V10DataInformation.Add("CExpDanteInput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CExpDanteInput(), Constants.EDataType.ExpDanteInput));
            _V10DataInformation.Add("CExpDanteOutput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CExpDanteOutput(), Constants.EDataType.ExpDanteOutput));
            // CDevCard is filed under EDataType.DevicePortCard, again an enum name that is not
            // formed from the key.
            _V10DataInformation.Add("CDevCard", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDevCard(), Constants.EDataType.DevicePortCard));
            _V10DataInformation.Add("CTimpDeviceProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimpDeviceProps(), Constants.EDataType.TimpDeviceProps));
            _V10DataInformation.Add("CPartitionState", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CPartitionState(), Constants.EDataType.PartitionState));
            _V10DataInformation.Add("CRoomState", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CRoomState(), Constants.EDataType.RoomState));
            _V10DataInformation.Add("CRoomStateTable", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CRoomStateTable(), Constants.EDataType.RoomStateTable));
            _V10DataInformation.Add("CVoipPhone", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVoipPhone(), Constants.EDataType.VoipPhone));
            _V10DataInformation.Add("CVoipConnection", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVoipConnection(), Constants.EDataType.VoipConnection));
            _V10DataInformation.Add("CVoipBase", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVoipBase(), Constants.EDataType.VoipBase));
            _V10DataInformation.Add("CSystemPoolResource", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSystemPoolResource(), Constants.EDataType.SystemPoolResource));
            _V10DataInformation.Add("CTelcoConfig", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTelcoConfig(), Constants.EDataType.TelcoConfig));
            _V10DataInformation.Add("CBeamForm2DeviceProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CBeamForm2DeviceProps(), Constants.EDataType.BeamForm2DeviceProps));
            _V10DataInformation.Add("CUserDefinedProjectProperty", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CUserDefinedProjectProperty(), Constants.EDataType.UserDefinedProjectProperty));
            _V10DataInformation.Add("CProjectNote", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CProjectNote(), Constants.EDataType.ProjectNote));
            _V10DataInformation.Add("CFVAnnotation", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CFVAnnotation(), Constants.EDataType.FvAnnotation));
            _V10DataInformation.Add("CFVPosition", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CFVPosition(), Constants.EDataType.FvPosition));
            _V10DataInformation.Add("CFVData", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CFVData(), Constants.EDataType.FvData));
            _V10DataInformation.Add("CFVLock", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CFVLock(), Constants.EDataType.FvLock));
            _V10DataInformation.Add("CGatePresence", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGatePresence(), Constants.EDataType.GatePresence));
            _V10DataInformation.Add("CStandardMicrophone", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CStandardMicrophone(), Constants.EDataType.StandardMicrophone));
            // COutputRefCustomProps is one of five keys starting with COutputRef, along with
            // COutputRef above and COutputRefCustomTracker, COutputRefProps and COutputRefCpt
            // below. Each is a separate entry with its own class and enum value, so only the full
            // key selects one.
            _V10DataInformation.Add("COutputRefCustomProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.COutputRefCustomProps(), Constants.EDataType.OutputRefCustomProps));
            _V10DataInformation.Add("CIDPair", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CIDPair(), Constants.EDataType.IdPair));
            _V10DataInformation.Add("COutputRefCustomTracker", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.COutputRefCustomTracker(), Constants.EDataType.OutputRefCustomTracker));
            _V10DataInformation.Add("COutputRefProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.COutputRefProps(), Constants.EDataType.OutputRefProps));
            _V10DataInformation.Add("COutputRefCpt", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.COutputRefCpt(), Constants.EDataType.OutputRefCpt));
            _V10DataInformation.Add("CVTablePlink", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVTablePlink(), Constants.EDataType.VTablePlink));
            // CBFZone is filed under EDataType.BeamFormingZone. This is another entry where Item2
            // cannot be derived from the key text.
            _V10DataInformation.Add("CBFZone", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CBFZone(), Constants.EDataType.BeamFormingZone));
            _V10DataInformation.Add("CFeedbackNotch", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CFeedbackNotch(), Constants.EDataType.FeedbackNotch));
            _V10DataInformation.Add("CDialog20DeviceProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDialog20DeviceProps(), Constants.EDataType.Dialog20DeviceProps));
            _V10DataInformation.Add("CCP2USBExpanderDeviceProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CCP2USBExpanderDeviceProps(), Constants.EDataType.CP2USBExpanderDeviceProps));
            _V10DataInformation.Add("CCP2GPIOExpanderDeviceProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CCP2GPIOExpanderDeviceProps(), Constants.EDataType.CP2GPIOExpanderDeviceProps));
            _V10DataInformation.Add("CDialogMicrophone", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDialogMicrophone(), Constants.EDataType.DialogMicrophone));
            // CVoipSkypeBase and CVoipSkypePhone on the next line are distinct from the earlier
            // CVoipBase and CVoipPhone. All four keys yield different classes and EDataType
            // values.
            _V10DataInformation.Add("CVoipSkypeBase", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVoipSkypeBase(), Constants.EDataType.VoipSkypeBase));
            _V10DataInformation.Add("CVoipSkypePhone", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVoipSkypePhone(), Constants.EDataType.VoipSkypePhone));
            _V10DataInformation.Add("CDialog20Transmitter", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDialog20Transmitter(), Constants.EDataType.Dialog20Transmitter));
            _V10DataInformation.Add("CDialog20RunProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDialog20RunProps(), Constants.EDataType.Dialog20RunProps));
            // These Exp keys hold CUsbReceiveExp and CUsbTransmitExp objects with UsbReceiveExp
            // and UsbTransmitExp values. They do not alias the plain CUsbReceive and CUsbTransmit
            // entries.
            _V10DataInformation.Add("CUsbReceiveExp", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CUsbReceiveExp(), Constants.EDataType.UsbReceiveExp));
            _V10DataInformation.Add("CUsbTransmitExp", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CUsbTransmitExp(), Constants.EDataType.UsbTransmitExp));
            _V10DataInformation.Add("CDeviceNetworkInfo", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CDeviceNetworkInfo(), Constants.EDataType.DeviceNetworkInfo));
            _V10DataInformation.Add("CVoipVlan", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CVoipVlan(), Constants.EDataType.VoipVlan));
            _V10DataInformation.Add("CHuddleDeviceProps", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddleDeviceProps(), Constants.EDataType.HuddleDeviceProps));
            _V10DataInformation.Add("CHuddleAuxReceive", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddleAuxReceive(), Constants.EDataType.HuddleAuxReceive));
            _V10DataInformation.Add("CHuddleAuxTransmit", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddleAuxTransmit(), Constants.EDataType.HuddleAuxTransmit));
            _V10DataInformation.Add("CHuddleMicrophone", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddleMicrophone(), Constants.EDataType.HuddleMicrophone));
            _V10DataInformation.Add("CHuddleOutput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddleOutput(), Constants.EDataType.HuddleOutput));
            _V10DataInformation.Add("CHuddleLineInput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddleLineInput(), Constants.EDataType.HuddleLineInput));
            _V10DataInformation.Add("CHuddleSpeakerOutput", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddleSpeakerOutput(), Constants.EDataType.HuddleSpeakerOutput));
            _V10DataInformation.Add("CBluetoothReceive", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CBluetoothReceive(), Constants.EDataType.BluetoothReceive));
            _V10DataInformation.Add("CBluetoothTransmit", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CBluetoothTransmit(), Constants.EDataType.BluetoothTransmit));
            _V10DataInformation.Add("CHuddleProcBlock", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddleProcBlock(), Constants.EDataType.HuddleProcBlock));
            _V10DataInformation.Add("CHuddleCompressor", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddleCompressor(), Constants.EDataType.HuddleCompressor));
            _V10DataInformation.Add("CChannelTemplate", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CChannelTemplate(), Constants.EDataType.ChannelTemplate));
            _V10DataInformation.Add("CChannelTemplateLibrary", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CChannelTemplateLibrary(), Constants.EDataType.ChannelTemplateLibrary));
            // From CGreenRiver to the end, every entry keeps its key equal to its class name, and
            // each enum member is built from the key by dropping the leading C, with some casing
            // changes.
            _V10DataInformation.Add("CGreenRiver", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CGreenRiver(), Constants.EDataType.GreenRiver));
            _V10DataInformation.Add("CSundance", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CSundance(), Constants.EDataType.Sundance));
            // The CTimp keys differ only by their trailing letters and digits: CTimp128,
            // CTimp128T, CTimp128TD, CTimp128V2 and so on. Each suffix is a separate entry with
            // its own class and enum value, so a lookup needs the exact full string.
            _V10DataInformation.Add("CTimp128T", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128T(), Constants.EDataType.Timp128T));
            _V10DataInformation.Add("CRoomModelBase", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CRoomModelBase(), Constants.EDataType.RoomModelBase));
            _V10DataInformation.Add("CTimp128", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128(), Constants.EDataType.Timp128));
            _V10DataInformation.Add("CTimp128D", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128D(), Constants.EDataType.Timp128D));
            _V10DataInformation.Add("CTimp128TD", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128TD(), Constants.EDataType.Timp128TD));
            _V10DataInformation.Add("CTimp128V", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128V(), Constants.EDataType.Timp128V));
            _V10DataInformation.Add("CTimp128VD", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128VD(), Constants.EDataType.Timp128VD));
            _V10DataInformation.Add("CTimp120", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp120(), Constants.EDataType.Timp120));
            _V10DataInformation.Add("CTimp48T", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp48T(), Constants.EDataType.Timp48T));
            // In these two CTimp entries the suffix casing changes in the enum: CTimp128SR becomes
            // Timp128Sr and CTimp128SRD becomes Timp128Srd. By contrast, CTimp128TD keeps
            // Timp128TD.
            _V10DataInformation.Add("CTimp128SR", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128SR(), Constants.EDataType.Timp128Sr));
            _V10DataInformation.Add("CTimp128SRD", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128SRD(), Constants.EDataType.Timp128Srd));
            _V10DataInformation.Add("CTimp48V", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp48V(), Constants.EDataType.Timp48V));
            _V10DataInformation.Add("CTimp012", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp012(), Constants.EDataType.Timp012));
            // CTimp128V2 and CTimp128VD2 are separate from the CTimp128V and CTimp128VD entries
            // above, with values Timp128V2 and Timp128VD2.
            _V10DataInformation.Add("CTimp128V2", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128V2(), Constants.EDataType.Timp128V2));
            _V10DataInformation.Add("CTimp128VD2", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128VD2(), Constants.EDataType.Timp128VD2));
            _V10DataInformation.Add("CTimp128TV", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128TV(), Constants.EDataType.Timp128TV));
            _V10DataInformation.Add("CTimp128TVD", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp128TVD(), Constants.EDataType.Timp128TVD));
            _V10DataInformation.Add("CTimp48TV", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp48TV(), Constants.EDataType.Timp48TV));
            // CHuddle is added between two CTimp48 entries. Its position in the sequence has no
            // bearing on lookup by its key, and it maps to its own class and EDataType.Huddle.
            _V10DataInformation.Add("CHuddle", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CHuddle(), Constants.EDataType.Huddle));
            // This is the last of the 166 entries. Every key in the method appears exactly once. A
            // new type is added as one more line with a key not already used and a new
            // default-constructed object, keeping the Tuple shape of object plus EDataType that
            // readers of _V10DataInformation expect.
            _V10DataInformation.Add("CTimp48TVD", new Tuple<object, Constants.EDataType>(new RmrProtocol_V10.CTimp48TVD(), Constants.EDataType.Timp48TVD));
        }

        #endregion
    }
}

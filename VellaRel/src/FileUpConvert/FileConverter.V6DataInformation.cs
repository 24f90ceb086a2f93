/*
 * Builds the lookup that maps each V6 object kind to its sample instance and EDataType code,
 * writing into _V6DataInformation, a field held elsewhere in this partial class. Each entry is
 * keyed by a short type name and holds a new default-constructed instance paired with that kind's
 * code. Most keys come from nameof, so they follow the class names. Two literal keys, "CSubmix"
 * and "CPowerAmp", reuse the CProcBlock and CSpeakerOutput types and codes. The entries added here
 * exist only once InitV6DataInformation has run. That method logs one debug line, then only
 * inserts and never reads the collection back.
 */
using Slf;
using System;
using System.Diagnostics;
using _evV6DataType = NorvaVex.Constants.EDataType;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        /// <summary>
        /// Populates a dictionary with information on V6 objects.
        /// This dictionary will then be used in conjuction with the generic Up-Convert to generate versions of V6 projects.
        /// 
        /// The EDataType with its corresponding value must correspond to the defined ECommProtocol versions for the type (?_V?.EDataType).
        /// </summary>
        private void InitV6DataInformation()
        {
            // The message is a fixed string and nothing is logged per entry. If a constructor or
            // an Add below throws, the log shows only that initialisation began. Entries added
            // before the failing line stay in the collection, and those after it are never added.
            LoggerService.GetLogger().Debug("[FileConverter] [InitV6DataInformation]: Initing data.");

            // Every entry has the same shape. The key is nameof(NorvaVex.X), which the compiler
            // turns into the bare class name, here "CChannel" without the namespace, so lookups
            // must use that short form. Item1 is a new default X stored as object, and Item2 is
            // the matching sdtX value. The alias _evV6DataType and the spelled-out
            // NorvaVex.Constants.EDataType name the same enum, so the tuple's second type argument
            // and the value agree.
            _V6DataInformation.Add(nameof(NorvaVex.CChannel), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CChannel(), _evV6DataType.sdtCChannel));
            // The instance in Item1 is built once, here, and kept in a System.Tuple whose items
            // are read-only. The tuple cannot be re-pointed, but every reader of this entry gets
            // the same object, so changing that object's state changes it for later readers too.
            _V6DataInformation.Add(nameof(NorvaVex.CInput), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CInput(), _evV6DataType.sdtCInput));
            _V6DataInformation.Add(nameof(NorvaVex.CAutomaticGainControl), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CAutomaticGainControl(), _evV6DataType.sdtCAutomaticGainControl));
            _V6DataInformation.Add(nameof(NorvaVex.CMicrophone), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CMicrophone(), _evV6DataType.sdtCMicrophone));
            // Item1 is typed as object, so code reading an entry gets no compile-time type for it
            // and must cast it or inspect it at runtime. Item2 is what names the kind as an
            // EDataType.
            _V6DataInformation.Add(nameof(NorvaVex.COutput), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.COutput(), _evV6DataType.sdtCOutput));
            _V6DataInformation.Add(nameof(NorvaVex.CTelcoReceive), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTelcoReceive(), _evV6DataType.sdtCTelcoReceive));
            _V6DataInformation.Add(nameof(NorvaVex.CTelcoTransmit), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTelcoTransmit(), _evV6DataType.sdtCTelcoTransmit));
            // CVoipTransmit and CUsbTransmit have receive counterparts, CUsbReceive and
            // CVoipReceive, registered a few lines later. Each direction is its own key, class and
            // code, so a transmit name never yields a receive entry.
            _V6DataInformation.Add(nameof(NorvaVex.CVoipTransmit), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVoipTransmit(), _evV6DataType.sdtCVoipTransmit));
            _V6DataInformation.Add(nameof(NorvaVex.CUsbTransmit), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CUsbTransmit(), _evV6DataType.sdtCUsbTransmit));
            _V6DataInformation.Add(nameof(NorvaVex.CFilter), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CFilter(), _evV6DataType.sdtCFilter));
            _V6DataInformation.Add(nameof(NorvaVex.CCompressor), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CCompressor(), _evV6DataType.sdtCCompressor));
            // CProcBlock is registered under its own name here and again under "CSubmix" on the
            // next line. The two entries hold separate CProcBlock objects with the same
            // sdtCProcBlock code.
            _V6DataInformation.Add(nameof(NorvaVex.CProcBlock), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CProcBlock(), _evV6DataType.sdtCProcBlock));
            // This key is a literal rather than nameof, so the compiler does not check it and it
            // will not follow a rename. Example: looking up "CSubmix" gives Item1 as a new
            // CProcBlock and Item2 as sdtCProcBlock, the same type and code as the "CProcBlock"
            // entry. Anything keyed as CSubmix is therefore handled with CProcBlock's type and
            // code. The literal must stay distinct from every nameof result in this method.
            _V6DataInformation.Add("CSubmix", new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CProcBlock(), _evV6DataType.sdtCProcBlock));
            _V6DataInformation.Add(nameof(NorvaVex.CFader), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CFader(), _evV6DataType.sdtCFader));
            _V6DataInformation.Add(nameof(NorvaVex.CEthernetValues), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CEthernetValues(), _evV6DataType.sdtCEthernetValues));
            _V6DataInformation.Add(nameof(NorvaVex.CUsbReceive), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CUsbReceive(), _evV6DataType.sdtCUsbReceive));
            _V6DataInformation.Add(nameof(NorvaVex.CVoipReceive), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVoipReceive(), _evV6DataType.sdtCVoipReceive));
            _V6DataInformation.Add(nameof(NorvaVex.CSignalGenerator), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSignalGenerator(), _evV6DataType.sdtCSignalGenerator));
            _V6DataInformation.Add(nameof(NorvaVex.CAdaptiveVolume), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CAdaptiveVolume(), _evV6DataType.sdtCAdaptiveVolume));
            _V6DataInformation.Add(nameof(NorvaVex.CFeedbackElimination), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CFeedbackElimination(), _evV6DataType.sdtCFeedbackElimination));
            _V6DataInformation.Add(nameof(NorvaVex.CNoiseGate), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CNoiseGate(), _evV6DataType.sdtCNoiseGate));
            _V6DataInformation.Add(nameof(NorvaVex.CSoundMask), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSoundMask(), _evV6DataType.sdtCSoundMask));
            _V6DataInformation.Add(nameof(NorvaVex.CDelay), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CDelay(), _evV6DataType.sdtCDelay));
            _V6DataInformation.Add(nameof(NorvaVex.CGraphicEqualizer), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGraphicEqualizer(), _evV6DataType.sdtCGraphicEqualizer));
            // CSpeakerOutput gets its own entry here and a second, literal-keyed entry on the next
            // line.
            _V6DataInformation.Add(nameof(NorvaVex.CSpeakerOutput), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSpeakerOutput(), _evV6DataType.sdtCSpeakerOutput));
            // This is the second literal alias: "CPowerAmp" resolves to its own new CSpeakerOutput
            // and sdtCSpeakerOutput, exactly as "CSpeakerOutput" does above. It does not use
            // nameof, so renaming CSpeakerOutput would leave this key unchanged, and the two keys
            // would then name different strings for the same type.
            _V6DataInformation.Add("CPowerAmp", new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSpeakerOutput(), _evV6DataType.sdtCSpeakerOutput));
            _V6DataInformation.Add(nameof(NorvaVex.CLimiter), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CLimiter(), _evV6DataType.sdtCLimiter));
            _V6DataInformation.Add(nameof(NorvaVex.CBeamFormingMicrophone), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CBeamFormingMicrophone(), _evV6DataType.sdtCBeamFormingMicrophone));
            _V6DataInformation.Add(nameof(NorvaVex.CVersion), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVersion(), _evV6DataType.sdtCVersion));
            _V6DataInformation.Add(nameof(NorvaVex.CTimedEvent), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimedEvent(), _evV6DataType.sdtCTimedEvent));
            _V6DataInformation.Add(nameof(NorvaVex.CGRDevice), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGRDevice(), _evV6DataType.sdtCGRDevice));
            _V6DataInformation.Add(nameof(NorvaVex.CGlobalSystem), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGlobalSystem(), _evV6DataType.sdtCGlobalSystem));
            _V6DataInformation.Add(nameof(NorvaVex.CSNMPSettings), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSNMPSettings(), _evV6DataType.sdtCSNMPSettings));
            _V6DataInformation.Add(nameof(NorvaVex.CGate), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGate(), _evV6DataType.sdtCGate));
            _V6DataInformation.Add(nameof(NorvaVex.CNoiseCancellation), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CNoiseCancellation(), _evV6DataType.sdtCNoiseCancellation));

            // CNoiseCancellation2 is its own class with its own code. Its key differs from
            // "CNoiseCancellation" only by the trailing digit, so the two kinds are found under
            // separate names and never share an instance.
            _V6DataInformation.Add(nameof(NorvaVex.CNoiseCancellation2), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CNoiseCancellation2(), _evV6DataType.sdtCNoiseCancellation2));
            _V6DataInformation.Add(nameof(NorvaVex.CGLink), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGLink(), _evV6DataType.sdtCGLink));
            _V6DataInformation.Add(nameof(NorvaVex.CGatingGroupProps), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGatingGroupProps(), _evV6DataType.sdtCGatingGroupProps));
            _V6DataInformation.Add(nameof(NorvaVex.CVirtualReference), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVirtualReference(), _evV6DataType.sdtCVirtualReference));
            _V6DataInformation.Add(nameof(NorvaVex.CGPIOProps), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGPIOProps(), _evV6DataType.sdtCGPIOProps));
            _V6DataInformation.Add(nameof(NorvaVex.CCrosspoint), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CCrosspoint(), _evV6DataType.sdtCCrosspoint));
            _V6DataInformation.Add(nameof(NorvaVex.CBasicMicrophone), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CBasicMicrophone(), _evV6DataType.sdtCBasicMicrophone));
            _V6DataInformation.Add(nameof(NorvaVex.CCommand), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CCommand(), _evV6DataType.sdtCCommand));
            _V6DataInformation.Add(nameof(NorvaVex.CVTable), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVTable(), _evV6DataType.sdtCVTable));
            _V6DataInformation.Add(nameof(NorvaVex.CVTableDevice), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVTableDevice(), _evV6DataType.sdtCVTableDevice));
            _V6DataInformation.Add(nameof(NorvaVex.CPhoneBookEntry), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CPhoneBookEntry(), _evV6DataType.sdtCPhoneBookEntry));
            _V6DataInformation.Add(nameof(NorvaVex.CPhoneBook), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CPhoneBook(), _evV6DataType.sdtCPhoneBook));
            _V6DataInformation.Add(nameof(NorvaVex.CLocationID), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CLocationID(), _evV6DataType.sdtCLocationID));
            _V6DataInformation.Add(nameof(NorvaVex.CIDNode), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CIDNode(), _evV6DataType.sdtCIDNode));
            _V6DataInformation.Add(nameof(NorvaVex.CConnection), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CConnection(), _evV6DataType.sdtCConnection));
            // CTimedEvents and CTimedEvent, registered earlier, differ only by the final s. They
            // are separate keys, classes and codes, so a lookup must use the exact name of the
            // kind it wants.
            _V6DataInformation.Add(nameof(NorvaVex.CTimedEvents), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimedEvents(), _evV6DataType.sdtCTimedEvents));
            _V6DataInformation.Add(nameof(NorvaVex.CMeter), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CMeter(), _evV6DataType.sdtCMeter));
            _V6DataInformation.Add(nameof(NorvaVex.CPhysicalRoom), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CPhysicalRoom(), _evV6DataType.sdtCPhysicalRoom));
            _V6DataInformation.Add(nameof(NorvaVex.CSubroom), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSubroom(), _evV6DataType.sdtCSubroom));
            _V6DataInformation.Add(nameof(NorvaVex.CPhysicalComponent), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CPhysicalComponent(), _evV6DataType.sdtCPhysicalComponent));
            _V6DataInformation.Add(nameof(NorvaVex.CDivider), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CDivider(), _evV6DataType.sdtCDivider));
            _V6DataInformation.Add(nameof(NorvaVex.CComponentGroup), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CComponentGroup(), _evV6DataType.sdtCComponentGroup));
            _V6DataInformation.Add(nameof(NorvaVex.CLogicalComponent), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CLogicalComponent(), _evV6DataType.sdtCLogicalComponent));
            _V6DataInformation.Add(nameof(NorvaVex.CRoomChannel), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CRoomChannel(), _evV6DataType.sdtCRoomChannel));
            _V6DataInformation.Add(nameof(NorvaVex.CDeviceResource), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CDeviceResource(), _evV6DataType.sdtCDeviceResource));
            _V6DataInformation.Add(nameof(NorvaVex.CAudioConfiguration), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CAudioConfiguration(), _evV6DataType.sdtCAudioConfiguration));
            _V6DataInformation.Add(nameof(NorvaVex.CConfig), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CConfig(), _evV6DataType.sdtCConfig));
            _V6DataInformation.Add(nameof(NorvaVex.CPreset), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CPreset(), _evV6DataType.sdtCPreset));
            _V6DataInformation.Add(nameof(NorvaVex.CIDList), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CIDList(), _evV6DataType.sdtCIDList));
            // CDanteInput here, CDanteOutput later, and the CExpDanteInput and CExpDanteOutput
            // pair near the end are four independent entries. The Exp-prefixed keys are not
            // derived from the plain ones.
            _V6DataInformation.Add(nameof(NorvaVex.CDanteInput), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CDanteInput(), _evV6DataType.sdtCDanteInput));
            _V6DataInformation.Add(nameof(NorvaVex.CKernel), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CKernel(), _evV6DataType.sdtCKernel));
            _V6DataInformation.Add(nameof(NorvaVex.CConnectorsInUse), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CConnectorsInUse(), _evV6DataType.sdtCConnectorsInUse));
            _V6DataInformation.Add(nameof(NorvaVex.CDevicePoolResource), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CDevicePoolResource(), _evV6DataType.sdtCDevicePoolResource));
            _V6DataInformation.Add(nameof(NorvaVex.CChannelConnector), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CChannelConnector(), _evV6DataType.sdtCChannelConnector));
            _V6DataInformation.Add(nameof(NorvaVex.CPLinkDeviceAllocation), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CPLinkDeviceAllocation(), _evV6DataType.sdtCPLinkDeviceAllocation));
            _V6DataInformation.Add(nameof(NorvaVex.CGPIOPin), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGPIOPin(), _evV6DataType.sdtCGPIOPin));
            _V6DataInformation.Add(nameof(NorvaVex.CKernelRoomChannel), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CKernelRoomChannel(), _evV6DataType.sdtCKernelRoomChannel));
            _V6DataInformation.Add(nameof(NorvaVex.CStackSettings), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CStackSettings(), _evV6DataType.sdtCStackSettings));
            _V6DataInformation.Add(nameof(NorvaVex.CGatingGroup), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGatingGroup(), _evV6DataType.sdtCGatingGroup));
            // COutputRef is registered here. COutputRefCustomProps, COutputRefCustomTracker,
            // COutputRefProps and COutputRefCpt each get their own entry further down, keyed by
            // their full class names, so none of them is reached through the "COutputRef" key.
            _V6DataInformation.Add(nameof(NorvaVex.COutputRef), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.COutputRef(), _evV6DataType.sdtCOutputRef));
            _V6DataInformation.Add(nameof(NorvaVex.CEventAction), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CEventAction(), _evV6DataType.sdtCEventAction));
            _V6DataInformation.Add(nameof(NorvaVex.CMacro), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CMacro(), _evV6DataType.sdtCMacro));
            // No entry reads any other. Each line only constructs its object and inserts it, so
            // moving lines changes which keys exist before an exception, but never what a key maps
            // to.
            _V6DataInformation.Add(nameof(NorvaVex.CCommandString), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CCommandString(), _evV6DataType.sdtCCommandString));
            _V6DataInformation.Add(nameof(NorvaVex.CController), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CController(), _evV6DataType.sdtCController));
            _V6DataInformation.Add(nameof(NorvaVex.CControllerAllocationObj), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CControllerAllocationObj(), _evV6DataType.sdtCControllerAllocationObj));
            _V6DataInformation.Add(nameof(NorvaVex.CDeviceCardPair), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CDeviceCardPair(), _evV6DataType.sdtCDeviceCardPair));
            _V6DataInformation.Add(nameof(NorvaVex.COutputGR), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.COutputGR(), _evV6DataType.sdtCOutputGR));
            _V6DataInformation.Add(nameof(NorvaVex.CConvergeMatrixEvent), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CConvergeMatrixEvent(), _evV6DataType.sdtCConvergeMatrixEvent));
            _V6DataInformation.Add(nameof(NorvaVex.CConvMatrixEvtCommand), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CConvMatrixEvtCommand(), _evV6DataType.sdtCConvMatrixEvtCommand));
            _V6DataInformation.Add(nameof(NorvaVex.CSerialPort), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSerialPort(), _evV6DataType.sdtCSerialPort));
            _V6DataInformation.Add(nameof(NorvaVex.CDanteCardInfo), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CDanteCardInfo(), _evV6DataType.sdtCDanteCardInfo));
            _V6DataInformation.Add(nameof(NorvaVex.CRedundantDevInfo), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CRedundantDevInfo(), _evV6DataType.sdtCRedundantDevInfo));
            _V6DataInformation.Add(nameof(NorvaVex.CDanteOutput), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CDanteOutput(), _evV6DataType.sdtCDanteOutput));
            _V6DataInformation.Add(nameof(NorvaVex.CSMTP), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSMTP(), _evV6DataType.sdtCSMTP));
            // Another V6 kind takes one line of the same shape. Pairing a class with the wrong sdt
            // value still compiles, because Item1 is only object, so the class and the code have
            // to be matched by hand. Each new key must also differ from every key already here.
            _V6DataInformation.Add(nameof(NorvaVex.CEQBand), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CEQBand(), _evV6DataType.sdtCEQBand));
            // CSundanceKernel is a separate key from CKernel above and from CSundance near the
            // end. Nothing in this method links the three entries.
            _V6DataInformation.Add(nameof(NorvaVex.CSundanceKernel), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSundanceKernel(), _evV6DataType.sdtCSundanceKernel));
            _V6DataInformation.Add(nameof(NorvaVex.CAudioPresence), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CAudioPresence(), _evV6DataType.sdtCAudioPresence));
            _V6DataInformation.Add(nameof(NorvaVex.CExpDanteInput), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CExpDanteInput(), _evV6DataType.sdtCExpDanteInput));
            _V6DataInformation.Add(nameof(NorvaVex.CExpDanteOutput), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CExpDanteOutput(), _evV6DataType.sdtCExpDanteOutput));
            _V6DataInformation.Add(nameof(NorvaVex.CDevCard), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CDevCard(), _evV6DataType.sdtCDevCard));
            _V6DataInformation.Add(nameof(NorvaVex.CTimpDeviceProps), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimpDeviceProps(), _evV6DataType.sdtCTimpDeviceProps));
            _V6DataInformation.Add(nameof(NorvaVex.CPartitionState), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CPartitionState(), _evV6DataType.sdtCPartitionState));
            _V6DataInformation.Add(nameof(NorvaVex.CRoomState), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CRoomState(), _evV6DataType.sdtCRoomState));
            _V6DataInformation.Add(nameof(NorvaVex.CRoomStateTable), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CRoomStateTable(), _evV6DataType.sdtCRoomStateTable));
            _V6DataInformation.Add(nameof(NorvaVex.CVoipTransport), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVoipTransport(), _evV6DataType.sdtCVoipTransport));
            _V6DataInformation.Add(nameof(NorvaVex.CVoipPhone), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVoipPhone(), _evV6DataType.sdtCVoipPhone));
            _V6DataInformation.Add(nameof(NorvaVex.CVoipConnection), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVoipConnection(), _evV6DataType.sdtCVoipConnection));
            // CVoipBase sits among the other CVoip-prefixed entries, CVoipTransport, CVoipPhone
            // and CVoipConnection. Each has its own key and code rather than being reached through
            // the base name.
            _V6DataInformation.Add(nameof(NorvaVex.CVoipBase), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVoipBase(), _evV6DataType.sdtCVoipBase));
            _V6DataInformation.Add(nameof(NorvaVex.CSystemPoolResource), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSystemPoolResource(), _evV6DataType.sdtCSystemPoolResource));
            _V6DataInformation.Add(nameof(NorvaVex.CTelcoConfig), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTelcoConfig(), _evV6DataType.sdtCTelcoConfig));
            _V6DataInformation.Add(nameof(NorvaVex.CBeamForm2DeviceProps), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CBeamForm2DeviceProps(), _evV6DataType.sdtCBeamForm2DeviceProps));
            _V6DataInformation.Add(nameof(NorvaVex.CUserDefinedProjectProperty), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CUserDefinedProjectProperty(), _evV6DataType.sdtCUserDefinedProjectProperty));
            _V6DataInformation.Add(nameof(NorvaVex.CProjectNote), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CProjectNote(), _evV6DataType.sdtCProjectNote));
            _V6DataInformation.Add(nameof(NorvaVex.CFVAnnotation), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CFVAnnotation(), _evV6DataType.sdtCFVAnnotation));
            _V6DataInformation.Add(nameof(NorvaVex.CFVPosition), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CFVPosition(), _evV6DataType.sdtCFVPosition));
            _V6DataInformation.Add(nameof(NorvaVex.CFVData), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CFVData(), _evV6DataType.sdtCFVData));
            _V6DataInformation.Add(nameof(NorvaVex.CFVLock), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CFVLock(), _evV6DataType.sdtCFVLock));
            _V6DataInformation.Add(nameof(NorvaVex.CGatePresence), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGatePresence(), _evV6DataType.sdtCGatePresence));
            _V6DataInformation.Add(nameof(NorvaVex.CStandardMicrophone), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CStandardMicrophone(), _evV6DataType.sdtCStandardMicrophone));
            _V6DataInformation.Add(nameof(NorvaVex.COutputRefCustomProps), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.COutputRefCustomProps(), _evV6DataType.sdtCOutputRefCustomProps));
            _V6DataInformation.Add(nameof(NorvaVex.CIDPair), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CIDPair(), _evV6DataType.sdtCIDPair));
            _V6DataInformation.Add(nameof(NorvaVex.COutputRefCustomTracker), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.COutputRefCustomTracker(), _evV6DataType.sdtCOutputRefCustomTracker));
            _V6DataInformation.Add(nameof(NorvaVex.COutputRefProps), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.COutputRefProps(), _evV6DataType.sdtCOutputRefProps));
            _V6DataInformation.Add(nameof(NorvaVex.COutputRefCpt), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.COutputRefCpt(), _evV6DataType.sdtCOutputRefCpt));
            // CVTablePlink joins CVTable and CVTableDevice, registered earlier, as a third
            // independent entry. The shared prefix gives no grouping in the keys themselves.
            _V6DataInformation.Add(nameof(NorvaVex.CVTablePlink), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CVTablePlink(), _evV6DataType.sdtCVTablePlink));
            _V6DataInformation.Add(nameof(NorvaVex.CBFZone), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CBFZone(), _evV6DataType.sdtCBFZone));
            _V6DataInformation.Add(nameof(NorvaVex.CFeedbackNotch), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CFeedbackNotch(), _evV6DataType.sdtCFeedbackNotch));

            // The remaining entries cover CGreenRiver, CSundance, CRoomModelBase and the
            // CTimp-prefixed classes. They keep the one-key, one-new-instance, one-code pattern
            // and add no aliases.
            _V6DataInformation.Add(nameof(NorvaVex.CGreenRiver), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CGreenRiver(), _evV6DataType.sdtCGreenRiver));
            _V6DataInformation.Add(nameof(NorvaVex.CSundance), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CSundance(), _evV6DataType.sdtCSundance));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp128T), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp128T(), _evV6DataType.sdtCTimp128T));
            _V6DataInformation.Add(nameof(NorvaVex.CRoomModelBase), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CRoomModelBase(), _evV6DataType.sdtCRoomModelBase));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp128), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp128(), _evV6DataType.sdtCTimp128));
            // CTimp128 and its suffixed forms, such as CTimp128D, CTimp128T and CTimp128TD, are
            // separate keys with separate codes. Nothing here maps a suffixed name onto the plain
            // CTimp128 entry, so every variant the lookup must recognise needs its own line.
            _V6DataInformation.Add(nameof(NorvaVex.CTimp128D), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp128D(), _evV6DataType.sdtCTimp128D));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp128TD), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp128TD(), _evV6DataType.sdtCTimp128TD));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp128V), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp128V(), _evV6DataType.sdtCTimp128V));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp128VD), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp128VD(), _evV6DataType.sdtCTimp128VD));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp120), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp120(), _evV6DataType.sdtCTimp120));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp48T), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp48T(), _evV6DataType.sdtCTimp48T));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp128SR), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp128SR(), _evV6DataType.sdtCTimp128SR));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp128SRD), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp128SRD(), _evV6DataType.sdtCTimp128SRD));
            _V6DataInformation.Add(nameof(NorvaVex.CTimp48V), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp48V(), _evV6DataType.sdtCTimp48V));
            // This is the last insert. The method returns after it with no count check and no
            // closing log, so reaching this point means every Add above ran without throwing.
            _V6DataInformation.Add(nameof(NorvaVex.CTimp012), new Tuple<object, NorvaVex.Constants.EDataType>(new NorvaVex.CTimp012(), _evV6DataType.sdtCTimp012));

        }
    }
}

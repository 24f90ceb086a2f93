/*
 * Fills the _V5DataInformation lookup. Each entry maps an element name to a pair: a newly
 * constructed default object of the matching type, and that type's SellaLin.Constants.EDataType
 * code. InitV5DataInformation logs one debug line and then makes 151 Add calls in a fixed order,
 * with no branching, so every run produces the same set of pairs with fresh objects. The
 * collection field is declared elsewhere in the partial FileConverter class and must exist before
 * the method runs. Three names share a code with another entry, so the 151 keys carry only 148
 * distinct codes, and mapping a code back to a name is not always unique.
 */
using Slf;
using System;
using ZalviVio;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        /// <summary>
        /// Builds every entry in one pass and returns nothing. The target collection must already
        /// be constructed and must not yet hold any of these names. If it is the dictionary the
        /// first entry's comment describes, Add throws ArgumentException on a repeated key, and the
        /// entries added before the throwing line stay in place. The method clears nothing, so it
        /// is not meant to run twice on the same collection.
        /// </summary>
        private void InitV5DataInformation()
        {
            // This is logged once, before any entry is added, and nothing is logged afterwards. A
            // log containing this line shows only that the method was entered, not that all 151
            // entries were added.
            LoggerService.GetLogger().Debug("[FileConverter] [InitV5DataInformation]: Initing data.");
            // Each key is an element name exactly as stored. A dictionary built without a comparer
            // matches keys with ordinal, case-sensitive comparison, so a stored name that differs
            // in letter case finds no entry. Item1 is typed only as object, so callers have to
            // know the concrete type from Item2 or from the object itself. The trailing numbers on
            // this line and the next, and from "CTelvevanLite" onward, run in step with the
            // entry's position in the list. They stay in step only while no entry is inserted
            // ahead of them or taken out.
            _V5DataInformation.Add("CChannel", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CChannel(), SellaLin.Constants.EDataType.kCChannel)); //11
            // CInput shows the plain pattern most entries follow: the key, the SellaLin class name
            // and the code without its leading k are the same text. Only CSubmix, CPowerAmp and
            // CCobraNet depart from that pattern, each in its own way, and each carries its own
            // note.
            _V5DataInformation.Add("CInput", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CInput(), SellaLin.Constants.EDataType.kCInput)); //12
            // Every line calls a parameterless constructor, so each listed type needs an
            // accessible one or the code does not compile. Any work or exception inside a
            // constructor happens here, at initialization. A constructor that throws stops the
            // remaining Add calls, leaving the lookup partly filled.
            _V5DataInformation.Add("CAutomaticGainControl", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CAutomaticGainControl(), SellaLin.Constants.EDataType.kCAutomaticGainControl));
            // CMicrophone, CBeamFormingMicrophone, CBasicMicrophone and CStandardMicrophone are
            // four separate keys, each with its own class and its own code. None of them is an
            // alias of another, unlike CPowerAmp further down.
            _V5DataInformation.Add("CMicrophone", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CMicrophone(), SellaLin.Constants.EDataType.kCMicrophone));
            _V5DataInformation.Add("COutput", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.COutput(), SellaLin.Constants.EDataType.kCOutput));
            _V5DataInformation.Add("CTelcoReceive", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTelcoReceive(), SellaLin.Constants.EDataType.kCTelcoReceive));
            _V5DataInformation.Add("CTelcoTransmit", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTelcoTransmit(), SellaLin.Constants.EDataType.kCTelcoTransmit));
            _V5DataInformation.Add("CVoipTransmit", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipTransmit(), SellaLin.Constants.EDataType.kCVoipTransmit));
            _V5DataInformation.Add("CUsbTransmit", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CUsbTransmit(), SellaLin.Constants.EDataType.kCUsbTransmit));
            _V5DataInformation.Add("CFilter", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CFilter(), SellaLin.Constants.EDataType.kCFilter));
            _V5DataInformation.Add("CCompressor", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CCompressor(), SellaLin.Constants.EDataType.kCCompressor));
            // CProcBlock is the first of two keys that resolve to kCProcBlock. The next line is
            // the second.
            _V5DataInformation.Add("CProcBlock", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CProcBlock(), SellaLin.Constants.EDataType.kCProcBlock));
            // CSubmix is an alias. It stores a CProcBlock object with the kCProcBlock code, the
            // same pair of type and code as the line above, though as a separate instance of its
            // own. A caller that switches on Item2 cannot tell a CSubmix element from a CProcBlock
            // element, so any handling that must differ between the two has to look at the key
            // instead of the code.
            _V5DataInformation.Add("CSubmix", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CProcBlock(), SellaLin.Constants.EDataType.kCProcBlock));
            // Entries from CFader through CSpeakerOutput return to the plain pattern, where key,
            // class and code agree.
            _V5DataInformation.Add("CFader", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CFader(), SellaLin.Constants.EDataType.kCFader));
            _V5DataInformation.Add("CEthernetValues", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CEthernetValues(), SellaLin.Constants.EDataType.kCEthernetValues));
            _V5DataInformation.Add("CUsbReceive", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CUsbReceive(), SellaLin.Constants.EDataType.kCUsbReceive));
            _V5DataInformation.Add("CVoipReceive", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipReceive(), SellaLin.Constants.EDataType.kCVoipReceive));
            _V5DataInformation.Add("CVoipCommon", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipCommon(), SellaLin.Constants.EDataType.kCVoipCommon));
            _V5DataInformation.Add("CVoipProxy", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipProxy(), SellaLin.Constants.EDataType.kCVoipProxy));
            _V5DataInformation.Add("CVoipDialPlan", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipDialPlan(), SellaLin.Constants.EDataType.kCVoipDialPlan));
            _V5DataInformation.Add("CSignalGenerator", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSignalGenerator(), SellaLin.Constants.EDataType.kCSignalGenerator));
            _V5DataInformation.Add("CAdaptiveVolume", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CAdaptiveVolume(), SellaLin.Constants.EDataType.kCAdaptiveVolume));
            _V5DataInformation.Add("CFeedbackElimination", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CFeedbackElimination(), SellaLin.Constants.EDataType.kCFeedbackElimination));
            _V5DataInformation.Add("CNoiseGate", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CNoiseGate(), SellaLin.Constants.EDataType.kCNoiseGate));
            _V5DataInformation.Add("CSoundMask", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSoundMask(), SellaLin.Constants.EDataType.kCSoundMask));
            _V5DataInformation.Add("CDelay", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDelay(), SellaLin.Constants.EDataType.kCDelay));
            _V5DataInformation.Add("CGraphicEqualizer", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGraphicEqualizer(), SellaLin.Constants.EDataType.kCGraphicEqualizer));
            // CSpeakerOutput is the first of two keys that resolve to kCSpeakerOutput. The next
            // line adds the second.
            _V5DataInformation.Add("CSpeakerOutput", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSpeakerOutput(), SellaLin.Constants.EDataType.kCSpeakerOutput));
            // CPowerAmp is an alias for CSpeakerOutput: Item1 is a CSpeakerOutput and Item2 is
            // kCSpeakerOutput. Looking up CPowerAmp never yields a type named after itself.
            // Turning kCSpeakerOutput back into a name finds two candidates, CSpeakerOutput and
            // CPowerAmp, and the code alone cannot choose between them.
            _V5DataInformation.Add("CPowerAmp", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSpeakerOutput(), SellaLin.Constants.EDataType.kCSpeakerOutput));
            _V5DataInformation.Add("CLimiter", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CLimiter(), SellaLin.Constants.EDataType.kCLimiter));
            _V5DataInformation.Add("CBeamFormingMicrophone", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CBeamFormingMicrophone(), SellaLin.Constants.EDataType.kCBeamFormingMicrophone));
            _V5DataInformation.Add("CVersion", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVersion(), SellaLin.Constants.EDataType.kCVersion));
            // CTimedEvent and CTimedEvents, added further down, are two keys with two classes and
            // two codes. They differ only by the trailing s, and exact ordinal matching keeps them
            // apart.
            _V5DataInformation.Add("CTimedEvent", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimedEvent(), SellaLin.Constants.EDataType.kCTimedEvent));
            _V5DataInformation.Add("CGRDevice", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGRDevice(), SellaLin.Constants.EDataType.kCGRDevice));
            _V5DataInformation.Add("CGlobalSystem", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGlobalSystem(), SellaLin.Constants.EDataType.kCGlobalSystem));
            _V5DataInformation.Add("CSNMPSettings", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSNMPSettings(), SellaLin.Constants.EDataType.kCSNMPSettings));
            _V5DataInformation.Add("CGate", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGate(), SellaLin.Constants.EDataType.kCGate));
            _V5DataInformation.Add("CNoiseCancellation", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CNoiseCancellation(), SellaLin.Constants.EDataType.kCNoiseCancellation));
            // CNoiseCancellation2 is its own key with its own class and code, not a second name
            // for the entry above. A stored name must match it in full, digit included, to reach
            // this entry.
            _V5DataInformation.Add("CNoiseCancellation2", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CNoiseCancellation2(), SellaLin.Constants.EDataType.kCNoiseCancellation2));
            _V5DataInformation.Add("CVoipTLS", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipTLS(), SellaLin.Constants.EDataType.kCVoipTLS));
            _V5DataInformation.Add("CVoipOutboundProxy", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipOutboundProxy(), SellaLin.Constants.EDataType.kCVoipOutboundProxy));
            // CPowerAmpCommon has its own class and code and is not tied to the CPowerAmp alias.
            // Keys match whole strings, so sharing the CPowerAmp prefix does not link the two
            // entries.
            _V5DataInformation.Add("CPowerAmpCommon", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CPowerAmpCommon(), SellaLin.Constants.EDataType.kCPowerAmpCommon));
            _V5DataInformation.Add("CGLink", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGLink(), SellaLin.Constants.EDataType.kCGLink));
            // CGatingGroupProps and CGatingGroup, added later, are separate keys with separate
            // codes.
            _V5DataInformation.Add("CGatingGroupProps", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGatingGroupProps(), SellaLin.Constants.EDataType.kCGatingGroupProps));
            _V5DataInformation.Add("CVirtualReference", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVirtualReference(), SellaLin.Constants.EDataType.kCVirtualReference));
            _V5DataInformation.Add("CGPIOProps", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGPIOProps(), SellaLin.Constants.EDataType.kCGPIOProps));
            _V5DataInformation.Add("CCrosspoint", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CCrosspoint(), SellaLin.Constants.EDataType.kCCrosspoint));
            _V5DataInformation.Add("CBasicMicrophone", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CBasicMicrophone(), SellaLin.Constants.EDataType.kCBasicMicrophone));
            _V5DataInformation.Add("CCommand", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CCommand(), SellaLin.Constants.EDataType.kCCommand));
            _V5DataInformation.Add("CAVB", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CAVB(), SellaLin.Constants.EDataType.kCAVB));
            _V5DataInformation.Add("CClassDOutput", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CClassDOutput(), SellaLin.Constants.EDataType.kCClassDOutput));
            _V5DataInformation.Add("CDucker", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDucker(), SellaLin.Constants.EDataType.kCDucker));
            // kCCONNECTCobraNet is the code for two keys: this one and CCobraNet on the next
            // entry. Reversing the code therefore gives two names whose Item1 objects come from
            // different namespaces. Code that needs to know which one it holds must keep the key
            // or test the object's runtime type.
            _V5DataInformation.Add("CCONNECTCobraNet", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CCONNECTCobraNet(), SellaLin.Constants.EDataType.kCCONNECTCobraNet));
            // This is the only entry whose object comes from IxteLix and not
            // SellaLin. Its code is kCCONNECTCobraNet, the same as the "CCONNECTCobraNet"
            // entry above. Here, though, the object is a V3 CCobraNet, not a V5 CCONNECTCobraNet.
            // Code that casts Item1 to a V5 type on the strength of the code alone gets a V3
            // instance for this name.
            _V5DataInformation.Add("CCobraNet", new Tuple<object, SellaLin.Constants.EDataType>(new IxteLix.CCobraNet(), SellaLin.Constants.EDataType.kCCONNECTCobraNet));
            // From here to the end, every entry follows the plain pattern again, with key, class
            // and code all the same name. No further alias or shared code appears.
            _V5DataInformation.Add("CAVBStream", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CAVBStream(), SellaLin.Constants.EDataType.kCAVBStream));
            _V5DataInformation.Add("CVTable", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVTable(), SellaLin.Constants.EDataType.kCVTable));
            _V5DataInformation.Add("CVTableDevice", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVTableDevice(), SellaLin.Constants.EDataType.kCVTableDevice));
            _V5DataInformation.Add("CPhoneBookEntry", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CPhoneBookEntry(), SellaLin.Constants.EDataType.kCPhoneBookEntry));
            _V5DataInformation.Add("CPhoneBook", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CPhoneBook(), SellaLin.Constants.EDataType.kCPhoneBook));
            _V5DataInformation.Add("CLocationID", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CLocationID(), SellaLin.Constants.EDataType.kCLocationID));
            _V5DataInformation.Add("CIDNode", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CIDNode(), SellaLin.Constants.EDataType.kCIDNode));
            _V5DataInformation.Add("CConnection", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CConnection(), SellaLin.Constants.EDataType.kCConnection));
            // CTimedEvents is distinct from CTimedEvent earlier in the list. Both are present, so
            // a lookup of either name finds its own class and code.
            _V5DataInformation.Add("CTimedEvents", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimedEvents(), SellaLin.Constants.EDataType.kCTimedEvents));
            _V5DataInformation.Add("CMeter", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CMeter(), SellaLin.Constants.EDataType.kCMeter));
            _V5DataInformation.Add("CPhysicalRoom", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CPhysicalRoom(), SellaLin.Constants.EDataType.kCPhysicalRoom));
            _V5DataInformation.Add("CSubroom", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSubroom(), SellaLin.Constants.EDataType.kCSubroom));
            _V5DataInformation.Add("CPhysicalComponent", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CPhysicalComponent(), SellaLin.Constants.EDataType.kCPhysicalComponent));
            _V5DataInformation.Add("CDivider", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDivider(), SellaLin.Constants.EDataType.kCDivider));
            _V5DataInformation.Add("CComponentGroup", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CComponentGroup(), SellaLin.Constants.EDataType.kCComponentGroup));
            _V5DataInformation.Add("CLogicalComponent", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CLogicalComponent(), SellaLin.Constants.EDataType.kCLogicalComponent));
            _V5DataInformation.Add("CRoomChannel", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CRoomChannel(), SellaLin.Constants.EDataType.kCRoomChannel));
            _V5DataInformation.Add("CDeviceResource", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDeviceResource(), SellaLin.Constants.EDataType.kCDeviceResource));
            // CAudioConfiguration, CConfig and, further down, CTelcoConfig are three unrelated
            // keys. Matching is on the whole name, so none of them is reached through another.
            _V5DataInformation.Add("CAudioConfiguration", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CAudioConfiguration(), SellaLin.Constants.EDataType.kCAudioConfiguration));
            _V5DataInformation.Add("CConfig", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CConfig(), SellaLin.Constants.EDataType.kCConfig));
            _V5DataInformation.Add("CPreset", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CPreset(), SellaLin.Constants.EDataType.kCPreset));
            _V5DataInformation.Add("CIDList", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CIDList(), SellaLin.Constants.EDataType.kCIDList));
            _V5DataInformation.Add("CDanteInput", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDanteInput(), SellaLin.Constants.EDataType.kCDanteInput));
            _V5DataInformation.Add("CKernel", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CKernel(), SellaLin.Constants.EDataType.kCKernel));
            _V5DataInformation.Add("CConnectorsInUse", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CConnectorsInUse(), SellaLin.Constants.EDataType.kCConnectorsInUse));
            _V5DataInformation.Add("CDevicePoolResource", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDevicePoolResource(), SellaLin.Constants.EDataType.kCDevicePoolResource));
            _V5DataInformation.Add("CChannelConnector", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CChannelConnector(), SellaLin.Constants.EDataType.kCChannelConnector));
            _V5DataInformation.Add("CPLinkDeviceAllocation", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CPLinkDeviceAllocation(), SellaLin.Constants.EDataType.kCPLinkDeviceAllocation));
            _V5DataInformation.Add("CGPIOPin", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGPIOPin(), SellaLin.Constants.EDataType.kCGPIOPin));
            _V5DataInformation.Add("CKernelRoomChannel", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CKernelRoomChannel(), SellaLin.Constants.EDataType.kCKernelRoomChannel));
            _V5DataInformation.Add("CStackSettings", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CStackSettings(), SellaLin.Constants.EDataType.kCStackSettings));
            _V5DataInformation.Add("CGatingGroup", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGatingGroup(), SellaLin.Constants.EDataType.kCGatingGroup));
            // COutputRef is separate from the COutputRefCustomProps, COutputRefCustomTracker,
            // COutputRefProps and COutputRefCpt entries further down. Each of those has its own
            // class and code, and a name has to match in full to reach one of them.
            _V5DataInformation.Add("COutputRef", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.COutputRef(), SellaLin.Constants.EDataType.kCOutputRef));
            _V5DataInformation.Add("CEventAction", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CEventAction(), SellaLin.Constants.EDataType.kCEventAction));
            _V5DataInformation.Add("CMacro", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CMacro(), SellaLin.Constants.EDataType.kCMacro));
            _V5DataInformation.Add("CCommandString", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CCommandString(), SellaLin.Constants.EDataType.kCCommandString));
            _V5DataInformation.Add("CController", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CController(), SellaLin.Constants.EDataType.kCController));
            _V5DataInformation.Add("CControllerAllocationObj", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CControllerAllocationObj(), SellaLin.Constants.EDataType.kCControllerAllocationObj));
            _V5DataInformation.Add("CDeviceCardPair", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDeviceCardPair(), SellaLin.Constants.EDataType.kCDeviceCardPair));
            _V5DataInformation.Add("COutputGR", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.COutputGR(), SellaLin.Constants.EDataType.kCOutputGR));
            _V5DataInformation.Add("CConvergeMatrixEvent", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CConvergeMatrixEvent(), SellaLin.Constants.EDataType.kCConvergeMatrixEvent));
            _V5DataInformation.Add("CConvMatrixEvtCommand", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CConvMatrixEvtCommand(), SellaLin.Constants.EDataType.kCConvMatrixEvtCommand));
            _V5DataInformation.Add("CSerialPort", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSerialPort(), SellaLin.Constants.EDataType.kCSerialPort));
            _V5DataInformation.Add("CDanteCardInfo", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDanteCardInfo(), SellaLin.Constants.EDataType.kCDanteCardInfo));
            _V5DataInformation.Add("CRedundantDevInfo", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CRedundantDevInfo(), SellaLin.Constants.EDataType.kCRedundantDevInfo));
            // CDanteInput, CDanteOutput, CExpDanteInput and CExpDanteOutput are four independent
            // keys with four codes. They share no object or code with one another.
            _V5DataInformation.Add("CDanteOutput", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDanteOutput(), SellaLin.Constants.EDataType.kCDanteOutput));
            _V5DataInformation.Add("CSMTP", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSMTP(), SellaLin.Constants.EDataType.kCSMTP));
            _V5DataInformation.Add("CEQBand", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CEQBand(), SellaLin.Constants.EDataType.kCEQBand));
            _V5DataInformation.Add("CSundanceKernel", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSundanceKernel(), SellaLin.Constants.EDataType.kCSundanceKernel));
            _V5DataInformation.Add("CAudioPresence", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CAudioPresence(), SellaLin.Constants.EDataType.kCAudioPresence));
            _V5DataInformation.Add("CExpDanteInput", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CExpDanteInput(), SellaLin.Constants.EDataType.kCExpDanteInput));
            _V5DataInformation.Add("CExpDanteOutput", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CExpDanteOutput(), SellaLin.Constants.EDataType.kCExpDanteOutput));
            _V5DataInformation.Add("CDevCard", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CDevCard(), SellaLin.Constants.EDataType.kCDevCard));
            _V5DataInformation.Add("CTimpDeviceProps", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimpDeviceProps(), SellaLin.Constants.EDataType.kCTimpDeviceProps));
            // kCCONNECTDante belongs to this key alone, unlike kCCONNECTCobraNet, which two keys
            // share. Reversing this code gives exactly one name.
            _V5DataInformation.Add("CCONNECTDante", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CCONNECTDante(), SellaLin.Constants.EDataType.kCCONNECTDante));
            _V5DataInformation.Add("CRoomLocationID", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CRoomLocationID(), SellaLin.Constants.EDataType.kCRoomLocationID));
            _V5DataInformation.Add("CPartitionState", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CPartitionState(), SellaLin.Constants.EDataType.kCPartitionState));
            _V5DataInformation.Add("CRoomState", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CRoomState(), SellaLin.Constants.EDataType.kCRoomState));
            _V5DataInformation.Add("CRoomStateTable", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CRoomStateTable(), SellaLin.Constants.EDataType.kCRoomStateTable));
            _V5DataInformation.Add("CVoipTransport", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipTransport(), SellaLin.Constants.EDataType.kCVoipTransport));
            _V5DataInformation.Add("CVoipPhone", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipPhone(), SellaLin.Constants.EDataType.kCVoipPhone));
            _V5DataInformation.Add("CVoipConnection", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipConnection(), SellaLin.Constants.EDataType.kCVoipConnection));
            // Item1 is stored as object, so a caller has to cast it to use it. For the plain
            // entries the right type can be read from the key, since the key is the class name.
            _V5DataInformation.Add("CVoipBase", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVoipBase(), SellaLin.Constants.EDataType.kCVoipBase));
            _V5DataInformation.Add("CSystemPoolResource", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSystemPoolResource(), SellaLin.Constants.EDataType.kCSystemPoolResource));
            _V5DataInformation.Add("CTelcoConfig", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTelcoConfig(), SellaLin.Constants.EDataType.kCTelcoConfig));
            _V5DataInformation.Add("CBeamForm2DeviceProps", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CBeamForm2DeviceProps(), SellaLin.Constants.EDataType.kCBeamForm2DeviceProps));
            // Each Tuple is immutable: Item1 and Item2 cannot be reassigned once added. When a
            // stored class is a reference type, a caller that changes the object it reads from
            // Item1 changes the single instance held for that key, and later lookups of the same
            // key see the change.
            _V5DataInformation.Add("CUserDefinedProjectProperty", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CUserDefinedProjectProperty(), SellaLin.Constants.EDataType.kCUserDefinedProjectProperty));
            _V5DataInformation.Add("CProjectNote", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CProjectNote(), SellaLin.Constants.EDataType.kCProjectNote));
            _V5DataInformation.Add("CFVAnnotation", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CFVAnnotation(), SellaLin.Constants.EDataType.kCFVAnnotation));
            _V5DataInformation.Add("CFVPosition", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CFVPosition(), SellaLin.Constants.EDataType.kCFVPosition));
            _V5DataInformation.Add("CFVData", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CFVData(), SellaLin.Constants.EDataType.kCFVData));
            _V5DataInformation.Add("CFVLock", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CFVLock(), SellaLin.Constants.EDataType.kCFVLock));
            _V5DataInformation.Add("CGatePresence", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGatePresence(), SellaLin.Constants.EDataType.kCGatePresence));
            _V5DataInformation.Add("CStandardMicrophone", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CStandardMicrophone(), SellaLin.Constants.EDataType.kCStandardMicrophone));
            _V5DataInformation.Add("COutputRefCustomProps", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.COutputRefCustomProps(), SellaLin.Constants.EDataType.kCOutputRefCustomProps));
            _V5DataInformation.Add("CIDPair", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CIDPair(), SellaLin.Constants.EDataType.kCIDPair));
            _V5DataInformation.Add("COutputRefCustomTracker", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.COutputRefCustomTracker(), SellaLin.Constants.EDataType.kCOutputRefCustomTracker));
            _V5DataInformation.Add("COutputRefProps", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.COutputRefProps(), SellaLin.Constants.EDataType.kCOutputRefProps));
            _V5DataInformation.Add("COutputRefCpt", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.COutputRefCpt(), SellaLin.Constants.EDataType.kCOutputRefCpt));
            _V5DataInformation.Add("CVTablePlink", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CVTablePlink(), SellaLin.Constants.EDataType.kCVTablePlink));
            _V5DataInformation.Add("CBFZone", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CBFZone(), SellaLin.Constants.EDataType.kCBFZone));
            // From this line onward each entry again carries a trailing number, and every one is
            // one higher than the line before it. 143 here rises to 158 on the last entry, so the
            // run covers 16 lines.
            _V5DataInformation.Add("CTelvevanLite", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTelvevanLite(), SellaLin.Constants.EDataType.kCTelvevanLite)); //143
            _V5DataInformation.Add("CGreenRiver", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CGreenRiver(), SellaLin.Constants.EDataType.kCGreenRiver)); //144
            _V5DataInformation.Add("CSundance", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CSundance(), SellaLin.Constants.EDataType.kCSundance)); //145
            // The CTimp keys share long prefixes, such as CTimp128, CTimp128D, CTimp128T and
            // CTimp128TD, and each is a separate entry. Ordinal whole-string matching keeps them
            // apart. For example, a stored name cut from CTimp128D to CTimp128 finds the CTimp128
            // entry and its code, not the one for CTimp128D.
            _V5DataInformation.Add("CTimp128T", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp128T(), SellaLin.Constants.EDataType.kCTimp128T)); //146
            // CRoomModelBase sits among the CTimp entries but has no link to them. Its key, class
            // and code follow the plain pattern like the rest.
            _V5DataInformation.Add("CRoomModelBase", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CRoomModelBase(), SellaLin.Constants.EDataType.kCRoomModelBase)); //147
            // CTimp128 is distinct from CTimp128T above and from CTimpDeviceProps earlier in the
            // list, which has its own class and code.
            _V5DataInformation.Add("CTimp128", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp128(), SellaLin.Constants.EDataType.kCTimp128)); //148
            _V5DataInformation.Add("CTimp128D", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp128D(), SellaLin.Constants.EDataType.kCTimp128D)); //149
            _V5DataInformation.Add("CTimp128TD", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp128TD(), SellaLin.Constants.EDataType.kCTimp128TD)); //150
            _V5DataInformation.Add("CTimp128V", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp128V(), SellaLin.Constants.EDataType.kCTimp128V)); //151
            _V5DataInformation.Add("CTimp128VD", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp128VD(), SellaLin.Constants.EDataType.kCTimp128VD)); //152
            // CTimp120, CTimp48T and CTimp48V belong to the same family of keys but do not share
            // the 128 prefix. Each still maps to its own class and code.
            _V5DataInformation.Add("CTimp120", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp120(), SellaLin.Constants.EDataType.kCTimp120)); //153
            _V5DataInformation.Add("CTimp48T", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp48T(), SellaLin.Constants.EDataType.kCTimp48T)); //154
            _V5DataInformation.Add("CTimp128SR", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp128SR(), SellaLin.Constants.EDataType.kCTimp128SR)); //155
            _V5DataInformation.Add("CTimp128SRD", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp128SRD(), SellaLin.Constants.EDataType.kCTimp128SRD)); //156
            _V5DataInformation.Add("CTimp48V", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp48V(), SellaLin.Constants.EDataType.kCTimp48V)); //157
            // This is the last of the 151 entries. An entry added after it must use a key that
            // differs, under ordinal comparison, from every key above, or Add rejects it and the
            // method ends with an exception.
            _V5DataInformation.Add("CTimp012", new Tuple<object, SellaLin.Constants.EDataType>(new SellaLin.CTimp012(), SellaLin.Constants.EDataType.kCTimp012)); //158
        }
    }
}

/*
 * Builds a name-keyed table that pairs each listed RmrProtocol_V7 type, written as a string, with
 * a newly constructed instance of a type and a RmrProtocol_V7.Constants.EDataType value.
 * InitV7DataInformation writes one debug line through LoggerService, then makes 158 Add calls on
 * the _V7DataInformation field, each adding the pair new Tuple(instance, enum member) under a
 * string key. The field has to hold a live collection before the call, and the method only adds to
 * it, never clears it. In 156 entries the key, the instance's type and the enum member share one
 * name. The keys CSubmix and CPowerAmp instead resolve to a CProcBlock and a CSpeakerOutput, each
 * with that type's own enum value.
 */
using System;



using IxteLix;

using Slf;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        /// <summary>
        /// Fills _V7DataInformation in one pass of straight-line Add calls, with no loop, no branch
        /// and no return value. Its only visible effect is the set of entries it leaves in that
        /// collection. The field is dereferenced on every line, so a null field ends the call with
        /// a NullReferenceException at the first Add, before any entry is written. The method adds
        /// without first clearing or checking what is already present. What a second call does with
        /// keys that already exist therefore depends on how that collection's Add treats a repeated
        /// key.
        /// </summary>
        private void InitV7DataInformation()
        {
            // The log line is written before any entry is added, so it only shows that the method
            // started, not that the table is complete. If an Add throws partway through, the
            // entries added before it stay in the collection and the ones after it are missing,
            // and nothing here catches or reports the exception.
            LoggerService.GetLogger().Debug("[FileConverter] [InitV7DataInformation]: Initing data.");

            // Every entry follows one pattern: a string key, then a Tuple whose Item1 is a new
            // instance built with the parameterless constructor and whose Item2 is the EDataType
            // member of the same name. For example, a read of the key "CChannel" gives a Tuple
            // with Item1 a CChannel object and Item2 EDataType.CChannel. Item1 is typed only as
            // object, so code that reads it must cast it or inspect its runtime type before it can
            // use any member.
            _V7DataInformation.Add("CChannel", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CChannel(), RmrProtocol_V7.Constants.EDataType.CChannel));
            // Every type named in a new expression on these lines must have an accessible
            // parameterless constructor, and every EDataType member named must exist. A new entry
            // that breaks either rule stops the file from compiling instead of failing when the
            // table is built. Keys are plain string literals, not nameof expressions, so renaming
            // a type leaves its key text unchanged.
            _V7DataInformation.Add("CInput", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CInput(), RmrProtocol_V7.Constants.EDataType.CInput));
            _V7DataInformation.Add("CAutomaticGainControl", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CAutomaticGainControl(), RmrProtocol_V7.Constants.EDataType.CAutomaticGainControl));
            _V7DataInformation.Add("CMicrophone", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CMicrophone(), RmrProtocol_V7.Constants.EDataType.CMicrophone));
            _V7DataInformation.Add("COutput", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.COutput(), RmrProtocol_V7.Constants.EDataType.COutput));
            _V7DataInformation.Add("CTelcoReceive", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTelcoReceive(), RmrProtocol_V7.Constants.EDataType.CTelcoReceive));
            _V7DataInformation.Add("CTelcoTransmit", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTelcoTransmit(), RmrProtocol_V7.Constants.EDataType.CTelcoTransmit));
            _V7DataInformation.Add("CVoipTransmit", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVoipTransmit(), RmrProtocol_V7.Constants.EDataType.CVoipTransmit));
            _V7DataInformation.Add("CUsbTransmit", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CUsbTransmit(), RmrProtocol_V7.Constants.EDataType.CUsbTransmit));
            _V7DataInformation.Add("CFilter", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CFilter(), RmrProtocol_V7.Constants.EDataType.CFilter));
            _V7DataInformation.Add("CCompressor", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CCompressor(), RmrProtocol_V7.Constants.EDataType.CCompressor));
            // The CProcBlock entry gets its own CProcBlock instance. The next line builds a
            // second, separate CProcBlock instance, so the two keys never share one object.
            _V7DataInformation.Add("CProcBlock", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CProcBlock(), RmrProtocol_V7.Constants.EDataType.CProcBlock));
            // The key "CSubmix" does not name its own type. It stores a CProcBlock instance with
            // EDataType.CProcBlock, so a read of "CSubmix" returns the same kind of pair as a read
            // of "CProcBlock". Nothing in the returned Tuple records which of the two keys was
            // used.
            _V7DataInformation.Add("CSubmix", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CProcBlock(), RmrProtocol_V7.Constants.EDataType.CProcBlock));
            // From here the key, the instance type and the enum member again share one name, up to
            // the CPowerAmp line.
            _V7DataInformation.Add("CFader", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CFader(), RmrProtocol_V7.Constants.EDataType.CFader));
            _V7DataInformation.Add("CEthernetValues", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CEthernetValues(), RmrProtocol_V7.Constants.EDataType.CEthernetValues));
            _V7DataInformation.Add("CUsbReceive", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CUsbReceive(), RmrProtocol_V7.Constants.EDataType.CUsbReceive));
            _V7DataInformation.Add("CVoipReceive", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVoipReceive(), RmrProtocol_V7.Constants.EDataType.CVoipReceive));
            _V7DataInformation.Add("CSignalGenerator", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSignalGenerator(), RmrProtocol_V7.Constants.EDataType.CSignalGenerator));
            _V7DataInformation.Add("CAdaptiveVolume", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CAdaptiveVolume(), RmrProtocol_V7.Constants.EDataType.CAdaptiveVolume));
            _V7DataInformation.Add("CFeedbackElimination", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CFeedbackElimination(), RmrProtocol_V7.Constants.EDataType.CFeedbackElimination));
            _V7DataInformation.Add("CNoiseGate", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CNoiseGate(), RmrProtocol_V7.Constants.EDataType.CNoiseGate));
            _V7DataInformation.Add("CSoundMask", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSoundMask(), RmrProtocol_V7.Constants.EDataType.CSoundMask));
            _V7DataInformation.Add("CDelay", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDelay(), RmrProtocol_V7.Constants.EDataType.CDelay));
            _V7DataInformation.Add("CGraphicEqualizer", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGraphicEqualizer(), RmrProtocol_V7.Constants.EDataType.CGraphicEqualizer));
            // The CSpeakerOutput entry gets its own instance. The next line builds another
            // CSpeakerOutput under a different key.
            _V7DataInformation.Add("CSpeakerOutput", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSpeakerOutput(), RmrProtocol_V7.Constants.EDataType.CSpeakerOutput));
            // The key "CPowerAmp" stores a CSpeakerOutput instance with EDataType.CSpeakerOutput,
            // not a type or enum member of its own. A read of "CPowerAmp" therefore yields Item2
            // equal to EDataType.CSpeakerOutput, the same value a read of "CSpeakerOutput" yields.
            // This entry and the CSubmix entry are the only two where the key differs from the
            // type name. Every later entry matches again.
            _V7DataInformation.Add("CPowerAmp", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSpeakerOutput(), RmrProtocol_V7.Constants.EDataType.CSpeakerOutput));
            // Each entry from here on repeats the pattern, with one new instance per key. The
            // table holds as many objects as it has keys, and all of them are created whether or
            // not any caller ever reads them.
            _V7DataInformation.Add("CLimiter", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CLimiter(), RmrProtocol_V7.Constants.EDataType.CLimiter));
            _V7DataInformation.Add("CBeamFormingMicrophone", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CBeamFormingMicrophone(), RmrProtocol_V7.Constants.EDataType.CBeamFormingMicrophone));
            _V7DataInformation.Add("CVersion", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVersion(), RmrProtocol_V7.Constants.EDataType.CVersion));
            // "CTimedEvent" here and "CTimedEvents" further down are separate keys that differ
            // only by the trailing letter. Each stores its own type and its own EDataType member,
            // so a reader must use the exact spelling to get the intended type.
            _V7DataInformation.Add("CTimedEvent", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimedEvent(), RmrProtocol_V7.Constants.EDataType.CTimedEvent));
            _V7DataInformation.Add("CGRDevice", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGRDevice(), RmrProtocol_V7.Constants.EDataType.CGRDevice));
            _V7DataInformation.Add("CGlobalSystem", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGlobalSystem(), RmrProtocol_V7.Constants.EDataType.CGlobalSystem));
            _V7DataInformation.Add("CSNMPSettings", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSNMPSettings(), RmrProtocol_V7.Constants.EDataType.CSNMPSettings));
            _V7DataInformation.Add("CGate", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGate(), RmrProtocol_V7.Constants.EDataType.CGate));
            // "CNoiseCancellation" and the "CNoiseCancellation2" key on the next line are distinct
            // entries. Each has its own type and its own enum member, so the trailing digit
            // selects a different pair.
            _V7DataInformation.Add("CNoiseCancellation", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CNoiseCancellation(), RmrProtocol_V7.Constants.EDataType.CNoiseCancellation));
            _V7DataInformation.Add("CNoiseCancellation2", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CNoiseCancellation2(), RmrProtocol_V7.Constants.EDataType.CNoiseCancellation2));
            _V7DataInformation.Add("CGLink", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGLink(), RmrProtocol_V7.Constants.EDataType.CGLink));
            // The key "CGatingGroupProps" is separate from the "CGatingGroup" key added later. The
            // two store different types and different enum members.
            _V7DataInformation.Add("CGatingGroupProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGatingGroupProps(), RmrProtocol_V7.Constants.EDataType.CGatingGroupProps));
            _V7DataInformation.Add("CVirtualReference", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVirtualReference(), RmrProtocol_V7.Constants.EDataType.CVirtualReference));
            _V7DataInformation.Add("CGPIOProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGPIOProps(), RmrProtocol_V7.Constants.EDataType.CGPIOProps));
            _V7DataInformation.Add("CCrosspoint", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CCrosspoint(), RmrProtocol_V7.Constants.EDataType.CCrosspoint));
            _V7DataInformation.Add("CBasicMicrophone", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CBasicMicrophone(), RmrProtocol_V7.Constants.EDataType.CBasicMicrophone));
            _V7DataInformation.Add("CCommand", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CCommand(), RmrProtocol_V7.Constants.EDataType.CCommand));
            // "CVTable", "CVTableDevice" on the next line and "CVTablePlink" further down are
            // three separate keys. A key that starts with another key's text is still its own
            // entry, with its own instance.
            _V7DataInformation.Add("CVTable", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVTable(), RmrProtocol_V7.Constants.EDataType.CVTable));
            _V7DataInformation.Add("CVTableDevice", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVTableDevice(), RmrProtocol_V7.Constants.EDataType.CVTableDevice));
            // "CPhoneBookEntry" is added before "CPhoneBook". The order of Add calls sets no
            // relation between the entries, and each is looked up by its exact key.
            _V7DataInformation.Add("CPhoneBookEntry", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CPhoneBookEntry(), RmrProtocol_V7.Constants.EDataType.CPhoneBookEntry));
            _V7DataInformation.Add("CPhoneBook", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CPhoneBook(), RmrProtocol_V7.Constants.EDataType.CPhoneBook));
            _V7DataInformation.Add("CLocationID", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CLocationID(), RmrProtocol_V7.Constants.EDataType.CLocationID));
            _V7DataInformation.Add("CIDNode", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CIDNode(), RmrProtocol_V7.Constants.EDataType.CIDNode));
            _V7DataInformation.Add("CConnection", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CConnection(), RmrProtocol_V7.Constants.EDataType.CConnection));
            _V7DataInformation.Add("CTimedEvents", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimedEvents(), RmrProtocol_V7.Constants.EDataType.CTimedEvents));
            // The entries from here through "CLogicalComponent" follow the plain pattern with no
            // aliasing. In each, the enum value matches the runtime type of Item1.
            _V7DataInformation.Add("CMeter", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CMeter(), RmrProtocol_V7.Constants.EDataType.CMeter));
            _V7DataInformation.Add("CPhysicalRoom", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CPhysicalRoom(), RmrProtocol_V7.Constants.EDataType.CPhysicalRoom));
            _V7DataInformation.Add("CSubroom", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSubroom(), RmrProtocol_V7.Constants.EDataType.CSubroom));
            _V7DataInformation.Add("CPhysicalComponent", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CPhysicalComponent(), RmrProtocol_V7.Constants.EDataType.CPhysicalComponent));
            _V7DataInformation.Add("CDivider", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDivider(), RmrProtocol_V7.Constants.EDataType.CDivider));
            _V7DataInformation.Add("CComponentGroup", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CComponentGroup(), RmrProtocol_V7.Constants.EDataType.CComponentGroup));
            _V7DataInformation.Add("CLogicalComponent", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CLogicalComponent(), RmrProtocol_V7.Constants.EDataType.CLogicalComponent));
            _V7DataInformation.Add("CRoomChannel", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CRoomChannel(), RmrProtocol_V7.Constants.EDataType.CRoomChannel));
            _V7DataInformation.Add("CDeviceResource", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDeviceResource(), RmrProtocol_V7.Constants.EDataType.CDeviceResource));
            _V7DataInformation.Add("CAudioConfiguration", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CAudioConfiguration(), RmrProtocol_V7.Constants.EDataType.CAudioConfiguration));
            // "CConfig" stores its own type. It is a separate key from "CAudioConfiguration" above
            // and from "CTelcoConfig" further down.
            _V7DataInformation.Add("CConfig", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CConfig(), RmrProtocol_V7.Constants.EDataType.CConfig));
            _V7DataInformation.Add("CPreset", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CPreset(), RmrProtocol_V7.Constants.EDataType.CPreset));
            _V7DataInformation.Add("CIDList", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CIDList(), RmrProtocol_V7.Constants.EDataType.CIDList));
            // "CDanteInput" is separate from "CExpDanteInput", added later, and "CDanteOutput" is
            // separate from "CExpDanteOutput". Each of the four keys has its own type and enum
            // member.
            _V7DataInformation.Add("CDanteInput", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDanteInput(), RmrProtocol_V7.Constants.EDataType.CDanteInput));
            // "CKernel", "CKernelRoomChannel" and "CSundanceKernel" are three separate keys, each
            // with its own type. A read of "CKernel" never returns either of the other two.
            _V7DataInformation.Add("CKernel", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CKernel(), RmrProtocol_V7.Constants.EDataType.CKernel));
            _V7DataInformation.Add("CConnectorsInUse", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CConnectorsInUse(), RmrProtocol_V7.Constants.EDataType.CConnectorsInUse));
            _V7DataInformation.Add("CDevicePoolResource", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDevicePoolResource(), RmrProtocol_V7.Constants.EDataType.CDevicePoolResource));
            _V7DataInformation.Add("CChannelConnector", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CChannelConnector(), RmrProtocol_V7.Constants.EDataType.CChannelConnector));
            _V7DataInformation.Add("CPLinkDeviceAllocation", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CPLinkDeviceAllocation(), RmrProtocol_V7.Constants.EDataType.CPLinkDeviceAllocation));
            _V7DataInformation.Add("CGPIOPin", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGPIOPin(), RmrProtocol_V7.Constants.EDataType.CGPIOPin));
            _V7DataInformation.Add("CKernelRoomChannel", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CKernelRoomChannel(), RmrProtocol_V7.Constants.EDataType.CKernelRoomChannel));
            _V7DataInformation.Add("CStackSettings", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CStackSettings(), RmrProtocol_V7.Constants.EDataType.CStackSettings));
            _V7DataInformation.Add("CGatingGroup", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGatingGroup(), RmrProtocol_V7.Constants.EDataType.CGatingGroup));
            // The COutputRef family ("COutputRef" here, then "COutputRefCustomProps",
            // "COutputRefCustomTracker", "COutputRefProps" and "COutputRefCpt" further down) has
            // one entry per key. Each is its own type with a matching enum member.
            _V7DataInformation.Add("COutputRef", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.COutputRef(), RmrProtocol_V7.Constants.EDataType.COutputRef));
            _V7DataInformation.Add("CEventAction", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CEventAction(), RmrProtocol_V7.Constants.EDataType.CEventAction));
            _V7DataInformation.Add("CMacro", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CMacro(), RmrProtocol_V7.Constants.EDataType.CMacro));
            _V7DataInformation.Add("CCommandString", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CCommandString(), RmrProtocol_V7.Constants.EDataType.CCommandString));
            _V7DataInformation.Add("CController", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CController(), RmrProtocol_V7.Constants.EDataType.CController));
            _V7DataInformation.Add("CControllerAllocationObj", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CControllerAllocationObj(), RmrProtocol_V7.Constants.EDataType.CControllerAllocationObj));
            _V7DataInformation.Add("CDeviceCardPair", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDeviceCardPair(), RmrProtocol_V7.Constants.EDataType.CDeviceCardPair));
            _V7DataInformation.Add("COutputGR", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.COutputGR(), RmrProtocol_V7.Constants.EDataType.COutputGR));
            // "CConvergeMatrixEvent" and "CConvMatrixEvtCommand" on the next line follow the
            // pattern like the rest, with a key identical to the type name.
            _V7DataInformation.Add("CConvergeMatrixEvent", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CConvergeMatrixEvent(), RmrProtocol_V7.Constants.EDataType.CConvergeMatrixEvent));
            _V7DataInformation.Add("CConvMatrixEvtCommand", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CConvMatrixEvtCommand(), RmrProtocol_V7.Constants.EDataType.CConvMatrixEvtCommand));
            _V7DataInformation.Add("CSerialPort", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSerialPort(), RmrProtocol_V7.Constants.EDataType.CSerialPort));
            _V7DataInformation.Add("CDanteCardInfo", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDanteCardInfo(), RmrProtocol_V7.Constants.EDataType.CDanteCardInfo));
            _V7DataInformation.Add("CRedundantDevInfo", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CRedundantDevInfo(), RmrProtocol_V7.Constants.EDataType.CRedundantDevInfo));
            _V7DataInformation.Add("CDanteOutput", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDanteOutput(), RmrProtocol_V7.Constants.EDataType.CDanteOutput));
            // From this line on every entry again has a matching key, type and enum member. The
            // only two exceptions in the method are the CSubmix and CPowerAmp entries above.
            _V7DataInformation.Add("CSMTP", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSMTP(), RmrProtocol_V7.Constants.EDataType.CSMTP));
            _V7DataInformation.Add("CEQBand", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CEQBand(), RmrProtocol_V7.Constants.EDataType.CEQBand));
            _V7DataInformation.Add("CSundanceKernel", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSundanceKernel(), RmrProtocol_V7.Constants.EDataType.CSundanceKernel));
            _V7DataInformation.Add("CAudioPresence", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CAudioPresence(), RmrProtocol_V7.Constants.EDataType.CAudioPresence));
            _V7DataInformation.Add("CExpDanteInput", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CExpDanteInput(), RmrProtocol_V7.Constants.EDataType.CExpDanteInput));
            _V7DataInformation.Add("CExpDanteOutput", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CExpDanteOutput(), RmrProtocol_V7.Constants.EDataType.CExpDanteOutput));
            _V7DataInformation.Add("CDevCard", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDevCard(), RmrProtocol_V7.Constants.EDataType.CDevCard));
            _V7DataInformation.Add("CTimpDeviceProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimpDeviceProps(), RmrProtocol_V7.Constants.EDataType.CTimpDeviceProps));
            _V7DataInformation.Add("CPartitionState", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CPartitionState(), RmrProtocol_V7.Constants.EDataType.CPartitionState));
            _V7DataInformation.Add("CRoomState", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CRoomState(), RmrProtocol_V7.Constants.EDataType.CRoomState));
            _V7DataInformation.Add("CRoomStateTable", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CRoomStateTable(), RmrProtocol_V7.Constants.EDataType.CRoomStateTable));
            // "CVoipPhone", "CVoipConnection" and "CVoipBase" are separate entries. So are
            // "CVoipSkypeBase" and "CVoipSkypePhone" further down; keys that share a prefix each
            // map to their own type.
            _V7DataInformation.Add("CVoipPhone", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVoipPhone(), RmrProtocol_V7.Constants.EDataType.CVoipPhone));
            _V7DataInformation.Add("CVoipConnection", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVoipConnection(), RmrProtocol_V7.Constants.EDataType.CVoipConnection));
            _V7DataInformation.Add("CVoipBase", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVoipBase(), RmrProtocol_V7.Constants.EDataType.CVoipBase));
            _V7DataInformation.Add("CSystemPoolResource", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSystemPoolResource(), RmrProtocol_V7.Constants.EDataType.CSystemPoolResource));
            _V7DataInformation.Add("CTelcoConfig", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTelcoConfig(), RmrProtocol_V7.Constants.EDataType.CTelcoConfig));
            _V7DataInformation.Add("CBeamForm2DeviceProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CBeamForm2DeviceProps(), RmrProtocol_V7.Constants.EDataType.CBeamForm2DeviceProps));
            _V7DataInformation.Add("CUserDefinedProjectProperty", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CUserDefinedProjectProperty(), RmrProtocol_V7.Constants.EDataType.CUserDefinedProjectProperty));
            _V7DataInformation.Add("CProjectNote", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CProjectNote(), RmrProtocol_V7.Constants.EDataType.CProjectNote));
            // The four keys starting with CFV are added in sequence, each with its own type and
            // enum member, and none aliases another.
            _V7DataInformation.Add("CFVAnnotation", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CFVAnnotation(), RmrProtocol_V7.Constants.EDataType.CFVAnnotation));
            _V7DataInformation.Add("CFVPosition", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CFVPosition(), RmrProtocol_V7.Constants.EDataType.CFVPosition));
            _V7DataInformation.Add("CFVData", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CFVData(), RmrProtocol_V7.Constants.EDataType.CFVData));
            _V7DataInformation.Add("CFVLock", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CFVLock(), RmrProtocol_V7.Constants.EDataType.CFVLock));
            _V7DataInformation.Add("CGatePresence", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGatePresence(), RmrProtocol_V7.Constants.EDataType.CGatePresence));
            _V7DataInformation.Add("CStandardMicrophone", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CStandardMicrophone(), RmrProtocol_V7.Constants.EDataType.CStandardMicrophone));
            _V7DataInformation.Add("COutputRefCustomProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.COutputRefCustomProps(), RmrProtocol_V7.Constants.EDataType.COutputRefCustomProps));
            _V7DataInformation.Add("CIDPair", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CIDPair(), RmrProtocol_V7.Constants.EDataType.CIDPair));
            _V7DataInformation.Add("COutputRefCustomTracker", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.COutputRefCustomTracker(), RmrProtocol_V7.Constants.EDataType.COutputRefCustomTracker));
            _V7DataInformation.Add("COutputRefProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.COutputRefProps(), RmrProtocol_V7.Constants.EDataType.COutputRefProps));
            _V7DataInformation.Add("COutputRefCpt", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.COutputRefCpt(), RmrProtocol_V7.Constants.EDataType.COutputRefCpt));
            _V7DataInformation.Add("CVTablePlink", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVTablePlink(), RmrProtocol_V7.Constants.EDataType.CVTablePlink));
            _V7DataInformation.Add("CBFZone", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CBFZone(), RmrProtocol_V7.Constants.EDataType.CBFZone));
            _V7DataInformation.Add("CFeedbackNotch", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CFeedbackNotch(), RmrProtocol_V7.Constants.EDataType.CFeedbackNotch));
            // The device-properties keys here and on the next two lines each get their own
            // instance and enum member, like "CTimpDeviceProps", "CBeamForm2DeviceProps" and
            // "CHuddleDeviceProps" elsewhere in the method.
            _V7DataInformation.Add("CDialog20DeviceProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDialog20DeviceProps(), RmrProtocol_V7.Constants.EDataType.CDialog20DeviceProps));
            _V7DataInformation.Add("CCP2USBExpanderDeviceProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CCP2USBExpanderDeviceProps(), RmrProtocol_V7.Constants.EDataType.CCP2USBExpanderDeviceProps));
            _V7DataInformation.Add("CCP2GPIOExpanderDeviceProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CCP2GPIOExpanderDeviceProps(), RmrProtocol_V7.Constants.EDataType.CCP2GPIOExpanderDeviceProps));
            _V7DataInformation.Add("CDialogMicrophone", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDialogMicrophone(), RmrProtocol_V7.Constants.EDataType.CDialogMicrophone));
            _V7DataInformation.Add("CVoipSkypeBase", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVoipSkypeBase(), RmrProtocol_V7.Constants.EDataType.CVoipSkypeBase));
            _V7DataInformation.Add("CVoipSkypePhone", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVoipSkypePhone(), RmrProtocol_V7.Constants.EDataType.CVoipSkypePhone));
            _V7DataInformation.Add("CDialog20Transmitter", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDialog20Transmitter(), RmrProtocol_V7.Constants.EDataType.CDialog20Transmitter));
            _V7DataInformation.Add("CDialog20RunProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDialog20RunProps(), RmrProtocol_V7.Constants.EDataType.CDialog20RunProps));
            // "CUsbReceiveExp" and "CUsbTransmitExp" on the next line are distinct from the
            // "CUsbReceive" and "CUsbTransmit" keys near the top. A read with or without the Exp
            // suffix returns a different type.
            _V7DataInformation.Add("CUsbReceiveExp", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CUsbReceiveExp(), RmrProtocol_V7.Constants.EDataType.CUsbReceiveExp));
            _V7DataInformation.Add("CUsbTransmitExp", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CUsbTransmitExp(), RmrProtocol_V7.Constants.EDataType.CUsbTransmitExp));
            _V7DataInformation.Add("CDeviceNetworkInfo", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CDeviceNetworkInfo(), RmrProtocol_V7.Constants.EDataType.CDeviceNetworkInfo));
            _V7DataInformation.Add("CVoipVlan", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CVoipVlan(), RmrProtocol_V7.Constants.EDataType.CVoipVlan));
            _V7DataInformation.Add("CHuddleDeviceProps", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CHuddleDeviceProps(), RmrProtocol_V7.Constants.EDataType.CHuddleDeviceProps));
            // "CAuxReceive" and "CAuxTransmit" follow the same one-key-one-type rule as the other
            // receive and transmit pairs in the table.
            _V7DataInformation.Add("CAuxReceive", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CAuxReceive(), RmrProtocol_V7.Constants.EDataType.CAuxReceive));
            _V7DataInformation.Add("CAuxTransmit", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CAuxTransmit(), RmrProtocol_V7.Constants.EDataType.CAuxTransmit));
            _V7DataInformation.Add("CGreenRiver", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CGreenRiver(), RmrProtocol_V7.Constants.EDataType.CGreenRiver));
            _V7DataInformation.Add("CSundance", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CSundance(), RmrProtocol_V7.Constants.EDataType.CSundance));
            // The CTimp entries from here to the end are not in sorted order, and "CRoomModelBase"
            // and "CHuddle" sit between them. The table is read by key, so where a line sits has
            // no effect on lookups. A new variant can go anywhere in the list as long as its key
            // is unique.
            _V7DataInformation.Add("CTimp128T", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128T(), RmrProtocol_V7.Constants.EDataType.CTimp128T));
            _V7DataInformation.Add("CRoomModelBase", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CRoomModelBase(), RmrProtocol_V7.Constants.EDataType.CRoomModelBase));
            // "CTimp128", "CTimp128D", "CTimp128TD" and the other suffixed keys are all separate
            // entries. For example, a read of "CTimp128D" gives a CTimp128D instance with
            // EDataType.CTimp128D, not the CTimp128 pair.
            _V7DataInformation.Add("CTimp128", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128(), RmrProtocol_V7.Constants.EDataType.CTimp128));
            _V7DataInformation.Add("CTimp128D", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128D(), RmrProtocol_V7.Constants.EDataType.CTimp128D));
            _V7DataInformation.Add("CTimp128TD", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128TD(), RmrProtocol_V7.Constants.EDataType.CTimp128TD));
            _V7DataInformation.Add("CTimp128V", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128V(), RmrProtocol_V7.Constants.EDataType.CTimp128V));
            _V7DataInformation.Add("CTimp128VD", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128VD(), RmrProtocol_V7.Constants.EDataType.CTimp128VD));
            _V7DataInformation.Add("CTimp120", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp120(), RmrProtocol_V7.Constants.EDataType.CTimp120));
            _V7DataInformation.Add("CTimp48T", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp48T(), RmrProtocol_V7.Constants.EDataType.CTimp48T));
            _V7DataInformation.Add("CTimp128SR", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128SR(), RmrProtocol_V7.Constants.EDataType.CTimp128SR));
            _V7DataInformation.Add("CTimp128SRD", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128SRD(), RmrProtocol_V7.Constants.EDataType.CTimp128SRD));
            _V7DataInformation.Add("CTimp48V", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp48V(), RmrProtocol_V7.Constants.EDataType.CTimp48V));
            _V7DataInformation.Add("CTimp012", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp012(), RmrProtocol_V7.Constants.EDataType.CTimp012));
            // "CTimp128V2" and "CTimp128VD2" are separate from "CTimp128V" and "CTimp128VD" above.
            // The trailing digit selects a different type and a different enum member.
            _V7DataInformation.Add("CTimp128V2", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128V2(), RmrProtocol_V7.Constants.EDataType.CTimp128V2));
            _V7DataInformation.Add("CTimp128VD2", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128VD2(), RmrProtocol_V7.Constants.EDataType.CTimp128VD2));
            _V7DataInformation.Add("CTimp128TV", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128TV(), RmrProtocol_V7.Constants.EDataType.CTimp128TV));
            _V7DataInformation.Add("CTimp128TVD", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp128TVD(), RmrProtocol_V7.Constants.EDataType.CTimp128TVD));
            _V7DataInformation.Add("CTimp48TV", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp48TV(), RmrProtocol_V7.Constants.EDataType.CTimp48TV));
            // The "CHuddle" key is separate from "CHuddleDeviceProps" added earlier, and each
            // stores its own type.
            _V7DataInformation.Add("CHuddle", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CHuddle(), RmrProtocol_V7.Constants.EDataType.CHuddle));
            // This is the last Add. After it the method returns, with no check on how many entries
            // were added and no further log line.
            _V7DataInformation.Add("CTimp48TVD", new Tuple<object, RmrProtocol_V7.Constants.EDataType>(new RmrProtocol_V7.CTimp48TVD(), RmrProtocol_V7.Constants.EDataType.CTimp48TVD));
        }
    }
}

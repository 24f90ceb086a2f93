/*
 * Builds a lookup table that maps a type name, as text, to a pair: one new default instance of a
 * BradeTia class and the matching EDataType value. InitV8DataInformation writes a debug log line
 * and then adds 156 entries to the _V8DataInformation field, which it shares with the rest of the
 * FileConverter partial class. Most entries follow one pattern, in which the key, the class and
 * the enum member all carry the same name. Two keys, CSubmix and CPowerAmp, reuse the class and
 * tag of another entry, so the 156 keys carry 154 different EDataType members. None of these
 * entries exists until this method has run.
 */
using BradeTia;
using Slf;
using System;
using System.Runtime.CompilerServices;
using static BradeTia.Constants;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        /// <summary>
        /// Fills _V8DataInformation by calling Add once per name, in a fixed order. It does not
        /// clear the field first and does not check for keys already present. Each object is built
        /// with a parameterless constructor, so every listed BradeTia class is constructed at least
        /// once per call, and CProcBlock and CSpeakerOutput are each constructed twice. If any of
        /// those constructors throws, the method stops there, and only the entries before that line
        /// have been added.
        /// </summary>
        private void InitV8DataInformation()
        {
            // nameof keeps the class and method names in this log line in step with any rename,
            // unlike the string keys added below.
            LoggerService.GetLogger().Debug($"[{nameof(FileConverter)}] [{nameof(InitV8DataInformation)}]: Initing data.");

            // Each key is the exact class name as a string literal, not a nameof expression.
            // Renaming a class in BradeTia leaves its key unchanged, so the key and the
            // class can drift apart without any build error. Keys are compared as written, so the
            // casing must match the names in the saved data. Every name appears once in this
            // method, and any new entry needs a name not already used here.
            _V8DataInformation.Add("CChannel", new Tuple<object, EDataType>(new CChannel(), EDataType.eCChannel));
            // Each value is a Tuple whose Item1 is typed object, so a reader gets back an untyped
            // instance and needs a cast before using any member of the class. Item2 carries the
            // EDataType tag, which says which class that is without a type test on the object.
            _V8DataInformation.Add("CInput", new Tuple<object, EDataType>(new CInput(), EDataType.eCInput));
            // Every ordinary line pairs three items: the key text, a new instance of the class
            // with that same name, and the enum member formed by putting e in front of that name.
            // For example, "CAutomaticGainControl" pairs with new CAutomaticGainControl() and
            // EDataType.eCAutomaticGainControl. Nothing checks that these three agree, so each new
            // line must keep them in step by hand.
            _V8DataInformation.Add("CAutomaticGainControl", new Tuple<object, EDataType>(new CAutomaticGainControl(), EDataType.eCAutomaticGainControl));
            _V8DataInformation.Add("CMicrophone", new Tuple<object, EDataType>(new CMicrophone(), EDataType.eCMicrophone));
            _V8DataInformation.Add("COutput", new Tuple<object, EDataType>(new COutput(), EDataType.eCOutput));
            _V8DataInformation.Add("CTelcoReceive", new Tuple<object, EDataType>(new CTelcoReceive(), EDataType.eCTelcoReceive));
            _V8DataInformation.Add("CTelcoTransmit", new Tuple<object, EDataType>(new CTelcoTransmit(), EDataType.eCTelcoTransmit));
            _V8DataInformation.Add("CVoipTransmit", new Tuple<object, EDataType>(new CVoipTransmit(), EDataType.eCVoipTransmit));
            _V8DataInformation.Add("CUsbTransmit", new Tuple<object, EDataType>(new CUsbTransmit(), EDataType.eCUsbTransmit));
            _V8DataInformation.Add("CFilter", new Tuple<object, EDataType>(new CFilter(), EDataType.eCFilter));
            _V8DataInformation.Add("CCompressor", new Tuple<object, EDataType>(new CCompressor(), EDataType.eCCompressor));
            _V8DataInformation.Add("CProcBlock", new Tuple<object, EDataType>(new CProcBlock(), EDataType.eCProcBlock));
            // Here the key and the class differ. The text CSubmix maps to a new CProcBlock and to
            // eCProcBlock, the same class and tag as the line above. A lookup by either name
            // therefore yields a CProcBlock with the same tag. Each key still holds its own
            // separate instance, so a change made to one object does not show through the other
            // key.
            _V8DataInformation.Add("CSubmix", new Tuple<object, EDataType>(new CProcBlock(), EDataType.eCProcBlock));
            _V8DataInformation.Add("CFader", new Tuple<object, EDataType>(new CFader(), EDataType.eCFader));
            _V8DataInformation.Add("CEthernetValues", new Tuple<object, EDataType>(new CEthernetValues(), EDataType.eCEthernetValues));
            _V8DataInformation.Add("CUsbReceive", new Tuple<object, EDataType>(new CUsbReceive(), EDataType.eCUsbReceive));
            _V8DataInformation.Add("CVoipReceive", new Tuple<object, EDataType>(new CVoipReceive(), EDataType.eCVoipReceive));
            _V8DataInformation.Add("CSignalGenerator", new Tuple<object, EDataType>(new CSignalGenerator(), EDataType.eCSignalGenerator));
            _V8DataInformation.Add("CAdaptiveVolume", new Tuple<object, EDataType>(new CAdaptiveVolume(), EDataType.eCAdaptiveVolume));
            _V8DataInformation.Add("CFeedbackElimination", new Tuple<object, EDataType>(new CFeedbackElimination(), EDataType.eCFeedbackElimination));
            _V8DataInformation.Add("CNoiseGate", new Tuple<object, EDataType>(new CNoiseGate(), EDataType.eCNoiseGate));
            _V8DataInformation.Add("CSoundMask", new Tuple<object, EDataType>(new CSoundMask(), EDataType.eCSoundMask));
            _V8DataInformation.Add("CDelay", new Tuple<object, EDataType>(new CDelay(), EDataType.eCDelay));
            _V8DataInformation.Add("CGraphicEqualizer", new Tuple<object, EDataType>(new CGraphicEqualizer(), EDataType.eCGraphicEqualizer));
            _V8DataInformation.Add("CSpeakerOutput", new Tuple<object, EDataType>(new CSpeakerOutput(), EDataType.eCSpeakerOutput));
            // As with CSubmix, the key CPowerAmp is not the name of the class it builds; it holds
            // a new CSpeakerOutput and eCSpeakerOutput. Tracing a lookup: "CPowerAmp" returns a
            // pair whose Item2 equals the Item2 of "CSpeakerOutput" on the line above. Any code
            // that branches only on Item2 cannot tell these two keys apart.
            _V8DataInformation.Add("CPowerAmp", new Tuple<object, EDataType>(new CSpeakerOutput(), EDataType.eCSpeakerOutput));
            _V8DataInformation.Add("CLimiter", new Tuple<object, EDataType>(new CLimiter(), EDataType.eCLimiter));
            _V8DataInformation.Add("CBeamFormingMicrophone", new Tuple<object, EDataType>(new CBeamFormingMicrophone(), EDataType.eCBeamFormingMicrophone));
            _V8DataInformation.Add("CVersion", new Tuple<object, EDataType>(new CVersion(), EDataType.eCVersion));
            // CTimedEvent here and CTimedEvents further down differ only by the final s. They are
            // separate keys with their own classes and tags, and because keys are matched exactly,
            // a lookup for one does not return the other.
            _V8DataInformation.Add("CTimedEvent", new Tuple<object, EDataType>(new CTimedEvent(), EDataType.eCTimedEvent));
            _V8DataInformation.Add("CGRDevice", new Tuple<object, EDataType>(new CGRDevice(), EDataType.eCGRDevice));
            _V8DataInformation.Add("CGlobalSystem", new Tuple<object, EDataType>(new CGlobalSystem(), EDataType.eCGlobalSystem));
            _V8DataInformation.Add("CSNMPSettings", new Tuple<object, EDataType>(new CSNMPSettings(), EDataType.eCSNMPSettings));
            _V8DataInformation.Add("CGate", new Tuple<object, EDataType>(new CGate(), EDataType.eCGate));
            _V8DataInformation.Add("CNoiseCancellation", new Tuple<object, EDataType>(new CNoiseCancellation(), EDataType.eCNoiseCancellation));
            // The trailing digit is part of the name, so CNoiseCancellation2 has its own class and
            // tag. It is not a second copy of the entry on the line above.
            _V8DataInformation.Add("CNoiseCancellation2", new Tuple<object, EDataType>(new CNoiseCancellation2(), EDataType.eCNoiseCancellation2));
            _V8DataInformation.Add("CGLink", new Tuple<object, EDataType>(new CGLink(), EDataType.eCGLink));
            _V8DataInformation.Add("CGatingGroupProps", new Tuple<object, EDataType>(new CGatingGroupProps(), EDataType.eCGatingGroupProps));
            _V8DataInformation.Add("CVirtualReference", new Tuple<object, EDataType>(new CVirtualReference(), EDataType.eCVirtualReference));
            _V8DataInformation.Add("CGPIOProps", new Tuple<object, EDataType>(new CGPIOProps(), EDataType.eCGPIOProps));
            _V8DataInformation.Add("CCrosspoint", new Tuple<object, EDataType>(new CCrosspoint(), EDataType.eCCrosspoint));
            _V8DataInformation.Add("CBasicMicrophone", new Tuple<object, EDataType>(new CBasicMicrophone(), EDataType.eCBasicMicrophone));
            _V8DataInformation.Add("CCommand", new Tuple<object, EDataType>(new CCommand(), EDataType.eCCommand));
            // CVTable, CVTableDevice on the next line, and CVTablePlink further down are three
            // separate entries. A key is matched as a whole, so "CVTable" does not also match the
            // longer names that start with it.
            _V8DataInformation.Add("CVTable", new Tuple<object, EDataType>(new CVTable(), EDataType.eCVTable));
            _V8DataInformation.Add("CVTableDevice", new Tuple<object, EDataType>(new CVTableDevice(), EDataType.eCVTableDevice));
            _V8DataInformation.Add("CLocationID", new Tuple<object, EDataType>(new CLocationID(), EDataType.eCLocationID));
            _V8DataInformation.Add("CIDNode", new Tuple<object, EDataType>(new CIDNode(), EDataType.eCIDNode));
            _V8DataInformation.Add("CConnection", new Tuple<object, EDataType>(new CConnection(), EDataType.eCConnection));
            _V8DataInformation.Add("CTimedEvents", new Tuple<object, EDataType>(new CTimedEvents(), EDataType.eCTimedEvents));
            _V8DataInformation.Add("CMeter", new Tuple<object, EDataType>(new CMeter(), EDataType.eCMeter));
            _V8DataInformation.Add("CPhysicalRoom", new Tuple<object, EDataType>(new CPhysicalRoom(), EDataType.eCPhysicalRoom));
            _V8DataInformation.Add("CSubroom", new Tuple<object, EDataType>(new CSubroom(), EDataType.eCSubroom));
            _V8DataInformation.Add("CPhysicalComponent", new Tuple<object, EDataType>(new CPhysicalComponent(), EDataType.eCPhysicalComponent));
            _V8DataInformation.Add("CDivider", new Tuple<object, EDataType>(new CDivider(), EDataType.eCDivider));
            _V8DataInformation.Add("CComponentGroup", new Tuple<object, EDataType>(new CComponentGroup(), EDataType.eCComponentGroup));
            _V8DataInformation.Add("CLogicalComponent", new Tuple<object, EDataType>(new CLogicalComponent(), EDataType.eCLogicalComponent));
            _V8DataInformation.Add("CRoomChannel", new Tuple<object, EDataType>(new CRoomChannel(), EDataType.eCRoomChannel));
            // CDeviceResource, CDevicePoolResource and CSystemPoolResource share parts of their
            // names but are added as three unrelated entries. Each has its own class and its own
            // tag.
            _V8DataInformation.Add("CDeviceResource", new Tuple<object, EDataType>(new CDeviceResource(), EDataType.eCDeviceResource));
            _V8DataInformation.Add("CAudioConfiguration", new Tuple<object, EDataType>(new CAudioConfiguration(), EDataType.eCAudioConfiguration));
            _V8DataInformation.Add("CConfig", new Tuple<object, EDataType>(new CConfig(), EDataType.eCConfig));
            _V8DataInformation.Add("CPreset", new Tuple<object, EDataType>(new CPreset(), EDataType.eCPreset));
            _V8DataInformation.Add("CIDList", new Tuple<object, EDataType>(new CIDList(), EDataType.eCIDList));
            _V8DataInformation.Add("CDanteInput", new Tuple<object, EDataType>(new CDanteInput(), EDataType.eCDanteInput));
            _V8DataInformation.Add("CKernel", new Tuple<object, EDataType>(new CKernel(), EDataType.eCKernel));
            _V8DataInformation.Add("CConnectorsInUse", new Tuple<object, EDataType>(new CConnectorsInUse(), EDataType.eCConnectorsInUse));
            _V8DataInformation.Add("CDevicePoolResource", new Tuple<object, EDataType>(new CDevicePoolResource(), EDataType.eCDevicePoolResource));
            _V8DataInformation.Add("CChannelConnector", new Tuple<object, EDataType>(new CChannelConnector(), EDataType.eCChannelConnector));
            _V8DataInformation.Add("CPLinkDeviceAllocation", new Tuple<object, EDataType>(new CPLinkDeviceAllocation(), EDataType.eCPLinkDeviceAllocation));
            _V8DataInformation.Add("CGPIOPin", new Tuple<object, EDataType>(new CGPIOPin(), EDataType.eCGPIOPin));
            _V8DataInformation.Add("CKernelRoomChannel", new Tuple<object, EDataType>(new CKernelRoomChannel(), EDataType.eCKernelRoomChannel));
            _V8DataInformation.Add("CStackSettings", new Tuple<object, EDataType>(new CStackSettings(), EDataType.eCStackSettings));
            _V8DataInformation.Add("CGatingGroup", new Tuple<object, EDataType>(new CGatingGroup(), EDataType.eCGatingGroup));
            // COutputRef starts a family whose other members are added much later
            // (COutputRefCustomProps, COutputRefCustomTracker, COutputRefProps and COutputRefCpt).
            // Because these lines are not next to each other, searching this method for a name is
            // the quickest way to see whether it already has a key.
            _V8DataInformation.Add("COutputRef", new Tuple<object, EDataType>(new COutputRef(), EDataType.eCOutputRef));
            _V8DataInformation.Add("CEventAction", new Tuple<object, EDataType>(new CEventAction(), EDataType.eCEventAction));
            _V8DataInformation.Add("CMacro", new Tuple<object, EDataType>(new CMacro(), EDataType.eCMacro));
            _V8DataInformation.Add("CCommandString", new Tuple<object, EDataType>(new CCommandString(), EDataType.eCCommandString));
            _V8DataInformation.Add("CController", new Tuple<object, EDataType>(new CController(), EDataType.eCController));
            _V8DataInformation.Add("CControllerAllocationObj", new Tuple<object, EDataType>(new CControllerAllocationObj(), EDataType.eCControllerAllocationObj));
            _V8DataInformation.Add("CDeviceCardPair", new Tuple<object, EDataType>(new CDeviceCardPair(), EDataType.eCDeviceCardPair));
            _V8DataInformation.Add("COutputGR", new Tuple<object, EDataType>(new COutputGR(), EDataType.eCOutputGR));
            _V8DataInformation.Add("CConvergeMatrixEvent", new Tuple<object, EDataType>(new CConvergeMatrixEvent(), EDataType.eCConvergeMatrixEvent));
            _V8DataInformation.Add("CConvMatrixEvtCommand", new Tuple<object, EDataType>(new CConvMatrixEvtCommand(), EDataType.eCConvMatrixEvtCommand));
            _V8DataInformation.Add("CSerialPort", new Tuple<object, EDataType>(new CSerialPort(), EDataType.eCSerialPort));
            _V8DataInformation.Add("CDanteCardInfo", new Tuple<object, EDataType>(new CDanteCardInfo(), EDataType.eCDanteCardInfo));
            _V8DataInformation.Add("CRedundantDevInfo", new Tuple<object, EDataType>(new CRedundantDevInfo(), EDataType.eCRedundantDevInfo));
            _V8DataInformation.Add("CDanteOutput", new Tuple<object, EDataType>(new CDanteOutput(), EDataType.eCDanteOutput));
            _V8DataInformation.Add("CSMTP", new Tuple<object, EDataType>(new CSMTP(), EDataType.eCSMTP));
            _V8DataInformation.Add("CEQBand", new Tuple<object, EDataType>(new CEQBand(), EDataType.eCEQBand));
            _V8DataInformation.Add("CSundanceKernel", new Tuple<object, EDataType>(new CSundanceKernel(), EDataType.eCSundanceKernel));
            _V8DataInformation.Add("CAudioPresence", new Tuple<object, EDataType>(new CAudioPresence(), EDataType.eCAudioPresence));
            // CExpDanteInput and CExpDanteOutput are separate from CDanteInput and CDanteOutput
            // earlier in the list, each with its own class and tag. Here the extra part Exp sits
            // at the front of the name.
            _V8DataInformation.Add("CExpDanteInput", new Tuple<object, EDataType>(new CExpDanteInput(), EDataType.eCExpDanteInput));
            _V8DataInformation.Add("CExpDanteOutput", new Tuple<object, EDataType>(new CExpDanteOutput(), EDataType.eCExpDanteOutput));
            _V8DataInformation.Add("CDevCard", new Tuple<object, EDataType>(new CDevCard(), EDataType.eCDevCard));
            _V8DataInformation.Add("CTimpDeviceProps", new Tuple<object, EDataType>(new CTimpDeviceProps(), EDataType.eCTimpDeviceProps));
            _V8DataInformation.Add("CPartitionState", new Tuple<object, EDataType>(new CPartitionState(), EDataType.eCPartitionState));
            _V8DataInformation.Add("CRoomState", new Tuple<object, EDataType>(new CRoomState(), EDataType.eCRoomState));
            _V8DataInformation.Add("CRoomStateTable", new Tuple<object, EDataType>(new CRoomStateTable(), EDataType.eCRoomStateTable));
            _V8DataInformation.Add("CVoipPhone", new Tuple<object, EDataType>(new CVoipPhone(), EDataType.eCVoipPhone));
            _V8DataInformation.Add("CVoipConnection", new Tuple<object, EDataType>(new CVoipConnection(), EDataType.eCVoipConnection));
            _V8DataInformation.Add("CVoipBase", new Tuple<object, EDataType>(new CVoipBase(), EDataType.eCVoipBase));
            _V8DataInformation.Add("CSystemPoolResource", new Tuple<object, EDataType>(new CSystemPoolResource(), EDataType.eCSystemPoolResource));
            _V8DataInformation.Add("CTelcoConfig", new Tuple<object, EDataType>(new CTelcoConfig(), EDataType.eCTelcoConfig));
            _V8DataInformation.Add("CBeamForm2DeviceProps", new Tuple<object, EDataType>(new CBeamForm2DeviceProps(), EDataType.eCBeamForm2DeviceProps));
            _V8DataInformation.Add("CUserDefinedProjectProperty", new Tuple<object, EDataType>(new CUserDefinedProjectProperty(), EDataType.eCUserDefinedProjectProperty));
            _V8DataInformation.Add("CProjectNote", new Tuple<object, EDataType>(new CProjectNote(), EDataType.eCProjectNote));
            _V8DataInformation.Add("CFVAnnotation", new Tuple<object, EDataType>(new CFVAnnotation(), EDataType.eCFVAnnotation));
            _V8DataInformation.Add("CFVPosition", new Tuple<object, EDataType>(new CFVPosition(), EDataType.eCFVPosition));
            _V8DataInformation.Add("CFVData", new Tuple<object, EDataType>(new CFVData(), EDataType.eCFVData));
            _V8DataInformation.Add("CFVLock", new Tuple<object, EDataType>(new CFVLock(), EDataType.eCFVLock));
            _V8DataInformation.Add("CGatePresence", new Tuple<object, EDataType>(new CGatePresence(), EDataType.eCGatePresence));
            _V8DataInformation.Add("CStandardMicrophone", new Tuple<object, EDataType>(new CStandardMicrophone(), EDataType.eCStandardMicrophone));
            _V8DataInformation.Add("COutputRefCustomProps", new Tuple<object, EDataType>(new COutputRefCustomProps(), EDataType.eCOutputRefCustomProps));
            _V8DataInformation.Add("CIDPair", new Tuple<object, EDataType>(new CIDPair(), EDataType.eCIDPair));
            _V8DataInformation.Add("COutputRefCustomTracker", new Tuple<object, EDataType>(new COutputRefCustomTracker(), EDataType.eCOutputRefCustomTracker));
            _V8DataInformation.Add("COutputRefProps", new Tuple<object, EDataType>(new COutputRefProps(), EDataType.eCOutputRefProps));
            _V8DataInformation.Add("COutputRefCpt", new Tuple<object, EDataType>(new COutputRefCpt(), EDataType.eCOutputRefCpt));
            _V8DataInformation.Add("CVTablePlink", new Tuple<object, EDataType>(new CVTablePlink(), EDataType.eCVTablePlink));
            _V8DataInformation.Add("CBFZone", new Tuple<object, EDataType>(new CBFZone(), EDataType.eCBFZone));
            _V8DataInformation.Add("CFeedbackNotch", new Tuple<object, EDataType>(new CFeedbackNotch(), EDataType.eCFeedbackNotch));
            _V8DataInformation.Add("CDialog20DeviceProps", new Tuple<object, EDataType>(new CDialog20DeviceProps(), EDataType.eCDialog20DeviceProps));
            _V8DataInformation.Add("CCP2USBExpanderDeviceProps", new Tuple<object, EDataType>(new CCP2USBExpanderDeviceProps(), EDataType.eCCP2USBExpanderDeviceProps));
            _V8DataInformation.Add("CCP2GPIOExpanderDeviceProps", new Tuple<object, EDataType>(new CCP2GPIOExpanderDeviceProps(), EDataType.eCCP2GPIOExpanderDeviceProps));
            _V8DataInformation.Add("CDialogMicrophone", new Tuple<object, EDataType>(new CDialogMicrophone(), EDataType.eCDialogMicrophone));
            _V8DataInformation.Add("CVoipSkypeBase", new Tuple<object, EDataType>(new CVoipSkypeBase(), EDataType.eCVoipSkypeBase));
            _V8DataInformation.Add("CVoipSkypePhone", new Tuple<object, EDataType>(new CVoipSkypePhone(), EDataType.eCVoipSkypePhone));
            _V8DataInformation.Add("CDialog20Transmitter", new Tuple<object, EDataType>(new CDialog20Transmitter(), EDataType.eCDialog20Transmitter));
            _V8DataInformation.Add("CDialog20RunProps", new Tuple<object, EDataType>(new CDialog20RunProps(), EDataType.eCDialog20RunProps));
            // CUsbReceiveExp and CUsbTransmitExp are separate from CUsbReceive and CUsbTransmit
            // earlier in the list. Here Exp sits at the end of the name rather than at the front
            // as in CExpDanteInput, so the key text has to be copied from the class name and
            // cannot be built from one rule.
            _V8DataInformation.Add("CUsbReceiveExp", new Tuple<object, EDataType>(new CUsbReceiveExp(), EDataType.eCUsbReceiveExp));
            _V8DataInformation.Add("CUsbTransmitExp", new Tuple<object, EDataType>(new CUsbTransmitExp(), EDataType.eCUsbTransmitExp));
            _V8DataInformation.Add("CDeviceNetworkInfo", new Tuple<object, EDataType>(new CDeviceNetworkInfo(), EDataType.eCDeviceNetworkInfo));
            _V8DataInformation.Add("CVoipVlan", new Tuple<object, EDataType>(new CVoipVlan(), EDataType.eCVoipVlan));
            // CHuddleDeviceProps and the CHuddle entry near the end of the method are two
            // different keys, classes and tags.
            _V8DataInformation.Add("CHuddleDeviceProps", new Tuple<object, EDataType>(new CHuddleDeviceProps(), EDataType.eCHuddleDeviceProps));
            _V8DataInformation.Add("CAuxReceive", new Tuple<object, EDataType>(new CAuxReceive(), EDataType.eCAuxReceive));
            _V8DataInformation.Add("CAuxTransmit", new Tuple<object, EDataType>(new CAuxTransmit(), EDataType.eCAuxTransmit));
            // From here to the end, every entry follows the one-to-one pattern with no aliases.
            // The list has no sorted order: CTimp128 follows CRoomModelBase, and CHuddle sits
            // between CTimp48TV and CTimp48TVD. A new name can therefore go anywhere, but its
            // position says nothing about whether it is already present.
            _V8DataInformation.Add("CGreenRiver", new Tuple<object, EDataType>(new CGreenRiver(), EDataType.eCGreenRiver));
            _V8DataInformation.Add("CSundance", new Tuple<object, EDataType>(new CSundance(), EDataType.eCSundance));
            // Several keys differ only in a short suffix, such as CTimp128, CTimp128T, CTimp128TD,
            // CTimp128TV and CTimp128TVD. Since each of those names also exists as a key, class
            // and tag, a one-letter slip in a new line can point a key at a neighbouring class or
            // tag and still compile without any error.
            _V8DataInformation.Add("CTimp128T", new Tuple<object, EDataType>(new CTimp128T(), EDataType.eCTimp128T));
            _V8DataInformation.Add("CRoomModelBase", new Tuple<object, EDataType>(new CRoomModelBase(), EDataType.eCRoomModelBase));
            _V8DataInformation.Add("CTimp128", new Tuple<object, EDataType>(new CTimp128(), EDataType.eCTimp128));
            _V8DataInformation.Add("CTimp128D", new Tuple<object, EDataType>(new CTimp128D(), EDataType.eCTimp128D));
            _V8DataInformation.Add("CTimp128TD", new Tuple<object, EDataType>(new CTimp128TD(), EDataType.eCTimp128TD));
            _V8DataInformation.Add("CTimp128V", new Tuple<object, EDataType>(new CTimp128V(), EDataType.eCTimp128V));
            _V8DataInformation.Add("CTimp128VD", new Tuple<object, EDataType>(new CTimp128VD(), EDataType.eCTimp128VD));
            _V8DataInformation.Add("CTimp120", new Tuple<object, EDataType>(new CTimp120(), EDataType.eCTimp120));
            _V8DataInformation.Add("CTimp48T", new Tuple<object, EDataType>(new CTimp48T(), EDataType.eCTimp48T));
            // CTimp128SR and CTimp128SRD add their own letters to the same base. Like the other
            // variants, each is a full, separate entry rather than a derived form of CTimp128.
            _V8DataInformation.Add("CTimp128SR", new Tuple<object, EDataType>(new CTimp128SR(), EDataType.eCTimp128SR));
            _V8DataInformation.Add("CTimp128SRD", new Tuple<object, EDataType>(new CTimp128SRD(), EDataType.eCTimp128SRD));
            _V8DataInformation.Add("CTimp48V", new Tuple<object, EDataType>(new CTimp48V(), EDataType.eCTimp48V));
            _V8DataInformation.Add("CTimp012", new Tuple<object, EDataType>(new CTimp012(), EDataType.eCTimp012));
            _V8DataInformation.Add("CTimp128V2", new Tuple<object, EDataType>(new CTimp128V2(), EDataType.eCTimp128V2));
            _V8DataInformation.Add("CTimp128VD2", new Tuple<object, EDataType>(new CTimp128VD2(), EDataType.eCTimp128VD2));
            _V8DataInformation.Add("CTimp128TV", new Tuple<object, EDataType>(new CTimp128TV(), EDataType.eCTimp128TV));
            _V8DataInformation.Add("CTimp128TVD", new Tuple<object, EDataType>(new CTimp128TVD(), EDataType.eCTimp128TVD));
            _V8DataInformation.Add("CTimp48TV", new Tuple<object, EDataType>(new CTimp48TV(), EDataType.eCTimp48TV));
            _V8DataInformation.Add("CHuddle", new Tuple<object, EDataType>(new CHuddle(), EDataType.eCHuddle));
            // This is the last of the 156 entries. The method ends here without sorting the table
            // and without checking the count against the members of EDataType, so an enum member
            // with no line above gets no key from this method.
            _V8DataInformation.Add("CTimp48TVD", new Tuple<object, EDataType>(new CTimp48TVD(), EDataType.eCTimp48TVD));
        }
    }
}

/*
 * Fills the partial FileConverter class's _V9DataInformation table, which lives elsewhere in the
 * class, with one entry per key string. Each entry pairs a freshly built WelsaTro object with a
 * WelsaTro.Constants.EDataType tag. InitV9DataInformation is the only method here and returns
 * nothing, so code that reads the table sees these entries only once this method has run. A lookup
 * by key returns both the object and its tag together, which matters because several tags cannot
 * be worked out from their key text.
 */
using System;
using Slf;
using RmrProtocol_V4;
using IxteLix;
using static RmrProtocol_V7.Constants;
using RmrProtocol_V10;
using static BradeTia.Constants;
using static IxteLix.Constants;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        #region Version 9
        /// <summary>
        /// Builds the table with a straight run of Add calls and no branches or loops, so every
        /// call inserts every entry. Each value is a Tuple: Item1 is a new WelsaTro instance typed
        /// as object, and Item2 is its EDataType tag. Because Item1 is typed object, a reader must
        /// cast it or inspect its runtime type before using its members. The method never clears or
        /// checks _V9DataInformation first, so whether a second call is harmless depends on how
        /// that collection's Add handles a key that is already present.
        /// </summary>
        private void InitV9DataInformation()
        {
            // The debug message is written before the first Add and nothing is logged after the
            // last one, so the log shows that initialisation started but not that it finished.
            Slf.LoggerService.GetLogger().Debug("[FileConverter] [InitV9DataInformation]: Initing data.");
            // In almost every entry the key string is the exact name of the WelsaTro class built
            // beside it: "CChannel" gives a CChannel instance tagged Channel. Every object is
            // constructed when this method runs, so each WelsaTro constructor runs once per entry
            // during initialisation rather than at lookup time. To add a type, add one more call
            // in this shape with a key, a new instance and the matching tag.
            _V9DataInformation.Add("CChannel",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CChannel(),
                    WelsaTro.Constants.EDataType.Channel));
            _V9DataInformation.Add("CInput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CInput(),
                    WelsaTro.Constants.EDataType.Input));
            // Dropping the leading C from the key does not give the tag. By that rule
            // "CAutomaticGainControl" would become AutomaticGainControl, but its tag is AGC. Code
            // that needs the tag for a name should read Item2 from this table instead of working
            // it out from the string.
            _V9DataInformation.Add("CAutomaticGainControl",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CAutomaticGainControl(),
                    WelsaTro.Constants.EDataType.AGC));
            // Each microphone class has its own tag rather than a shared one. The list includes
            // CMicrophone here and, further down, CBasicMicrophone, CStandardMicrophone,
            // CDialogMicrophone, CHuddleMicrophone and CBeamFormingMicrophone, each paired with a
            // separate EDataType member.
            _V9DataInformation.Add("CMicrophone",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CMicrophone(),
                    WelsaTro.Constants.EDataType.Microphone));
            _V9DataInformation.Add("COutput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.COutput(),
                    WelsaTro.Constants.EDataType.Output));
            // Receive and transmit sides are separate entries with separate tags, here
            // TelcoReceive and then TelcoTransmit. The same split appears for the Voip, Usb,
            // UsbExp, Bluetooth and HuddleAux entries, so each direction is handled through its
            // own key.
            _V9DataInformation.Add("CTelcoReceive",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTelcoReceive(),
                    WelsaTro.Constants.EDataType.TelcoReceive));
            _V9DataInformation.Add("CTelcoTransmit",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTelcoTransmit(),
                    WelsaTro.Constants.EDataType.TelcoTransmit));
            _V9DataInformation.Add("CVoipTransmit",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVoipTransmit(),
                    WelsaTro.Constants.EDataType.VoipTransmit));
            _V9DataInformation.Add("CUsbTransmit",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CUsbTransmit(),
                    WelsaTro.Constants.EDataType.UsbTransmit));
            _V9DataInformation.Add("CFilter",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CFilter(),
                    WelsaTro.Constants.EDataType.Filter));
            _V9DataInformation.Add("CCompressor",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CCompressor(),
                    WelsaTro.Constants.EDataType.Compressor));
            // CProcBlock registers a CProcBlock instance with the ProcBlock tag, and the next
            // entry uses that same class and tag under a different key.
            _V9DataInformation.Add("CProcBlock",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CProcBlock(),
                    WelsaTro.Constants.EDataType.ProcBlock));
            // The key "CSubmix" maps to a CProcBlock instance tagged ProcBlock, not to a class
            // named after the key. Looking up "CSubmix" or "CProcBlock" therefore gives the same
            // class and tag. Each entry still holds its own separately constructed object, so
            // changing the class or tag of one entry leaves the other unchanged.
            _V9DataInformation.Add("CSubmix",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CProcBlock(),
                    WelsaTro.Constants.EDataType.ProcBlock));
            _V9DataInformation.Add("CFader",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CFader(),
                    WelsaTro.Constants.EDataType.Fader));
            _V9DataInformation.Add("CEthernetValues",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CEthernetValues(),
                    WelsaTro.Constants.EDataType.EthernetValues));
            _V9DataInformation.Add("CUsbReceive",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CUsbReceive(),
                    WelsaTro.Constants.EDataType.UsbReceive));
            _V9DataInformation.Add("CVoipReceive",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVoipReceive(),
                    WelsaTro.Constants.EDataType.VoipReceive));
            _V9DataInformation.Add("CSignalGenerator",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSignalGenerator(),
                    WelsaTro.Constants.EDataType.SignalGenerator));
            _V9DataInformation.Add("CAdaptiveVolume",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CAdaptiveVolume(),
                    WelsaTro.Constants.EDataType.AdaptiveVolume));
            _V9DataInformation.Add("CFeedbackElimination",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CFeedbackElimination(),
                    WelsaTro.Constants.EDataType.FeedbackElimination));
            // CNoiseGate and the later CGate are different keys with different classes and tags
            // (NoiseGate and Gate). A lookup for one never returns the other, even though the
            // names overlap.
            _V9DataInformation.Add("CNoiseGate",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CNoiseGate(),
                    WelsaTro.Constants.EDataType.NoiseGate));
            _V9DataInformation.Add("CSoundMask",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSoundMask(),
                    WelsaTro.Constants.EDataType.SoundMask));
            // The delay entry is tagged VariableDelay, not Delay, so this is another case where
            // the key and the enum member name differ.
            _V9DataInformation.Add("CDelay",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDelay(),
                    WelsaTro.Constants.EDataType.VariableDelay));
            // The enum member is spelled GrahpicEq, while the key is the full "CGraphicEqualizer".
            // A text search for either spelling will not find the other, so check this line when
            // looking for where graphic equalizer data gets its tag.
            _V9DataInformation.Add("CGraphicEqualizer",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGraphicEqualizer(),
                    WelsaTro.Constants.EDataType.GrahpicEq));
            // CSpeakerOutput is the first of two keys that build a CSpeakerOutput object tagged
            // SpeakerOutput. The other key appears a few lines below.
            _V9DataInformation.Add("CSpeakerOutput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSpeakerOutput(),
                    WelsaTro.Constants.EDataType.SpeakerOutput));
            // The key "CPowerAmp" has no class of its own here: it gets a new CSpeakerOutput and
            // the SpeakerOutput tag. Neither the class nor the tag separates this entry from the
            // one fetched with "CSpeakerOutput"; only the key string does.
            _V9DataInformation.Add("CPowerAmp",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSpeakerOutput(),
                    WelsaTro.Constants.EDataType.SpeakerOutput));
            _V9DataInformation.Add("CLimiter",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CLimiter(),
                    WelsaTro.Constants.EDataType.Limiter));
            _V9DataInformation.Add("CBeamFormingMicrophone",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CBeamFormingMicrophone(),
                    WelsaTro.Constants.EDataType.BeamFormingMicrophone));
            _V9DataInformation.Add("CVersion",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVersion(),
                    WelsaTro.Constants.EDataType.Version));
            _V9DataInformation.Add("CTimedEvent",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimedEvent(),
                    WelsaTro.Constants.EDataType.TimedEvent));
            _V9DataInformation.Add("CGRDevice",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGRDevice(),
                    WelsaTro.Constants.EDataType.GRDevice));
            _V9DataInformation.Add("CGlobalSystem",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGlobalSystem(),
                    WelsaTro.Constants.EDataType.GlobalSystem));
            // Key and tag differ in letter case here: the key is "CSNMPSettings" and the tag is
            // SnmpSettings. The same happens with "CSerialPort" and Serialport, "CSMTP" and Smtp,
            // "CEQBand" and EqBand, and "CLocationID" and LocationId. Copy the tag name exactly as
            // the enum spells it when adding similar entries.
            _V9DataInformation.Add("CSNMPSettings",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSNMPSettings(),
                    WelsaTro.Constants.EDataType.SnmpSettings));
            _V9DataInformation.Add("CGate",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGate(),
                    WelsaTro.Constants.EDataType.Gate));
            _V9DataInformation.Add("CNoiseCancellation",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CNoiseCancellation(),
                    WelsaTro.Constants.EDataType.NoiseCancellation));
            // CNoiseCancellation and CNoiseCancellation2 are separate keys with separate classes
            // and tags. The trailing 2 is part of the class name and of the enum member name, so
            // dropping it selects the previous entry.
            _V9DataInformation.Add("CNoiseCancellation2",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CNoiseCancellation2(),
                    WelsaTro.Constants.EDataType.NoiseCancellation2));
            _V9DataInformation.Add("CGLink",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGLink(),
                    WelsaTro.Constants.EDataType.GLink));
            // CGatingGroupProps and the later CGatingGroup are separate entries with tags
            // GatingGroupProps and GatingGroup. The Props suffix is what tells them apart in the
            // key, the class and the tag.
            _V9DataInformation.Add("CGatingGroupProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGatingGroupProps(),
                    WelsaTro.Constants.EDataType.GatingGroupProps));
            _V9DataInformation.Add("CVirtualReference",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVirtualReference(),
                    WelsaTro.Constants.EDataType.VirtualReference));
            _V9DataInformation.Add("CGPIOProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGPIOProps(),
                    WelsaTro.Constants.EDataType.GpioProps));
            // Unlike the entries around it, this tag keeps the leading C. The enum member is
            // EDataType.CCrosspoint, so here the key text and the member name are identical.
            _V9DataInformation.Add("CCrosspoint",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CCrosspoint(),
                    WelsaTro.Constants.EDataType.CCrosspoint));
            _V9DataInformation.Add("CBasicMicrophone",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CBasicMicrophone(),
                    WelsaTro.Constants.EDataType.BasicMicrophone));
            _V9DataInformation.Add("CCommand",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CCommand(),
                    WelsaTro.Constants.EDataType.Command));
            _V9DataInformation.Add("CVTable",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVTable(),
                    WelsaTro.Constants.EDataType.VTable));
            // CVTable, CVTableDevice and, much further down, CVTablePlink are three separate keys,
            // each with its own class and tag. They are not kept together, so look through the
            // whole method when changing any one of them.
            _V9DataInformation.Add("CVTableDevice",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVTableDevice(),
                    WelsaTro.Constants.EDataType.VTableDevice));
            _V9DataInformation.Add("CLocationID",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CLocationID(),
                    WelsaTro.Constants.EDataType.LocationId));
            _V9DataInformation.Add("CIDNode",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CIDNode(),
                    WelsaTro.Constants.EDataType.IdNode));
            _V9DataInformation.Add("CConnection",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CConnection(),
                    WelsaTro.Constants.EDataType.Connection));
            // CTimedEvents differs from the earlier CTimedEvent only by the final s, and the tags
            // likewise differ only as TimedEvents and TimedEvent. A key with a missing or extra s
            // therefore selects the other entry.
            _V9DataInformation.Add("CTimedEvents",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimedEvents(),
                    WelsaTro.Constants.EDataType.TimedEvents));
            _V9DataInformation.Add("CMeter",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CMeter(),
                    WelsaTro.Constants.EDataType.Meter));
            _V9DataInformation.Add("CPhysicalRoom",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CPhysicalRoom(),
                    WelsaTro.Constants.EDataType.PhysicalRoom));
            _V9DataInformation.Add("CSubroom",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSubroom(),
                    WelsaTro.Constants.EDataType.Subroom));
            _V9DataInformation.Add("CPhysicalComponent",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CPhysicalComponent(),
                    WelsaTro.Constants.EDataType.PhysicalComponent));
            _V9DataInformation.Add("CDivider",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDivider(),
                    WelsaTro.Constants.EDataType.Divider));
            _V9DataInformation.Add("CComponentGroup",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CComponentGroup(),
                    WelsaTro.Constants.EDataType.ComponentGroup));
            _V9DataInformation.Add("CLogicalComponent",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CLogicalComponent(),
                    WelsaTro.Constants.EDataType.LogicalComponent));
            _V9DataInformation.Add("CRoomChannel",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CRoomChannel(),
                    WelsaTro.Constants.EDataType.RoomChannel));
            _V9DataInformation.Add("CDeviceResource",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDeviceResource(),
                    WelsaTro.Constants.EDataType.DeviceResource));
            _V9DataInformation.Add("CAudioConfiguration",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CAudioConfiguration(),
                    WelsaTro.Constants.EDataType.AudioConfiguration));
            _V9DataInformation.Add("CConfig",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CConfig(),
                    WelsaTro.Constants.EDataType.Config));
            _V9DataInformation.Add("CPreset",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CPreset(),
                    WelsaTro.Constants.EDataType.Preset));
            _V9DataInformation.Add("CIDList",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CIDList(),
                    WelsaTro.Constants.EDataType.IdList));
            _V9DataInformation.Add("CDanteInput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDanteInput(),
                    WelsaTro.Constants.EDataType.DanteInput));
            // CKernel, and later CSundanceKernel and CKernelRoomChannel, are separate keys with
            // separate tags. None of them is an alias for another, even though they share the word
            // Kernel.
            _V9DataInformation.Add("CKernel",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CKernel(),
                    WelsaTro.Constants.EDataType.Kernel));
            _V9DataInformation.Add("CConnectorsInUse",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CConnectorsInUse(),
                    WelsaTro.Constants.EDataType.ConnectorsInUse));
            _V9DataInformation.Add("CDevicePoolResource",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDevicePoolResource(),
                    WelsaTro.Constants.EDataType.DevicePoolResource));
            _V9DataInformation.Add("CChannelConnector",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CChannelConnector(),
                    WelsaTro.Constants.EDataType.ChannelConnector));
            _V9DataInformation.Add("CPLinkDeviceAllocation",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CPLinkDeviceAllocation(),
                    WelsaTro.Constants.EDataType.PLinkDeviceAllocation));
            _V9DataInformation.Add("CGPIOPin",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGPIOPin(),
                    WelsaTro.Constants.EDataType.GpioPin));
            _V9DataInformation.Add("CKernelRoomChannel",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CKernelRoomChannel(),
                    WelsaTro.Constants.EDataType.KernelRoomChannel));
            _V9DataInformation.Add("CStackSettings",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CStackSettings(),
                    WelsaTro.Constants.EDataType.StackSettings));
            _V9DataInformation.Add("CGatingGroup",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGatingGroup(),
                    WelsaTro.Constants.EDataType.GatingGroup));
            // COutputRef begins a family that continues later with COutputRefCustomProps,
            // COutputRefCustomTracker, COutputRefProps and COutputRefCpt. Every member has its own
            // class and its own tag.
            _V9DataInformation.Add("COutputRef",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.COutputRef(),
                    WelsaTro.Constants.EDataType.OutputRef));
            _V9DataInformation.Add("CEventAction",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CEventAction(),
                    WelsaTro.Constants.EDataType.EventAction));
            _V9DataInformation.Add("CMacro",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CMacro(),
                    WelsaTro.Constants.EDataType.Macro));
            _V9DataInformation.Add("CCommandString",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CCommandString(),
                    WelsaTro.Constants.EDataType.CommandString));
            _V9DataInformation.Add("CController",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CController(),
                    WelsaTro.Constants.EDataType.Controller));
            // The key and the class are CControllerAllocationObj, but the tag is
            // PLinkAllocationObj. Only the AllocationObj part is shared, so this pairing is
            // recorded nowhere but in this line.
            _V9DataInformation.Add("CControllerAllocationObj",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CControllerAllocationObj(),
                    WelsaTro.Constants.EDataType.PLinkAllocationObj));
            _V9DataInformation.Add("CDeviceCardPair",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDeviceCardPair(),
                    WelsaTro.Constants.EDataType.DeviceCardPair));
            // The key uses a capital GR ("COutputGR") while the tag is OutputGr, which is the same
            // letter-case difference seen with the SNMP, serial port and SMTP entries.
            _V9DataInformation.Add("COutputGR",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.COutputGR(),
                    WelsaTro.Constants.EDataType.OutputGr));
            _V9DataInformation.Add("CConvergeMatrixEvent",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CConvergeMatrixEvent(),
                    WelsaTro.Constants.EDataType.ConvergeMatrixEvent));
            _V9DataInformation.Add("CConvMatrixEvtCommand",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CConvMatrixEvtCommand(),
                    WelsaTro.Constants.EDataType.ConvMatrixEvtCommand));
            _V9DataInformation.Add("CSerialPort",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSerialPort(),
                    WelsaTro.Constants.EDataType.Serialport));
            // CDanteCardInfo is tagged DevCardInfo, and the later CDevCard is tagged
            // DevicePortCard. Neither tag can be guessed from its key, so both must be matched
            // through this table.
            _V9DataInformation.Add("CDanteCardInfo",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDanteCardInfo(),
                    WelsaTro.Constants.EDataType.DevCardInfo));
            _V9DataInformation.Add("CRedundantDevInfo",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CRedundantDevInfo(),
                    WelsaTro.Constants.EDataType.RedundantDevInfo));
            _V9DataInformation.Add("CDanteOutput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDanteOutput(),
                    WelsaTro.Constants.EDataType.DanteOutput));
            _V9DataInformation.Add("CSMTP",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSMTP(),
                    WelsaTro.Constants.EDataType.Smtp));
            _V9DataInformation.Add("CEQBand",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CEQBand(),
                    WelsaTro.Constants.EDataType.EqBand));
            _V9DataInformation.Add("CSundanceKernel",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSundanceKernel(),
                    WelsaTro.Constants.EDataType.SundanceKernel));
            // CAudioPresence and the later CGatePresence share the Presence suffix but are
            // separate entries, tagged AudioPresence and GatePresence.
            _V9DataInformation.Add("CAudioPresence",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CAudioPresence(),
                    WelsaTro.Constants.EDataType.AudioPresence));
            // The Exp Dante input and output entries are distinct from CDanteInput and
            // CDanteOutput, with their own classes and tags ExpDanteInput and ExpDanteOutput.
            _V9DataInformation.Add("CExpDanteInput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CExpDanteInput(),
                    WelsaTro.Constants.EDataType.ExpDanteInput));
            _V9DataInformation.Add("CExpDanteOutput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CExpDanteOutput(),
                    WelsaTro.Constants.EDataType.ExpDanteOutput));
            // The tag DevicePortCard is longer than the key's DevCard and does not contain it, so
            // a search for the tag will not find this key.
            _V9DataInformation.Add("CDevCard",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDevCard(),
                    WelsaTro.Constants.EDataType.DevicePortCard));
            _V9DataInformation.Add("CTimpDeviceProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimpDeviceProps(),
                    WelsaTro.Constants.EDataType.TimpDeviceProps));
            _V9DataInformation.Add("CPartitionState",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CPartitionState(),
                    WelsaTro.Constants.EDataType.PartitionState));
            _V9DataInformation.Add("CRoomState",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CRoomState(),
                    WelsaTro.Constants.EDataType.RoomState));
            _V9DataInformation.Add("CRoomStateTable",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CRoomStateTable(),
                    WelsaTro.Constants.EDataType.RoomStateTable));
            _V9DataInformation.Add("CVoipPhone",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVoipPhone(),
                    WelsaTro.Constants.EDataType.VoipPhone));
            _V9DataInformation.Add("CVoipConnection",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVoipConnection(),
                    WelsaTro.Constants.EDataType.VoipConnection));
            // CVoipBase and the later CVoipSkypeBase and CVoipSkypePhone are separate keys with
            // their own classes and tags. The Skype entries do not reuse the plain Voip ones.
            _V9DataInformation.Add("CVoipBase",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVoipBase(),
                    WelsaTro.Constants.EDataType.VoipBase));
            _V9DataInformation.Add("CSystemPoolResource",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSystemPoolResource(),
                    WelsaTro.Constants.EDataType.SystemPoolResource));
            _V9DataInformation.Add("CTelcoConfig",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTelcoConfig(),
                    WelsaTro.Constants.EDataType.TelcoConfig));
            _V9DataInformation.Add("CBeamForm2DeviceProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CBeamForm2DeviceProps(),
                    WelsaTro.Constants.EDataType.BeamForm2DeviceProps));
            _V9DataInformation.Add("CUserDefinedProjectProperty",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CUserDefinedProjectProperty(),
                    WelsaTro.Constants.EDataType.UserDefinedProjectProperty));
            _V9DataInformation.Add("CProjectNote",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CProjectNote(),
                    WelsaTro.Constants.EDataType.ProjectNote));
            // The FV entries (annotation, position, data and lock) come one after another. Each
            // has its own class and a tag that keeps FV in mixed case as Fv.
            _V9DataInformation.Add("CFVAnnotation",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CFVAnnotation(),
                    WelsaTro.Constants.EDataType.FvAnnotation));
            _V9DataInformation.Add("CFVPosition",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CFVPosition(),
                    WelsaTro.Constants.EDataType.FvPosition));
            _V9DataInformation.Add("CFVData",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CFVData(),
                    WelsaTro.Constants.EDataType.FvData));
            _V9DataInformation.Add("CFVLock",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CFVLock(),
                    WelsaTro.Constants.EDataType.FvLock));
            _V9DataInformation.Add("CGatePresence",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGatePresence(),
                    WelsaTro.Constants.EDataType.GatePresence));
            _V9DataInformation.Add("CStandardMicrophone",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CStandardMicrophone(),
                    WelsaTro.Constants.EDataType.StandardMicrophone));
            _V9DataInformation.Add("COutputRefCustomProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.COutputRefCustomProps(),
                    WelsaTro.Constants.EDataType.OutputRefCustomProps));
            _V9DataInformation.Add("CIDPair",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CIDPair(),
                    WelsaTro.Constants.EDataType.IdPair));
            _V9DataInformation.Add("COutputRefCustomTracker",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.COutputRefCustomTracker(),
                    WelsaTro.Constants.EDataType.OutputRefCustomTracker));
            _V9DataInformation.Add("COutputRefProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.COutputRefProps(),
                    WelsaTro.Constants.EDataType.OutputRefProps));
            _V9DataInformation.Add("COutputRefCpt",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.COutputRefCpt(),
                    WelsaTro.Constants.EDataType.OutputRefCpt));
            _V9DataInformation.Add("CVTablePlink",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVTablePlink(),
                    WelsaTro.Constants.EDataType.VTablePlink));
            // CBFZone is tagged BeamFormingZone. The key uses the short BF form while the tag
            // spells out the words, unlike CBeamFormingMicrophone, which uses the long form in
            // both.
            _V9DataInformation.Add("CBFZone",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CBFZone(),
                    WelsaTro.Constants.EDataType.BeamFormingZone));
            _V9DataInformation.Add("CFeedbackNotch",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CFeedbackNotch(),
                    WelsaTro.Constants.EDataType.FeedbackNotch));
            _V9DataInformation.Add("CDialog20DeviceProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDialog20DeviceProps(),
                    WelsaTro.Constants.EDataType.Dialog20DeviceProps));
            // Like the CCP2GPIOExpanderDeviceProps and CChannelTemplateLibrary entries, this one
            // puts its constructor on a separate line. The Tuple it builds has the same shape as
            // every other entry.
            _V9DataInformation.Add("CCP2USBExpanderDeviceProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(
                    new WelsaTro.CCP2USBExpanderDeviceProps(),
                    WelsaTro.Constants.EDataType.CP2USBExpanderDeviceProps));
            _V9DataInformation.Add("CCP2GPIOExpanderDeviceProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(
                    new WelsaTro.CCP2GPIOExpanderDeviceProps(),
                    WelsaTro.Constants.EDataType.CP2GPIOExpanderDeviceProps));
            _V9DataInformation.Add("CDialogMicrophone",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDialogMicrophone(),
                    WelsaTro.Constants.EDataType.DialogMicrophone));
            _V9DataInformation.Add("CVoipSkypeBase",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVoipSkypeBase(),
                    WelsaTro.Constants.EDataType.VoipSkypeBase));
            _V9DataInformation.Add("CVoipSkypePhone",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVoipSkypePhone(),
                    WelsaTro.Constants.EDataType.VoipSkypePhone));
            _V9DataInformation.Add("CDialog20Transmitter",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDialog20Transmitter(),
                    WelsaTro.Constants.EDataType.Dialog20Transmitter));
            _V9DataInformation.Add("CDialog20RunProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDialog20RunProps(),
                    WelsaTro.Constants.EDataType.Dialog20RunProps));
            // CUsbReceiveExp and CUsbTransmitExp are separate from CUsbReceive and CUsbTransmit,
            // with their own classes and tags. Code that reads the plain USB entries does not pick
            // these up through this table.
            _V9DataInformation.Add("CUsbReceiveExp",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CUsbReceiveExp(),
                    WelsaTro.Constants.EDataType.UsbReceiveExp));
            _V9DataInformation.Add("CUsbTransmitExp",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CUsbTransmitExp(),
                    WelsaTro.Constants.EDataType.UsbTransmitExp));
            _V9DataInformation.Add("CDeviceNetworkInfo",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CDeviceNetworkInfo(),
                    WelsaTro.Constants.EDataType.DeviceNetworkInfo));
            _V9DataInformation.Add("CVoipVlan",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CVoipVlan(),
                    WelsaTro.Constants.EDataType.VoipVlan));
            // The Huddle entries that follow each register their own Huddle class and tag. Among
            // them, CHuddleProcBlock and CHuddleCompressor are separate from CProcBlock and
            // CCompressor.
            _V9DataInformation.Add("CHuddleDeviceProps",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddleDeviceProps(),
                    WelsaTro.Constants.EDataType.HuddleDeviceProps));
            _V9DataInformation.Add("CHuddleAuxReceive",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddleAuxReceive(),
                    WelsaTro.Constants.EDataType.HuddleAuxReceive));
            _V9DataInformation.Add("CHuddleAuxTransmit",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddleAuxTransmit(),
                    WelsaTro.Constants.EDataType.HuddleAuxTransmit));
            _V9DataInformation.Add("CHuddleMicrophone",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddleMicrophone(),
                    WelsaTro.Constants.EDataType.HuddleMicrophone));
            _V9DataInformation.Add("CHuddleOutput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddleOutput(),
                    WelsaTro.Constants.EDataType.HuddleOutput));
            _V9DataInformation.Add("CHuddleLineInput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddleLineInput(),
                    WelsaTro.Constants.EDataType.HuddleLineInput));
            _V9DataInformation.Add("CHuddleSpeakerOutput",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddleSpeakerOutput(),
                    WelsaTro.Constants.EDataType.HuddleSpeakerOutput));
            _V9DataInformation.Add("CBluetoothReceive",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CBluetoothReceive(),
                    WelsaTro.Constants.EDataType.BluetoothReceive));
            _V9DataInformation.Add("CBluetoothTransmit",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CBluetoothTransmit(),
                    WelsaTro.Constants.EDataType.BluetoothTransmit));
            _V9DataInformation.Add("CHuddleProcBlock",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddleProcBlock(),
                    WelsaTro.Constants.EDataType.HuddleProcBlock));
            _V9DataInformation.Add("CHuddleCompressor",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddleCompressor(),
                    WelsaTro.Constants.EDataType.HuddleCompressor));
            _V9DataInformation.Add("CChannelTemplate",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CChannelTemplate(),
                    WelsaTro.Constants.EDataType.ChannelTemplate));
            // CChannelTemplate and CChannelTemplateLibrary are different keys with different
            // classes and tags. The Library suffix is the only difference in all three.
            _V9DataInformation.Add("CChannelTemplateLibrary",
                new Tuple<object, WelsaTro.Constants.EDataType>(
                    new WelsaTro.CChannelTemplateLibrary(),
                    WelsaTro.Constants.EDataType.ChannelTemplateLibrary));
            _V9DataInformation.Add("CGreenRiver",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CGreenRiver(),
                    WelsaTro.Constants.EDataType.GreenRiver));
            _V9DataInformation.Add("CSundance",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CSundance(),
                    WelsaTro.Constants.EDataType.Sundance));
            // The Timp entries that follow are neither numeric nor alphabetical: CTimp128T comes
            // before CRoomModelBase and CTimp128. Nothing in this method depends on their order,
            // because each Add is a separate statement that does not read earlier entries.
            _V9DataInformation.Add("CTimp128T",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128T(),
                    WelsaTro.Constants.EDataType.Timp128T));
            _V9DataInformation.Add("CRoomModelBase",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CRoomModelBase(),
                    WelsaTro.Constants.EDataType.RoomModelBase));
            _V9DataInformation.Add("CTimp128",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128(),
                    WelsaTro.Constants.EDataType.Timp128));
            _V9DataInformation.Add("CTimp128D",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128D(),
                    WelsaTro.Constants.EDataType.Timp128D));
            _V9DataInformation.Add("CTimp128TD",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128TD(),
                    WelsaTro.Constants.EDataType.Timp128TD));
            _V9DataInformation.Add("CTimp128V",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128V(),
                    WelsaTro.Constants.EDataType.Timp128V));
            _V9DataInformation.Add("CTimp128VD",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128VD(),
                    WelsaTro.Constants.EDataType.Timp128VD));
            _V9DataInformation.Add("CTimp120",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp120(),
                    WelsaTro.Constants.EDataType.Timp120));
            _V9DataInformation.Add("CTimp48T",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp48T(),
                    WelsaTro.Constants.EDataType.Timp48T));
            _V9DataInformation.Add("CTimp128SR",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128SR(),
                    WelsaTro.Constants.EDataType.Timp128Sr));
            _V9DataInformation.Add("CTimp128SRD",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128SRD(),
                    WelsaTro.Constants.EDataType.Timp128Srd));
            _V9DataInformation.Add("CTimp48V",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp48V(),
                    WelsaTro.Constants.EDataType.Timp48V));
            // The key, class and tag all carry the same digits (Timp012), so keep the same text in
            // all three places.
            _V9DataInformation.Add("CTimp012",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp012(),
                    WelsaTro.Constants.EDataType.Timp012));
            // CTimp128V2 and CTimp128VD2 sit beside, but are separate from, CTimp128V and
            // CTimp128VD. The trailing 2 appears in the key, the class and the tag alike.
            _V9DataInformation.Add("CTimp128V2",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128V2(),
                    WelsaTro.Constants.EDataType.Timp128V2));
            _V9DataInformation.Add("CTimp128VD2",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128VD2(),
                    WelsaTro.Constants.EDataType.Timp128VD2));
            _V9DataInformation.Add("CTimp128TV",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128TV(),
                    WelsaTro.Constants.EDataType.Timp128TV));
            _V9DataInformation.Add("CTimp128TVD",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp128TVD(),
                    WelsaTro.Constants.EDataType.Timp128TVD));
            _V9DataInformation.Add("CTimp48TV",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp48TV(),
                    WelsaTro.Constants.EDataType.Timp48TV));
            // CHuddle sits between CTimp48TV and CTimp48TVD. Its position has no effect here,
            // because every Add stands on its own.
            _V9DataInformation.Add("CHuddle",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CHuddle(),
                    WelsaTro.Constants.EDataType.Huddle));
            // This is the last Add. A new type can go anywhere in this method, and its key should
            // differ from every key used above.
            _V9DataInformation.Add("CTimp48TVD",
                new Tuple<object, WelsaTro.Constants.EDataType>(new WelsaTro.CTimp48TVD(),
                    WelsaTro.Constants.EDataType.Timp48TVD));

        }
        #endregion
    }
}

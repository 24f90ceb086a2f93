/*
 * Builds the table that links each V3 class name, written as a string, to a new IxteLix object of
 * that class and its IxteLix.Constants.EDataType tag, by adding entries to the _V3DataInformation
 * field of FileConverter. Each key is spelled exactly as the class it creates, without its
 * namespace, so a type name read as text can be matched to an object of that type and to the
 * data-type value that names it. The method writes one debug log line and then makes 105 Add calls
 * in a fixed order. The entries exist only after the method has run.
 */
using System;
using Slf;

namespace FileUpConvert
{
    public partial class FileConverter
    {
        /// <summary>
        /// Takes no input and returns nothing, so its whole effect is the set of entries it adds to
        /// _V3DataInformation. It does not check whether those keys are already present, so calling
        /// it a second time repeats every Add with the same 105 keys.
        /// </summary>
        private void InitV3DataInformation()
        {
            // Both the class and method names come from nameof, so the log text follows a rename.
            // The line is logged at debug level before any entry is added.
            LoggerService.GetLogger().Debug($"[{nameof(FileConverter)}] [{nameof(InitV3DataInformation)}]: Initing data.");

            // Each call pairs the key with two values: a fresh instance of the class named by the
            // key, then the EDataType member for the same kind. The target-typed new builds
            // whatever element type Add expects from those two arguments, in that order. The
            // instance is created once, here, and is not created again on each read. For example,
            // "CFader" yields an IxteLix.CFader object with EDataType.Fader.
            _V3DataInformation.Add("CChannel", new(new IxteLix.CChannel(), IxteLix.Constants.EDataType.Channel));
            _V3DataInformation.Add("CInput", new (new IxteLix.CInput(), IxteLix.Constants.EDataType.Input));
            _V3DataInformation.Add("CAutomaticGainControl", new (new IxteLix.CAutomaticGainControl(), IxteLix.Constants.EDataType.AutomaticGainControl));
            _V3DataInformation.Add("CMicrophone", new (new IxteLix.CMicrophone(), IxteLix.Constants.EDataType.Microphone));
            // COutput and COutputGR further down are two separate keys with their own tags, Output
            // and OutputGR. Neither entry is a variant of the other in this table.
            _V3DataInformation.Add("COutput", new (new IxteLix.COutput(), IxteLix.Constants.EDataType.Output));
            // Receive and transmit get separate keys and separate EDataType members for telco,
            // VoIP and USB. Each direction is resolved on its own, never through a shared entry.
            _V3DataInformation.Add("CTelcoReceive", new (new IxteLix.CTelcoReceive(), IxteLix.Constants.EDataType.TelcoReceive));
            _V3DataInformation.Add("CTelcoTransmit", new (new IxteLix.CTelcoTransmit(), IxteLix.Constants.EDataType.TelcoTransmit));
            _V3DataInformation.Add("CVoipTransmit", new (new IxteLix.CVoipTransmit(), IxteLix.Constants.EDataType.VoipTransmit));
            _V3DataInformation.Add("CUsbTransmit", new (new IxteLix.CUsbTransmit(), IxteLix.Constants.EDataType.UsbTransmit));
            _V3DataInformation.Add("CFilter", new (new IxteLix.CFilter(), IxteLix.Constants.EDataType.Filter));
            _V3DataInformation.Add("CCompressor", new (new IxteLix.CCompressor(), IxteLix.Constants.EDataType.Compressor));
            // The key keeps the lowercase "m" of the class name, but the enum member is spelled
            // SubMix. A lookup built from the enum spelling with a C prefix, "CSubMix", differs
            // from this key in case.
            _V3DataInformation.Add("CSubmix", new (new IxteLix.CSubmix(), IxteLix.Constants.EDataType.SubMix));
            _V3DataInformation.Add("CFader", new (new IxteLix.CFader(), IxteLix.Constants.EDataType.Fader));
            _V3DataInformation.Add("CEthernetValues", new (new IxteLix.CEthernetValues(), IxteLix.Constants.EDataType.EthernetValues));
            _V3DataInformation.Add("CUsbReceive", new (new IxteLix.CUsbReceive(), IxteLix.Constants.EDataType.UsbReceive));
            _V3DataInformation.Add("CVoipReceive", new (new IxteLix.CVoipReceive(), IxteLix.Constants.EDataType.VoipReceive));
            // The VoIP classes use seven keys here: transmit, receive, common, proxy, dial plan,
            // TLS and outbound proxy. Each one carries its own EDataType member.
            _V3DataInformation.Add("CVoipCommon", new (new IxteLix.CVoipCommon(), IxteLix.Constants.EDataType.VoipCommon));
            _V3DataInformation.Add("CVoipProxy", new (new IxteLix.CVoipProxy(), IxteLix.Constants.EDataType.VoipProxy));
            _V3DataInformation.Add("CVoipDialPlan", new (new IxteLix.CVoipDialPlan(), IxteLix.Constants.EDataType.VoipDialPlan));
            _V3DataInformation.Add("CSignalGenerator", new (new IxteLix.CSignalGenerator(), IxteLix.Constants.EDataType.SignalGenerator));
            _V3DataInformation.Add("CAdaptiveVolume", new (new IxteLix.CAdaptiveVolume(), IxteLix.Constants.EDataType.AdaptiveVolume));
            _V3DataInformation.Add("CFeedbackElimination", new (new IxteLix.CFeedbackElimination(), IxteLix.Constants.EDataType.FeedbackElimination));
            _V3DataInformation.Add("CNoiseGate", new (new IxteLix.CNoiseGate(), IxteLix.Constants.EDataType.NoiseGate));
            _V3DataInformation.Add("CSoundMask", new (new IxteLix.CSoundMask(), IxteLix.Constants.EDataType.SoundMask));
            _V3DataInformation.Add("CDelay", new (new IxteLix.CDelay(), IxteLix.Constants.EDataType.Delay));
            _V3DataInformation.Add("CGraphicEqualizer", new (new IxteLix.CGraphicEqualizer(), IxteLix.Constants.EDataType.GraphicEqualizer));
            _V3DataInformation.Add("CLimiter", new (new IxteLix.CLimiter(), IxteLix.Constants.EDataType.Limiter));
            _V3DataInformation.Add("CBeamFormingMicrophone", new (new IxteLix.CBeamFormingMicrophone(), IxteLix.Constants.EDataType.BeamFormingMicrophone));
            _V3DataInformation.Add("CVersion", new (new IxteLix.CVersion(), IxteLix.Constants.EDataType.Version));
            // This is the one key whose tag is not its class name minus the C. CTimedEvent maps to
            // EDataType.Event. The plural CTimedEvents, added later, maps to
            // EDataType.TimedEvents.
            _V3DataInformation.Add("CTimedEvent", new (new IxteLix.CTimedEvent(), IxteLix.Constants.EDataType.Event));
            // CGRDevice and CGreenRiver at the end are distinct keys with distinct tags, GRDevice
            // and GreenRiver.
            _V3DataInformation.Add("CGRDevice", new (new IxteLix.CGRDevice(), IxteLix.Constants.EDataType.GRDevice));
            _V3DataInformation.Add("CGlobalSystem", new (new IxteLix.CGlobalSystem(), IxteLix.Constants.EDataType.GlobalSystem));
            _V3DataInformation.Add("CSNMPSettings", new (new IxteLix.CSNMPSettings(), IxteLix.Constants.EDataType.SNMPSettings));
            _V3DataInformation.Add("CGate", new (new IxteLix.CGate(), IxteLix.Constants.EDataType.Gate));
            _V3DataInformation.Add("CNoiseCancellation", new (new IxteLix.CNoiseCancellation(), IxteLix.Constants.EDataType.NoiseCancellation));
            _V3DataInformation.Add("CVoipTLS", new (new IxteLix.CVoipTLS(), IxteLix.Constants.EDataType.VoipTLS));
            _V3DataInformation.Add("CVoipOutboundProxy", new (new IxteLix.CVoipOutboundProxy(), IxteLix.Constants.EDataType.VoipOutboundProxy));
            // CPowerAmp and CPowerAmpCommon are separate entries, tagged PowerAmp and
            // PowerAmpCommon. A key that begins with another key's text is still its own entry.
            _V3DataInformation.Add("CPowerAmp", new (new IxteLix.CPowerAmp(), IxteLix.Constants.EDataType.PowerAmp));
            _V3DataInformation.Add("CPowerAmpCommon", new (new IxteLix.CPowerAmpCommon(), IxteLix.Constants.EDataType.PowerAmpCommon));
            _V3DataInformation.Add("CGLink", new (new IxteLix.CGLink(), IxteLix.Constants.EDataType.GLink));
            // CGatingGroupProps and CGatingGroup, added further down, are separate entries with
            // the tags GatingGroupProps and GatingGroup.
            _V3DataInformation.Add("CGatingGroupProps", new (new IxteLix.CGatingGroupProps(), IxteLix.Constants.EDataType.GatingGroupProps));
            _V3DataInformation.Add("CVirtualReference", new (new IxteLix.CVirtualReference(), IxteLix.Constants.EDataType.VirtualReference));
            // CGPIOProps and CGPIOPin, added later, get separate objects and separate tags,
            // GPIOProps and GPIOPin.
            _V3DataInformation.Add("CGPIOProps", new (new IxteLix.CGPIOProps(), IxteLix.Constants.EDataType.GPIOProps));
            _V3DataInformation.Add("CCrosspoint", new (new IxteLix.CCrosspoint(), IxteLix.Constants.EDataType.Crosspoint));
            _V3DataInformation.Add("CBasicMicrophone", new (new IxteLix.CBasicMicrophone(), IxteLix.Constants.EDataType.BasicMicrophone));
            // CCommand, CCommandString and CConvMatrixEvtCommand are three independent keys. Each
            // maps to its own class and to the Command, CommandString or ConvMatrixEvtCommand tag.
            _V3DataInformation.Add("CCommand", new (new IxteLix.CCommand(), IxteLix.Constants.EDataType.Command));
            // CAVB and CAVBStream are separate entries, tagged AVB and AVBStream.
            _V3DataInformation.Add("CAVB", new (new IxteLix.CAVB(), IxteLix.Constants.EDataType.AVB));
            _V3DataInformation.Add("CClassDOutput", new (new IxteLix.CClassDOutput(), IxteLix.Constants.EDataType.ClassDOutput));
            _V3DataInformation.Add("CDucker", new (new IxteLix.CDucker(), IxteLix.Constants.EDataType.Ducker));
            _V3DataInformation.Add("CCobraNet", new (new IxteLix.CCobraNet(), IxteLix.Constants.EDataType.CobraNet));
            _V3DataInformation.Add("CAVBStream", new (new IxteLix.CAVBStream(), IxteLix.Constants.EDataType.AVBStream));
            // CVTable and CVTableDevice each hold their own object and tag, VTable and
            // VTableDevice.
            _V3DataInformation.Add("CVTable", new (new IxteLix.CVTable(), IxteLix.Constants.EDataType.VTable));
            _V3DataInformation.Add("CVTableDevice", new (new IxteLix.CVTableDevice(), IxteLix.Constants.EDataType.VTableDevice));
            // CPhoneBookEntry and CPhoneBook are two keys with two tags, PhoneBookEntry and
            // PhoneBook.
            _V3DataInformation.Add("CPhoneBookEntry", new (new IxteLix.CPhoneBookEntry(), IxteLix.Constants.EDataType.PhoneBookEntry));
            _V3DataInformation.Add("CPhoneBook", new (new IxteLix.CPhoneBook(), IxteLix.Constants.EDataType.PhoneBook));
            _V3DataInformation.Add("CLocationID", new (new IxteLix.CLocationID(), IxteLix.Constants.EDataType.LocationID));
            _V3DataInformation.Add("CIDNode", new (new IxteLix.CIDNode(), IxteLix.Constants.EDataType.IDNode));
            _V3DataInformation.Add("CConnection", new (new IxteLix.CConnection(), IxteLix.Constants.EDataType.Connection));
            // The plural key takes the TimedEvents tag, which keeps it apart from the singular
            // CTimedEvent entry above, tagged Event.
            _V3DataInformation.Add("CTimedEvents", new (new IxteLix.CTimedEvents(), IxteLix.Constants.EDataType.TimedEvents));
            _V3DataInformation.Add("CMeter", new (new IxteLix.CMeter(), IxteLix.Constants.EDataType.Meter));
            _V3DataInformation.Add("CPhysicalRoom", new (new IxteLix.CPhysicalRoom(), IxteLix.Constants.EDataType.PhysicalRoom));
            _V3DataInformation.Add("CSubroom", new (new IxteLix.CSubroom(), IxteLix.Constants.EDataType.Subroom));
            _V3DataInformation.Add("CPhysicalComponent", new (new IxteLix.CPhysicalComponent(), IxteLix.Constants.EDataType.PhysicalComponent));
            _V3DataInformation.Add("CDivider", new (new IxteLix.CDivider(), IxteLix.Constants.EDataType.Divider));
            _V3DataInformation.Add("CComponentGroup", new (new IxteLix.CComponentGroup(), IxteLix.Constants.EDataType.ComponentGroup));
            _V3DataInformation.Add("CLogicalComponent", new (new IxteLix.CLogicalComponent(), IxteLix.Constants.EDataType.LogicalComponent));
            _V3DataInformation.Add("CRoomChannel", new (new IxteLix.CRoomChannel(), IxteLix.Constants.EDataType.RoomChannel));
            _V3DataInformation.Add("CDeviceResource", new (new IxteLix.CDeviceResource(), IxteLix.Constants.EDataType.DeviceResource));
            _V3DataInformation.Add("CAudioConfiguration", new (new IxteLix.CAudioConfiguration(), IxteLix.Constants.EDataType.AudioConfiguration));
            _V3DataInformation.Add("CConfig", new (new IxteLix.CConfig(), IxteLix.Constants.EDataType.Config));
            _V3DataInformation.Add("CPreset", new (new IxteLix.CPreset(), IxteLix.Constants.EDataType.Preset));
            _V3DataInformation.Add("CIDList", new (new IxteLix.CIDList(), IxteLix.Constants.EDataType.IDList));
            // The Dante classes have five separate keys: input, output, card info, and the Exp
            // input and output. Each has a matching tag.
            _V3DataInformation.Add("CDanteInput", new (new IxteLix.CDanteInput(), IxteLix.Constants.EDataType.DanteInput));
            // CKernel, CKernelRoomChannel and CSundanceKernel are distinct keys tagged Kernel,
            // KernelRoomChannel and SundanceKernel.
            _V3DataInformation.Add("CKernel", new (new IxteLix.CKernel(), IxteLix.Constants.EDataType.Kernel));
            _V3DataInformation.Add("CConnectorsInUse", new (new IxteLix.CConnectorsInUse(), IxteLix.Constants.EDataType.ConnectorsInUse));
            _V3DataInformation.Add("CDevicePoolResource", new (new IxteLix.CDevicePoolResource(), IxteLix.Constants.EDataType.DevicePoolResource));
            _V3DataInformation.Add("CChannelConnector", new (new IxteLix.CChannelConnector(), IxteLix.Constants.EDataType.ChannelConnector));
            _V3DataInformation.Add("CPLinkDeviceAllocation", new (new IxteLix.CPLinkDeviceAllocation(), IxteLix.Constants.EDataType.PLinkDeviceAllocation));
            _V3DataInformation.Add("CGPIOPin", new (new IxteLix.CGPIOPin(), IxteLix.Constants.EDataType.GPIOPin));
            _V3DataInformation.Add("CKernelRoomChannel", new (new IxteLix.CKernelRoomChannel(), IxteLix.Constants.EDataType.KernelRoomChannel));
            _V3DataInformation.Add("CStackSettings", new (new IxteLix.CStackSettings(), IxteLix.Constants.EDataType.StackSettings));
            _V3DataInformation.Add("CGatingGroup", new (new IxteLix.CGatingGroup(), IxteLix.Constants.EDataType.GatingGroup));
            _V3DataInformation.Add("CEventAction", new (new IxteLix.CEventAction(), IxteLix.Constants.EDataType.EventAction));
            _V3DataInformation.Add("CMacro", new (new IxteLix.CMacro(), IxteLix.Constants.EDataType.Macro));
            _V3DataInformation.Add("CCommandString", new (new IxteLix.CCommandString(), IxteLix.Constants.EDataType.CommandString));
            _V3DataInformation.Add("CController", new (new IxteLix.CController(), IxteLix.Constants.EDataType.Controller));
            // CController and CControllerAllocationObj are separate entries with the tags
            // Controller and ControllerAllocationObj.
            _V3DataInformation.Add("CControllerAllocationObj", new (new IxteLix.CControllerAllocationObj(), IxteLix.Constants.EDataType.ControllerAllocationObj));
            _V3DataInformation.Add("CDeviceCardPair", new (new IxteLix.CDeviceCardPair(), IxteLix.Constants.EDataType.DeviceCardPair));
            _V3DataInformation.Add("COutputGR", new (new IxteLix.COutputGR(), IxteLix.Constants.EDataType.OutputGR));
            _V3DataInformation.Add("CConvergeMatrixEvent", new (new IxteLix.CConvergeMatrixEvent(), IxteLix.Constants.EDataType.ConvergeMatrixEvent));
            _V3DataInformation.Add("CConvMatrixEvtCommand", new (new IxteLix.CConvMatrixEvtCommand(), IxteLix.Constants.EDataType.ConvMatrixEvtCommand));
            _V3DataInformation.Add("CSerialPort", new (new IxteLix.CSerialPort(), IxteLix.Constants.EDataType.SerialPort));
            _V3DataInformation.Add("CDanteCardInfo", new (new IxteLix.CDanteCardInfo(), IxteLix.Constants.EDataType.DanteCardInfo));
            _V3DataInformation.Add("CRedundantDevInfo", new (new IxteLix.CRedundantDevInfo(), IxteLix.Constants.EDataType.RedundantDevInfo));
            _V3DataInformation.Add("CDanteOutput", new (new IxteLix.CDanteOutput(), IxteLix.Constants.EDataType.DanteOutput));
            _V3DataInformation.Add("CSMTP", new (new IxteLix.CSMTP(), IxteLix.Constants.EDataType.SMTP));
            _V3DataInformation.Add("CEQBand", new (new IxteLix.CEQBand(), IxteLix.Constants.EDataType.EQBand));
            // CSundanceKernel and the final CSundance key are separate, tagged SundanceKernel and
            // Sundance.
            _V3DataInformation.Add("CSundanceKernel", new (new IxteLix.CSundanceKernel(), IxteLix.Constants.EDataType.SundanceKernel));
            _V3DataInformation.Add("CAudioPresence", new (new IxteLix.CAudioPresence(), IxteLix.Constants.EDataType.AudioPresence));
            _V3DataInformation.Add("CExpDanteInput", new (new IxteLix.CExpDanteInput(), IxteLix.Constants.EDataType.ExpDanteInput));
            _V3DataInformation.Add("CExpDanteOutput", new (new IxteLix.CExpDanteOutput(), IxteLix.Constants.EDataType.ExpDanteOutput));
            _V3DataInformation.Add("CDevCard", new (new IxteLix.CDevCard(), IxteLix.Constants.EDataType.DevCard));
            _V3DataInformation.Add("CTelvevanLite", new (new IxteLix.CTelvevanLite(), IxteLix.Constants.EDataType.TelvevanLite));
            _V3DataInformation.Add("CGreenRiver", new (new IxteLix.CGreenRiver(), IxteLix.Constants.EDataType.GreenRiver));
            // By this point the method has added 105 entries, one per key above. Every key is
            // unique within this list.
            _V3DataInformation.Add("CSundance", new (new IxteLix.CSundance(), IxteLix.Constants.EDataType.Sundance));
        }
    }
}

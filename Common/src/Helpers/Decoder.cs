/*
 * Decodes protocol commands into typed command objects and wraps them back into CCommand
 * envelopes. The binary entry point reads the payload type from a packet header, picks a command
 * class in a large switch, and lets that class parse the packet through SetPacketData. The XML
 * entry point, ExtractCommand, looks the envelope's CmdID up in the payloadTypes table, creates
 * the class by reflection and parses it with FromXml. ToCCommand fills an envelope with both an
 * XML and a binary form, and FromCCommand reads one back, preferring XML whenever XCmd is set. The
 * switch and the table do not list exactly the same types, so some IDs decode by only one route.
 * The class keeps no mutable state, and its only static field is the read-only type table.
 */
using System;
using System.Collections.Generic;

using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;

using static RmrProtocol_V10.C1Packet;

namespace Common.Helpers
{
    /// <summary>
    /// Every member is static. The switch and the payloadTypes table are the only places where
    /// command IDs are tied to classes.
    /// </summary>
    public static class Decoder
    {
        /// <summary>
        /// Decoder for the Remote protocol.
        /// </summary>
        /// <param name="cmdPacket">Command Packet to decode.</param>
        /// <returns>Tuple of (EPayloadType of the command, command object)</returns>
        public static Tuple<EPayloadType, object> CommandDecoder(SPacket cmdPacket)
        {
            // By definition, a command with no payload
            // is not a valid command.
            if (cmdPacket.Payload.Payload == null)
            {
                // Callers get null for three different reasons: no payload, an unknown payload
                // type, or a payload the command rejects. The return value does not tell these
                // apart.
                return null;
            }

            // Any numeric PayloadType casts without error. Values with no case below fall through
            // to default and yield null.
            EPayloadType pkt_type = (EPayloadType)cmdPacket.Payload.Header.PayloadType;

            // Each branch creates its own local named c inside braces, so the same name can be
            // reused in every case. No branch falls through: each one returns before the next
            // label.
            switch (pkt_type)
            {
                // Every case keeps the same contract: create the command, let SetPacketData parse
                // the packet, and return it paired with its type only if parsing succeeded. A
                // failed parse returns null, never a partly filled object.
                case EPayloadType.SplPayloadSetValue:
                    {
                        // Item1 of the returned tuple is pkt_type, the cast header value, so it
                        // always matches the case label that was taken. Callers can switch on
                        // Item1 and cast Item2 to the class named in that case.
                        CSetValue c = new CSetValue();
                        // SetPacketData gets the whole packet, header included, not just
                        // Payload.Payload. Any length or field checks for the payload happen
                        // inside the command class.
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        // A failed parse gives the same null as an unknown type. FromCCommand, for
                        // example, turns this into a null result.
                        return null;
                    }
                case EPayloadType.SplPayloadGetValue:
                    {
                        // Both the get and set value commands are also registered in payloadTypes,
                        // so XML envelopes with these IDs build the same classes.
                        CGetValue c = new CGetValue();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadConnect:
                    {
                        // Connect, disconnect and discovery map to the same classes here and in
                        // the XML table.
                        CConnect c = new CConnect();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadDisconnect:
                    {
                        CDisconnect c = new CDisconnect();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadDiscovery:
                    {
                        CDiscovery c = new CDiscovery();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadFirmwareUpgradeStatus:
                    {
                        // The status command and the upgrade command below use separate IDs and
                        // separate classes.
                        CFirmwareUpgradeStatus c = new CFirmwareUpgradeStatus();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadFirmwareUpgrade:
                    {
                        // The ID SplPayloadFirmwareUpgrade builds a CFirmwareUpdate. The XML table
                        // pairs the same ID with the same class, so both routes agree.
                        CFirmwareUpdate c = new CFirmwareUpdate();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadGetLiveValues:
                    {
                        // Live-value, log and system-file reads each have their own class. The get
                        // and set system-file commands are distinct types with distinct IDs.
                        CGetLiveValues c = new CGetLiveValues();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadGetLog:
                    {
                        CGetLog c = new CGetLog();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadGetSystemFile:
                    {
                        CGetSystemFileCmd c = new CGetSystemFileCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadGpioOutputPinUpdate:
                    {
                        CGpioOutputPinUpdate c = new CGpioOutputPinUpdate();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadMacroDelay:
                    {
                        // This is the older delay command. sl_PayloadMacroDelaySec further down
                        // builds a separate class, CMacroDelaySec, so the two IDs are never
                        // interchangeable.
                        CMacroDelay c = new CMacroDelay();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadMatrix:
                    {
                        // Matrix and meter commands use the classes with the Cmd suffix, the same
                        // ones listed in payloadTypes.
                        CMatrixCmd c = new CMatrixCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadMeter:
                    {
                        CMeterCmd c = new CMeterCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadRun:
                    {
                        CRunCommand c = new CRunCommand();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadSetSystemFile:
                    {
                        CSetSystemFileCmd c = new CSetSystemFileCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadSystemDefault:
                    {
                        CSystemDefault c = new CSystemDefault();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadSystemReset:
                    {
                        CSystemReset c = new CSystemReset();
                        // Name is preset to "*" before parsing, so the decoded command keeps "*"
                        // unless SetPacketData assigns another name.
                        c.Name = "*";

                        // On the XML route, ExtractCommand creates CSystemReset through Activator
                        // and never presets Name. The two decoders can therefore start parsing
                        // from different Name values.
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadSystemShutdown:
                    {
                        CSystemShutdown c = new CSystemShutdown();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadVersion:
                    {
                        CVersionCmd c = new CVersionCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadVTable:
                    {
                        CVTableCmd c = new CVTableCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadHeartBeat:
                    {
                        // Trace: a packet whose header PayloadType equals SplPayloadHeartBeat
                        // lands here. If its payload is not null and parsing succeeds, the result
                        // is the tuple (SplPayloadHeartBeat, CHeartBeat).
                        CHeartBeat c = new CHeartBeat();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadDeleteFiles:
                    {
                        CDeleteFiles c = new CDeleteFiles();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadTransferFile:
                    {
                        // File transfer and file deletion have separate classes.
                        // SplPayloadTransferVoipCerts has no case in this switch.
                        CTransferFile c = new CTransferFile();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.SplPayloadDanteGlobalPortCmd:
                    {
                        CDanteGlobalPortCmd c = new CDanteGlobalPortCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                // The commands from here on use IDs with the sl_ prefix. They decode exactly like
                // the Spl ones, apart from the PresetName trimming in the partition case.
                case EPayloadType.sl_PayloadClearMatrix:
                    {
                        CClearMatrix c = new CClearMatrix();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.sl_PayloadPassFilter:
                    {
                        // The filter commands (pass, PEQ, shelving, crossover, horn, notch) each
                        // map to their own class. sl_PayloadClearFilter, further down, is a
                        // separate command with its own class.
                        CPassFilterCmd c = new CPassFilterCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadPeqFilter:
                    {
                        CPeqFilterCmd c = new CPeqFilterCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadShelvingFilter:
                    {
                        CShelvingFilterCmd c = new CShelvingFilterCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadCrossoverFilter:
                    {
                        CCrossoverFilterCmd c = new CCrossoverFilterCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadHornFilter:
                    {
                        CHornFilterCmd c = new CHornFilterCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadNotchFilter:
                    {
                        CNotchFilterCmd c = new CNotchFilterCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.SplPayloadFileContainer:
                    {
                        // The file container case follows the same create, parse and return
                        // pattern as the rest.
                        CFileContainer c = new CFileContainer();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.sl_PayloadClearFilter:
                    {
                        CClearFilter c = new CClearFilter();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.sl_PayloadStackDateTime:
                    {
                        CStackDateTimeCmd c = new CStackDateTimeCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.sl_PayloadAudioPresence:
                    {
                        CAudioPresenceCmd c = new CAudioPresenceCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }

                case EPayloadType.sl_PayloadIdentify:
                    {
                        CIdentify c = new CIdentify();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }
                        
                        return null;
                    }

                case EPayloadType.sl_PayloadPartitionChange:
                    {
                        // ExtractCommand creates CPartitionPresetChange without this "_Run"
                        // trimming. A name decoded from XML keeps any "_Run" suffix that the
                        // binary route would cut off.
                        CPartitionPresetChange c = new CPartitionPresetChange();
                        if (c.SetPacketData(cmdPacket))
                        {
                            // The preset name is cut at the first "_Run", which drops the marker
                            // and everything after it. For example, "Hall_Run2" becomes "Hall" and
                            // "A_Run_Run" becomes "A". Names without the marker pass through
                            // unchanged. Trimming happens only after SetPacketData succeeds, so a
                            // failed parse never reaches it.
                            int tempIndex = c.PresetName.IndexOf("_Run");
                            if (tempIndex != -1)
                            {
                                c.PresetName = c.PresetName.Substring(0, tempIndex);
                            }
                            // By this point PresetName has been trimmed, or left as it was when no
                            // "_Run" marker was found.
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }
   
                        return null;
                    }

                case EPayloadType.sl_PayloadSystemChecks:
                    {
                        CSystemChecks c = new CSystemChecks();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadDividerStateChange:
                    {
                        CDividerStateChange c = new CDividerStateChange();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadGatePresence:
                    {
                        CGatePresenceCmd c = new CGatePresenceCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadSignalGenerator:
                    {
                        CSignalGeneratorCmd c = new CSignalGeneratorCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadStackChanged:
                    {
                        CStackChanged c = new CStackChanged();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadFeedbackControl:
                    {
                        CFeedbackControl c = new CFeedbackControl();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadIPAddressChanged:
                    {
                        CIPAddressChanged c = new CIPAddressChanged();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadRFScan:
                    {
                        CRFScanCmd c = new CRFScanCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadGetStackNetworkInfo:
                    {
                        CGetStackNetworkInfo c = new CGetStackNetworkInfo();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadCommitChanges:
                    {
                        CCommitChangesCmd c = new CCommitChangesCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadMacroDelaySec:
                    {
                        CMacroDelaySec c = new CMacroDelaySec();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadSetRelativeValue:
                    {
                        CSetRelativeValue c = new CSetRelativeValue();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadGatingGroupMembership:
                    {
                        CGatingGroupMembership c = new CGatingGroupMembership();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadRamp:
                    {
                        CRamp c = new CRamp();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.sl_PayloadManualCameraCmd:
                    {
                        // sl_PayloadManualCameraCmd has no entry in payloadTypes. This command
                        // decodes only from packets, and ExtractCommand returns null for its ID.
                        CManualCameraCmd c = new CManualCameraCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                case EPayloadType.CommunicationTestCmd:
                    {
                        // CommunicationTestCmd also has no payloadTypes entry, so like the camera
                        // command it can be decoded only through this switch.
                        CCommunicationTestCmd c = new CCommunicationTestCmd();
                        if (c.SetPacketData(cmdPacket))
                        {
                            return new Tuple<EPayloadType, object>(pkt_type, c);
                        }

                        return null;
                    }
                // This branch catches any ID without a case, including
                // SplPayloadTransferVoipCerts, which the XML table does list. A packet carrying
                // that type always decodes to null here.
                default:
                    {
                        return null;
                    }
            };
        }

        /// <summary>
        /// Decoder for the Utility protocol.
        /// </summary>
        /// <param name="cmdEnvelope">CComand to decode.</param>
        /// <returns>Tuple of (EPayloadType of the command, command object)</returns>
        public static Tuple<EPayloadType, object> CommandDecoder(CCommand cmdEnvelope)
        {
            // ByteArrayToPacket reads from this offset, so decoding always starts at the first
            // byte of Cmd.
            uint position = 0;

            // An empty byte array yields null without any attempt to parse.
            if (cmdEnvelope.Cmd.Length > 0)
            {
                // The call goes to the SPacket overload above. ByteArrayToPacket takes position by
                // ref, and its value after the call is never read. Unlike FromCCommand, this
                // overload checks the array's own length, not CmdLength.
                return CommandDecoder(C1Packet.ByteArrayToPacket(cmdEnvelope.Cmd, ref position));
            }

            // Null also comes back from the inner call for a missing payload, an unknown type or a
            // failed parse, so callers cannot tell an empty array apart from those cases.
            return null;
        }

        /// <summary>
        /// Maps a command ID to the class that ExtractCommand creates for the XML path. Every type
        /// listed needs a public parameterless constructor for Activator.CreateInstance and must
        /// implement IRCommand; otherwise ExtractCommand returns null for that ID. Each key may
        /// appear only once. A duplicate makes the collection initializer throw when Decoder is
        /// first used, and that failure then hits every member of the class. This table and the
        /// switch in the binary CommandDecoder are separate, so a command has to be added to both
        /// to decode from XML and from packets.
        /// </summary>
        private static readonly Dictionary<EPayloadType, Type> payloadTypes = new Dictionary<EPayloadType, Type>()
        {
            {  EPayloadType.SplPayloadDiscovery,                typeof(CDiscovery) },
            {  EPayloadType.SplPayloadDisconnect,               typeof(CDisconnect) },
            {  EPayloadType.SplPayloadConnect,                  typeof(CConnect) },
            {  EPayloadType.SplPayloadFirmwareUpgrade,          typeof(CFirmwareUpdate) },
            {  EPayloadType.SplPayloadFirmwareUpgradeStatus,    typeof(CFirmwareUpgradeStatus) },
            {  EPayloadType.SplPayloadSystemReset,              typeof(CSystemReset) },
            {  EPayloadType.SplPayloadMeter,                    typeof(CMeterCmd) },
            {  EPayloadType.SplPayloadGetValue,                 typeof(CGetValue) },
            {  EPayloadType.SplPayloadSetValue,                 typeof(CSetValue) },
            {  EPayloadType.SplPayloadGetLog,                   typeof(CGetLog) },
            {  EPayloadType.SplPayloadGetSystemFile,            typeof(CGetSystemFileCmd) },
            {  EPayloadType.SplPayloadSetSystemFile,            typeof(CSetSystemFileCmd) },
            {  EPayloadType.SplPayloadVTable,                   typeof(CVTableCmd) },
            {  EPayloadType.SplPayloadSystemShutdown,           typeof(CSystemShutdown) },
            {  EPayloadType.SplPayloadSystemDefault,            typeof(CSystemDefault) },
            {  EPayloadType.SplPayloadMatrix,                   typeof(CMatrixCmd) },
            {  EPayloadType.SplPayloadVersion,                  typeof(CVersionCmd) },
            {  EPayloadType.SplPayloadMacroDelay,               typeof(CMacroDelay) },
            {  EPayloadType.SplPayloadGetLiveValues,            typeof(CGetLiveValues) },
            {  EPayloadType.SplPayloadGpioOutputPinUpdate,      typeof(CGpioOutputPinUpdate) },
            {  EPayloadType.SplPayloadRun,                      typeof(CRunCommand) },
            {  EPayloadType.SplPayloadDanteGlobalPortCmd,       typeof(CDanteGlobalPortCmd) },
            {  EPayloadType.SplPayloadDeleteFiles,              typeof(CDeleteFiles) },
            {  EPayloadType.sl_PayloadClearMatrix,              typeof(CClearMatrix) },
            {  EPayloadType.SplPayloadTransferFile,             typeof(CTransferFile) },
            {  EPayloadType.SplPayloadHeartBeat,                typeof(CHeartBeat) },
            {  EPayloadType.SplPayloadFileContainer,            typeof(CFileContainer) },
            {  EPayloadType.sl_PayloadPassFilter,               typeof(CPassFilterCmd) },
            {  EPayloadType.sl_PayloadShelvingFilter,           typeof(CShelvingFilterCmd) },
            {  EPayloadType.sl_PayloadPeqFilter,                typeof(CPeqFilterCmd) },
            {  EPayloadType.sl_PayloadHornFilter,               typeof(CHornFilterCmd) },
            {  EPayloadType.sl_PayloadCrossoverFilter,          typeof(CCrossoverFilterCmd) },
            {  EPayloadType.sl_PayloadNotchFilter,              typeof(CNotchFilterCmd) },
            {  EPayloadType.sl_PayloadClearFilter,              typeof(CClearFilter) },
            {  EPayloadType.sl_PayloadStackDateTime,            typeof(CStackDateTimeCmd) },
            {  EPayloadType.sl_PayloadAudioPresence,            typeof(CAudioPresenceCmd) },
            {  EPayloadType.sl_PayloadGatePresence,             typeof(CGatePresenceCmd) },
            {  EPayloadType.sl_PayloadIdentify,                 typeof(CIdentify) },
            {  EPayloadType.sl_PayloadSystemChecks,             typeof(CSystemChecks) },
            {  EPayloadType.sl_PayloadSignalGenerator,          typeof(CSignalGeneratorCmd) },
            {  EPayloadType.sl_PayloadDividerStateChange,       typeof(CDividerStateChange) },
            {  EPayloadType.sl_PayloadPartitionChange,          typeof(CPartitionPresetChange) },
            {  EPayloadType.sl_PayloadStackChanged,             typeof(CStackChanged) },
            {  EPayloadType.sl_PayloadFeedbackControl,          typeof(CFeedbackControl) },
            {  EPayloadType.sl_PayloadIPAddressChanged,         typeof(CIPAddressChanged) },
            {  EPayloadType.sl_PayloadSetRelativeValue,         typeof(CSetRelativeValue) },
            {  EPayloadType.sl_PayloadRamp,                     typeof(CRamp) },
            {  EPayloadType.sl_PayloadRFScan,                   typeof(CRFScanCmd) },
            {  EPayloadType.sl_PayloadGetStackNetworkInfo,      typeof(CGetStackNetworkInfo) },
            {  EPayloadType.sl_PayloadCommitChanges,            typeof(CCommitChangesCmd) },
            {  EPayloadType.sl_PayloadMacroDelaySec,            typeof(CMacroDelaySec) },
            {  EPayloadType.sl_PayloadGatingGroupMembership,    typeof(CGatingGroupMembership) },
            {  EPayloadType.SplPayloadTransferVoipCerts,        typeof(CTransferVoipCerts) }
        };

        /// <summary>
        /// Extrace the CCommand from the XML envelope.
        /// </summary>
        /// <param name="xmlCmd">XML Envelope.</param>
        /// <returns>CCommand if first element is valid.</returns>
        private static IRCommand ExtractCommand(CCommand xmlCmd)
        {
            // CmdID is cast straight to EPayloadType. An ID with no entry is turned away here
            // instead of reaching the indexer below, which would throw KeyNotFoundException.
            if (!payloadTypes.ContainsKey((EPayloadType)xmlCmd.CmdID))
            {
                // This covers the IDs that only the binary switch handles, such as
                // CommunicationTestCmd and sl_PayloadManualCameraCmd.
                return null;
            }

            // The indexer is reached only after ContainsKey succeeded, so the lookup cannot miss
            // at this point.
            Type payloadType = payloadTypes[(EPayloadType)xmlCmd.CmdID];
            if (null != payloadType)
            {
                // Only the first child node is handed to FromXml. If that node is text or a
                // comment rather than an element, or there are no children, xElement is null.
                System.Xml.Linq.XElement xElement = xmlCmd.XCmd.FirstNode as System.Xml.Linq.XElement;
                // The as cast yields null instead of throwing when the created type does not
                // implement IRCommand, and the check below turns that into a null return.
                IRCommand cmdObj = Activator.CreateInstance(payloadType) as IRCommand;
                // For an ID such as SplPayloadConnect, payloadType is typeof(CConnect). A fresh
                // CConnect is created, and this check passes if it implements IRCommand.
                if (null != cmdObj)
                {
                    // FromXml gets xElement, which may be null as described above. The outcome
                    // then depends on how that class handles a null root. Only its optional
                    // parameters are left at their defaults.
                    if (cmdObj.FromXml(xElement))
                    {
                        // The object is returned as it stands after FromXml, with no further
                        // changes such as the SystemReset Name preset or the PresetName trimming
                        // done by the binary route.
                        return cmdObj;
                    }
                }
            }

            // A false from FromXml and a type that is not an IRCommand both end here with the same
            // null.
            return null;
        }

        /// <summary>
        /// An IRCommand whose every conversion reports failure: both XML methods return false and
        /// the packet is freshly constructed.
        /// </summary>
        internal class NullReturn : IRCommand
        {
            /// <summary>
            /// The empty public constructor is enough for Activator.CreateInstance, the same
            /// requirement that applies to the classes in payloadTypes.
            /// </summary>
            public NullReturn()
            {

            }

            public EPayloadType PayloadType
            {
                get
                {
                    // The reported type is fixed, whatever the instance holds.
                    return EPayloadType.SplPayloadTransferVoipCerts;
                }
            }

            public bool FromXml(System.Xml.Linq.XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
            {
                // FromXml always reports failure and reads none of its arguments.
                return false;
            }

            public C1Packet.SPacket GetPacketData()
            {
                // GetPacketData returns a newly constructed SPacket on each call. Its contents are
                // whatever SPacket's constructor sets.
                return new SPacket();
            }

            /// <summary>
            /// The only member that stores state. It is a plain auto-property, and no other member
            /// of NullReturn reads it.
            /// </summary>
            public bool SuccessStatus { get; set; }

            public bool ToXml(ref System.Xml.Linq.XElement rootNode, string name = "", uint index = 0)
            {
                // ToXml leaves rootNode untouched and reports failure.
                return false;
            }
        }

        /// <summary>
        /// Wraps a command in a CCommand envelope holding both its XML and binary forms.
        /// </summary>
        /// <param name="binCmd"> Command to wrap.</param>
        /// <returns> CCommand holding the command.</returns>
        public static CCommand ToCCommand(IRCommand binCmd)
        {
            // ToXml fills this fresh "command" element, which is stored as XCmd unchanged. Because
            // XCmd is then set, FromCCommand takes the XML path for this envelope.
            System.Xml.Linq.XElement cmd = new System.Xml.Linq.XElement("command");
            // CmdID carries the payload type as its ushort value. ExtractCommand casts it back to
            // EPayloadType to choose the class.
            CCommand c_cmd = new CCommand { CmdID = (ushort)binCmd.PayloadType };
            // cmd is passed by ref, so ToXml may also replace the element. XCmd gets whatever cmd
            // refers to after the call, and the bool that ToXml returns is not examined.
            binCmd.ToXml(ref cmd);

            // From here on the envelope counts as XML for FromCCommand, whatever the binary form
            // below contains.
            c_cmd.XCmd = cmd;

            // Both forms are stored, so either decoder can read the envelope. CmdLength always
            // equals the length of Cmd here.
            byte[] packetData = C1Packet.PacketToByteArray(binCmd.GetPacketData());
            // Array lengths are non-negative ints, so the cast to uint keeps the value. A 12-byte
            // packet gives CmdLength 12.
            c_cmd.CmdLength = (uint)packetData.Length;
            // Cmd holds the serialized packet. CommandDecoder(CCommand) and the binary branch of
            // FromCCommand both parse it from offset 0.
            c_cmd.Cmd = packetData;

            // Round trip: a CSetValue wrapped here gets CmdID equal to (ushort)SplPayloadSetValue.
            // FromCCommand then sees XCmd, and ExtractCommand maps that ID back to CSetValue.
            return c_cmd;
        }

        /// <summary>
        /// Extracts the command from a CCommand envelope, from its XML form if present, else from its binary form.
        /// </summary>
        /// <param name="cmd">Envelope to read.</param>
        /// <returns>The command, or null if it cannot be decoded.</returns>
        public static IRCommand FromCCommand(CCommand cmd)
        {
            // When XCmd is set, the binary form in Cmd is never consulted, even if XML decoding
            // fails. Binary decoding runs only for envelopes that carry no XML at all.
            if (cmd.XCmd != null)
            {
                // ExtractCommand returns null for IDs missing from payloadTypes, and this method
                // then returns null too, even when Cmd holds a packet the switch could decode.
                IRCommand xmlResult = ExtractCommand(cmd);
                // A non-null result has already passed one FromXml call, on the first child
                // element only.
                if (xmlResult != null)
                {
                    // The envelope is read twice before it is returned. ExtractCommand feeds only
                    // its first child element to FromXml, and this call feeds the whole envelope
                    // to the same object. The command comes back only when both reads succeed. If
                    // either fails, the result is null.
                    if (xmlResult.FromXml(cmd.XCmd))
                    {
                        // The object returned has been filled by two FromXml calls on the same
                        // instance, first with the child element and then with the whole envelope.
                        return xmlResult;
                    }
                }
            }
            else
            {
                // The binary path needs both a non-null array and a positive CmdLength. An
                // envelope whose CmdLength is 0 counts as empty even if Cmd holds bytes.
                if (cmd.Cmd != null && cmd.CmdLength > 0)
                {
                    // Each call starts parsing at the first byte, like the other overload.
                    uint position = 0;
                    // This calls the SPacket overload directly rather than
                    // CommandDecoder(CCommand), so the guard above on CmdLength replaces that
                    // overload's check on the array length.
                    Tuple<EPayloadType, object> result = CommandDecoder(C1Packet.ByteArrayToPacket(cmd.Cmd, ref position));
                    // result is null for a missing payload, an unknown type such as
                    // SplPayloadTransferVoipCerts, or a failed SetPacketData. Any of these falls
                    // through to the null at the end.
                    if (result != null && result.Item2 != null)
                    {
                        // The as cast returns null if the decoded object does not implement
                        // IRCommand.
                        return result.Item2 as IRCommand;
                    }
                }
            }

            // Reached after any failed XML read, any failed binary decode, or an envelope with no
            // XML and an empty or zero-length binary form.
            return null;
        }

    }
}

/*
 * Converts commands in both directions between the RmrProtocol_V10 object model and EvveTor
 * packets. Each GetEPAFor method casts the incoming IRCommand to one concrete type and fills a
 * matching EvveTor command through E2RCommon.CopyRoomRCmdToEPACmd. It then serializes that command
 * with GetEPACommandPayload, wraps the string in a CommPacketStructure with a payload type, packet
 * type and Status 1, and appends the GetDataStream bytes to the caller's list. Each GetSPacketFor
 * method runs the reverse and sets SuccessStatus from packet.Status == 1. Every method except
 * GetSPacketForDEFAULTCmd catches exceptions, reports them at Fatal level and returns false.
 */
namespace ObroNia
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// This class is responsible for converting EPATimp commands to roomr commands, and vice versa
    /// </summary>
    public partial class CommandConverter
    {
        #region Operations

        /// <summary>
        /// Get the Timp equivalence of the parameter packet
        /// </summary>
        /// <param name="irobj">The packet to be converted</param>
        /// <param name="epaPacket">The resulted EPATimp packet</param>
        /// <returns>True if the conversion was successful; otherwise, false.</returns>        
        private bool GetEPAForPeqFilterCmd(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Success means only that no exception was raised: result starts true and just the
            // catch sets it false. A true return therefore means exactly one packet was appended
            // to epaPacket, since the Add is the last step of the try block.
            bool result = true;
            try
            {
                string data = string.Empty;
                // The as-cast yields null when irobj is a different command type rather than
                // throwing; any exception that follows from that null is caught below and becomes
                // a false return.
                RmrProtocol_V10.CPeqFilterCmd iCmd = irobj as RmrProtocol_V10.CPeqFilterCmd;

                EvveTor.CFILTERCmd epaCmd = new EvveTor.CFILTERCmd();
                // This copy overload also receives this.Kernel, unlike the overloads used further
                // down for the file, clock, version and reset commands. The EvveTor command must
                // be filled before the next step reads its payload, or the serialized string would
                // not reflect the source command.
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, this.Kernel);

                // GetEPACommandPayload writes the serialized command into data by ref, and that
                // string becomes the packet's PayloadData.
                epaCmd.GetEPACommandPayload(ref data);
                // Every packet built here is marked as a command with Status 1; the reverse
                // converters further down read Status == 1 as success.
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.FILTER,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptCommand,
                    PayloadData = data,
                    Status = 1,
                };

                // The caller's list is only appended to, never cleared, so packets from earlier
                // conversions stay in front of this one and the caller controls the list's
                // lifetime.
                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                // The exception message is forwarded under a fixed method tag at Fatal level. No
                // packet is in the list for this call in that case, because nothing is added
                // before the final Add.
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Get the Timp equivalence of the parameter packet
        /// </summary>
        /// <param name="irobj">The packet to be converted</param>
        /// <param name="epaPacket">The resulted EPATimp packet</param>
        /// <returns>True if the conversion was successful; otherwise, false.</returns>
        private bool GetEPAForRamp(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Follows the same cast, copy, serialize and wrap sequence as GetEPAForPeqFilterCmd
            // and produces one RAMP command packet; result turns false only in the catch.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CRamp iCmd = irobj as RmrProtocol_V10.CRamp;

                // CRAMPCmd is filled with the Kernel-aware copy overload, as for the filter
                // commands.
                EvveTor.CRAMPCmd epaCmd = new EvveTor.CRAMPCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, this.Kernel);

                epaCmd.GetEPACommandPayload(ref data);
                // PacketType is ptCommand here, as for FILTER, RFSCAN, EPR and DNLOAD. The check,
                // default, reset, shutdown and version packets further down are marked ptResponse
                // instead.
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.RAMP,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptCommand,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts IRobj packet to Timp packet
        /// </summary>
        /// <param name="irobj">The IRobj packet</param>
        /// <param name="epaPacket">The Timp packet</param>
        /// <returns>True if the conversion was successful; otherwise, False.</returns>        
        private bool GetEPAForRFScanCmd(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Produces one RFSCAN command packet from a CRFScanCmd through the same pipeline as
            // the filter and ramp converters.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CRFScanCmd iCmd = irobj as RmrProtocol_V10.CRFScanCmd;

                EvveTor.CRFSCANCmd epaCmd = new EvveTor.CRFSCANCmd();
                // Kernel-aware copy overload, so the copy step has this.Kernel available as well
                // as the source command.
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, this.Kernel);

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.RFSCAN,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptCommand,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts IRobj packet to Timp packet
        /// </summary>
        /// <param name="irobj">The IRobj packet</param>
        /// <param name="epaPacket">The Timp packet</param>
        /// <returns>True if the conversion was successful; otherwise, False.</returns>
        private bool GetEPAForRunCommand(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Unlike the single-type converters, this one picks the EvveTor command from the
            // numeric CommandType of the CRunCommand. Only values 0, 1, 2 and 4 produce a packet,
            // and each of those produces exactly one.
            bool result = true;
            try
            {
                string data = string.Empty;
                // If irobj is not a CRunCommand this is null, and reading iCmd.CommandType on the
                // next line throws; the catch at the end turns that into a false result.
                RmrProtocol_V10.CRunCommand iCmd = irobj as RmrProtocol_V10.CRunCommand;

                // The value is compared as a plain int, so the case labels are raw numbers. For
                // example, CommandType 4 takes the EBUS branch and 3 falls to default. The order
                // of the cases does not matter, since each one ends in break.
                switch ((int)iCmd.CommandType)
                {
                    // Value 0 yields an MCCF packet marked ptResponse, with the message copied as
                    // is and no length recomputation, unlike value 2.
                    case 0:
                        // Each case declares differently named packet and command variables,
                        // because all case sections share the switch block's scope in C#, where
                        // repeated names would not compile.
                        CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel);
                        EvveTor.CMCCFCmd epaCmd = new EvveTor.CMCCFCmd();
                        // All four branches use the copy overload without Kernel, unlike most of
                        // the single-type converters.
                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                        epaCmd.GetEPACommandPayload(ref data);

                        packet.CommandType = (uint)EvveTor.Constants.EPayloadType.MCCF;
                        packet.PacketType = (uint)CommPacketStructure.EPacketType.ptResponse;
                        packet.PayloadData = data;
                        packet.Status = 1;
                        epaPacket.Add(packet.GetDataStream());

                        break;
                    // Value 1 yields a ROOM packet. PacketType is never assigned, so it keeps
                    // whatever value the CommPacketStructure constructor gives it; the same holds
                    // for the EBUS and value-2 MCCF packets.
                    case 1:
                        CommPacketStructure roomPacket = new CommPacketStructure(E2RCommon, this.Kernel);
                        EvveTor.CROOMCmd roomCmd = new EvveTor.CROOMCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref roomCmd);

                        roomCmd.GetEPACommandPayload(ref data);

                        roomPacket.CommandType = (uint)EvveTor.Constants.EPayloadType.ROOM;
                        roomPacket.PayloadData = data;
                        roomPacket.Status = 1;
                        epaPacket.Add(roomPacket.GetDataStream());

                        break;
                    // Value 4 yields an EBUS packet from a CEBUSSATUCmd filled from the same
                    // CRunCommand; as with ROOM, only CommandType, payload and status are set.
                    case 4:
                        CommPacketStructure ebusPacket = new CommPacketStructure(E2RCommon, this.Kernel);
                        EvveTor.CEBUSSATUCmd ebusCmd = new EvveTor.CEBUSSATUCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref ebusCmd);

                        ebusCmd.GetEPACommandPayload(ref data);

                        ebusPacket.CommandType = (uint)EvveTor.Constants.EPayloadType.EBUS;
                        ebusPacket.PayloadData = data;
                        ebusPacket.Status = 1;
                        epaPacket.Add(ebusPacket.GetDataStream());
                        break;
                    // Value 2 also yields an MCCF packet, but unlike value 0 it leaves PacketType
                    // unset and recomputes the message length field.
                    case 2:
                        CommPacketStructure mccfPacket = new CommPacketStructure(E2RCommon, this.Kernel);
                        EvveTor.CMCCFCmd mccfCmd = new EvveTor.CMCCFCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref mccfCmd);
                        // MCCF_MSGL is derived from the copied MCCF_MSG length through
                        // AdjustStringLength. It must be set before GetEPACommandPayload runs,
                        // otherwise the serialized payload would carry the length field as the
                        // copy left it.
                        mccfCmd.MCCF.MCCF_MSGL = E2RCommon.AdjustStringLength(mccfCmd.MCCF.MCCF_MSG.Length);

                        mccfCmd.GetEPACommandPayload(ref data);

                        mccfPacket.CommandType = (uint)EvveTor.Constants.EPayloadType.MCCF;
                        mccfPacket.PayloadData = data;
                        mccfPacket.Status = 1;
                        epaPacket.Add(mccfPacket.GetDataStream());
                        break;
                    // Any other value is reported at Fatal level and no packet is appended. The
                    // message renders the value through EPayloadType.ToString, which shows a
                    // member name when the number matches an EPayloadType member and the bare
                    // number otherwise.
                    default:
                        E2RCommon.ThrowNotImplementedException(
                            "GetEPAForRunCommand",
                            EPPT2RoomRCommon.MyFormat(
                                "Command Type {0} not implemented",
                                ((EvveTor.Constants.EPayloadType)iCmd.CommandType).ToString()),
                            Slf.LogLevel.Fatal);
                        // result is set false here because an unmatched value raises no exception
                        // of its own inside the switch, so the catch would not do it.
                        result = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions raised anywhere in the switch, including from the as-cast null, land
                // here with the method's own tag.
                E2RCommon.ThrowNotImplementedException("GetEPAForRunCommand", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts IRobj packet to Timp packet
        /// </summary>
        /// <param name="irobj">The IRobj packet</param>
        /// <param name="epaPacket">The Timp packet</param>
        /// <returns>True if the conversion was successful; otherwise, False.</returns>
        private bool GetEPAForSetRelativeValue(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Produces one EPR command packet from a CSetRelativeValue. Unlike the other
            // single-packet converters, it refuses to append a packet whose payload is empty.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CSetRelativeValue iCmd = irobj as RmrProtocol_V10.CSetRelativeValue;

                EvveTor.CEPRCmd epaCmd = new EvveTor.CEPRCmd();
                // Kernel-aware copy overload, as for the filter, ramp and scan commands.
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, this.Kernel);

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.EPR,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptCommand,
                    PayloadData = data,
                    Status = 1,
                };

                // Only a payload different from string.Empty is appended. An empty one is reported
                // under the GetEPAForSetValue tag and makes the method return false with the list
                // unchanged, even though the packet object was already built.
                if (data != string.Empty)
                {
                    epaPacket.Add(packet.GetDataStream());
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", "Set value payload is empty", Slf.LogLevel.Fatal);
                    result = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts IRobj packet to Timp packet
        /// </summary>
        /// <param name="irobj">The IRobj packet</param>
        /// <param name="epaPacket">The Timp packet</param>
        /// <returns>True if the conversion was successful; otherwise, False.</returns>
        private bool GetEPAForSetSystemFile(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Produces one DNLOAD command packet from a CSetSystemFileCmd, using the copy overload
            // without Kernel.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CSetSystemFileCmd iCmd = irobj as RmrProtocol_V10.CSetSystemFileCmd;

                // GetEPAForCommitProjectFile and the FTP to-device branch of GetEPAForTransferFile
                // also build CDNLOADCmd, so all three reach the device as DNLOAD. What differs is
                // how the copy overload for each source type fills the command.
                EvveTor.CDNLOADCmd epaCmd = new EvveTor.CDNLOADCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.DNLOAD,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptCommand,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetSystemFile", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts IRobj packet to Timp packet
        /// </summary>
        /// <param name="irobj">The IRobj packet</param>
        /// <param name="epaPacket">The Timp packet</param>
        /// <returns>True if the conversion was successful; otherwise, False.</returns>
        private bool GetEPAForCommitProjectFile(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Builds the same DNLOAD command packet as GetEPAForSetSystemFile, with the CDNLOADCmd
            // filled from a CCommitProjectFile instead.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CCommitProjectFile iCmd = irobj as RmrProtocol_V10.CCommitProjectFile;

                EvveTor.CDNLOADCmd epaCmd = new EvveTor.CDNLOADCmd();
                // Copy overload without Kernel; the receiving side cannot tell from the payload
                // type alone which source command produced this packet.
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.DNLOAD,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptCommand,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetSystemFile", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts IRobj packet to Timp packet
        /// </summary>
        /// <param name="irobj">The IRobj packet</param>
        /// <param name="epaPacket">The Timp packet</param>
        /// <returns>True if the conversion was successful; otherwise, False.</returns>
        private bool GetEPAForSetValue(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket, bool fromMacro)
        {
            // This is the only converter here that can append several packets in one call. Each
            // payload string from GetSetValuePayloadFomPacket becomes its own command packet, in
            // the order the helper returns them.
            bool result = true;
            try
            {
                RmrProtocol_V10.CSetValue iCmd = irobj as RmrProtocol_V10.CSetValue;

                // commandType starts at 0 and is passed by ref. Because a C# iterator cannot take
                // ref parameters, whatever the helper stores there before returning is the single
                // value used for every packet of this call. fromMacro is only passed through to
                // the helper.
                byte commandType = 0;
                foreach (string data in GetSetValuePayloadFomPacket(iCmd, ref commandType, fromMacro))
                {
                    CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                    {
                        CommandType = commandType,
                        PacketType = (uint)CommPacketStructure.EPacketType.ptCommand,
                        PayloadData = data,
                        Status = 1,
                    };

                    // A null or empty payload is reported and marks the call failed, but the loop
                    // keeps going, so later valid payloads are still appended. For example,
                    // payloads "a", "" and "b" give two packets and a false result. If the helper
                    // yields nothing, no packet is added and the result stays true.
                    if (data != null && data != string.Empty)
                    {
                        epaPacket.Add(packet.GetDataStream());
                    }
                    else
                    {
                        E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", "Set value payload is empty", Slf.LogLevel.Fatal);
                        result = false;
                    }
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Get the Timp equivalence of the parameter packet
        /// </summary>
        /// <param name="irobj">The packet to be converted</param>
        /// <param name="epaPacket">The resulted EPATimp packet</param>
        /// <returns>True if the conversion was successful; otherwise, false.</returns>        
        private bool GetEPAForShelvingFilterCmd(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Uses the same CFILTERCmd and FILTER payload type as GetEPAForPeqFilterCmd, so
            // shelving and PEQ filter commands both reach the device as FILTER command packets.
            // Only the copy overload chosen for CShelvingFilterCmd differs.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CShelvingFilterCmd iCmd = irobj as RmrProtocol_V10.CShelvingFilterCmd;

                EvveTor.CFILTERCmd epaCmd = new EvveTor.CFILTERCmd();
                // Kernel-aware copy overload, matching the PEQ filter path.
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, this.Kernel);

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.FILTER,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptCommand,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForShelvingFilterCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts IRobj packet to Timp packet
        /// </summary>
        /// <param name="irobj">The IRobj packet</param>
        /// <param name="epaPacket">The Timp packet</param>
        /// <returns>True if the conversion was successful; otherwise, False.</returns>
        private bool GetEPAForStackDateTime(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Produces one CLOCK packet whose packet type follows the command's direction rather
            // than being fixed.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CStackDateTimeCmd iCmd = irobj as RmrProtocol_V10.CStackDateTimeCmd;

                EvveTor.CCLOCKCmd epaCmd = new EvveTor.CCLOCKCmd();
                // Copy overload without Kernel.
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref data);
                // ToDevice true sends the clock as ptCommand, and false sends it as ptResponse.
                // GetSPacketForCLOCKCmd further down reads CLOCK packets back into this same
                // CStackDateTimeCmd type.
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.CLOCK,
                    PacketType = (uint)(iCmd.ToDevice ? CommPacketStructure.EPacketType.ptCommand : CommPacketStructure.EPacketType.ptResponse),
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts IRobj packet to Timp packet
        /// </summary>
        /// <param name="irobj">The IRobj packet</param>
        /// <param name="epaPacket">The Timp packet</param>
        /// <returns>True if the conversion was successful; otherwise, False.</returns>
        private bool GetEPAForSystemChecks(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Produces one SYSTEMCHECK packet marked ptResponse, filled with the Kernel-aware copy
            // overload from a CSystemChecks.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CSystemChecks iCmd = irobj as RmrProtocol_V10.CSystemChecks;

                EvveTor.CSYSTEMCHECKCmd epaCmd = new EvveTor.CSYSTEMCHECKCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, this.Kernel);

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.SYSTEMCHECK,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptResponse,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts IRobj packet to Timp packet
        /// </summary>
        /// <param name="irobj">The IRobj packet</param>
        /// <param name="epaPacket">The Timp packet</param>
        /// <returns>True if the conversion was successful; otherwise, False.</returns>
        private bool GetEPAForSystemDefault(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // The number of FACTORYDEFAULT packets depends on this.Kernel: one per known device
            // when it is set, and one packet with "*" as the name when it is null. All are marked
            // ptResponse.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CSystemDefault iCmd = irobj as RmrProtocol_V10.CSystemDefault;
                // With a Kernel, Timp devices are handled first and Huddle devices after them,
                // each packet carrying that device's Name. For example, two Timp devices and one
                // Huddle device give three packets in that order. If both collections are empty,
                // nothing is appended and the result is still true.
                if (this.Kernel != null)
                {
                    foreach (RmrProtocol_V10.CTimpDeviceProps device in Kernel.TimpDevicePropObjs)
                    {
                        // A new CFACTORYDEFAULTCmd and packet are created for each device, and the
                        // copy receives only the device name, not the Kernel.
                        EvveTor.CFACTORYDEFAULTCmd epaCmd = new EvveTor.CFACTORYDEFAULTCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, device.Name);

                        epaCmd.GetEPACommandPayload(ref data);
                        CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                        {
                            CommandType = (uint)EvveTor.Constants.EPayloadType.FACTORYDEFAULT,
                            PacketType = (uint)CommPacketStructure.EPacketType.ptResponse,
                            PayloadData = data,
                            Status = 1,
                        };

                        epaPacket.Add(packet.GetDataStream());
                    }

                    // The Huddle loop mirrors the Timp loop, with the name taken from
                    // CHuddleDeviceProps.
                    foreach (RmrProtocol_V10.CHuddleDeviceProps device in Kernel.HuddleDeviceProps)
                    {
                        EvveTor.CFACTORYDEFAULTCmd epaCmd = new EvveTor.CFACTORYDEFAULTCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, device.Name);

                        epaCmd.GetEPACommandPayload(ref data);
                        CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                        {
                            CommandType = (uint)EvveTor.Constants.EPayloadType.FACTORYDEFAULT,
                            PacketType = (uint)CommPacketStructure.EPacketType.ptResponse,
                            PayloadData = data,
                            Status = 1,
                        };

                        epaPacket.Add(packet.GetDataStream());
                    }
                }
                else
                {
                    // Without a Kernel there is no device list to walk, so a single packet is
                    // built with "*" passed where a device name goes.
                    EvveTor.CFACTORYDEFAULTCmd epaCmd = new EvveTor.CFACTORYDEFAULTCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, "*");

                    epaCmd.GetEPACommandPayload(ref data);
                    CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                    {
                        CommandType = (uint)EvveTor.Constants.EPayloadType.FACTORYDEFAULT,
                        PacketType = (uint)CommPacketStructure.EPacketType.ptResponse,
                        PayloadData = data,
                        Status = 1,
                    };

                    epaPacket.Add(packet.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemDefault", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Get the Timp equivalence of the parameter packet
        /// </summary>
        /// <param name="irobj">The packet to be converted</param>
        /// <param name="epaPacket">The resulted EPATimp packet</param>
        /// <returns>True if the conversion was successful; otherwise, false.</returns>        
        private bool GetEPAForGetSystemFileCmd(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Produces one UPLOAD packet marked ptResponse from a CGetSystemFileCmd.
            // GetEPAForTransferFile uses the same payload type for FTP transfers that are not
            // headed to the device.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CGetSystemFileCmd iCmd = irobj as RmrProtocol_V10.CGetSystemFileCmd;

                EvveTor.CUPLOADCmd epaCmd = new EvveTor.CUPLOADCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.UPLOAD,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptResponse,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetSystemFileCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Get the Timp equivalence of the parameter packet, for System Reset message
        /// </summary>
        /// <param name="irobj">The packet to be converted</param>
        /// <param name="epaPacket">The resulted EPATimp packet</param>
        /// <returns>True if the conversion was successful; otherwise, false.</returns>        
        private bool GetEPAForSystemReset(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Produces one RESET packet marked ptResponse from a CSystemReset. The copy receives
            // neither a Kernel nor a device name.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CSystemReset iCmd = irobj as RmrProtocol_V10.CSystemReset;

                EvveTor.CRESETCmd epaCmd = new EvveTor.CRESETCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.RESET,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptResponse,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemReset", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Get the Timp equivalence of the parameter packet, for System Shutdown message
        /// </summary>
        /// <param name="irobj">The packet to be converted</param>
        /// <param name="epaPacket">The resulted EPATimp packet</param>
        /// <returns>True if the conversion was successful; otherwise, false.</returns>        
        private bool GetEPAForSystemShutdown(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Produces one SHUTDOWN packet marked ptResponse. Unlike reset, the copy receives "*"
            // as its name argument, the same value GetEPAForSystemDefault uses without a Kernel.
            // No per-device loop runs here even when a Kernel exists.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CSystemShutdown iCmd = irobj as RmrProtocol_V10.CSystemShutdown;

                EvveTor.CSHUTDOWNCmd epaCmd = new EvveTor.CSHUTDOWNCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd, "*");

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.SHUTDOWN,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptResponse,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemShutdown", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Get the Timp equivalence of the parameter packet
        /// </summary>
        /// <param name="irobj">The packet to be converted</param>
        /// <param name="epaPacket">The resulted EPATimp packet</param>
        /// <returns>True if the conversion was successful; otherwise, false.</returns>
        private bool GetEPAForTransferFile(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Picks one of four EvveTor commands from the flags UseFTP and ToDevice. Every branch
            // appends a single packet except the non-FTP to-device one, which can append several.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CTransferFile iCmd = irobj as RmrProtocol_V10.CTransferFile;

                // FTP transfers map to DNLOAD when ToDevice is true and to UPLOAD otherwise, and
                // both are then marked ptResponse after the branch.
                if (iCmd.UseFTP)
                {
                    CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel);
                    if (iCmd.ToDevice)
                    {
                        EvveTor.CDNLOADCmd epaCmd = new EvveTor.CDNLOADCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                        epaCmd.GetEPACommandPayload(ref data);
                        packet.CommandType = (uint)EvveTor.Constants.EPayloadType.DNLOAD;
                    }
                    else
                    {
                        EvveTor.CUPLOADCmd epaCmd = new EvveTor.CUPLOADCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                        epaCmd.GetEPACommandPayload(ref data);
                        packet.CommandType = (uint)EvveTor.Constants.EPayloadType.UPLOAD;
                    }

                    // These assignments are shared by both FTP directions, so only CommandType and
                    // the payload differ between the two.
                    packet.PacketType = (uint)CommPacketStructure.EPacketType.ptResponse;
                    packet.PayloadData = data;
                    packet.Status = 1;

                    epaPacket.Add(packet.GetDataStream());
                }
                else
                {
                    // Non-FTP transfers use FILERX when sending to the device and FILETX
                    // otherwise.
                    CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel);
                    if (iCmd.ToDevice)
                    {
                        // For this case the copy overload fills a list of FILERX commands rather
                        // than a single command, so one transfer can expand into several packets.
                        List<EvveTor.CFILERXCmd> epaPackets = new List<EvveTor.CFILERXCmd>();

                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaPackets);
                        // Type, packet type and status are set once on the shared packet before
                        // the loop, because they are the same for every FILERX payload.
                        packet.CommandType = (uint)EvveTor.Constants.EPayloadType.FILERX;
                        packet.PacketType = (uint)CommPacketStructure.EPacketType.ptCommand;
                        packet.Status = 1;

                        // Each FILERX command becomes one packet, appended in list order; for
                        // example, three commands give three byte arrays. An empty list appends
                        // nothing and the method still returns true.
                        foreach (EvveTor.CFILERXCmd epaCmd in epaPackets)
                        {
                            // data is reset before each serialization so that every
                            // GetEPACommandPayload call starts from the same empty value instead
                            // of the previous command's text.
                            data = string.Empty;
                            epaCmd.GetEPACommandPayload(ref data);
                            // Only PayloadData changes between iterations on the reused packet
                            // object, and GetDataStream is called once per command.
                            packet.PayloadData = data;
                            epaPacket.Add(packet.GetDataStream());
                        }
                    }
                    else
                    {
                        // The non-FTP direction away from the device yields a single FILETX packet
                        // marked ptResponse.
                        EvveTor.CFILETXCmd epaCmd = new EvveTor.CFILETXCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                        epaCmd.GetEPACommandPayload(ref data);
                        packet.CommandType = (uint)EvveTor.Constants.EPayloadType.FILETX;
                        packet.PacketType = (uint)CommPacketStructure.EPacketType.ptResponse;
                        packet.PayloadData = data;
                        packet.Status = 1;

                        epaPacket.Add(packet.GetDataStream());
                    }
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForTransferFile", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Get the Timp equivalence of the parameter packet
        /// </summary>
        /// <param name="irobj">The packet to be converted</param>
        /// <param name="epaPacket">The resulted EPATimp packet</param>
        /// <returns>True if the conversion was successful; otherwise, false.</returns>        
        private bool GetEPAForVersionCmd(RmrProtocol_V10.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // Produces one VERSION packet marked ptResponse from a CVersionCmd, using the copy
            // overload without Kernel.
            bool result = true;
            try
            {
                string data = string.Empty;
                RmrProtocol_V10.CVersionCmd iCmd = irobj as RmrProtocol_V10.CVersionCmd;

                EvveTor.CVERSIONCmd epaCmd = new EvveTor.CVERSIONCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(iCmd, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref data);
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, this.Kernel)
                {
                    CommandType = (uint)EvveTor.Constants.EPayloadType.VERSION,
                    PacketType = (uint)CommPacketStructure.EPacketType.ptResponse,
                    PayloadData = data,
                    Status = 1,
                };

                epaPacket.Add(packet.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForVersionCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts Timp packet into an S packet
        /// </summary>
        /// <param name="packet">The Timp packet</param>
        /// <param name="irobj">The S packet</param>
        /// <param name="commandNotSupported">Set to true if Timp command is not supported.</param>
        /// <returns>True if conversion was successfule; otherwise, False.</returns>
        private bool GetSPacketForAUTHCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            // The out parameters are assigned up front, so the catch path can return without
            // touching them. irobj stays null unless the copy succeeds.
            commandNotSupported = false;
            irobj = null;
            bool result;
            try
            {
                EvveTor.CAUTHCmd epaCmd = new EvveTor.CAUTHCmd();
                // SetEPACommandPayload parses the received payload string into the AUTH command's
                // fields, which are then mapped onto a CConnect.
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CConnect iCmd = new RmrProtocol_V10.CConnect();
                // result comes from the copy, which also sets commandNotSupported for the caller.
                result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, out commandNotSupported);

                // Success comes from the packet header, not the payload: Status 1 means success
                // and any other value means failure. It is written on both the connection and the
                // command, even when the copy returned false.
                iCmd.Connection.SuccessStatus = packet.Status == 1;
                iCmd.SuccessStatus = iCmd.Connection.SuccessStatus;

                // irobj is handed out only on a successful copy; on failure the caller gets null
                // although a CConnect was built.
                if (result)
                {
                    irobj = iCmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForAUTHCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts Timp packet into an S packet
        /// </summary>
        /// <param name="packet">The Timp packet</param>
        /// <param name="irobj">The S packet</param>
        /// <param name="vtable">Refers to the target device of the Timp packet</param>
        /// <returns>True if conversion was successfule; otherwise, False.</returns>
        private bool GetSPacketForBTCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, RmrProtocol_V10.CVTable vtable)
        {
            // Unlike the AUTH converter, this one has no commandNotSupported output and passes
            // vtable into the copy, so the copy can relate the payload to that device.
            irobj = null;
            bool result;
            try
            {
                EvveTor.CBTCmd epaCmd = new EvveTor.CBTCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // BT payloads are always mapped onto CBluetoothUnpair, whatever their content.
                RmrProtocol_V10.CBluetoothUnpair iCmd = new RmrProtocol_V10.CBluetoothUnpair();
                result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, vtable);

                // SuccessStatus is set from Status == 1 before the result check, and irobj is
                // handed out only when the copy succeeds.
                iCmd.SuccessStatus = packet.Status == 1;
                if (result)
                {
                    irobj = iCmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForBTCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts Timp packet into an S packet
        /// </summary>
        /// <param name="packet">The Timp packet</param>
        /// <param name="irobj">The S packet</param>
        /// <param name="commandNotSupported">Set to true if Timp command is not supported.</param>
        /// <returns>True if conversion was successfule; otherwise, False.</returns>
        private bool GetSPacketForBXCFCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            // Maps BXCF payloads onto a CRunCommand. It sets status and hands out irobj in the
            // same way as the AUTH converter.
            commandNotSupported = false;
            irobj = null;
            bool result;
            try
            {
                EvveTor.CBXCFCmd epaCmd = new EvveTor.CBXCFCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                RmrProtocol_V10.CRunCommand iCmd = new RmrProtocol_V10.CRunCommand();
                // result and commandNotSupported both come from the copy. SuccessStatus is applied
                // afterwards, so it reflects the packet header even when the copy failed.
                result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, out commandNotSupported);

                iCmd.SuccessStatus = packet.Status == 1;
                if (result)
                {
                    irobj = iCmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForBXCFCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts Timp packet into an S packet
        /// </summary>
        /// <param name="packet">The Timp packet</param>
        /// <param name="irobj">The S packet</param>
        /// <param name="vtable">Refers to the target device of the Timp packet</param>
        /// <param name="commandNotSupported">Set to true if Timp command is not supported.</param>
        /// <returns>True if conversion was successfule; otherwise, False.</returns>
        private bool GetSPacketForBOXCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            // Routes BOX payloads by the pair BOX_BN and BOX_PN to one of four RmrProtocol_V10
            // command types. Unlike the other reverse converters, it sets irobj in every branch,
            // even when the copy returned false.
            commandNotSupported = false;
            irobj = null;
            bool result;
            try
            {
                EvveTor.CBOXCmd epaCmd = new EvveTor.CBOXCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // The pairs (18, 3) and (8, 1) both map to CIdentify, with vtable passed to the
                // copy. The leading zeros in 03 and 01 change nothing, because C# has no octal
                // literals.
                if ((epaCmd.BOX.BOX_BN == 18 && epaCmd.BOX.BOX_PN == 03)
                  || (epaCmd.BOX.BOX_BN == 8 && epaCmd.BOX.BOX_PN == 01))
                {
                    RmrProtocol_V10.CIdentify iCmd = new RmrProtocol_V10.CIdentify();
                    result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, vtable, out commandNotSupported);
                    iCmd.SuccessStatus = packet.Status == 1;

                    irobj = iCmd;
                }
                else if (epaCmd.BOX.BOX_BN == 6 && epaCmd.BOX.BOX_PN == 8)
                {
                    RmrProtocol_V10.CIPAddressChanged iCmd = new RmrProtocol_V10.CIPAddressChanged();
                    result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, out commandNotSupported);
                    iCmd.SuccessStatus = packet.Status == 1;

                    irobj = iCmd;
                }
                else if (epaCmd.BOX.BOX_BN == 24 && epaCmd.BOX.BOX_PN == 8)
                {
                    result = true;
                    RmrProtocol_V10.CCommunicationTestCmd iCmd = new RmrProtocol_V10.CCommunicationTestCmd();
                    iCmd.Message = epaCmd.BOX.BOX_MSG;
                    iCmd.Name = epaCmd.BOX.BOX_BXN;
                    iCmd.SuccessStatus = packet.Status == 1;

                    irobj = iCmd;
                }
                else
                {
                    RmrProtocol_V10.CSetValue iCmd = new RmrProtocol_V10.CSetValue();
                    result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, vtable, out commandNotSupported);
                    iCmd.SuccessStatus = packet.Status == 1;

                    irobj = iCmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForBOXCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts Timp packet into an S packet
        /// </summary>
        /// <param name="packet">The Timp packet</param>
        /// <param name="irobj">The S packet</param>
        /// <param name="commandNotSupported">Set to true if Timp command is not supported.</param>
        /// <returns>True if conversion was successfule; otherwise, False.</returns>
        private bool GetSPacketForCLOCKCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            // Maps CLOCK payloads onto a CStackDateTimeCmd, the same type GetEPAForStackDateTime
            // serializes, so clock data passes through one type in both directions.
            commandNotSupported = false;
            irobj = null;
            bool result;
            try
            {
                EvveTor.CCLOCKCmd epaCmd = new EvveTor.CCLOCKCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CStackDateTimeCmd iCmd = new RmrProtocol_V10.CStackDateTimeCmd();
                // commandNotSupported comes from the copy; SuccessStatus is then taken from the
                // header, whatever the copy returned.
                result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, out commandNotSupported);

                iCmd.SuccessStatus = packet.Status == 1;

                if (result)
                {
                    irobj = iCmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForCLOCKCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts Timp packet into an S packet
        /// </summary>
        /// <param name="packet">The Timp packet</param>
        /// <param name="irobj">The S packet</param>
        /// <param name="commandNotSupported">Set to true if Timp command is not supported.</param>
        /// <returns>True if conversion was successfule; otherwise, False.</returns>
        private bool GetSPacketForCLRMATRIXCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            // Maps CLRMATRIX payloads onto a CClearMatrix. irobj is handed out only when the copy
            // succeeds, and SuccessStatus follows Status == 1.
            commandNotSupported = false;
            irobj = null;
            bool result;
            try
            {
                EvveTor.CCLRMATRIXCmd epaCmd = new EvveTor.CCLRMATRIXCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CClearMatrix iCmd = new RmrProtocol_V10.CClearMatrix();
                result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, out commandNotSupported);

                iCmd.SuccessStatus = packet.Status == 1;

                if (result)
                {
                    irobj = iCmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForCLRMATRIXCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts Timp packet into an S packet
        /// </summary>
        /// <param name="irobj">The S packet</param>
        /// <param name="commandNotSupported">Set to true if Timp command is not supported.</param>
        /// <returns>True if conversion was successfule; otherwise, False.</returns>
        private bool GetSPacketForDEFAULTCmd(out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            // Fallback for payload types that have no converter. It takes no packet, always
            // returns false with commandNotSupported true and irobj null, reports at Info rather
            // than Fatal level, and has no try block.
            bool result = false;
            commandNotSupported = true;
            irobj = null;

            E2RCommon.ThrowNotImplementedException("GetSPacketForDEFAULTCmd", "Command not implemented at this time", Slf.LogLevel.Info);

            return result;
        }

        /// <summary>
        /// Converts Timp packet into an S packet
        /// </summary>
        /// <param name="packet">The Timp packet</param>
        /// <param name="irobj">The S packet</param>
        /// <param name="commandNotSupported">Set to true if Timp command is not supported.</param>
        /// <returns>True if conversion was successfule; otherwise, False.</returns>
        private bool GetSPacketForDELFILECmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            // Maps DELFILE payloads onto a CDeleteFiles. It sets status and hands out irobj in the
            // same way as the AUTH and CLOCK converters.
            commandNotSupported = false;
            irobj = null;
            bool result;
            try
            {
                EvveTor.CDELFILECmd epaCmd = new EvveTor.CDELFILECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                RmrProtocol_V10.CDeleteFiles iCmd = new RmrProtocol_V10.CDeleteFiles();
                result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, out commandNotSupported);

                iCmd.SuccessStatus = packet.Status == 1;

                if (result)
                {
                    irobj = iCmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDELFILECmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Converts Timp packet into an S packet
        /// </summary>
        /// <param name="packet">The Timp packet</param>
        /// <param name="irobj">The S packet</param>
        /// <param name="commandNotSupported">Set to true if Timp command is not supported.</param>
        /// <returns>True if conversion was successfule; otherwise, False.</returns>
        private bool GetSPacketForDISCCmd(CommPacketStructure packet, out RmrProtocol_V10.IRCommand irobj, out bool commandNotSupported)
        {
            // Maps DISC payloads onto a CDiscovery, with the status recorded before the copy
            // rather than after it.
            commandNotSupported = false;
            irobj = null;
            bool result;
            try
            {
                EvveTor.CDISCCmd epaCmd = new EvveTor.CDISCCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);
                RmrProtocol_V10.CDiscovery iCmd = new RmrProtocol_V10.CDiscovery();
                // SuccessStatus gets the Status == 1 test and VTable.Status gets the raw Status
                // value, so both are in place while CopyEPACmdToRoomRCmd fills the rest. For
                // example, Status 1 gives true and 1, and Status 0 gives false and 0.
                iCmd.SuccessStatus = packet.Status == 1;
                iCmd.VTable.Status = packet.Status;
                result = CopyEPACmdToRoomRCmd(epaCmd, ref iCmd, out commandNotSupported);

                // irobj is handed out only on a successful copy; otherwise the caller sees null
                // with result false.
                if (result)
                {
                    irobj = iCmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDISCCmd", ex.Message, Slf.LogLevel.Fatal);
                result = false;
            }

            return result;
        }
        #endregion Operations
    }
}

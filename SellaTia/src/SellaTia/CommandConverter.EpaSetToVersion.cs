/*
 * Translates commands in both directions between RoomR command objects and EPA packets. The first
 * group of CommandConverter methods casts an IRCommand to its concrete RoomR type, has E2RCommon
 * copy its fields into a matching EPA command object, reads that object's payload string, wraps it
 * in a CommPacketStructure with a command type, a packet type and a RequestAcknowledge status, and
 * appends the serialized bytes to the caller's list. The second group runs the other way: it loads
 * a received packet's payload into an EPA command object, copies it into a new RoomR command
 * through CopyEPACmdToRoomRCmd, sets SuccessStatus from the packet's status byte and hands the
 * result back through an out parameter. Errors are reported through
 * E2RCommon.ThrowNotImplementedException and signalled by a false return. Kernel and E2RCommon are
 * shared members used by both groups, and a last helper formats a CSetValue as readable text.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;
using Slf;
using ZalviVio;
using Constants = RmrProtocol_V10.Constants;
using System.Collections.Concurrent;
using static SellaTia.EPAT2RoomR;

namespace SellaTia
{
    #region EPA 2.99 Conversion

    internal partial class CommandConverter
    {
        /// <summary>
        /// Converts a CSetRelativeValue into one EPR command packet. It returns true after
        /// appending the packet, or false when the payload comes back empty or any step throws; in
        /// the empty case nothing is added to epaPacket. The list is passed by ref but is only
        /// added to, never replaced.
        /// </summary>
        private bool GetEPAForSetRelativeValue(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                // The as cast yields null when irobj is another command type, and the copy step
                // then receives null.
                CSetRelativeValue roomrCmd = irobj as CSetRelativeValue;
                CEPRCmd epaCmd = new CEPRCmd();
                // Copies the RoomR command's fields into the EPA command; this overload also takes
                // Kernel.
                E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd, Kernel);
                // The payload comes back through the ref string, so it keeps its string.Empty
                // start value if nothing is written to it.
                epaCmd.GetEPACommandPayload(ref payload);

                // This conversion always uses EPR as the command type and Command as the packet
                // type, and asks the receiver to acknowledge.
                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte)CommPacketStructure.CommandTypes.EPR,
                    PacketType = (byte)CommPacketStructure.PacketTypes.Command,
                    PayloadData = payload,
                    Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                };

                // An empty payload counts as a failed conversion, so the packet built above is
                // neither serialized nor added.
                if (payload != String.Empty)
                    epaPacket.Add(dataStreamObj.GetDataStream());
                else
                {
                    // Reported at WARN level; the conversion is abandoned instead of sending a
                    // packet with no payload.
                    E2RCommon.ThrowNotImplementedException("GetEPAForSetValue",
                        "Set value payload is empty", LogLevel.WARN);
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends here; the flag is cleared after the
                // report so the caller sees false.
                E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a CSetSystemFileCmd into a DNLOAD command packet. Unlike the set-value
        /// conversions, the packet is appended even when the payload is empty.
        /// </summary>
        private bool GetEPAForSetSystemFile(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                CSetSystemFileCmd roomrCmd = irobj as CSetSystemFileCmd;
                CDNLOADCmd epaCmd = new CDNLOADCmd();
                // This copy overload takes no Kernel argument.
                E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd);
                epaCmd.GetEPACommandPayload(ref payload);

                // Together with the set-value and filter conversions, this is one of four here
                // that always use the Command packet type; the rest use Status, except the clock
                // conversion, which picks one.
                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte)CommPacketStructure.CommandTypes.DNLOAD,
                    PacketType = (byte)CommPacketStructure.PacketTypes.Command,
                    PayloadData = payload,
                    Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                };
                epaPacket.Add(dataStreamObj.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetSystemFile", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a CSetValue into one command packet whose command type is not fixed but
        /// supplied by GetSetValuePayloadFomPacket. It returns false, with nothing added, when that
        /// helper yields an empty payload or anything throws.
        /// </summary>
        private bool GetEPAForSetValue(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                CSetValue roomrCmd = irobj as CSetValue;
                // Starts at zero and is passed by ref so the helper can supply the command type
                // that goes into the packet.
                byte type = 0;
                payload = GetSetValuePayloadFomPacket(roomrCmd, ref type);
                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = type,
                    PacketType = (byte)CommPacketStructure.PacketTypes.Command,
                    PayloadData = payload,
                    Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                };

                // Same empty-payload rule as the relative-value conversion: the packet is only
                // serialized and added when there is payload text.
                if (payload != String.Empty)
                    epaPacket.Add(dataStreamObj.GetDataStream());
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForSetValue",
                  "Set value payload is empty", LogLevel.WARN);
                    retVal = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a CShelvingFilterCmd into a FILTER command packet, which is appended whatever
        /// the payload content.
        /// </summary>
        private bool GetEPAForShelvingFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                CShelvingFilterCmd roomrCmd = irobj as CShelvingFilterCmd;
                CFILTERCmd epaCmd = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd, Kernel);
                epaCmd.GetEPACommandPayload(ref payload);

                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte)CommPacketStructure.CommandTypes.FILTER,
                    PacketType = (byte)CommPacketStructure.PacketTypes.Command,
                    PayloadData = payload,
                    Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                };
                epaPacket.Add(dataStreamObj.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForShelvingFilterCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a CStackDateTimeCmd into a CLOCK packet. The same EPA command serves both
        /// directions, so the ToDevice flag picks the packet type.
        /// </summary>
        private bool GetEPAForStackDateTime(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                // If irobj is not a CStackDateTimeCmd this is null, and at the latest the ToDevice
                // read below throws a NullReferenceException that the catch turns into false.
                CStackDateTimeCmd roomrCmd = irobj as CStackDateTimeCmd;

                CCLOCKCmd epaCmd = new CCLOCKCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd);
                epaCmd.GetEPACommandPayload(ref payload);

                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte)CommPacketStructure.CommandTypes.CLOCK,
                    PacketType = roomrCmd.ToDevice ? (byte)CommPacketStructure.PacketTypes.Command
                        : (byte)CommPacketStructure.PacketTypes.Status,
                    PayloadData = payload,
                    Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                };
                epaPacket.Add(dataStreamObj.GetDataStream());

            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a CSystemChecks into a SYSTEMCHECK packet sent with the Status packet type.
        /// </summary>
        private bool GetEPAForSystemChecks(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;

            try
            {
                string payload = string.Empty;
                CSystemChecks roomrCmd = irobj as CSystemChecks;

                CSYSTEMCHECKCmd epaCmd = new CSYSTEMCHECKCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd, Kernel);
                epaCmd.GetEPACommandPayload(ref payload);

                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte)CommPacketStructure.CommandTypes.SYSTEMCHECK,
                    PacketType = (byte)CommPacketStructure.PacketTypes.Status,
                    PayloadData = payload,
                    Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                };
                epaPacket.Add(dataStreamObj.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Builds FACTORYDEFAULT packets for a CSystemDefault. With a Kernel, one packet per entry
        /// in Kernel.TimpDevicePropObjs is appended, each addressed by that entry's Name, so three
        /// entries give three packets in list order; with no entries nothing is added and the
        /// method still returns true. Without a Kernel, a single packet addressed with "*" is
        /// appended.
        /// </summary>
        private bool GetEPAForSystemDefault(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                CSystemDefault roomrCmd = irobj as CSystemDefault;
                if (Kernel != null)
                {
                    // Each iteration creates a fresh EPA command so no field set for the previous
                    // device carries over; the payload variable is shared and passed by ref again
                    // each time.
                    foreach (var dev in Kernel.TimpDevicePropObjs)
                    {
                        CFACTORYDEFAULTCmd epaCmd = new CFACTORYDEFAULTCmd();

                        // The third argument is the target name, here this device's own Name.
                        E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd, dev.Name);

                        epaCmd.GetEPACommandPayload(ref payload);

                        var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                        {
                            CommandType = (byte)CommPacketStructure.CommandTypes.FACTORYDEFAULT,
                            PacketType = (byte)CommPacketStructure.PacketTypes.Status,
                            PayloadData = payload,
                            Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                        };
                        epaPacket.Add(dataStreamObj.GetDataStream());
                    }
                }
                else
                {
                    // With no Kernel there is no device list, so the literal "*" is passed where a
                    // device name would go.
                    CFACTORYDEFAULTCmd epaCmd = new CFACTORYDEFAULTCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd, "*");

                    epaCmd.GetEPACommandPayload(ref payload);

                    // Kernel is null on this path and is still handed to the packet constructor.
                    var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte)CommPacketStructure.CommandTypes.FACTORYDEFAULT,
                        PacketType = (byte)CommPacketStructure.PacketTypes.Status,
                        PayloadData = payload,
                        Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                    };
                    epaPacket.Add(dataStreamObj.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemDefault", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Builds one UPLOAD packet for a CGetSystemFileCmd. With a Kernel the command targets the
        /// Name of the first entry in TimpDevicePropObjs, without one it uses "*". Only one packet
        /// is appended, however many devices are listed.
        /// </summary>
        private bool GetEPAForGetSystemFileCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                CGetSystemFileCmd roomrCmd = irobj as CGetSystemFileCmd;

                if (Kernel != null)
                {
                    CUPLOADCmd epaCmd = new CUPLOADCmd();

                    // Index zero needs at least one device entry; an empty list throws, and the
                    // catch returns false.
                    E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd, 
                        Kernel.TimpDevicePropObjs[0].Name);

                    epaCmd.GetEPACommandPayload(ref payload);

                    var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte)CommPacketStructure.CommandTypes.UPLOAD,
                        PacketType = (byte)CommPacketStructure.PacketTypes.Status,
                        PayloadData = payload,
                        Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                    };
                    epaPacket.Add(dataStreamObj.GetDataStream());
                }
                else
                {
                    CUPLOADCmd epaCmd = new CUPLOADCmd();

                    // Without a Kernel there is no device to pick, so "*" is used, as in the
                    // factory-default conversion.
                    E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd, "*");

                    epaCmd.GetEPACommandPayload(ref payload);

                    var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = (byte)CommPacketStructure.CommandTypes.UPLOAD,
                        PacketType = (byte)CommPacketStructure.PacketTypes.Status,
                        PayloadData = payload,
                        Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                    };
                    epaPacket.Add(dataStreamObj.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetSystemFileCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a CSystemReset into a RESET Status packet; this copy overload takes no target
        /// name.
        /// </summary>
        private bool GetEPAForSystemReset(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                CSystemReset roomrCmd = irobj as CSystemReset;

                CRESETCmd epaCmd = new CRESETCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd);

                epaCmd.GetEPACommandPayload(ref payload);

                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte)CommPacketStructure.CommandTypes.RESET,
                    PacketType = (byte)CommPacketStructure.PacketTypes.Status,
                    PayloadData = payload,
                    Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                };
                epaPacket.Add(dataStreamObj.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemReset", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a CSystemShutdown into a SHUTDOWN Status packet. Unlike the factory-default and
        /// upload conversions, the target is always "*", whether or not Kernel is set.
        /// </summary>
        private bool GetEPAForSystemShutdown(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                CSystemShutdown roomrCmd = irobj as CSystemShutdown;

                CSHUTDOWNCmd epaCmd = new CSHUTDOWNCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd, "*");

                epaCmd.GetEPACommandPayload(ref payload);

                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte)CommPacketStructure.CommandTypes.SHUTDOWN,
                    PacketType = (byte)CommPacketStructure.PacketTypes.Status,
                    PayloadData = payload,
                    Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                };
                epaPacket.Add(dataStreamObj.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForSystemShutdown", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a CTransferFile into a DNLOAD or an UPLOAD packet depending on direction. The
        /// packet object is created before the branch and its other fields are set after it, so
        /// both directions share the Status packet type and the acknowledge request.
        /// </summary>
        private bool GetEPAForTransferFile(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                CTransferFile roomrCmd = irobj as CTransferFile;
                
                // Created with no initializer because its command type is only known inside the
                // branch below.
                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel);

                // ToDevice true selects a DNLOAD command and false an UPLOAD command; each branch
                // fills the shared payload and sets the matching command type.
                if (roomrCmd.ToDevice)
                {
                    CDNLOADCmd epaCmd = new CDNLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd);

                    epaCmd.GetEPACommandPayload(ref payload);
                    dataStreamObj.CommandType = (byte)CommPacketStructure.CommandTypes.DNLOAD;
                }
                else
                {
                    CUPLOADCmd epaCmd = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd);

                    epaCmd.GetEPACommandPayload(ref payload);
                    dataStreamObj.CommandType = (byte)CommPacketStructure.CommandTypes.UPLOAD;

                }

                // These assignments must follow the branch, because payload is only filled inside
                // it.
                dataStreamObj.PacketType = (byte)CommPacketStructure.PacketTypes.Status;
                dataStreamObj.PayloadData = payload;
                dataStreamObj.Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge;

                epaPacket.Add(dataStreamObj.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForTransferFile", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Converts a CVersionCmd into a VERSION Status packet.
        /// </summary>
        private bool GetEPAForVersionCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string payload = string.Empty;

                CVersionCmd roomrCmd = irobj as CVersionCmd;

                CVERSIONCmd epaCmd = new CVERSIONCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(roomrCmd, ref epaCmd);
                epaCmd.GetEPACommandPayload(ref payload);

                var dataStreamObj = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = (byte)CommPacketStructure.CommandTypes.VERSION,
                    PacketType = (byte)CommPacketStructure.PacketTypes.Status,
                    PayloadData = payload,
                    Status = (byte)CommPacketStructure.StatusTypes.RequestAcknowledge
                };
                epaPacket.Add(dataStreamObj.GetDataStream());

            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForVersionCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }
    }

    #endregion

    #region GetSPacket

    partial class CommandConverter
    {
        /// <summary>
        /// Turns a received AUTH packet into a CConnect. The out parameters are assigned first so
        /// every return path, including the catch, leaves them defined; irobj stays null unless the
        /// copy succeeds.
        /// </summary>
        private bool GetSPacketForAUTHCmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CAUTHCmd epaCmd = new CAUTHCmd();
                // Loads the received payload text into the EPA command's fields; every conversion
                // below starts this way.
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class                    
                CConnect roomrCmd = new CConnect();
                // The copy's result decides the return value and whether irobj is set, and
                // commandNotSupported comes from the copy.
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);
                // Success is taken from the packet's status byte, not from the payload; any status
                // other than Success gives false, and it is written after the copy so it replaces
                // anything the copy set.
                roomrCmd.Connection.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                // The top-level flag mirrors the connection's flag so both agree.
                roomrCmd.SuccessStatus = roomrCmd.Connection.SuccessStatus;

                // A failed copy leaves irobj null even though roomrCmd was built and its status
                // set.
                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForAUTHCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received BXCF packet into a CRunCommand, with the same load, copy and status
        /// order as the AUTH conversion.
        /// </summary>
        private bool GetSPacketForBXCFCmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CBXCFCmd epaCmd = new CBXCFCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class                    
                CRunCommand roomrCmd = new CRunCommand();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);
                roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;

                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForBXCFCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received BOX packet into one of three RoomR commands, chosen by the BOX_BN and
        /// BOX_PN pair read from the payload. The vtable is passed to the CIdentify and CSetValue
        /// copies only.
        /// </summary>
        private bool GetSPacketForBOXCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CBOXCmd epaCmd = new CBOXCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // && binds tighter than ||, so this reads as (BN 18 and PN 1) or (BN 8 and PN 1),
                // both giving a CIdentify. For example BN 8 with PN 1 matches, while BN 8 with PN
                // 2 falls through to the last branch.
                if (epaCmd.BOX.BOX_BN == 18 && epaCmd.BOX.BOX_PN == 1
                    || epaCmd.BOX.BOX_BN == 8 && epaCmd.BOX.BOX_PN == 1)
                {
                    // Convert EPA to Canonical class                    
                    CIdentify roomrCmd = new CIdentify();
                    retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, vtable, out commandNotSupported);
                    roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                    if (retVal)
                        irobj = roomrCmd;
                }
                else if (epaCmd.BOX.BOX_BN == 6 && epaCmd.BOX.BOX_PN == 8)
                {
                    // Convert EPA to Canonical class                    
                    CIPAddressChanged roomrCmd = new CIPAddressChanged();
                    // BN 6 with PN 8 gives a CIPAddressChanged; this copy takes no vtable.
                    retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);
                    roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                    if (retVal)
                        irobj = roomrCmd;
                }
                else
                {
                    // Every other BN and PN pair becomes a CSetValue.
                    CSetValue roomrCmd = new CSetValue();
                    // Here the status check comes first: a non-Success status sets both
                    // SuccessStatus and the result to false, skips the copy and leaves irobj null.
                    // The other two branches still return their object when the status is not
                    // Success.
                    retVal = roomrCmd.SuccessStatus = packet.Status
                    == (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                    if (retVal)
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, vtable, out commandNotSupported);

                    if (retVal)
                        irobj = roomrCmd;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForBOXCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received CLOCK packet into a CStackDateTimeCmd, the reverse of
        /// GetEPAForStackDateTime, passing vtable to the copy.
        /// </summary>
        private bool GetSPacketForCLOCKCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CCLOCKCmd epaCmd = new CCLOCKCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class                    
                CStackDateTimeCmd roomrCmd = new CStackDateTimeCmd();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, vtable, out commandNotSupported);
                roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForCLOCKCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received CLRMATRIX packet into a CClearMatrix.
        /// </summary>
        private bool GetSPacketForCLRMATRIXCmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CCLRMATRIXCmd epaCmd = new CCLRMATRIXCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class                    
                CClearMatrix roomrCmd = new CClearMatrix();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);
                roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;

                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForCLRMATRIXCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Handles the DEFAULT command by always declining: it reports at INFO level, sets
        /// commandNotSupported to true and returns false with irobj null. The packet is never read.
        /// </summary>
        private bool GetSPacketForDEFAULTCmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = false;
            commandNotSupported = true;
            irobj = null;
            E2RCommon.ThrowNotImplementedException("GetSPacketForDEFAULTCmd",
                            "Command not implemented at this time", LogLevel.INFO);
            return retVal;
        }

        /// <summary>
        /// Turns a received FACTORYDEFAULT packet into a CSystemDefault, the reverse of
        /// GetEPAForSystemDefault.
        /// </summary>
        private bool GetSPacketForFACTORYDEFAULTCMDCmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CFACTORYDEFAULTCmd epaCmd = new CFACTORYDEFAULTCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class                    
                CSystemDefault roomrCmd = new CSystemDefault();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);
                roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;

                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForFACTORYDEFAULTCMDCmd",
                    ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received WAIT packet into a CMacroDelay.
        /// </summary>
        private bool GetSPacketForWAITCmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CWAITCmd epaCmd = new CWAITCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class                    
                CMacroDelay roomrCmd = new CMacroDelay();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);
                roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;

                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForWAITCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received DELFILE packet into a CDeleteFiles.
        /// </summary>
        private bool GetSPacketForDELFILECmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CDELFILECmd epaCmd = new CDELFILECmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class    
                CDeleteFiles roomrCmd = new CDeleteFiles();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);
                roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;

                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDELFILECmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received DISC packet into a CDiscovery. Unlike the other conversions,
        /// SuccessStatus and the status byte on VTable are set before the copy, so anything the
        /// copy writes to those fields is kept rather than overwritten.
        /// </summary>
        private bool GetSPacketForDISCCmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CDISCCmd epaCmd = new CDISCCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class   
                CDiscovery roomrCmd = new CDiscovery() { SuccessStatus = packet.Status
                    == (byte)CommPacketStructure.StatusTypes.Success ? true : false };
                // Keeps the raw status byte, not only the Success or not-Success flag.
                roomrCmd.VTable.Status = packet.Status;

                // The copy's result alone decides the return value here.
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);

                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForDISCCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received DNLOAD packet into a RoomR command chosen by the file type field
        /// DNLOAD_FT. Each recognised type builds its own command class, copies into it and sets
        /// SuccessStatus from the packet's status.
        /// </summary>
        private bool GetSPacketForDNLOADCmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CDNLOADCmd epaCmd = new CDNLOADCmd();
                // The payload must be loaded before the switch, because DNLOAD_FT is read from it.
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class  
                switch ((EUploadDownloadFileTypes)epaCmd.DNLOAD.DNLOAD_FT)
                {
                    // These seven file types all map to CFirmwareUpdate.
                    case EUploadDownloadFileTypes.Application:
                    case EUploadDownloadFileTypes.Kernel:
                    case EUploadDownloadFileTypes.FirmwareBundle:
                    case EUploadDownloadFileTypes.BFMFirmwareBundle:
                    case EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
                    case EUploadDownloadFileTypes.USBEXPFirmwareBundle:
                    case EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
                        CFirmwareUpdate firmwareUpdate = new CFirmwareUpdate();
                        // If the copy fails, SuccessStatus is still set on the object, but irobj
                        // is left null.
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref firmwareUpdate, out commandNotSupported);
                        firmwareUpdate.SuccessStatus = packet.Status ==
                            (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                        if (retVal)
                            irobj = firmwareUpdate;
                        break;
                    // Config files map to CTransferFile, the type GetEPAForTransferFile sends.
                    case EUploadDownloadFileTypes.Config:
                        CTransferFile transferFile = new CTransferFile();
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref transferFile, out commandNotSupported);
                        transferFile.SuccessStatus = packet.Status ==
                            (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                        if (retVal)
                            irobj = transferFile;
                        break;
                    // Software files map to CSetSystemFileCmd, which GetEPAForSetSystemFile turns
                    // into DNLOAD packets.
                    case EUploadDownloadFileTypes.Software:
                        CSetSystemFileCmd setSystemFile = new CSetSystemFileCmd();
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref setSystemFile, out commandNotSupported);
                        setSystemFile.SuccessStatus = packet.Status ==
                            (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                        if (retVal)
                            irobj = setSystemFile;
                        break;
                    // Live maps to CGetLiveValues.
                    case EUploadDownloadFileTypes.Live:
                        CGetLiveValues getLiveValues = new CGetLiveValues();
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref getLiveValues, out commandNotSupported);
                        getLiveValues.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                        if (retVal)
                            irobj = getLiveValues;
                        break;
                    // Syslog maps to CGetLog.
                    case EUploadDownloadFileTypes.Syslog:
                        CGetLog getLog = new CGetLog();
                        retVal = CopyEPACmdToRoomRCmd(epaCmd, ref getLog, out commandNotSupported);
                        getLog.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;
                        if (retVal)
                            irobj = getLog;
                        break;
                    // An unknown file type is logged and fails; irobj stays null.
                    default:
                        E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd",
                            E2RCommon.MyFormat("EUploadDownloadFileTypes {0} not implemented", 
                            ((EUploadDownloadFileTypes)epaCmd.DNLOAD.DNLOAD_FT).ToString()), LogLevel.WARN);
                        retVal = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from loading the payload, from the switch or from any of the copies
                // end here.
                E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received EBUSSATU packet into a CRunCommand, the same target type as BXCF and
        /// EPCF packets.
        /// </summary>
        private bool GetSPacketForEBUSSATUCmd(CommPacketStructure packet, out IRCommand irobj,
                   out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CEBUSSATUCmd epaCmd = new CEBUSSATUCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class                    
                CRunCommand roomrCmd = new CRunCommand();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);
                roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;

                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEBUSSATUCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;

        }

        /// <summary>
        /// Turns a received EPCF packet into a CRunCommand.
        /// </summary>
        private bool GetSPacketForEPCFCmd(CommPacketStructure packet, out IRCommand irobj,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CEPCFCmd epaCmd = new CEPCFCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class                    
                CRunCommand roomrCmd = new CRunCommand();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, out commandNotSupported);
                roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;

                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPCFCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a received EP packet into a CSetValue, passing vtable to the copy. The status is
        /// set after the copy and does not affect the return value, unlike in the CSetValue branch
        /// of the BOX conversion.
        /// </summary>
        private bool GetSPacketForEPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable,
            out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            irobj = null;
            try
            {
                // Convert EPA to RoomR CMD

                // Deserialize to RoomR Protocol
                CEPCmd epaCmd = new CEPCmd();
                epaCmd.SetEPACommandPayload(packet.PayloadData);

                // Convert EPA to Canonical class                    
                CSetValue roomrCmd = new CSetValue();
                retVal = CopyEPACmdToRoomRCmd(epaCmd, ref roomrCmd, vtable, out commandNotSupported);
                roomrCmd.SuccessStatus = packet.Status == (byte)CommPacketStructure.StatusTypes.Success ? true : false;

                if (retVal)
                    irobj = roomrCmd;
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetSPacketForEPCmd", ex.Message, LogLevel.WARN);
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Formats a CSetValue as readable text: one bracketed type and ID pair per location node,
        /// then the property shown under two enumerations, then the value. For example two nodes
        /// give "[T1, 5], [T2, 9], P (Q), V", where T1, T2, P and Q are enum member names and V is
        /// the value text. No exception is caught here.
        /// </summary>
        string ParseSetValue(CSetValue robj)
        {
            string outVal = string.Empty;
            // With an empty IDNode array the loop adds nothing and only the property part is
            // returned.
            for (int i = 0; i < robj.LocationID.IDNode.Length; i++)
            {
                // Each node adds its type as an EDataType name and its ObjectID, always followed
                // by a comma and a space, so the property part reads as the last item.
                outVal += string.Format("[{0}, {1}], ",
                    ((Constants.EDataType)robj.LocationID.IDNode[i].Type).ToString(),
                    robj.LocationID.IDNode[i].ObjectID);
            }
            // The same PropertyID is cast to both EProperties and EOverriddenProperties;
            // Enum.ToString prints the plain number when the value is not a defined member. The
            // value text comes from E2RCommon, read from ValueArray using PropertyTypeID.
            outVal += string.Format("{0} ({1}), {2}",
                ((Constants.EProperties)robj.PropertyID).ToString(),
                ((Constants.EOverriddenProperties)robj.PropertyID).ToString(),
                E2RCommon.GetValueFromValueArray(robj.ValueArray, robj.PropertyTypeID));
            return outVal;
        }
    }
    #endregion
}

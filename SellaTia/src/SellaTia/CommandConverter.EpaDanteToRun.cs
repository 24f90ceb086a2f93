/*
 * Converts RoomR command objects into EPA byte packets. Each method casts the incoming IRCommand
 * to its concrete RoomR type and fills an EPA command object through an
 * E2RCommon.CopyRoomRCmdToEPACmd overload. It then reads that command's payload string and wraps
 * it in a CommPacketStructure with a command type, packet type and status. The structure is
 * serialized with GetDataStream and appended to the caller's list. Some methods build one packet
 * for each device in Kernel.TimpDevicePropObjs, and others build one packet or a variable number.
 * Failures are caught, passed to E2RCommon.ThrowNotImplementedException, and turned into a false
 * return.
 */
using System;
using Slf;
using RmrProtocol_V10;
using System.Collections.Generic;
using ZalviVio;
using Protocol = RmrProtocol_V10;
using EPayloadType = ZalviVio.Constants.EPayloadType;

namespace SellaTia
{
    partial class CommandConverter
    {
        /// <summary>
        /// Builds one GP packet for each device listed in Kernel.TimpDevicePropObjs, and each
        /// copied command carries that device's Name. With three devices the list grows by three
        /// entries. With none it grows by none, and the method still returns true.
        /// </summary>
        private Boolean GetEPAForDanteGlobalPortCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            // ret starts true and turns false only on the null-Kernel branch or a caught
            // exception. A true result therefore means no failure path ran, not that a packet was
            // added.
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                // `as` yields null instead of throwing when irobj is another command type, and the
                // copy call below then receives that null.
                var DanteGlobalPortCmdObj = irobj as Protocol.CDanteGlobalPortCmd;

                if (Kernel != null)
                {
                    // A fresh EPA command and packet structure are created on each pass, so no
                    // field set for one device carries into the next device's packet.
                    foreach (var tdp in Kernel.TimpDevicePropObjs)
                    {
                        // get the EPA protocol information
                        var epa = new CGPCmd();
                        // The device name passed as the third argument is what makes each packet
                        // in this loop differ from the others.
                        E2RCommon.CopyRoomRCmdToEPACmd(DanteGlobalPortCmdObj, ref epa, tdp.Name);

                        // strPayload is passed by ref and receives the text that becomes
                        // PayloadData below, so it has to be produced before the packet is filled.
                        epa.GetEPACommandPayload(ref strPayload);

                        // construct the packet for this command
                        var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                        // CommandType holds the EPayloadType value as a UInt32, pairing the packet
                        // with the GP command built above.
                        cpsEPA.CommandType = (UInt32)EPayloadType.GP;
                        cpsEPA.PacketType = 2;           // This is a Mult ID, from RoomR perspective
                        cpsEPA.PayloadData = strPayload;
                        // Every packet built in this file sets Status to 1.
                        cpsEPA.Status = 1;

                        // GetDataStream serializes the filled structure. The caller's list is only
                        // appended to, so packets added by earlier calls stay ahead of these.
                        epaPacket.Add(cpsEPA.GetDataStream());
                    }
                }
                else
                {
                    // Without a Kernel there is no device list to walk, so nothing is added. The
                    // condition is reported at Fatal level, and false is returned if that call
                    // returns.
                    E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", "Kernel is null", LogLevel.Fatal); 
                    ret = false;
                }                
            }
            catch (Exception ex)
            {
                // An exception from the copy, payload or serialization step ends the loop. Packets
                // already added for earlier devices stay in the list while false is returned.
                E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Same per-device fan-out as the Dante global port method, but it builds a DELFILE command
        /// and uses packet type 3.
        /// </summary>
        private Boolean GetEPAForDeleteFiles(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var DeleteFilesObj = irobj as Protocol.CDeleteFiles;

                if (Kernel != null)
                {
                    foreach (var tdp in Kernel.TimpDevicePropObjs)
                    {
                        // get the EPA protocol information
                        var epa = new CDELFILECmd();
                        // Each device gets its own CDELFILECmd naming tdp.Name, so with two
                        // devices two separate delete packets are queued.
                        E2RCommon.CopyRoomRCmdToEPACmd(DeleteFilesObj, ref epa, tdp.Name);

                        epa.GetEPACommandPayload(ref strPayload);

                        // construct the packet for this command
                        var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                        cpsEPA.CommandType = (UInt32)EPayloadType.DELFILE;
                        cpsEPA.PacketType = 3;           // Broadcast, from RoomR perspective - RoomR v4 handles this right
                        cpsEPA.PayloadData = strPayload;
                        cpsEPA.Status = 1;

                        epaPacket.Add(cpsEPA.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", "Kernel is null", LogLevel.Fatal); 
                    ret = false;
                }                
            }
            catch (Exception ex)
            {
                // Packets added before the exception remain in the caller's list; only the return
                // value signals the failure.
                E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Produces nothing for a disconnect. The list is left untouched and true is returned, so
        /// callers see success with no packet to send.
        /// </summary>
        private Boolean GetEPAForDisconnect(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            return true;
        }

        /// <summary>
        /// Emits exactly one DISC packet. Unlike the per-device methods, it does not check Kernel,
        /// which is handed to CommPacketStructure as it is.
        /// </summary>
        private Boolean GetEPAForDiscovery(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var DiscoveryObj = irobj as Protocol.CDiscovery;

                // get the EPA protocol information
                var epa = new CDISCCmd();
                // This overload takes no device name or Kernel, so the discovery command is built
                // only from what the RoomR object holds.
                E2RCommon.CopyRoomRCmdToEPACmd(DiscoveryObj, ref epa);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.DISC;
                cpsEPA.PacketType = 3;       //Broadcast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                // On failure no packet is added, because the Add call is the last step in the try
                // block.
                E2RCommon.ThrowNotImplementedException("GetEPAForDiscovery", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Turns one divider change into as many as two ROOM packets, one for each slot the copy
        /// fills.
        /// </summary>
        private Boolean GetEPAForDividerStateChange(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var DividerStateChangeObj = irobj as Protocol.CDividerStateChange;

                // get the EPA protocol information
                var epa = new CROOMCmd[2];
                E2RCommon.CopyRoomRCmdToEPACmd(DividerStateChangeObj, ref epa);

                // If only epa[0] is filled, one packet is added. If both are filled, two are added
                // in slot order. If neither is filled, the list is unchanged and the method still
                // returns true.
                for (int ii = 0; ii < epa.Length; ii++)
                {
                    if (epa[ii] != null)
                    {
                        // The same strPayload variable is passed by ref to each slot's payload
                        // call in turn.
                        epa[ii].GetEPACommandPayload(ref strPayload);

                        var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);
                        cpsEPA.CommandType = (UInt32)EPayloadType.ROOM;
                        // Packet type 3 is the value that other methods here mark as broadcast.
                        cpsEPA.PacketType = 3;
                        cpsEPA.PayloadData = strPayload;
                        cpsEPA.Status = 1;
                        epaPacket.Add(cpsEPA.GetDataStream());
                    }
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds one FBC packet. The Kernel is passed into the copy, so the EPA command can draw
        /// on it as well as on the RoomR object.
        /// </summary>
        private Boolean GetEPAForFeedbackControl(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var FeedbackControlObj = irobj as Protocol.CFeedbackControl;

                // get the EPA protocol information
                var epa = new CFBECmd();
                // This copy overload receives the whole Kernel rather than a single device name.
                E2RCommon.CopyRoomRCmdToEPACmd(FeedbackControlObj, ref epa, Kernel);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.FBC;
                cpsEPA.PacketType = 3;       // Broadcast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFeedbackControl", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds a single DNLOAD packet with packet type 2, without consulting the device list.
        /// </summary>
        private Boolean GetEPAForFirmwareUpdate(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var FirmwareUpdateObj = irobj as Protocol.CFirmwareUpdate;

                // get the EPA protocol information
                var epa = new CDNLOADCmd();
                // This copy overload takes only the RoomR object, so no device name or Kernel goes
                // into the download command.
                E2RCommon.CopyRoomRCmdToEPACmd(FirmwareUpdateObj, ref epa);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.DNLOAD;
                cpsEPA.PacketType = 2;       // Multiple ID, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpdate", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds LOADSTAT packets per device, one for each entry in Kernel.TimpDevicePropObjs. A
        /// null Kernel yields none and returns false.
        /// </summary>
        private Boolean GetEPAForFirmwareUpgradeStatus(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;
            try
            {
                var strPayload = string.Empty;
                var FirmwareUpgradeStatusObj = irobj as Protocol.CFirmwareUpgradeStatus;

                if (Kernel != null)
                {
                    foreach (var tdp in Kernel.TimpDevicePropObjs)
                    {
                        // get the EPA protocol information
                        var epa = new CLOADSTATCmd();
                        // tdp.Name is what distinguishes one device's status request from the
                        // next.
                        E2RCommon.CopyRoomRCmdToEPACmd(FirmwareUpgradeStatusObj, ref epa, tdp.Name);

                        epa.GetEPACommandPayload(ref strPayload);

                        // construct the packet for this command
                        var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                        cpsEPA.CommandType = (UInt32)EPayloadType.LOADSTAT;
                        cpsEPA.PacketType = 2;          // Multiple ID, from RoomR perspective
                        cpsEPA.PayloadData = strPayload;
                        cpsEPA.Status = 1;

                        epaPacket.Add(cpsEPA.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", "Kernel is null", LogLevel.Fatal); 
                    ret = false;
                }                
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds one GATE packet addressed with the literal "*" in place of a device name. No
        /// device list is needed, and Kernel is not checked.
        /// </summary>
        private Boolean GetEPAForGatePresence(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var GatePresenceObj = irobj as Protocol.CGatePresenceCmd;

                // get the EPA protocol information
                var epa = new CGATECmd();
                // "*" stands where the per-device methods pass tdp.Name.
                E2RCommon.CopyRoomRCmdToEPACmd(GatePresenceObj, ref epa, "*");

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.GATE;
                cpsEPA.PacketType = 1;          // Unicast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds UPLOAD packets for live values: one per device when a Kernel exists, otherwise a
        /// single packet that uses "*" as the device name.
        /// </summary>
        private Boolean GetEPAForGetLiveValues(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var GetLiveValuesObj = irobj as Protocol.CGetLiveValues;

                if (Kernel != null)
                {
                    foreach (var tdp in Kernel.TimpDevicePropObjs)
                    {
                        // get the EPA protocol information
                        var epa = new CUPLOADCmd();
                        // Each device's upload request is named by tdp.Name, so with four devices
                        // four UPLOAD packets are added.
                        E2RCommon.CopyRoomRCmdToEPACmd(GetLiveValuesObj, ref epa, tdp.Name);

                        epa.GetEPACommandPayload(ref strPayload);

                        // construct the packet for this command
                        var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                        cpsEPA.CommandType = (UInt32)EPayloadType.UPLOAD;
                        cpsEPA.PacketType = 2;          // Multiple ID, from RoomR perspective
                        cpsEPA.PayloadData = strPayload;
                        cpsEPA.Status = 1;

                        epaPacket.Add(cpsEPA.GetDataStream());
                    }            
                }
                else
                {
                    // When Kernel is null, this method builds one packet for "*" instead of
                    // failing as the other per-device methods do. CommPacketStructure is still
                    // constructed with the null Kernel.
                    var epa = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(GetLiveValuesObj, ref epa, "*");

                    epa.GetEPACommandPayload(ref strPayload);

                    // construct the packet for this command
                    var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                    cpsEPA.CommandType = (UInt32)EPayloadType.UPLOAD;
                    cpsEPA.PacketType = 2;          // Multiple ID, from RoomR perspective
                    cpsEPA.PayloadData = strPayload;
                    cpsEPA.Status = 1;

                    epaPacket.Add(cpsEPA.GetDataStream());                    
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLiveValues", ex.Message, LogLevel.Fatal);  
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Same shape as GetEPAForGetLiveValues, sending a CGetLog through a CUPLOADCmd with the
        /// UPLOAD type. Two devices give two packets, and a null Kernel gives one "*" packet.
        /// </summary>
        private Boolean GetEPAForGetLog(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var GetLogObj = irobj as Protocol.CGetLog;

                if (Kernel != null)
                {
                    foreach (var tdp in Kernel.TimpDevicePropObjs)
                    {
                        // get the EPA protocol information
                        var epa = new CUPLOADCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(GetLogObj, ref epa, tdp.Name);

                        epa.GetEPACommandPayload(ref strPayload);

                        // construct the packet for this command
                        var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                        cpsEPA.CommandType = (UInt32)EPayloadType.UPLOAD;
                        cpsEPA.PacketType = 2;          // Multiple ID, from RoomR perspective
                        cpsEPA.PayloadData = strPayload;
                        cpsEPA.Status = 1;

                        epaPacket.Add(cpsEPA.GetDataStream());
                    }            
                }
                else
                {
                    var epa = new CUPLOADCmd();
                    // "*" takes the place of a device name when there is no Kernel to supply one.
                    E2RCommon.CopyRoomRCmdToEPACmd(GetLogObj, ref epa, "*");

                    epa.GetEPACommandPayload(ref strPayload);

                    // construct the packet for this command
                    var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                    cpsEPA.CommandType = (UInt32)EPayloadType.UPLOAD;
                    cpsEPA.PacketType = 2;          // Multiple ID, from RoomR perspective
                    cpsEPA.PayloadData = strPayload;
                    cpsEPA.Status = 1;

                    epaPacket.Add(cpsEPA.GetDataStream());                    
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLog", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// The command type here is not fixed. The helper returns the payload string and sets
        /// Command through ref, and that byte becomes the packet's CommandType.
        /// </summary>
        private Boolean GetEPAForGetValue(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var GetValueObj = irobj as Protocol.CGetValue;

                // Command starts at 0 and holds whatever the helper assigns. If the helper leaves
                // it alone, the packet goes out with command type 0.
                var Command = (Byte)0;

                // Get the payload, and the Command (date or time)
                strPayload = GetGetValuePayloadFomPacket(GetValueObj, ref Command);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                // The Byte widens implicitly to the UInt32 that CommandType takes.
                cpsEPA.CommandType = Command;
                cpsEPA.PacketType = 2;          // Multiple ID, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetValue", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }
       
        /// <summary>
        /// Builds one HEARTBEAT packet from the RoomR object alone and sends it with packet type 1.
        /// </summary>
        private Boolean GetEPAForHeartBeat(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var HeartBeatObj = irobj as Protocol.CHeartBeat;

                // get the EPA protocol information
                var epa = new CHEARTBEATCmd();
                // Like the discovery copy, this overload takes only the RoomR object.
                E2RCommon.CopyRoomRCmdToEPACmd(HeartBeatObj, ref epa);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.HEARTBEAT;
                cpsEPA.PacketType = 1;          // Unicast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Horn filter settings go out as a FILTER packet through CFILTERCmd, the same route used
        /// by the notch, pass and PEQ filter methods.
        /// </summary>
        private Boolean GetEPAForHornFilterCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var HornFilterCmdObj = irobj as Protocol.CHornFilterCmd;

                // get the EPA protocol information
                var epa = new CFILTERCmd();
                // The Kernel is passed so the copy can resolve what the RoomR filter command alone
                // does not carry.
                E2RCommon.CopyRoomRCmdToEPACmd(HornFilterCmdObj, ref epa, Kernel);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.FILTER;
                cpsEPA.PacketType = 1;           // Unicast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHornFilterCmd", ex.Message, LogLevel.Fatal); 
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Builds one BOX packet whose packet type depends on the query flag.
        /// </summary>
        private Boolean GetEPAForIdentify(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var IdentifyObj = irobj as Protocol.CIdentify;

                // get the EPA protocol information
                var epa = new CBOXCmd();
                // The identify copy also receives the Kernel.
                E2RCommon.CopyRoomRCmdToEPACmd(IdentifyObj, ref epa, Kernel);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.BOX;
                // A query (Query true) gives packet type 2, and a set gives 1. For example, an
                // identify query is sent with type 2.
                cpsEPA.PacketType = (UInt32)((IdentifyObj.Query) ? 2 : 1);     // Multiple ID if query
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", ex.Message, LogLevel.Fatal);
                ret = false;
            }

            return ret;
        }

         /// <summary>
         /// Builds one BOX packet for each CBOXCmd the copy places in the list, all with packet
         /// type 1. An empty list adds nothing and returns true.
         /// </summary>
         private Boolean GetEPAForIPAddressChanged(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {                
                var IPAddressChangedObj = irobj as Protocol.CIPAddressChanged;
                // The list starts empty and is filled by the copy through ref.
                var epas = new List<CBOXCmd>();

                // The number of BOX commands the copy produces sets the packet count. Two entries
                // give two packets, added in list order.
                E2RCommon.CopyRoomRCmdToEPACmd(IPAddressChangedObj, ref epas);

                foreach (var epa in epas)
                {
                    // Because it is declared inside the loop, each BOX command writes its payload
                    // into its own empty string.
                    var strPayload = string.Empty;

                    epa.GetEPACommandPayload(ref strPayload);

                    // construct the packet for this command
                    var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                    cpsEPA.CommandType = (UInt32)EPayloadType.BOX;
                    cpsEPA.PacketType = 1;            
                    cpsEPA.PayloadData = strPayload;
                    cpsEPA.Status = 1;

                    epaPacket.Add(cpsEPA.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForHeartBeat", ex.Message, LogLevel.Fatal);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds one WAIT packet with packet type 2 from the macro delay.
        /// </summary>
        private Boolean GetEPAForMacroDelay(IRCommand irobj, ref List<Byte[]> epaPacket)
       {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var MacroDelayObj = irobj as Protocol.CMacroDelay;

                // get the EPA protocol information
                var epa = new CWAITCmd();
                // This copy takes no Kernel or device name, only the RoomR delay object.
                E2RCommon.CopyRoomRCmdToEPACmd(MacroDelayObj, ref epa);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.WAIT;
                cpsEPA.PacketType = 2;           // Multiple ID, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMacroDelay", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Chooses between an MTX packet and an EP packet based on the matrix command's fields.
        /// vtable is handed to each copy along with Kernel.
        /// </summary>
        private Boolean GetEPAForMatrixCmd(IRCommand irobj, ref List<Byte[]> epaPacket, CVTable vtable)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var MatrixCmdObj = irobj as Protocol.CMatrixCmd;

                // The MatrixCmdType test runs first, so a crosspoint command becomes MTX without
                // OutputRefCpt being read.
                if (MatrixCmdObj.MatrixCmdType == (Int32)EMatrixCmd.Crosspoint)
                {
                    // get the EPA protocol information
                    var epa = new CMTXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(MatrixCmdObj, ref epa, Kernel, vtable);

                    epa.GetEPACommandPayload(ref strPayload);

                    // construct the packet for this command
                    var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                    cpsEPA.CommandType = (UInt32)EPayloadType.MTX;
                    // Packet type is 1 for a set and 2 for a query, the same query rule that
                    // GetEPAForIdentify uses.
                    cpsEPA.PacketType = ((!MatrixCmdObj.Query) ? (UInt32)1 : (UInt32)2);
                    cpsEPA.PayloadData = strPayload;
                    cpsEPA.Status = 1;

                    epaPacket.Add(cpsEPA.GetDataStream());

                }
                else if (MatrixCmdObj.OutputRefCpt.OutputRefCrosspointType == (Int32)EOutputRefCrosspointType.ARCpt)
                {
                    // get the EPA protocol information
                    var epa = new CMTXCmd();
                    // Reached when MatrixCmdType is not Crosspoint and the output reference type
                    // is ARCpt. It is built the same way as the crosspoint case and still produces
                    // MTX.
                    E2RCommon.CopyRoomRCmdToEPACmd(MatrixCmdObj, ref epa, Kernel, vtable);

                    epa.GetEPACommandPayload(ref strPayload);

                    // construct the packet for this command
                    var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                    cpsEPA.CommandType = (UInt32)EPayloadType.MTX;
                    cpsEPA.PacketType = ((!MatrixCmdObj.Query) ? (UInt32)1 : (UInt32)2);
                    cpsEPA.PayloadData = strPayload;
                    cpsEPA.Status = 1;

                    epaPacket.Add(cpsEPA.GetDataStream());
                }
                else if (MatrixCmdObj.OutputRefCpt.OutputRefCrosspointType == (Int32)EOutputRefCrosspointType.Standard)      // Is an EP command
                {
                    // get the EPA protocol information
                    var epa = new CEPCmd();
                    // Standard output references go through a CEPCmd with the EP command type
                    // instead of MTX, and keep the same query-based packet type.
                    E2RCommon.CopyRoomRCmdToEPACmd(MatrixCmdObj, ref epa, Kernel, vtable);

                    epa.GetEPACommandPayload(ref strPayload);

                    // construct the packet for this command
                    var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                    cpsEPA.CommandType = (UInt32)EPayloadType.EP;
                    cpsEPA.PacketType = 	((!MatrixCmdObj.Query) ? (UInt32)1 : (UInt32)2);
                    cpsEPA.PayloadData = strPayload;
                    cpsEPA.Status = 1;

                    epaPacket.Add(cpsEPA.GetDataStream());

                }
                else
                {
                    // Any other output reference type adds no packet and returns false without
                    // reporting anything.
                    ret = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMatrixCmd", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds one METERTABLE packet with packet type 1. vtable is passed through to the copy
        /// alongside Kernel.
        /// </summary>
        private Boolean GetEPAForMeterCmd(IRCommand irobj, ref List<Byte[]> epaPacket, CVTable vtable)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var MeterCmdObj = irobj as Protocol.CMeterCmd;

                // get the EPA protocol information
                var epa = new CMETERTABLECmd();
                E2RCommon.CopyRoomRCmdToEPACmd(MeterCmdObj, ref epa, Kernel, vtable);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.METERTABLE;
                cpsEPA.PacketType = 1;           // Unicast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForMeterCmd", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Handles a notch filter with CFILTERCmd, the FILTER type and packet type 1. Only the
        /// RoomR type it casts to sets it apart from the horn, pass and PEQ filter methods.
        /// </summary>
        private Boolean GetEPAForNotchFilterCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var NotchFilterCmdObj = irobj as Protocol.CNotchFilterCmd;

                // get the EPA protocol information
                var epa = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(NotchFilterCmdObj, ref epa, Kernel);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.FILTER;
                cpsEPA.PacketType = 1;           // Unicast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForNotchFilterCmd", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Adds one ROOM packet built from a CROOMCmd that is never filled from irobj. It then
        /// records an Info message and returns false on every path.
        /// </summary>
        private bool GetEPAForPartitionPresetChange(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            // ret starts false, and no line in this method sets it to true.
            Boolean ret = false;

            try
            {
                var strPayload = string.Empty;

                // get the EPA protocol information
                var epa = new CROOMCmd();

                // The payload comes from a newly constructed CROOMCmd, so it reflects only that
                // command's initial field values.
                epa.GetEPACommandPayload(ref strPayload);

                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);
                cpsEPA.CommandType = (UInt32)EPayloadType.ROOM;
                cpsEPA.PacketType = 3;
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;
                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                // A caught exception is recorded at Fatal level, and execution then continues to
                // the Info message below.
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", ex.Message, LogLevel.Fatal);
            }
            // This Info message is recorded on every call, whether the try block or the catch ran.
            E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", "Not translating on purpose.", LogLevel.Info);
            return ret;
        }

        /// <summary>
        /// Handles a pass filter through CFILTERCmd with the FILTER type and packet type 1.
        /// </summary>
        private Boolean GetEPAForPassFilterCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var PassFilterCmdObj = irobj as Protocol.CPassFilterCmd;

                // get the EPA protocol information
                var epa = new CFILTERCmd();
                // The Kernel-taking overload is used, as with the other filter commands.
                E2RCommon.CopyRoomRCmdToEPACmd(PassFilterCmdObj, ref epa, Kernel);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.FILTER;
                cpsEPA.PacketType = 1;           // Unicast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPassFilterCmd", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Handles a PEQ filter through CFILTERCmd with the FILTER type and packet type 1, the same
        /// route as the other filters.
        /// </summary>
        private Boolean GetEPAForPeqFilterCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var PeqFilterCmdObj = irobj as Protocol.CPeqFilterCmd;

                // get the EPA protocol information
                var epa = new CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(PeqFilterCmdObj, ref epa, Kernel);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.FILTER;
                cpsEPA.PacketType = 1;           // Unicast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds one RAMP packet from a CRamp with packet type 1. The Kernel is passed into the
        /// copy.
        /// </summary>
        private Boolean GetEPAForRamp(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var RampObj = irobj as Protocol.CRamp;

                // get the EPA protocol information
                var epa = new CRAMPCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(RampObj, ref epa, Kernel);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.RAMP;
                cpsEPA.PacketType = 1;           // Unicast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Builds one RFSCAN packet through a CRFSCANCmd. The local named RampObj holds the
        /// CRFScanCmd cast.
        /// </summary>
        private Boolean GetEPAForRFScanCmd(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var RampObj = irobj as Protocol.CRFScanCmd;

                // get the EPA protocol information
                var epa = new CRFSCANCmd();
                // The Kernel-taking overload fills the scan command.
                E2RCommon.CopyRoomRCmdToEPACmd(RampObj, ref epa, Kernel);

                epa.GetEPACommandPayload(ref strPayload);

                // construct the packet for this command
                var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);

                cpsEPA.CommandType = (UInt32)EPayloadType.RFSCAN;
                cpsEPA.PacketType = 1;           // Unicast, from RoomR perspective
                cpsEPA.PayloadData = strPayload;
                cpsEPA.Status = 1;

                epaPacket.Add(cpsEPA.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForPeqFilterCmd", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Dispatches on CommandObj.CommandType. Values 0 and 2 build an MCCF command with the MCC
        /// type, 1 builds ROOM, and 4 builds ESS. Each handled value adds exactly one packet, and
        /// any other value is reported and returns false.
        /// </summary>
        private Boolean GetEPAForRunCommand(IRCommand irobj, ref List<Byte[]> epaPacket)
        {
            Boolean ret = true;

            try
            {
                var strPayload = string.Empty;
                var CommandObj = irobj as Protocol.CRunCommand;

                // The case labels appear as 0, 1, 4, 2; their order has no effect on which case
                // runs.
                switch (CommandObj.CommandType)
                {
                    case 0:
                        {
                            var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);
                            var epa = new CMCCFCmd();
                            // Case 0 fills the MCCF command straight from the run command and
                            // sends it with packet type 2.
                            E2RCommon.CopyRoomRCmdToEPACmd(CommandObj, ref epa);
                            epa.GetEPACommandPayload(ref strPayload);
                            
                            cpsEPA.CommandType = (UInt32)EPayloadType.MCC;
                            cpsEPA.PacketType = 2;          // Multiple ID, from RoomR perspective
                            cpsEPA.PayloadData = strPayload;
                            cpsEPA.Status = 1;
                            epaPacket.Add(cpsEPA.GetDataStream());
                        }
                        break;

                    case 1:
                        {
                            var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);
                            var epa = new CROOMCmd();
                            // Case 1 reuses the same CRunCommand to fill a CROOMCmd, which is sent
                            // with the ROOM type.
                            E2RCommon.CopyRoomRCmdToEPACmd(CommandObj, ref epa);
                            epa.GetEPACommandPayload(ref strPayload);

                            cpsEPA.CommandType = (UInt32)EPayloadType.ROOM;
                            cpsEPA.PayloadData = strPayload;
                            cpsEPA.Status = 1;
                            epaPacket.Add(cpsEPA.GetDataStream());
                        }
                        break;

                    case 4:
                        {
                            var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);
                            var epa = new CEBUSSATUCmd();
                            // Case 4 fills a CEBUSSATUCmd and sends it with the ESS type.
                            E2RCommon.CopyRoomRCmdToEPACmd(CommandObj, ref epa);
                            epa.GetEPACommandPayload(ref strPayload);

                            cpsEPA.CommandType = (UInt32)EPayloadType.ESS;
                            cpsEPA.PayloadData = strPayload;
                            cpsEPA.Status = 1;
                            epaPacket.Add(cpsEPA.GetDataStream());
                        }
                        break;

                    case 2:
                        {
                            var cpsEPA = new CommPacketStructure(E2RCommon, Kernel);
                            var epa = new CMCCFCmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(CommandObj, ref epa);
                            // Case 2 recomputes MCCF_MSGL from the message length after the copy
                            // and before the payload is built, so the payload carries the length
                            // of the text the command actually holds. For example, a 12-character
                            // MCCF_MSG passes 12 to AdjustStringLength. Moved after the payload
                            // call, the payload would keep the copied value instead.
                            epa.MCCF.MCCF_MSGL = E2RCommon.AdjustStringLength((decimal)(epa.MCCF.MCCF_MSG.Length));
                            epa.GetEPACommandPayload(ref strPayload);

                            cpsEPA.CommandType = (UInt32)EPayloadType.MCC;
                            cpsEPA.PayloadData = strPayload;
                            cpsEPA.Status = 1;
                            epaPacket.Add(cpsEPA.GetDataStream());
                        }
                        break;

                    default:
                        // The unmatched number is cast to EPayloadType only to name it in the
                        // message. A value not defined in that enum prints as its number.
                        E2RCommon.ThrowNotImplementedException("GetEPAForRunCommand", E2RCommon.MyFormat("Command Type {0} not implemented", ((EPayloadType)CommandObj.CommandType).ToString()), LogLevel.Fatal);
                        ret = false;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions end up here and return false, including the NullReferenceException
                // raised by the switch when irobj is not a CRunCommand.
                E2RCommon.ThrowNotImplementedException("GetEPAForRunCommand", ex.Message, LogLevel.Fatal); 
                ret = false;
            }

            return ret;
        }


	}
}

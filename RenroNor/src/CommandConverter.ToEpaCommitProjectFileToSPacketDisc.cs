/*
 * Translates commands between the RoomR object model (IRCommand subclasses) and EPA wire packets,
 * in both directions. The GetEPAFor methods cast the incoming IRCommand to its concrete type, fill
 * a matching EPA command object through E2RCommon.CopyRoomRCmdToEPACmd, serialize it to a payload
 * string, wrap that string in a CommPacketStructure with a command number, packet type and SUCCESS
 * status, and append the resulting byte stream to the caller's list. The GetSPacketFor methods go
 * the other way: they parse a received packet's PayloadData into an EPA command, build the RoomR
 * command from it (mostly through CopyEPACmdToRoomRCmd), and hand it back through an out
 * parameter, with SuccessStatus taken from the packet status in most cases. Except for the DEFAULT
 * handler, each method catches any exception, reports the message through
 * E2RCommon.ThrowNotImplementedException and returns false. The epaPacket list belongs to the
 * caller; these methods only append to it and never clear it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Slf;
using RmrProtocol_V10;
using DaldaVan;

namespace RenroNor
{
   public partial class CommandConverter
    {
      /// <summary>
      /// Produces one DNLOAD packet of type COMMAND from a CCommitProjectFile. The Add is the last
      /// statement in the try block, so any failure before it leaves epaPacket as it was and
      /// returns false.
      /// </summary>
      private bool GetEPAForCommitProjectFile(IRCommand irobj, ref List<byte[]> epaPacket)
      {
         bool retVal = true;
         try
         {
            string payload = string.Empty;
            CCommitProjectFile IRCmd = irobj as CCommitProjectFile;
            CDNLOADCmd epaCommand = new CDNLOADCmd();
            // The EPA command has to be filled before GetEPACommandPayload runs, because the
            // payload is serialized from its fields.
            E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand);

            // The payload starts empty and is filled in place through the ref argument.
            epaCommand.GetEPACommandPayload(ref payload);
            CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
            {
               CommandType = DaldaVan.CommandNumbers.DNLOAD,
               PacketType = (uint)DaldaVan.PacketTypes.COMMAND,
               PayloadData = payload,
               Status = (uint)DaldaVan.StatusCodes.SUCCESS
            };

            // GetDataStream serializes the whole packet: the header values set in the initializer
            // plus the payload.
            epaPacket.Add(packet.GetDataStream());
         }
         catch (Exception ex)
         {
            // Any exception becomes a false return. The exception text is passed on as the report
            // message.
            E2RCommon.ThrowNotImplementedException("GetEPAForSetSystemFile", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Can emit several packets for one CSetValue. GetSetValuePayloadFomPacket returns one
       /// payload string per packet and sets a single commandType that every packet shares.
       /// fromMacro is only passed through to that helper. If the array is empty, or any entry is
       /// null or empty, the result is false, but the valid entries are still appended. For
       /// example, {"a", "", "b"} appends two packets and returns false.
       /// </summary>
       private bool GetEPAForSetValue(IRCommand irobj, ref List<byte[]> epaPacket, bool fromMacro)
      {
         bool retVal = true;

         try
         {            
            CSetValue irCmd = irobj as CSetValue;
            // The value stays 0 unless the helper assigns it through the ref argument.
            byte commandType = 0;
            string[] strCmd = GetSetValuePayloadFomPacket(irCmd, ref commandType,fromMacro);
            // A null array would throw on Length. The catch below then turns that into false.
            if (strCmd.Length > 0)
            {
               foreach (string str in strCmd)
               {
                  // The packet is built before its payload is checked. It is only serialized when
                  // the payload is non-empty.
                  CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
                  {
                     CommandType = commandType,
                     PacketType = (uint)DaldaVan.PacketTypes.COMMAND,
                     PayloadData = str,
                     Status = (uint)DaldaVan.StatusCodes.SUCCESS
                  };

                  // An empty entry is reported and skipped. The loop goes on with the rest, so
                  // later valid payloads are still sent.
                  if (str != null && str != string.Empty)
                     epaPacket.Add(packet.GetDataStream());
                  else
                  {
                     E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", "Set value payload is empty", Slf.LogLevel.DEBUG);
                     retVal = false;
                  }
               }
            }
            else
            {
               E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", "Set value payload is empty", Slf.LogLevel.DEBUG);
               retVal = false;
            }
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetEPAForSetValue", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Produces one FILTER packet of type COMMAND from a CShelvingFilterCmd. Unlike the
       /// commit-file path, this copy overload also receives Kernel.
       /// </summary>
       private bool GetEPAForShelvingFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
      {
         bool retVal = true;
         try
         {
            string payload = string.Empty;
            CShelvingFilterCmd IRCmd = irobj as CShelvingFilterCmd;
            CFILTERCmd epaCommand = new CFILTERCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand, Kernel);

            epaCommand.GetEPACommandPayload(ref payload);
            CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
            {
               CommandType = DaldaVan.CommandNumbers.FILTER,
               PacketType = (uint)DaldaVan.PacketTypes.COMMAND,
               PayloadData = payload,
               Status = (uint)DaldaVan.StatusCodes.SUCCESS
            };

            epaPacket.Add(packet.GetDataStream());
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetEPAForShelvingFilterCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

    

       /// <summary>
       /// Produces one CLOCK packet. Its packet type follows IRCmd.ToDevice: COMMAND when the
       /// command goes to the device, COMMANDRESPONSE otherwise.
       /// </summary>
       private bool GetEPAForStackDateTime(IRCommand irobj, ref List<byte[]> epaPacket)
      {
         bool retVal = true;
         try
         {
            string payload = string.Empty;
            CStackDateTimeCmd IRCmd = irobj as CStackDateTimeCmd;
            CCLOCKCmd epaCommand = new CCLOCKCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand);
            
            epaCommand.GetEPACommandPayload(ref payload);
            CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
            {
               CommandType = DaldaVan.CommandNumbers.CLOCK,
               PacketType = (uint)(IRCmd.ToDevice ? DaldaVan.PacketTypes.COMMAND : DaldaVan.PacketTypes.COMMANDRESPONSE),
               PayloadData = payload,
               Status = (uint)DaldaVan.StatusCodes.SUCCESS
            };

            epaPacket.Add(packet.GetDataStream());
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Produces one SYSTEMCHECK packet of type COMMANDRESPONSE. Kernel is passed to the copy, as
       /// in the filter path.
       /// </summary>
       private bool GetEPAForSystemChecks(IRCommand irobj, ref List<byte[]> epaPacket)
      {
         bool retVal = true;
         try
         {
            string payload = string.Empty;
            CSystemChecks IRCmd = irobj as CSystemChecks;
            CSYSTEMCHECKCmd epaCommand = new CSYSTEMCHECKCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand, Kernel);

            epaCommand.GetEPACommandPayload(ref payload);
            CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
            {
               CommandType = DaldaVan.CommandNumbers.SYSTEMCHECK,
               PacketType = (uint)DaldaVan.PacketTypes.COMMANDRESPONSE,
               PayloadData = payload,
               Status = (uint)DaldaVan.StatusCodes.SUCCESS
            };

            epaPacket.Add(packet.GetDataStream());
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetEPAForStackDateTime", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Produces one FACTORYDEFAULT packet of type COMMANDRESPONSE. The copy overload used here
       /// receives the literal string "*" as its extra argument.
       /// </summary>
       private bool GetEPAForSystemDefault(IRCommand irobj, ref List<byte[]> epaPacket)
      {
         bool retVal = true;

         try
         {
            string payload = string.Empty;
            CSystemDefault IRCmd = irobj as CSystemDefault;
            CFACTORYDEFAULTCmd epaCommand = new CFACTORYDEFAULTCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand, "*");
            
            epaCommand.GetEPACommandPayload(ref payload);
            CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
            {
               CommandType = DaldaVan.CommandNumbers.FACTORYDEFAULT,
               PacketType = (uint)DaldaVan.PacketTypes.COMMANDRESPONSE,
               PayloadData = payload,
               Status = (uint)DaldaVan.StatusCodes.SUCCESS
            };

            epaPacket.Add(packet.GetDataStream());
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetEPAForSystemDefault", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Produces one UPLOAD packet of type COMMANDRESPONSE from a CGetSystemFileCmd.
       /// </summary>
       private bool GetEPAForGetSystemFileCmd(IRCommand irobj, ref List<byte[]> epaPacket)
      {
         bool retVal = true;

         try
         {
            string payload = string.Empty;
            CGetSystemFileCmd IRCmd = irobj as CGetSystemFileCmd;
            CUPLOADCmd epaCommand = new CUPLOADCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand);
            
            epaCommand.GetEPACommandPayload(ref payload);
            CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
            {
               CommandType = DaldaVan.CommandNumbers.UPLOAD,
               PacketType = (uint)DaldaVan.PacketTypes.COMMANDRESPONSE,
               PayloadData = payload,
               Status = (uint)DaldaVan.StatusCodes.SUCCESS
            };

            epaPacket.Add(packet.GetDataStream());
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetEPAForGetSystemFileCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;

      }

       /// <summary>
       /// Produces one RESET packet of type COMMANDRESPONSE from a CSystemReset.
       /// </summary>
       private bool GetEPAForSystemReset(IRCommand irobj, ref List<byte[]> epaPacket)
      {
         bool retVal = true;
         try
         {
            string payload = string.Empty;
            CSystemReset IRCmd = irobj as CSystemReset;
            CRESETCmd epaCommand = new CRESETCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand);
            
            epaCommand.GetEPACommandPayload(ref payload);
            CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
            {
               CommandType = DaldaVan.CommandNumbers.RESET,
               PacketType = (uint)DaldaVan.PacketTypes.COMMANDRESPONSE,
               PayloadData = payload,
               Status = (uint)DaldaVan.StatusCodes.SUCCESS
            };

            epaPacket.Add(packet.GetDataStream());
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetEPAForSystemReset", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Produces one SHUTDOWN packet of type COMMANDRESPONSE. Like the factory-default path, it
       /// passes "*" to the copy.
       /// </summary>
       private bool GetEPAForSystemShutdown(IRCommand irobj, ref List<byte[]> epaPacket)
      {
         bool retVal = true;
         try
         {
            string payload = string.Empty;
            CSystemShutdown IRCmd = irobj as CSystemShutdown;
            CSHUTDOWNCmd epaCommand = new CSHUTDOWNCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand, "*");
            
            epaCommand.GetEPACommandPayload(ref payload);
            CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
            {
               CommandType = DaldaVan.CommandNumbers.SHUTDOWN,
               PacketType = (uint)DaldaVan.PacketTypes.COMMANDRESPONSE,
               PayloadData = payload,
               Status = (uint)DaldaVan.StatusCodes.SUCCESS
            };

            epaPacket.Add(packet.GetDataStream());
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetEPAForSystemShutdown", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;

      }

       /// <summary>
       /// Picks one of four encodings from UseFTP and ToDevice. FTP to the device gives one DNLOAD
       /// packet, and FTP from the device gives one UPLOAD packet, both COMMANDRESPONSE. Non-FTP to
       /// the device gives one FILERX COMMAND packet per CFILERXCmd produced by the copy. Non-FTP
       /// from the device gives one FILETX COMMANDRESPONSE packet.
       /// </summary>
       private bool GetEPAForTransferFile(IRCommand irobj, ref List<byte[]> epaPacket)
      {
        bool retVal = true;

        try
        {
            string payload = string.Empty;
            CTransferFile IRCmd = irobj as CTransferFile;

            if (IRCmd.UseFTP)
            {
                // A single packet object is created first. Each sub-branch then sets only the
                // CommandType it needs.
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel);

                if (IRCmd.ToDevice)
                {
                    CDNLOADCmd epaCommand = new CDNLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand );

                    epaCommand.GetEPACommandPayload(ref payload);
                    packet.CommandType = CommandNumbers.DNLOAD;
                }
                else
                {
                    CUPLOADCmd epaCommand = new CUPLOADCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand);

                    epaCommand.GetEPACommandPayload(ref payload);
                    packet.CommandType = CommandNumbers.UPLOAD;
                }

                // Both FTP directions share these header values, so they are set once after the
                // direction-specific part.
                packet.PacketType = (uint)DaldaVan.PacketTypes.COMMANDRESPONSE;
                packet.PayloadData = payload;
                packet.Status = (uint)DaldaVan.StatusCodes.SUCCESS;

                epaPacket.Add(packet.GetDataStream());
            }
            else
            {
                CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel);

                if (IRCmd.ToDevice)
                {
                    // The copy overload fills a whole list, one entry per FILERX payload. If it
                    // comes back empty, no packet is appended and the method still returns true.
                    List<CFILERXCmd> epacmds = new List<CFILERXCmd>();
                    E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epacmds);

                    // The header fields are set once, outside the loop. Every FILERX packet
                    // carries the same command number, type and status; only the payload differs.
                    packet.CommandType = CommandNumbers.FILERX;
                    packet.PacketType = (uint)DaldaVan.PacketTypes.COMMAND;                    
                    packet.Status = (uint)DaldaVan.StatusCodes.SUCCESS;

                    foreach (CFILERXCmd cmd in epacmds)
                    {
                        // The payload is reset before each call because it is passed by ref. Each
                        // chunk then starts from an empty string instead of the previous chunk's
                        // text.
                        payload = string.Empty;
                        cmd.GetEPACommandPayload(ref payload);

                        packet.PayloadData = payload;

                        // The same packet object is reused. Its current payload is serialized on
                        // each pass before the next iteration replaces it.
                        epaPacket.Add(packet.GetDataStream());
                    }
                }
                else
                {
                    // The non-FTP upload direction needs a single FILETX command, so it uses the
                    // single-object copy overload.
                    CFILETXCmd epaCommand = new CFILETXCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand);

                    epaCommand.GetEPACommandPayload(ref payload);
                    packet.CommandType = CommandNumbers.FILETX;
                    packet.PacketType = (uint)DaldaVan.PacketTypes.COMMANDRESPONSE;
                    packet.PayloadData = payload;
                    packet.Status = (uint)DaldaVan.StatusCodes.SUCCESS;

                    epaPacket.Add(packet.GetDataStream());
                }
            }
        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetEPAForTransferFile", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
        }

        return retVal;
      }

    

       /// <summary>
       /// Produces one VERSION packet of type COMMANDRESPONSE from a CVersionCmd.
       /// </summary>
       private bool GetEPAForVersionCmd(IRCommand irobj, ref List<byte[]> epaPacket)
      {
         bool retVal = true;


         try
         {
            string payload = string.Empty;
            CVersionCmd IRCmd = irobj as CVersionCmd;
            CVERSIONCmd epaCommand = new CVERSIONCmd();
            E2RCommon.CopyRoomRCmdToEPACmd(IRCmd, ref epaCommand);
                       
            epaCommand.GetEPACommandPayload(ref payload);
            CommPacketStructure packet = new CommPacketStructure(E2RCommon, Kernel)
            {
               CommandType = DaldaVan.CommandNumbers.VERSION,
               PacketType = (uint)DaldaVan.PacketTypes.COMMANDRESPONSE,
               PayloadData = payload,
               Status = (uint)DaldaVan.StatusCodes.SUCCESS
            };

            epaPacket.Add(packet.GetDataStream());
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetEPAForVersionCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }
         return retVal;
      }

       /// <summary>
       /// Turns an AUTH packet into a CConnect. commandNotSupported comes from
       /// CopyEPACmdToRoomRCmd. irobj is only assigned when that copy reports success; otherwise
       /// the caller gets null together with false.
       /// </summary>
       private bool GetSPacketForAUTHCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
         bool retVal;

         try
         {
            CAUTHCmd epaConnectCmd = new CAUTHCmd();
            // The payload must be parsed into the EPA command before the copy reads from it.
            epaConnectCmd.SetEPACommandPayload(packet.PayloadData);

            // The translated packet text is logged at INFORMATIONAL level. The ?? "" makes sure a
            // non-null message is passed even when OutputTranslatedString returns null.
            E2RCommon.ThrowNotImplementedException("GetSPacketForAUTHCmd", packet.OutputTranslatedString(true, false) ?? "", Slf.LogLevel.INFORMATIONAL);
            CConnect irCmd = new CConnect();
            retVal = CopyEPACmdToRoomRCmd(epaConnectCmd, ref irCmd, out commandNotSupported);

           // The success flag is written even if the copy failed. It is set on the nested
           // Connection first, and the command-level flag is then mirrored from it.
           irCmd.Connection.SuccessStatus = packet.Status == (uint)DaldaVan.StatusCodes.SUCCESS;
            irCmd.SuccessStatus = irCmd.Connection.SuccessStatus;
            if (retVal)
               irobj = irCmd;

         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForAUTHCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Turns a BT packet into a CBluetoothUnpair using the caller's vtable. This overload has no
       /// commandNotSupported output.
       /// </summary>
       private bool GetSPacketForBTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable)
      {
         irobj = null;
         bool retVal;

         try
         {
            CBTCmd epaBTCmd = new CBTCmd();
            epaBTCmd.SetEPACommandPayload(packet.PayloadData);

            CBluetoothUnpair irCmd = new CBluetoothUnpair();
            retVal = CopyEPACmdToRoomRCmd(epaBTCmd, ref irCmd, vtable);

            irCmd.SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS;

            if (retVal)
               irobj = irCmd;

         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForBTCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       



       /// <summary>
       /// Turns a BXCF packet into a CRunCommand. As in the other handlers, irobj is set only when
       /// the copy succeeds.
       /// </summary>
       private bool GetSPacketForBXCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
         bool retVal;

         try
         {
            CBXCFCmd epaBXCFCmd = new CBXCFCmd();
            epaBXCFCmd.SetEPACommandPayload(packet.PayloadData);

            CRunCommand irCmd = new CRunCommand();
            retVal = CopyEPACmdToRoomRCmd(epaBXCFCmd, ref irCmd, out commandNotSupported);

            irCmd.SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS;

            if (retVal)
               irobj = irCmd;

         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForBXCFCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Chooses the RoomR command type from the BOX_BN / BOX_PN pair. (18,3) and (8,1) become
       /// CIdentify. (6,8) becomes CIPAddressChanged. (1,5) is reported as unsupported with irobj
       /// left null. Any other pair becomes CSetValue. Unlike the other handlers, the matched
       /// branches assign irobj whatever the copy returns, so a caller can receive a command object
       /// alongside false.
       /// </summary>
       private bool GetSPacketForBOXCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
         bool retVal;

         try
         {
            CBOXCmd epaCmd = new CBOXCmd();
            epaCmd.SetEPACommandPayload(packet.PayloadData);

             // The fields are compared against decimal literals, so each constant is cast to
             // decimal to match their type.
             if ((epaCmd.BOX.BOX_BN == (decimal)18 && epaCmd.BOX.BOX_PN == (decimal)3) || (epaCmd.BOX.BOX_BN == (decimal)8 && epaCmd.BOX.BOX_PN == (decimal)1))
             {
                 CIdentify IRCmd = new CIdentify();
                 retVal = CopyEPACmdToRoomRCmd(epaCmd, ref IRCmd, vtable, out commandNotSupported);

                 IRCmd.SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS;
                 irobj = IRCmd;
             }
             else if (epaCmd.BOX.BOX_BN == (decimal)6 && epaCmd.BOX.BOX_PN == (decimal)8)
             {
                 // IP Address changed
                 CIPAddressChanged IRCmd = new CIPAddressChanged();
                 // This branch's copy overload takes no vtable, unlike the CIdentify and CSetValue
                 // branches.
                 retVal = CopyEPACmdToRoomRCmd(epaCmd, ref IRCmd, out commandNotSupported);

                 IRCmd.SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS;
                 irobj = IRCmd;
             }
             else if (epaCmd.BOX.BOX_BN == (decimal)1 && epaCmd.BOX.BOX_PN == (decimal)5)
             {
                 // No object is built here. The caller is told through commandNotSupported that
                 // the pair is not handled.
                 retVal = false;
                 commandNotSupported = true;
             }
             else
             {
                 CSetValue IRCmd = new CSetValue();
                 retVal = CopyEPACmdToRoomRCmd(epaCmd, ref IRCmd, vtable, out commandNotSupported);

                 IRCmd.SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS;
                 irobj = IRCmd;
             }                        
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForBOXCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Builds a CBeamReportCmd by hand rather than through CopyEPACmdToRoomRCmd. BEAMREPORT_PV
       /// is read as space-separated triples "bn pn rsv", and each triple becomes one CBeamReport
       /// with twelve zone entries. retVal starts true and only changes when an exception is
       /// caught.
       /// </summary>
       private bool GetSPacketForBEAMREPORTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         bool retVal = true;
         commandNotSupported = false;
         irobj = null;

         try
         {
            CBEAMREPORTCmd epaBeamReportCmd = new CBEAMREPORTCmd();
            epaBeamReportCmd.SetEPACommandPayload(packet.PayloadData);

            // RemoveEmptyEntries stops repeated spaces from creating empty tokens that would shift
            // the triples. An empty PV string gives no entries and a report with Count 0.
            string[] spl = epaBeamReportCmd.BEAMREPORT.BEAMREPORT_PV.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            List<CBeamReport> brList = new List<CBeamReport>();
            // The two i++ inside the body plus the loop's own increment advance i by 3 per pass.
            // For "0 2 110000000001 5 1 000000000000", i is 0 and then 3. If the token count is
            // not a multiple of 3, the spl[i++] reads run past the array, and the catch returns
            // false.
            for (int i = 0; i < spl.Length; i++)
            {
               decimal bn = MyConvert.ToDecimal(spl[i++]);
               decimal pn = MyConvert.ToDecimal(spl[i++]);
               string rsv = spl[i];
               // A bn of 0 is replaced with 48 before the lookup.
               if (bn == 0)
                  bn = 48;

               // The system numbering (bn, pn) is mapped to a three-part EPA address. Its items
               // are then passed, with zeros for the remaining parts, to resolve the RoomR
               // location.
               Tuple<byte, ushort, ushort> ep = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(bn, pn);
               CLocationID lId = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, ep.Item1, ep.Item2, ep.Item3, (decimal)0, 0, 0);

               // The device name comes from the location's parAA_Name value in the Kernel. If that
               // value is null, ToString throws and the whole report fails.
               string devName = Kernel.GetValue(lId, (uint)ERIPParameters.parAA_Name).ToString();
               E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("Translating beam report {0} {1} {2} {3}", devName, bn, pn, rsv), Slf.LogLevel.INFORMATIONAL);
               // Array.Resize allocates a new, longer array and updates only the local variable.
               // That is why the result is written back to lId.IDNode before the new last slot is
               // filled.
               CIDNode[] idNodes = lId.IDNode;
               Array.Resize(ref idNodes, idNodes.Length + 1);
               lId.IDNode = idNodes;
               // The appended node is an Attribute node. Each zone below sets its ObjectID to the
               // zone index, so every zone location ends in its own attribute.
               lId.IDNode[lId.IDNode.Length - 1] = new CIDNode() { Type = (uint)ERIPNodeType.Attribute };
               CBeamReport br = new CBeamReport() { Name = devName };

               // The rsv characters are read in reverse zone order: rsv[0] feeds zone 11 and
               // rsv[11] feeds zone 0. Each character is converted to a byte through its string
               // form. For example, "100000000001" takes zone 11 and zone 0 from '1' and every
               // other zone from '0'. An rsv shorter than 12 characters throws, and the method
               // returns false.
               br.BFZone[11].LocationID = new CLocationID(lId); br.BFZone[11].LocationID.IDNode[br.BFZone[11].LocationID.IDNode.Length - 1].ObjectID = 11; br.BFZone[11].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[0]));
               br.BFZone[10].LocationID = new CLocationID(lId); br.BFZone[10].LocationID.IDNode[br.BFZone[10].LocationID.IDNode.Length - 1].ObjectID = 10; br.BFZone[10].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[1]));
               br.BFZone[9].LocationID = new CLocationID(lId); br.BFZone[9].LocationID.IDNode[br.BFZone[9].LocationID.IDNode.Length - 1].ObjectID = 9; br.BFZone[9].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[2]));
               br.BFZone[8].LocationID = new CLocationID(lId); br.BFZone[8].LocationID.IDNode[br.BFZone[8].LocationID.IDNode.Length - 1].ObjectID = 8; br.BFZone[8].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[3]));
               br.BFZone[7].LocationID = new CLocationID(lId); br.BFZone[7].LocationID.IDNode[br.BFZone[7].LocationID.IDNode.Length - 1].ObjectID = 7; br.BFZone[7].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[4]));
               br.BFZone[6].LocationID = new CLocationID(lId); br.BFZone[6].LocationID.IDNode[br.BFZone[6].LocationID.IDNode.Length - 1].ObjectID = 6; br.BFZone[6].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[5]));
               br.BFZone[5].LocationID = new CLocationID(lId); br.BFZone[5].LocationID.IDNode[br.BFZone[5].LocationID.IDNode.Length - 1].ObjectID = 5; br.BFZone[5].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[6]));
               br.BFZone[4].LocationID = new CLocationID(lId); br.BFZone[4].LocationID.IDNode[br.BFZone[4].LocationID.IDNode.Length - 1].ObjectID = 4; br.BFZone[4].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[7]));
               br.BFZone[3].LocationID = new CLocationID(lId); br.BFZone[3].LocationID.IDNode[br.BFZone[3].LocationID.IDNode.Length - 1].ObjectID = 3; br.BFZone[3].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[8]));
               br.BFZone[2].LocationID = new CLocationID(lId); br.BFZone[2].LocationID.IDNode[br.BFZone[2].LocationID.IDNode.Length - 1].ObjectID = 2; br.BFZone[2].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[9]));
               br.BFZone[1].LocationID = new CLocationID(lId); br.BFZone[1].LocationID.IDNode[br.BFZone[1].LocationID.IDNode.Length - 1].ObjectID = 1; br.BFZone[1].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[10]));
               br.BFZone[0].LocationID = new CLocationID(lId); br.BFZone[0].LocationID.IDNode[br.BFZone[0].LocationID.IDNode.Length - 1].ObjectID = 0; br.BFZone[0].Enable = MyConvert.ToByte(MyConvert.ToString(rsv[11]));

               brList.Add(br);
            }

            // The wrapper takes its count from the parsed list, cast to ushort. Enable is fixed at
            // 1, and Message and Name are taken straight from the BEAMREPORT fields.
            CBeamReportCmd IRCmd = new CBeamReportCmd();

            IRCmd.BeamReport = brList.ToArray();
            IRCmd.Count = (ushort)brList.Count;
            IRCmd.Enable = 1;
            IRCmd.Message = epaBeamReportCmd.BEAMREPORT.BEAMREPORT_MSG;
            IRCmd.Name = epaBeamReportCmd.BEAMREPORT.BEAMREPORT_BXN;
            irobj = IRCmd;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForBEAMREPORTCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Turns a CLOCK packet into a CStackDateTimeCmd, the same type that GetEPAForStackDateTime
       /// encodes in the other direction.
       /// </summary>
       private bool GetSPacketForCLOCKCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
        commandNotSupported = false;
        irobj = null;
        bool retVal;

        try
        {
            CCLOCKCmd epaClockCmd = new CCLOCKCmd();
            epaClockCmd.SetEPACommandPayload(packet.PayloadData);

            CStackDateTimeCmd irCmd = new CStackDateTimeCmd();
            retVal = CopyEPACmdToRoomRCmd(epaClockCmd, ref irCmd, out commandNotSupported);

            irCmd.SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS;

            if (retVal)
                irobj = irCmd;

        }
        catch (Exception ex)
        {
            E2RCommon.ThrowNotImplementedException("GetSPacketForCLOCKCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
        }

        return retVal;
      }

       /// <summary>
       /// Builds a CCommunicationTestCmd directly from the COMTEST fields, without the copy helper.
       /// Message joins PV and MSG with a single space, and Type is converted from COMTEST_CMD.
       /// Type then decides which of V1 to V3 are read. For any Type other than 1 or 2, the V
       /// fields are ignored and only the common fields are filled.
       /// </summary>
       private bool GetSPacketForCOMTESTCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         bool retVal = true;
         commandNotSupported = false;
         irobj = null;

         try
         {
            CCOMTESTCmd epaCommlTestCmd = new CCOMTESTCmd();
            epaCommlTestCmd.SetEPACommandPayload(packet.PayloadData);      
            CCommunicationTestCmd IRCmd = new CCommunicationTestCmd()
            {
               SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS,
               Message = epaCommlTestCmd.COMTEST.COMTEST_PV + " " + epaCommlTestCmd.COMTEST.COMTEST_MSG,
               Name = epaCommlTestCmd.COMTEST.COMTEST_BXN,
               FQDN = epaCommlTestCmd.COMTEST.COMTEST_ADDR,
               Type = MyConvert.ToUInt32(epaCommlTestCmd.COMTEST.COMTEST_CMD)
            };
            // In case 1 only V1 is used, as a byte-sized NetworkPort. In case 2, V1 becomes a
            // ushort Port, and V2 and V3 become byte values for Hops and MaxSeconds.
            switch (IRCmd.Type)
            {
               case 1: // snmp
                  // set port
                  IRCmd.NetworkPort = MyConvert.ToByte(epaCommlTestCmd.COMTEST.COMTEST_V1);
                  break;
               case 2: // ping
                  // Set port
                  // Set hops
                  // set timeout seconds
                  IRCmd.Port = MyConvert.ToUInt16(epaCommlTestCmd.COMTEST.COMTEST_V1);
                  IRCmd.Hops = MyConvert.ToByte(epaCommlTestCmd.COMTEST.COMTEST_V2);
                  IRCmd.MaxSeconds = MyConvert.ToByte(epaCommlTestCmd.COMTEST.COMTEST_V3);
                  break;
               default:
                  break;

            }
            // On success irobj is always assigned. commandNotSupported stays false, because this
            // handler never reports a packet as unsupported.
            irobj = IRCmd;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForDISCCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Turns a CLRMATRIX packet into a CClearMatrix. irobj is assigned only when the copy
       /// returns true.
       /// </summary>
       private bool GetSPacketForCLRMATRIXCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
         bool retVal;

         try
         {
            CCLRMATRIXCmd epaClrMatrixCmd = new CCLRMATRIXCmd();
            epaClrMatrixCmd.SetEPACommandPayload(packet.PayloadData);

            CClearMatrix irCmd = new CClearMatrix();
            retVal = CopyEPACmdToRoomRCmd(epaClrMatrixCmd, ref irCmd, out commandNotSupported);

            irCmd.SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS;

            if (retVal)
               irobj = irCmd;

         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForCLRMATRIXCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Fallback for commands that have no translation. It takes no packet, logs at INFORMATIONAL
       /// level, and always returns false with commandNotSupported set and irobj null.
       /// </summary>
       private bool GetSPacketForDEFAULTCmd(out IRCommand irobj, out bool commandNotSupported)
      {
         bool retVal = false;
         commandNotSupported = true;
         irobj = null;
         E2RCommon.ThrowNotImplementedException("GetSPacketForDEFAULTCmd", "Command not implemented at this time", Slf.LogLevel.INFORMATIONAL);

         return retVal;
      }

       /// <summary>
       /// Turns a DELFILE packet into a CDeleteFiles. The packet status becomes SuccessStatus
       /// whether or not the copy succeeded.
       /// </summary>
       private bool GetSPacketForDELFILECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
         bool retVal;

         try
         {
            CDELFILECmd epaDelFileCmd = new CDELFILECmd();
            epaDelFileCmd.SetEPACommandPayload(packet.PayloadData);

            CDeleteFiles irCmd = new CDeleteFiles();
            retVal = CopyEPACmdToRoomRCmd(epaDelFileCmd, ref irCmd, out commandNotSupported);

            irCmd.SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS;

            if (retVal)
               irobj = irCmd;

         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForDELFILECmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

       /// <summary>
       /// Turns a DISC packet into a CDiscovery. Unlike the other handlers, SuccessStatus and the
       /// raw packet status on VTable are set before the copy runs, so CopyEPACmdToRoomRCmd sees
       /// them already in place.
       /// </summary>
       private bool GetSPacketForDISCCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
         bool retVal;

         try
         {
            CDISCCmd epaDiscoverCmd = new CDISCCmd();
            epaDiscoverCmd.SetEPACommandPayload(packet.PayloadData);

            CDiscovery irCmd = new CDiscovery() {SuccessStatus = packet.Status == (uint)StatusCodes.SUCCESS };
                        
            // The numeric packet status is kept on the discovery's VTable alongside the boolean
            // SuccessStatus, so callers can still see which status code arrived.
            irCmd.VTable.Status = packet.Status;

            retVal = CopyEPACmdToRoomRCmd(epaDiscoverCmd, ref irCmd, out commandNotSupported);
           
            if (retVal)
               irobj = irCmd;

         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForDISCCmd", ex.Message, Slf.LogLevel.DEBUG);
            retVal = false;
         }

         return retVal;
      }

   }
}

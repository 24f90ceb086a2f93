/*
 * Converts reply packets into room-side command objects. Each converter parses packet.PayloadData
 * into a protocol command object with SetEPACommandPayload. It then picks a target command type,
 * sometimes by file type, filter type or a field value, and fills it through a
 * CopyEPACmdToRoomRCmd overload. Last, it sets SuccessStatus from packet.Status. Every converter
 * assigns its irobj and commandNotSupported outs before any work, so each path returns with both
 * set. The one instance field these methods touch is _MembershipCommand, which keeps its object
 * across calls.
 */
using System;
using System.Reflection;

using EvveTor;
using RmrProtocol_V10;
using Slf;

namespace ObroNia
{
   public partial class CommandConverter
   {
      /// <summary>
      /// Builds the room-side command for a download reply, choosing the command type from the
      /// DNLOAD_FT file type. It returns false when the copy fails, when the type has no case, or
      /// when any step throws.
      /// </summary>
      private bool GetSPacketForDNLOADCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         bool status = true;
         commandNotSupported = false;
         irobj = null;

         try
         {
            CDNLOADCmd epaobj = new CDNLOADCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);

            // Reports the incoming file type at DEBUG level before any branching, so every
            // download reply is traced whatever its type.
            E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                                           string.Format("got download command for {0}",
                                                 ((EPAT2RoomR.EUploadDownloadFileTypes)epaobj.DNLOAD.DNLOAD_FT)),
                                                 LogLevel.DEBUG);
            // All eleven firmware-like types share one CFirmwareUpdate branch. Unlike most
            // converters here, each branch assigns irobj even when the copy returns false, so a
            // caller can receive a partly filled command together with a false status.
            switch ((EPAT2RoomR.EUploadDownloadFileTypes)epaobj.DNLOAD.DNLOAD_FT)
            {
               case EPAT2RoomR.EUploadDownloadFileTypes.Application:
               case EPAT2RoomR.EUploadDownloadFileTypes.Kernel:
               case EPAT2RoomR.EUploadDownloadFileTypes.FirmwareBundle:
               case EPAT2RoomR.EUploadDownloadFileTypes.BFMFirmwareBundle:
               case EPAT2RoomR.EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
               case EPAT2RoomR.EUploadDownloadFileTypes.USBEXPFirmwareBundle:
               case EPAT2RoomR.EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
               case EPAT2RoomR.EUploadDownloadFileTypes.CTBFMFirmwareBundle:
               case EPAT2RoomR.EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
               case EPAT2RoomR.EUploadDownloadFileTypes.BTFirmwareBundle:
               case EPAT2RoomR.EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
               {
                  CFirmwareUpdate roomrobj = new CFirmwareUpdate();
                  status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
                  // Only a packet status of exactly 1 counts as success. A status of 0, 2 or any
                  // other value leaves SuccessStatus false, and this is set independently of
                  // whether the copy succeeded.
                  roomrobj.SuccessStatus = (packet.Status == 1);
                  irobj = roomrobj;
                  break;
               }
               case EPAT2RoomR.EUploadDownloadFileTypes.Config:
               {
                  CTransferFile roomrobj = new CTransferFile();
                  status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
                  roomrobj.SuccessStatus = (packet.Status == 1);
                  irobj = roomrobj;
                  break;
               }
               case EPAT2RoomR.EUploadDownloadFileTypes.Syslog:
               {
                  CGetLog roomrobj = new CGetLog();
                  status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
                  roomrobj.SuccessStatus = (packet.Status == 1);
                  irobj = roomrobj;
                  break;
               }                        		
               case EPAT2RoomR.EUploadDownloadFileTypes.Live:
               {
                  CGetLiveValues roomrobj = new CGetLiveValues();
                  status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
                  roomrobj.SuccessStatus = (packet.Status == 1);
                  irobj = roomrobj;
                  break;                  
               }
               // A download of Software maps to the set form of the system-file command, while the
               // transmit converter below maps the same type to CGetSystemFileCmd.
               case EPAT2RoomR.EUploadDownloadFileTypes.Software:
               {
                  CSetSystemFileCmd roomrobj = new CSetSystemFileCmd();
                  status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
                  roomrobj.SuccessStatus = (packet.Status == 1);
                  irobj = roomrobj;
                  break;
               }
               // An unknown file type is logged at ERROR and fails; irobj stays null.
               default:
                  E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd",
                                                      EPPT2RoomRCommon.MyFormat("EUploadDownloadFileTypes {0} not implemented",
                                             ((EPAT2RoomR.EUploadDownloadFileTypes)epaobj.DNLOAD.DNLOAD_FT).ToString()),
                                                    LogLevel.ERROR);
                  status = false;
                  break;
            }
         }
         catch (Exception ex)
         {
            // Each case assigns irobj as its last step, so an exception thrown while parsing or
            // copying leaves irobj null and the method returns false.
            E2RCommon.ThrowNotImplementedException("GetSPacketForDNLOADCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }
      /// <summary>
      /// Converts this command reply into a CRunCommand. The object is handed out only when the
      /// copy succeeds; otherwise irobj stays null and the caller sees false.
      /// </summary>
      private bool GetSPacketForEBUSSATUCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CEBUSSATUCmd epaobj = new CEBUSSATUCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CRunCommand roomrobj = new CRunCommand();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,out commandNotSupported);
            // SuccessStatus is written before the status check, so it is set even on the object
            // that is discarded when the copy fails.
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEBUSSATUCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }
      /// <summary>
      /// Follows the same pattern as the converter above and also produces a CRunCommand, differing
      /// only in the payload class used for parsing.
      /// </summary>
      private bool GetSPacketForEPCFCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CEPCFCmd epaobj = new CEPCFCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CRunCommand roomrobj = new CRunCommand();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEPCFCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }  
      /// <summary>
      /// Maps this value reply onto a CSetValue. It uses the vtable overload of the copy, so the
      /// caller must supply the value table used to resolve the command's fields.
      /// </summary>
      private bool GetSPacketForEPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CEPCmd epaobj = new CEPCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CSetValue roomrobj = new CSetValue();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, vtable, out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            // Unlike the status-guarded converters, irobj is assigned here whether or not the copy
            // succeeded.
            irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEPCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }
      /// <summary>
      /// Converts this reply into a CSetValue through the vtable overload, then lets the reply's
      /// message text override the group name.
      /// </summary>
      private bool GetSPacketForEPRCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CEPRCmd epaobj = new CEPRCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CSetValue roomrobj = new CSetValue();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, vtable, out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            // The group name from the reply message replaces whatever the copy produced, but only
            // for a successful reply whose message is not the empty string. A failed reply keeps
            // the copied group name.
            if(roomrobj.SuccessStatus && epaobj.EPR.EPR_MSG!=string.Empty)
               roomrobj.GroupName = epaobj.EPR.EPR_MSG;
            if(status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEPRCmd", ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }
      /// <summary>
      /// Converts a factory-default reply into a CSystemDefault, exposing it only when the copy
      /// succeeds.
      /// </summary>
      private bool GetSPacketForFACTORYDEFAULTCMDCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CFACTORYDEFAULTCmd epaobj = new CFACTORYDEFAULTCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CSystemDefault roomrobj = new CSystemDefault();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForFACTORYDEFAULTCMDCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }      
      /// <summary>
      /// Chooses between two room-side types from the FBE_FBEO field, copying with the vtable
      /// overload in both branches.
      /// </summary>
      private bool GetSPacketForFBECmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CFBECmd epaobj = new CFBECmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            // The threshold picks the target type. For example, FBE_FBEO of 7 or 8 yields a
            // CSetValue, while 6 or 0 yields a CFeedbackControl.
            if (epaobj.FBE.FBE_FBEO >= 7)
            {
               CSetValue roomrobj = new CSetValue();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, vtable,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               if (status)
                  irobj = roomrobj;
            }
            else
            {
               CFeedbackControl roomrobj = new CFeedbackControl();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,vtable,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               if (status)
                  irobj = roomrobj;
            }

         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForEPCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }
      /// <summary>
      /// Converts a file receive reply. There is no try/catch here, so exceptions from payload
      /// parsing or the file type conversion reach the caller instead of being logged. status is
      /// assigned in every branch, and an unknown type returns false, as in the download
      /// converter.
      /// </summary>
      private bool GetSPacketForFILERXCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         // Both outs are set before parsing, because with no try/catch here an exception can leave
         // the method at any later step.
         commandNotSupported = false;
         irobj = null;
          
         bool status;
         CFILERXCmd epaobj = new CFILERXCmd();
         epaobj.SetEPACommandPayload(packet.PayloadData);
                     
         // The file type field is converted to an integer and cast to the enum. An integer with no
         // matching case falls through to the default branch.
         EPAT2RoomR.EUploadDownloadFileTypes ft = (EPAT2RoomR.EUploadDownloadFileTypes)MyConvert.ToInt32(epaobj.FILERX.FILERX_FT);
         // This switch has no cases for VBOX, LABELS, TFTP or VCert, so a receive reply of those
         // types fails through the default branch. The transmit converter below handles them.
         switch (ft)
         {
            case EPAT2RoomR.EUploadDownloadFileTypes.Application:
            case EPAT2RoomR.EUploadDownloadFileTypes.Kernel:
            case EPAT2RoomR.EUploadDownloadFileTypes.FirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.BFMFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.USBEXPFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.CTBFMFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.BTFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
            {
               CFirmwareUpdate roomrobj = new CFirmwareUpdate();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               irobj = roomrobj;
               break;
            }
            case EPAT2RoomR.EUploadDownloadFileTypes.Config:
            {
               CTransferFile roomrobj = new CTransferFile();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
               roomrobj.SuccessStatus=(packet.Status == 1);
               irobj = roomrobj;
               break;
            }
            case EPAT2RoomR.EUploadDownloadFileTypes.Syslog:
            {
               CGetLog roomrobj = new CGetLog();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               irobj = roomrobj;
               break;
            }
            case EPAT2RoomR.EUploadDownloadFileTypes.Live:
            {
               CGetLiveValues roomrobj = new CGetLiveValues();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               irobj = roomrobj;
               break;                  
            }
            case EPAT2RoomR.EUploadDownloadFileTypes.Software:
            {
               CSetSystemFileCmd roomrobj = new CSetSystemFileCmd();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               irobj = roomrobj;
               break;
            }
            default:
               status = false;
               E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                                                   string.Format("EUploadDownloadFileTypes {0} not implemented",ft),LogLevel.ERROR);
               break;
         }     
         return status;
      }    
      /// <summary>
      /// Converts a file transmit reply by file type. Like the receive converter, it has no
      /// try/catch, so parsing and conversion exceptions propagate to the caller.
      /// </summary>
      private bool GetSPacketForFILETXCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status;
         CFILETXCmd epaobj = new CFILETXCmd();
         epaobj.SetEPACommandPayload(packet.PayloadData);
                     
         // The conversion here matches the receive converter, but this switch has a different case
         // set. Config is rejected outright, and four extra types are accepted.
         EPAT2RoomR.EUploadDownloadFileTypes ft = (EPAT2RoomR.EUploadDownloadFileTypes)MyConvert.ToInt32(epaobj.FILETX.FILETX_FT);
         switch (ft)
         {
            case EPAT2RoomR.EUploadDownloadFileTypes.Application:
            case EPAT2RoomR.EUploadDownloadFileTypes.Kernel:
            case EPAT2RoomR.EUploadDownloadFileTypes.FirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.BFMFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.DIALOG20EXPFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.USBEXPFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.GPIOEXPFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.CTBFMFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.CTDBFMFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.BTFirmwareBundle:
            case EPAT2RoomR.EUploadDownloadFileTypes.CTHBFMFirmwareBundle:
            {
               CFirmwareUpdate roomrobj = new CFirmwareUpdate();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               irobj = roomrobj;
               break;
            }
            case EPAT2RoomR.EUploadDownloadFileTypes.Config:
            {
               // Config is the one case that reports commandNotSupported. The method returns false
               // with irobj left null, so callers can tell an unsupported type from a failed
               // conversion.
               status = false;
               commandNotSupported = true;
               break;
            }
            case EPAT2RoomR.EUploadDownloadFileTypes.Syslog:
            {
               CGetLog roomrobj = new CGetLog();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               irobj = roomrobj;
               break;
            }
            case EPAT2RoomR.EUploadDownloadFileTypes.Live:
            {
               CGetLiveValues roomrobj = new CGetLiveValues();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               irobj = roomrobj;
               break;                  
            }
            case EPAT2RoomR.EUploadDownloadFileTypes.Software:
            {
               // A transmit of Software yields the get form of the system-file command, the
               // reverse of the receive and download converters.
               CGetSystemFileCmd roomrobj = new CGetSystemFileCmd();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               irobj = roomrobj;
               break;
            }
            // VBOX and LABELS files are both represented as a CTransferFile.
            case EPAT2RoomR.EUploadDownloadFileTypes.VBOX:
            case EPAT2RoomR.EUploadDownloadFileTypes.LABELS:
            {
               CTransferFile roomrobj = new CTransferFile();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               irobj = roomrobj;
               break;
            }
            case EPAT2RoomR.EUploadDownloadFileTypes.TFTP:
            case EPAT2RoomR.EUploadDownloadFileTypes.VCert:
            {
               // These two types return success with irobj still null. Callers must treat a true
               // result without a command as valid for them.
               status = true;
               break;
            }
            default:
               status = false;
               E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                                                      string.Format("EUploadDownloadFileTypes {0} not implemented", ft),LogLevel.ERROR);
               break;
         }     
         return status;
      }
      /// <summary>
      /// Converts a filter reply into one of seven filter command classes chosen by filter type,
      /// all copied through the vtable overload. It has no try/catch, so exceptions reach the
      /// caller.
      /// </summary>
      private bool GetSPacketForFILTERCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status;
         CFILTERCmd epaobj = new CFILTERCmd();
         epaobj.SetEPACommandPayload(packet.PayloadData);
                     
         // The filter type field is converted to a byte before the enum cast. Each group of
         // related filter types shares one command class, for example all three crossover kinds
         // map to CCrossoverFilterCmd.
         EPPT2RoomRCommon.EFilterTypes ft = (EPPT2RoomRCommon.EFilterTypes)MyConvert.ToByte(epaobj.FILTER.FILTER_FT);
         switch (ft)
         {
            case EPPT2RoomRCommon.EFilterTypes.AllPass:
            case EPPT2RoomRCommon.EFilterTypes.LowPass:
            case EPPT2RoomRCommon.EFilterTypes.HighPass:
            {
               CPassFilterCmd roomrobj = new CPassFilterCmd();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,vtable,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               if (status)
                  irobj = roomrobj;
               break;
            }
            case EPPT2RoomRCommon.EFilterTypes.BesselCrossover:
            case EPPT2RoomRCommon.EFilterTypes.ButterworthCrossover:
            case EPPT2RoomRCommon.EFilterTypes.LinkwitzRileyCrossover:
            {
               CCrossoverFilterCmd roomrobj = new CCrossoverFilterCmd();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,vtable,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               if (status)
                  irobj = roomrobj;
               break;                  
            }
            case EPPT2RoomRCommon.EFilterTypes.CDHorn:
            {
               CHornFilterCmd roomrobj = new CHornFilterCmd();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, vtable,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               if (status)
                  irobj = roomrobj;
               break;
            }
            case EPPT2RoomRCommon.EFilterTypes.LowShelving:
            case EPPT2RoomRCommon.EFilterTypes.HighShelving:
            {
               CShelvingFilterCmd roomrobj = new CShelvingFilterCmd();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, vtable,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               if (status)
                  irobj = roomrobj;
               break;
            }
            case EPPT2RoomRCommon.EFilterTypes.Notch:
            {
               CNotchFilterCmd roomrobj = new CNotchFilterCmd();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, vtable,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               if (status)
                  irobj = roomrobj;
               break;
            }
            case EPPT2RoomRCommon.EFilterTypes.PEQ:
            {
               CPeqFilterCmd roomrobj = new CPeqFilterCmd();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,vtable,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               if (status)
                  irobj = roomrobj;
               break;
            }
            // A filter type of None is converted into a command that clears the filter rather than
            // one that sets parameters.
            case EPPT2RoomRCommon.EFilterTypes.None:
            {
               CClearFilter roomrobj = new CClearFilter();
               status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,vtable,out commandNotSupported);
               roomrobj.SuccessStatus = (packet.Status == 1);
               if (status)
                  irobj = roomrobj;
               break;
            }
            // An unmatched filter type is reported at ERROR and returns false with irobj null,
            // leaving commandNotSupported false.
            default:
               E2RCommon.ThrowNotImplementedException("GetSPacketForFILTERCmd",
                                                    EPPT2RoomRCommon.MyFormat("EFilterTypes {0} not implemented",ft.ToString()),LogLevel.ERROR);
               status = false;
               break;
         }     
         return status;
      }
      /// <summary>
      /// Converts a gate reply into a CGatePresenceCmd using the copy overload without a value
      /// table.
      /// </summary>
      private bool GetSPacketForGATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CGATECmd epaobj = new CGATECmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CGatePresenceCmd roomrobj = new CGatePresenceCmd();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGATECmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }    
      /// <summary>
      /// Produces the same CGatePresenceCmd type as the gate converter, but through the vtable
      /// overload, so the caller must pass the value table.
      /// </summary>
      private bool GetSPacketForGATEREPORTCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CGATEREPORTCmd epaobj = new CGATEREPORTCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CGatePresenceCmd roomrobj = new CGatePresenceCmd();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,vtable,out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGATEREPORTCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }       
      /// <summary>
      /// Parses the payload and creates a CGate, but never copies into it and never returns a
      /// command. irobj is always null, and the DEBUG report records that this conversion is not
      /// carried out.
      /// </summary>
      private bool GetSPacketForGATINGGROUPMEMBERUPDATECmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         bool status = true;
         // commandNotSupported is true from the start and is not reset, so even the exception path
         // returns false with commandNotSupported still true. The normal path returns true with it
         // set.
         commandNotSupported = true;
         irobj = null;

         try
         {
            CGATECmd epaobj = new CGATECmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);

            CGate roomrobj = new CGate();

            E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmd", "Not Implementing this on purpose", LogLevel.DEBUG);
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmd", ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }
      /// <summary>
      /// Converts a membership update carried as an EP command into the shared _MembershipCommand
      /// field instead of a new object, copying through the vtable overload.
      /// </summary>
      private bool GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;

         bool status = true;

         try
         {
            CEPCmd epaobj = new CEPCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);

            // The field is passed by ref, so the copy may replace the object it refers to.
            // Whatever the field holds afterwards is what later calls build on and return.
            status = CopyEPACmdToRoomRCmd(epaobj, ref _MembershipCommand, vtable, out commandNotSupported);
            if(status)
            {
               // Unlike the other converters, SuccessStatus is set only after a successful copy,
               // so a failed copy leaves the shared object's previous status untouched.
               _MembershipCommand.SuccessStatus = (packet.Status == 1);
               irobj = _MembershipCommand;
            }
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGATINGGROUPMEMBERUPDATECmdUsingEPCmd", ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }
      /// <summary>
      /// Converts this reply into a CSetValue through the vtable overload, exposing it only when
      /// the copy succeeds.
      /// </summary>
      private bool GetSPacketForGGMICCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CGGMICCmd epaobj = new CGGMICCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CSetValue roomrobj = new CSetValue();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, vtable,out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGGMICCmd", ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }      
      /// <summary>
      /// Converts this reply into a CDanteGlobalPortCmd without a value table, exposing it only
      /// when the copy succeeds.
      /// </summary>
      private bool GetSPacketForGPCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CGPCmd epaobj = new CGPCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CDanteGlobalPortCmd roomrobj = new CDanteGlobalPortCmd();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGPCmd", ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }  
      /// <summary>
      /// Like the two other run-command converters above, this produces a CRunCommand from its own
      /// payload class.
      /// </summary>
      private bool GetSPacketForGPIOATUCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CGPIOATUCmd epaobj = new CGPIOATUCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CRunCommand roomrobj = new CRunCommand();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForGPIOATUCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }
      /// <summary>
      /// Converts a heartbeat reply into a CHeartBeat. Its SuccessStatus follows the same rule as
      /// every other reply, so only a status of 1 counts as success.
      /// </summary>
      private bool GetSPacketForHEARTBEATCmd(CommPacketStructure packet, out IRCommand irobj, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CHEARTBEATCmd epaobj = new CHEARTBEATCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CHeartBeat roomrobj = new CHeartBeat();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj,out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForHEARTBEATCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }      
      /// <summary>
      /// Parses the payload with the EP command class and copies it into a CIdentify through the
      /// vtable overload, so the target type is fixed by the caller's choice of this method, not by
      /// the payload.
      /// </summary>
      private bool GetSPacketForIdentify(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CEPCmd epaobj = new CEPCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CIdentify roomrobj = new CIdentify();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, vtable,out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForIdentify",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }
      /// <summary>
      /// Converts a level reply into a CMeterCmd through the vtable overload. On a failed copy or
      /// an exception it returns false with irobj null.
      /// </summary>
      private bool GetSPacketForLEVELCmd(CommPacketStructure packet, out IRCommand irobj, CVTable vtable, out bool commandNotSupported)
      {
         commandNotSupported = false;
         irobj = null;
          
         bool status = true;
        
         try
         {
            CLEVELCmd epaobj = new CLEVELCmd();
            epaobj.SetEPACommandPayload(packet.PayloadData);
            
            CMeterCmd roomrobj = new CMeterCmd();
            status = CopyEPACmdToRoomRCmd(epaobj, ref roomrobj, vtable,out commandNotSupported);
            roomrobj.SuccessStatus = (packet.Status == 1);
            if (status)
               irobj = roomrobj;
         }
         catch (Exception ex)
         {
            E2RCommon.ThrowNotImplementedException("GetSPacketForLEVELCmd",ex.Message, LogLevel.ERROR);
            status = false;
         }

         return status;
      }               
   }
}

/*
 * Converts RmrProtocol_V10 request objects into EPA command structures, and converts types,
 * endpoint numbers, baud rates and gains between the two numbering schemes. Each
 * CopyRoomRCmdToEPACmd overload fills a caller-supplied command by reference and sets each string
 * field together with its companion length field, so the source strings must be non-null. The
 * list-building file-transfer overload reads the whole file, hashes it, and cuts it into 8192-byte
 * CFILERXCmd chunks through GetFirst8K. ConvertGroupNameToSystemNumbering resolves a name by
 * searching the kernel's rooms, subrooms and device lists in a fixed order, using the
 * routable-type and endpoint-type conversions for component groups.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

using DaldaVan;

namespace RenroNor
{
   public partial class EPPT2RoomRCommon
   {
      #region Method

      #region Copy RoomR Cmds to EPA Cmds
      /// <summary>
      /// Fills a download command for a system file. The file type is fixed at 6, the same value
      /// the commit overload uses, and PV carries the binary filename rather than the file content.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSetSystemFileCmd robj, ref CDNLOADCmd eobj)
      {
         eobj.DNLOAD.DNLOAD_BXN = robj.Name;
         // Each length field is read from the string just assigned, so a null Name or Message
         // throws NullReferenceException at this point and leaves the command partly filled.
         eobj.DNLOAD.DNLOAD_BXNL = eobj.DNLOAD.DNLOAD_BXN.Length;
         eobj.DNLOAD.DNLOAD_FT = 6;
         eobj.DNLOAD.DNLOAD_MSG = robj.Message;
         eobj.DNLOAD.DNLOAD_MSGL = eobj.DNLOAD.DNLOAD_MSG.Length;
         eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
         eobj.DNLOAD.DNLOAD_PVL = eobj.DNLOAD.DNLOAD_PV.Length;
      }
      /// <summary>
      /// Produces exactly the same field values as the set-system-file overload above; only the
      /// source type differs.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CCommitProjectFile robj, ref CDNLOADCmd eobj)
      {
         // DNLOAD Command with a project type of 6 will commit and save a project
         eobj.DNLOAD.DNLOAD_BXN = robj.Name;
         eobj.DNLOAD.DNLOAD_BXNL = eobj.DNLOAD.DNLOAD_BXN.Length;
         eobj.DNLOAD.DNLOAD_FT = 6;
         eobj.DNLOAD.DNLOAD_MSG = robj.Message;
         eobj.DNLOAD.DNLOAD_MSGL = eobj.DNLOAD.DNLOAD_MSG.Length;
         eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
         eobj.DNLOAD.DNLOAD_PVL = eobj.DNLOAD.DNLOAD_PV.Length;
      }
      /// <summary>
      /// Fills the clock fields only when robj.ToDevice is set; otherwise eobj is returned exactly
      /// as the caller passed it.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CStackDateTimeCmd robj, ref CCLOCKCmd eobj)
      {
         if(robj.ToDevice)
         {
            // Time is taken as whole seconds counted from 0001-01-01, because DateTime ticks start
            // there. The long cast binds before the multiplications, so seconds × 1000 × 10000 is
            // computed in 64 bits. For example, Time = 86400 gives 0001-01-02 00:00:00. No time
            // zone conversion is applied.
            DateTime dt = new DateTime((long)robj.Time * 1000 * TimeSpan.TicksPerMillisecond);

            // We need to send month and day as human readable, not to add 1
            eobj.CLOCK.CLOCK_DAY = MyFormat("{0}", dt.Day);
            // No width or padding is requested in the format pattern, so each length field follows
            // the digits produced; for example, YRL ranges from 1 to 4 over DateTime's year range.
            eobj.CLOCK.CLOCK_DAYL = eobj.CLOCK.CLOCK_DAY.Length;
            eobj.CLOCK.CLOCK_HR = MyFormat("{0}", dt.Hour);
            eobj.CLOCK.CLOCK_HRL = eobj.CLOCK.CLOCK_HR.Length;
            eobj.CLOCK.CLOCK_MN = MyFormat("{0}", dt.Minute);
            eobj.CLOCK.CLOCK_MNL = eobj.CLOCK.CLOCK_MN.Length;
            eobj.CLOCK.CLOCK_MON = MyFormat("{0}", dt.Month);
            eobj.CLOCK.CLOCK_MONL = eobj.CLOCK.CLOCK_MON.Length;
            eobj.CLOCK.CLOCK_MSG = robj.Message;
            eobj.CLOCK.CLOCK_MSGL = eobj.CLOCK.CLOCK_MSG.Length;
            eobj.CLOCK.CLOCK_SEC = MyFormat("{0}", dt.Second);
            eobj.CLOCK.CLOCK_SECL = eobj.CLOCK.CLOCK_SEC.Length;
            eobj.CLOCK.CLOCK_YR = MyFormat("{0}", dt.Year);
            eobj.CLOCK.CLOCK_YRL = eobj.CLOCK.CLOCK_YR.Length;
         }
      }
      /// <summary>
      /// Fills a reset command from robj.Name. It also writes 0 into robj.ID, so the caller's
      /// request object is altered as a side effect.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemReset robj, ref CRESETCmd eobj)
      {
         robj.ID = 0;   // Only device 0 implemented at this time
         eobj.RESET.RESET_BXN = robj.Name;
         eobj.RESET.RESET_BXNL = eobj.RESET.RESET_BXN.Length;
         eobj.RESET.RESET_MSG = eobj.RESET.RESET_MSG;
         eobj.RESET.RESET_MSGL = eobj.RESET.RESET_MSG.Length;
      }
      /// <summary>
      /// The device name comes from the devName argument rather than from robj, so the caller
      /// chooses the target; ID and Message are copied from robj.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemShutdown robj, ref CSHUTDOWNCmd eobj, string devName)
      {
         eobj.SHUTDOWN.SHUTDOWN_BXN = devName;
         eobj.SHUTDOWN.SHUTDOWN_BXNL = eobj.SHUTDOWN.SHUTDOWN_BXN.Length;
         eobj.SHUTDOWN.ID = robj.ID;
         eobj.SHUTDOWN.SHUTDOWN_MSG = robj.Message;
         eobj.SHUTDOWN.SHUTDOWN_MSGL = eobj.SHUTDOWN.SHUTDOWN_MSG.Length;
      }
      /// <summary>
      /// Only ID and Message come from robj; its name is not used.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CSystemShutdownPrep robj, ref CSHUTDOWNPREPCmd eobj)
      {
         // This command must be sent with a * for the name of the device
         eobj.SHUTDOWNPREP.SHUTDOWNPREP_BXN = "*";
         eobj.SHUTDOWNPREP.SHUTDOWNPREP_BXNL = eobj.SHUTDOWNPREP.SHUTDOWNPREP_BXN.Length;
         eobj.SHUTDOWNPREP.ID = robj.ID;
         eobj.SHUTDOWNPREP.SHUTDOWNPREP_MSG = robj.Message;
         eobj.SHUTDOWNPREP.SHUTDOWNPREP_MSGL = eobj.SHUTDOWNPREP.SHUTDOWNPREP_MSG.Length;
      }
      /// <summary>
      /// DNLOAD form of a transfer: the file type comes from the request, and PV holds the
      /// filename, not the file bytes.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CTransferFile robj, ref CDNLOADCmd eobj)
      {
         eobj.DNLOAD.DNLOAD_BXN = robj.Name;
         eobj.DNLOAD.DNLOAD_BXNL = eobj.DNLOAD.DNLOAD_BXN.Length;
         eobj.DNLOAD.DNLOAD_FT = robj.FileType;
         eobj.DNLOAD.DNLOAD_PV = robj.BinaryFilename;
         eobj.DNLOAD.DNLOAD_PVL = eobj.DNLOAD.DNLOAD_PV.Length;
         eobj.DNLOAD.DNLOAD_MSG = robj.Message;
         eobj.DNLOAD.DNLOAD_MSGL = eobj.DNLOAD.DNLOAD_MSG.Length;
      }
      /// <summary>
      /// Mirrors the DNLOAD overload field for field, but writes into an UPLOAD command.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CTransferFile robj, ref CUPLOADCmd eobj)
      {
         eobj.UPLOAD.UPLOAD_BXN = robj.Name;
         eobj.UPLOAD.UPLOAD_BXNL = eobj.UPLOAD.UPLOAD_BXN.Length;
         eobj.UPLOAD.UPLOAD_FT = robj.FileType;
         eobj.UPLOAD.UPLOAD_PV = robj.BinaryFilename;
         eobj.UPLOAD.UPLOAD_PVL = eobj.UPLOAD.UPLOAD_PV.Length;
         eobj.UPLOAD.UPLOAD_MSG = robj.Message;
         eobj.UPLOAD.UPLOAD_MSGL = eobj.UPLOAD.UPLOAD_MSG.Length;
      }
      /// <summary>
      /// Appends one CFILERXCmd per 8192-byte slice of the file to eobjl, which the caller must
      /// have created; existing entries are kept. An empty file adds nothing. Any exception while
      /// opening, reading or hashing is passed to ThrowNotImplementedException together with the
      /// filename and the exception message.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CTransferFile robj, ref List<CFILERXCmd> eobjl)
      {
         byte[] bytes = Array.Empty<byte>();
         try
         {
            // A missing or unreadable file makes OpenRead throw, and that exception lands in the
            // catch below.
            var fileStream = System.IO.File.OpenRead(robj.BinaryFilename);
            if(fileStream != null)
            {
               bytes = new byte[fileStream.Length];
               // A single Read call is compared against the file length; a shorter count is
               // reported as an error naming the file.
               if(fileStream.Read(bytes, 0, (int)fileStream.Length) != bytes.Length)
               {
                  ThrowNotImplementedException(System.Reflection.MethodInfo.GetCurrentMethod().Name, "Could not read all of file "
                     + robj.BinaryFilename, Slf.LogLevel.eError);
               }
               fileStream.Close();
            }

            // The MD5 digest covers the whole file and is computed once before chunking, so every
            // chunk carries the same hash value.
            MD5 md5Hash = MD5.Create();
            byte[] hash = md5Hash.ComputeHash(bytes);
            // Each pass removes up to 8192 bytes from bytes through GetFirst8K, so the loop ends
            // once the buffer is empty.
            while(bytes.Length > 0)
            {
               CFILERXCmd eobj = new CFILERXCmd();
               eobj.FILERX.FILERX_BXN = robj.Name;
               eobj.FILERX.FILERX_BXNL = eobj.FILERX.FILERX_BXN.Length;
               eobj.FILERX.FILERX_FT = robj.FileType;
               eobj.FILERX.FILERX_MD5 = Encoding.UTF8.GetString(hash);
               eobj.FILERX.FILERX_MD5L = eobj.FILERX.FILERX_MD5.Length;
               // FSIZE is the number of bytes still unsent when this chunk is built, not the file
               // total. It must be set before GetFirst8K shrinks the buffer. A 20000-byte file
               // yields chunks with FSIZE 20000, 11808 and 3616, carrying 8192, 8192 and 3616
               // bytes.
               eobj.FILERX.FILERX_FSIZE = bytes.Length.ToString();
               eobj.FILERX.FILERX_FSIZEL = eobj.FILERX.FILERX_FSIZE.Length;
               eobj.FILERX.FILERX_PV = GetFirst8K(ref bytes);
               eobj.FILERX.FILERX_PVL = eobj.FILERX.FILERX_PV.Length;
               eobj.FILERX.FILERX_MSG = robj.Message;
               eobj.FILERX.FILERX_MSGL = eobj.FILERX.FILERX_MSG.Length;
               eobjl.Add(eobj);
            }
         }
         catch(Exception x)
         {
            ThrowNotImplementedException(System.Reflection.MethodInfo.GetCurrentMethod().Name, "Opening file "
               + robj.BinaryFilename + " threw exception " + x.Message, Slf.LogLevel.eError);
         }
      }
      /// <summary>
      /// Splits off the first min(8192, length) bytes of ary, replaces ary by reference with a new
      /// array holding the rest, and returns the split-off bytes decoded as UTF-8. A 10000-byte
      /// input returns text from 8192 bytes and leaves 1808 in ary. An empty input returns an empty
      /// string and leaves ary empty.
      /// </summary>
      private string GetFirst8K(ref byte[] ary)
      {
         int c8k = 8192;
         int length = ary.Length > c8k ? c8k : ary.Length;
         byte[] use = new byte[length];
         Array.Copy(ary, 0, use, 0, length);

         byte[] newAry = new byte[ary.Length - length];
         Array.Copy(ary, length, newAry, 0, newAry.Length);

         ary = newAry;
         return Encoding.UTF8.GetString(use);
      }
      /// <summary>
      /// FILETX form of a transfer, with the same field sources as the DNLOAD and UPLOAD overloads.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CTransferFile robj, ref CFILETXCmd eobj)
      {
         eobj.FILETX.FILETX_BXN = robj.Name;
         eobj.FILETX.FILETX_BXNL = eobj.FILETX.FILETX_BXN.Length;
         eobj.FILETX.FILETX_FT = robj.FileType;
         eobj.FILETX.FILETX_PV = robj.BinaryFilename;
         eobj.FILETX.FILETX_PVL = eobj.FILETX.FILETX_PV.Length;
         eobj.FILETX.FILETX_MSG = robj.Message;
         eobj.FILETX.FILETX_MSGL = eobj.FILETX.FILETX_MSG.Length;
      }
      /// <summary>
      /// Copies the device type, type number and version string; only PV and MSG have companion
      /// length fields.
      /// </summary>
      internal void CopyRoomRCmdToEPACmd(RmrProtocol_V10.CVersionCmd robj, ref CVERSIONCmd eobj)
      {
         // This command must be sent with a * for the name of the device
         eobj.VERSION.VERSION_BXN = "*";
         eobj.VERSION.VERSION_BXNL = eobj.VERSION.VERSION_BXN.Length;
         eobj.VERSION.VERSION_DT = robj.DeviceType;
         eobj.VERSION.VERSION_DTN = robj.DeviceTypeNumber;
         eobj.VERSION.VERSION_PV = robj.VersionString;
         eobj.VERSION.VERSION_PVL = eobj.VERSION.VERSION_PV.Length;
         eobj.VERSION.VERSION_MSG = robj.Message;
         eobj.VERSION.VERSION_MSGL = eobj.VERSION.VERSION_MSG.Length;
      }
      /// <summary>
      /// Maps a crosspoint type to the EPA code: Camera and NoRouting both become 0, Control 1, Mic
      /// 3, UsbAudio 4 and VideoAudio 5. Any other type is reported at warning level, and the
      /// return value is cpType converted by MyConvert.ToByte.
      /// </summary>
      internal byte ConvertCrosspointTypeToEPACrosspointType(ushort cpType)
      {
         byte test = MyConvert.ToByte(cpType);
         var xpType = (Common.Utahsystem.CrosspointType)cpType;
         switch(xpType)
         {
            case Common.Utahsystem.CrosspointType.Camera:
            case Common.Utahsystem.CrosspointType.NoRouting:
               test = 0;
               break;
            case Common.Utahsystem.CrosspointType.Control:
               test = 1;
               break;
            case Common.Utahsystem.CrosspointType.Mic:
               test = 3;
               break;
            case Common.Utahsystem.CrosspointType.UsbAudio:
               test = 4;
               break;
            case Common.Utahsystem.CrosspointType.VideoAudio:
               test = 5;
               break;
            default:
               ThrowNotImplementedException("ConvertCrosspointTypeToEPACrosspointType", MyFormat("Crosspoint type {0} not implemented",
                  ((Common.Utahsystem.CrosspointType)cpType).ToString()), Slf.LogLevel.eWarning);
               break;
         }
         return test;
      }
      /// <summary>
      /// Looks up the routable type for a data type in _ObjectToRoutableMapping. The mapping is
      /// checked before the Bluetooth fallback, and an unmapped type is reported at warning level
      /// and returns 0.
      /// </summary>
      internal uint ConvertEObjectToRoutableType(RmrProtocol_V10.Constants.EDataType eObjects, bool isOutput = false)
      {
         uint routableType = 0;
         // When the object is used as an output, GroupMicMix is looked up as GroupMicMixOut
         // instead, so the output entry of the mapping is used.
         if(isOutput && (ushort)eObjects == (ushort)RmrProtocol_V10.Constants.EDataType.GroupMicMix)
         {
            eObjects = RmrProtocol_V10.Constants.EDataType.GroupMicMixOut;
         }
         if(_ObjectToRoutableMapping.ContainsKey(eObjects))
            routableType = (uint)_ObjectToRoutableMapping[eObjects];
         else if((ushort)eObjects == (ushort)RmrProtocol_V10.Constants.EDataType.Bluetooth)
         {
            routableType = (uint)RmrProtocol_V10.ERoutableType.ContentAttributeRouter;
         }
         else
         {
            ThrowNotImplementedException("ConvertEObjectToRoutableType", MyFormat("EObject {0} not implemented.",
               eObjects.ToString()), Slf.LogLevel.eWarning);
         }

         return routableType;
      }
      /// <summary>
      /// Reverse of ConvertEObjectToRoutableType. The dictionary is consulted first, then fixed
      /// fallbacks: ContentAttributeRouter to Bluetooth, AudioSourceRouter to GroupAudioSourceSel,
      /// and VideoSourceRouter to GroupVideoSourceSel. Anything else is reported and returns
      /// UNKNOWN.
      /// </summary>
      internal RmrProtocol_V10.Constants.EDataType ConvertRoutableTypeToEObject(uint routeType)
      {
         RmrProtocol_V10.Constants.EDataType eObject = RmrProtocol_V10.Constants.EDataType.UNKNOWN;
         if(_RoutableToObjectMapping.ContainsKey((RmrProtocol_V10.ERoutableType)routeType))
            eObject = _RoutableToObjectMapping[(RmrProtocol_V10.ERoutableType)routeType];
         else if(routeType == (uint)RmrProtocol_V10.ERoutableType.ContentAttributeRouter)
            eObject = RmrProtocol_V10.Constants.EDataType.Bluetooth;
         else if(routeType == (uint)RmrProtocol_V10.ERoutableType.AudioSourceRouter)
            eObject = RmrProtocol_V10.Constants.EDataType.GroupAudioSourceSel;
         else if(routeType == (uint)RmrProtocol_V10.ERoutableType.VideoSourceRouter)
            eObject = RmrProtocol_V10.Constants.EDataType.GroupVideoSourceSel;
         else
         {
            ThrowNotImplementedException("ConvertRoutableTypeToEObject", MyFormat("routeable type {0} not implemented",
               ((RmrProtocol_V10.ERoutableType)routeType).ToString()), Slf.LogLevel.eWarning);
         }

         return eObject;
      }
      /// <summary>
      /// Resolves groupname to an EPA endpoint type, stopping at the first match. The search order
      /// is: each physical room's groups and subrooms, VoIP phones on Timp devices, Dialog20, CP2
      /// GPIO pins and expanders, CP2 USB, CTHBeamForm2, CT2, Dialog360Mic, Dialog360 and Bluetooth
      /// devices, then the system room's groups and subrooms. Device matches set epn, and all
      /// device kinds except VoIP phones also set locId and gotLocId.
      /// </summary>
      internal ushort ConvertGroupNameToSystemNumbering(RmrProtocol_V10.CKernel kernel, RmrProtocol_V10.CVTable vtable, string groupname,
         ref decimal epn, out bool isAGroup, ref bool gotLocId, ref RmrProtocol_V10.CLocationID locId, decimal blockNumber = 0)
      {
         ushort epType = 0;
         isAGroup = false;
         // An empty name or a null kernel returns 0 with isAGroup false and leaves every ref
         // argument untouched.
         if(groupname == string.Empty) return epType;
         if(kernel == null) return epType;
         bool foundIt = false;
         // Only a group found directly in a physical room's ComponentGroups sets isAGroup; matches
         // through subrooms, device lists or the system room leave it false.
         foreach(var pr in kernel.PhysicalRooms)
         {
            foreach(var cg in pr.ComponentGroups)
            {
               if(cg.Name == groupname)
               {
                  var eobj = ConvertRoutableTypeToEObject(cg.RoutableComponentGrpType);
                  epType = GetEPAEndPointTypeFromRoomr((uint)eobj);
                  isAGroup = true;
                  foundIt = true;
                  break;
               }
            }
            // Subrooms are searched only after this room's own groups miss, so a top-level group
            // wins over a same-named subroom entry in the same room.
            if(!foundIt)
            {
               foundIt = LookThroughSubrooms(pr.Subrooms, groupname, ref epType, ref epn, kernel, vtable, ref gotLocId, ref locId);
            }
            if(foundIt) break;
         }
         if(!foundIt)
         {
            foreach (var tdb in kernel.TimpDevicePropObjs)
            {
               if(IsVoipDevice((uint)tdb.DeviceType))
               {
                  foreach(var c in tdb.VoipBase.VoipPhone)
                  {
                     if(c.Name == groupname)
                     {
                        epType = (ushort)DaldaVan.EndpointTypes._tagEndpointTypes.ET_CNC;
                        // The endpoint number joins the device ID with the phone's one-based
                        // index, padded to two digits: DID 12 and phone ID 0 give the string
                        // "1201", so epn is 1201.
                        epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", tdb.DID, (c.ID + 1)));
                        foundIt = true;
                        break;
                     }
                  }
                  if(foundIt) break;
               }
            }
         }
         if(!foundIt)
         {
            foreach(var db2 in kernel.Dialog20DevicePropsArray)
            {
               if(db2.Name == groupname)
               {
                  epType = (ushort)DaldaVan.EndpointTypes._tagEndpointTypes.ET_Dialog20_WOD;
                  locId = new RmrProtocol_V10.CLocationID(db2.LocationID);
                  gotLocId = true;
                  // The device ID defaults to the ObjectID of the first location node. It is then
                  // replaced by the ObjectID of any VTable device whose plink serial number
                  // matches; when several match, the last one scanned wins.
                  uint did = db2.LocationID.IDNode[0].ObjectID;
                  if(vtable != null)
                  {
                     foreach(var vt in vtable.VTableDevice)
                     {
                        foreach(var p in vt.VTablePlink)
                           if(p.SerialNumber == db2.SerialNumber)
                              did = vt.IDNode.ObjectID;
                     }
                  }
                  // The last location node's ObjectID plus one supplies the suffix: device 3 with
                  // last node 4 gives 305. D2 only sets a minimum width, so a suffix of 100 or
                  // more simply adds digits.
                  epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, db2.LocationID.IDNode[db2.LocationID.IDNode.Length-1].ObjectID + 1));
                  foundIt = true;
                  break;
               }
            }
         }
         if(!foundIt)
         {
            foreach(var cp2 in kernel.CP2GPIOExpanderDevicePropsArray)
            {
               foreach(var gp2 in cp2.GPIOPin)
               {
                  if(gp2.Name == groupname)
                  {
                     epType = (ushort)DaldaVan.EndpointTypes._tagEndpointTypes.ET_Input_Ctrl;
                     // blockNumber 2 takes the location of the expander's serial port instead of
                     // the pin's own location. The endpoint number still uses the pin's last
                     // location node.
                     if(blockNumber == 2)
                     {
                        locId = new RmrProtocol_V10.CLocationID(cp2.SerialPort.LocationID);
                     }
                     else
                     {
                        locId = new RmrProtocol_V10.CLocationID(gp2.LocationID);
                     }
                     gotLocId = true;
                     // Here the device ID starts at 0 and stays 0 when vtable is null or no plink
                     // matches. A pin suffix of 5 then gives the string "005".
                     uint did = 0;
                     if(vtable != null)
                     foreach(var vt in vtable.VTableDevice)
                     {
                        foreach(var p in vt.VTablePlink)
                           if(p.SerialNumber == cp2.SerialNumber)
                              did = vt.IDNode.ObjectID;
                     }
                     epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, gp2.LocationID.IDNode[gp2.LocationID.IDNode.Length - 1].ObjectID + 1));
                     foundIt = true;
                     // This break leaves only the pin loop. The expander's own name is still
                     // compared below and later expanders are still scanned, so a later pin or
                     // expander with the same name replaces this result.
                     break;
                  }
               }
               // Matching the expander's own name sets the type and location but not epn, which
               // keeps the caller's value.
               if(cp2.Name == groupname)
               {
                  epType = (ushort)DaldaVan.EndpointTypes._tagEndpointTypes.ET_Input_Ctrl;
                  locId = new RmrProtocol_V10.CLocationID(cp2.LocationID);
                  gotLocId = true;
                  foundIt = true;
                  break;
               }
            }
         }
         if(!foundIt)
         {
            foreach(var cp3 in kernel.CP2USBExpanderDevicePropsArray)
            {
               if(cp3.Name == groupname)
               {
                  epType = (ushort)DaldaVan.EndpointTypes._tagEndpointTypes.ET_USB_Aud_Control;
                  // As with GPIO expanders, blockNumber 2 selects the serial port's location, but
                  // epn is always built from the expander's own location.
                  if(blockNumber == 2)
                  {
                     locId = new RmrProtocol_V10.CLocationID(cp3.SerialPort.LocationID);
                  }
                  else
                  {
                     locId = new RmrProtocol_V10.CLocationID(cp3.LocationID);
                  }
                  gotLocId = true;
                  uint did = 0;
                  if(vtable != null)
                  foreach(var vt in vtable.VTableDevice)
                  {
                     foreach(var p in vt.VTablePlink)
                        if(p.SerialNumber == cp3.SerialNumber)
                           did = vt.IDNode.ObjectID;
                  }
                  epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, cp3.LocationID.IDNode[cp3.LocationID.IDNode.Length-1].ObjectID + 1));
                  foundIt = true;
                  break;
               }
            }
         }
         if(!foundIt)
         {
            foreach(var cth in kernel.CTHBeamForm2DeviceProps)
            {
               if(cth.Name == groupname)
               {
                  epType = (ushort)DaldaVan.EndpointTypes._tagEndpointTypes.ET_Input_UBM_Output;
                  locId = new RmrProtocol_V10.CLocationID(cth.LocationID);
                  gotLocId = true;
                  // Same serial-number lookup as above; did stays 0 when no plink matches.
                  uint did = 0;
                  foreach(var vt in vtable.VTableDevice)
                  {
                     foreach(var p in vt.VTablePlink)
                        if(p.SerialNumber == cth.SerialNumber)
                           did = vt.IDNode.ObjectID;
                  }
                  epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, cth.LocationID.IDNode[cth.LocationID.IDNode.Length-1].ObjectID + 1));
                  foundIt = true;
                  break;
               }
            }
         }
         if(!foundIt)
         {
            foreach(var ct2 in kernel.CT2DeviceProps)
            {
               if(ct2.Name == groupname)
               {
                  epType = (ushort)DaldaVan.EndpointTypes._tagEndpointTypes.ET_Dante;
                  locId = new RmrProtocol_V10.CLocationID(ct2.LocationID);
                  gotLocId = true;
                  uint did = 0;
                  foreach(var vt in vtable.VTableDevice)
                  {
                     foreach(var p in vt.VTablePlink)
                        if(p.SerialNumber == ct2.SerialNumber)
                           did = vt.IDNode.ObjectID;
                  }
                  epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, ct2.LocationID.IDNode[ct2.LocationID.IDNode.Length-1].ObjectID + 1));
                  foundIt = true;
                  break;
               }
            }
         }
         if (!foundIt)
         {
            // Both Dialog360 device kinds resolve to ET_USB_Aud_Out with the same location and
            // numbering rules.
            foreach(var dmp in kernel.Dialog360MicDeviceProps)
            {
               if(dmp.Name == groupname)
               {
                  epType = (ushort)DaldaVan.EndpointTypes._tagEndpointTypes.ET_USB_Aud_Out;
                  locId = new RmrProtocol_V10.CLocationID(dmp.LocationID);
                  gotLocId = true;
                  uint did = 0;
                  foreach(var vt in vtable.VTableDevice)
                  {
                     foreach(var p in vt.VTablePlink)
                        if(p.SerialNumber == dmp.SerialNumber)
                           did = vt.IDNode.ObjectID;
                  }
                  epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, dmp.LocationID.IDNode[dmp.LocationID.IDNode.Length - 1].ObjectID + 1));
                  foundIt = true;
                  break;
               }
            }
         }
         if(!foundIt)
         {
            foreach(var dp in kernel.Dialog360DeviceProps)
            {
               if(dp.Name == groupname)
               {
                  epType = (ushort)DaldaVan.EndpointTypes._tagEndpointTypes.ET_USB_Aud_Out;
                  locId = new RmrProtocol_V10.CLocationID(dp.LocationID);
                  gotLocId = true;
                  uint did = 0;
                  foreach(var vt in vtable.VTableDevice)
                  {
                     foreach(var p in vt.VTablePlink)
                        if(p.SerialNumber == dp.SerialNumber)
                           did = vt.IDNode.ObjectID;
                  }
                  epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, dp.LocationID.IDNode[dp.LocationID.IDNode.Length - 1].ObjectID + 1));
                  foundIt = true;
                  break;
               }
            }
         }
         if(!foundIt)
         {
            foreach(var bd in kernel.BluetoothDeviceProps)
            {
               if(bd.Name == groupname)
               {
                  epType = 44;
                  locId = new RmrProtocol_V10.CLocationID(bd.LocationID);
                  gotLocId = true;
                  uint did = 0;
                  foreach(var vt in vtable.VTableDevice)
                  {
                     foreach(var p in vt.VTablePlink)
                        if(p.SerialNumber == bd.SerialNumber)
                           did = vt.IDNode.ObjectID;
                  }
                  // Bluetooth devices take a fixed suffix of 01 rather than one derived from the
                  // location, so device ID 7 gives endpoint number 701.
                  epn = (decimal)MyConvert.ToUInt16(string.Format("{0}{1,2:D2}", did, 1));
                  foundIt = true;
                  break;
               }
            }
         }
         // And last, but not least for system room
         if(!foundIt)
         {
            // The system room is searched last. A group matched here raises epn from 0 to 1 but
            // keeps any nonzero value the caller passed, and it does not set isAGroup.
            foreach(var cg in kernel.SystemRoom.ComponentGroups)
            {
               if(cg.Name == groupname)
               {
                  var eobj = ConvertRoutableTypeToEObject(cg.RoutableComponentGrpType);
                  epType = GetEPAEndPointTypeFromRoomr((uint)eobj);
                  if(epn == 0) epn = epn + 1;
                  foundIt = true;
                  break;
               }
            }
            if(!foundIt)
               foundIt = LookThroughSubrooms(kernel.SystemRoom.Subrooms, groupname, ref epType, ref epn, kernel, vtable, ref gotLocId, ref locId);
         }
         if(!foundIt)
         {
            // A name found nowhere is reported at info level and 0 is returned as the endpoint
            // type, with epn and locId left as the caller passed them.
            ThrowNotImplementedException("ConvertGroupNameToSystemNumbering", string.Format("Could not find name {0} anywhere",
               groupname), Slf.LogLevel.eInfo);
         }
         if(locId != null)
         {
            // Whatever locId holds, whether set above or passed in, is replaced by a new
            // CLocationID constructed from it.
            locId = new RmrProtocol_V10.CLocationID(locId);   // Want to make sure we are setting them correctly   
         }
         return epType;
      }
      /// <summary>
      /// Tests a device type number: only the nine listed codes return true, and every other value,
      /// including 0, returns false.
      /// </summary>
      internal bool IsVoipDevice(uint deviceType)
      {
         bool bRet = false;
         switch(deviceType)
         {
            case 60008: // Soft Codec
            case 60009: // Huddle Space
            case 60014: // Hwaterseal Codec
            case 60016: // ASC codec v3
            case 60017: // ASC codec v3 hotplate
            case 60018: // ASC 14 codec v3
            case 60019: // ASC 14 codec v3 hotplate
            case 60020: // ASC 14 lower codec v3
            case 60022: // Softcodec v3
               bRet = true;
               break;
         }
         return bRet;
      }
      /// <summary>
      /// Finds the first Timp device, then the first Huddle device, whose name equals name, and
      /// tests its device type. A Timp match decides even if a Huddle device shares the name, and a
      /// name in neither list returns false.
      /// </summary>
      internal bool IsVoipDevice(string name, RmrProtocol_V10.CKernel kernel)
      {
         foreach(var dev in kernel.TimpDevicePropObjs)
         {
            if(dev.Name == name)
            {
               return IsVoipDevice((uint)dev.DeviceType);
            }
         }
         foreach(var dev in kernel.HuddleDeviceProps)
         {
            if(dev.Name == name)
               return IsVoipDevice((uint)dev.DeviceType);
         }
         return false;
      }
      /// <summary>
      /// Filter-command counterpart of the name lookup. It searches only physical-room groups and
      /// subrooms and then the system room, writing FILTER_EPT. No device lists are consulted and a
      /// miss is not reported. With a null kernel, FILTER_GN is cleared.
      /// </summary>
      internal void ConvertGroupNameToSystemNumbering(ref CFILTERCmd eobj, RmrProtocol_V10.CKernel kernel)
      {
         if(eobj.FILTER.FILTER_GN == string.Empty) return;
         if(kernel == null)
         {
            eobj.FILTER.FILTER_GN = string.Empty;
            return;
         }
         string grpName = eobj.FILTER.FILTER_GN;
         bool foundIt = false;
         foreach(var pr in kernel.PhysicalRooms)
         {
            foreach(var cg in pr.ComponentGroups)
            {
               if(cg.Name == grpName)
               {
                  var roomrTableType = ConvertRoutableTypeToEObject(cg.RoutableComponentGrpType);
                  eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)roomrTableType);
                  foundIt = true;
                  break;
               }
            }
            if(!foundIt)
            {
               foundIt = LookThroughSubrooms(pr.Subrooms, ref eobj, kernel);
            }
            if(foundIt) break;
         }
         if (!foundIt)
         {
            foreach(var cg in kernel.SystemRoom.ComponentGroups)
            {
               if(cg.Name == grpName)
               {
                  var roomrTableType = ConvertRoutableTypeToEObject(cg.RoutableComponentGrpType);
                  eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)roomrTableType);
                  // As in the other lookup, a system-room match turns an endpoint number of 0 into
                  // 1 and keeps any other value.
                  if(eobj.FILTER.FILTER_EPN == 0) eobj.FILTER.FILTER_EPN = eobj.FILTER.FILTER_EPN + 1;
                  foundIt = true;
                  break;
               }
            }
            if(!foundIt)
               foundIt = LookThroughSubrooms(kernel.SystemRoom.Subrooms, ref eobj, kernel);            
         }
      }
      /// <summary>
      /// Translates an EBaudRate code to bits per second; any unrecognised code returns 0.
      /// </summary>
      internal UInt32 GetBaudRateFromRoomR(byte baudrate)
      {
         UInt32 baud;   
         switch((EBaudRate)baudrate)
         {
            case EBaudRate.Baud_115200:
               baud = 115200;
               break;
            case EBaudRate.Baud_19200:
               baud = 19200;
               break;
            case EBaudRate.Baud_38400:
               baud = 38400;
               break;
            case EBaudRate.Baud_57600:
               baud = 57600;
               break;
            case EBaudRate.Baud_9600:
               baud = 9600;
               break;
            default:
               baud = 0;
               break;
         }

         return baud;
      }
      /// <summary>
      /// fromMacro selects the direction. True maps an ECoarseGain code to a gain byte; false
      /// adjusts a gain value on its way back to RoomR.
      /// </summary>
      internal static byte GetCoarseGainFromRoomR(byte gain, bool fromMacro)
      {
         if(fromMacro)
         {
            // For coarse gainm we want to modify those that our DSP doesn't handle well
            byte retVal = 0;
            // Each listed member returns the number in its name, for example Gain_41 returns 41; a
            // code matching no member is returned unchanged.
            switch((ECoarseGain)gain)
            {
               case ECoarseGain.Gain_0:
                  retVal = (byte)0;
                  break;
               case ECoarseGain.Gain_14:
                  retVal = (byte)14;
                  break;
               case ECoarseGain.Gain_21:
                  retVal = (byte)21;
                  break;
               case ECoarseGain.Gain_28:
                  retVal = (byte)28;
                  break;
               case ECoarseGain.Gain_35:
                  retVal = (byte)35;
                  break;
               case ECoarseGain.Gain_41:
                  retVal = (byte)41;
                  break;
               case ECoarseGain.Gain_50:
                  retVal = (byte)50;
                  break;
               case ECoarseGain.Gain_56:
                  retVal = (byte)56;
                  break;
               case ECoarseGain.Gain_7:
                  retVal = (byte)7;
                  break;
               default:
                  retVal = gain;
                  break;
            }
            return retVal;
         }
         else
         {
            // In this case we are converting TO room R.  The only ones we need to adjust are the ones skipped before...41,50
            if(gain == 42)
               return 41;
            // The checks swap pairs: 42 becomes 41 and 41 becomes 42, 50 becomes 49 and 49 becomes
            // 50. Each check returns at once, so a value changes at most once and any other value
            // passes through.
            if(gain == 50)
               return 49;
            if(gain == 49)
               return 50;
            if(gain == 41)
               return 42;
            return gain;
         }
      }
      #endregion

      #endregion
   }
}

/*
 * Translates commands in both directions between the EP command records and the ER command
 * objects. The CopyEPACmdToRoomRCmd overloads are chosen by the pair of source and target types.
 * Each copies fields from an EP record into an ER command passed by ref and returns false when a
 * lookup, a conversion or an unsupported option stops it; several also set commandNotSupported to
 * mark inputs they decline. The GetEPAFor methods go the other way. Each casts an ER.IRCommand to
 * one concrete type and has E2RCommon fill an EP command, which is serialised into a payload
 * string, wrapped in a CommPacketStructure with a command and packet type chosen per method, and
 * appended to the caller's byte-array list. Several lookups read the shared Kernel, either its
 * TimpDevicePropObjs list or its local objects, so results depend on the device state it holds at
 * call time.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ER = RmrProtocol_V10;
using EP = ZenteZo;

using E2RCommon = CyviVia.EPPT2RoomRCommon;
using MyConvert = CyviVia.MyConvert;

namespace CyviVia
{
    internal partial class CommandConverter
    {
        #region Methods
        /// <summary>
        /// Fills a partition/preset change from a ROOM command. Message and RoomID are copied
        /// before the switch, so they are set even when the option is then rejected. Options 0x03
        /// to 0x06, 0x08 and 0x0A are declined and return false. Options with no case, such as 0x01
        /// or 0x0B, fall out of the switch and return true with only those two fields set.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CROOMCmd eobj, ref ER.CPartitionPresetChange robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);

            switch (MyConvert.ToUInt16(eobj.ROOM.ROOM_OPT))
            {
                case 0x03:
                case 0x04:
                case 0x05:
                case 0x06:
                case 0x08:
                case 0x0A:
                    // The flag is raised before the report call, so the caller can tell a declined
                    // option from a failed conversion, since both return false.
                    commandNotSupported = true;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd",
                                                        E2RCommon.MyFormat("Room option {0} not supported.", eobj.ROOM.ROOM_OPT),
                                                        Slf.LogLevel.INFORMATION);
                    return false;
                // Option 0x07 reads the partition from ROOM_V1, the preset from ROOM_V2 and the
                // active flag from ROOM_V3.
                case 0x07:
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    robj.PresetName = eobj.ROOM.ROOM_V2;
                    // An empty ROOM_V3 counts as active (1). Otherwise byte.TryParse decides: "0"
                    // gives 0 and "1" gives 1. Text that is not a number, a value above 255 such
                    // as "300", or a null string all leave partitionActive at 0, because TryParse
                    // outputs 0 on failure and its return value is not checked.
                    if (eobj.ROOM.ROOM_V3 == string.Empty)
                    {
                        robj.PartitionActive = 1;
                    }
                    else
                    {
                        byte partitionActive;
                        byte.TryParse(eobj.ROOM.ROOM_V3, out partitionActive);
                        robj.PartitionActive = partitionActive;
                    }
                    break;
                // Option 0x09 takes the partition from ROOM_V1 but the preset from ROOM_V3,
                // skipping ROOM_V2. Its active flag comes from ROOM_V4, with the same
                // empty-means-1 and failed-parse-means-0 rules.
                case 0x09:
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    robj.PresetName = eobj.ROOM.ROOM_V3;
                    if (eobj.ROOM.ROOM_V4 == string.Empty)
                    {
                        robj.PartitionActive = 1;
                    }
                    else
                    {
                        byte partitionActive;
                        byte.TryParse(eobj.ROOM.ROOM_V4, out partitionActive);
                        robj.PartitionActive = partitionActive;
                    }
                    break;
            }

            return true;
        }
        /// <summary>
        /// Builds a commit of type 1, which GetEPAForCommitChangesCmd maps back to an SFBUPDATE
        /// command with message type 62. LocationID comes from the first device in
        /// Kernel.TimpDevicePropObjs whose Name equals SFBUPDATE_BXN under case-sensitive string
        /// equality. If no device matches, LocationID keeps whatever the caller's object held, and
        /// the method still returns true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CSFBUPDATECmd eobj, ref ER.CCommitChangesCmd robj)
        {
            robj.CommitChangeType = 1;
            robj.Message = eobj.SFBUPDATE.SFBUPDATE_MSG;

            foreach (ER.CTimpDeviceProps devInfo in Kernel.TimpDevicePropObjs)
            {
                if (devInfo.Name == eobj.SFBUPDATE.SFBUPDATE_BXN)
                {
                    robj.LocationID = devInfo.LocationID;
                    break;
                }
            }

            return true;
        }
        /// <summary>
        /// Only the message is copied; no field of the shutdown request decides support, so the
        /// flag stays false.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CSHUTDOWNCmd eobj, ref ER.CSystemShutdown robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.SHUTDOWN.SHUTDOWN_MSG;
            return true;
        }
        /// <summary>
        /// Converts a STACK command into a set-value request. Because robj is passed by ref, fields
        /// assigned before an early false return (ID, LocationID, Message, PropertyID,
        /// PropertyTypeID) stay set on the caller's object. Three cases return false: no location,
        /// no property match, or value text that cannot be converted. Only the property case sets
        /// commandNotSupported.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CSTACKCmd eobj, ref ER.CSetValue robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.ID = 0;

            // A null location ends the conversion with false but leaves commandNotSupported false,
            // so the caller sees a failure rather than a declined command.
            robj.LocationID = GetLocationIDForStack(eobj.STACK.STACK_BN, eobj.STACK.STACK_PN);
            if (robj.LocationID == null)
            {
                return false;

            }


            robj.Message = eobj.STACK.STACK_MSG;

            bool bFeedbackDefineFund = false;
            // The out flag reports whether the BN/PN pair mapped to a property. PropertyTypeID is
            // derived from PropertyID before that flag is checked, so both are written even for
            // pairs that are then declined.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(108m, eobj.STACK.STACK_BN, eobj.STACK.STACK_PN, out bFeedbackDefineFund);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            if (!bFeedbackDefineFund)
            {
                commandNotSupported = true;
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CSTACKCmd)",
                                                       string.Format("Not implementing STACK {0} {1} on purpose", eobj.STACK.STACK_BN, eobj.STACK.STACK_PN),
                                                       Slf.LogLevel.INFORMATION);
                return false;
            }
            // Correct!. convert property value from string to array of bytes
            try
            {
                // The type ID chosen above decides how STACK_PV becomes bytes. Any exception from
                // that conversion is swallowed by the catch below and turned into false, leaving
                // ValueArray and ValueArrayLength as they were.
                byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.STACK.STACK_PV, robj.PropertyTypeID);

                // Length is taken from the same array that is stored, so after a successful
                // conversion ValueArrayLength matches ValueArray.Length.
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            catch
            {
                return false;
            }
            return true;
        }
        private bool CopyEPACmdToRoomRCmd(EP.CSYSTEMCHECKCmd eobj, ref ER.CSystemChecks robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.SYSTEMCHECK.SYSTEMCHECK_MSG;

            return true;
        }
        /// <summary>
        /// Builds a system-check request for a single endpoint. A location that cannot be resolved
        /// returns false. Otherwise the local object for that location is fetched from Kernel and
        /// placed into one of four single-element arrays.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CSYSTEMCHECKSTATSCmd eobj, ref ER.CSystemChecks robj, ER.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // The EPT/EPN pair becomes a three-part tuple whose byte and two ushort items are the
            // first three location arguments. The last three arguments are fixed at 0 and the
            // boolean at false.
            Tuple<byte, ushort, ushort> tmp = E2RCommon.GetEPDataFromSystemNumbering(eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPT,
                                                                                            eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPN);
            ER.CLocationID locationId = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, tmp.Item1, tmp.Item2, tmp.Item3, 0, 0, 0);
            if (locationId == null)
            {
                return false;
            }

            object localObject = Kernel.GetLocalObject(locationId);

            // The object ID of the first IDNode picks the array: 0x0415 fills BasicMicrophone,
            // 0x03EC Microphone, 0x0464 StandardMicrophone and 0x03EE TelcoReceive. Each explicit
            // cast throws InvalidCastException if GetLocalObject returns an object of another
            // type, and nothing here catches it, so it reaches the caller. For any other ID no
            // array is filled, yet Message and Result are still copied and true is returned.
            if (locationId.IDNode[0].ObjectID == 0x0415)
            {
                robj.BasicMicrophone = new ER.CBasicMicrophone[1];
                robj.BasicMicrophone[0] = (ER.CBasicMicrophone)localObject;
            }
            else if (locationId.IDNode[0].ObjectID == 0x03EC)
            {
                robj.Microphone = new ER.CMicrophone[1];
                robj.Microphone[0] = (ER.CMicrophone)localObject;
            }
            else if (locationId.IDNode[0].ObjectID == 0x0464)
            {
                robj.StandardMicrophone = new ER.CStandardMicrophone[1];
                robj.StandardMicrophone[0] = (ER.CStandardMicrophone)localObject;
            }
            else if (locationId.IDNode[0].ObjectID == 0x03EE)
            {
                robj.TelcoReceive = new ER.CTelcoReceive[1];
                robj.TelcoReceive[0] = (ER.CTelcoReceive)localObject;
            }

            robj.Message = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_MSG;
            robj.Result = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_SV;

            return true;
        }
        /// <summary>
        /// Unlike the other UPLOAD conversions, the firmware request keeps UPLOAD_PV as the file
        /// name with no device prefix, and reads UPLOAD_FT as a UInt16 firmware type.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CUPLOADCmd eobj, ref ER.CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.BinaryFilename = eobj.UPLOAD.UPLOAD_PV;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.UPLOAD.UPLOAD_FT);

            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;

            return true;
        }
        /// <summary>
        /// The file name is built from the pattern "[{0}]{1}", with UPLOAD_BXN first and UPLOAD_PV
        /// second. If MyFormat follows string.Format, device Box1 and file vals.bin give
        /// "[Box1]vals.bin". The log, system-file and transfer overloads below use the same
        /// pattern, so the device name appears both in Name and in the bracketed prefix.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CUPLOADCmd eobj, ref ER.CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.BinaryFilename = E2RCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;

            return true;
        }
        /// <summary>
        /// All five UPLOAD overloads take the same CUPLOADCmd source, so the declared type of robj
        /// alone decides which mapping runs; this one targets a log request.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CUPLOADCmd eobj, ref ER.CGetLog robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.BinaryFilename = E2RCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;

            return true;
        }
        /// <summary>
        /// Writes the same three values as the log overload, only in a different order and into a
        /// system-file request.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CUPLOADCmd eobj, ref ER.CGetSystemFileCmd robj, out bool commandNotSupported)
        {

            commandNotSupported = false;

            robj.BinaryFilename = E2RCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;

            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            return true;
        }
        /// <summary>
        /// Reads UPLOAD_FT as a byte, where the firmware overload reads it as UInt16, and fixes
        /// ToDevice at false for every transfer built here.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CUPLOADCmd eobj, ref ER.CTransferFile robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            robj.BinaryFilename = E2RCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.FileType = MyConvert.ToByte(eobj.UPLOAD.UPLOAD_FT);
            robj.ToDevice = false;

            return true;
        }
        /// <summary>
        /// Looks up the device named VERSION_BXN among TIMP devices first and, only if that returns
        /// null, among huddle devices. Both branches copy the same four fields; the TIMP DID is
        /// cast to uint while the huddle DID is assigned directly. When neither lookup finds the
        /// device, no field is written, not even Message, and the method still returns true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CVERSIONCmd eobj, ref ER.CVersionCmd robj, ER.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            ER.CTimpDeviceProps devinfo = E2RCommon.GetTimpDeviceFromEPA(vtable, Kernel, eobj.VERSION.VERSION_BXN);
            if (devinfo != null)
            {
                robj.DeviceID = (uint)devinfo.DID;
                robj.DeviceType = MyConvert.ToUInt16(eobj.VERSION.VERSION_DT);
                robj.DeviceTypeNumber = MyConvert.ToByte(eobj.VERSION.VERSION_DTN);
                robj.VersionString = eobj.VERSION.VERSION_PV;

                robj.Message = eobj.VERSION.VERSION_MSG;
            }
            else
            {
                ER.CHuddleDeviceProps hdevinfo = E2RCommon.GetHuddleDeviceFromEPA(vtable, Kernel, eobj.VERSION.VERSION_BXN);
                if (hdevinfo != null)
                {
                    robj.DeviceID = hdevinfo.DID;
                    robj.DeviceType = MyConvert.ToUInt16(eobj.VERSION.VERSION_DT);
                    robj.DeviceTypeNumber = MyConvert.ToByte(eobj.VERSION.VERSION_DTN);
                    robj.VersionString = eobj.VERSION.VERSION_PV;

                    robj.Message = eobj.VERSION.VERSION_MSG;
                }
            }

            return true;
        }
        /// <summary>
        /// Mirror of the SFBUPDATE conversion with CommitChangeType 0, which
        /// GetEPAForCommitChangesCmd turns back into a VOIPUPDATE with message type 39. The same
        /// first exact-name match, here on VOIPUPDATE_BXN, sets LocationID, and no match leaves it
        /// unchanged.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CVOIPUPDATECmd eobj, ref ER.CCommitChangesCmd robj)
        {
            robj.CommitChangeType = 0;
            robj.Message = eobj.VOIPUPDATE.VOIPUPDATE_MSG;

            foreach (ER.CTimpDeviceProps devInfo in Kernel.TimpDevicePropObjs)
            {
                if (devInfo.Name == eobj.VOIPUPDATE.VOIPUPDATE_BXN)
                {
                    robj.LocationID = devInfo.LocationID;
                    break;
                }
            }

            return true;
        }
        /// <summary>
        /// DelayTime is a 16-bit value taken from WAIT_DLY. No field of the wait command decides
        /// support, so the flag stays false.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EP.CWAITCmd eobj, ref ER.CMacroDelay robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.DelayTime = MyConvert.ToUInt16(eobj.WAIT.WAIT_DLY);
            robj.Message = eobj.WAIT.WAIT_MSG;
            return true;
        }
        /// <summary>
        /// Starts the reverse direction by turning an ER audio-presence command into one
        /// METERPRESENT packet. Like every GetEPAFor method here, it appends to epaPacket without
        /// clearing it. Any exception is caught, reported at DEBUG level and turned into false.
        /// </summary>
        private bool GetEPAForAudioPresence(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                // The as cast yields null instead of throwing when irobj is of another type, and
                // that null is what the copy helper then receives.
                ER.CAudioPresenceCmd rmrAudioPresenceCmd = irobj as ER.CAudioPresenceCmd;
                EP.CMETERPRESENTCmd meterPresentCmd = new EP.CMETERPRESENTCmd();

                // The "*" argument addresses the command to all devices, in contrast to the
                // per-device loops used for Dante ports and firmware status.
                E2RCommon.CopyRoomRCmdToEPACmd(rmrAudioPresenceCmd, ref meterPresentCmd, "*");
                meterPresentCmd.GetEPACommandPayload(ref strEPACmdPayload);

                // Command type 35 with packet type 0x1. Every packet built in this file uses
                // status 0x1, while the command and packet types differ per command.
                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 35,
                    PacketType = 0x1,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Clear-filter and crossover commands both become CFILTER payloads sent as command type 5
        /// with packet type 0x1, so the receiving side sees one command type for both. Both copy
        /// helpers receive Kernel.
        /// </summary>
        private bool GetEPAForClearFilter(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CClearFilter rmrCmdFilter = irobj as ER.CClearFilter;
                EP.CFILTERCmd filterCmd = new EP.CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdFilter, ref filterCmd, Kernel);
                filterCmd.GetEPACommandPayload(ref strEPACmdPayload);

                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 5,
                    PacketType = 0x1,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearFilter", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Clear-matrix becomes a CLRMATRIX payload sent as command type 8; its copy helper takes
        /// no Kernel.
        /// </summary>
        private bool GetEPAForClearMatrix(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CClearMatrix rmrCmdClearMatrix = irobj as ER.CClearMatrix;
                EP.CCLRMATRIXCmd clearMatrixCmd = new EP.CCLRMATRIXCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdClearMatrix, ref clearMatrixCmd);
                clearMatrixCmd.GetEPACommandPayload(ref strEPACmdPayload);

                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 8,
                    PacketType = 0x1,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearMatrix", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// CommitChangeType selects the outgoing command: 0 builds a VOIPUPDATE sent as type 39,
        /// and 1 builds an SFBUPDATE sent as type 62. These match the values set by the two commit
        /// overloads above. Any other value matches no case, so messageType stays 0 and the payload
        /// stays empty, yet a packet with command type 0 is still added and true returned.
        /// </summary>
        private bool GetEPAForCommitChangesCmd(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CCommitChangesCmd rmrCommitChanges = irobj as ER.CCommitChangesCmd;

                uint messageType = 0;
                // If the cast above produced null, reading CommitChangeType throws
                // NullReferenceException, which the catch turns into false.
                switch (rmrCommitChanges.CommitChangeType)
                {
                    case 0:
                        {
                            EP.CVOIPUPDATECmd epaVOIPupdate = new EP.CVOIPUPDATECmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(rmrCommitChanges, ref epaVOIPupdate, Kernel);
                            epaVOIPupdate.GetEPACommandPayload(ref strEPACmdPayload);
                            messageType = 39;
                            break;
                        }
                    case 1:
                        {
                            EP.CSFBUPDATECmd epaSFBupdate = new EP.CSFBUPDATECmd();
                            E2RCommon.CopyRoomRCmdToEPACmd(rmrCommitChanges, ref epaSFBupdate, Kernel);
                            epaSFBupdate.GetEPACommandPayload(ref strEPACmdPayload);
                            messageType = 62;
                            break;
                        }
                }

                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = messageType,
                    PacketType = 0x1,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForConnect", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Connect becomes an AUTH payload with command type 43 and packet type 0x3. Discovery,
        /// file deletion, divider changes and feedback control use the same packet type.
        /// </summary>
        private bool GetEPAForConnect(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CConnect rmrCmdConnect = irobj as ER.CConnect;
                EP.CAUTHCmd authCmd = new EP.CAUTHCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdConnect, ref authCmd);
                authCmd.GetEPACommandPayload(ref strEPACmdPayload);

                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 43,
                    PacketType = 0x3,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForConnect", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        private bool GetEPAForCrossoverFilterCmd(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CCrossoverFilterCmd rmrCrossoverCmd = irobj as ER.CCrossoverFilterCmd;
                EP.CFILTERCmd crossoverCmd = new EP.CFILTERCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(rmrCrossoverCmd, ref crossoverCmd, Kernel);
                crossoverCmd.GetEPACommandPayload(ref strEPACmdPayload);

                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 5,
                    PacketType = 0x1,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCrossoverFilterCmd", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Emits one GP packet (command type 22, packet type 0x2) for each entry in
        /// Kernel.TimpDevicePropObjs, addressed by that device's Name. An empty device list appends
        /// nothing and returns true, while a null Kernel is reported and returns false. If an
        /// exception occurs mid-loop, packets for earlier devices stay in epaPacket even though
        /// false is returned.
        /// </summary>
        private bool GetEPAForDanteGlobalPortCmd(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CDanteGlobalPortCmd rmrCmdDanteGlobalPort = irobj as ER.CDanteGlobalPortCmd;

                if (Kernel != null)
                {
                    
                    // One payload variable is shared by all iterations and passed by ref to each
                    // device's GetEPACommandPayload call before that device's packet is built.
                    foreach (ER.CTimpDeviceProps devInfo in Kernel.TimpDevicePropObjs)
                    {
                        EP.CGPCmd gpCmd = new EP.CGPCmd();

                        E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdDanteGlobalPort, ref gpCmd, devInfo.Name);      // Note: The EPA side only accepts 4 hard devices, not '*' wild card for all 4.
                        gpCmd.GetEPACommandPayload(ref strEPACmdPayload);

                        CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                        {
                            CommandType = 22,
                            PacketType = 0x2,
                            PayloadData = strEPACmdPayload,
                            Status = 0x1
                        };

                        epaPacket.Add(epaCommPacketStruct.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", "Kernel is null", Slf.LogLevel.DEBUG);
                    bretval = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDanteGlobalPortCmd", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Kernel is checked before building the DELFILE packet (command type 18, packet type 0x3).
        /// The copy helper does not take Kernel, but CommPacketStructure does.
        /// </summary>
        private bool GetEPAForDeleteFiles(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CDeleteFiles rmrCmdDeleteFile = irobj as ER.CDeleteFiles;

                if (Kernel != null)
                {
                    EP.CDELFILECmd delFileCmd = new EP.CDELFILECmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdDeleteFile, ref delFileCmd);
                    delFileCmd.GetEPACommandPayload(ref strEPACmdPayload);

                    CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = 18,
                        PacketType = 0x3,
                        PayloadData = strEPACmdPayload,
                        Status = 0x1
                    };
                    epaPacket.Add(epaCommPacketStruct.GetDataStream());
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", "Kernel is null", Slf.LogLevel.DEBUG);
                    bretval = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDeleteFiles", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Discovery becomes a DISC payload with command type 42 and packet type 0x3; its copy
        /// helper takes no Kernel.
        /// </summary>
        private bool GetEPAForDiscovery(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CDiscovery rmrCmdDiscovery = irobj as ER.CDiscovery;
                EP.CDISCCmd epaDiscCmd = new EP.CDISCCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdDiscovery, ref epaDiscCmd);
                epaDiscCmd.GetEPACommandPayload(ref strEPACmdPayload);

                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 42,
                    PacketType = 0x3,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDiscovery", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// The copy helper fills a two-slot ROOM array, and slots it leaves null are skipped, so
        /// one call yields zero, one or two packets, all with command type 50. The loop bound is
        /// read from the array after the copy, so an array replaced by ref with another length is
        /// still walked fully.
        /// </summary>
        private bool GetEPAForDividerStateChange(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CDividerStateChange rmrCommand = irobj as ER.CDividerStateChange;
                EP.CROOMCmd[] roomCmdItem = new EP.CROOMCmd[2];
                E2RCommon.CopyRoomRCmdToEPACmd(rmrCommand, ref roomCmdItem);

                for (int i = 0; i < roomCmdItem.Length; i++)
                {
                    if (roomCmdItem[i] != null)
                    {
                        roomCmdItem[i].GetEPACommandPayload(ref strEPACmdPayload);

                        CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                        {
                            CommandType = 50, // 0x32
                            PacketType = 0x3,
                            PayloadData = strEPACmdPayload,
                            Status = 0x1
                        };

                        epaPacket.Add(epaCommPacketStruct.GetDataStream());
                    }
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDividerStateChange", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Feedback control becomes an FBE payload with command type 56 and packet type 0x3, and
        /// its copy helper receives Kernel.
        /// </summary>
        private bool GetEPAForFeedbackControl(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CFeedbackControl rmrCmdFeedbackControl = irobj as ER.CFeedbackControl;
                EP.CFBECmd FBecmd = new EP.CFBECmd();

                E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdFeedbackControl, ref FBecmd, Kernel);
                FBecmd.GetEPACommandPayload(ref strEPACmdPayload);

                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 56,
                    PacketType = 0x3,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFeedbackControl", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// The overload above builds a CFirmwareUpdate from an UPLOAD command, while this direction
        /// produces a DNLOAD payload with command type 15 and packet type 0x2.
        /// </summary>
        private bool GetEPAForFirmwareUpdate(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CFirmwareUpdate rmrCommandFirmwareUpdate = irobj as ER.CFirmwareUpdate;
                EP.CDNLOADCmd firmwareUpdateCmd = new EP.CDNLOADCmd();

                E2RCommon.CopyRoomRCmdToEPACmd(rmrCommandFirmwareUpdate, ref firmwareUpdateCmd);
                firmwareUpdateCmd.GetEPACommandPayload(ref strEPACmdPayload);

                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 15,
                    PacketType = 0x2,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpdate", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Like the Dante port loop, this emits one LOADSTAT packet (command type 16, packet type
        /// 0x2) per TIMP device name. An empty list appends nothing and returns true, and a null
        /// Kernel returns false. Packets for devices handled before an exception remain in the
        /// list.
        /// </summary>
        private bool GetEPAForFirmwareUpgradeStatus(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CFirmwareUpgradeStatus rmrCmdFWupgradeStatus = irobj as ER.CFirmwareUpgradeStatus;

                if (Kernel != null)
                {

                    foreach (ER.CTimpDeviceProps devInfo in Kernel.TimpDevicePropObjs)
                    {
                        EP.CLOADSTATCmd fwupgradeStatus = new EP.CLOADSTATCmd();

                        E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdFWupgradeStatus, ref fwupgradeStatus, devInfo.Name);  // Note: The EPA side only accepts 4 hard devices, not '*' wild card for all 4.
                        fwupgradeStatus.GetEPACommandPayload(ref strEPACmdPayload);

                        CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                        {
                            CommandType = 16,
                            PacketType = 0x2,
                            PayloadData = strEPACmdPayload,
                            Status = 0x1
                        };

                        epaPacket.Add(epaCommPacketStruct.GetDataStream());
                    }
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", "Kernel is null", Slf.LogLevel.DEBUG);
                    bretval = false;
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForFirmwareUpgradeStatus", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Gate presence is sent to all devices through "*", as a GATE payload with command type 37
        /// and packet type 0x1.
        /// </summary>
        private bool GetEPAForGatePresence(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CGatePresenceCmd rmrGatePresenceCmd = irobj as ER.CGatePresenceCmd;
                EP.CGATECmd gateCmd = new EP.CGATECmd();

                E2RCommon.CopyRoomRCmdToEPACmd(rmrGatePresenceCmd, ref gateCmd, "*");
                gateCmd.GetEPACommandPayload(ref strEPACmdPayload);

                CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 37,
                    PacketType = 0x1,
                    PayloadData = strEPACmdPayload,
                    Status = 0x1
                };

                epaPacket.Add(epaCommPacketStruct.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// The copy helper must fill both slots of the two-element EP.CEPCmd array, because entries
        /// are used without a null check. A null slot throws when its payload is requested, the
        /// catch returns false, and any packet already added for the first slot stays in epaPacket.
        /// Each filled slot becomes a packet with command type 1 and packet type 0x1.
        /// </summary>
        private bool GetEPAForGatingGroupMembership(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CGatingGroupMembership rmrGatingGroup = irobj as ER.CGatingGroupMembership;

                EP.CEPCmd[] rmrGatingGroupToEpa = new EP.CEPCmd[2];
                E2RCommon.CopyRoomRCmdToEPACmd(rmrGatingGroup, ref rmrGatingGroupToEpa, Kernel);

                foreach (EP.CEPCmd gating in rmrGatingGroupToEpa)
                {
                    gating.GetEPACommandPayload(ref strEPACmdPayload);

                    CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = 1,
                        PacketType = 0x1,
                        PayloadData = strEPACmdPayload,
                        Status = 0x1
                    };

                    epaPacket.Add(epaCommPacketStruct.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForDiscovery", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        /// <summary>
        /// Both branches of the Kernel check build the same UPLOAD packet (command type 14, packet
        /// type 0x2), so the result does not depend on Kernel being null; CommPacketStructure
        /// receives whatever Kernel holds. In the other direction, the overload above formats the
        /// live-values file name as "[BXN]PV" when mapping UPLOAD into CGetLiveValues.
        /// </summary>
        private bool GetEPAForGetLiveValues(ER.IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool bretval = true;

            try
            {
                string strEPACmdPayload = string.Empty;

                ER.CGetLiveValues rmrCmdLive = irobj as ER.CGetLiveValues;

                if (Kernel != null)
                {
                    EP.CUPLOADCmd enterLiveMode = new EP.CUPLOADCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdLive, ref enterLiveMode);
                    enterLiveMode.GetEPACommandPayload(ref strEPACmdPayload);

                    CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = 14,
                        PacketType = 0x2,
                        PayloadData = strEPACmdPayload,
                        Status = 0x1
                    };

                    epaPacket.Add(epaCommPacketStruct.GetDataStream());
                }
                else
                {
                    EP.CUPLOADCmd enterLiveMode = new EP.CUPLOADCmd();

                    E2RCommon.CopyRoomRCmdToEPACmd(rmrCmdLive, ref enterLiveMode);
                    enterLiveMode.GetEPACommandPayload(ref strEPACmdPayload);

                    CommPacketStructure epaCommPacketStruct = new CommPacketStructure(E2RCommon, Kernel)
                    {
                        CommandType = 14,
                        PacketType = 0x2,
                        PayloadData = strEPACmdPayload,
                        Status = 0x1
                    };

                    epaPacket.Add(epaCommPacketStruct.GetDataStream());
                }
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForGetLiveValues", ex.Message, Slf.LogLevel.DEBUG);
                bretval = false;
            }

            return bretval;
        }
        #endregion Methods
    }
}

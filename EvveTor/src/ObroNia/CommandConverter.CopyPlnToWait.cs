/*
 * Converts commands in both directions between EvveTor commands and RmrProtocol_V10 objects,
 * inside the partial CommandConverter class. The CopyEPACmdToRoomRCmd overloads fill a protocol
 * object passed by ref from a parsed EvveTor command and report the outcome through their bool
 * return; in many of them commandNotSupported separates a deliberately unsupported command from an
 * ordinary failure. Location IDs are resolved through E2RCommon and EPPT2RoomRCommon lookups
 * against the vtable and the Kernel's device lists. The GetEPAFor methods go the other way: they
 * build an EvveTor command from an IRCommand, serialize it to a payload string, wrap it in a
 * CommPacketStructure and append its byte stream to the caller's shared packet list. Problems are
 * passed to E2RCommon.ThrowNotImplementedException with a log level, and the GetEPAFor methods
 * catch exceptions and return false.
 */
using Common;
using RmrProtocol_V10;
using Slf;
using System;
using System.Collections.Generic;
using System.Linq;
using E = EvveTor;

namespace ObroNia
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Builds a stack-changed event from a PLN command in two stages. The PV string picks the
        /// event kind and optional device type, then the box name BXN supplies the location. The
        /// result is false only when one of the two stages throws, and the second stage is skipped
        /// once the first has failed.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CPLNCmd eobj, ref RmrProtocol_V10.CStackChanged robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            //status of the channel(enable = true)
            robj.Message = eobj.PLN.PLN_PV;
            // An empty or whitespace-only PV becomes a delete-device event. The device type is
            // left untouched, but the location lookup below still runs.
            if (string.IsNullOrWhiteSpace(eobj.PLN.PLN_PV))
            {
                //no devices found in park
                robj.StackChangedEvent = (byte)CParkevents.Stack_Changed_event_delete_device;
            }
            else
            {
                try
                {
                    //PLIST, or device found in park
                    robj.StackChangedEvent = (byte)CParkevents.Stack_Changed_event_detected_change;
                    // Example: PV "a,b,c" splits into three fields, and field "b" is mapped to the
                    // device type. A single-field PV such as "a" sets only the event kind.
                    string[] deviceStringArray = eobj.PLN.PLN_PV.Split(',');
                    if (deviceStringArray.Length >= 2)
                    {
                        robj.DeviceType = E2RCommon.GetRoomRObjectEnumFromEPA(deviceStringArray[1]);
                    }
                }
                catch (Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CPLNCmd", "string array processing threw exception: " + ex.Message + ". string was " + eobj.PLN.PLN_PV, LogLevel.Heavy);
                    retVal = false;
                }
            }
            // Guarded by retVal so that a parsing failure is not followed by a device lookup and
            // the false result is kept.
            if (retVal)
            {
                try
                {
                    CTimpDeviceProps TDO = E2RCommon.GetTimpDeviceFromEPA(vtable, Kernel, eobj.PLN.PLN_BXN);
                    CHuddleDeviceProps HDO = E2RCommon.GetHuddleDeviceFromEPA(vtable, Kernel, eobj.PLN.PLN_BXN);
                    // Both device kinds are queried. If neither matches, LocationID keeps its
                    // previous value and the method still returns true.
                    if (TDO != null)
                    {
                        robj.LocationID = new CLocationID(TDO.LocationID);
                    }
                    // This check comes after the Timp device, so when BXN matches both kinds the
                    // Huddle device's location is the one kept.
                    if (HDO != null)
                    {
                        robj.LocationID = new CLocationID(HDO.LocationID);
                    }
                }
                catch (Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CPLNCmd", "get device threw exception: " + ex.Message + ". string was " + eobj.PLN.PLN_BXN, LogLevel.Heavy);
                    retVal = false;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Resolves a ramp target either from a group name or from the EPT/EPN system numbering,
        /// then copies gain and rate. It returns false only when neither a location nor a group
        /// name is available.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CRAMPCmd eobj, ref RmrProtocol_V10.CRamp robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool isLocal = false;
            bool convertedFromString = false;
            CLocationID localid = null;
            // The group path is taken when a group name is given, or when both numbers are zero
            // and there is nothing else to resolve.
            if (eobj.RAMP.RAMP_GN != string.Empty || (eobj.RAMP.RAMP_EPT == 0 && eobj.RAMP.RAMP_EPN == 0))
            {
                decimal EPN;
                EPN = 0;
                // The resolved numbering is written back into the incoming command's RAMP fields,
                // so the caller's eobj carries the converted EPT and EPN afterwards. The call also
                // sets isLocal, convertedFromString and localid.
                eobj.RAMP.RAMP_EPT = (decimal)E2RCommon.ConvertGroupNameToSystemNumbering(Kernel,
                                                                                          vtable, eobj.RAMP.RAMP_GN,
                                                                                          ref EPN, out isLocal,
                                                                                          ref convertedFromString,
                                                                                          ref localid, 0);

                eobj.RAMP.RAMP_EPN = EPN;
                // An EPT of zero after conversion means the name did not resolve. This is logged
                // at Info level only, and execution goes on to the numbering lookup with zeros.
                if (eobj.RAMP.RAMP_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", string.Format("Group name {0} not found.", eobj.RAMP.RAMP_GN), LogLevel.Info);
                }
            }
            // When the group conversion already produced a location, localid is used directly.
            // Otherwise EPT and EPN are mapped to a three-part EP address and then to a location,
            // with isLocal passed along.
            if (convertedFromString == false)
            {
                var AA = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RAMP.RAMP_EPT, eobj.RAMP.RAMP_EPN);
                // A null EP address leaves LocationID unset here, and the check below then decides
                // the result.
                if (AA != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isLocal, AA.Item1, AA.Item2, AA.Item3, 0);
                }
            }
            else
            {
                robj.LocationID = localid;
            }

            robj.GroupName = eobj.RAMP.RAMP_GN;
            // A group name alone is enough to go on. In that case an empty CLocationID is filled
            // in so that LocationID is never null past this point.
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                return false;
            }
            if (robj.LocationID == null)
            {
                robj.LocationID = new CLocationID();
            }
            robj.TargetGain = MyConvert.ToDecimal(eobj.RAMP.RAMP_PVG);
            robj.RampRate = eobj.RAMP.RAMP_PVR;
            // The group name is kept only for a local group. For a non-local target it is cleared,
            // so the receiver goes by LocationID alone.
            if (isLocal == false)
            {
                robj.GroupName = string.Empty;
            }
            return true;
        }

        /// <summary>
        /// Copies the box name and message into a system reset and always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CRESETCmd eobj, ref RmrProtocol_V10.CSystemReset robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.RESET.RESET_BXN;
            robj.Message = eobj.RESET.RESET_MSG;
            return true;
        }

        /// <summary>
        /// Maps an RF scan command to enable state, message and location. It fails only when no
        /// location resolves.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CRFSCANCmd eobj, ref RmrProtocol_V10.CRFScanCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // A TOV of 1 or below maps to off and anything above to on. For example, TOV 0 or 1
            // gives UC_OFF and TOV 2 gives UC_ON.
            robj.Enable = eobj.RFSCAN.RFSCAN_TOV <= 1 ? (byte)CROOMrConstants.UC_OFF : (byte)CROOMrConstants.UC_ON;
            robj.Message = eobj.RFSCAN.RFSCAN_MSG;

            // EPT/EPN are turned into a three-part EP address, and the location is looked up as
            // non-local.
            var AA = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RFSCAN.RFSCAN_EPT, eobj.RFSCAN.RFSCAN_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, AA.Item1, AA.Item2, AA.Item3, 0);
            if (robj.LocationID == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same enable, message and location mapping as the RF scan overload, plus the
        /// signal-strength levels parsed from PV. This variant returns true even when no location
        /// resolves.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CRFSCANLEVELCmd eobj, ref RmrProtocol_V10.CRFScanCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = eobj.RFSCANLEVEL.RFSCANLEVEL_TOV <= 1 ? (byte)CROOMrConstants.UC_OFF : (byte)CROOMrConstants.UC_ON;
            robj.Message = eobj.RFSCANLEVEL.RFSCANLEVEL_MSG;

            var AA = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RFSCANLEVEL.RFSCANLEVEL_EPT, eobj.RFSCANLEVEL.RFSCANLEVEL_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, AA.Item1, AA.Item2, AA.Item3, 0);
            // PV is split on both commas and spaces, and each token is read as hexadecimal. For
            // example, "1F,0A" yields 0x1F = 31 and 0x0A = 10.
            string[] values = eobj.RFSCANLEVEL.RFSCANLEVEL_PV.Split(',', ' ');
            // The count is capped at the smaller of the token count and the SignalStrength array
            // length. Extra tokens are ignored, and entries past the last token keep their
            // existing values.
            var size = Math.Min(values.Length, robj.SignalStrength.Length);
            for (int i = 0; i < size; i++)
            {
                // Logged at Verbose level before each conversion, so the trace shows which token
                // was being converted if conversion throws.
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CRFSCANLEVELCmd eobj, ref CRFScanCmd robj)", string.Format("Trying to convert level #{0}, {1}",i,values[i]), LogLevel.Verbose);
                robj.SignalStrength[i] = MyConvert.ToByte(MyConvert.ToUInt32(values[i], 16));
            }
            return true;
        }

        /// <summary>
        /// Maps a ROOM command to a divider state change, with the room number converted to ushort.
        /// Option 1 sets the GPIO override; every other option copies V1 as the divider state text.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CROOMCmd eobj, ref RmrProtocol_V10.CDividerStateChange robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);
            if (eobj.ROOM.ROOM_OPT == 1)
            {
                // With an empty V1, the override field is left as it was. Otherwise V1 is read as
                // a byte and then turned into a boolean.
                if (eobj.ROOM.ROOM_V1 != string.Empty)
                {
                    robj.DividerGpioOverride = MyConvert.ToBoolean(MyConvert.ToByte(eobj.ROOM.ROOM_V1));
                }
            }
            else
            {
                robj.DividerState = eobj.ROOM.ROOM_V1;
            }
            return true;
        }

        /// <summary>
        /// Maps a ROOM command to a partition preset change according to the option number. Options
        /// outside the listed cases return true with only the message and room ID set.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CROOMCmd eobj, ref RmrProtocol_V10.CPartitionPresetChange robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);
            switch (MyConvert.ToUInt16(eobj.ROOM.ROOM_OPT))
            {
                case 3:
                case 4:
                case 5:
                case 6:
                case 8:
                case 10:
                    // These options are flagged as unsupported, so the caller can tell them apart
                    // from a conversion failure, and the method returns false.
                    commandNotSupported = true;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", EPPT2RoomRCommon.MyFormat("Room option {0} not supported.", eobj.ROOM.ROOM_OPT), LogLevel.Verbose);
                    return false;
                case 7:
                    // Option 7 takes the partition from V1, the preset from V2 and the active flag
                    // from V3.
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    robj.PresetName = eobj.ROOM.ROOM_V2;
                    // An empty active field defaults to Partition_Active_yes. Otherwise
                    // byte.TryParse is used, and a value that fails to parse, such as "abc" or
                    // "300", leaves temp at 0.
                    if (eobj.ROOM.ROOM_V3 == string.Empty)
                    {
                        robj.PartitionActive = (byte)CRPartitionConstants.Partition_Active_yes;
                    }
                    else
                    {
                        byte temp;
                        byte.TryParse(eobj.ROOM.ROOM_V3, out temp);
                        robj.PartitionActive = temp;
                    }
                    break;
                case 9:
                    // Option 9 uses V3 for the preset and V4 for the active flag, leaving V2
                    // unused.
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    robj.PresetName = eobj.ROOM.ROOM_V3;
                    if (eobj.ROOM.ROOM_V4 == string.Empty)
                    {
                        robj.PartitionActive = (byte)CRPartitionConstants.Partition_Active_yes;
                    }
                    else
                    {
                        byte temp;
                        byte.TryParse(eobj.ROOM.ROOM_V4, out temp);
                        robj.PartitionActive = temp;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Builds an unlatch-and-save commit. The location comes from the first Timp device whose
        /// Name equals BXN; if none matches, LocationID is left unchanged and the method still
        /// returns true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CSFBUPDATECmd eobj, ref RmrProtocol_V10.CCommitChangesCmd robj)
        {
            robj.CommitChangeType = (byte)CRoomRSet1Constants.Commit_Changes_Unlatch_Save;
            robj.Message = eobj.SFBUPDATE.SFBUPDATE_MSG;
            foreach (var O in Kernel.TimpDevicePropObjs)
            {
                if (O.Name == eobj.SFBUPDATE.SFBUPDATE_BXN)
                {
                    robj.LocationID = new CLocationID(O.LocationID);
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies only the message into a shutdown and always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CSHUTDOWNCmd eobj, ref RmrProtocol_V10.CSystemShutdown robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.SHUTDOWN.SHUTDOWN_MSG;
            return true;
        }

        /// <summary>
        /// Turns a STACK command into a set-value request. The steps are: resolve the location,
        /// look up the property, then encode the value as bytes according to the property type.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CSTACKCmd eobj, ref RmrProtocol_V10.CSetValue robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.ID = 0;
            robj.LocationID = GetLocationIDForStack(eobj.STACK.STACK_BN, eobj.STACK.STACK_PN);
            // Returns before any other field is set when no location is found for the BN/PN pair.
            if (robj.LocationID == null)
            {
                return false;
            }
            robj.Message = eobj.STACK.STACK_MSG;
            bool addressFound;
            // The first argument is fixed at 142 here, while the VOIPCFG overload passes 143. The
            // property type is derived from the property ID on the next line, so the order
            // matters.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(142, eobj.STACK.STACK_BN, eobj.STACK.STACK_PN,out addressFound);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            // An unknown address is reported at Verbose level and flagged as unsupported rather
            // than treated as an error.
            if (addressFound == false)
            {
                commandNotSupported = true;
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CSTACKCmd)", string.Format("Not implementing STACK {0} {1} on purpose",eobj.STACK.STACK_BN,eobj.STACK.STACK_PN), LogLevel.Verbose);
                return false;
            }

            // Any exception while encoding PV returns false with ValueArray unset.
            // commandNotSupported stays false, so this counts as an ordinary failure.
            try
            {
                byte[] array = E2RCommon.GetValueArrayFromString(eobj.STACK.STACK_PV, robj.PropertyTypeID);

                robj.ValueArrayLength = (uint)array.Length;
                robj.ValueArray = array;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies only the message into a system check and always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CSYSTEMCHECKCmd eobj, ref RmrProtocol_V10.CSystemChecks robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.SYSTEMCHECK.SYSTEMCHECK_MSG;
            return true;
        }

        /// <summary>
        /// Attaches a Kernel object to a system-check result. The object is looked up by the
        /// resolved location and placed in a one-element array chosen by the object ID of the first
        /// ID node. Other object IDs fill no slot, yet the method still copies message and result
        /// and returns true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CSYSTEMCHECKSTATSCmd eobj, ref RmrProtocol_V10.CSystemChecks robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            var AA = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPT, eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPN);
            var locid = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, AA.Item1, AA.Item2, AA.Item3, 0);
            if (locid == null)
            {
                return false;
            }

            // The cast in each branch below throws InvalidCastException if the Kernel object is
            // not of the type the object ID implies.
            var ROBJ = Kernel.GetLocalObject(locid);

            if(locid.IDNode[0].ObjectID == (uint)ConfigServiceObject.Basic_Microphone)
            {
                robj.BasicMicrophone = new CBasicMicrophone[1];
                robj.BasicMicrophone[0] = (CBasicMicrophone)ROBJ;
            }
            else if(locid.IDNode[0].ObjectID == (uint)AudioServiceObject.Microphone)
            {
                robj.Microphone = new CMicrophone[1];
                robj.Microphone[0] = (CMicrophone)ROBJ;
            }
            else if (locid.IDNode[0].ObjectID == (uint)AudioServiceObject.Standard_Microphone)
            {
                robj.StandardMicrophone = new CStandardMicrophone[1];
                robj.StandardMicrophone[0] = (CStandardMicrophone)ROBJ;
            }
            else if(locid.IDNode[0].ObjectID == (uint)TelephoneInterfaceServiceObject.Telco_Receive)
            {
                robj.TelcoReceive = new CTelcoReceive[1];
                robj.TelcoReceive[0] = (CTelcoReceive)ROBJ;
            }


            robj.Message = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_MSG;
            robj.Result = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_SV;
            return true;
        }



        /// <summary>
        /// Copies a firmware update: PV becomes the binary file name, and FT is converted to a
        /// ushort firmware type.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CUPLOADCmd eobj, ref RmrProtocol_V10.CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = eobj.UPLOAD.UPLOAD_PV;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.UPLOAD.UPLOAD_FT);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }

        /// <summary>
        /// The file name is built from the pattern "[{0}]{1}" with the box name and PV, so the box
        /// name comes first in brackets. The get-log, system-file and transfer-file overloads below
        /// use the same pattern.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CUPLOADCmd eobj, ref RmrProtocol_V10.CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(EvveTor.CUPLOADCmd eobj, ref RmrProtocol_V10.CGetLog robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(EvveTor.CUPLOADCmd eobj, ref RmrProtocol_V10.CGetSystemFileCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            return true;
        }

        /// <summary>
        /// Same naming as the other upload overloads. In addition, the file type comes from FT as a
        /// byte, and the direction is fixed to not-to-device.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CUPLOADCmd eobj, ref RmrProtocol_V10.CTransferFile robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.FileType = MyConvert.ToByte(eobj.UPLOAD.UPLOAD_FT);
            robj.ToDevice = false;
            return true;
        }

        /// <summary>
        /// Looks up the box name as a Timp device first and as a Huddle device only when that
        /// fails. If neither matches, robj is left unchanged and the method still returns true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CVERSIONCmd eobj, ref RmrProtocol_V10.CVersionCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            var tdp = E2RCommon.GetTimpDeviceFromEPA(vtable, Kernel, eobj.VERSION.VERSION_BXN);
            if (tdp != null)
            {
                // The Timp DID is cast to uint here, while the Huddle DID below is assigned as it
                // is.
                robj.DeviceID = (uint)tdp.DID;
                robj.DeviceType = MyConvert.ToUInt16(eobj.VERSION.VERSION_DT);
                robj.DeviceTypeNumber = MyConvert.ToByte(eobj.VERSION.VERSION_DTN);
                robj.VersionString = eobj.VERSION.VERSION_PV;
                robj.Message = eobj.VERSION.VERSION_MSG;
            }
            else
            {
                var hdp = E2RCommon.GetHuddleDeviceFromEPA(vtable, Kernel, eobj.VERSION.VERSION_BXN);
                if (hdp != null)
                {
                    robj.DeviceID = hdp.DID;
                    robj.DeviceType = MyConvert.ToUInt16(eobj.VERSION.VERSION_DT);
                    robj.DeviceTypeNumber = MyConvert.ToByte(eobj.VERSION.VERSION_DTN);
                    robj.VersionString = eobj.VERSION.VERSION_PV;
                    robj.Message = eobj.VERSION.VERSION_MSG;
                }
            }
            return true;
        }

        /// <summary>
        /// Converts a VOIP configuration parameter into a set-value request using the fixed values
        /// 143, 0 and 1 together with the parameter number PN.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CVOIPCFGCmd eobj, ref RmrProtocol_V10.CSetValue robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eobj.VOIPCFG.VOIPCFG_BXN, 143, 0, 1, (ushort)eobj.VOIPCFG.VOIPCFG_PN);

            if (robj.LocationID == null)
            {
                return false;
            }

            bool addressFound;
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(143, 1, eobj.VOIPCFG.VOIPCFG_PN, out addressFound);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            // The value array is built and stored before addressFound is checked, so an
            // unsupported result still leaves robj filled. There is no try/catch here, so an
            // encoding exception reaches the caller.
            byte[] array = E2RCommon.GetValueArrayFromString(eobj.VOIPCFG.VOIPCFG_PV, robj.PropertyTypeID);

            robj.ValueArrayLength = (uint)array.Length;
            robj.ValueArray = array;

            if (addressFound == false)
            {
                commandNotSupported = true;
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Same as the SFBUPDATE overload, with the same unlatch-and-save commit type, reading
        /// message and box name from the VOIPUPDATE fields.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CVOIPUPDATECmd eobj, ref RmrProtocol_V10.CCommitChangesCmd robj)
        {
            robj.CommitChangeType = (byte)CRoomRSet1Constants.Commit_Changes_Unlatch_Save;
            robj.Message = eobj.VOIPUPDATE.VOIPUPDATE_MSG;
            foreach (var O in Kernel.TimpDevicePropObjs)
            {
                if (O.Name == eobj.VOIPUPDATE.VOIPUPDATE_BXN)
                {
                    robj.LocationID = new CLocationID(O.LocationID);
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Converts WAIT_DLY to a ushort delay and copies the message. Always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EvveTor.CWAITCmd eobj, ref RmrProtocol_V10.CMacroDelay robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.DelayTime = MyConvert.ToUInt16(eobj.WAIT.WAIT_DLY);
            robj.Message = eobj.WAIT.WAIT_MSG;
            return true;
        }

        /// <summary>
        /// Each GetEPAFor method follows the same pattern: cast the IRCommand with as, copy it into
        /// a new EvveTor command, serialize the payload, and wrap it in a data packet with a fixed
        /// command type and status 1. This one passes "*" as the extra argument to the copy.
        /// </summary>
        private bool GetEPAForAudioPresence(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string message = string.Empty;
                var robj = irobj as CAudioPresenceCmd;
                var eobj = new E.CMETERPRESENTCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, "*");
                eobj.GetEPACommandPayload(ref message);
                CommPacketStructure Comm = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 35,
                    PacketType = (uint)PacketType.Data,
                    PayloadData = message,
                    Status = 1
                };
                // Add is the last step in the try, so a failure anywhere earlier adds nothing.
                // Packets already in the list are kept either way.
                epaPacket.Add(Comm.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForAudioPresence", ex.Message, LogLevel.Heavy);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Builds a BT command from a Bluetooth unpair, using Kernel during the copy.
        /// </summary>
        private bool GetEPAForBluetoothUnpair(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string message = string.Empty;
                var robj = irobj as CBluetoothUnpair;
                var eobj = new E.CBTCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
                eobj.GetEPACommandPayload(ref message);
                CommPacketStructure Comm = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 74,
                    PacketType = (uint)PacketType.Data,
                    PayloadData = message,
                    Status = 1
                };
                epaPacket.Add(Comm.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForBluetoothUnpair", ex.Message, LogLevel.Heavy);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Builds a FILTER command with command type 5. The crossover-filter builder below produces
        /// the same EvveTor command type.
        /// </summary>
        private bool GetEPAForClearFilter(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string message = string.Empty;
                var robj = irobj as CClearFilter;
                var eobj = new E.CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
                eobj.GetEPACommandPayload(ref message);
                CommPacketStructure Comm = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 5,
                    PacketType = (uint)PacketType.Data,
                    PayloadData = message,
                    Status = 1
                };
                epaPacket.Add(Comm.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearFilter", ex.Message, LogLevel.Heavy);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Builds a CLRMATRIX command. The copy here takes no extra argument.
        /// </summary>
        private bool GetEPAForClearMatrix(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string message = string.Empty;
                var robj = irobj as CClearMatrix;
                var eobj = new E.CCLRMATRIXCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
                eobj.GetEPACommandPayload(ref message);
                CommPacketStructure Comm = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 8,
                    PacketType = (uint)PacketType.Data,
                    PayloadData = message,
                    Status = 1
                };
                epaPacket.Add(Comm.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForClearMatrix", ex.Message, LogLevel.Heavy);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Chooses the EvveTor command by commit type: Reboot produces a VOIPUPDATE payload with
        /// command type 39, and Unlatch_Save produces an SFBUPDATE payload with command type 62.
        /// </summary>
        private bool GetEPAForCommitChangesCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string message = string.Empty;
                var robj = irobj as CCommitChangesCmd;
                // If irobj is not a CCommitChangesCmd, robj is null and this line throws. The
                // catch then returns false.
                var commitChangesType = robj.CommitChangeType;
                uint command = 0;
                switch (commitChangesType)
                {
                    case (byte)CRoomRSet1Constants.Commit_Changes_Reboot:
                        var eobj = new E.CVOIPUPDATECmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
                        eobj.GetEPACommandPayload(ref message);
                        command = 39;
                        break;
                    case (byte)CRoomRSet1Constants.Commit_Changes_Unlatch_Save:
                        var sfbUpdateCmd = new E.CSFBUPDATECmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref sfbUpdateCmd, Kernel);
                        sfbUpdateCmd.GetEPACommandPayload(ref message);
                        command = 62;
                        break;
                    // Any other commit type leaves the message empty and the command at 0, yet a
                    // packet is still built and appended.
                    default:
                        break;
                }
                CommPacketStructure Comm = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = command,
                    PacketType = (uint)PacketType.Data,
                    PayloadData = message,
                    Status = 1
                };
                epaPacket.Add(Comm.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForConnect", ex.Message, LogLevel.Heavy);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Builds the BOX command field by field instead of through CopyRoomRCmdToEPACmd. It uses
        /// the device name and its length, fixed BN 24, PN 8, and the value "1" with its length.
        /// </summary>
        private bool GetEPAForCommunicationTestCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                // A direct cast is used, so a wrong command type throws InvalidCastException, and
                // the catch below turns that into false. A null Name fails on the length read and
                // ends the same way.
                CCommunicationTestCmd robj = (CCommunicationTestCmd)irobj;
                E.CBOXCmd eobj = new E.CBOXCmd();
                eobj.BOX.BOX_BXN = robj.Name;
                eobj.BOX.BOX_BXNL = eobj.BOX.BOX_BXN.Length;
                eobj.BOX.BOX_BN = 24;
                eobj.BOX.BOX_PN = 8;
                eobj.BOX.BOX_PV = "1";
                eobj.BOX.BOX_PVL = eobj.BOX.BOX_PV.Length;
                string message = string.Empty;
                eobj.GetEPACommandPayload(ref message);
                CommPacketStructure Comm = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 12,
                    PacketType = (uint)PacketType.Data,
                    PayloadData = message,
                    Status = 1
                };
                epaPacket.Add(Comm.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCommunicationTestCmd", ex.Message, LogLevel.Heavy);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Builds an AUTH command from a connect request. It is the only builder here that sends an
        /// Authentication packet instead of a Data packet.
        /// </summary>
        private bool GetEPAForConnect(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string message = string.Empty;
                var robj = irobj as CConnect;
                var eobj = new E.CAUTHCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj);
                eobj.GetEPACommandPayload(ref message);
                CommPacketStructure Comm = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 43,
                    PacketType = (uint)PacketType.Authentication,
                    PayloadData = message,
                    Status = 1
                };
                epaPacket.Add(Comm.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForConnect", ex.Message, LogLevel.Heavy);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Uses the same FILTER command and command type 5 as the clear-filter builder; only the
        /// source IRCommand type differs.
        /// </summary>
        private bool GetEPAForCrossoverFilterCmd(IRCommand irobj, ref List<byte[]> epaPacket)
        {
            bool retVal = true;
            try
            {
                string message = string.Empty;
                var robj = irobj as CCrossoverFilterCmd;
                var eobj = new E.CFILTERCmd();
                E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
                eobj.GetEPACommandPayload(ref message);
                CommPacketStructure Comm = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 5,
                    PacketType = (uint)PacketType.Data,
                    PayloadData = message,
                    Status = 1
                };
                epaPacket.Add(Comm.GetDataStream());
            }
            catch (Exception ex)
            {
                E2RCommon.ThrowNotImplementedException("GetEPAForCrossoverFilterCmd", ex.Message, LogLevel.Heavy);
                retVal = false;
            }
            return retVal;
        }
    }
}

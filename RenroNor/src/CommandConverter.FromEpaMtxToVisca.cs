/*
 * Converts parsed text-protocol commands (matrix crosspoints, ramps, stack values, room and
 * partition options, RF scans, uploads, versions, system checks and camera control) into RoomR
 * protocol objects passed by ref. Each overload copies fields from eobj into robj and resolves
 * group names, endpoint numbering and box names into RoomR location IDs through E2RCommon,
 * EPPT2RoomRCommon, the Kernel's device lists and local objects, and the vtable. The bool result
 * tells whether robj is filled well enough to use. In most overloads, commandNotSupported
 * separates a deliberately rejected command from one that failed to resolve. Some overloads also
 * write back into eobj: resolved group numbering in the matrix and ramp paths, and the device name
 * in the stack path.
 */
using System;
using System.Linq;
using Slf;
using RmrProtocol_V10;
using Crosspoint = RmrProtocol_V10.CCrosspoint;
using RmrPrV = RmrProtocol_V10;
using EEPCmd = DaldaVan.CEPCmd;
using EMTXCmd = DaldaVan.CMTXCmd;
using EPLNCmd = DaldaVan.CPLNCmd;
using ERAMPCmd = DaldaVan.CRAMPCmd;
using ERESETCmd = DaldaVan.CRESETCmd;
using ERFSCANCmd = DaldaVan.CRFSCANCmd;
using ERFSCANLEVELCmd = DaldaVan.CRFSCANLEVELCmd;
using EROOMCmd = DaldaVan.CROOMCmd;
using ESFBUPDATECmd = DaldaVan.CSFBUPDATECmd;
using ESHUTDOWNCmd = DaldaVan.CSHUTDOWNCmd;
using ESTACKCmd = DaldaVan.CSTACKCmd;
using ESYSTEMCHECKCmd = DaldaVan.CSYSTEMCHECKCmd;
using ESYSTEMCHECKSTATSCmd = DaldaVan.CSYSTEMCHECKSTATSCmd;
using EUPLOADCmd = DaldaVan.CUPLOADCmd;
using EVERSIONCmd = DaldaVan.CVERSIONCmd;
using EVISCACmd = DaldaVan.CVISCACMDCmd;

namespace RenroNor
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Builds either an output-reference crosspoint or a normal crosspoint. Group names in
        /// MTX_IG and MTX_OG are resolved first, and the results overwrite eobj's EPTI/EPNI and
        /// EPTO/EPNO, so the numbers decoded afterwards come from the group lookup. If the decoded
        /// output's Item2 is 16, the output-reference shape is filled. Otherwise the crosspoint's
        /// channels, mute and attenuation are filled. The method returns true on every path and
        /// never sets commandNotSupported.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EMTXCmd eobj, ref RmrPrV.CMatrixCmd robj, RmrPrV.CVTable vtable, 
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            decimal groupNumber;

            groupNumber = 0;
            bool inputIsGroup = false;
            bool outputIsGroup = false;
            bool inIsLocal = false;
            bool outIsLocal = false;
            RmrProtocol_V10.CLocationID inputLocationID = null;
            RmrProtocol_V10.CLocationID outputLocationID = null;
            // An empty input group name keeps the numeric EPTI/EPNI that came with the command.
            // Besides the type and number, the lookup sets inputIsGroup, inIsLocal and
            // inputLocationID, which steer the group-name copy and the local-object path further
            // down.
            if (eobj.MTX.MTX_IG != string.Empty)
            {
                eobj.MTX.MTX_EPTI = (decimal)E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.MTX.MTX_IG, ref groupNumber, out inputIsGroup,ref inIsLocal,ref inputLocationID);
                eobj.MTX.MTX_EPNI = groupNumber;
            }
            if (eobj.MTX.MTX_OG != string.Empty)
            {
                // groupNumber is shared with the input lookup, so it is reset here; without the
                // reset, an output lookup that does not write the number would inherit the input's
                // group number.
                groupNumber = 0;
                eobj.MTX.MTX_EPTO = (decimal)E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.MTX.MTX_OG, ref groupNumber,out outputIsGroup, ref outIsLocal, ref outputLocationID);
                eobj.MTX.MTX_EPNO = groupNumber;
            }
            // Each endpoint becomes a three-part tuple. Item1, Item2 and Item3 feed the location
            // and channel lookups below. Item2 and Item3 are also tested against zero to decide
            // whether a side is present.
            var inputEPAData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTI, eobj.MTX.MTX_EPNI);
            var outputEPAData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTO, eobj.MTX.MTX_EPNO);
            // Passes both decoded endpoints with level L1_DEBUG to the shared reporting helper,
            // for tracing only.
            E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, 
                $"Input = {inputEPAData}. Output = {outputEPAData}" , Slf.LogLevel.L1_DEBUG);
            if (outputEPAData.Item2 == 16) // Output reference crosspoint
            {
                robj.MatrixCmdType = (byte)RmrPrV.MatrixCmdTypeValues.OutputRef;
                // The output-reference crosspoint type is fixed to Optical on this path, whatever
                // the input is.
                robj.OutputRefCpt.OutputRefCrosspointType = (ushort)RmrPrV.OutputRefCrosspointTypeValues.Optical;
                // A local output reuses the location ID returned by the group lookup. Otherwise
                // the location is derived from the decoded output triple, with isGroup false and
                // zero trailing arguments.
                robj.OutputRefCpt.OutputRefPropsLocID = (outIsLocal == true ? outputLocationID : E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, outputEPAData.Item1, outputEPAData.Item2, outputEPAData.Item3, decimal.Zero, (ushort)0));
                robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA((decimal)inputEPAData.Item2));
                // For a local input, the ModelID of the Kernel's local object is preferred. When
                // GetLocalObject returns null, the logical channel is looked up from the EPA data
                // instead. The cast assumes the local object is an IRChannel.
                if (inIsLocal)
                {
                    var t = Kernel.GetLocalObject(inputLocationID);
                    robj.OutputRefCpt.InputChannelID = (t != null ? ((IRChannel)t).ModelID : 
                                                        (E2RCommon.GetRoomrLogicalChannelFromEPA( inputEPAData.Item1, (uint)robj.OutputRefCpt.InputRoutableType, 
                                                                                                  MyConvert.ToUInt32(inputEPAData.Item3), Kernel, vtable)));
                }
                else
                {
                    robj.OutputRefCpt.InputChannelID = (E2RCommon.GetRoomrLogicalChannelFromEPA( inputEPAData.Item1, (uint)robj.OutputRefCpt.InputRoutableType, 
                                                                                                 MyConvert.ToUInt32(inputEPAData.Item3), Kernel, vtable));
                }
                // MTX_CPE goes through byte to boolean to set Route, so it must hold a numeric
                // string on this path.
                robj.OutputRefCpt.Route = MyConvert.ToBoolean(MyConvert.ToByte(eobj.MTX.MTX_CPE));
            }
            else
            {
                // A zero Item2 or zero Item3 means the input side is not given, and the
                // crosspoint's input fields keep whatever robj already held. The output side at
                // the next check follows the same rule.
                if (inputEPAData.Item2 != (byte)0 && inputEPAData.Item3 != (ushort)0)
                {
                    robj.Crosspoint.InputRoutableType = E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA((decimal)inputEPAData.Item2));
                    if (inIsLocal)
                    {
                        IRChannel t = (IRChannel)Kernel.GetLocalObject(inputLocationID);
                        robj.Crosspoint.InputChannelID = (t != null ? t.ModelID : 
                                                                E2RCommon.GetRoomrLogicalChannelFromEPA( inputEPAData.Item1, (uint)robj.Crosspoint.InputRoutableType, 
                                                                                                         MyConvert.ToUInt32(inputEPAData.Item3), Kernel, vtable));
                    }
                    else
                    {
                        robj.Crosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA( inputEPAData.Item1, (uint)robj.Crosspoint.InputRoutableType, 
                                                                                                  MyConvert.ToUInt32(inputEPAData.Item3), Kernel, vtable);
                    }
                }
                if (outputEPAData.Item2 != (byte)0 && outputEPAData.Item3 != (ushort)0)
                {
                    // Unlike the input conversion, the output conversion passes an extra true
                    // argument, so the same channel type can map to a different routable type on
                    // the output side.
                    robj.Crosspoint.OutputRoutableType = E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA((decimal)outputEPAData.Item2), true);
                    if (outIsLocal)
                    {
                        var t = Kernel.GetLocalObject(outputLocationID);
                        robj.Crosspoint.OutputChannelID = (t != null ? ((IRChannel)t).ModelID : 
                                                                E2RCommon.GetRoomrLogicalChannelFromEPA( outputEPAData.Item1, (uint)robj.Crosspoint.OutputRoutableType, 
                                                                                                         MyConvert.ToUInt32(outputEPAData.Item3), Kernel, vtable));
                    }
                    else
                    {
                        robj.Crosspoint.OutputChannelID = (E2RCommon.GetRoomrLogicalChannelFromEPA( outputEPAData.Item1, (uint)robj.Crosspoint.OutputRoutableType, 
                                                                                                    MyConvert.ToUInt32(outputEPAData.Item3), Kernel, vtable));
                    }
                }
                E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name,
                    string.Format("Input channel ID = {0}", robj.Crosspoint.InputChannelID), Slf.LogLevel.L1_DEBUG);
                E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name,
                    string.Format("Output channel ID = {0}", robj.Crosspoint.OutputChannelID), Slf.LogLevel.L1_DEBUG);
                // "." in MTX_CPE means no mute value was sent, so UseMute becomes false; any other
                // text sets UseMute. The mute byte is inverted: CPE "1" gives Mute 0 (live), and
                // CPE "0" gives Mute 1.
                robj.UseMute = !(string.Compare(eobj.MTX.MTX_CPE, ".") == 0);
                /* In RoomR, the mute state is 0 for live and 1 for muted. */
                robj.Crosspoint.Mute = (byte)(MyConvert.ToByte(eobj.MTX.MTX_CPE) == 0 ? 1 : 0);
                /* Sometimes, we don't get an attenuation type from EPPT, because it doesn't exit. 
                 * We won't try to guess that type, since it doesn't affect how attenuation is handled in 
                 * RoomR anyway at the moment */
                robj.Crosspoint.CrosspointType = GetCrosspointType(MyConvert.ToUInt16(eobj.MTX.MTX_CPAT));
                // "." in MTX_CPAV turns attenuation off and leaves Attenuation untouched. Any
                // other text is parsed as a decimal, for example "-6.5" becomes -6.5, and
                // UseAttenuation is not changed in that branch.
                if (string.Compare(eobj.MTX.MTX_CPAV, ".") == 0)
                {
                    robj.UseAttenuation = false;
                }
                else
                {
                    robj.Crosspoint.Attenuation = MyConvert.ToDecimal(eobj.MTX.MTX_CPAV);
                }
            }
            // Message and group names are copied for both crosspoint shapes. A name is forwarded
            // only when its lookup reported a group, so a name that resolved to a single endpoint
            // is not sent as a group.
            robj.Message = eobj.MTX.MTX_MSG;
            if (inputIsGroup)
            {
                robj.InputGroupName = eobj.MTX.MTX_IG;
            }
            if (outputIsGroup)
            {
                robj.OutputGroupName = eobj.MTX.MTX_OG;
            }
            return true;
        }

        /// <summary>
        /// Builds a stack-changed event. Whitespace or empty PLN_PV means CLEAR. Otherwise the
        /// event is ADD, with the device type taken from the second comma-separated field. The
        /// location is then looked up from box name PLN_BXN. The result is false if either stage
        /// threw, and commandNotSupported is never set.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EPLNCmd eobj, ref RmrPrV.CStackChanged robj, RmrPrV.CVTable vtable, 
                                          out bool commandNotSupported)
        {
            bool ok = true;
            commandNotSupported = false;
            robj.Message = eobj.PLN.PLN_PV;

            if (string.IsNullOrWhiteSpace(eobj.PLN.PLN_PV))
            {
                robj.StackChangedEvent = (byte)RmrPrV.ST_StackChangedEventValues.CLEAR;
            }
            else
            {
                try
                {
                    robj.StackChangedEvent = (byte)RmrPrV.ST_StackChangedEventValues.ADD;
                    // For example, PV "A,B,C" passes "B" to GetRoomRObjectEnumFromEPA. A single
                    // field such as "A" leaves DeviceType unchanged while the event stays ADD.
                    var scValues = eobj.PLN.PLN_PV.Split(',');
                    if (scValues.Length >= 2)
                    {
                        robj.DeviceType = E2RCommon.GetRoomRObjectEnumFromEPA(scValues[1]);
                    }
                }
                catch (Exception e)
                {
                    // A parsing exception is reported at L5_ERROR, and ok becomes false, so the
                    // device lookup below is skipped.
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CPLNCmd",
                      "string array processing threw exception: " + e.Message + ". string was " +
                      eobj.PLN.PLN_PV, Slf.LogLevel.L5_ERROR);
                    ok = false;
                }
            }
            if (ok)
            {
                try
                {
                    // Both lookups always run. If both find a device, the huddle device's location
                    // overwrites the Timp one. If neither finds one, LocationID keeps its prior
                    // value and the result is still true.
                    CTimpDeviceProps tmpTimpDev = E2RCommon.GetTimpDeviceFromEPA(vtable,Kernel,eobj.PLN.PLN_BXN);
                    CHuddleDeviceProps tmpHuddleDev = E2RCommon.GetHuddleDeviceFromEPA(vtable, Kernel, eobj.PLN.PLN_BXN);
                    if (tmpTimpDev != null)
                    {
                        robj.LocationID = new CLocationID(tmpTimpDev.LocationID);
                    }
                    if (tmpHuddleDev != null)
                    {
                        robj.LocationID = new CLocationID(tmpHuddleDev.LocationID);
                    }
                }
                catch(Exception e)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CPLNCmd",
                      "get device threw exception: " + e.Message + ". string was " +
                      eobj.PLN.PLN_BXN, Slf.LogLevel.L5_ERROR);
                    ok = false;
                }

            }
            return ok;
        }

        /// <summary>
        /// Builds a ramp command. The group lookup runs when a group name is given, or when both
        /// endpoint numbers are zero. The location comes either from that lookup, for local
        /// targets, or from the decoded endpoint. The command fails only when neither a location
        /// nor a group name is available.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(ERAMPCmd eobj, ref RmrPrV.CRamp robj, RmrPrV.CVTable vtable, 
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool inputIsGroup = false;
            bool IsLocal = false;
            RmrProtocol_V10.CLocationID loc = null;
            if(eobj.RAMP.RAMP_GN != string.Empty || (eobj.RAMP.RAMP_EPT == 0 && eobj.RAMP.RAMP_EPN == 0))
            {
                decimal groupNumber=0;
                eobj.RAMP.RAMP_EPT = (decimal)E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable,
                    eobj.RAMP.RAMP_GN, ref groupNumber , out inputIsGroup,ref IsLocal,ref loc);
                eobj.RAMP.RAMP_EPN = groupNumber;
                // A zero type after the lookup means the name did not resolve. This is reported at
                // warning level, and the method continues with EPT and EPN as the lookup left
                // them.
                if (eobj.RAMP.RAMP_EPT == decimal.Zero)
                {
                    E2RCommon.ThrowNotImplementedException(
                        "CopyEPACmdToRoomRCmd(ep.CEPCmd)", 
                        string.Format("Group name {0} not found.", eobj.RAMP.RAMP_GN),
                        Slf.LogLevel.L2_WARN);
                }
            }
            // IsLocal stays false unless the lookup ran and set it. For non-local targets,
            // inputIsGroup is passed on so that a group address resolves as a group. A null tuple
            // leaves LocationID unset.
            if(!IsLocal)
            {
                var epAData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RAMP.RAMP_EPT, eobj.RAMP.RAMP_EPN);
                if(epAData != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, inputIsGroup, epAData.Item1, epAData.Item2, epAData.Item3, decimal.Zero, (ushort)0);
                }
            }
            else
            {
                robj.LocationID = loc;
            }
            robj.GroupName = eobj.RAMP.RAMP_GN;
            
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                // This will fail in RoomR, and the RoomR error will be correct ("device unknown")
                return false;
            }
            // A group-only ramp gets an empty CLocationID so that robj never leaves with a null
            // location.
            if (robj.LocationID == null)
            {
                robj.LocationID = new CLocationID();
            }

            // The target gain is converted from the PVG text, while the ramp rate is copied
            // unchanged.
            robj.TargetGain = MyConvert.ToDecimal(eobj.RAMP.RAMP_PVG);
            robj.RampRate = eobj.RAMP.RAMP_PVR;
            // The group name has already served the null check above, so a name that is not a
            // group still keeps the method from returning false. It is cleared here so that only
            // real groups are sent.
            if (!inputIsGroup)
            {
                robj.GroupName = string.Empty;
            }
            return true;
        }
        /// <summary>
        /// Copies the box name and message into a system reset; this always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(ERESETCmd eobj, ref RmrProtocol_V10.CSystemReset robj, 
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.RESET.RESET_BXN;
            robj.Message = eobj.RESET.RESET_MSG;
            return true;
        }
        /// <summary>
        /// Enable is 1 only when TOV is greater than one: TOV 2 gives 1, while TOV 1 or 0 gives 0.
        /// The method succeeds only if the endpoint resolves to a RoomR location.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(ERFSCANCmd eobj, ref RmrPrV.CRFScanCmd robj, RmrPrV.CVTable vtable, 
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = (byte)(eobj.RFSCAN.RFSCAN_TOV > decimal.One ? 1 : 0);
            robj.Message = eobj.RFSCAN.RFSCAN_MSG;
            var epAData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RFSCAN.RFSCAN_EPT, eobj.RFSCAN.RFSCAN_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false,
                epAData.Item1, epAData.Item2, epAData.Item3, decimal.Zero, (ushort)0);
            return (robj.LocationID != null);
        }
        /// <summary>
        /// Uses the same enable and location rules as the RF scan overload, but returns true even
        /// when LocationID is null.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(ERFSCANLEVELCmd eobj, ref RmrProtocol_V10.CRFScanCmd robj, 
                                          RmrPrV.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = (byte)(eobj.RFSCANLEVEL.RFSCANLEVEL_TOV > decimal.One ? 1 : 0);
            robj.Message = eobj.RFSCANLEVEL.RFSCANLEVEL_MSG;
            var epAData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RFSCANLEVEL.RFSCANLEVEL_EPT, eobj.RFSCANLEVEL.RFSCANLEVEL_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false,
                epAData.Item1, epAData.Item2, epAData.Item3, decimal.Zero, (ushort)0);

            // PV is split on commas and spaces, and each token is read in base 16 and narrowed to
            // a byte. For example, "1A,0F 20" fills 26, 15 and 32. At most SignalStrength.Length
            // tokens are used; extra tokens are ignored, and with fewer tokens the remaining slots
            // are left untouched.
            var commaSplit = eobj.RFSCANLEVEL.RFSCANLEVEL_PV.Split(new char[] { ',',' ' });
            int endMax = Math.Min(commaSplit.Length, robj.SignalStrength.Length);
            for(int i=0;i<endMax;i++)
            {
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CRFSCANLEVELCmd eobj, ref CRFScanCmd robj)",
                        string.Format("Trying to convert level #{0}, {1}",i,commaSplit[i]), Slf.LogLevel.L1_DEBUG);
                robj.SignalStrength[i] = MyConvert.ToByte(MyConvert.ToUInt32(commaSplit[i],16));
            }
            return true;
        }
        /// <summary>
        /// Option 1 treats ROOM_V1 as a GPIO override flag, which is set only when V1 is non-empty.
        /// Any other option copies V1 into DividerState as text. This always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EROOMCmd eobj, ref RmrPrV.CDividerStateChange robj, 
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);
            if (eobj.ROOM.ROOM_OPT == 1)
            {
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
        /// Maps a room option to a partition or preset change. The listed options are rejected as
        /// unsupported. Options 7 and 9 fill partition, preset and active flag from different value
        /// slots. Options not listed, such as 1 or 2, fall through with only Message and RoomID set
        /// and still return true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EROOMCmd eobj, ref RmrPrV.CPartitionPresetChange robj, 
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);
            switch(MyConvert.ToUInt16(eobj.ROOM.ROOM_OPT))
            {
                case 3:
                case 4:
                case 5:
                case 6:
                case 8:
                case 10:
                    commandNotSupported = true;
                    E2RCommon.ThrowNotImplementedException(
                        "CopyEPACmdToRoomRCmd",
                        EPPT2RoomRCommon.MyFormat("Room option {0} not supported.", eobj.ROOM.ROOM_OPT),
                        Slf.LogLevel.L1_DEBUG);
                    return false;
                case 7: // room-preset-activate name,mic/line (0|1)
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    robj.PresetName = eobj.ROOM.ROOM_V2;
                    // A missing active flag defaults to 1. byte.TryParse gives 0 on failure, so
                    // "1" gives 1, while "abc" or "300" give 0. Option 9 follows the same rule
                    // with ROOM_V4.
                    if (eobj.ROOM.ROOM_V3 == string.Empty)
                    {
                        robj.PartitionActive = 1;
                    }
                    else
                    {
                        byte ptmp;
                        byte.TryParse(eobj.ROOM.ROOM_V3, out ptmp);
                        robj.PartitionActive = ptmp;
                    }
                    break;
                case 9:  // room-partition name,1,preset name
                    robj.PartitionName = eobj.ROOM.ROOM_V1;
                    // Option 9 carries its preset name in V3, not V2 as option 7 does.
                    robj.PresetName = eobj.ROOM.ROOM_V3;
                    if (eobj.ROOM.ROOM_V4 == string.Empty)
                    {
                        robj.PartitionActive = 1;
                    }
                    else
                    {
                        byte ptmp;
                        byte.TryParse(eobj.ROOM.ROOM_V4, out ptmp);
                        robj.PartitionActive = ptmp;
                    }
                    break;
            }
            return true;
        }
        /// <summary>
        /// Marks the commit as a software update. The location comes from the first Timp device
        /// whose Name equals SFBUPDATE_BXN. With no match, LocationID keeps its prior value, and
        /// the method still returns true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(ESFBUPDATECmd eobj, ref RmrPrV.CCommitChangesCmd robj)
        {
            robj.CommitChangeType = (byte)RmrPrV.ST_CommitChangesTypeValues.SOFTWARE_UPDATE;
            robj.Message = eobj.SFBUPDATE.SFBUPDATE_MSG;
            foreach(var item in Kernel.TimpDevicePropObjs)
            {
                if(item.Name == eobj.SFBUPDATE.SFBUPDATE_BXN)
                {
                    robj.LocationID = new RmrProtocol_V10.CLocationID(item.LocationID);
                    break;
                }
            }
            return true;
        }
        private bool CopyEPACmdToRoomRCmd(ESHUTDOWNCmd eobj, ref RmrPrV.CSystemShutdown robj,
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.SHUTDOWN.SHUTDOWN_MSG;
            return true;
        }
        /// <summary>
        /// Builds a set request for a stack property. A null location from STACK_BN/STACK_PN fails
        /// at once. The property ID is looked up with the fixed 147m, and its type ID is taken
        /// before the support check. A false checkStuff marks the property as deliberately
        /// unsupported.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(ESTACKCmd eobj, ref RmrPrV.CSetValue robj,
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.ID = 0;  // == set request.
            robj.LocationID = GetLocationIDForStack(eobj.STACK.STACK_BN, eobj.STACK.STACK_PN);
            if(robj.LocationID == null)
            {
                return false;
            }
            robj.Message = eobj.STACK.STACK_MSG;
            bool checkStuff;
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(147m,
                                     eobj.STACK.STACK_BN, eobj.STACK.STACK_PN, out checkStuff);
            robj.PropertyTypeID = (byte)E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            if (checkStuff == false)
            {
                commandNotSupported = true;
                E2RCommon.ThrowNotImplementedException(
                    "CopyEPACmdToRoomRCmd(ep.CSTACKCmd)",
                    string.Format("Not implementing STACK {0} {1} on purpose",eobj.STACK.STACK_BN,eobj.STACK.STACK_PN),
                    Slf.LogLevel.L1_DEBUG);
                return false;
            }
            try
            {
                // Property 303 carries a numeric device ID in STACK_PV. It is replaced in eobj
                // itself by the device name before encoding.
                if(robj.PropertyID == 303)
                {
                    eobj.STACK.STACK_PV = GetDeviceNameFromDID(MyConvert.ToInt32(eobj.STACK.STACK_PV));
                }
                // The value text is encoded to bytes according to the property type. Any exception
                // from the ID parse, the name lookup or the encoding makes the method return
                // false, with commandNotSupported left false.
                byte[] arr = E2RCommon.GetValueArrayFromString(eobj.STACK.STACK_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)arr.Length;
                robj.ValueArray = arr;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ID 0 maps to "0". When any Timp devices exist, only they are searched, by DID. The
        /// huddle and Dialog360 lists are consulted only when there are no Timp devices, and then
        /// their first entry's name is returned whatever v is. An unmatched ID or an empty name
        /// yields "0". For example, v 5 with Timp devices but no DID 5 returns "0".
        /// </summary>
        private string GetDeviceNameFromDID(int v)
        {
            string devName = string.Empty;
            if (v == 0)
            {
                devName = "0";
            }
            else if (Kernel.TimpDevicePropObjs.Length > 0)
            {
                foreach(var item in Kernel.TimpDevicePropObjs)
                {
                    if(item.DID == v)
                    {
                        devName = item.Name;
                        break;
                    }
                }
            }
            else if (Kernel.HuddleDeviceProps.Length > 0)
            {
                devName = Kernel.HuddleDeviceProps[0].Name;
            }
            else if (Kernel.Dialog360DeviceProps.Length > 0)
            {
                devName = Kernel.Dialog360DeviceProps[0].Name;
            }
            
           
            if(String.IsNullOrEmpty(devName))
            {
                devName = "0";
            }
            return devName;
        }

        /// <summary>
        /// A plain system check carries only the message and always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(ESYSTEMCHECKCmd eobj, ref RmrProtocol_V10.CSystemChecks robj,
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.SYSTEMCHECK.SYSTEMCHECK_MSG;
            return true;
        }
        /// <summary>
        /// Resolves the endpoint to a RoomR location and fails if there is none. The first IDNode's
        /// ObjectID picks the array that receives the Kernel's local object: 1045 BasicMicrophone,
        /// 1004 Microphone, 1124 StandardMicrophone, 1006 TelcoReceive. Other IDs fill no array but
        /// still return true with the message and result.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(ESYSTEMCHECKSTATSCmd eobj, ref RmrProtocol_V10.CSystemChecks robj,
                                          RmrPrV.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            var epAData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPT, eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_EPN);
            var roomrLocID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epAData.Item1, epAData.Item2, epAData.Item3, decimal.Zero,
                                                     (ushort)0);
            if (roomrLocID == null)
            {
                return false;
            }
            // Each branch casts this object to its own class, so the Kernel object must match the
            // class its ObjectID selects.
            var mic = Kernel.GetLocalObject(roomrLocID);
            if (roomrLocID.IDNode[0].ObjectID == 1045)
            {
                robj.BasicMicrophone = new CBasicMicrophone[1];
                robj.BasicMicrophone[0] = (CBasicMicrophone)mic;
            }
            else if (roomrLocID.IDNode[0].ObjectID == 1004)
            {
                robj.Microphone = new CMicrophone[1];
                robj.Microphone[0] = (CMicrophone)mic;
            }
            else if (roomrLocID.IDNode[0].ObjectID == 1124)
            {
                robj.StandardMicrophone = new CStandardMicrophone[1];
                robj.StandardMicrophone[0] = (CStandardMicrophone)mic;
            }
            else if (roomrLocID.IDNode[0].ObjectID == 1006)
            {
                robj.TelcoReceive = new CTelcoReceive[1];
                robj.TelcoReceive[0] = (CTelcoReceive)mic;
            }
            robj.Message = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_MSG;
            robj.Result = eobj.SYSTEMCHECKSTATS.SYSTEMCHECKSTATS_SV;

            return true;
        }
        /// <summary>
        /// Maps an upload to a firmware update: the file name comes from UPLOAD_PV and the firmware
        /// type from UPLOAD_FT.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EUPLOADCmd eobj, ref RmrPrV.CFirmwareUpdate robj, 
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = eobj.UPLOAD.UPLOAD_PV;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.UPLOAD.UPLOAD_FT);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(EUPLOADCmd eobj, ref RmrPrV.CGetLiveValues robj,
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            // The file name is the box name in brackets followed by PV; for example, BXN "box1"
            // with PV "live.dat" gives "[box1]live.dat". The log, system-file and transfer
            // overloads below build it the same way.
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }
        private bool CopyEPACmdToRoomRCmd(EUPLOADCmd eobj, ref RmrPrV.CGetLog robj,
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            return true;
        }
        private bool CopyEPACmdToRoomRCmd(EUPLOADCmd eobj, ref RmrPrV.CGetSystemFileCmd robj,
                                          out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = EPPT2RoomRCommon.MyFormat("[{0}]{1}", eobj.UPLOAD.UPLOAD_BXN, eobj.UPLOAD.UPLOAD_PV);
            robj.Message = eobj.UPLOAD.UPLOAD_MSG;
            robj.Name = eobj.UPLOAD.UPLOAD_BXN;
            return true;
        }
        /// <summary>
        /// Alone among the upload mappings, this one also sets the file type from UPLOAD_FT and
        /// fixes ToDevice to false.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EUPLOADCmd eobj, ref RmrPrV.CTransferFile robj,
                                          out bool commandNotSupported)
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
        /// The device is looked up as a Timp device first and only then as a huddle device. If
        /// neither is found, robj stays unfilled and the method still returns true. The Timp DID is
        /// cast to uint, while the huddle DID is assigned directly.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EVERSIONCmd eobj, ref RmrPrV.CVersionCmd robj,
                                          RmrPrV.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            var timpDev = E2RCommon.GetTimpDeviceFromEPA(vtable,Kernel,eobj.VERSION.VERSION_BXN);
            if (timpDev!=null)
            {
                robj.DeviceID = (uint)timpDev.DID;
                /* Note: RoomR doesn't support DeviceType of other than Input,output.
                * Let's migrate the data over anyway, in case one day... */
                robj.DeviceType = MyConvert.ToUInt16(eobj.VERSION.VERSION_DT);
                robj.DeviceTypeNumber = MyConvert.ToByte(eobj.VERSION.VERSION_DTN);
                robj.VersionString = eobj.VERSION.VERSION_PV;
                robj.Message = eobj.VERSION.VERSION_MSG;
            }
            else
            {
                var huddleorD360 = E2RCommon.GetHuddleDeviceFromEPA(vtable, Kernel, eobj.VERSION.VERSION_BXN);
                if(huddleorD360 != null)
                {
                    robj.DeviceID = huddleorD360.DID;
                    robj.DeviceType = MyConvert.ToUInt16(eobj.VERSION.VERSION_DT);
                    robj.DeviceTypeNumber = MyConvert.ToByte(eobj.VERSION.VERSION_DTN);
                    robj.VersionString = eobj.VERSION.VERSION_PV;
                    robj.Message = eobj.VERSION.VERSION_MSG;
                }
            }
            return true;
        }
        /// <summary>
        /// Accepts only "raw", "run" and "clear", in any letter case; other words set
        /// commandNotSupported. The box must be a Timp device with camera properties, and its
        /// camera location is used. "raw" matches V1 against known command strings, "run" takes a
        /// decimal preset number and "clear" sets the clear control.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EVISCACmd eobj, ref RmrPrV.CManualCameraCmd robj, 
                                          RmrPrV.CVTable vtable, out bool commandNotSupported)
        {
            bool ok = true;
            commandNotSupported = false;
            string cmd = eobj.VISCACMD.VISCACMD_CMD.ToLower();
            if (cmd != "raw" && cmd != "run" && cmd != "clear")
            {
                commandNotSupported = true;
                return false;
            }
            CTimpDeviceProps camera;
            camera = E2RCommon.GetTimpDeviceFromEPA(vtable, Kernel, eobj.VISCACMD.VISCACMD_BXN);
            if (camera == null || camera.CameraProps == null)
            {
                return false;
            }
            robj.LocationID = new CLocationID(camera.CameraProps.LocationID);
            robj.Message = eobj.VISCACMD.VISCACMD_MSG;
            if (eobj.VISCACMD.VISCACMD_CMD.ToLower() == "raw")
            {
                // this is a bit weak, but the camera field catches all commands IF it's the exact same string
                foreach(var cmdPair in E2RCommon._CammaraCommands)
                {
                    if(eobj.VISCACMD.VISCACMD_V1.Contains(cmdPair.Value))
                    {
                        robj.CameraControlEnum = (byte)cmdPair.Key;
                        break;
                    }
                    else if (eobj.VISCACMD.VISCACMD_V1.Contains("\\x01\\x04\\x3F\\x02"))
                    {
                        robj.CameraControlEnum = (byte)ECameraCommand.ADM_CameraPresetSave;
                        break;
                    }
                    else if (eobj.VISCACMD.VISCACMD_V1.Contains("\\x01\\x04\\x3F\\x01"))
                    {
                        robj.CameraControlEnum = (byte)ECameraCommand.ADM_CameraPresetRun;
                        break;
                    }
                }
                // After a restore match, the control value is replaced by 4 and the preset number
                // set to 1, as the existing comment says.
                if (robj.CameraControlEnum == (byte)ECameraCommand.ADM_CameraPresetRestore)
                {
                    // resetting to preset 1
                    robj.CameraControlEnum = 4;
                    robj.Number = 1;
                }
                else if(robj.CameraControlEnum == (byte)ECameraCommand.ADM_CameraPresetRun
                        || robj.CameraControlEnum == (byte)ECameraCommand.ADM_CameraPresetSave)
                {
                    // V1 is split on the literal text "\x", and the second-to-last token is read
                    // as hex. For example, "\xAA\xBB\xCC" yields the tokens AA, BB and CC, so
                    // Number becomes 187. Fewer than two tokens fail, and a non-hex token makes
                    // Convert.ToByte throw FormatException out of this method.
                    var split = eobj.VISCACMD.VISCACMD_V1.Split(new string[] { "\\x" }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length < 2)
                    {
                        return false;
                    }
                    robj.Number = Convert.ToByte(split[split.Length-2],16);
                }
            }
            else if (eobj.VISCACMD.VISCACMD_CMD.ToLower() == "run")
            {
                // The first space-separated token of V1 is parsed as a decimal byte; for example,
                // "3 x" gives Number 3. A non-numeric token or a value above 255 throws.
                // CameraControlEnum is not set in this branch.
                string[] vs = eobj.VISCACMD.VISCACMD_V1.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (vs.Length == 0)
                {
                    return false;
                }
                robj.Number = Convert.ToByte(vs[0]);
            }
            else if (eobj.VISCACMD.VISCACMD_CMD.ToLower() == "clear")
            {
                robj.CameraControlEnum = (byte)ECameraCommand.ADM_CameraClear;
            }
            return ok;
        }

        /// <summary>
        /// V1 is a 1-based index into the camera's preset list, so "2" selects CameraPreset[1]. V1
        /// is parsed before any check, so non-numeric text throws. A missing camera, a missing
        /// preset list or an index out of range returns false. Command words other than enable,
        /// label and pos leave the preset fields untouched but still return true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(EVISCACmd eobj, ref RmrPrV.CCameraPresetCmd robj,
                                          RmrPrV.CVTable vtable, out bool commandNotSupported)
        {
            bool ok = true;
            commandNotSupported = false;
            CTimpDeviceProps camera;
            camera = E2RCommon.GetTimpDeviceFromEPA(vtable, Kernel, eobj.VISCACMD.VISCACMD_BXN);
            int preIdx = Convert.ToInt32(eobj.VISCACMD.VISCACMD_V1);
            if (camera == null || camera.CameraProps == null || camera.CameraProps.CameraPreset == null
                || preIdx < 1 || preIdx > camera.CameraProps.CameraPreset.Count())
            {
                return false;
            }
            robj.LocationID = new CLocationID(camera.CameraProps.CameraPreset[preIdx - 1].LocationID);
            switch(eobj.VISCACMD.VISCACMD_CMD.ToLower())
            {
                case "enable":
                    // For "enable", V2 must parse as a decimal byte, or Convert.ToByte throws.
                    robj.Enable = Convert.ToByte(eobj.VISCACMD.VISCACMD_V2);
                    robj.PropertyID = 178; // ADM_PresetEnable
                    break;
                case "label":
                    robj.Name = eobj.VISCACMD.VISCACMD_V2;
                    robj.PropertyID = 0; // Does not exist
                    break;
                case "pos":
                    robj.PresetString = eobj.VISCACMD.VISCACMD_V2;
                    robj.PropertyID = 357; // CameraPreset
                    break;
            }
            
            // The message is copied on every path that gets past the preset index check.
            robj.Message = eobj.VISCACMD.VISCACMD_MSG;
            return ok;
        }

    }
}

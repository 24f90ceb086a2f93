/*
 * Translates incoming endpoint-style commands (routing, parameter set, feedback, file transfer,
 * filter and reset commands) into the matching RoomR command objects. Each CopyEPACmdToRoomRCmd
 * overload fills the target passed by ref, clears or sets commandNotSupported, and returns whether
 * the translation succeeded. Most overloads that address a processing point follow the same path.
 * A group name, or an all-zero endpoint type and number, is first resolved with
 * ConvertGroupNameToSystemNumbering and written back into the source command.
 * GetEPDataFromSystemNumbering then splits that numbering into a tuple, and
 * GetRoomrLocationIdFromEPA turns the tuple into a RoomR location. The lookups read shared state
 * from Kernel, the supplied CVTable and the "live" entries of E2RCommon's static collections.
 */
using System;
using EvveTor;
using RmrProtocol_V10;
using Slf;
using Constants = RmrProtocol_V10.Constants;
using static RmrProtocol_V10.Constants;

namespace ObroNia
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Builds a matrix crosspoint command. The input side comes from the endpoint's logical
        /// channel. The output reference comes from EP_PV, which is matched against the reference
        /// channel of known outputs, speakers and virtual references.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CEPCmd eobj, ref CMatrixCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            // Ref_Name and Ref_Level are only read by the closing message. They stay empty unless
            // a non-virtual reference is matched.
            string Ref_Name = String.Empty;
            string Ref_Level = String.Empty;
            commandNotSupported = false;
            // Both zero means the endpoint is given only by group name. The resolved type and
            // number are stored back into eobj, so every later step and any later reader of eobj
            // sees the converted numbering. The set flag, sub-object flag and sub-location are not
            // used by this overload.
            if ((eobj.EP.EP_EPT == 0) && (eobj.EP.EP_EPN == 0))
            {
                decimal ep_epn = 0;
                bool newSubObject = false;
                CLocationID subLocID = null;
                bool isCTGroup;
                ushort ep_ept = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref ep_epn, out isCTGroup, ref newSubObject, ref subLocID, eobj.EP.EP_BN);
                eobj.EP.EP_EPT = ep_ept;
                eobj.EP.EP_EPN = ep_epn;
            }

            // Item2 of the tuple selects the channel type. Item1 and Item3 feed the logical
            // channel lookup below.
            Tuple<byte, ushort, ushort> epType_epSlot_epLevel = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);
            robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(epType_epSlot_epLevel.Item2), false);
            uint logChannel = E2RCommon.GetRoomrLogicalChannelFromEPA(epType_epSlot_epLevel.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(epType_epSlot_epLevel.Item3), Kernel, vtable);
            // uint.MaxValue means no logical channel exists for this endpoint. The method then
            // fails with commandNotSupported still false, and no route or reference fields are
            // filled.
            if (logChannel == uint.MaxValue)
                return false;
            robj.OutputRefCpt.InputChannelID = logChannel;
            robj.OutputRefCpt.OutputRefCrosspointType = (ushort)EOutputRefCrosspointType.Basic;
            // EP_PV "0" turns the crosspoint off. Any other value is treated as a reference
            // channel number and compared as text, so "5" matches a REF_CHAN of 5 but "05" does
            // not.
            if (eobj.EP.EP_PV == "0")
                robj.OutputRefCpt.Route = false;
            else
            {
                robj.OutputRefCpt.Route = true;
                bool isRefFound = false;
                // The reference is searched in a fixed order: line outputs, speakers, CT
                // beamforming speakers, CTH beamforming speakers, huddle outputs, huddle speakers,
                // then virtual references. Each later collection is only searched while nothing
                // has matched, so the first match wins.
                if(E2RCommon._Outputs.ContainsKey("live"))
                {
                    foreach(CTIMP013Output_Line outObj in E2RCommon._Outputs["live"])
                    {
                        // If REF_CHAN matches but no output reference property has that channel
                        // location, isRefFound stays false. The loop then moves on to the next
                        // output with the same REF_CHAN instead of stopping.
                        if (outObj.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = outObj.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_LABEL;
                            // Each collection passes its own fixed endpoint type with the object's
                            // ID: 7 here, then 8, 47, 51, 40 and 41 in the blocks below.
                            Tuple <byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(7, outObj.ID);
                            // The resulting location is the output channel location that the
                            // subroom reference properties are compared against.
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    // Only the first audio configuration of each subroom is
                                    // searched. It is cast to CConfig to reach
                                    // OutputRefPropsArray.
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            // Stores a new CLocationID built from the matched
                                            // reference's own LocationID, not the channel location
                                            // used for matching.
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    // This and the next two checks carry the match out of the
                                    // subroom, physical room and collection loops, so the first
                                    // matching reference is the one kept.
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
                // Same matching as the line outputs, using the speaker's reference channel, level
                // label and endpoint type 8.
                if (!isRefFound && E2RCommon._Speakers.ContainsKey("live"))
                {
                    foreach (CTIMP017Speaker speakerObj in E2RCommon._Speakers["live"])
                    {
                        if (speakerObj.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = speakerObj.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(8, speakerObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
                // CT beamforming speakers follow the same scheme with endpoint type 47.
                if (!isRefFound && E2RCommon._CTSpeakers.ContainsKey("live"))
                {
                    foreach (CTIMP013CT_Beamforming_Speaker speakerObj in E2RCommon._CTSpeakers["live"])
                    {
                        if (speakerObj.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = speakerObj.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(47, speakerObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
                // CTH beamforming speakers follow the same scheme with endpoint type 51.
                if (!isRefFound && E2RCommon._CTHSpeakers.ContainsKey("live"))
                {
                    foreach (CHUD001CTH_Beamforming_Speaker speakerObj in E2RCommon._CTHSpeakers["live"])
                    {
                        if (speakerObj.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = speakerObj.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(51, speakerObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
                // Huddle line outputs follow the same scheme with endpoint type 40.
                if (!isRefFound && E2RCommon._HuddleOuts.ContainsKey("live"))
                {
                    foreach (CHUD001HOutput_Line outObj in E2RCommon._HuddleOuts["live"])
                    {
                        if (outObj.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = outObj.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(40, outObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }

                // Huddle speakers follow the same scheme with endpoint type 41.
                if (!isRefFound && E2RCommon._HuddleSpeakers.ContainsKey("live"))
                {
                    foreach (CHUD001HSpeaker speakerObj in E2RCommon._HuddleSpeakers["live"])
                    {
                        if (speakerObj.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            Ref_Level = speakerObj.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> epType_epSlot_epLevel_room = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(41, speakerObj.ID);
                            CLocationID logLocation = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epType_epSlot_epLevel_room.Item1, epType_epSlot_epLevel_room.Item2, epType_epSlot_epLevel_room.Item3, 0, 0, 0);
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outRef.OutputChannelLocationID.Equals(logLocation))
                                        {
                                            Ref_Name = outRef.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                    if (isRefFound)
                                        break;
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }

                // Virtual references are not found by channel location. Each custom reference
                // property is turned back into a system number and compared with the virtual
                // reference's ID. Ref_Name and Ref_Level are not filled in this branch.
                if (!isRefFound && E2RCommon._VirtualRefs.ContainsKey("live"))
                    {
                    //process virtual ref
                    foreach (CTIMP013Virtual_Reference refObj in E2RCommon._VirtualRefs["live"])
                    {
                        //Check if virtual ref exists...
                        if (refObj.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            foreach (CPhysicalRoom phyRoom in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom room in phyRoom.Subrooms)
                                {
                                    foreach (COutputRefCustomProps outRef in ((CConfig)room.AudioConfigurations[0]).OutputRefCustomPropsArray)
                                    {
                                        // The first location node's object ID is mapped to a
                                        // firmware device ID, and the second node's object ID plus
                                        // one is the index. For example, an ObjectID of 0 is
                                        // passed as 1 before being compared with refObj.ID.
                                        decimal sysNumber = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(outRef.LocationID.IDNode[0].ObjectID, Kernel),(uint)outRef.LocationID.IDNode[1].ObjectID +1);

                                        if (refObj.ID == sysNumber)
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = new CLocationID(outRef.LocationID);
                                            isRefFound = true;
                                            break;
                                        }
                                    }
                                }
                                if (isRefFound)
                                    break;
                            }
                            if (isRefFound)
                                break;
                        }
                    }
                }
            }
            //now we think that Ref_Name + Ref_Level identifies the unique Ref in EPA that is used
            E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Creating Ref Command for {0}({1}) and {2}({3}) with route = {4}", eobj.EP.EP_GN, robj.OutputRefCpt.InputChannelID, Ref_Name, Ref_Level, robj.OutputRefCpt.Route), LogLevel.Info);
            // The result depends only on the logical channel lookup above; the reference search
            // does not change it.
            return true;
        }

        /// <summary>
        /// Run-command translation copies EPCF_PV as the command name and always marks the command
        /// as a user command.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CEPCFCmd eobj, ref CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.EPCF.EPCF_PV;
            robj.CommandType = (byte)ERunCommandTypes.User;
            robj.Message = eobj.EPCF.EPCF_MSG;
            return true;
        }

        /// <summary>
        /// Translates a parameter write into a CSetValue. The location is resolved from the
        /// endpoint and its BN and PN fields, the property ID and type are derived from them, and
        /// EPR_PV is parsed into the value bytes.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CEPRCmd eobj, ref CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.EPR.EPR_MSG;
            bool isSet = false;
            bool newSubObject = false;
            CLocationID subLocID = null;
            // Conversion runs when a group name is present, even if a type and number were also
            // given. The group name then overrides them. isSet reports whether the name refers to
            // a set, and newSubObject with subLocID reports a sub-object target.
            if ((eobj.EPR.EPR_GN != string.Empty) || ((eobj.EPR.EPR_EPT == 0) && (eobj.EPR.EPR_EPN == 0)))
            {
                decimal ep_epn = 0;
                ushort ep_ept = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EPR.EPR_GN, ref ep_epn, out isSet, ref newSubObject, ref subLocID, eobj.EPR.EPR_BN);
                
                eobj.EPR.EPR_EPT = ep_ept;
                eobj.EPR.EPR_EPN = ep_epn;
                // An endpoint type of 0 after conversion means the group name was not found. This
                // is reported at Warn level, and translation continues with the zero numbering.
                if (eobj.EPR.EPR_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPRCmd)", string.Format("Group name {0} not found.", eobj.EPR.EPR_GN), LogLevel.Warn);
                }
            }

            // A sub-object target takes its location from subLocID plus BN and PN. Otherwise the
            // location is derived from the system numbering. A null epInfo leaves robj.LocationID
            // as it was.
            if (!newSubObject)
            {
                Tuple<byte, ushort, ushort> epInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN);
                if (epInfo != null)
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isSet,
                        epInfo.Item1, epInfo.Item2, epInfo.Item3,
                        eobj.EPR.EPR_BN, (ushort)eobj.EPR.EPR_PN, 0);
            }
            else
                robj.LocationID = GetLocIDForSubObject(subLocID, eobj.EPR.EPR_BN, (ushort)eobj.EPR.EPR_PN);

            // The group name is assigned before the checks below because the missing-location test
            // depends on it.
            robj.GroupName = eobj.EPR.EPR_GN;

            // With neither a location nor a group name there is nothing to address, so the command
            // is flagged as not supported.
            if (robj.LocationID == null && robj.GroupName == String.Empty)
            {
                commandNotSupported = true;
                return false;
            }
            else if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
            {
                if (!isSet)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", string.Format("Could not find LocationID for the following: {0} {1} {2} {3} {4}",
                        eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, eobj.EPR.EPR_GN), LogLevel.Info);
                    return false;
                }
                else
                    robj.LocationID = new CLocationID();
            }

            bool isSupported;
            // The property ID comes from the endpoint type, BN and PN. The location is adjusted
            // only after this, using the same type, number and BN.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EPR.EPR_EPT, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, out isSupported);
            robj.LocationID = AdjustLocationId(robj.LocationID, eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            robj.GroupName = eobj.EPR.EPR_GN;

            // An unsupported property is flagged as not supported and returned before any value
            // parsing.
            if (!isSupported)
            {
                commandNotSupported = true;
                return false;
            }

            // Any exception while parsing EPR_PV for the property type ends the translation with
            // false. commandNotSupported stays false in that case.
            try
            {
                byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.EPR.EPR_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            catch
            {
                return false;
            }

            // Only set commands keep the group name. Other targets are addressed by location
            // alone.
            if (!isSet)
            {
                robj.GroupName = string.Empty;
            }

            return true;
        }

        /// <summary>
        /// Factory default carries only the message text.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFACTORYDEFAULTCmd eobj, ref CSystemDefault robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG;
            return true;
        }

        /// <summary>
        /// Translates a feedback-suppressor command into a CFeedbackControl aimed at the feedback
        /// notch array of the resolved endpoint. FBE_FBEO is narrowed to a byte and chooses the
        /// action.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFBECmd eobj, ref CFeedbackControl robj, CVTable vtable, out bool commandNotSupported)
        {
            bool ret = true;
            commandNotSupported = false;
            robj.FeedbackCommand = (byte)eobj.FBE.FBE_FBEO;
            robj.Message = eobj.FBE.FBE_MSG;
            bool isSet = false;
            bool newSubObject = false;
            CLocationID subLocID = null;
            // Same resolution rule as for parameter writes, but the BN argument is always 0 here.
            if ((eobj.FBE.FBE_GN != string.Empty) || ((eobj.FBE.FBE_EPT == 0) && (eobj.FBE.FBE_EPN == 0)))
            {
                decimal ep_epn = 0;
                eobj.FBE.FBE_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN, ref ep_epn, out isSet, ref newSubObject, ref subLocID, 0);
                eobj.FBE.FBE_EPN = ep_epn;
            }
            if (!newSubObject)
            {
                Tuple<byte, ushort, ushort> epInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);

                if (epInfo != null)
                {
                    // The block is fixed to FEEDBACK_NOTCH_ARRAY, so every feedback command
                    // addresses that block of the endpoint.
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isSet,
                        epInfo.Item1, epInfo.Item2, epInfo.Item3,
                        (uint)EPlaneEBUSS.FEEDBACK_NOTCH_ARRAY, 0, 0);
                    // When the endpoint resolved but no location was found, an empty location is
                    // used. The null test below can then only fail when epInfo was null or the
                    // sub-object lookup returned null.
                    if (robj.LocationID == null)
                        robj.LocationID = new CLocationID();
                }
            }
            else
                robj.LocationID = GetLocIDForSubObject(subLocID, (uint)EPlaneEBUSS.FEEDBACK_NOTCH_ARRAY, 0);

            // The group name is copied only for sets.
            if (isSet)
                robj.GroupName = eobj.FBE.FBE_GN;
            if (robj.LocationID == null && robj.GroupName == String.Empty)
            {
                return false;
            }
            // The five frequency actions need no extra data. A frequency report parses notches
            // from FBE_PV for the resolved location. Any other code returns false without flagging
            // the command as not supported.
            switch (robj.FeedbackCommand)
            {
                case (byte)EFeedbackCommands.SetFbFrq:
                case (byte)EFeedbackCommands.ClearFbFrq:
                case (byte)EFeedbackCommands.ClearAllFbFrq:
                case (byte)EFeedbackCommands.AutoSweepFbFrq:
                case (byte)EFeedbackCommands.ClearSomeFbFrq:
                    break;
                case (byte)EFeedbackCommands.FrqReport:
                    robj.FeedbackNotch = GetFeedbackNotchesFromReport(eobj.FBE.FBE_PV, robj.LocationID);
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback node report {0}", eobj.FBE.FBE_PV), LogLevel.Info);
                    break;
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Translates a feedback-suppressor setting into a CSetValue. The FBE_FBEO code picks which
        /// property of the notch array is written, and FBE_PV supplies the value.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFBECmd eobj, ref CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            bool ret = true;
            commandNotSupported = false;
            robj.Message = eobj.FBE.FBE_MSG;
            bool isSet = false;
            bool newSubObject = false;
            CLocationID subLocID = null;
            // Resolution is the same as in the CFeedbackControl overload, including the fixed BN
            // of 0.
            if ((eobj.FBE.FBE_GN != string.Empty) || ((eobj.FBE.FBE_EPT == 0) && (eobj.FBE.FBE_EPN == 0)))
            {
                decimal ep_epn = 0;
                eobj.FBE.FBE_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN, ref ep_epn, out isSet, ref newSubObject, ref subLocID, 0);
                eobj.FBE.FBE_EPN = ep_epn;
            }
            if (!newSubObject)
            {
                var EpInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);

                if (EpInfo != null)
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isSet,
                        EpInfo.Item1, EpInfo.Item2, EpInfo.Item3,
                        (uint)EPlaneEBUSS.FEEDBACK_NOTCH_ARRAY, 0, 0);
            }
            else
                robj.LocationID = GetLocIDForSubObject(subLocID, (uint)EPlaneEBUSS.FEEDBACK_NOTCH_ARRAY, 0);

            if (isSet)
                robj.GroupName = eobj.FBE.FBE_GN;

            if (robj.LocationID == null && robj.GroupName == String.Empty)
            {
                return false;
            }

            // Each known setting maps to one property ID. Codes not listed leave robj.PropertyID
            // at its previous value and translation still continues.
            switch (MyConvert.ToByte(eobj.FBE.FBE_FBEO))
            {
                case (byte)EFeedbackCommands.SetMin:
                    robj.PropertyID = (uint)Constants.EProperties.FEEDBACK_FRQ_MIN;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (Constants.EProperties.FEEDBACK_FRQ_MIN).ToString()), LogLevel.Info);
                    break;
                case (byte)EFeedbackCommands.SetDwell:
                    robj.PropertyID = (uint)EOverriddenProperties.FREQUENCY;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (EOverriddenProperties.FREQUENCY).ToString()), LogLevel.Info);
                    break;
                case (byte)EFeedbackCommands.SetGain:
                    robj.PropertyID =(uint) EOverriddenProperties.GAIN;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (EOverriddenProperties.GAIN).ToString()), LogLevel.Info);
                    break;
                case (byte)EFeedbackCommands.SetWidth:
                    robj.PropertyID = (uint)EOverriddenProperties.WIDTH; 
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (EOverriddenProperties.WIDTH).ToString()), LogLevel.Info);
                    break;
                case (byte)EFeedbackCommands.SetRolloff:
                    robj.PropertyID = (uint)EOverriddenProperties.ROLLOFF;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (EOverriddenProperties.ROLLOFF).ToString()), LogLevel.Info);
                    break;
            }

            try
            {
                // The type lookup sits inside the try so that a failure there, or while parsing
                // FBE_PV, also returns false.
                robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
                byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.FBE.FBE_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            catch
            {
                return false;
            }

            return ret;
        }

        /// <summary>
        /// For firmware updates, FILERX_FN is the binary file name, FILERX_FT is parsed as the
        /// firmware type and BXN is the name.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILERXCmd eobj, ref CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.BinaryFilename = eobj.FILERX.FILERX_FN;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.FILERX.FILERX_FT);
            robj.Message = eobj.FILERX.FILERX_MSG;
            robj.Name = eobj.FILERX.FILERX_BXN;
            return true;
        }
        /// <summary>
        /// Live-value, log and system-file requests from FILERX carry only the message and the BXN
        /// name.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILERXCmd eobj, ref CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FILERX.FILERX_MSG;
            robj.Name = eobj.FILERX.FILERX_BXN;
            return true;
        }
        private bool CopyEPACmdToRoomRCmd(CFILERXCmd eobj, ref CGetLog robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FILERX.FILERX_MSG;
            robj.Name = eobj.FILERX.FILERX_BXN;
            return true;
        }
        private bool CopyEPACmdToRoomRCmd(CFILERXCmd eobj, ref CSetSystemFileCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FILERX.FILERX_MSG;
            robj.Name = eobj.FILERX.FILERX_BXN;
            return true;
        }
        /// <summary>
        /// A transfer takes BXN as the name and FILERX_PV as the binary file name.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILERXCmd eobj, ref CTransferFile robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.FILERX.FILERX_BXN;
            robj.BinaryFilename = eobj.FILERX.FILERX_PV;
            robj.Message = eobj.FILERX.FILERX_MSG;
            return true;
        }
        
        /// <summary>
        /// For FILETX, the firmware update target receives only the message and the BXN name.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILETXCmd eobj, ref CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FILETX.FILETX_MSG;
            robj.Name = eobj.FILETX.FILETX_BXN;
            return true;
        }
        /// <summary>
        /// For live values and logs, the name comes from FILETX_PV, not from BXN.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILETXCmd eobj, ref CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FILETX.FILETX_MSG;
            robj.Name = eobj.FILETX.FILETX_PV;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFILETXCmd eobj, ref CGetLog robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FILETX.FILETX_MSG;
            robj.Name = eobj.FILETX.FILETX_PV;
            return true;
        }

        /// <summary>
        /// System-file and transfer targets take BXN as the name and FILETX_PV as the binary file
        /// name.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILETXCmd eobj, ref CGetSystemFileCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.FILETX.FILETX_BXN;
            robj.BinaryFilename = eobj.FILETX.FILETX_PV;
            robj.Message = eobj.FILETX.FILETX_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(CFILETXCmd eobj, ref CTransferFile robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.FILETX.FILETX_BXN;
            robj.BinaryFilename = eobj.FILETX.FILETX_PV;
            robj.Message = eobj.FILETX.FILETX_MSG;
            return true;
        }

        /// <summary>
        /// Translates a crossover filter command. The filter block number derived from the endpoint
        /// type and filter number is used as the block of the location, and the filter fields are
        /// parsed onto the target.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CCrossoverFilterCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool hasGroupName = false;
            // Both zero means the filter is addressed by group name. This overload updates eobj in
            // place, and hasGroupName is then passed as the set flag to the location lookup.
            if ((eobj.FILTER.FILTER_EPT == 0) && (eobj.FILTER.FILTER_EPN == 0))
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                hasGroupName = true;
            }
          
            // The block number depends on the resolved endpoint type, so it is computed only after
            // any group-name conversion.
            decimal Filter_Block_Number = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);
            Tuple<byte, ushort, ushort> epInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, hasGroupName,
                epInfo.Item1, epInfo.Item2, epInfo.Item3,
                Filter_Block_Number, 0, 0);
            // The group name is copied before the null check, so it is present even on failure.
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
                return false;
            // Each field is parsed with MyConvert. The filter type is read as a 16-bit value and
            // then widened to uint.
            robj.Type = (uint)MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Slope = MyConvert.ToDecimal(eobj.FILTER.FILTER_SLOPE);
            robj.FilterSubType = MyConvert.ToUInt16(eobj.FILTER.FILTER_SFT);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);
            return true;
        }
    }
}

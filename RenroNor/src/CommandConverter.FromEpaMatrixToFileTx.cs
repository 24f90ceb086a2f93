/*
 * Translates DaldaVan command objects into RoomRProtocol command objects through overloads of
 * CopyEPACmdToRoomRCmd, one for each pair of source and target types, and every overload first
 * clears commandNotSupported. Commands that address a target name it either by group name or by an
 * endpoint type and number pair. When a group has to be resolved,
 * E2RCommon.ConvertGroupNameToSystemNumbering writes the resolved numbering back into the source
 * command. EPPT2RoomRCommon.GetEPDataFromSystemNumbering then splits that numbering into a triple,
 * which E2RCommon maps to a RoomR location ID using Kernel and the supplied vtable. The matrix
 * overload also searches keyed "live" collections on E2RCommon to find the output that a reference
 * channel points at. Overloads return true when robj was filled and false when the command cannot
 * be built; only the set-value overload for EPR commands ever sets commandNotSupported to true.
 */
using System;
using System.Collections.Concurrent;
using Slf;
using Common;
using RoomRProtocol = RmrProtocol_V10;

namespace RenroNor
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Builds a matrix crosspoint command: the input side comes from the EPA endpoint
        /// numbering, and the output side comes from the reference channel carried in EP_PV.
        /// Returns false only when no logical input channel can be found. A routed crosspoint whose
        /// output cannot be located still returns true, with Route set and OutputRefPropsLocID left
        /// as the caller supplied it. commandNotSupported is never raised here.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CEPCmd eobj, ref RoomRProtocol.CMatrixCmd robj, RoomRProtocol.CVTable vtable, out bool commandNotSupported)
        {
            string refName = string.Empty;
            string toName = string.Empty;
            commandNotSupported = false;

            // Both numbers at zero mean the endpoint is named only by group. The resolved type and
            // number are written back into eobj, so the later steps and the final message use
            // them. Only EP_EPT and EP_EPN are taken from the resolution here.
            if (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0)
            {
                decimal theEPN = 0;
                bool groupCut = false;
                RoomRProtocol.CLocationID lid = null;
                bool isVirtualGroup;
                eobj.EP.EP_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref theEPN, out isVirtualGroup, ref groupCut, ref lid, eobj.EP.EP_BN);
                eobj.EP.EP_EPN = theEPN;
            }

            // Splits the system numbering into a triple: Item2 selects the channel type, and Item1
            // and Item3 feed the logical channel lookup below.
            Tuple<byte, ushort, ushort> epd = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);

            // Item2 is widened to decimal for the channel type lookup. The resulting data type is
            // then converted to a routable type, with the flag set to false, and stored as a
            // short.
            RoomRProtocol.Constants.EDataType routableType = E2RCommon.GetRoomrChannelTypeFromEPA(MyConvert.ToDecimal(epd.Item2));
            robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(routableType, false);

                // The routable type just stored on robj is passed back in, so this lookup depends
                // on the two previous steps running first.
                uint mip_index = E2RCommon.GetRoomrLogicalChannelFromEPA(epd.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(epd.Item3), Kernel, vtable);
            // uint.MaxValue means no logical channel exists for this input. InputRoutableType has
            // already been written at this point, so a false return leaves robj partly filled.
            if (mip_index == uint.MaxValue) return false;
            robj.OutputRefCpt.InputChannelID = mip_index;

            // The crosspoint type is always 1 for commands built by this overload.
            robj.OutputRefCpt.OutputRefCrosspointType = (ushort)1;

                // EP_PV is compared as text. Exactly "0" turns the crosspoint off and skips the
                // whole output search. Any other value, such as "12", turns it on and is used as
                // the reference channel to look for.
                if (eobj.EP.EP_PV == "0")
                {
                    robj.OutputRefCpt.Route = false;
                }
                else
                {
                    robj.OutputRefCpt.Route = true;

                    // This flag is shared by all the searches below, and each category is searched
                    // only while it is still false. The order _Outputs, _Speakers, _CTSpeakers,
                    // _CTHSpeakers, _CT2Speakers, _HuddleOuts, _HuddleSpeakers, then _VirtualRefs
                    // therefore decides which match wins when items in several categories carry
                    // the same reference channel.
                    bool foundCrossPointLocationID = false;
                // Only the entry keyed "live" is consulted; when that key is missing, this
                // category is skipped.
                if (E2RCommon._Outputs.ContainsKey("live"))
                {
                    foreach (DaldaVan.CTIMP013Output_Line item in E2RCommon._Outputs["live"])
                        {
                        // An item matches when its reference channel, printed with ToString,
                        // equals EP_PV character for character. Formatting differences such as a
                        // leading zero therefore prevent a match.
                        if (item.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                            {
                            // refName is overwritten by every matching item, even one whose output
                            // is never found in the object model. The logged label is therefore
                            // that of the last matching item tried.
                            refName = item.TIMP013Output_LineLEVEL.TIMP013Output_LineLEVEL_LEVEL_LABEL;
                            // The item's ID is numbered with this category's type constant. The
                            // resulting triple is turned into the location ID that the output's
                            // channel is expected to carry in the object model.
                            Tuple<byte, ushort, ushort> payload = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(7, item.ID);
                            var liveLocId = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, payload.Item1, payload.Item2, payload.Item3, 0, 0, 0);
                            // Every physical room and subroom is scanned, but only the first audio
                            // configuration of each subroom is examined. That entry must exist and
                            // be a CConfig, or the index or cast throws.
                            foreach (RoomRProtocol.CPhysicalRoom pobj in Kernel.PhysicalRooms)
                            {
                                foreach (RoomRProtocol.CSubroom sobj in pobj.Subrooms)
                                {
                                    foreach (RoomRProtocol.COutputRefProps opobj in ((RoomRProtocol.CConfig)sobj.AudioConfigurations[0]).OutputRefPropsArray)
                                        {
                                        if (opobj.OutputChannelLocationID.Equals(liveLocId))   // BUG case 401107, we cannot just go by name since there could be more than one output called the same thing (one is a scalable HP)
                                            {
                                            toName = opobj.Name;
                                            // The crosspoint points at the output reference's own
                                            // LocationID, not at the channel location used for
                                            // matching; toName keeps its name for the final
                                            // message.
                                            robj.OutputRefCpt.OutputRefPropsLocID = new RoomRProtocol.CLocationID(opobj.LocationID);
                                            foundCrossPointLocationID = true;
                                            break;
                                        }
                                    }
                                    if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                                }
                                if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                            }
                        }
                        if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                    }
                }

                // Same search over _Speakers, run only when no output matched. It differs only in
                // the item type, the label path and the numbering type constant.
                if (!foundCrossPointLocationID && E2RCommon._Speakers.ContainsKey("live"))
                {
                    foreach (DaldaVan.CTIMP017Speaker item in E2RCommon._Speakers["live"])
                    {
                        if (item.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            refName = item.TIMP017SpeakerLEVEL.TIMP017SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> payload = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(8, item.ID);
                            var liveLocId = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, payload.Item1, payload.Item2, payload.Item3, 0, 0, 0);
                            foreach (RoomRProtocol.CPhysicalRoom pobj in Kernel.PhysicalRooms)
                            {
                                foreach (RoomRProtocol.CSubroom sobj in pobj.Subrooms)
                                {
                                    foreach (RoomRProtocol.COutputRefProps opobj in ((RoomRProtocol.CConfig)sobj.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (opobj.OutputChannelLocationID.Equals(liveLocId))   // BUG case 401107, we cannot just go by name since there could be more than one output called the same thing (one is a scalable HP)
                                        {
                                            toName = opobj.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new RoomRProtocol.CLocationID(opobj.LocationID);
                                            foundCrossPointLocationID = true;
                                            break;
                                        }
                                    }
                                    if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                                }
                                if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                            }
                        }
                        if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                    }
                }

                // Same pattern for _CTSpeakers, with its own numbering type constant and label
                // path.
                if (!foundCrossPointLocationID && E2RCommon._CTSpeakers.ContainsKey("live"))
                {
                    foreach (DaldaVan.CTIMP013CT_Beamforming_Speaker item in E2RCommon._CTSpeakers["live"])
                    {
                        if (item.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            refName = item.TIMP013CT_Beamforming_SpeakerLEVEL.TIMP013CT_Beamforming_SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> payload = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(47, item.ID);
                            var liveLocId = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, payload.Item1, payload.Item2, payload.Item3, 0, 0, 0);
                            foreach (RoomRProtocol.CPhysicalRoom pobj in Kernel.PhysicalRooms)
                            {
                                foreach (RoomRProtocol.CSubroom sobj in pobj.Subrooms)
                                {
                                    foreach (RoomRProtocol.COutputRefProps opobj in ((RoomRProtocol.CConfig)sobj.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (opobj.OutputChannelLocationID.Equals(liveLocId))   // BUG case 401107, we cannot just go by name since there could be more than one output called the same thing (one is a scalable HP)
                                        {
                                            toName = opobj.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new RoomRProtocol.CLocationID(opobj.LocationID);
                                            foundCrossPointLocationID = true;
                                            break;
                                        }
                                    }
                                    if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                                }
                                if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                            }
                        }
                        if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                    }
                }

                // Same pattern for _CTHSpeakers, reached only if all earlier categories found
                // nothing.
                if (!foundCrossPointLocationID && E2RCommon._CTHSpeakers.ContainsKey("live"))
                {
                    foreach (DaldaVan.CHUD001CTH_Beamforming_Speaker item in E2RCommon._CTHSpeakers["live"])
                    {
                        if (item.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            refName = item.HUD001CTH_Beamforming_SpeakerLEVEL.HUD001CTH_Beamforming_SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> payload = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(51, item.ID);
                            var liveLocId = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, payload.Item1, payload.Item2, payload.Item3, 0, 0, 0);
                            foreach (RoomRProtocol.CPhysicalRoom pobj in Kernel.PhysicalRooms)
                            {
                                foreach (RoomRProtocol.CSubroom sobj in pobj.Subrooms)
                                {
                                    foreach (RoomRProtocol.COutputRefProps opobj in ((RoomRProtocol.CConfig)sobj.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (opobj.OutputChannelLocationID.Equals(liveLocId))   // BUG case 401107, we cannot just go by name since there could be more than one output called the same thing (one is a scalable HP)
                                        {
                                            toName = opobj.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new RoomRProtocol.CLocationID(opobj.LocationID);
                                            foundCrossPointLocationID = true;
                                            break;
                                        }
                                    }
                                    if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                                }
                                if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                            }
                        }
                        if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                    }
                }

                // Same pattern for _CT2Speakers.
                if (!foundCrossPointLocationID && E2RCommon._CT2Speakers.ContainsKey("live"))
                {
                    foreach (DaldaVan.CTIMP013Bma360_Speaker item in E2RCommon._CT2Speakers["live"])
                    {
                        if (item.TIMP013Bma360_SpeakerEBUSS.TIMP013Bma360_SpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            refName = item.TIMP013Bma360_SpeakerLEVEL.TIMP013Bma360_SpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> payload = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(49, item.ID);
                            var liveLocId = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, payload.Item1, payload.Item2, payload.Item3, 0, 0, 0);
                            foreach (RoomRProtocol.CPhysicalRoom pobj in Kernel.PhysicalRooms)
                            {
                                foreach (RoomRProtocol.CSubroom sobj in pobj.Subrooms)
                                {
                                    foreach (RoomRProtocol.COutputRefProps opobj in ((RoomRProtocol.CConfig)sobj.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (opobj.OutputChannelLocationID.Equals(liveLocId))   // BUG case 401107, we cannot just go by name since there could be more than one output called the same thing (one is a scalable HP)
                                        {
                                            toName = opobj.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new RoomRProtocol.CLocationID(opobj.LocationID);
                                            foundCrossPointLocationID = true;
                                            break;
                                        }
                                    }
                                    if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                                }
                                if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                            }
                        }
                        if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                    }
                }

                // Same pattern for _HuddleOuts.
                if (!foundCrossPointLocationID && E2RCommon._HuddleOuts.ContainsKey("live"))
                {
                    foreach (DaldaVan.CHUD001HOutput_Line item in E2RCommon._HuddleOuts["live"])
                    {
                        if (item.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            refName = item.HUD001HOutput_LineLEVEL.HUD001HOutput_LineLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> payload = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(40, item.ID);
                            var liveLocId = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, payload.Item1, payload.Item2, payload.Item3, 0, 0, 0);
                            foreach (RoomRProtocol.CPhysicalRoom pobj in Kernel.PhysicalRooms)
                            {
                                foreach (RoomRProtocol.CSubroom sobj in pobj.Subrooms)
                                {
                                    foreach (RoomRProtocol.COutputRefProps opobj in ((RoomRProtocol.CConfig)sobj.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (opobj.OutputChannelLocationID.Equals(liveLocId))   // BUG case 401107, we cannot just go by name since there could be more than one output called the same thing (one is a scalable HP)
                                        {
                                            toName = opobj.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new RoomRProtocol.CLocationID(opobj.LocationID);
                                            foundCrossPointLocationID = true;
                                            break;
                                        }
                                    }
                                    if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                                }
                                if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                            }
                        }
                        if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                    }
                }

                // Same pattern for _HuddleSpeakers, the last category that sets refName and
                // toName.
                if (!foundCrossPointLocationID && E2RCommon._HuddleSpeakers.ContainsKey("live"))
                {
                    foreach (DaldaVan.CHUD001HSpeaker item in E2RCommon._HuddleSpeakers["live"])
                    {
                        if (item.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            refName = item.HUD001HSpeakerLEVEL.HUD001HSpeakerLEVEL_LEVEL_LABEL;
                            Tuple<byte, ushort, ushort> payload = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(41, item.ID);
                            var liveLocId = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, payload.Item1, payload.Item2, payload.Item3, 0, 0, 0);
                            foreach (RoomRProtocol.CPhysicalRoom pobj in Kernel.PhysicalRooms)
                            {
                                foreach (RoomRProtocol.CSubroom sobj in pobj.Subrooms)
                                {
                                    foreach (RoomRProtocol.COutputRefProps opobj in ((RoomRProtocol.CConfig)sobj.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (opobj.OutputChannelLocationID.Equals(liveLocId))   // BUG case 401107, we cannot just go by name since there could be more than one output called the same thing (one is a scalable HP)
                                        {
                                            toName = opobj.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = new RoomRProtocol.CLocationID(opobj.LocationID);
                                            foundCrossPointLocationID = true;
                                            break;
                                        }
                                    }
                                    if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                                }
                                if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                            }
                        }
                        if (foundCrossPointLocationID) break;   // BUG case 401107, break out of object model navigation when we found what we are looking for
                    }
                }

                // Virtual references are matched the other way round. Instead of building a
                // location from the item, each custom output reference in the object model is
                // given a number that is compared with the item's ID. refName and toName stay
                // unchanged in this category.
                if (!foundCrossPointLocationID && E2RCommon._VirtualRefs.ContainsKey("live"))
                {
                    foreach (DaldaVan.CTIMP013Virtual_Reference item in E2RCommon._VirtualRefs["live"])
                    {
                        if (item.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN.ToString() == eobj.EP.EP_PV)
                        {
                            foreach (RoomRProtocol.CPhysicalRoom pobj in Kernel.PhysicalRooms)
                            {
                                foreach (RoomRProtocol.CSubroom sobj in pobj.Subrooms)
                                {
                                    // The search here walks OutputRefCustomPropsArray of the first
                                    // audio configuration rather than OutputRefPropsArray.
                                    foreach (RoomRProtocol.COutputRefCustomProps opobj in ((RoomRProtocol.CConfig)sobj.AudioConfigurations[0]).OutputRefCustomPropsArray)
                                    {
                                        // The number is built from the firmware device id of the
                                        // model in the first ID node and the second node's object
                                        // ID plus one, so an object ID of 0 is numbered as 1.
                                        decimal opData = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(opobj.LocationID.IDNode[0].ObjectID, Kernel), (uint)(opobj.LocationID.IDNode[1].ObjectID + 1));
                                        // The item ID is cast to decimal to compare with the value
                                        // GetSystemNumbering returns.
                                        if ((decimal)item.ID == opData)
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = new RoomRProtocol.CLocationID(opobj.LocationID);
                                            foundCrossPointLocationID = true;
                                            break;
                                        }
                                        // case 414220, some other 'virtual devices' are now selectable via the 'Monitor Button Bar' in SiS 
                                        // lets check for those as well.
                                        else if (opobj.LocationID.IDNode.Length > 2)
                                        {
                                            // 414220, lets first capture the plink, to remove what case 611291 we inserted in the fw_did of the indexable	
                                            EPPT2RoomRCommon.GetFwDidFromModelID(opobj.LocationID.IDNode[0].ObjectID, Kernel);

                                            // 414220, we will try to calculate the "real" indexable, fw_did here
                                            string sn =  E2RCommon.GetSerialNumberFromParent(opobj.OutputChannelLocationID, Kernel);
                                            // For locations with more than two ID nodes, a second
                                            // candidate number is computed from the parent's
                                            // serial number and the output channel's node path.
                                            decimal newData = E2RCommon.GetSepnFromPlink(49, opobj.OutputChannelLocationID.IDNode, vtable, sn);
                                            uint st = 0;
                                            // The second-to-last node of the output channel
                                            // location selects a base of 5 plus 4 per step, so 0
                                            // gives 5, 1 gives 9 and 5 gives 25. Any value outside
                                            // 0 to 5 leaves st at 0.
                                            switch (opobj.OutputChannelLocationID.IDNode[opobj.OutputChannelLocationID.IDNode.Length - 2].ObjectID)
                                                {
                                                case 0: st = 5; break;
                                                case 1: st = 9; break;
                                                case 2: st = 13; break;
                                                case 3: st = 17; break;
                                                case 4: st = 21; break;
                                                case 5: st = 25; break;
                                                }
                                            
                                            // inner most taken from VTable or WSP
                                            // upper 2 taken from Plink
                                            // the rest we add...
                                            var upper_lower = string.Format("{0}", newData).Substring(0, string.Format("{0}", newData).Length - 2);
                                            // The last two characters of newData's text are
                                            // dropped, and the rest is scaled by 100 and added to
                                            // the base. With newData 4912 and st 9, upper_lower is
                                            // "49" and sn_force is 4909. Text shorter than two
                                            // characters makes Substring throw.
                                            var sn_force = st + Convert.ToUInt32(upper_lower) * 100;
                                            // The last node's object ID is added, so a last node
                                            // of 3 turns the 4909 from the example into calc_nid
                                            // 4912.
                                            uint calc_nid = sn_force + opobj.LocationID.IDNode[opobj.LocationID.IDNode.Length - 1].ObjectID;

                                            // This second comparison uses the uint directly,
                                            // whereas the first one works on decimals.
                                            if (item.ID == calc_nid)
                                        {
                                                robj.OutputRefCpt.OutputRefPropsLocID = new RoomRProtocol.CLocationID(opobj.LocationID);
                                            foundCrossPointLocationID = true;
                                            break;
                                        }
                                    }
                                    }
                                }
                                if (foundCrossPointLocationID) break;   // BUG case 401107, break out of virtual object model navigation when we found what we are looking for
                            }
                            if (foundCrossPointLocationID) break;   // BUG case 401107, break out of virtual object model navigation when we found what we are looking for
                        }
                        if (foundCrossPointLocationID) break;   // BUG case 401107, break out of virtual object model navigation when we found what we are looking for
                    }
                }
            }  // end if route

            // Passes a summary to E2RCommon.ThrowNotImplementedException at LogLevel.Verbose: the
            // group name, input channel, both names, the endpoint numbering and the route flag.
            // toName stays empty when the route is off, when nothing matched, or when the match
            // came from _VirtualRefs.
            E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", $"Creating Ref Command for {eobj.EP.EP_GN}({robj.OutputRefCpt.InputChannelID}) and {toName}({refName})({eobj.EP.EP_EPT},{eobj.EP.EP_EPN}) with route = {robj.OutputRefCpt.Route}", LogLevel.Verbose);
            // Reached whether or not an output was found for a routed crosspoint.
            return true;
        }

        /// <summary>
        /// Maps a preset instruction onto a run command. EPCF_PV becomes the command name, the
        /// command type is always 1, and the method always returns true.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CEPCFCmd eobj, ref RoomRProtocol.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // Set preset instructions into the command
            robj.CommandName = eobj.EPCF.EPCF_PV;
            robj.CommandType = (byte)1;
            robj.Message = eobj.EPCF.EPCF_MSG;

            return true;
        }

        /// <summary>
        /// Builds a set-value command for one property. The target comes from the group name when
        /// one is given, otherwise from the EPR numbering. The property comes from EPR_EPT, EPR_BN
        /// and EPR_PN, and EPR_PV is then packed according to the property type. Returns false with
        /// commandNotSupported set when there is nothing to address or outIsConfig comes back
        /// false. Returns false without setting it when the location cannot be found or the value
        /// cannot be converted.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CEPRCmd eobj, ref RoomRProtocol.CSetValue robj, RoomRProtocol.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.EPR.EPR_MSG;

            bool groupCut = false;
            bool isVirtualGroup = false;
            RoomRProtocol.CLocationID lid = null;
            // A non-empty group name always takes precedence over the numbering, and a zero pair
            // forces group resolution even when the name is empty. The resolved numbering
            // overwrites the values held in eobj.
            if (eobj.EPR.EPR_GN != string.Empty || (eobj.EPR.EPR_EPT == 0 && eobj.EPR.EPR_EPN == 0))
            {
                decimal theEPN = 0;
                UInt16 theEPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EPR.EPR_GN, ref theEPN, out isVirtualGroup, ref groupCut, ref lid, eobj.EPR.EPR_BN);
                eobj.EPR.EPR_EPT = theEPT;
                eobj.EPR.EPR_EPN = theEPN;

                // An EPT of zero after resolution means the group name was not found. The report
                // is made at Error level, and if that call returns, processing continues with the
                // zero numbering.
                if (eobj.EPR.EPR_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPRCmd)", $"Group name {eobj.EPR.EPR_GN} not found.", LogLevel.Error);
                }
            }

            // When group resolution reports a cut, the location is taken from the location ID it
            // returned, extended by EPR_BN and EPR_PN, instead of from the numbering.
            if (!groupCut)
            {
                var epd = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN);
                // If the numbering cannot be split, LocationID keeps whatever value robj already
                // held.
                if (epd != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, isVirtualGroup, epd.Item1, epd.Item2, epd.Item3, eobj.EPR.EPR_BN, (ushort)eobj.EPR.EPR_PN, 0);
                }
            }
            else
            {
                robj.LocationID = GetLocIDForSubObject(lid, eobj.EPR.EPR_BN, (ushort)eobj.EPR.EPR_PN);
            }
            // GroupName is set before the checks below, so a named group alone is enough to avoid
            // the unsupported result.
            robj.GroupName = eobj.EPR.EPR_GN;

            // With no location and no group name there is nothing to address, so the command is
            // reported as unsupported.
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                commandNotSupported = true;
                return false;
            }
            else if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
            {
                // A missing or empty location is accepted only for virtual groups, which get an
                // empty CLocationID. Otherwise the failure is passed on at Verbose level and false
                // is returned with commandNotSupported still false.
                if (!isVirtualGroup)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", $"Could not find LocationID for the following: {eobj.EPR.EPR_EPT} {eobj.EPR.EPR_EPN} {eobj.EPR.EPR_BN} {eobj.EPR.EPR_PN} {eobj.EPR.EPR_GN}", LogLevel.Verbose);
                    return false;
                }
                robj.LocationID = new RoomRProtocol.CLocationID();
            }

            bool outIsConfig = false;
            // outIsConfig comes back with the property ID. A false value becomes an unsupported
            // result below, but only after the location and property type have been filled in.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EPR.EPR_EPT, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, out outIsConfig);

            // AdjustLocationId runs after the property is known and may replace the location,
            // based on the endpoint type, number and block.
            robj.LocationID = AdjustLocationId(robj.LocationID, eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN);

            // The property type decides how EPR_PV is turned into bytes below, so it must be set
            // before the value conversion.
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            robj.GroupName = eobj.EPR.EPR_GN;

            if (!outIsConfig)
            {
                commandNotSupported = true;
                return false;
            }

            // Any exception from the conversion is caught and turned into a false return, with
            // commandNotSupported left false.
            try
            {
                byte[] epv = E2RCommon.GetValueArrayFromString(eobj.EPR.EPR_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (UInt32)epv.Length;
                robj.ValueArray = epv;
            }
            catch
            {
                return false;
            }

            // Group names are kept only for virtual groups; for other targets, the location alone
            // addresses the command.
            if (!isVirtualGroup)
            {
                robj.GroupName = string.Empty;
            }

            return true;
        }

        /// <summary>
        /// Only the message is carried across, the incoming value is not used, and the call always
        /// succeeds.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CFACTORYDEFAULTCmd eobj, ref RoomRProtocol.CSystemDefault robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // Ignore given value.

            // Set preset instructions into the command
            robj.Message = eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG;

            return true;
        }

        /// <summary>
        /// Builds a feedback-control command from an FBE request. The feedback option is copied as
        /// a byte, and the target is resolved as in the set-value overload but always with block 37
        /// and parameter 0. Only the options listed in the switch are accepted; any other returns
        /// false with commandNotSupported still false.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CFBECmd eobj, ref RoomRProtocol.CFeedbackControl robj, RoomRProtocol.CVTable vtable, out bool commandNotSupported)
        {
            bool supported = true;
            commandNotSupported = false;
            robj.FeedbackCommand = (byte)eobj.FBE.FBE_FBEO;

            robj.Message = eobj.FBE.FBE_MSG;

            bool virtualGroupName = false;
            bool groupCut = false;
            RoomRProtocol.CLocationID lid = null;
            // Group resolution runs with block number 0, and the resolved numbering is written
            // back into eobj.
            if (eobj.FBE.FBE_GN != string.Empty || (eobj.FBE.FBE_EPT == 0 && eobj.FBE.FBE_EPN == 0))
            {
                decimal theEPN = 0;
                eobj.FBE.FBE_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN, ref theEPN, out virtualGroupName, ref groupCut, ref lid, 0);
                eobj.FBE.FBE_EPN = theEPN;
            }

            if (!groupCut)
            {
                var epd = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);
                if (epd != null)
                {
                    // The fixed block 37 replaces any block from the command for every feedback
                    // target on this path.
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, virtualGroupName, epd.Item1, epd.Item2, epd.Item3, 37, 0, 0);
                    // A location that cannot be resolved is replaced with an empty CLocationID
                    // here. The null check below can then fail only on the group-cut path, or when
                    // the numbering cannot be split and robj held no location.
                    if (robj.LocationID == null)
                    {
                        robj.LocationID = new RoomRProtocol.CLocationID();
                    }
                }
            }
            else
            {
                // On the group-cut path, the same fixed block 37 and parameter 0 are applied to
                // the location returned by group resolution.
                robj.LocationID = GetLocIDForSubObject(lid, 37, 0);
            }

            // The group name is copied only for virtual groups; otherwise GroupName keeps the
            // value robj arrived with.
            if (virtualGroupName)
            {
                robj.GroupName = eobj.FBE.FBE_GN;
            }

            // Returns false, without setting commandNotSupported, when there is neither a location
            // nor a group name to address.
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                return false;
            }

            // Meter, phase, mute, level and level-query options need no extra data, while STATUS
            // also decodes the report text in FBE_PV.
            switch ((DaldaVan.CEPMPX_FBEAbstractContainer.FBE_FBEO_enum)eobj.FBE.FBE_FBEO)
            {
                case DaldaVan.CEPMPX_FBEAbstractContainer.FBE_FBEO_enum.METER:
                case DaldaVan.CEPMPX_FBEAbstractContainer.FBE_FBEO_enum.PHASE:
                case DaldaVan.CEPMPX_FBEAbstractContainer.FBE_FBEO_enum.MUTE:
                case DaldaVan.CEPMPX_FBEAbstractContainer.FBE_FBEO_enum.LEVEL:
                case DaldaVan.CEPMPX_FBEAbstractContainer.FBE_FBEO_enum.LEVEL_QUERY:
                    break;
                case DaldaVan.CEPMPX_FBEAbstractContainer.FBE_FBEO_enum.STATUS:
                    // FeedbackNotch depends on LocationID, so it is computed only after the
                    // location has been resolved.
                    robj.FeedbackNotch = GetFeedbackNotchesFromReport(eobj.FBE.FBE_PV, robj.LocationID);
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", $"translating feedback node report {eobj.FBE.FBE_PV}", LogLevel.Verbose);
                    break;
                // Unlisted options make the method return false, although robj has already
                // received the command byte, message and location.
                default:
                    supported = false;
                    break;
            }

            return supported;
        }
        /// <summary>
        /// Turns an FBE request into a set-value command by mapping feedback options 7 to 11 onto
        /// fixed property IDs, then packing FBE_PV by that property's type. Target resolution
        /// matches the feedback-control overload, except that an unresolved location is left null
        /// instead of being replaced.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CFBECmd eobj, ref RoomRProtocol.CSetValue robj, RoomRProtocol.CVTable vtable, out bool commandNotSupported)
        {
            bool supported = true;
            commandNotSupported = false;
            // convert CFBECmd to CSetValue

            // bail out with conversion error if we have no suitable target (group)
            robj.Message = eobj.FBE.FBE_MSG;

            bool virtualGroupName = false;
            bool groupCut = false;
            RoomRProtocol.CLocationID lid = null;
            if (eobj.FBE.FBE_GN != string.Empty || (eobj.FBE.FBE_EPT == 0 && eobj.FBE.FBE_EPN == 0))
            {
                decimal theEPN = 0;
                eobj.FBE.FBE_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN, ref theEPN, out virtualGroupName, ref groupCut, ref lid, 0);
                eobj.FBE.FBE_EPN = theEPN;
            }

            if (!groupCut)
            {
                var epd = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);
                if (epd != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, virtualGroupName, epd.Item1, epd.Item2, epd.Item3, 37, 0, 0);
                }
            }
            else
            {
                robj.LocationID = GetLocIDForSubObject(lid, 37, 0);
            }

            if (virtualGroupName)
            {
                robj.GroupName = eobj.FBE.FBE_GN;
            }

            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                return false;
            }
            // The option is converted with MyConvert.ToByte here, whereas the feedback-control
            // overload casts it directly.
            byte feedbackCommand = MyConvert.ToByte(eobj.FBE.FBE_FBEO);
            // Options other than 7 to 11 leave PropertyID as robj already held it, and the
            // conversion below then runs with that property's type.
            switch (feedbackCommand)
            {
                // Each case passes the property name, formatted through a RoomRProtocol enum, to
                // E2RCommon.ThrowNotImplementedException at Verbose level. Option 7 is formatted
                // with EProperties, and options 8 to 11 with EOverriddenProperties.
                case 7:
                    {
                        robj.PropertyID = 225;
                        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", $"translating feedback property {(RoomRProtocol.Constants.EProperties)robj.PropertyID}", LogLevel.Verbose);
                    }
                    break;
                case 8:
                    {
                        robj.PropertyID = 65949;
                        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", $"translating feedback property {(RoomRProtocol.Constants.EOverriddenProperties)robj.PropertyID}", LogLevel.Verbose);
                    }
                    break;
                case 9:
                    {
                        robj.PropertyID = 65950;
                        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", $"translating feedback property {(RoomRProtocol.Constants.EOverriddenProperties)robj.PropertyID}", LogLevel.Verbose);
                    }
                    break;
                case 10:
                    {
                        robj.PropertyID = 65951;
                        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", $"translating feedback property {(RoomRProtocol.Constants.EOverriddenProperties)robj.PropertyID}", LogLevel.Verbose);
                    }
                    break;
                case 11:
                    {
                        robj.PropertyID = 65952;
                        E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", $"translating feedback property {(RoomRProtocol.Constants.EOverriddenProperties)robj.PropertyID}", LogLevel.Verbose);
                    }
                    break;
            }

            // Both the type lookup and the value conversion are inside the try, so a failure in
            // either one returns false.
            try
            {
                robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
                byte[] epv = E2RCommon.GetValueArrayFromString(eobj.FBE.FBE_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (UInt32)epv.Length;
                robj.ValueArray = epv;
            }
            catch
            {
                return false;
            }

            // supported is never changed in this overload, so reaching this line always returns
            // true.
            return supported;
        }

        /// <summary>
        /// Copies a file-receive request into a firmware update: FILERX_FN becomes the binary file,
        /// FILERX_FT is converted to the firmware type, and FILERX_BXN becomes the name.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CFILERXCmd eobj, ref RoomRProtocol.CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.BinaryFilename = eobj.FILERX.FILERX_FN;
            robj.FirmwareType = MyConvert.ToUInt16(eobj.FILERX.FILERX_FT);
            robj.Message = eobj.FILERX.FILERX_MSG;
            robj.Name = eobj.FILERX.FILERX_BXN;
            return true;
        }

        /// <summary>
        /// Copies only the message and the FILERX_BXN name, and always returns true.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CFILERXCmd eobj, ref RoomRProtocol.CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.FILERX.FILERX_MSG;
            robj.Name = eobj.FILERX.FILERX_BXN;
            return true;
        }

        /// <summary>
        /// Same two fields as the live-values overload, copied into a log request.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CFILERXCmd eobj, ref RoomRProtocol.CGetLog robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.FILERX.FILERX_MSG;
            robj.Name = eobj.FILERX.FILERX_BXN;
            return true;
        }

        /// <summary>
        /// Same two fields again, copied into a system-file command.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CFILERXCmd eobj, ref RoomRProtocol.CSetSystemFileCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.FILERX.FILERX_MSG;
            robj.Name = eobj.FILERX.FILERX_BXN;
            return true;
        }

        /// <summary>
        /// For a file transfer, the binary file name comes from FILERX_PV, whereas the
        /// firmware-update overload takes it from FILERX_FN.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CFILERXCmd eobj, ref RoomRProtocol.CTransferFile robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Name = eobj.FILERX.FILERX_BXN;
            robj.BinaryFilename = eobj.FILERX.FILERX_PV;
            robj.Message = eobj.FILERX.FILERX_MSG;

            return true;
        }

        /// <summary>
        /// Only the message and the FILETX_BXN name are copied; a FILETX command sets no binary
        /// file or firmware type.
        /// </summary>
        bool CopyEPACmdToRoomRCmd(DaldaVan.CFILETXCmd eobj, ref RoomRProtocol.CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.FILETX.FILETX_MSG;
            robj.Name = eobj.FILETX.FILETX_BXN;
            return true;
        }

        bool CopyEPACmdToRoomRCmd(DaldaVan.CFILETXCmd eobj, ref RoomRProtocol.CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.FILETX.FILETX_MSG;
            // For FILETX the live-values name comes from FILETX_PV, whereas the FILERX overload
            // takes it from FILERX_BXN.
            robj.Name = eobj.FILETX.FILETX_PV;

            return true;
        }
    }
}

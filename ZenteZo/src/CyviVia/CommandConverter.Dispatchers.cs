/*
 * Converts parsed text-protocol command objects into RmrProtocol_V10 command objects, with one
 * CopyEPACmdToRoomRCmd overload for each pair of source and target type. Most overloads follow the
 * same path. They resolve the target address, turning a group name into system numbering with
 * E2RCommon.ConvertGroupNameToSystemNumbering when no numbering was given. They then split that
 * numbering with EPPT2RoomRCommon.GetEPDataFromSystemNumbering and build a LocationID from the
 * parts, or from a sub-object location. Finally they convert the text fields into typed values on
 * the target. Each overload sets commandNotSupported to false first and returns true only when the
 * target was filled. The routing overload also reads the "live" entries of E2RCommon's shared
 * output, speaker, huddle and virtual-reference collections, and the Kernel room tree.
 */
using System;

using Slf;

using RmrProtocol_V10;
using Constants = RmrProtocol_V10.Constants;
using ZenteZo;

namespace CyviVia
{
    internal partial class CommandConverter
    {
        /// <summary>
        /// Builds a crosspoint route command. It resolves the input endpoint to a logical input
        /// channel, then treats EP_PV as an output reference channel number and searches the "live"
        /// collections to find the matching output's LocationID. Returns false only when no logical
        /// channel can be found for the input.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CEPCmd eobj, ref CMatrixCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            // infoPVstring receives the name of the matched output, and both strings appear only
            // in the closing debug message.
            string infoPVstring = string.Empty, infoPTstring = string.Empty;
            commandNotSupported = false;

            // A numbering of 0/0 means the endpoint was addressed by group name, so the numbering
            // is resolved from EP_GN and written back into eobj.EP before it is split below.
            if (eobj.EP.EP_EPT == 0m && eobj.EP.EP_EPN == 0m)
            {
                decimal eopn = 0;
                bool enableSubObjs = false;
                CLocationID subLocID = null;
                // The real-object flag is discarded, and enableSubObjs and subLocID are not used
                // later in this overload, so only eopt and eopn matter here.
                ushort eopt = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable,
                                                                          eobj.EP.EP_GN, ref eopn, out bool _, ref enableSubObjs, ref subLocID);
                eobj.EP.EP_EPT = eopt;
                eobj.EP.EP_EPN = eopn;
            }
            // The returned tuple is used by position: Item2 picks the channel type, and Item1 and
            // Item3 feed the logical-channel lookup.
            var epData = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);
            // The routable type has to be set before the channel lookup on the next line, because
            // that lookup reads it back from robj.
            robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(epData.Item2),
                                                                        false);
            uint roomrChannel = E2RCommon.GetRoomrLogicalChannelFromEPA(epData.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(epData.Item3), Kernel, vtable);
            // uint.MaxValue is the not-found sentinel. The method returns false with
            // commandNotSupported still false, and robj keeps the InputRoutableType that was
            // already written.
            if(roomrChannel == uint.MaxValue )
            {
                return false;
            }
            robj.OutputRefCpt.InputChannelID = roomrChannel;
            robj.OutputRefCpt.OutputRefCrosspointType= (ushort)Common.Utahsystem.CrosspointType.Crosspoint;

            // A PV of exactly "0" clears the route. Any other string sets Route to true and starts
            // the output search, even when no output matches it.
            if (eobj.EP.EP_PV == (0).ToString())
            {
                robj.OutputRefCpt.Route = false;
            }
            else
            {
                robj.OutputRefCpt.Route = true;
                // The five searches below run in a fixed order: line outputs, speakers, huddle
                // outputs, huddle speakers, then virtual references. Each later search runs only
                // while this flag is false, so the first match wins.
                bool validLocationIdFound = false;

                // Since MC3 and TimeP differs in their view of outputs, all outputs of significance 
                // should be traversed, to get the corresponsing RoomR outputcustom props.
                if(E2RCommon._Outputs.ContainsKey("live"))
                {
                    // Only the list stored under the "live" key is searched. If that key is
                    // absent, this category is skipped without any error.
                    foreach (CTIMP013Output_Line element in E2RCommon._Outputs["live"])
                    {
                        ushort elementValue = element.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN;
                        // The match is a string comparison against the ushort's decimal text. For
                        // example, a PV of "12" matches EBUSS_REF_CHAN 12, but "012" or " 12" does
                        // not.
                        if (elementValue.ToString() == eobj.EP.EP_PV)
                        {
                            const byte layer = (byte)EPPT2RoomRCommon.EEPT.Output_Line;
                            // The element's ID is turned back into endpoint data under the
                            // Output_Line layer, and its LocationID is built with zero block and
                            // parameter numbers. That gives the channel-level location that
                            // OutputChannelLocationID is compared with.
                            var eopinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(layer, element.ID);
                            var locID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eopinfo.Item1, eopinfo.Item2, eopinfo.Item3,
                                                                            0m, 0,
                                                                            0);
                            // Every subroom of every physical room is scanned, but only its first
                            // audio configuration is searched.
                            foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom sr in pr.Subrooms)
                                {
                                    foreach(COutputRefProps item in sr.AudioConfigurations[0].OutputRefPropsArray)
                                    {
                                        // Matching uses Equals on the location IDs, so the result
                                        // depends on how CLocationID defines equality.
                                        if((item.OutputChannelLocationID).Equals(locID))
                                        {
                                            infoPVstring = item.Name;
                                            // The output's own LocationID is stored, not the
                                            // channel location used for matching.
                                            robj.OutputRefCpt.OutputRefPropsLocID = item.LocationID;
                                            validLocationIdFound = true;
                                            break;
                                        }
                                    }
                                    // The break only leaves the innermost loop, so this check and
                                    // the next two break out of the subroom, room and element
                                    // loops in turn once a match is found.
                                    if (validLocationIdFound) break;
                                }
                                if (validLocationIdFound) break;
                            }
                        }
                        if (validLocationIdFound) break;
                    }
                }

                // Speakers are searched in the same way as line outputs, using the speaker
                // reference channel and the Speaker layer.
                if(!validLocationIdFound && E2RCommon._Speakers.ContainsKey("live"))
                {
                    foreach (CTIMP017Speaker element in E2RCommon._Speakers["live"])
                    {
                        ushort elementValue = element.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN;
                        if (elementValue.ToString() == eobj.EP.EP_PV)
                        {
                            const byte layer = (byte)EPPT2RoomRCommon.EEPT.Speaker;
                            var eopinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(layer, element.ID);
                            var locID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eopinfo.Item1, eopinfo.Item2, eopinfo.Item3,
                                                                            0m, 0,
                                                                            0);
                            foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom sr in pr.Subrooms)
                                {
                                    foreach (COutputRefProps item in sr.AudioConfigurations[0].OutputRefPropsArray)
                                    {
                                        if ((item.OutputChannelLocationID).Equals(locID))
                                        {
                                            infoPVstring = item.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = item.LocationID;
                                            validLocationIdFound = true;
                                            break;
                                        }
                                    }
                                    if (validLocationIdFound) break;
                                }
                                if (validLocationIdFound) break;
                            }
                        }
                        if (validLocationIdFound) break;
                    }
                }

                // Huddle outputs use the HOutput layer and otherwise follow the same search.
                if (!validLocationIdFound && E2RCommon._HuddleOuts.ContainsKey("live"))
                {
                    foreach (CHUD001HOutput_Line element in E2RCommon._HuddleOuts["live"])
                    {
                        ushort elementValue = element.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN;
                        if (elementValue.ToString() == eobj.EP.EP_PV)
                        {
                            const byte layer = (byte)EPPT2RoomRCommon.EEPT.HOutput;
                            var eopinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(layer, element.ID);
                            var locID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eopinfo.Item1, eopinfo.Item2, eopinfo.Item3,
                                                                           0m, 0,
                                                                           0);
                            foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom sr in pr.Subrooms)
                                {
                                    foreach (COutputRefProps item in sr.AudioConfigurations[0].OutputRefPropsArray)
                                    {
                                        if ((item.OutputChannelLocationID).Equals(locID))
                                        {
                                            infoPVstring = item.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = item.LocationID;
                                            validLocationIdFound = true;
                                            break;
                                        }
                                    }
                                    if (validLocationIdFound) break;
                                }
                                if (validLocationIdFound) break;
                            }
                        }
                        if (validLocationIdFound) break;
                    }
                }

                // Huddle speakers follow the same search, with the layer given as a literal value
                // instead of an EEPT member.
                if (!validLocationIdFound && E2RCommon._HuddleSpeakers.ContainsKey("live"))
                {
                    foreach (CHUD001HSpeaker element in E2RCommon._HuddleSpeakers["live"])
                    {
                        ushort elementValue = element.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN;
                        if (elementValue.ToString() == eobj.EP.EP_PV)
                        {
                            const byte layer = 41;
                            var eopinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(layer, element.ID);
                            var locID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, eopinfo.Item1, eopinfo.Item2, eopinfo.Item3,
                                                                           0m, 0,
                                                                           0);
                            foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom sr in pr.Subrooms)
                                {
                                    foreach (COutputRefProps item in sr.AudioConfigurations[0].OutputRefPropsArray)
                                    {
                                        if ((item.OutputChannelLocationID).Equals(locID))
                                        {
                                            infoPVstring = item.Name;
                                            robj.OutputRefCpt.OutputRefPropsLocID = item.LocationID;
                                            validLocationIdFound = true;
                                            break;
                                        }
                                    }
                                    if (validLocationIdFound) break;
                                }
                                if (validLocationIdFound) break;
                            }
                        }
                        if (validLocationIdFound) break;
                    }
                }

                // Virtual references are matched differently. Each custom output property's
                // LocationID is turned back into a system number and compared with the element's
                // ID. On a match infoPVstring is not set, so the debug message shows an empty
                // output name.
                if (!validLocationIdFound && E2RCommon._VirtualRefs.ContainsKey("live"))
                {
                    foreach (CTIMP013Virtual_Reference element in E2RCommon._VirtualRefs["live"])
                    {
                        ushort elementValue = element.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN;
                        if (elementValue.ToString() == eobj.EP.EP_PV)
                        {
                            foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom sr in pr.Subrooms)
                                {
                                    foreach (COutputRefCustomProps item in sr.AudioConfigurations[0].OutputRefCustomPropsArray)
                                    {
                                        // The device ID comes from the model ID in the first node,
                                        // and the channel is the second node's ObjectID plus one.
                                        // For example, an ObjectID of 2 gives channel 3 before
                                        // GetSystemNumbering combines them.
                                        decimal did = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(item.LocationID.IDNode[0].ObjectID, Kernel), item.LocationID.IDNode[1].ObjectID + 1);
                                        if ((decimal)element.ID == did)
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = item.LocationID;
                                            validLocationIdFound = true;
                                            break;
                                        }
                                    }
                                }
                                // No break follows the subroom loop here, so the remaining
                                // subrooms of the same room are still scanned after a match.
                                if (validLocationIdFound) break;
                            }
                        }
                        if (validLocationIdFound) break;
                    }
                }
            }

            // The debug message is built from the resolved input channel and the matched output
            // name, with Route shown as True or False.
            E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd",
                                                   string.Format("Creating Ref Command for {0}({1}) and {2}({3}) with route = {4}",
                                                                 eobj.EP.EP_GN, robj.OutputRefCpt.InputChannelID, infoPVstring, infoPTstring, robj.OutputRefCpt.Route),
                                                   LogLevel.debug);
            // Reached whether or not an output reference was found. When nothing matched,
            // OutputRefPropsLocID keeps whatever value robj already had.
            return true;
        }

        /// <summary>
        /// Maps a preset-run request directly: the PV text becomes the preset command name, with a
        /// fixed RUN_PRESET command type. No address lookup is done.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CEPCFCmd eobj, ref CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.EPCF.EPCF_PV;
            robj.CommandType = (byte)Constants.ECommandType.COMMAND_TYPE_RUN_PRESET;
            robj.Message = eobj.EPCF.EPCF_MSG;
            return true;
        }

        /// <summary>
        /// Builds a property write. It resolves the location from group name or numbering, picks
        /// the property from the block and parameter numbers, and encodes the PV text as bytes of
        /// the property's type. GroupName stays on the result only when the group name names a real
        /// object.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CEPRCmd eobj, ref CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.EPR.EPR_MSG;

            bool groupNameIsRealObjectName = false;
            bool enableSubObjs = false;
            CLocationID subLocID = null;

            // A non-empty group name takes priority over any numbering that was given. Numbering
            // of 0/0 also forces the lookup, so with an empty name it runs on an empty string.
            if (eobj.EPR.EPR_GN != string.Empty ||
                (eobj.EPR.EPR_EPT == 0m && eobj.EPR.EPR_EPN == 0m))
            {
                decimal eopn = 0;
                ushort eopt = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable,
                                                                          eobj.EPR.EPR_GN, ref eopn, out groupNameIsRealObjectName, ref enableSubObjs, ref subLocID);
                eobj.EPR.EPR_EPT = eopt;
                eobj.EPR.EPR_EPN = eopn;

                // An EPT of 0 after the lookup means the name was not resolved. This passes a
                // warning-level message and continues, leaving the location checks below to decide
                // the result.
                if (eobj.EPR.EPR_EPT == 0m)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPRCmd)",
                                                           string.Format("Group name {0} not found.", eobj.EPR.EPR_GN),
                                                           LogLevel.warn);
                }
            }

            // A sub-object result from the group lookup gives a ready-made base location in
            // subLocID, so the numbering split is skipped.
            if (!enableSubObjs)
            {
                var epinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN);
                // When the numbering cannot be split, robj.LocationID is not assigned here and
                // keeps its incoming value.
                if (epinfo != null)
                {
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupNameIsRealObjectName, epinfo.Item1, epinfo.Item2, epinfo.Item3,
                                                                          eobj.EPR.EPR_BN, (ushort)eobj.EPR.EPR_PN);
                }
            }
            else
            {
                // The block number and parameter number select the part of the sub-object to
                // address.
                robj.LocationID = GetLocIDForSubObject(subLocID, eobj.EPR.EPR_BN, (ushort)eobj.EPR.EPR_PN);
            }

            robj.GroupName = eobj.EPR.EPR_GN;

            // GroupName was just copied from EPR_GN, so this means no location and no group name.
            // Only this case marks the command as unsupported rather than merely failed.
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                commandNotSupported = true;
                return false;
            }
            // An empty location is treated like a missing one. A real object named by group name
            // is addressed through GroupName, so it gets a blank CLocationID instead of failing.
            if (robj.LocationID == null || IsEmptyLocId(robj.LocationID))
            {
                if (!groupNameIsRealObjectName)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd", 
                                                           string.Format("Could not find LocationID for the following: {0} {1} {2} {3} {4}",
                                                                         eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, 
                                                                         eobj.EPR.EPR_BN, eobj.EPR.EPR_PN,
                                                                         eobj.EPR.EPR_GN), 
                                                           LogLevel.debug);
                    // Returns false with commandNotSupported still false, so the caller can tell a
                    // lookup failure from an unsupported command.
                    return false;
                }
                else
                {
                    robj.LocationID = new CLocationID();
                }
            }

            // decoded reports whether the EPT, BN and PN combination maps to a known property. The
            // property ID and type are still written to robj before that flag is checked.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EPR.EPR_EPT, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, out bool decoded);
            // AdjustLocationId can replace the location, including the blank one made above for
            // group-addressed objects, using the endpoint and block numbers.
            robj.LocationID = AdjustLocationId(robj.LocationID, eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN, eobj.EPR.EPR_BN);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            // GroupName is set again here and cleared at the end when the name is not a real
            // object name.
            robj.GroupName = eobj.EPR.EPR_GN;
            if (decoded == false)
            {
                commandNotSupported = true;
                return false;
            }

            try
            {
                // The value bytes depend on the property type, so PropertyTypeID has to be set
                // first. For example, the same PV text can give arrays of different lengths for
                // different types.
                byte[] valArray = E2RCommon.GetValueArrayFromString(
                        eobj.EPR.EPR_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)valArray.Length;
                robj.ValueArray = valArray;
            }
            catch
            {
                // Any parse or encoding exception is swallowed and reported as a plain failure,
                // with commandNotSupported false and robj partly filled.
                return false;
            }

            if (groupNameIsRealObjectName == false)
            {
                // A group name that only helped find a numbered location is cleared, so the target
                // is addressed by LocationID alone.
                robj.GroupName = string.Empty;
            }

            return true;
        }

        /// <summary>
        /// A factory-default request carries only its message, and this conversion cannot fail.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFACTORYDEFAULTCmd eobj, ref CSystemDefault robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG;
            return true;
        }

        /// <summary>
        /// Builds a feedback-control command from the FBEO code. Location resolution follows the
        /// property-write overload, but with a fixed block number of 37 and parameter 0. Only the
        /// listed feedback codes are accepted.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFBECmd eobj, ref CFeedbackControl robj, CVTable vtable, out bool commandNotSupported)
        {

            bool commandSupported = true;
            commandNotSupported = false;
            // The decimal code is cast straight to byte, and the switch below tests that value.
            robj.FeedbackCommand = (byte)eobj.FBE.FBE_FBEO;
            robj.Message = eobj.FBE.FBE_MSG;

            bool groupNameIsRealObjectName = false;
            bool enableSubObjs = false;
            CLocationID subLocID = null;

            // As in the property-write overload, a non-empty group name or 0/0 numbering sends the
            // name through the group lookup, and the resolved numbering overwrites FBE_EPT and
            // FBE_EPN.
            if (eobj.FBE.FBE_GN != string.Empty || ((eobj.FBE.FBE_EPT == 0m) && (eobj.FBE.FBE_EPN == 0m)))
            {
                decimal eopn = 0;
                eobj.FBE.FBE_EPT = (decimal)(E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN,
                                                                                         ref eopn, out groupNameIsRealObjectName, ref enableSubObjs, ref subLocID));
                eobj.FBE.FBE_EPN = eopn;
            }
            if (!enableSubObjs)
            {
                var epInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);
                if (epInfo != null)
                {
                    // The block number 37m and parameter 0 are fixed here, so every feedback
                    // command resolves to the same block of the endpoint.
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupNameIsRealObjectName, epInfo.Item1, epInfo.Item2, epInfo.Item3,
                                                                          37m, 0);
                    // In this branch a missing location becomes a blank one, so the null check
                    // further down can only fail when the split returns null or the sub-object
                    // lookup gives null.
                    if (robj.LocationID == null)
                    {
                        robj.LocationID = new CLocationID();
                    }
                }
            }
            else
            {
                robj.LocationID = GetLocIDForSubObject(subLocID, 37m, 0);
            }
            // GroupName is set only for real object names. Otherwise robj keeps its incoming
            // GroupName.
            if (groupNameIsRealObjectName)
            {
                robj.GroupName = eobj.FBE.FBE_GN;
            }

            // Returns false without marking the command unsupported.
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                return false;
            }

            switch (robj.FeedbackCommand)
            {
                // These five codes need no extra data: the command byte and location already set
                // are enough.
                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_ENABLE:
                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_DISABLE:
                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_ADVANCE_ENABLE:
                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_ADVANCE_DISABLE:
                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_RECORD_MAXIMUM:
                    break;

                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_REPORT_FEEDBACK_LEVEL:
                    // Only the level-report command parses PV, turning it into notch data for the
                    // resolved location.
                    robj.FeedbackNotch = GetFeedbackNotchesFromReport(eobj.FBE.FBE_PV, robj.LocationID);
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", 
                                                           string.Format("translating feedback node report {0}", eobj.FBE.FBE_PV),
                                                           LogLevel.debug);
                    break;

                default:
                    // An unlisted code makes the method return false, while commandNotSupported
                    // stays false.
                    commandSupported = false;
                    break;
            }
            return commandSupported;
        }

        /// <summary>
        /// Converts feedback settings that are carried as property writes. The FBEO code picks a
        /// feedback property, and the PV text is encoded for that property's type. Location
        /// resolution is the same as in the feedback-control overload.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFBECmd eobj, ref CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            bool commandSupported = true;
            commandNotSupported = false;
            robj.Message = eobj.FBE.FBE_MSG;

            bool groupNameIsRealObjectName = false;
            bool enableSubObjs = false;
            CLocationID subLocID = null;

            if (eobj.FBE.FBE_GN != string.Empty || ((eobj.FBE.FBE_EPT == 0m) && (eobj.FBE.FBE_EPN == 0m)))
            {
                decimal eopn = 0;
                eobj.FBE.FBE_EPT = (decimal)(E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.FBE.FBE_GN,
                                                                                         ref eopn, out groupNameIsRealObjectName, ref enableSubObjs, ref subLocID));
                eobj.FBE.FBE_EPN = eopn;
            }
            if (!enableSubObjs)
            {
                var epinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);
                if (epinfo != null)
                {
                    // Unlike the feedback-control overload, a null location is not replaced with a
                    // blank one here, so it reaches the null-and-empty-group check below.
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupNameIsRealObjectName, epinfo.Item1, epinfo.Item2, epinfo.Item3,
                                                                          37m, 0);
                }
            }
            else
            {
                robj.LocationID = GetLocIDForSubObject(subLocID, 37m, 0);
            }
            if (groupNameIsRealObjectName)
            {
                robj.GroupName = eobj.FBE.FBE_GN;
            }

            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                return false;
            }

            // FBEO is converted with MyConvert.ToByte here, while the control overload uses a
            // direct cast.
            switch (MyConvert.ToByte(eobj.FBE.FBE_FBEO))
            {
                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_SET_MAXIMUM_FEEDBACK_NOTCH:
                    // The maximum-notch setting uses a standard property, while the other four
                    // codes map to members of EOverriddenProperties.
                    robj.PropertyID = (uint)Constants.EProperties.PROP_FEEDBACK_MAXLEVELREF;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", 
                                                           string.Format("translating feedback property {0}",
                                                                         ((Constants.EProperties)(robj.PropertyID)).ToString()),
                                                           LogLevel.debug);
                    break;

                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_SET_FEEDBACK_NOTCH_OFFSET:
                    robj.PropertyID = (uint)Constants.EOverriddenProperties.PROP_FEEDBACK_NOTCHOFFSET;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                                           string.Format("translating feedback property {0}",
                                                                         ((Constants.EOverriddenProperties)(robj.PropertyID)).ToString()),
                                                           LogLevel.debug);
                    break;

                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_SET_NOTCH_LIMIT:
                    robj.PropertyID = (uint)Constants.EOverriddenProperties.PROP_FEEDBACK_MAXDEP;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                                           string.Format("translating feedback property {0}",
                                                                         ((Constants.EOverriddenProperties)(robj.PropertyID)).ToString()),
                                                           LogLevel.debug);
                    break;

                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_SET_RECOVERY_RATE:
                    robj.PropertyID = (uint)Constants.EOverriddenProperties.PROP_FEEDBACK_RESET;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                                           string.Format("translating feedback property {0}",
                                                                         ((Constants.EOverriddenProperties)(robj.PropertyID)).ToString()),
                                                           LogLevel.debug);
                    break;

                case (byte)Constants.EFeedbackCommands.CMD_FEEDBACK_SET_RECOVERY_DELAY:
                    robj.PropertyID = (uint)Constants.EOverriddenProperties.PROP_FEEDBACK_TIMETICK;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)",
                                                           string.Format("translating feedback property {0}",
                                                                         ((Constants.EOverriddenProperties)(robj.PropertyID)).ToString()),
                                                           LogLevel.debug);
                    // The switch has no default, so an unlisted code leaves PropertyID at its
                    // incoming value, and the code below still runs with it.
                    break;
            }

            try
            {
                // The property type is looked up inside the try block, so a failure there also
                // gives false, just like a value that cannot be parsed.
                robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
                byte[] valArray = E2RCommon.GetValueArrayFromString(
                        eobj.FBE.FBE_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)valArray.Length;
                robj.ValueArray = valArray;
            }
            catch
            {
                return false;
            }

            // commandSupported is never changed in this overload, so it returns true whenever the
            // value encoding succeeds.
            return commandSupported;
        }

        /// <summary>
        /// Fills a crossover filter command: it resolves the filter's block location, then copies
        /// type, frequency, slope, subtype and enable flag from the text fields.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CCrossoverFilterCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // This flag is set when the numbering was missing and resolved from the group name,
            // and it is passed to the location lookup where other overloads pass the real-object
            // flag.
            bool enableSubObjs = false;

            //if the input group&name is set (clean group&name, no number), prefer to use the group&name info.
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                // This overload resolves the group name in place through the ref parameter,
                // filling FILTER_EPT and FILTER_EPN in eobj.
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                enableSubObjs = true;
            }

            // The block is derived from the endpoint type and filter number, so the same filter
            // number can give different blocks on different endpoint types.
            decimal blockNum = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            var epinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, enableSubObjs, epinfo.Item1, epinfo.Item2, epinfo.Item3,
                                                                  blockNum, 0);
            // GroupName is copied before the null check, so a failed lookup still leaves it on
            // robj.
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }

            // Every field goes through MyConvert, so the text format it accepts decides what input
            // parses.
            robj.Type = MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Slope = MyConvert.ToDecimal(eobj.FILTER.FILTER_SLOPE);
            robj.FilterSubType = MyConvert.ToUInt16(eobj.FILTER.FILTER_SFT);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Same addressing as the crossover overload. A horn filter needs only frequency and
        /// enable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CHornFilterCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            bool enableSubObjs = false;

            //if the input group&name is set (clean group&name, no number), prefer to use the group&name info.
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                enableSubObjs = true;
            }

            decimal blockNum = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            var epinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, enableSubObjs, epinfo.Item1, epinfo.Item2, epinfo.Item3,
                                                                  blockNum, 0);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Same addressing as the crossover overload. A notch filter takes frequency, bandwidth and
        /// enable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CNotchFilterCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            bool enableSubObjs = false;

            //if the input group&name is set (clean group&name, no number), prefer to use the group&name info.
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                enableSubObjs = true;
            }

            decimal blockNum = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            var epinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, enableSubObjs, epinfo.Item1, epinfo.Item2, epinfo.Item3,
                                                                  blockNum, 0);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Bandwidth = MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Same addressing as the crossover overload. A pass filter takes type, frequency and
        /// enable, with no slope.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CPassFilterCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            bool enableSubObjs = false;

            //if the input group&name is set (clean group&name, no number), prefer to use the group&name info.
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                enableSubObjs = true;
            }

            decimal blockNum = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            var epinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, enableSubObjs, epinfo.Item1, epinfo.Item2, epinfo.Item3,
                                                                  blockNum, 0);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Type = MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Same addressing as the crossover overload. A parametric EQ takes frequency, gain,
        /// bandwidth and enable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CPeqFilterCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            bool enableSubObjs = false;

            //if the input group&name is set (clean group&name, no number), prefer to use the group&name info.
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                enableSubObjs = true;
            }

            decimal blockNum = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            var epinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, enableSubObjs, epinfo.Item1, epinfo.Item2, epinfo.Item3, blockNum,
                                                                  0);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
            robj.Bandwidth = MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Same addressing as the other filter overloads. A shelving filter takes type, frequency,
        /// gain and enable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CShelvingFilterCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            bool enableSubObjs = false;

            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                enableSubObjs = true;
            }

            decimal blockNum = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            var epinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, enableSubObjs, epinfo.Item1, epinfo.Item2, epinfo.Item3, 
                                                                  blockNum, 0);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Type = MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// A clear-filter command needs only the resolved block location and group name, so it
        /// succeeds whenever the location is found.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref CClearFilter robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            bool enableSubObjs = false;

            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                enableSubObjs = true;
            }

            decimal blockNum = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            var epinfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, enableSubObjs, epinfo.Item1, epinfo.Item2, epinfo.Item3,
                                                                  blockNum, 0);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns a gate command into a presence-gate enable flag and its message. No address lookup
        /// is done.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CGATECmd eobj, ref CGatePresenceCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // The threshold is strict: a TOV of 1.5 enables the gate (1), while exactly 1 or 0.5
            // disables it (0).
            robj.Enable = eobj.GATE.GATE_TOV > 1m ? (byte)1 : (byte)0;
            robj.Message = eobj.GATE.GATE_MSG;

            return true;
        }
    }
}

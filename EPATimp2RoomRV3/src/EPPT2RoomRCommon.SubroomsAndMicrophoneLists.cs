/*
 * Resolves a filter command's group name into an endpoint type (FILTER_EPT) and system number
 * (FILTER_EPN) by searching the kernel's room model, builds comma-separated system-number lists
 * for microphone arrays, and maps an EPA endpoint type and number pair to two EDataType values
 * through _EndpointMapping. ConvertGroupNameToSystemNumbering walks each physical room, first its
 * component groups and then its subrooms, and only after all of them the system room, handing
 * subroom searches to LookThroughSubrooms. LookThroughSubrooms checks the channel categories of
 * each subroom's first audio configuration in a fixed order, so the first name match wins. The
 * command is passed by ref and changed in place rather than returned. Inside each match the
 * endpoint type is assigned before the system number is computed, because the number is derived
 * from it.
 */
using System;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using RmrProtocol_V10;
using EPATimp2RoomR_V3;
using EPATimpProtocol_V3;
using RmrProtocol_V10;
using Slf;

namespace EPATimp2RoomR_V3
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Fills in FILTER_EPT, and for subroom channels also FILTER_EPN, from FILTER_GN, leaving
        /// the command untouched when nothing matches. The search order sets priority: a component
        /// group in an earlier physical room beats any later room, a room's own groups beat its
        /// subrooms, and the system room is consulted only when no physical room matched.
        /// Component-group matches set the type but leave FILTER_GN in place, while subroom matches
        /// clear it.
        /// </summary>
        internal void ConvertGroupNameToSystemNumbering(ref CFILTERCmd eobj, CKernel Kernel)
        {
            // don't have a group name so no Endpoint to find
            if (eobj.FILTER.FILTER_GN == string.Empty)
            {
                return;
            }

            // With no kernel there is nothing to search, so the name is blanked and FILTER_EPT and
            // FILTER_EPN keep whatever values they already had.
            if (Kernel == null)
            {
                // couldn't find Endpoint so no system number
                eobj.FILTER.FILTER_GN = string.Empty;
                return;
            }

            // Search through the groups
            string groupname = eobj.FILTER.FILTER_GN;
            // Set by the first match anywhere. Both nested loops and the system-room fallback read
            // it to stop searching.
            bool searchcomplete = false;
            foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
            {
                foreach (CComponentGroup compgrp in room.ComponentGroups)
                {
                    // Names are compared with ordinal, case-sensitive string equality, so for
                    // example "Mics" does not match "mics".
                    if (compgrp.Name == groupname)
                    {
                        // found the group name so now use it to get the system numbering
                        EDataType objecttype = ConvertRoutableTypeToEObject(compgrp.RoutableComponentGrpType);
                        // The group's routable type is first converted to an EDataType, then cast
                        // to uint to look up the EPA endpoint type. FILTER_EPN is not touched on
                        // this path.
                        eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)objecttype);
                        searchcomplete = true;
                        break;
                    }
                }
                // The room's subrooms are searched only when none of its component groups matched.
                // A subroom match sets EPT, EPN and clears the group name itself.
                if (!searchcomplete)
                {
                    searchcomplete = LookThroughSubrooms(room.Subrooms, ref eobj, Kernel);
                }
                // Leaves the room loop so later rooms cannot overwrite a match already found.
                if (searchcomplete)
                {
                    break;
                }
            }


            // not in a room so look in the SystemRoom
            if (!searchcomplete)
            {
                // Runs only when no physical room or physical subroom matched, so a system-room
                // group with the same name as a room group is never reached.
                foreach (CComponentGroup compgrp in Kernel.SystemRoom.ComponentGroups)
                {
                    if (compgrp.Name == groupname)
                    {
                        // found the group name so now use it to get the system numbering
                        EDataType objecttype = ConvertRoutableTypeToEObject(compgrp.RoutableComponentGrpType);
                        eobj.FILTER.FILTER_EPT = GetEPAEndPointTypeFromRoomr((uint)objecttype);
                        // This adjustment exists only in the system-room branch. For example, EPN
                        // 0 becomes 1, while EPN 3 stays 3, and a matching group in a physical
                        // room keeps EPN 0 as it is.
                        if (eobj.FILTER.FILTER_EPN == 0)
                        {
                            // not StdMic or A or B channel if VoIP
                            eobj.FILTER.FILTER_EPN += 1;
                        }
                        searchcomplete = true;
                        break;
                    }
                }

                if (!searchcomplete)
                {
                    // Last resort. If the system room's subrooms also have no match, the command
                    // leaves with its original group name and endpoint fields.
                    searchcomplete= LookThroughSubrooms(Kernel.SystemRoom.Subrooms, ref eobj, Kernel);
                }
            }

        }
        /// <summary>
        /// Same search as the overload that takes the filter command, but it writes the results to
        /// the ept and epn out-parameters instead. Its category order differs: StandardMicrophone
        /// is checked after SpeakerOutput rather than right after BasicMicrophones, which matters
        /// when names repeat across categories. Returns true on the first match. With an empty
        /// subrooms array it returns false and leaves ept and epn unchanged.
        /// </summary>
        private bool LookThroughSubrooms(CSubroom[] subrooms, string groupname, ref UInt16 ept, ref Decimal epn, CKernel Kernel)
        {
            bool searchcomplete = false;
            foreach (CSubroom subroom in subrooms)
            {
                // Only the first audio configuration of each subroom is searched. A subroom with
                // no configurations makes this index throw, and a configuration that is not a
                // CConfig makes the cast throw InvalidCastException.
                var AudioConfiguration = (CConfig)subroom.AudioConfigurations[0];
                foreach (var AECRef in AudioConfiguration.AECRefs)
                {
                    // AEC references and output-reference entries are matched on Name, and every
                    // other category is matched on ChannelName.
                    if (AECRef.Name == groupname)
                    {
                        ept = 17;
                        // groupname is a by-value parameter, so clearing it changes only this
                        // method's copy and the caller's string keeps its value.
                        groupname = string.Empty;
                        // ept is assigned on the line above so it can be passed here. The first
                        // LocationID node's ObjectID selects the device through
                        // GetFwDidFromModelID. The last node's ObjectID plus one gives the
                        // position, so a last-node ObjectID of 2 is passed as 3.
                        epn = GetSystemNumbering(GetFwDidFromModelID(AECRef.LocationID.IDNode[0].ObjectID, Kernel), ept, AECRef.LocationID.IDNode[AECRef.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                // Each category loop is followed by this check so that a match stops the whole
                // subroom scan rather than only the inner loop.
                if (searchcomplete)
                {
                    break;
                }
                // BasicMicrophones and Microphones both map to endpoint type 1, so their system
                // numbers are computed with the same type.
                foreach (var BasicMicrophone in AudioConfiguration.BasicMicrophones)
                {
                    if (BasicMicrophone.ChannelName == groupname)
                    {
                        ept = 1;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(BasicMicrophone.LocationID.IDNode[0].ObjectID, Kernel), ept, BasicMicrophone.LocationID.IDNode[BasicMicrophone.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var BeamFormingMicrophone in AudioConfiguration.BeamFormingMicrophones)
                {
                    if (BeamFormingMicrophone.ChannelName == groupname)
                    {
                        ept = 13;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(BeamFormingMicrophone.LocationID.IDNode[0].ObjectID, Kernel), ept, BeamFormingMicrophone.LocationID.IDNode[BeamFormingMicrophone.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var DanteInput in AudioConfiguration.DanteInput)
                {
                    if (DanteInput.ChannelName == groupname)
                    {
                        ept = 25;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(DanteInput.LocationID.IDNode[0].ObjectID, Kernel), ept, DanteInput.LocationID.IDNode[DanteInput.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var DanteOutput in AudioConfiguration.DanteOutput)
                {
                    if (DanteOutput.ChannelName == groupname)
                    {
                        ept = 26;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(DanteOutput.LocationID.IDNode[0].ObjectID, Kernel), ept, DanteOutput.LocationID.IDNode[DanteOutput.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var Fader in AudioConfiguration.Faders)
                {
                    if (Fader.ChannelName == groupname)
                    {
                        ept = 10;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(Fader.LocationID.IDNode[0].ObjectID, Kernel), ept, Fader.LocationID.IDNode[Fader.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var Microphone in AudioConfiguration.Microphones)
                {
                    if (Microphone.ChannelName == groupname)
                    {
                        ept = 1;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(Microphone.LocationID.IDNode[0].ObjectID, Kernel), ept, Microphone.LocationID.IDNode[Microphone.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var OutputRefCustomProps in AudioConfiguration.OutputRefCustomPropsArray)
                {
                    if (OutputRefCustomProps.Name == groupname)
                    {
                        ept = 16;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(OutputRefCustomProps.LocationID.IDNode[0].ObjectID, Kernel), ept, OutputRefCustomProps.LocationID.IDNode[OutputRefCustomProps.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var Output in AudioConfiguration.Outputs)
                {
                    if (Output.ChannelName == groupname)
                    {
                        ept = 7;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(Output.LocationID.IDNode[0].ObjectID, Kernel), ept, Output.LocationID.IDNode[Output.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var ProcBlock in AudioConfiguration.ProcBlocks)
                {
                    if (ProcBlock.ChannelName == groupname)
                    {
                        ept = 9;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(ProcBlock.LocationID.IDNode[0].ObjectID, Kernel), ept, ProcBlock.LocationID.IDNode[ProcBlock.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var SpeakerOutput in AudioConfiguration.SpeakerOutput)
                {
                    if (SpeakerOutput.ChannelName == groupname)
                    {
                        ept = 8;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(SpeakerOutput.LocationID.IDNode[0].ObjectID, Kernel), ept, SpeakerOutput.LocationID.IDNode[SpeakerOutput.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var StandardMicrophone in AudioConfiguration.StandardMicrophone)
                {
                    if (StandardMicrophone.ChannelName == groupname)
                    {
                        ept = 24;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(StandardMicrophone.LocationID.IDNode[0].ObjectID, Kernel), ept, StandardMicrophone.LocationID.IDNode[StandardMicrophone.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var TelcoReceive in AudioConfiguration.TelcoReceives)
                {
                    if (TelcoReceive.ChannelName == groupname)
                    {
                        ept = 3;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(TelcoReceive.LocationID.IDNode[0].ObjectID, Kernel), ept, TelcoReceive.LocationID.IDNode[TelcoReceive.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var TelcoTransmit in AudioConfiguration.TelcoTransmits)
                {
                    if (TelcoTransmit.ChannelName == groupname)
                    {
                        ept = 4;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(TelcoTransmit.LocationID.IDNode[0].ObjectID, Kernel), ept, TelcoTransmit.LocationID.IDNode[TelcoTransmit.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var UsbReceive in AudioConfiguration.UsbReceives)
                {
                    if (UsbReceive.ChannelName == groupname)
                    {
                        ept = 14;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(UsbReceive.LocationID.IDNode[0].ObjectID, Kernel), ept, UsbReceive.LocationID.IDNode[UsbReceive.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var UsbTransmit in AudioConfiguration.UsbTransmits)
                {
                    if (UsbTransmit.ChannelName == groupname)
                    {
                        ept = 15;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(UsbTransmit.LocationID.IDNode[0].ObjectID, Kernel), ept, UsbTransmit.LocationID.IDNode[UsbTransmit.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var VoipReceive in AudioConfiguration.VoipReceives)
                {
                    if (VoipReceive.ChannelName == groupname)
                    {
                        ept = 5;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(VoipReceive.LocationID.IDNode[0].ObjectID, Kernel), ept, VoipReceive.LocationID.IDNode[VoipReceive.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var VoipTransmit in AudioConfiguration.VoipTransmits)
                {
                    if (VoipTransmit.ChannelName == groupname)
                    {
                        ept = 6;
                        groupname = string.Empty;
                        epn = GetSystemNumbering(GetFwDidFromModelID(VoipTransmit.LocationID.IDNode[0].ObjectID, Kernel), ept, VoipTransmit.LocationID.IDNode[VoipTransmit.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
            }
            // Stays false when no subroom has a matching name, including when every category list
            // is empty.
            return searchcomplete;
        }
        /// <summary>
        /// Searches each subroom's first audio configuration for a channel named FILTER_GN,
        /// checking categories in a fixed order: AEC refs, basic, standard, beam-forming, Dante in
        /// and out, faders, microphones, output refs, outputs, processing blocks, speakers,
        /// standard again, telco, USB and VoIP. On the first match it sets FILTER_EPT to the
        /// category's endpoint type, clears FILTER_GN and computes FILTER_EPN, then returns true.
        /// With no match the command is unchanged and false is returned.
        /// </summary>
        private bool LookThroughSubrooms(CSubroom[] subrooms, ref CFILTERCmd eobj, CKernel Kernel)
        {
            bool searchcomplete = false;
            // Captured before the loops because FILTER_GN is cleared on a match. Matching against
            // this local copy keeps the comparison independent of that write.
            string groupname = eobj.FILTER.FILTER_GN;
            foreach (CSubroom subroom in subrooms)
            {
                // Requires at least one configuration per subroom, and that it is a CConfig, or
                // the index or cast throws before any name is compared.
                var AudioConfiguration = (CConfig)subroom.AudioConfigurations[0];
                foreach (var AECRef in AudioConfiguration.AECRefs)
                {
                    if (AECRef.Name == groupname)
                    {
                        // Must precede the EPN computation two lines down, which reads FILTER_EPT
                        // back as its type argument.
                        eobj.FILTER.FILTER_EPT = 17;
                        // The cleared group name shows later processing that the endpoint is now
                        // identified by EPT and EPN.
                        eobj.FILTER.FILTER_GN = string.Empty;
                        // Device from the first LocationID node, one-based position from the last
                        // node. For example, a last-node ObjectID of 0 gives position 1.
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(AECRef.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, AECRef.LocationID.IDNode[AECRef.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var BasicMicrophone in AudioConfiguration.BasicMicrophones)
                {
                    if (BasicMicrophone.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 1;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(BasicMicrophone.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, BasicMicrophone.LocationID.IDNode[BasicMicrophone.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                // Checked early here, before beam-forming and Dante channels, so a standard
                // microphone sharing a name with one of those wins in this overload.
                foreach (var StandardMicrophone in AudioConfiguration.StandardMicrophone)
                {
                    if (StandardMicrophone.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 24;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(StandardMicrophone.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, StandardMicrophone.LocationID.IDNode[StandardMicrophone.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var BeamFormingMicrophone in AudioConfiguration.BeamFormingMicrophones)
                {
                    if (BeamFormingMicrophone.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 13;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(BeamFormingMicrophone.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, BeamFormingMicrophone.LocationID.IDNode[BeamFormingMicrophone.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
                foreach (var DanteInput in AudioConfiguration.DanteInput)
                {
                    if (DanteInput.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 25;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(DanteInput.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, DanteInput.LocationID.IDNode[DanteInput.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var DanteOutput in AudioConfiguration.DanteOutput)
                {
                    if (DanteOutput.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 26;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(DanteOutput.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, DanteOutput.LocationID.IDNode[DanteOutput.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var Fader in AudioConfiguration.Faders)
                {
                    if (Fader.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 10;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(Fader.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, Fader.LocationID.IDNode[Fader.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var Microphone in AudioConfiguration.Microphones)
                {
                    if (Microphone.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 1;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(Microphone.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, Microphone.LocationID.IDNode[Microphone.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var OutputRefCustomProps in AudioConfiguration.OutputRefCustomPropsArray)
                {
                    if (OutputRefCustomProps.Name == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 16;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(OutputRefCustomProps.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, OutputRefCustomProps.LocationID.IDNode[OutputRefCustomProps.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var Output in AudioConfiguration.Outputs)
                {
                    if (Output.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 7;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(Output.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, Output.LocationID.IDNode[Output.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var ProcBlock in AudioConfiguration.ProcBlocks)
                {
                    if (ProcBlock.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 9;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(ProcBlock.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, ProcBlock.LocationID.IDNode[ProcBlock.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var SpeakerOutput in AudioConfiguration.SpeakerOutput)
                {
                    if (SpeakerOutput.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 8;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(SpeakerOutput.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, SpeakerOutput.LocationID.IDNode[SpeakerOutput.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                // A name that reached this point did not match any StandardMicrophone in the
                // earlier pass of this same subroom, so this pass finds nothing new.
                foreach (var StandardMicrophone in AudioConfiguration.StandardMicrophone)
                {
                    if (StandardMicrophone.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 24;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(StandardMicrophone.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, StandardMicrophone.LocationID.IDNode[StandardMicrophone.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var TelcoReceive in AudioConfiguration.TelcoReceives)
                {
                    if (TelcoReceive.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 3;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(TelcoReceive.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, TelcoReceive.LocationID.IDNode[TelcoReceive.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var TelcoTransmit in AudioConfiguration.TelcoTransmits)
                {
                    if (TelcoTransmit.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 4;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(TelcoTransmit.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, TelcoTransmit.LocationID.IDNode[TelcoTransmit.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var UsbReceive in AudioConfiguration.UsbReceives)
                {
                    if (UsbReceive.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 14;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(UsbReceive.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, UsbReceive.LocationID.IDNode[UsbReceive.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var UsbTransmit in AudioConfiguration.UsbTransmits)
                {
                    if (UsbTransmit.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 15;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(UsbTransmit.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, UsbTransmit.LocationID.IDNode[UsbTransmit.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var VoipReceive in AudioConfiguration.VoipReceives)
                {
                    if (VoipReceive.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 5;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(VoipReceive.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, VoipReceive.LocationID.IDNode[VoipReceive.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }

                foreach (var VoipTransmit in AudioConfiguration.VoipTransmits)
                {
                    if (VoipTransmit.ChannelName == groupname)
                    {
                        eobj.FILTER.FILTER_EPT = 6;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(VoipTransmit.LocationID.IDNode[0].ObjectID, Kernel), eobj.FILTER.FILTER_EPT, VoipTransmit.LocationID.IDNode[VoipTransmit.LocationID.Count - 1].ObjectID + 1);
                        searchcomplete = true;
                        break;
                    }
                }
                if (searchcomplete)
                {
                    break;
                }
            }
            // True only when some subroom matched. The caller uses it to stop its room loop and to
            // decide whether to fall back to the system room.
            return searchcomplete;
        }

        /// <summary>
        /// Builds a comma-separated list of system numbers, one per microphone in array order. An
        /// empty array yields an empty string.
        /// </summary>
        private string GetMicrophoneList(CBasicMicrophone[] microphones, CKernel kernel)
        {
            string microphonelist = string.Empty;
            foreach (CBasicMicrophone mic in microphones)
            {
                // The first LocationID node supplies the model ID for the device lookup, and the
                // last node supplies the position.
                CIDNode node = mic.LocationID.IDNode[mic.LocationID.Count - 1];
                // The endpoint type for numbering is looked up from the last node's Type, and only
                // Item1 of the returned tuple is used.
                var result = GetEPAParameterNumberFromRoomr(node.Type, 197, node.Type, 0);
                // The number is computed from the looked-up type and the one-based position (last
                // ObjectID plus one), then narrowed to UInt16.
                UInt16 usn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), (Decimal)result.Item1, node.ObjectID + 1));
                // Each entry ends with a comma, and the final trim removes the trailing one. For
                // example, numbers 5 and 7 build "5,7," and the method returns "5,7".
                microphonelist += MyFormat("{0},", usn);
            }
            microphonelist = microphonelist.Trim(new char[] { ',' });
            return microphonelist;
        }
        /// <summary>
        /// Same list format as the CBasicMicrophone overload: one system number per microphone,
        /// joined with commas.
        /// </summary>
        private string GetMicrophoneList(CMicrophone[] microphones, CKernel kernel)
        {
            string microphonelist = string.Empty;
            foreach (CMicrophone mic in microphones)
            {
                CIDNode node = mic.LocationID.IDNode[mic.LocationID.Count - 1];
                var result = GetEPAParameterNumberFromRoomr(node.Type, 197, node.Type, 0);
                // Here the device lookup uses the last node's ObjectID, the same node that
                // supplies the position, not the first node's ObjectID as in the CBasicMicrophone
                // overload.
                UInt16 usn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(node.ObjectID, kernel), (Decimal)result.Item1, node.ObjectID + 1));
                microphonelist += MyFormat("{0},", usn);
            }
            microphonelist = microphonelist.Trim(new char[] { ',' });
            return microphonelist;
        }
        /// <summary>
        /// Same list format as the other overloads, for standard microphones.
        /// </summary>
        private string GetMicrophoneList(CStandardMicrophone[] microphones, CKernel kernel)
        {
            string microphonelist = string.Empty;
            foreach (CStandardMicrophone mic in microphones)
            {
                CIDNode node = mic.LocationID.IDNode[mic.LocationID.Count - 1];
                var result = GetEPAParameterNumberFromRoomr(node.Type, 197, node.Type, 0);
                // As in the CMicrophone overload, the last node supplies both the model ID for the
                // device lookup and the position.
                UInt16 usn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(node.ObjectID, kernel), (Decimal)result.Item1, node.ObjectID + 1));
                microphonelist += MyFormat("{0},", usn);
            }
            microphonelist = microphonelist.Trim(new char[] { ',' });
            return microphonelist;
        }

        /// <summary>
        /// Returns the EDataType pair registered in _EndpointMapping for an endpoint type and
        /// number. An unmapped pair is reported through ThrowNotImplementedException at Info level.
        /// </summary>
        internal Tuple<EDataType, EDataType> GetObjectFromEPA(Decimal ept, Decimal bn)
        {
            // Holds default values for both items, which are what comes back if the reporting call
            // below returns instead of throwing.
            Tuple<EDataType, EDataType> retval = new Tuple<EDataType, EDataType>(default(EDataType), default(EDataType));
            // Converting decimal to UInt16 drops any fraction, so 7.9 becomes 7. A value below 0
            // or above 65535 throws OverflowException before the lookup.
            Tuple<UInt16, UInt16> key = new Tuple<UInt16, UInt16>((UInt16)ept, (UInt16)bn);
            // Tuple compares by its items, so this newly built key finds an entry stored under an
            // equal pair.
            if (_EndpointMapping.ContainsKey(key))
            {
                retval = _EndpointMapping[key];
            }
            else
            {
                // The message keeps the original decimal values, so the logged text can differ
                // from the truncated key actually looked up.
                ThrowNotImplementedException("GetObjectFromEPA", MyFormat("EPT {0}, BN {1} not implemented in mapping", ept, bn), LogLevel.Info);
            }
            return retval;
        }
    }
}

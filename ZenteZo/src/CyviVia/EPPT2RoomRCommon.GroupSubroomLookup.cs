/*
 * Looks up a named audio channel across a set of subrooms and reports where it lives. The search
 * walks each subroom's first audio configuration through a fixed sequence of channel collections.
 * The first channel whose name equals the group name sets a numeric type code in ept, a number in
 * epn and the channel's location in locId, and sets gotLocId to true. For most channel kinds epn
 * comes from GetSystemNumbering, fed with GetFwDidFromModelID of the location's first node plus
 * the last node's ObjectID plus one. A few kinds copy a matching plink ID out of the vTable
 * instead. When nothing matches, the ref outputs keep the values the caller passed in, so they
 * mean something only after a true return.
 */
using System;
using ICSharpCode.SharpZipLib.Zip;
using System.IO.Compression;


using RmrProtocol_V10;
using System.Net.NetworkInformation;
using System.Security.AccessControl;


namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Returns true on a match and false otherwise. The ref arguments are written only on a
        /// match, so callers should set their own defaults first. The caller must pass non-null
        /// subrooms, and each matched channel's LocationID.IDNode must hold at least one node,
        /// because index 0 and Length - 1 are read. kernel is only passed on to
        /// GetFwDidFromModelID. vTable is only read for the kinds that take their number from
        /// plinks.
        /// </summary>
        private bool LookThroughSubrooms(CSubroom[] subrooms, string groupname, ref UInt16 ept, ref decimal epn, CKernel kernel, CVTable vTable, ref bool gotLocId, ref CLocationID locId)
        {
            // One flag drives both levels of exit: the inner break leaves the current collection,
            // and the checks on found then leave the subroom loop.
            bool found = false;
            // Subrooms are searched in array order, so a name that appears in two subrooms
            // resolves to the earlier one. An empty array skips the loop and returns false, while
            // a null array makes foreach throw NullReferenceException.
            foreach (CSubroom sr in subrooms)
            {
                // Only the first audio configuration of each subroom is searched. Channels that
                // exist only in later configurations are never matched.
                CAudioConfiguration c = sr.AudioConfigurations[0];

                // AEC reference outputs are checked first and matched on Name, not ChannelName.
                // Inside one configuration, the order of the collections below decides which kind
                // wins when two channels share a name.
                foreach (COutputRef oRef in c.AECRefs)
                {
                    if (oRef.Name == groupname)
                    {
                        ept = 17;
                        // Worked example: IDNode ObjectIDs {5, 2, 0} call GetFwDidFromModelID(5,
                        // kernel) and then GetSystemNumbering(thatResult, 1). The last node's
                        // ObjectID always gets one added before it is passed on.
                        epn = GetSystemNumbering(GetFwDidFromModelID(oRef.LocationID.IDNode[0].ObjectID, kernel), oRef.LocationID.IDNode[oRef.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = oRef.LocationID;
                        found = true;
                        // This break only leaves the AEC reference loop. The check that follows is
                        // what stops the rest of the search.
                        break;
                    }
                }
                // Without this check, the loops below would keep running and a later channel with
                // the same name would overwrite ept, epn and locId.
                if (found)
                {
                    break;
                }

                // Basic microphones get ept 1, the same code as Microphones further down. The two
                // kinds cannot be told apart by ept alone, only by locId.
                foreach (CBasicMicrophone obj in c.BasicMicrophones)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 1;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Beamforming microphones get ept 13. Their epn is not derived from the location
                // but looked up by name in the vTable.
                foreach (CBeamFormingMicrophone obj in c.BeamFormingMicrophones)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 13;
                        // The break below leaves only the plink loop of the current device, so the
                        // device loop keeps going. If a later device also has a plink with this
                        // name, its ID overwrites epn, and the last matching device wins. If no
                        // plink matches, epn keeps its incoming value while gotLocId is still set
                        // to true.
                        foreach (CVTableDevice d in vTable.VTableDevice)
                        {
                            foreach (CVTablePlink p in d.VTablePlink)
                            {
                                if (p.Name == groupname)
                                {
                                    epn = p.ID;
                                    break;
                                }
                            }
                        }
                        // The location is reported from the microphone object itself, whether or
                        // not a plink with the same name was found.
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Dante inputs get ept 25. The numbering is the same first-node and
                // last-node-plus-one scheme used for the AEC references.
                foreach (CDanteInput obj in c.DanteInput)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 25;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Dante outputs get ept 26 and are numbered the same way as Dante inputs.
                foreach (CDanteOutput obj in c.DanteOutput)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 26;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Dialog microphones get ept 28 and, like beamforming microphones, take epn from
                // the first plink whose name matches in each vTable device. The last match across
                // devices is kept.
                foreach (CDialogMicrophone obj in c.DialogMicrophones)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 28;
                        foreach (CVTableDevice d in vTable.VTableDevice)
                        {
                            foreach (CVTablePlink p in d.VTablePlink)
                            {
                                if (p.Name == groupname)
                                {
                                    epn = p.ID;
                                    break;
                                }
                            }
                        }
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Faders get ept 10.
                foreach (CFader obj in c.Faders)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 10;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Microphones reuse ept 1. Because basic microphones are checked earlier, a basic
                // microphone with the same name in the same configuration takes precedence.
                foreach (CMicrophone obj in c.Microphones)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 1;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Output references with custom properties are matched on Name, like AEC
                // references, but get ept 16 instead of 17.
                foreach (COutputRefCustomProps obj in c.OutputRefCustomPropsArray)
                {
                    if (obj.Name == groupname)
                    {
                        ept = 16;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Outputs get ept 7.
                foreach (COutput obj in c.Outputs)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 7;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Processing blocks get ept 9.
                foreach (CProcBlock obj in c.ProcBlocks)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 9;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Speaker outputs get ept 8.
                foreach (CSpeakerOutput obj in c.SpeakerOutput)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 8;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Standard microphones get ept 24, not the 1 used by the other two microphone
                // collections.
                foreach (CStandardMicrophone obj in c.StandardMicrophone)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 24;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Telco receive channels get ept 3.
                foreach (CTelcoReceive obj in c.TelcoReceives)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 3;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Telco transmit channels get ept 4.
                foreach (CTelcoTransmit obj in c.TelcoTransmits)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 4;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
                // USB receive channels get ept 14.
                foreach (CUsbReceive obj in c.UsbReceives)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 14;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                // USB receive expansion channels get ept 29. Their number also depends on the
                // second-to-last location node, not just the last one.
                foreach (CUsbReceiveExp obj in c.UsbReceiveExps)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 29;
                        // The second-to-last node is read, so IDNode must hold at least two nodes.
                        // With a single node the index is -1 and the array access throws
                        // IndexOutOfRangeException.
                        uint multiplier = (obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 2].ObjectID) * 2;
                        // Worked example: with second-to-last ObjectID 1 and last ObjectID 0,
                        // multiplier is 2 and numer is 0 + 1 + 2 = 3. With second-to-last 0, last
                        // ObjectIDs 0 and 1 give 1 and 2, so each step of the second-to-last node
                        // moves the number on by two.
                        uint numer = obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1 + multiplier;
                        // The device still comes from the first node, as for the other kinds. Only
                        // the channel number passed to GetSystemNumbering differs.
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), numer);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // USB transmit channels get ept 15 and use the plain last-node-plus-one numbering.
                foreach (CUsbTransmit obj in c.UsbTransmits)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 15;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // USB transmit expansion channels get ept 30. Unlike the receive expansion
                // channels, they take epn from a matching vTable plink rather than from node
                // arithmetic.
                foreach (CUsbTransmitExp obj in c.UsbTransmitExps)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 30;
                        foreach (CVTableDevice d in vTable.VTableDevice)
                        {
                            foreach (CVTablePlink p in d.VTablePlink)
                            {
                                if (p.Name == groupname)
                                {
                                    epn = p.ID;
                                    break;
                                }
                            }
                        }

                        // gotLocId and locId are set even if no plink matched and epn was left
                        // unchanged.
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // VoIP receive channels get ept 5.
                foreach (CVoipReceive obj in c.VoipReceives)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 5;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // VoIP transmit channels get ept 6.
                foreach (CVoipTransmit obj in c.VoipTransmits)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 6;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Skype receive channels share the CVoipReceive type and ept 5 with VoIP receives.
                // They are searched only after VoIP channels, so a VoIP channel of the same name
                // wins.
                foreach (CVoipReceive obj in c.SkypeReceives)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 5;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Skype transmit channels likewise reuse CVoipTransmit and ept 6.
                foreach (CVoipTransmit obj in c.SkypeTransmits)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 6;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Huddle aux receive channels get ept 36.
                foreach (CHuddleAuxReceive obj in c.HuddleAuxReceives)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 36;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Huddle aux transmit channels get ept 37.
                foreach (CHuddleAuxTransmit obj in c.HuddleAuxTransmits)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 37;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);

                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Bluetooth receive channels set ept to 0 and take epn from the vTable plink scan.
                foreach (CBluetoothReceive obj in c.BluetoothReceives)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 0;
                        foreach (CVTableDevice d in vTable.VTableDevice)
                        {
                            foreach (CVTablePlink p in d.VTablePlink)
                            {
                                if (p.Name == groupname)
                                {
                                    epn = p.ID;
                                    break;
                                }
                            }
                        }

                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Bluetooth transmit channels also set ept to 0, so the two Bluetooth directions
                // differ only in the reported locId.
                foreach (CBluetoothTransmit obj in c.BluetoothTransmits)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 0;
                        foreach (CVTableDevice d in vTable.VTableDevice)
                        {
                            foreach (CVTablePlink p in d.VTablePlink)
                            {
                                if (p.Name == groupname)
                                {
                                    epn = p.ID;
                                    break;
                                }
                            }
                        }

                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Huddle line inputs get ept 2.
                foreach (CHuddleLineInput obj in c.HuddleLineInputs)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 2;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);

                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Huddle microphones get ept 38.
                foreach (CHuddleMicrophone obj in c.HuddleMicrophones)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 38;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Huddle outputs get ept 40.
                foreach (CHuddleOutput obj in c.HuddleOutputs)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 40;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Huddle processing blocks get ept 39. They are checked after huddle outputs,
                // whose code is 40.
                foreach (CHuddleProcBlock obj in c.HuddleProcBlocks)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 39;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                if (found)
                {
                    break;
                }

                // Huddle speaker outputs get ept 41 and are the last collection searched in each
                // configuration.
                foreach (CHuddleSpeakerOutput obj in c.HuddleSpeakerOutputs)
                {
                    if (obj.ChannelName == groupname)
                    {
                        ept = 41;
                        epn = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        gotLocId = true;
                        locId = obj.LocationID;
                        found = true;
                        break;
                    }
                }
                // After the last collection, this check is still needed: it stops the outer loop
                // from moving on to later subrooms, where a second match would overwrite the
                // outputs.
                if (found)
                {
                    break;
                }
            }
            // True exactly when some channel matched. On false the caller's ref values are
            // untouched, including gotLocId.
            return found;
        }
    }
}

/*
 * Resolves a filter command's named endpoint into a numeric endpoint type and number by searching
 * the channel collections of each subroom's first audio configuration. It also builds
 * comma-separated channel-number lists from microphone arrays and maps an endpoint and block pair
 * to a pair of data types. LookThroughSubrooms and the GetMicrophoneList overloads share one
 * numbering path: an ObjectID goes with the kernel through GetFwDidFromModelID, and that result
 * plus a one-based index goes through GetSystemNumbering. GetObjectFromEPA reads the class's
 * _EndpointMapping table, so that table must hold an entry for a pair before the pair is looked
 * up. It then adjusts the stored answer by parameter number and the huddle flag.
 */
using System;
using System.Linq;

using RmrProtocol_V10;

using Constants = RmrProtocol_V10.Constants;
using ZenteZo;
using Slf;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// takes an EPA endpoint and determins which object in the TwoGo mapping is represent by taht endpoint and sets the eobj.FILTER struct members accordingly
        /// </summary>
        /// <param name="subrooms"></param>
        /// <param name="eobj"></param>
        /// <returns></returns>
        private bool LookThroughSubrooms(CSubroom[] subrooms, ref CFILTERCmd eobj, CKernel Kernel)
        {
            // Stays false unless some collection yields a name match. The caller reads it to know
            // whether eobj was rewritten, since on no match every field of eobj is left as passed
            // in.
            bool found = false;
            // The name is read once before the search, so clearing FILTER_GN on a match cannot
            // change the value later comparisons are made against.
            string filterGN = eobj.FILTER.FILTER_GN;
            // Subrooms are searched in array order, and the first match anywhere ends the whole
            // search, so a channel name present in two subrooms resolves from the earlier one. An
            // empty array returns false at once.
            foreach (CSubroom sr in subrooms)
            {
                // Only the first audio configuration of each subroom is searched. Indexing element
                // zero requires every subroom to carry at least one, and a non-null element of
                // another type makes the cast throw InvalidCastException.
                CAudioConfiguration aC = (CAudioConfiguration)sr.AudioConfigurations[0];

                #region EPT 17
                // AEC references are matched on Name rather than ChannelName, as are the
                // custom-property output refs further down. String == compares ordinally and is
                // case-sensitive, so "Mic 1" does not match "mic 1".
                foreach (COutputRef obj in aC.AECRefs)
                {
                    if (obj.Name == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 17;
                        // Clearing the group name on a match leaves the filter addressed only by
                        // EPT and EPN, the pair that every branch below writes along with this
                        // clearing.
                        eobj.FILTER.FILTER_GN = string.Empty;
                        // The EPN comes from the location path: the first node's ObjectID is
                        // passed with the kernel to GetFwDidFromModelID, and the last node's
                        // ObjectID plus one becomes the second argument of GetSystemNumbering. For
                        // a first node with ObjectID 2 and a last node with ObjectID 4, the call
                        // is GetSystemNumbering(GetFwDidFromModelID(2, Kernel), 5). A one-node
                        // path uses that node for both, and an empty IDNode array makes Length - 1
                        // equal -1 and throws.
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        // This break only leaves the inner loop; the found check after the loop is
                        // what stops the subroom loop.
                        break;
                    }
                }
                // Every collection's loop is followed by this check, so a match in any collection
                // leaves the foreach over subrooms, keeping the first match and skipping all later
                // collections and subrooms.
                if (found) break;
                #endregion EPT 17
                #region EPT 1
                // Basic microphones and the Microphones collection further down both receive EPT
                // 1, so the EPT alone does not tell which collection matched. The EPN is derived
                // the same way for both.
                foreach (CBasicMicrophone obj in aC.BasicMicrophones)
                {
                    if (obj.ChannelName == filterGN)
                    {
                        eobj.FILTER.FILTER_EPT = 1;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 1
                #region EPT 24
                // Standard microphones are searched after basic ones within a subroom, so a name
                // shared by a basic and a standard microphone there resolves to EPT 1.
                foreach (CStandardMicrophone obj in aC.StandardMicrophone)
                {
                    if (obj.ChannelName == filterGN)
                    {
                        eobj.FILTER.FILTER_EPT = 24;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 24
                #region EPT 13
                foreach (CBeamFormingMicrophone obj in aC.BeamFormingMicrophones)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 13;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 13
                #region EPT 25
                // Dante inputs are searched before Dante outputs, so a channel name used on both
                // sides resolves to the input with EPT 25.
                foreach (CDanteInput obj in aC.DanteInput)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 25;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 25
                #region EPT 26
                foreach (CDanteOutput obj in aC.DanteOutput)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 26;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 26
                #region EPT 28
                foreach (CDialogMicrophone obj in aC.DialogMicrophones)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 28;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 28
                #region EPT 10
                foreach (CFader obj in aC.Faders)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 10;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 10
                #region EPT 1
                // This second EPT 1 branch covers CMicrophone objects. Because it runs after the
                // fader search, a fader and a microphone sharing a name in one subroom resolve to
                // the fader, EPT 10.
                foreach (CMicrophone obj in aC.Microphones)
                {
                    if (obj.ChannelName == filterGN)
                    {
                        eobj.FILTER.FILTER_EPT = 1;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 1
                #region EPT 16
                // Matched on Name like the AEC references, unlike the ChannelName checks around
                // it.
                foreach (COutputRefCustomProps obj in aC.OutputRefCustomPropsArray)
                {
                    if (obj.Name == filterGN)
                    {
                        eobj.FILTER.FILTER_EPT = 16;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 16
                #region EPT 7
                // Plain outputs take EPT 7 here, and speaker outputs further down take EPT 8.
                foreach (COutput obj in aC.Outputs)
                {
                    if (obj.ChannelName == filterGN)
                    {
                        eobj.FILTER.FILTER_EPT = 7;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 7
                #region EPT 9
                // Processing blocks (EPT 9) are searched between plain outputs (7) and speaker
                // outputs (8), so search order in this method does not follow EPT value; only
                // order decides which same-named channel wins.
                foreach (CProcBlock obj in aC.ProcBlocks)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 9;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 9
                #region EPT 8
                foreach (CSpeakerOutput obj in aC.SpeakerOutput)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 8;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 8
                #region EPT 24
                foreach (CStandardMicrophone obj in aC.StandardMicrophone)
                {
                    if (obj.ChannelName == filterGN)
                    {
                        eobj.FILTER.FILTER_EPT = 24;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 24
                #region EPT 3
                // Telco, USB and VoIP channels follow as receive and transmit pairs: 3 and 4, 14
                // and 15, then 5 and 6.
                foreach (CTelcoReceive obj in aC.TelcoReceives)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 3;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 3
                #region EPT 4
                foreach (CTelcoTransmit obj in aC.TelcoTransmits)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 4;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 4
                #region EPT 14
                foreach (CUsbReceive obj in aC.UsbReceives)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 14;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 14
                #region EPT 15
                foreach (CUsbTransmit obj in aC.UsbTransmits)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 15;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 15
                #region EPT 5
                foreach (CVoipReceive obj in aC.VoipReceives)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 5;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 5
                #region EPT 6
                foreach (CVoipTransmit obj in aC.VoipTransmits)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 6;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 6
                #region EPT 5
                // SkypeReceives holds CVoipReceive objects and gets the same EPT 5 as
                // VoipReceives. VoipReceives is searched first, so a name found in both lists
                // takes its EPN from the VoIP entry's location path.
                foreach (CVoipReceive obj in aC.SkypeReceives)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 5;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 5
                #region EPT 6
                // SkypeTransmits likewise holds CVoipTransmit objects and shares EPT 6 with
                // VoipTransmits, which is searched before it.
                foreach (CVoipTransmit obj in aC.SkypeTransmits)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 6;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 6
                #region EPT 36
                // Huddle channels from here on use EPT values 36 to 41, except huddle line inputs,
                // which get EPT 2.
                foreach (CHuddleAuxReceive obj in aC.HuddleAuxReceives)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 36;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 36
                #region EPT 37
                foreach (CHuddleAuxTransmit obj in aC.HuddleAuxTransmits)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 37;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 37
                #region EPT 0
                // Bluetooth receive and transmit channels both write EPT 0, so after a true return
                // an EPT of 0 can come from either direction.
                foreach (CBluetoothReceive obj in aC.BluetoothReceives)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 0;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 0
                #region EPT 0
                foreach (CBluetoothTransmit obj in aC.BluetoothTransmits)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 0;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 0
                #region EPT 2
                foreach (CHuddleLineInput obj in aC.HuddleLineInputs)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 2;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 2
                #region EPT 38
                foreach (CHuddleMicrophone obj in aC.HuddleMicrophones)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 38;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 38
                #region EPT 40
                // Huddle outputs (40) are searched before huddle processing blocks (39), so a name
                // repeated across them resolves to the output.
                foreach (CHuddleOutput obj in aC.HuddleOutputs)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 40;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 40
                #region EPT 39
                foreach (CHuddleProcBlock obj in aC.HuddleProcBlocks)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 39;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 39
                #region EPT 41
                // Huddle speaker outputs are the last collection searched in a subroom; a name not
                // found here moves the search on to the next subroom.
                foreach (CHuddleSpeakerOutput obj in aC.HuddleSpeakerOutputs)
                {
                    if (obj.ChannelName == filterGN) //found it
                    {
                        eobj.FILTER.FILTER_EPT = 41;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel), obj.LocationID.IDNode[obj.LocationID.IDNode.Length - 1].ObjectID + 1);
                        found = true;
                        break;
                    }
                }
                if (found) break;
                #endregion EPT 41
            }
            // True means eobj now carries EPT and EPN with an empty group name. False means no
            // subroom had a channel of that name, and eobj is unchanged.
            return found;
        }
        /// <summary>
        /// utility method to make an EPA microphone list from a microphone collection.
        /// </summary>
        /// <param name="microphones"></param>
        /// <param name="kernel"></param>
        /// <returns></returns>
        private string GetMicrophoneList(CBasicMicrophone[] microphones, CKernel kernel)
        {
            // Channel numbers are appended one at a time, each followed by a comma, and the
            // trailing comma is stripped once the loop ends.
            string ml = string.Empty;
            // Output keeps array order, so microphones [a, b, c] give their numbers in that order.
            foreach (var mic in microphones)
            {
                // Only the last node of the location path is used, both for the model lookup and
                // for the channel index.
                CIDNode id = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1];
                Tuple<ushort, ushort, ushort> em = GetEPAParameterNumberFromRoomr(id.Type, 197, id.Type, 0);
                // The last node's ObjectID feeds GetFwDidFromModelID and, plus one, the channel
                // argument of GetSystemNumbering. An ObjectID of 3 gives
                // GetSystemNumbering(GetFwDidFromModelID(3, kernel), 4), and that result goes
                // through MyConvert.ToUInt16 before formatting.
                UInt16 channel = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(id.ObjectID, kernel), id.ObjectID + 1));
                ml += MyFormat("{0},", channel);
            }
            // Trim(',') removes commas from both ends, so the built string "4,5,7," for numbers 4,
            // 5 and 7 becomes "4,5,7".
            ml = ml.Trim(',');
            return ml;
        }
        /// <summary>
        /// utility method to make an EPA microphone list from a microphone collection.
        /// </summary>
        /// <param name="microphones"></param>
        /// <returns></returns>
        private string GetMicrophoneList(CMicrophone[] microphones, CKernel kernel)
        {
            // Same list building as the CBasicMicrophone overload. The compiler picks this one
            // when the argument is declared as a CMicrophone array.
            string ml = string.Empty;
            foreach (var mic in microphones)
            {
                CIDNode id = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1];
                Tuple<ushort, ushort, ushort> em = GetEPAParameterNumberFromRoomr(id.Type, 197, id.Type, 0);
                UInt16 channel = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(id.ObjectID, kernel), id.ObjectID + 1));
                ml += MyFormat("{0},", channel);
            }
            // An empty microphone array never enters the loop, so Trim runs on an empty string and
            // the method returns an empty string.
            ml = ml.Trim(',');
            return ml;
        }
        /// <summary>
        /// utility method to make an EPA microphone list from a microphone collection.
        /// </summary>
        /// <param name="microphones"></param>
        /// <returns></returns>
        private string GetMicrophoneList(CStandardMicrophone[] microphones, CKernel kernel)
        {
            // Overload for CStandardMicrophone arrays. The three overloads differ only in element
            // type, because each element is used only through its LocationID.
            string ml = string.Empty;
            foreach (var mic in microphones)
            {
                CIDNode id = mic.LocationID.IDNode[mic.LocationID.IDNode.Length - 1];
                Tuple<ushort, ushort, ushort> em = GetEPAParameterNumberFromRoomr(id.Type, 197, id.Type, 0);
                UInt16 channel = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(id.ObjectID, kernel), id.ObjectID + 1));
                ml += MyFormat("{0},", channel);
            }
            ml = ml.Trim(',');
            return ml;
        }
        /// <summary>
        /// takes an EPA Endpoint and returns a reference to the object type 
        /// and the data type of the data contained in the memory to when the EPA endpoint maps.  
        /// this is due to the architecture differences between TwoGo and Roomr.  
        /// Some EPA endpoints map to the same objects in Roomr.
        /// </summary>
        /// <param name="ept"></param>
        /// <param name="bn"></param>
        /// <returns>refrences an instance of RmrProtocol_V10.Constants.EDataType,RmrProtocol_V10.Constants.EDataType</returns>
        internal Tuple<Constants.EDataType, Constants.EDataType> GetObjectFromEPA(decimal ept, decimal bn = 0, UInt16 pn = 0, bool isHuddle = false)
        {
            // Default result of two zero EDataType values. It is returned only if the key is
            // missing and ThrowNotImplementedException returns instead of throwing.
            Tuple<Constants.EDataType, Constants.EDataType> cslr = new Tuple<Constants.EDataType, Constants.EDataType>(0, 0);
            // The decimal arguments are cast to UInt16 to form the key, and the fraction is
            // truncated toward zero, so 6.9 becomes 6. A value whose truncated part lies outside 0
            // to 65535 makes the explicit decimal conversion throw OverflowException before any
            // lookup.
            Tuple<UInt16, UInt16> ept_bnp = new Tuple<UInt16, UInt16>((UInt16)ept, (UInt16)bn);
            // Tuple compares by its items, so this newly built key finds an entry stored under the
            // same endpoint and block numbers.
            if (_EndpointMapping.ContainsKey(ept_bnp))
            {
                // The stored pair can be replaced twice, in order. First, when the mapped object
                // is GH_EP6_BN1, the block is 1 and pn is 3, 5 or 6, the pair becomes
                // (GH_AEC_REF_BN1, GH_EP8_BN1); any other pn keeps the mapped pair.
                cslr = _EndpointMapping[ept_bnp];
                //PN 3, 5, and 6 need to be switch to PN 21 and PN 23.  all others that are defined target PN 21
                if ((Constants.EDataType)cslr.Item1 == Constants.EDataType.EPPT2RMRT_GH_EP6_BN1 && ept_bnp.Item2 == 1)
                    if (pn == 3 || pn == 5 || pn == 6)
                        cslr = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.EPPT2RMRT_GH_AEC_REF_BN1, Constants.EDataType.EPPT2RMRT_GH_EP8_BN1); //PN 23

                // This check runs after the pn remap, so a remapped result is also converted. With
                // block 1, pn 5, a stored GH_EP6_BN1 and isHuddle true, the result is
                // (HTL_AEC_REF_BN1, GH_EP8_BN1). Only the first item is swapped; the second is
                // kept.
                if (isHuddle && cslr.Item1 == Constants.EDataType.EPPT2RMRT_GH_AEC_REF_BN1)
                    cslr = new Tuple<Constants.EDataType, Constants.EDataType>(Constants.EDataType.EPPT2RMRT_HTL_AEC_REF_BN1, cslr.Item2);
            }
            else
            {
                // A pair absent from _EndpointMapping is reported through
                // ThrowNotImplementedException, with both numbers in the message. Whether a key is
                // found depends only on ept and bn, never on pn or isHuddle.
                ThrowNotImplementedException("GetObjectFromEPA", MyFormat("EPT {0}, BN {1} not implemented in mapping", ept, bn));
                
            }
            // Both adjustments only change which pair is returned and never write to
            // _EndpointMapping, so a later call with the same key starts again from the stored
            // pair.
            return cslr;
        }
    }
}

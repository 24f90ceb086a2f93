/*
 * Translates named audio objects from a loaded room configuration into numeric endpoint
 * identifiers, and maps endpoint type and block number pairs to pairs of data types.
 * LookThroughSubrooms resolves a filter command's object name. It searches the first audio
 * configuration of each subroom across many channel collections in a fixed order. On a match it
 * writes an endpoint type code and a system-derived endpoint number back into the command through
 * its ref parameter. The three GetMicrophoneList overloads number a whole microphone array the
 * same way and join the results with commas. GetObjectFromEPA looks a pair up in _EndpointMapping,
 * then refines the result by parameter number and by the huddle flag.
 */
using System;
using System.Reflection;
using RmrProtocol_V10;
using Slf;
using Common;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        #region TIMP FILTER to ROOMR utilities

        /// <summary>
        /// Looks through subrooms for an object name (filter.FILTER_GN) that matches a roomr subroom object name.
        /// If it is able to find a matching object name, it is able to assign an endpoint number (filter.FILTER_EPN),
        /// an endpoint Type (filter.FILTER_EPT), and clear the object name (filter.FILTER_GN).
        /// </summary>
        /// <param name="subrooms">Roomr subrooms to interator through</param>
        /// <param name="eobj">eobj.FILTER.FILTER_GN specifies the object name we will be matching on in subrooms
        /// and is valid input.</param>
        /// <param name="Kernel">Roomr kernel object to use in this lookup.</param>
        /// <returns>Whether or not a match was found. Allows the user to continue to iterate through 
        /// multiple subrooms.</returns>
        private bool LookThroughSubrooms(CSubroom[] subrooms,
            ref DaldaVan.CFILTERCmd eobj, CKernel Kernel)
        {
            // Set only when a match is written into eobj. Every later collection loop and the
            // outer subroom loop test it, so the search stops at the first hit, and it is also the
            // return value.
            bool didIpaddressing = false;
            // Read once before the loops, so clearing FILTER_GN on a match cannot change later
            // comparisons. The == comparisons below are ordinal and case-sensitive, and a null
            // name matches only null names.
            var name = eobj.FILTER.FILTER_GN;

            // Subrooms are searched in array order, so when two subrooms hold an object with the
            // same name the earlier subroom wins. An empty array skips the loop, and the method
            // returns false with eobj untouched.
            foreach (var s in subrooms)
            {
                // Only the first audio configuration of each subroom is searched, so every subroom
                // passed in must hold at least one configuration for this index to succeed.
                CAudioConfiguration ac = s.AudioConfigurations[0]; ;

                // The collections are checked in a fixed order, AEC references first and huddle
                // speaker outputs last. A name shared by objects in two collections resolves to
                // whichever collection comes earlier here. AEC references and output references
                // match on Name; every other collection matches on ChannelName.
                foreach (var aecref in ac.AECRefs)
                {
                    if (aecref.Name == name)
                    {
                        // Each collection writes its own fixed endpoint type code. The codes are
                        // used as given and are not read from the matched object.
                        eobj.FILTER.FILTER_EPT = 17;
                        // Clearing the name leaves the command addressed by type and number
                        // instead of by name. When nothing matches, the name stays as it was.
                        eobj.FILTER.FILTER_GN = string.Empty;
                        // The firmware device id comes from the model of the first location node,
                        // while the second argument is the last node's ObjectID plus one. For
                        // example, nodes with ObjectIDs 2 and 5 pass GetFwDidFromModelID(2,
                        // Kernel) and 6 to GetSystemNumbering. IDNode needs at least one element;
                        // with a single node, that node supplies both values.
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(aecref.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(aecref.LocationID.IDNode[aecref.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        // Break leaves only this inner loop; the flag check that follows is what
                        // ends the subroom loop.
                        break;
                    }
                }
                // Repeated after every collection loop, so a match in one collection skips all
                // remaining collections and all remaining subrooms.
                if (didIpaddressing == true)
                    break;
                // Basic microphones and the plain Microphones collection further down both write
                // endpoint type 1.
                foreach (var bm in ac.BasicMicrophones)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 1;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // Standard microphones sit between basic and beamforming microphones in the search
                // order and take code 24.
                foreach (var sm in ac.StandardMicrophone)
                {
                    if (sm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 24;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(sm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(sm.LocationID.IDNode[sm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // The beamforming collections each carry a distinct type code (13, 45, 48, 68 and
                // 50), so FILTER_EPT shows which of them matched.
                foreach (var bm in ac.BeamFormingMicrophones)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 13;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bm in ac.CTBeamformingMicrophones)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 45;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bm in ac.CT2BeamFormingMicrophone)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 48;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bm in ac.Dialog360Microphone)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 68;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bm in ac.CTHBeamformingMicrophones)
                {
                    if (bm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 50;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // The speaker output collections from here follow the same pattern with codes 47,
                // 49, 69 and 51. The plain SpeakerOutput collection is searched much later with
                // code 8.
                foreach (var so in ac.CTSpeakerOutput)
                {
                    if (so.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 47;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(so.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(so.LocationID.IDNode[so.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var so in ac.CT2SpeakerOutput)
                {
                    if (so.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 49;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(so.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(so.LocationID.IDNode[so.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var so in ac.Dialog360SpeakerOutput)
                {
                    if (so.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 69;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(so.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(so.LocationID.IDNode[so.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var so in ac.CTHSpeakerOutput)
                {
                    if (so.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 51;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(so.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(so.LocationID.IDNode[so.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // Dante input and output follow the same steps and differ only in their type
                // codes, 25 and 26.
                foreach (var di in ac.DanteInput)
                {
                    if (di.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 25;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(di.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(di.LocationID.IDNode[di.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var dout in ac.DanteOutput)
                {
                    if (dout.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 26;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(dout.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(dout.LocationID.IDNode[dout.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // Dialog microphones take code 28 and are searched after the Dialog360
                // collections, so a shared name resolves to the earlier Dialog360 entry.
                foreach (var dm in ac.DialogMicrophones)
                {
                    if (dm.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 28;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(dm.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(dm.LocationID.IDNode[dm.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // Faders match on ChannelName like the microphone collections and receive type
                // code 10.
                foreach (var fader in ac.Faders)
                {
                    if (fader.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 10;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(fader.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(fader.LocationID.IDNode[fader.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var m in ac.Microphones)
                {
                    if (m.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 1;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(m.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(m.LocationID.IDNode[m.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // Output references match on Name rather than ChannelName, like the AEC references
                // at the top.
                foreach (var oref in ac.OutputRefCustomPropsArray)
                {
                    if (oref.Name == name)
                    {
                        eobj.FILTER.FILTER_EPT = 16;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(oref.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(oref.LocationID.IDNode[oref.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var o in ac.Outputs)
                {
                    if (o.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 7;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // Processing blocks take code 9 and are searched before the plain speaker outputs.
                foreach (var proc in ac.ProcBlocks)
                {
                    if (proc.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 9;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(proc.LocationID.IDNode[0].ObjectID, Kernel),
                           (uint)(proc.LocationID.IDNode[proc.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var so in ac.SpeakerOutput)
                {
                    if (so.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 8;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(so.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(so.LocationID.IDNode[so.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // The Telco, Usb and Voip receive and transmit collections are paired with
                // consecutive codes: 3 and 4, 14 and 15, 5 and 6.
                foreach (var t in ac.TelcoReceives)
                {
                    if (t.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 3;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(t.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(t.LocationID.IDNode[t.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var t in ac.TelcoTransmits)
                {
                    if (t.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 4;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(t.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(t.LocationID.IDNode[t.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var u in ac.UsbReceives)
                {
                    if (u.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 14;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(u.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(u.LocationID.IDNode[u.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var u in ac.UsbTransmits)
                {
                    if (u.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 15;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(u.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(u.LocationID.IDNode[u.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var v in ac.VoipReceives)
                {
                    if (v.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 5;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(v.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(v.LocationID.IDNode[v.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var v in ac.VoipTransmits)
                {
                    if (v.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 6;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(v.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(v.LocationID.IDNode[v.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // Huddle aux receive and transmit take codes 36 and 37.
                foreach (var hAuxReceive in ac.HuddleAuxReceives)
                {
                    if (hAuxReceive.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 36;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hAuxReceive.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hAuxReceive.LocationID.IDNode[hAuxReceive.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hAuxTransmit in ac.HuddleAuxTransmits)
                {
                    if (hAuxTransmit.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 37;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hAuxTransmit.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hAuxTransmit.LocationID.IDNode[hAuxTransmit.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // Both Bluetooth collections write endpoint type 0, so FILTER_EPT alone does not
                // separate a receive match from a transmit match. FILTER_EPN still comes from the
                // matched object's location.
                foreach (var bluetoothReceive in ac.BluetoothReceives)
                {
                    if (bluetoothReceive.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 0;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bluetoothReceive.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bluetoothReceive.LocationID.IDNode[bluetoothReceive.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var bluetoothTransmit in ac.BluetoothTransmits)
                {
                    if (bluetoothTransmit.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 0;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(bluetoothTransmit.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(bluetoothTransmit.LocationID.IDNode[bluetoothTransmit.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                // Huddle line inputs take code 2, and the remaining huddle collections take 38,
                // 40, 39 and 41 in search order.
                foreach (var hLineIn in ac.HuddleLineInputs)
                {
                    if (hLineIn.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 2;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hLineIn.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hLineIn.LocationID.IDNode[hLineIn.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hMic in ac.HuddleMicrophones)
                {
                    if (hMic.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 38;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hMic.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hMic.LocationID.IDNode[hMic.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hOutput in ac.HuddleOutputs)
                {
                    if (hOutput.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 40;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hOutput.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hOutput.LocationID.IDNode[hOutput.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hProcBlock in ac.HuddleProcBlocks)
                {
                    if (hProcBlock.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 39;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hProcBlock.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hProcBlock.LocationID.IDNode[hProcBlock.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                if (didIpaddressing == true)
                    break;
                foreach (var hSpeakerOutput in ac.HuddleSpeakerOutputs)
                {
                    if (hSpeakerOutput.ChannelName == name)
                    {
                        eobj.FILTER.FILTER_EPT = 41;
                        eobj.FILTER.FILTER_GN = string.Empty;
                        eobj.FILTER.FILTER_EPN = GetSystemNumbering(GetFwDidFromModelID(hSpeakerOutput.LocationID.IDNode[0].ObjectID, Kernel),
                            (uint)(hSpeakerOutput.LocationID.IDNode[hSpeakerOutput.LocationID.IDNode.Length - 1].ObjectID + 1));
                        didIpaddressing = true;
                        break;
                    }
                }
                // This is the last check. After a match in the final collection it ends the
                // subroom loop; otherwise the next subroom is searched.
                if (didIpaddressing == true)
                    break;
            }

            // True means eobj now carries EPT and EPN with an empty name. False means eobj was not
            // changed, so a caller can try another set of subrooms.
            return didIpaddressing;
        }


        /// <summary>
        /// Returns a comma seperated string of ushort values that represent the
        /// EPN of the passed microphone list.
        /// </summary>
        /// <param name="microphones">Microphone list</param>
        /// <param name="kernel">Kernel base object holds significant referances to 
        /// the Roomr file specified by the user.</param>
        /// <returns>String of comma seperated values that represetn the EPN</returns>
        private string GetMicrophoneList(CBasicMicrophone[] microphones, CKernel kernel)
        {
            // Accumulates one number and a trailing comma per microphone. An empty array leaves it
            // empty, and an empty string is returned.
            string did_list = string.Empty;
            foreach (var bm in microphones)
            {
                // Only the last location node is used, both for the firmware device id lookup and
                // for the numbering argument. LookThroughSubrooms instead takes the model from the
                // first node, so the two agree only for a single-node location.
                var loc_last = bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1];
                var tType = GetEPAParameterNumberFromRoomr(loc_last.Type, 197u, loc_last.Type,
                            0u, true);
                // Uses the same GetSystemNumbering call as LookThroughSubrooms, converted to
                // ushort. For a last node with ObjectID 3, the second argument is 4.
                var epn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(loc_last.ObjectID, kernel),
                        (uint)(loc_last.ObjectID + 1)));
                // For EPNs 12 and 13, the accumulated text becomes "12,13,".
                did_list += MyFormat("{0},", epn);
            }
            // Trim removes commas from both ends only, turning "12,13," into "12,13" and leaving
            // inner commas in place.
            did_list = did_list.Trim(',');
            return did_list;
        }

        /// <summary>
        /// Returns a comma seperated string of ushort values that represent the
        /// EPN of the passed microphone list.
        /// </summary>
        /// <param name="microphones">Microphone list</param>
        /// <param name="kernel">Kernel base object holds significant referances to 
        /// the Roomr file specified by the user.</param>
        /// <returns>String of comma seperated values that represetn the EPN</returns>
        private string GetMicrophoneList(CMicrophone[] microphones, CKernel kernel)
        {
            // Same algorithm as the CBasicMicrophone overload, applied to CMicrophone elements.
            // Numbering changes must be made in all three overloads to keep the lists consistent.
            string did_list = string.Empty;
            foreach (var bm in microphones)
            {
                // An empty IDNode array would make this index -1, so every microphone needs at
                // least one location node.
                var loc_last = bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1];
                var tType = GetEPAParameterNumberFromRoomr(loc_last.Type, 197u, loc_last.Type,
                            0u, true);
                // The last node again supplies both the device lookup and the ObjectID-plus-one
                // argument.
                var epn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(loc_last.ObjectID, kernel),
                        (uint)(loc_last.ObjectID + 1)));
                did_list += MyFormat("{0},", epn);
            }
            // An empty input array yields an empty string rather than null.
            did_list = did_list.Trim(',');
            return did_list;
        }

        /// <summary>
        /// Returns a comma seperated string of ushort values that represent the
        /// EPN of the passed microphone list.
        /// </summary>
        /// <param name="microphones">Microphone list</param>
        /// <param name="kernel">Kernel base object holds significant referances to 
        /// the Roomr file specified by the user.</param>
        /// <returns>String of comma seperated values that represetn the EPN</returns>
        private string GetMicrophoneList(CStandardMicrophone[] microphones, CKernel kernel)
        {
            // Same algorithm for CStandardMicrophone arrays. The element types differ, but each
            // exposes LocationID the same way.
            string did_list = string.Empty;
            foreach (var bm in microphones)
            {
                // The last node's ObjectID drives both the lookup and the number, as in the other
                // overloads.
                var loc_last = bm.LocationID.IDNode[bm.LocationID.IDNode.Length - 1];
                var tType = GetEPAParameterNumberFromRoomr(loc_last.Type, 197u, loc_last.Type,
                            0u, true);
                // For a last node with ObjectID 0, the second argument passed is 1.
                var epn = MyConvert.ToUInt16(GetSystemNumbering(GetFwDidFromModelID(loc_last.ObjectID, kernel),
                        (uint)(loc_last.ObjectID + 1)));
                did_list += MyFormat("{0},", epn);
            }
            // Drops the final trailing comma; a single microphone with EPN 7 yields "7".
            did_list = did_list.Trim(',');
            return did_list;
        }

        /// <summary>
        /// Determines what roomr object a timp ept and bn map to.
        /// </summary>
        internal Tuple<Constants.EDataType, Constants.EDataType> GetObjectFromEPA(decimal ept, decimal bn, ushort pn = 0, bool isHuddle = false)
        {
            // This is the default returned when the pair is missing from _EndpointMapping and the
            // error call below returns instead of throwing.
            var bindFrom = Tuple.Create(Constants.EDataType.UINT8, Constants.EDataType.UINT8);
            // The decimal arguments are cast to ushort, which truncates any fraction (5.7 becomes
            // 5) and throws OverflowException for values outside 0 to 65535. Tuple compares by
            // value, so a freshly created key finds an existing entry with the same two numbers.
            var lookupKey = Tuple.Create((ushort)ept, (ushort)bn);
            // A missing key goes to the error path instead of raising KeyNotFoundException from
            // the indexer.
            if (_EndpointMapping.ContainsKey(lookupKey))
            {
                // The mapped pair is only a starting point; the branches below may replace it
                // depending on pn and isHuddle.
                bindFrom = _EndpointMapping[lookupKey];
                // The presence override applies only when the block number is 1. The same mapped
                // type under any other block number keeps its pair.
                if (bindFrom.Item1 == Constants.EDataType.SPCH_EPR_LN_IN_PRESENCE
                    && lookupKey.Item2 == 1)
                {
                    // Parameter numbers 3, 5 and 6 switch to the host online and connected pair;
                    // any other pn keeps the mapped presence pair.
                    if (pn == 3 || pn == 5 || pn == 6)
                    {
                        bindFrom = Tuple.Create(Constants.EDataType.HOST_ONLINE,
                            Constants.EDataType.HOST_CONNECTED);
                    }
                }
                else if (bindFrom.Item1 == Constants.EDataType.UBM_MODE)
                {
                    // Parameter numbers are tested in ascending bands that do not overlap, so at
                    // most one branch applies.
                    if (pn >= 1 && pn <= 14)
                    {
                        // Numbers 1 to 14 pair UBM_MODE with UBM_DSP_IND; for example, pn 10
                        // yields (UBM_MODE, UBM_DSP_IND).
                        bindFrom = Tuple.Create(Constants.EDataType.UBM_MODE,
                            Constants.EDataType.UBM_DSP_IND);
                    }
                    else if (pn >= 15 && pn <= 80)
                    {
                        // Numbers 15 to 80 use UBM_MODE for both items; pn 40 yields (UBM_MODE,
                        // UBM_MODE).
                        bindFrom = Tuple.Create(Constants.EDataType.UBM_MODE,
                            Constants.EDataType.UBM_MODE);
                    }
                    else if (pn >= 81 && pn <= 84)
                    {
                        // Numbers 81 to 84 return to the DSP indicator pair.
                        bindFrom = Tuple.Create(Constants.EDataType.UBM_MODE,
                            Constants.EDataType.UBM_DSP_IND);
                    }
                    else if (pn >= 85 && pn <= 92)
                    {
                        // Numbers 85 to 92 use UBM_MODE twice again.
                        bindFrom = Tuple.Create(Constants.EDataType.UBM_MODE,
                            Constants.EDataType.UBM_MODE);
                    }
                    else if (pn >= 93 && pn <= 94)
                    {
                        // Numbers 93 and 94 use the DSP indicator pair.
                        bindFrom = Tuple.Create(Constants.EDataType.UBM_MODE,
                            Constants.EDataType.UBM_DSP_IND);
                    }
                    else if (pn >= 95 && pn <= 95)
                    {
                        // pn 95 alone uses UBM_MODE twice; the range test covers a single value.
                        bindFrom = Tuple.Create(Constants.EDataType.UBM_MODE,
                            Constants.EDataType.UBM_MODE);
                    }
                    else if (pn >= 96 && pn <= 96)
                    {
                        // pn 96 alone switches both items to HOST_ONLINE.
                        bindFrom = Tuple.Create(Constants.EDataType.HOST_ONLINE,
                            Constants.EDataType.HOST_ONLINE);
                    }
                    else if (pn >= 97 && pn <= 102)
                    {
                        // Numbers 97 to 102 pair HOST_ONLINE with UBM_MODE. A pn of 0, the
                        // default, or one above 102 matches no band and keeps the mapped pair
                        // unchanged.
                        bindFrom = Tuple.Create(Constants.EDataType.HOST_ONLINE,
                            Constants.EDataType.UBM_MODE);
                    }
                }
                // Runs after the pn adjustments, so a HOST_ONLINE produced by them is also
                // renamed. For example, pn 97 with isHuddle gives (HUDDLE_ONLINE, UBM_MODE).
                if (isHuddle == true)
                {
                    // Only the first item is replaced and the second is carried over, so
                    // (HOST_ONLINE, HOST_CONNECTED) becomes (HUDDLE_ONLINE, HOST_CONNECTED).
                    if (bindFrom.Item1 == Constants.EDataType.HOST_ONLINE)
                    {
                        bindFrom = Tuple.Create(Constants.EDataType.HUDDLE_ONLINE,
                            bindFrom.Item2);
                    }
                }
            }
            else
            {
                // Reports the unmapped ept, bn and pn at ERROR level. The message shows the
                // original decimal values, not the truncated key.
                ThrowNotImplementedException(MethodInfo.GetCurrentMethod().Name,
                    string.Format("EPT {0}, BN {1}, PN {2} not implemented in mapping",
                    ept, bn, pn), Slf.LogLevel.ERROR);
            }
            // Returns either the mapped and adjusted pair or the UINT8 default.
            return bindFrom;
        }
        #endregion
    }
}

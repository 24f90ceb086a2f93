/*
 * Turns a routing crosspoint's input and output ends from model references into device-level ids,
 * and maps property ids to property type ids. For each end, the routable type selects one channel
 * list in the first audio configuration of each subroom. The entry whose ModelID matches the
 * crosspoint's channel id supplies a location path: fwDid comes from the first node and the object
 * id from the last. Some types also read a serial through the kernel and a sepn from the vtable,
 * and a nonzero sepn replaces the system number. The crosspoint is rewritten in place through ref,
 * and the matched channel name is handed back through name.
 */
using System;
using RmrProtocol_V10;
using RoomrConstants = RmrProtocol_V10.Constants;
using Slf;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using Microsoft.Win32;

namespace RenroNor
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Rewrites cp's input end in place. On return, InputRoutableType holds the converted
        /// endpoint type and InputChannelID holds a system number or sepn instead of a ModelID, so
        /// the method expects unconverted input values and should run once per crosspoint. name is
        /// written only when a matching channel is found; otherwise the caller's value stays as it
        /// was.
        /// </summary>
        internal void GetPhysicalIdsInput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            // The converted type decides which channel list the switch below searches. A type with
            // no case of its own reaches the default branch, but only if at least one subroom
            // exists.
            var roomrTableType = ConvertRoutableTypeToEObject(cp.InputRoutableType);

            // These stay at zero when no subroom holds a match, and the zeros then flow into the
            // tuple and GetSystemNumbering at the end. A zero sepn means the system number is
            // stored instead.
            uint objectId = 0;
            uint fwDid = 0;
            ushort sepn = 0;
            bool found = false;
            // Subrooms are searched in order and the first one with a match wins. With no subrooms
            // the switch never runs, so even an unsupported type skips the default branch and
            // falls through with every id at zero.
            foreach (var subroom in room.Subrooms)
            {
                // The switch is evaluated again for every subroom, but it takes the same branch
                // each time because roomrTableType does not change inside the loop.
                switch (roomrTableType)
                {
                    case RmrProtocol_V10.Constants.EDataType.MicrophoneInput:
                        // Only AudioConfigurations[0] of each subroom is searched, and that entry
                        // must be a CConfig for the cast to succeed.
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Microphones)
                        {
                            // At this point InputChannelID still holds the ModelID of the source
                            // channel; it is overwritten only at the end of the method.
                            if (o.ModelID == cp.InputChannelID)
                            {
                                // The object id is the last location node's ObjectID plus one, so
                                // a path ending in ObjectID 3 yields 4. The first node identifies
                                // the device whose fwDid is looked up.
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                // fwDid is held as a uint but narrowed to byte here and again when
                                // the tuple is built, so only a device id that fits in eight bits
                                // survives intact.
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                // This break leaves only the inner foreach. The found check after
                                // the switch is what stops the subroom loop.
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.StandardMicrophoneInput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).StandardMicrophone)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    // Fader and ProcBlock also appear in the output method and search the same
                    // lists there, matched against OutputChannelID instead.
                    case RmrProtocol_V10.Constants.EDataType.Fader:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.ProcBlock:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.TelcoReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).TelcoReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    // Two lists serve this type, and both are scanned one after the other. The
                    // inner break ends only the first loop, so a match in the second list
                    // overwrites the values taken from the first.
                    case RmrProtocol_V10.Constants.EDataType.VoipReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).VoipReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).SkypeReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.UsbReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    // UsbReceiveExp is the first of eight input types that also read a serial and
                    // a sepn. The others are the four beamforming microphone types,
                    // DialogMicrophone, VoiceLift and Dialog360Microphone.
                    case RmrProtocol_V10.Constants.EDataType.UsbReceiveExp:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbReceiveExps)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                // The serial is needed first because GetSepnFromVTable takes it as
                                // input. It is an empty string when neither the full location path
                                // nor its shortened form has a kernel value.
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                // A nonzero sepn takes priority over the system number when
                                // InputChannelID is written at the end of the method.
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.BeamFormingMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).BeamFormingMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CTBeamFormingMicrophoneInput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CTBeamformingMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CT2BeamFormingMicrophoneInput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CT2BeamFormingMicrophone)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CTHBeamFormingMicrophoneInput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CTHBeamformingMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.DanteInput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).DanteInput)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.DialogMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).DialogMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.HuddleAuxReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleAuxReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.BluetoothReceive:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).BluetoothReceives)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.HuddleLineInput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleLineInputs)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.HuddleMicrophone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleMicrophones)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.HuddleProcBlock:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleProcBlocks)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.VoiceLift:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).VoiceLifts)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                // VoiceLift is the only input case that uses the last node's
                                // ObjectID without adding one, so ObjectID 3 stays 3 here.
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.Dialog360Microphone:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Dialog360Microphone)
                        {
                            if (o.ModelID == cp.InputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    default:
                        // An unsupported type is reported through ThrowNotImplementedException at
                        // the critical log level.
                        ThrowNotImplementedException(
                            "GetPhysicalIds",
                            MyFormat("Input object {0} not implemented.", roomrTableType.ToString()),
                            Slf.LogLevel.CRITICAL);
                        // If the report returns, nulling the ref parameter replaces the caller's
                        // crosspoint reference. The method then leaves without writing name or any
                        // id.
                        cp = null;
                        return;
                }

                // Stops at the first subroom that produced a match, so later subrooms cannot
                // overwrite the ids found there.
                if (found)
                    break;
            }

            // Item1 is fwDid, Item2 is the endpoint type derived from the roomr data type, and
            // Item3 is the object id. Both ushort values go through MyConvert.
            Tuple<byte, ushort, ushort> result = new Tuple<byte, ushort, ushort>(
                (byte)fwDid, 
                MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)roomrTableType)),
                MyConvert.ToUInt16(objectId));
            // The system number is built from the device id and the object id alone; the endpoint
            // type does not take part in it.
            var sysnum = GetSystemNumbering(result.Item1, result.Item3);
            // The input routable type is overwritten with the endpoint type, so it no longer holds
            // the routable type the method started from.
            cp.InputRoutableType = result.Item2;
            // A nonzero sepn wins; otherwise the system number is stored. Types that never compute
            // a sepn, and every search without a match, therefore end up with the system number.
            cp.InputChannelID = (sepn == 0) ? MyConvert.ToUInt32(sysnum) : sepn;
        }

        /// <summary>
        /// Reads kernel value 108 for the given location path. When that read returns null, it
        /// tries again with the last node removed. The result is the value's string form, or an
        /// empty string when both reads return null.
        /// </summary>
        internal string GetSerialNumberFromParent(CLocationID locationID, CKernel kernel)
        {
            // The node array is shortened on this new object rather than on locationID itself.
            CLocationID parentLocationID = new CLocationID(locationID);
            object retval = kernel.GetValue(parentLocationID, 108u);
            if (retval == null)
            {
                // the DA-320 seems to be that parent. the entry in the devices table is missing.
                // this should be true for every parent
                CIDNode[] temp = parentLocationID.IDNode;
                // Array.Resize allocates a new array one node shorter and copies the leading
                // nodes, so a path A/B/C becomes A/B. The path must have at least one node, since
                // a negative length is rejected.
                Array.Resize(ref temp, temp.Length - 1);
                // The resized array is a new instance, so it only takes effect once it is assigned
                // back to IDNode.
                parentLocationID.IDNode = temp;
                // Only one level is dropped; if the shortened path also yields null, no higher
                // node is tried.
                retval = kernel.GetValue(parentLocationID, 108u);
            }
            if (retval != null)
            {
                return retval.ToString();
            }
            else
            {
                // The callers in this class pass this empty serial on to GetSepnFromVTable
                // unchanged.
                return string.Empty;
            }
        }

        /// <summary>
        /// Works like GetPhysicalIdsInput for the crosspoint's output end. It searches the
        /// output-side lists with OutputChannelID and rewrites OutputRoutableType and
        /// OutputChannelID the same way. Unlike the input side, every case here adds one to the
        /// last node's ObjectID.
        /// </summary>
        internal void GetPhysicalIdsOutput(CPhysicalRoom room, ref CCrosspoint cp, CKernel kernel, CVTable vtable, ref string name)
        {
            // Fader, ProcBlock and HuddleProcBlock have cases on both sides and search the same
            // lists as the input method, but here they match against OutputChannelID.
            var roomrTableType = ConvertRoutableTypeToEObject(cp.OutputRoutableType);

            uint objectId = 0;
            uint fwDid = 0;
            ushort sepn = 0;
            bool found = false;
            // As on the input side, no subrooms or no match leaves fwDid, objectId and sepn at
            // zero for the final conversion, and name untouched.
            foreach (var subroom in room.Subrooms)
            {
                switch (roomrTableType)
                {
                    case RmrProtocol_V10.Constants.EDataType.OutputAmplifier:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Outputs)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.SpeakerOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).SpeakerOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CTSpeakerOut:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CTSpeakerOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                // CTSpeakerOut, CT2SpeakerOutput, CTHSpeakerOutput, UsbTransmitExp
                                // and Dialog360SpeakerOutput are the output types that read a
                                // serial and a sepn; a nonzero sepn later replaces the system
                                // number.
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CT2SpeakerOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CT2SpeakerOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.CTHSpeakerOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).CTHSpeakerOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.Fader:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.ProcBlock:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.TelcoTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).TelcoTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    // Two transmit lists share this type and are scanned in turn. A match in the
                    // second list replaces one already taken from the first.
                    case RmrProtocol_V10.Constants.EDataType.VoipTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).VoipTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).SkypeTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.UsbTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.UsbTransmitExp:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).UsbTransmitExps)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.DanteOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).DanteOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.HuddleAuxTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleAuxTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.BluetoothTransmit:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).BluetoothTransmits)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.HuddleOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleOutputs)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.HuddleProcBlock:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleProcBlocks)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.HuddleSpeakerOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).HuddleSpeakerOutputs)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case RmrProtocol_V10.Constants.EDataType.Dialog360SpeakerOutput:
                        foreach (var o in ((CConfig)subroom.AudioConfigurations[0]).Dialog360SpeakerOutput)
                        {
                            if (o.ModelID == cp.OutputChannelID)
                            {
                                var serial = GetSerialNumberFromParent(o.LocationID, kernel);
                                sepn = GetSepnFromVTable(o.LocationID, serial, kernel, vtable);
                                objectId = o.LocationID.IDNode[o.LocationID.IDNode.Length - 1].ObjectID + 1;
                                fwDid = (byte)GetFwDidFromModelID(o.LocationID.IDNode[0].ObjectID, kernel);
                                name = o.ChannelName;
                                found = true;
                                break;
                            }
                        }
                        break;
                    default:
                        // Reports an unsupported output type. If the call returns, the caller's cp
                        // becomes null and no output id or name is written.
                        ThrowNotImplementedException(
                            "GetPhysicalIds",
                            MyFormat("Output object {0} not implemented.", roomrTableType.ToString()),
                            Slf.LogLevel.CRITICAL);
                        cp = null;
                        return;
                }
                // The first subroom with a match ends the search; later subrooms are not visited.
                if (found)
                    break;
            }
            // Same layout as on the input side: device id, endpoint type, then object id plus one.
            Tuple<byte, ushort, ushort> result = new Tuple<byte, ushort, ushort>(
                (byte)fwDid, 
                MyConvert.ToUInt16(GetEPAEndPointTypeFromRoomr((uint)roomrTableType)),
                MyConvert.ToUInt16(objectId));
            var sysnum = GetSystemNumbering(result.Item1, result.Item3);
            cp.OutputRoutableType = result.Item2;
            // OutputChannelID takes the sepn when one was found, else the system number built from
            // fwDid and the object id.
            cp.OutputChannelID = (sepn == 0) ? MyConvert.ToUInt32(sysnum) : sepn;
        }

        /// <summary>
        /// Returns the property type id for a property id from PropertyTypeMapping. An unmapped id
        /// is reported, named after its enum member where one exists, and the method returns zero.
        /// uint.MaxValue returns zero without any report.
        /// </summary>
        internal byte GetPropertyTypeIdFromPropertyId(uint propertyId)
        {
            // Zero is the result for every id missing from the mapping.
            byte propertyType = (byte)0;
            // A mapped id returns right away and skips all of the reporting below.
            if (RoomrConstants.PropertyTypeMapping.ContainsKey(propertyId))
            {
                return RoomrConstants.PropertyTypeMapping[propertyId];
            }
            else if (propertyId != uint.MaxValue)
            {
                // The en-US culture gives plain decimal digits, so an id that matches neither enum
                // is labelled by its number, such as 70000.
                string property = propertyId.ToString(new System.Globalization.CultureInfo("en-US"));
                // EProperties is checked first, so an id defined in both enums is named after its
                // EProperties member. The cast to int turns ids above int.MaxValue into negative
                // numbers before the check.
                if (Enum.IsDefined(typeof(RoomrConstants.EProperties), (int)propertyId))
                {
                    property = ((RoomrConstants.EProperties)propertyId).ToString();
                }
                else if (Enum.IsDefined(typeof(RoomrConstants.EOverriddenProperties), (int)propertyId))
                {
                    property = ((RoomrConstants.EOverriddenProperties)propertyId).ToString();
                }
                // The message carries the resolved name or number. If ThrowNotImplementedException
                // returns, execution falls through to return zero.
                ThrowNotImplementedException(
                            "GetPropertyTypeIdFromPropertyId",
                            MyFormat("Property {0} not implemented.", property),
                            Slf.LogLevel.CRITICAL);
            }
            return propertyType;
        }
    }
}

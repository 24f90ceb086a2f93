/*
 * Turns EPA-side identifiers into RoomR channels, property ids, object indices and objects.
 * GetLogicalChannel walks the room's subrooms and picks a channel by object type in one of two
 * ways. Most types match on the device model id plus a zero-based channel node. The rest match on
 * the location of a parent device: GetParentLocID finds it by taking a serial number from the
 * vtable and then searching the kernel's device property lists for that serial number. The two
 * property lookups read the same _PropertyMappingE2R entry and check it against
 * _PropertyMappingR2E. Apart from two special entries in the property-id lookup, a triple counts
 * as supported only when the reverse table points back at that same EPA triple. The last helpers
 * resolve a location id, optionally trimmed to an ancestor, to a kernel object, and map EPA plink
 * type codes to object enums.
 */
using System;
using System.Linq;
using Common;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Slf;

namespace CyviVia
{
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Finds the logical channel for one EPA channel of device did and writes it to
        /// logicalChannelID. If nothing matches, the caller's value is left as it was. Only the
        /// first audio configuration of each subroom is searched, cast to CConfig. The search stops
        /// after the first subroom that yields a match. Object types with no case fall to the
        /// default branch, which reports a fatal not-implemented error; if that call returns, the
        /// error is raised again for every subroom visited.
        /// </summary>
        internal void GetLogicalChannel(UInt32 did, UInt32 epaChannelNumber, EDataType eobject, ref UInt32 logicalChannelID, CPhysicalRoom room, CKernel kernel, CVTable vtable)
        {
            // Set by a case on a match. The inner break only leaves the foreach and the case break
            // only leaves the switch, so this flag is what ends the subroom loop.
            Boolean found = false;
            // Model id of the physical device for did. The direct-match cases compare it with the
            // first IDNode of each channel's location.
            UInt32 modelId = GetModelIDFromFwDid(did, kernel);

            // Subrooms are visited in list order, so if the same channel appears in two subrooms,
            // the first one wins.
            foreach (CSubroom subroom in room.Subrooms)
            {
                switch (eobject)
                {
                    case EDataType.OUTPUT:
                        // Direct match: the first IDNode must be the device model and the last
                        // IDNode the channel. EPA channels count from one and the last node from
                        // zero, so epaChannelNumber 3 matches a last node with ObjectID 2.
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).Outputs)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                // The channel's ModelID is the logical id handed back through the
                                // ref parameter.
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;

                    case EDataType.SPEAKER_OUTPUT:
                        // Speaker outputs use the same model-plus-channel match against their own
                        // list.
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).SpeakerOutput)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;

                    case EDataType.MICROPHONE:
                        // Each microphone kind has its own list in CConfig. This case and the
                        // standard and basic microphone cases below all use the direct
                        // model-plus-channel match.
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).Microphones)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.STANDARD_MICROPHONE:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).StandardMicrophone)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.BASIC_MICROPHONE:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).BasicMicrophones)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.BEAM_FORM_MICROPHONE:
                        // Parent-based match: these channels are found through the attached device
                        // that owns them rather than through a channel node. The device's location
                        // is resolved from its serial number, and the lookup is repeated for every
                        // subroom visited.
                        CLocationID _parentLocID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        // With no parent location, this subroom yields nothing and the loop goes
                        // on to the next subroom with found still false.
                        if (_parentLocID != null)
                        {
                            foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).BeamFormingMicrophones)
                            {
                                // Only the first two IDNodes are compared, so any channel under
                                // that parent device qualifies and the first one in list order is
                                // taken.
                                if (channel.LocationID.IDNode[0].Equals(_parentLocID.IDNode[0]) && channel.LocationID.IDNode[1].Equals(_parentLocID.IDNode[1]))
                                {
                                    logicalChannelID = channel.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;

                    case EDataType.CT_BEAM_FORM_MICROPHONE:
                        // CT beamformer microphones share the parent match. GetParentLocID tries
                        // the BeamForm2 list before the CT list, so a CT device is found only once
                        // no BeamForm2 entry has its serial number.
                        _parentLocID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (_parentLocID != null)
                        {
                            foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).CTBeamformingMicrophones)
                            {
                                if (channel.LocationID.IDNode[0].Equals(_parentLocID.IDNode[0]) && channel.LocationID.IDNode[1].Equals(_parentLocID.IDNode[1]))
                                {
                                    logicalChannelID = channel.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;

                    case EDataType.CT_SPEAKER_OUTPUT:
                        _parentLocID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (_parentLocID != null)
                        {
                            foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).CTSpeakerOutput)
                            {
                                // Besides sharing the parent, the channel's parity must fit: (ID +
                                // 1) % 2 must equal epaChannelNumber % 2, which pairs even IDs
                                // with odd EPA channels. For epaChannelNumber 3, 3 % 2 is 1; ID 0
                                // gives (0 + 1) % 2 = 1 and matches, while ID 1 gives 0 and is
                                // skipped.
                                if (channel.LocationID.IDNode[0].Equals(_parentLocID.IDNode[0]) && channel.LocationID.IDNode[1].Equals(_parentLocID.IDNode[1]) && ((channel.ID + 1) % 2 == epaChannelNumber % 2))
                                {
                                    logicalChannelID = channel.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;

                    case EDataType.CTH_BEAM_FORM_MICROPHONE:
                        _parentLocID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (_parentLocID != null)
                        {
                            // The loop variable is typed explicitly, so each list element is cast
                            // to CCTHBeamFormingMicrophone as it is read.
                            foreach (CCTHBeamFormingMicrophone channel in ((CConfig)subroom.AudioConfigurations[0]).CTHBeamformingMicrophones)
                            {
                                if (channel.LocationID.IDNode[0].Equals(_parentLocID.IDNode[0]) && channel.LocationID.IDNode[1].Equals(_parentLocID.IDNode[1]))
                                {
                                    logicalChannelID = channel.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.CTH_SPEAKER_OUTPUT:
                        _parentLocID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (_parentLocID != null)
                        {
                            foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).CTHSpeakerOutput)
                            {
                                // Same parent-plus-parity match as the CT speaker outputs, against
                                // the CTH list.
                                if (channel.LocationID.IDNode[0].Equals(_parentLocID.IDNode[0]) && channel.LocationID.IDNode[1].Equals(_parentLocID.IDNode[1]) && ((channel.ID + 1) % 2 == epaChannelNumber % 2))
                                {
                                    logicalChannelID = channel.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.CTD_BEAM_FORM_MICROPHONE:
                        _parentLocID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (_parentLocID != null)
                        {
                            // CTD beamformer microphones match on the parent's first two nodes
                            // only, with no parity test.
                            foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).CTDBeamformingMicrophones)
                            {
                                if (channel.LocationID.IDNode[0].Equals(_parentLocID.IDNode[0]) && channel.LocationID.IDNode[1].Equals(_parentLocID.IDNode[1]))
                                {
                                    logicalChannelID = channel.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.DIALOG_MICROPHONE:
                        _parentLocID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (_parentLocID != null)
                        {
                            // Elements are cast to CDialogMicrophone, and the parity test applies
                            // as for the speaker outputs, so the two channels under one dialog
                            // device are told apart by EPA channel number.
                            foreach (CDialogMicrophone channel in ((CConfig)subroom.AudioConfigurations[0]).DialogMicrophones)
                            {
                                if (channel.LocationID.IDNode[0].Equals(_parentLocID.IDNode[0]) && channel.LocationID.IDNode[1].Equals(_parentLocID.IDNode[1]) && ((channel.ID + 1) % 2 == epaChannelNumber % 2))
                                {
                                    logicalChannelID = channel.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.FADER:
                        // Faders and the processing, telco, USB, Dante, huddle and Bluetooth cases
                        // below use the direct model-plus-channel match.
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).Faders)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.PROC_BLOCK:
                        // The explicit CProcBlock type casts each element as it is read.
                        foreach (CProcBlock channel in ((CConfig)subroom.AudioConfigurations[0]).ProcBlocks)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.TELCO_RECEIVE:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).TelcoReceives)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.TELCO_TRANSMIT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).TelcoTransmits)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.VOIP_RECEIVE:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).VoipReceives)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        // The Skype receive list is searched after the VoIP list with the same
                        // match. Found is not checked between the two loops, so a match here
                        // replaces one already taken from VoipReceives.
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).SkypeReceives)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.VOIP_TRANSMIT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).VoipTransmits)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        // As for receives, the Skype transmit list is searched even after a VoIP
                        // transmit match, and a match here becomes the result.
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).SkypeTransmits)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.USB_RECEIVE:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).UsbReceives)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.USB_TRANSMIT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).UsbTransmits)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.USB_RECEIVE_EXP:
                        _parentLocID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (_parentLocID != null)
                        {
                            // USB expander receives use the parent-plus-parity match. Their parent
                            // is found in the CP2USB expander list, which GetParentLocID tries
                            // after the beamformer and Dialog 20 lists.
                            foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).UsbReceiveExps)
                            {
                                if (channel.LocationID.IDNode[0].Equals(_parentLocID.IDNode[0]) && channel.LocationID.IDNode[1].Equals(_parentLocID.IDNode[1]) && ((channel.ID + 1) % 2 == epaChannelNumber % 2))
                                {
                                    logicalChannelID = channel.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.USB_TRANSMIT_EXP:
                        _parentLocID = GetParentLocID(did, epaChannelNumber, eobject, kernel, vtable);
                        if (_parentLocID != null)
                        {
                            // USB expander transmits follow the same parent-plus-parity rule as
                            // the expander receives.
                            foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).UsbTransmitExps)
                            {
                                if (channel.LocationID.IDNode[0].Equals(_parentLocID.IDNode[0]) && channel.LocationID.IDNode[1].Equals(_parentLocID.IDNode[1]) && ((channel.ID + 1) % 2 == epaChannelNumber % 2))
                                {
                                    logicalChannelID = channel.ModelID;
                                    found = true;
                                    break;
                                }
                            }
                        }
                        break;
                    case EDataType.OUTPUT_REF_CUSTOM_PROPS:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).OutputRefCustomPropsArray)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                // This case returns the entry's ID rather than its ModelID, unlike
                                // every other case in this switch.
                                logicalChannelID = channel.ID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.DANTE_INPUT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).DanteInput)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.DANTE_OUTPUT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).DanteOutput)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.HUDDLE_AUX_RECEIVE:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).HuddleAuxReceives)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.HUDDLE_AUX_TRANSMIT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).HuddleAuxTransmits)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.BLUETOOTH_RECEIVE:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).BluetoothReceives)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.BLUETOOTH_TRANSMIT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).BluetoothTransmits)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.HUDDLE_LINE_INPUT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).HuddleLineInputs)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.HUDDLE_MICROPHONE:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).HuddleMicrophones)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.HUDDLE_OUTPUT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).HuddleOutputs)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.HUDDLE_PROC_BLOCK:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).HuddleProcBlocks)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    case EDataType.HUDDLE_SPEAKER_OUTPUT:
                        foreach (var channel in ((CConfig)subroom.AudioConfigurations[0]).HuddleSpeakerOutputs)
                        {
                            if (channel.LocationID.IDNode[0].ObjectID == modelId && channel.LocationID.IDNode[channel.LocationID.IDNode.Length - 1].ObjectID == epaChannelNumber - 1)
                            {
                                logicalChannelID = channel.ModelID;
                                found = true;
                                break;
                            }
                        }
                        break;
                    default:
                        // Reached for any object type without a case, including types that other
                        // methods here handle.
                        ThrowNotImplementedException("GetLogicalChannel", MyFormat("object {0} not implemented.", eobject.ToString()), LogLevel.Fatal);
                        break;
                }
                // Without this check the loop would go on, and a later subroom with a matching
                // channel would overwrite the result.
                if (found)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Finds the location of the physical device that owns an EPA channel in two stages. First
        /// it reads the channel's serial number from the vtable plinks of device did. Then it finds
        /// the device with that serial number in the kernel's device property lists. Returns null
        /// when no list holds a matching serial number.
        /// </summary>
        private CLocationID GetParentLocID(UInt32 did, UInt32 epaChannelNumber, EDataType eobject, CKernel kernel, CVTable vtable)
        {
            CLocationID _parentLocID = null;
            string _parentSerialNum = String.Empty;
            // More than one vtable device may carry did; if one has no matching plink, the scan
            // goes on to the next.
            foreach (CVTableDevice device in vtable.VTableDevice)
            {
                if (device.IDNode.ObjectID == did)
                {
                    foreach (var channel in device.VTablePlink)
                    {
                        // A plink matches on its type, compared as a number with the requested
                        // object type, and on the system number that GetSystemNumbering derives
                        // from did and the EPA channel. That call is made again for each plink
                        // examined.
                        if (channel.Type == (uint)eobject && channel.ID == GetSystemNumbering(did, epaChannelNumber))
                        {
                            _parentSerialNum = channel.SerialNumber;
                            break;
                        }
                    }
                    // The device scan stops only once a serial number has been taken.
                    if (_parentSerialNum != String.Empty)
                    {
                        break;
                    }
                }
            }

            // Device lists are tried in a fixed order, from BeamForm2 through the CP2GPIO
            // expander. Each later list is searched only while no location has been found, so a
            // serial number present in two lists resolves to the earlier list.
            foreach (CBeamForm2DeviceProps bf in kernel.BeamForm2DeviceProps)
            {
                if (bf.SerialNumber == _parentSerialNum)
                {
                    _parentLocID = bf.LocationID;
                    break;
                }
            }
            // if search fails, check CT device
            if (_parentLocID == null)
            {
                foreach (var ctbf in kernel.CTBeamForm2DeviceProps)
                {
                    if (ctbf.SerialNumber == _parentSerialNum)
                    {
                        _parentLocID = ctbf.LocationID;
                        break;
                    }
                }
            }
            // if search fails, check CTD device
            if (_parentLocID == null)
            {
                foreach (var ctdbf in kernel.CTDanteBeamForm2DeviceProps)
                {
                    if (ctdbf.SerialNumber == _parentSerialNum)
                    {
                        _parentLocID = ctdbf.LocationID;
                        break;
                    }
                }
            }
            // if search fails, check Dialog 20
            if (_parentLocID == null)
            {
                foreach (var d20 in kernel.Dialog20DevicePropsArray)
                {
                    if (d20.SerialNumber == _parentSerialNum)
                    {
                        _parentLocID = d20.LocationID;
                        break;
                    }
                }
            }

            // if search fails, check CP2USB Expander
            if (_parentLocID == null)
            {
                foreach (var xusb in kernel.CP2USBExpanderDevicePropsArray)
                {
                    if (xusb.SerialNumber == _parentSerialNum)
                    {
                        _parentLocID = xusb.LocationID;
                        break;
                    }
                }
            }
            // if search fails, check CP2GPIO Expander
            if (_parentLocID == null)
            {
                foreach (var xgpio in kernel.CP2GPIOExpanderDevicePropsArray)
                {
                    if (xgpio.SerialNumber == _parentSerialNum)
                    {
                        _parentLocID = xgpio.LocationID;
                        break;
                    }
                }
            }

            // Null here makes the parent-based cases in GetLogicalChannel skip their channel lists
            // for the subroom being searched.
            return _parentLocID;
        }

        /// <summary>
        /// Maps an EPA triple (ept, bn, pn) to a RoomR property id, which is Item3 of the
        /// _PropertyMappingE2R entry. The supported flag reports whether the triple is the one the
        /// reverse table maps back to. The id is returned even when supported is false, so callers
        /// must check the flag before using it.
        /// </summary>
        internal UInt32 GetRoomrPropertyIdFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            UInt32 rid = 0;
            supported = true;
            // Each decimal is narrowed to ushort. The explicit conversion drops any fraction
            // toward zero and throws OverflowException for values outside 0 to 65535.
            Tuple<ushort, ushort, ushort> t = new Tuple<ushort, ushort, ushort>((ushort)ept, (ushort)bn, (ushort)pn);
            // Tuple compares its components by value, so this freshly built key finds the stored
            // entry with the same three numbers.
            if (_PropertyMappingE2R.ContainsKey(t))
            {
                rid = _PropertyMappingE2R[t].Item3;

                Tuple<EDataType, EDataType, UInt32, UInt32> rt = _PropertyMappingE2R[t];
                // Two RoomR entries skip the round-trip check and stay supported: REAR_PROC_BLOCK
                // with property 206 and REAR_PROC_BLOCK_EXT with property 281. For 206 the inner
                // ept test sets supported to true, the value it already holds, so the flag is true
                // for any ept.
                if (rt.Item1 == EDataType.REAR_PROC_BLOCK && rt.Item2 == EDataType.REAR_PROC_BLOCK && rt.Item3 == 206)
                {
                    if (ept == 32 || ept == 31)
                    {
                        supported = true;
                    }
                }
                else if (rt.Item1 == EDataType.REAR_PROC_BLOCK_EXT && rt.Item2 == EDataType.REAR_PROC_BLOCK_EXT && rt.Item3 == 281)
                {
                    supported = true;
                }
                else if (_PropertyMappingR2E.ContainsKey(rt) && rid != UInt32.MaxValue)
                {
                    Tuple<ushort, ushort, ushort> t1 = _PropertyMappingR2E[rt];
                    // All three components must agree; a triple that differs from the reverse
                    // mapping in any one of them is unsupported.
                    if (!(t.Item1 == t1.Item1 && t.Item2 == t1.Item2 && t.Item3 == t1.Item3))
                    {
                        supported = false;
                    }
                }
                else
                {
                    // Reached when the entry has no reverse mapping or its id is UInt32.MaxValue;
                    // the id is still returned.
                    supported = false;
                }
            }
            else
            {
                // An unknown triple is reported as fatal. If the call returns, the result is 0
                // with supported false.
                ThrowNotImplementedException("GetRoomrPropertyIdFromEPA", MyFormat("ept {0} bn {1} pn {2} not implemented",ept, bn, pn), LogLevel.Fatal);
                supported = false;
            }

            return rid;
        }

        /// <summary>
        /// Same lookup as GetRoomrPropertyIdFromEPA, but returns Item4, the object index. The
        /// round-trip check applies to every entry, with no special cases and no UInt32.MaxValue
        /// test.
        /// </summary>
        internal uint GetRoomrObjectIndexFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            uint rindex = 0;
            supported = true;
            // The same ushort narrowing applies, including OverflowException for out-of-range
            // decimals.
            Tuple<ushort, ushort, ushort> t = new Tuple<ushort, ushort, ushort>((ushort)ept, (ushort)bn, (ushort)pn);
            if (_PropertyMappingE2R.ContainsKey(t))
            {
                rindex = _PropertyMappingE2R[t].Item4;

                Tuple<EDataType, EDataType, UInt32, UInt32> rt = _PropertyMappingE2R[t];
                // Supported only if the reverse table maps this entry back to exactly the
                // requested triple; the index is returned either way.
                if (_PropertyMappingR2E.ContainsKey(rt))
                {
                    Tuple<ushort, ushort, ushort> t1 = _PropertyMappingR2E[rt];
                    if (!(t.Item1 == t1.Item1 && t.Item2 == t1.Item2 && t.Item3 == t1.Item3))
                    {
                        supported = false;
                    }
                }
                else
                {
                    supported = false;
                }
            }
            else
            {
                // An unknown triple yields index 0 with supported false if this call returns.
                ThrowNotImplementedException("GetRoomrObjectIndexFromEPA", MyFormat("ept {0} bn {1} pn {2} not implemented", ept, bn, pn), LogLevel.Fatal);
                supported = false;
            }

            return rindex;
        }

        /// <summary>Get RoomRObject from locationId.</summary>
        /// <param name="locationId">Location Id of the object</param>
        /// <param name="kernel">Kernel Configuration</param>
        /// <param name="getParent">True, Get Parent Object, else get Object mentioned in locationId</param>
        /// <param name="count">Count of iDNode to be deleted from locationId for parent</param>
        internal Object GetRoomRObjectFromLocationId(CLocationID locationId, CKernel kernel, Boolean getParent, int count = 1)
        {
            // Trimming works on a new CLocationID built from locationId, and Array.Resize puts a
            // new array in place, so the caller's IDNode array keeps its length.
            CLocationID clocationId = new CLocationID(locationId);
            if (getParent)
            {
                CIDNode[] idNodes = clocationId.IDNode;
                // Drops the last count nodes. A four-node location with count 1 gives its
                // three-node parent, and with count 2 its two-node grandparent. A count larger
                // than the node count gives a negative size, which Array.Resize rejects with
                // ArgumentOutOfRangeException.
                Array.Resize(ref idNodes, (idNodes.Length - count));
                clocationId.IDNode = idNodes;
            }
            // The result is typed as Object, so callers cast it to the kind they expect.
            return kernel.GetLocalObject(clocationId);
        }

        /// <summary>Returns RoomR Object Enum from epa PlinkType.</summary>
        internal ushort GetRoomRObjectEnumFromEPA(string ept)
        {
            ushort eobject = 0;
            // The plink type arrives as a string and is converted to a 16-bit number before it is
            // matched against the known codes.
            switch(MyConvert.ToUInt16(ept))
            {
                case 13:
                    eobject = (ushort)EDataType.BEAM_FORM_MICROPHONE;
                    break;
                case 34:
                    eobject = (ushort)EDataType.USB_RECEIVE_EXP;
                    break;
                case 33:
                    eobject = (ushort)EDataType.DIALOG_MICROPHONE;
                    break;
                case 35:
                    // Code 35 maps to a plain numeric value rather than a named EDataType member.
                    eobject = 1136;
                    break;
                case 5:
                    eobject = (ushort)EDataType.VOIP_RECEIVE;
                    break;
                 default:
                    // An unknown code reports a fatal not-implemented error; if that call returns,
                    // the method returns 0.
                    ThrowNotImplementedException("GetRoomRObjectEnumFromEPA", MyFormat("ept {0} not implemented", ept), LogLevel.Fatal);
                    break;
            }
            return eobject;
        }
    }
}

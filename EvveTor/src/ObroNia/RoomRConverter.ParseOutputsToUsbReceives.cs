/*
 * Converts room-protocol objects into EvveTor objects and files them in shared dictionaries.
 * ParseRooms walks Kernel.PhysicalRooms. ParseSubrooms then runs ParsePresets for each subroom
 * that is available or atomic, and ParsePresets calls one parser per component kind. Each of those
 * parsers converts items with CopyRoomRToEPA and records the first item per ChannelName in
 * _Groups. Some kinds also get a glink or plink slot keyed by type number and ID, and each
 * converted list replaces the per-config entry in an E2RCommon dictionary. ParseTelcoSettings
 * reads E2RCommon._TelcoRxs, so the telco receive lists must be stored before ParseTimpDeviceProps
 * runs.
 */
using System;
using System.Collections.Generic;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Turns each output into a CTIMP013Output_Line. New (7, ID) keys are added to
        /// _GLinkAssignmentMapping, and the first item per ChannelName goes into _Groups. The list
        /// is stored under configName only if at least one item was converted. With an empty array,
        /// or when every item fails, any earlier entry for configName is left as it was. The result
        /// is always true, because o is never changed.
        /// </summary>
        bool ParseOutputs(string configName, RmrProtocol_V10.COutput[] outputs, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.COutput robj;
            var robjs = outputs;
            var o = true;
            var eobjs = new List<EvveTor.CTIMP013Output_Line>();
            foreach (var source in robjs)
            {
                robj = source;
                try
                {
                    var eobj = new EvveTor.CTIMP013Output_Line();
                    CopyRoomRToEPA(robj, ref eobj);
                    eobjs.Add(eobj);

                    // Type number 7 marks outputs. The same ID under type 8 (speakers), 9 (proc
                    // blocks) or 4 (telco transmits) gets a separate glink slot.
                    Tuple<ushort, uint> compInst = new Tuple<ushort, uint>((ushort)7, eobj.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(compInst))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseOutputs", $"adding glink {_GLinkIndex} for {robj.ChannelName}");
                        // The post-increment gives this key the current _GLinkIndex and then
                        // advances the counter, so slots are handed out in parse order. A key
                        // already in the map does not use up a slot.
                        _GLinkAssignmentMapping.Add(compInst, _GLinkIndex++);
                    }

                    // The first output with a given channel name is the one kept in _Groups. Later
                    // outputs with the same name are still added to eobjs and stored under
                    // configName.
                    if (!_Groups.ContainsKey(robj.ChannelName))
                    {
                        var l = new List<object>() { eobj };
                        _Groups.Add(robj.ChannelName, l);
                    }
                }
                catch
                {
                    // A failure skips the rest of this item, but the loop goes on. If
                    // CopyRoomRToEPA threw, the item never reached eobjs. If a later step threw,
                    // it is already in the list.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (eobjs.Count > 0)
            {
                // Removing the entry before adding lets a later preset with the same name replace
                // the earlier list instead of colliding with it.
                if (E2RCommon._Outputs.ContainsKey(configName)) E2RCommon._Outputs.Remove(configName);
                E2RCommon._Outputs.Add(configName, eobjs);
            }

            return o;
        }

        /// <summary>
        /// Handles only physical component types 6, 7 and 10; every other type is passed over
        /// without effect. Types 6 and 7 become Dante receive objects grouped under SecondaryName.
        /// Type 10 becomes a user agent grouped under Name. Always returns true.
        /// </summary>
        bool ParsePhysicalComponents(RmrProtocol_V10.CPhysicalComponent[] physicalComponents, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CPhysicalComponent robj;
            var robjs = physicalComponents;
            var o = true;
            foreach (var source in robjs)
            {
                robj = source;
                try
                {
                    if (robj.PhysicalComponentType == 6 || robj.PhysicalComponentType == 7)
                    {
                        // A component with an empty SecondaryName has no group to join, so no
                        // Dante object is made for it.
                        if (robj.SecondaryName != string.Empty)
                        {
                            // step is the ID stride per card for each device type. The converted
                            // ID is ID + step × CardID. For example, on a TesiraFORTE_VT_AVB with
                            // ID 5 on card 2 the result is 5 + 128 × 2 = 261. On any type not
                            // listed, ID 3 on card 1 gives 3 + 16 × 1 = 19.
                            uint step = 0;
                            switch ((RmrProtocol_V10.DeviceInfo.ProductID)robj.DeviceType)
                            {
                                case RmrProtocol_V10.DeviceInfo.ProductID.TesiraFORTE_VT_AVB:
                                    step = 128;
                                    break;
                                case RmrProtocol_V10.DeviceInfo.ProductID.TesiraFORTE_VT_CI:
                                    step = 256;
                                    break;
                                case RmrProtocol_V10.DeviceInfo.ProductID.TesiraFORTE_VT_VI:
                                    step = 64;
                                    break;
                                default:
                                    step = 16;
                                    break;
                            }
                            var eobj = new EvveTor.CTIMP013Dante_Rx() { ID = robj.ID + step * robj.CardID };
                            var l = new List<object>() { eobj };

                            if (!_Groups.ContainsKey(robj.SecondaryName))
                            {
                                _Groups.Add(robj.SecondaryName, l);
                            }
                        }
                    }
                    else if (robj.PhysicalComponentType == 10)
                    {
                        // The ID comes from the device's firmware DID (looked up from IDofDevice
                        // through Kernel) and the connector index. The connector index is moved
                        // from zero-based to one-based first. GetSystemNumbering turns the pair
                        // into a number, and MyConvert.ToUInt32 converts it.
                        var eobj = new EvveTor.CTIMP014User_Agent() { ID = MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering( EPPT2RoomRCommon.GetFwDidFromModelID(robj.IDofDevice, Kernel), robj.DeviceConnectorIndex + 1)) };
                        var l = new List<object>() { eobj };
                        _Groups.Add(robj.Name, l);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            return o;
        }

        /// <summary>
        /// Runs every per-kind parser once for each preset, passing the preset name as configName,
        /// so each preset's lists are stored under its own name. Crosspoints also get the room, and
        /// gating groups also get the subroom name. o is overwritten by each call, so only
        /// ParseVoipTransmits' result for the last preset is returned. An empty presets array
        /// returns true.
        /// </summary>
        bool ParsePresets(RmrProtocol_V10.CPhysicalRoom room, string subroomName, RmrProtocol_V10.CPreset[] presets, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CPreset robj;
            var robjs = presets;
            var o = true;
            foreach (var source in robjs)
            {
                robj = source;
                o = ParseBasicMicrophones(robj.Name, robj.BasicMicrophones, ref error);
                o = ParseBeamFormingMicrophones(robj.Name, robj.BeamFormingMicrophones, ref error);
                o = ParseCTBeamFormingMicrophones(robj.Name, robj.CTBeamformingMicrophones, ref error);
                o = ParseCTHBeamFormingMicrophones(robj.Name, robj.CTHBeamformingMicrophones, ref error);
                o = ParseCTSpeakers(robj.Name, robj.CTSpeakerOutput, ref error);
                o = ParseCTHSpeakers(robj.Name, robj.CTHSpeakerOutput, ref error);
                o = ParseCrosspoints(room, robj.Name, robj.Crosspoints, ref error);
                o = ParseCustomEvents(robj.ConvergeMatrixEvents, ref error);
                o = ParseDanteInput(robj.Name, robj.DanteInput, ref error);
                o = ParseDanteOutput(robj.Name, robj.DanteOutput, ref error);
                o = ParseDialogMicrophones(robj.Name, robj.DialogMicrophones, ref error);
                o = ParseEventActions(robj.Name, robj.EventActions, ref error);
                o = ParseFaders(robj.Name, robj.Faders, ref error);
                o = ParseGatingGroupPropsObjs(subroomName, robj.Name, robj.GatingGroupPropsObjs);
                o = ParseHuddleAuxReceives(robj.Name, robj.HuddleAuxReceives, ref error);
                o = ParseHuddleAuxTransmits(robj.Name, robj.HuddleAuxTransmits, ref error);
                o = ParseBluetoothReceives(robj.Name, robj.BluetoothReceives, ref error);
                o = ParseBluetoothTransmits( robj.Name, robj.BluetoothTransmits, ref error);
                o = ParseHuddleLineInputs(robj.Name, robj.HuddleLineInputs, ref error);
                o = ParseHuddleMicrophones(robj.Name, robj.HuddleMicrophones, ref error);
                o = ParseHuddleOutputs(robj.Name, robj.HuddleOutputs, ref error);
                o = ParseHuddleProcBlocks(robj.Name, robj.HuddleProcBlocks, ref error);
                o = ParseHuddleSpeakerOutputs(robj.Name, robj.HuddleSpeakerOutputs, ref error);
                o = ParseInputs();
                o = ParseMicrophones(robj.Name, robj.Microphones, ref error);
                o = ParseStandardMicrophones(robj.Name, robj.StandardMicrophone, ref error);
                o = ParseOutputGRs(robj.Name, robj.OutputGRs, ref error);
                o = ParseOutputs(robj.Name, robj.Outputs, ref error);
                o = ParseProcBlocks(robj.Name, robj.ProcBlocks, ref error);
                o = ParseSpeakerOutputs(robj.Name, robj.SpeakerOutput, ref error);
                o = ParseTelcoReceives(robj.Name, robj.TelcoReceives, ref error);
                o = ParseTelcoTransmits(robj.Name, robj.TelcoTransmits, ref error);
                o = ParseUsbReceives(robj.Name, robj.UsbReceives, ref error);
                o = ParseUsbTransmits(robj.Name, robj.UsbTransmits, ref error);
                o = ParseVoipReceives(robj.Name, robj.VoipReceives, ref error);
                o = ParseVoipTransmits(robj.Name, robj.VoipTransmits, ref error);
            }

            return o;
        }

        /// <summary>
        /// Follows the same steps as ParseOutputs, with type number 9 for glink keys and
        /// E2RCommon._ProcBlocks for storage. The single-item list is built before the ContainsKey
        /// check, so it is simply dropped when the channel name already has a group.
        /// </summary>
        bool ParseProcBlocks(string configName, RmrProtocol_V10.CProcBlock[] procBlocks, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CProcBlock robj;
            var robjs = procBlocks;
            var o = true;
            var eobjs = new List<EvveTor.CTIMP013Processing>();
            foreach (var source in robjs)
            {
                robj = source;
                try
                {
                    var eobj = new EvveTor.CTIMP013Processing();
                    CopyRoomRToEPA(robj, ref eobj);
                    eobjs.Add(eobj);

                    Tuple<ushort, uint> compInst = new Tuple<ushort, uint>((ushort)9, eobj.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(compInst))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseProcBlocks", $"adding glink {_GLinkIndex} for {robj.ChannelName}");
                        _GLinkAssignmentMapping.Add(compInst, _GLinkIndex++);
                    }

                    var l = new List<object>() { eobj };
                    if (!_Groups.ContainsKey(robj.ChannelName))
                    {
                        _Groups.Add(robj.ChannelName, l);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // These two lines have the same effect as the block in ParseOutputs: a non-empty list
            // replaces any entry for configName, and an empty one leaves it untouched.
            if (eobjs.Count > 0 && E2RCommon._ProcBlocks.ContainsKey(configName)) E2RCommon._ProcBlocks.Remove(configName);
            if (eobjs.Count > 0) E2RCommon._ProcBlocks.Add(configName, eobjs);
            return o;
        }

        /// <summary>
        /// Does no work and always returns true; ParseRooms calls it in its fixed sequence.
        /// </summary>
        bool ParseRoomChannels()
        {
            var o = true;
            return o;
        }

        /// <summary>
        /// For each physical room, runs the room-level parsers in a fixed order, then builds the
        /// room's property commands and files them under the room name. Subrooms are parsed before
        /// timed events, virtual references and component groups. The returned value is
        /// ParseComponentGroups' result for the last room, or true when Kernel.PhysicalRooms is
        /// empty.
        /// </summary>
        bool ParseRooms(ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CPhysicalRoom robj;
            var robjs = Kernel.PhysicalRooms;
            var o = true;
            foreach (var source in robjs)
            {
                robj = source;
                o = ParseCommands();
                o = ParseControllers();
                o = ParseDeviceResources();
                o = ParseDividers(robj.Dividers, robj.ID, robj.Name);
                o = ParseEventActions(robj.Name, robj.EventAction, ref error);
                o = ParseGatingGroups();
                o = ParseGPIOControlPins();
                o = ParseGPIOStatusPins();
                o = ParseLogicalComponents();
                o = ParseMacros(robj.Macros, ref error);
                o = ParseOutputRefs();
                o = ParsePhysicalComponents(robj.PhysicalComponents, ref error);
                o = ParseRoomChannels();
                o = ParseSubrooms(robj, robj.Subrooms, robj.ID, ref error);
                o = ParseTimedEvents(robj.TimedEvents, ref error);
                o = ParseVirtualReferences(robj.VirtualReferences, ref error);
                o = ParseComponentGroups(robj, robj.ComponentGroups, ref error);

                List<EvveTor.CROOMCmd> roomProperties = new List<EvveTor.CROOMCmd>();
                HasGPIO(robj.Dividers);
                // The first command for each room is a ROOM entry with OPT 1, the room's ID as
                // room number, V1 set to "0", and MSG, V2, V3 and V4 empty. Each *L field is
                // computed from the length of its own string, so a changed value needs its length
                // field recomputed.
                EvveTor.CROOMCmd e = new EvveTor.CROOMCmd();
                e.ROOM.ROOM_MSG = string.Empty;
                e.ROOM.ROOM_MSGL = E2RCommon.AdjustStringLength(e.ROOM.ROOM_MSG.Length);
                e.ROOM.ROOM_OPT = 1;
                e.ROOM.ROOM_RN = robj.ID;
                e.ROOM.ROOM_V1 = "0";
                e.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(e.ROOM.ROOM_V1.Length);
                e.ROOM.ROOM_V2 = string.Empty;
                e.ROOM.ROOM_V2L = E2RCommon.AdjustStringLength(e.ROOM.ROOM_V2.Length);
                e.ROOM.ROOM_V3 = string.Empty;
                e.ROOM.ROOM_V3L = E2RCommon.AdjustStringLength(e.ROOM.ROOM_V3.Length);
                e.ROOM.ROOM_V4 = string.Empty;
                e.ROOM.ROOM_V4L = E2RCommon.AdjustStringLength(e.ROOM.ROOM_V4.Length);
                roomProperties.Add(e);
                // GetDefaultPresets adds more commands after the ROOM entry, through the ref list,
                // using the room ID and its subrooms.
                GetDefaultPresets(robj.ID, robj.Subrooms, ref roomProperties);

                // A room name already present gets its new commands appended, not replaced. Two
                // rooms with the same Name, or a repeated pass, therefore build up a single list.
                if (_RoomProperties.ContainsKey(robj.Name))
                {
                    foreach (var eobj in roomProperties)
                    {
                        _RoomProperties[robj.Name].Add(eobj);
                    }
                }
                else
                {
                    _RoomProperties.Add(robj.Name, roomProperties);
                }
            }
            return o;
        }

        /// <summary>
        /// Follows the same steps as ParseOutputs for speaker outputs, with type number 8 in the
        /// glink key and E2RCommon._Speakers as the store.
        /// </summary>
        bool ParseSpeakerOutputs(string configName, RmrProtocol_V10.CSpeakerOutput[] speakerOutput, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CSpeakerOutput robj;
            var robjs = speakerOutput;
            var o = true;
            var eobjs = new List<EvveTor.CTIMP017Speaker>();
            foreach (var source in robjs)
            {
                robj = source;
                try
                {
                    var eobj = new EvveTor.CTIMP017Speaker();
                    CopyRoomRToEPA(robj, ref eobj);
                    eobjs.Add(eobj);

                    Tuple<ushort, uint> compInst = new Tuple<ushort, uint>((ushort)8, eobj.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(compInst))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseSpeakerOutputs", $"adding glink {_GLinkIndex} for {robj.ChannelName}");
                        _GLinkAssignmentMapping.Add(compInst, _GLinkIndex++);
                    }

                    if (!_Groups.ContainsKey(robj.ChannelName))
                    {
                        var l = new List<object>() { eobj };
                        _Groups.Add(robj.ChannelName, l);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (eobjs.Count > 0)
            {
                if (E2RCommon._Speakers.ContainsKey(configName)) E2RCommon._Speakers.Remove(configName);
                E2RCommon._Speakers.Add(configName, eobjs);
            }

            return o;
        }

        /// <summary>
        /// Copies Kernel.StackName onto the settings object first, so CopyRoomRToEPA carries it
        /// into _StackInfo. The virtual discovery ID comes from the first TIMP device or, when
        /// there is none, from the first huddle device. With neither, it returns false and leaves
        /// _StackInfo unchanged, though the name assignment has already happened.
        /// </summary>
        bool ParseStackSettings()
        {
            Kernel.StackSettingsObj.StackName = Kernel.StackName;

            if (Kernel.TimpDevicePropObjs.Length != 0)
            {
                CopyRoomRToEPA(Kernel.StackSettingsObj, ref _StackInfo);
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.TimpDevicePropObjs[0].VirtualDID;
            }
            else if (Kernel.HuddleDeviceProps.Length != 0)
            {
                CopyRoomRToEPA(Kernel.StackSettingsObj, ref _StackInfo);
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.HuddleDeviceProps[0].VirtualDID;
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Converts standard microphones to CTIMP018SRMicrophone objects. There is no glink
        /// registration, and the list is stored in E2RCommon._SRMicrophones under configName when
        /// it is non-empty.
        /// </summary>
        bool ParseStandardMicrophones(string configName, RmrProtocol_V10.CStandardMicrophone[] microphones, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CStandardMicrophone robj;
            var robjs = microphones;
            var o = true;
            var eobjs = new List<EvveTor.CTIMP018SRMicrophone>();
            foreach (var source in robjs)
            {
                robj = source;
                // The signal generator gets the location nodes before conversion. This call sits
                // outside the try, so an exception from it is not turned into
                // PartialConversionFailed and leaves the method.
                robj.SignalGenerator.SetLocationNodes(robj.LocationID.IDNode);
                try
                {
                    var eobj = new EvveTor.CTIMP018SRMicrophone();
                    CopyRoomRToEPA(robj, ref eobj);
                    eobjs.Add(eobj);
                    var l = new List<object>() { eobj };

                    if (!_Groups.ContainsKey(robj.ChannelName))
                    {
                        _Groups.Add(robj.ChannelName, l);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (eobjs.Count > 0)
            {
                if (E2RCommon._SRMicrophones.ContainsKey(configName)) E2RCommon._SRMicrophones.Remove(configName);
                E2RCommon._SRMicrophones.Add(configName, eobjs);
            }

            return o;
        }

        /// <summary>
        /// Subrooms that are neither available nor atomic are passed over entirely. For each of the
        /// rest, audio configurations are parsed before presets, and roomNumber and the atomic flag
        /// are passed through. The result is that of the last ParsePresets call made, or true when
        /// none qualify.
        /// </summary>
        bool ParseSubrooms(RmrProtocol_V10.CPhysicalRoom room, RmrProtocol_V10.CSubroom[] subrooms, uint roomNumber, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CSubroom robj;
            var robjs = subrooms;
            var o = true;
            foreach (var source in robjs)
            {
                robj = source;
                if (robj.IsAvailable || robj.IsAtomicSubroom)
                {
                    o = ParseAudioConfigurations(room, robj.Name, robj.ID, robj.IsAtomicSubroom, robj.AudioConfigurations, roomNumber, ref error);
                    o = ParsePresets(room, robj.Name, robj.Presets, ref error);
                }
            }

            return o;
        }

        /// <summary>
        /// Converts telco receives without glink registration, unlike telco transmits. The lists
        /// stored in E2RCommon._TelcoRxs are edited in place later by ParseTelcoSettings.
        /// </summary>
        bool ParseTelcoReceives(string configName, RmrProtocol_V10.CTelcoReceive[] telcoReceives, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CTelcoReceive robj;
            var robjs = telcoReceives;
            var o = true;
            var eobjs = new List<EvveTor.CTIMP013Telco_Rx>();
            foreach (var source in robjs)
            {
                robj = source;
                try
                {
                    var eobj = new EvveTor.CTIMP013Telco_Rx();
                    CopyRoomRToEPA(robj, ref eobj);
                    eobjs.Add(eobj);

                    var l = new List<object>() { eobj };
                    if (!_Groups.ContainsKey(robj.ChannelName))
                    {
                        _Groups.Add(robj.ChannelName, l);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (eobjs.Count > 0)
            {
                if (E2RCommon._TelcoRxs.ContainsKey(configName)) E2RCommon._TelcoRxs.Remove(configName);
                E2RCommon._TelcoRxs.Add(configName, eobjs);
            }
            return o;
        }

        /// <summary>
        /// Applies one TIMP device's telco configuration to the stored telco receive objects that
        /// belong to that device. It looks through every audio configuration of every subroom in
        /// every room, whatever the subroom's availability. Lookup uses the audio configuration's
        /// Name, so lists stored under other names are not reached. Always returns true.
        /// </summary>
        bool ParseTelcoSettings(RmrProtocol_V10.CTimpDeviceProps robj)
        {
            var o = true;
            foreach (var eRoom in Kernel.PhysicalRooms)
            {
                foreach (var eSubroom in eRoom.Subrooms)
                {
                    foreach (var eConfig in eSubroom.AudioConfigurations)
                    {
                        if (eConfig.TelcoReceives.Length != 0)
                        {
                            if (E2RCommon._TelcoRxs.ContainsKey(eConfig.Name))
                            {
                                foreach(var eTelcoRx in E2RCommon._TelcoRxs[eConfig.Name])
                                {
                                    // Decodes the receive ID with system numbering 3m. A null
                                    // result means the ID does not decode, and that receive is
                                    // left unchanged.
                                    Tuple<byte, ushort, ushort> eplinkSerialNumber = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(3m, eTelcoRx.ID);
                                    if (eplinkSerialNumber != null)
                                    {
                                        uint fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, Kernel);
                                        // Item1 is the device number decoded from the receive ID.
                                        // Only receives whose decoded number equals this device's
                                        // firmware DID get its settings; the others are left for
                                        // the call made for their own device.
                                        if (eplinkSerialNumber.Item1 == fwDid)
                                        {
                                            eTelcoRx.TIMP013Telco_RxLEVEL.LEVEL_DIAL_TONE_LEVEL = robj.TelcoConfig.DialToneLevel;
                                            eTelcoRx.TIMP013Telco_RxLEVEL.LEVEL_DTMF_LEVEL = robj.TelcoConfig.DTMFLevel;
                                            eTelcoRx.TIMP013Telco_RxLEVEL.LEVEL_AUDIBLE_CONNECT_LEVEL = robj.TelcoConfig.AudibleHookIndicationLevel;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_AUDIBLE_CONNECT_ENABLE = robj.TelcoConfig.AudibleHookIndicationEnable;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_ANSWER_RINGS = robj.TelcoConfig.AutoAnswerRings;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_AUTO_DISCONNECT_MODE = robj.TelcoConfig.AutoDisconnect;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_TYPE = robj.TelcoConfig.RingerSelection;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_ADAPT = robj.TelcoConfig.TelcoAdaptMode;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_HOOK_FLASH_DURATION = robj.TelcoConfig.HookFlashDuration;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_ENABLE = robj.TelcoConfig.RingerEnable;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_LEVEL = robj.TelcoConfig.RingerLevel;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_CAD_CUST = robj.TelcoConfig.RingCadence;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_ON_TIME = robj.TelcoConfig.RingOnTime;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_RING_OFF_TIME = robj.TelcoConfig.RingOffTime;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_COUNTRY_CODE = robj.TelcoConfig.CountryCode;
                                            eTelcoRx.TIMP013Telco_RxSETTINGS.SETTINGS_LOCAL_NUMBER = robj.TelcoConfig.LocalNumber;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return o;
        }

        /// <summary>
        /// Follows the same steps as ParseProcBlocks for telco transmits, with type number 4 in the
        /// glink key and E2RCommon._TelcoTxs as the store.
        /// </summary>
        bool ParseTelcoTransmits(string configName, RmrProtocol_V10.CTelcoTransmit[] telcoTransmits, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CTelcoTransmit robj;
            var robjs = telcoTransmits;
            var o = true;
            var eobjs = new List<EvveTor.CTIMP013Telco_Tx>();
            foreach (var source in robjs)
            {
                robj = source;
                try
                {
                    var eobj = new EvveTor.CTIMP013Telco_Tx();
                    CopyRoomRToEPA(robj, ref eobj);
                    eobjs.Add(eobj);

                    Tuple<ushort, uint> compInst = new Tuple<ushort, uint>((ushort)4, eobj.ID);
                    if (!_GLinkAssignmentMapping.ContainsKey(compInst))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseTelcoTransmits", $"adding glink {_GLinkIndex} for {robj.ChannelName}");
                        _GLinkAssignmentMapping.Add(compInst, _GLinkIndex++);
                    }

                    var l = new List<object>() { eobj };
                    if (!_Groups.ContainsKey(robj.ChannelName))
                    {
                        _Groups.Add(robj.ChannelName, l);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (eobjs.Count > 0 && E2RCommon._TelcoTxs.ContainsKey(configName)) E2RCommon._TelcoTxs.Remove(configName);
            if (eobjs.Count > 0) E2RCommon._TelcoTxs.Add(configName, eobjs);
            return o;
        }

        /// <summary>
        /// Stores each timed event in _Timers unconverted, keyed by its ID. Nothing is removed
        /// first, so entries from earlier rooms stay. A failing Add only sets
        /// PartialConversionFailed and moves on. Always returns true.
        /// </summary>
        bool ParseTimedEvents(RmrProtocol_V10.CTimedEvent[] timedEvents, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CTimedEvent robj;
            var robjs = timedEvents;
            var o = true;
            foreach (var source in robjs)
            {
                robj = source;
                try
                {
                    _Timers.Add(robj.ID, robj);
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            return o;
        }

        // StackInfo|Dante|VoIP|SFB|Telco
        bool ParseTimpDeviceProps(ref EPAT2RoomR.EErrorCodes error)
        {
            // For each TIMP device, fills its box device and its VTable device, then runs the
            // Dante, VoIP/SFB and telco steps that its type calls for. This is the only parser
            // here whose catch also sets o to false. Within an item, ParseSFBSettings' result
            // overwrites ParseVoipSettings'. With no devices it returns true without touching
            // _StackInfo.
            RmrProtocol_V10.CTimpDeviceProps eSource;
            var robjs = Kernel.TimpDevicePropObjs;

            bool o = true;
            if (Kernel.TimpDevicePropObjs.Length != 0)
            {
                // The first device supplies the virtual discovery ID, the same value
                // ParseStackSettings writes.
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.TimpDevicePropObjs[0].VirtualDID;
                foreach (var source in robjs)
                {
                    eSource = source;
                    try
                    {
                        // The first node of the location identifies the device. Its ObjectID is
                        // the key for both the box device and the VTable device.
                        uint nodeType = eSource.LocationID.IDNode[0].Type;
                        uint objectID = eSource.LocationID.IDNode[0].ObjectID;

                        // Each device object is fetched, filled by copying, and written back with
                        // the matching setter under the same object ID. This keeps the stored
                        // entry in step with the filled copy.
                        EvveTor.CBoxDev eTimpBoxDev = GetBoxDev(objectID);
                        CopyRoomRToEPA(eSource, ref eTimpBoxDev);
                        SetBoxDev(objectID, eTimpBoxDev);

                        RmrProtocol_V10.CVTableDevice vBoxDev = GetVBoxDev(objectID);
                        CopyDevToVBox(eSource, ref vBoxDev);
                        SetVBoxDev(objectID, vBoxDev);

                        if (IsDanteDevice((uint)eSource.DeviceType))
                        {
                            GetDanteGlobalPortInformation(eSource);
                        }

                        if (E2RCommon.IsVoipDevice((uint)eSource.DeviceType))
                        {
                            o = ParseVoipSettings(eSource);
                            o = ParseSFBSettings(eSource);
                        }

                        if(IsTelcoDevice(eSource.DeviceType))
                        {
                            // ParseTelcoSettings reads the stored telco receive lists, so it only
                            // finds receives parsed before this call.
                            o = ParseTelcoSettings(eSource);
                        }
                    }
                    catch
                    {
                        error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                        o = false;
                    }
                }
            }

            return o;
        }

        /// <summary>
        /// Converts USB receives without glink registration. A non-empty list replaces any entry
        /// for configName in E2RCommon._UsbRxs.
        /// </summary>
        bool ParseUsbReceives(string configName, RmrProtocol_V10.CUsbReceive[] usbReceives, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CUsbReceive robj;
            var robjs = usbReceives;
            var o = true;
            var eobjs = new List<EvveTor.CTIMP013USB_Rx>();
            foreach (var source in robjs)
            {
                robj = source;
                try
                {
                    var eobj = new EvveTor.CTIMP013USB_Rx();
                    CopyRoomRToEPA(robj, ref eobj);
                    eobjs.Add(eobj);

                    var l = new List<object>() { eobj };
                    if (!_Groups.ContainsKey(robj.ChannelName))
                    {
                        _Groups.Add(robj.ChannelName, l);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (eobjs.Count > 0 && E2RCommon._UsbRxs.ContainsKey(configName)) E2RCommon._UsbRxs.Remove(configName);
            if (eobjs.Count > 0) E2RCommon._UsbRxs.Add(configName, eobjs);
            return o;
        }

        /// <summary>
        /// Each USB expansion receive gets a plink-up channel keyed by (firmware DID, 29, sepn).
        /// The channel comes from a per-device counter in _PlinkUpIndex, which needs a counter for
        /// that firmware DID. For example, if device 4's counter is 0 and sepns 1 and 2 are both
        /// added, they map to 0 and 1 and the counter ends at 2.
        /// </summary>
        bool ParseUsbReceiveExps(string configName, RmrProtocol_V10.CUsbReceiveExp[] usbReceives, ref EPAT2RoomR.EErrorCodes error)
        {
            RmrProtocol_V10.CUsbReceiveExp robj;
            var robjs = usbReceives;
            var o = true;
            var eobjs = new List<EvveTor.CTIMP013USB_Exp_Rx>();
            foreach (var source in robjs)
            {
                robj = source;
                try
                {
                    var eobj = new EvveTor.CTIMP013USB_Exp_Rx();

                    //Setting PLink
                    uint fwDid = EPPT2RoomRCommon.GetFwDidFromModelID(robj.LocationID.IDNode[0].ObjectID, Kernel);
                    string serialNumber = E2RCommon.GetSerialNumberFromParent(robj.LocationID, Kernel);
                    // sepn is looked up in VTable from the location and the parent's serial
                    // number. It serves both as the last part of the plink key and as the object's
                    // ID.
                    ushort sepn = E2RCommon.GetSepnFromVTable(robj.LocationID, serialNumber, Kernel, VTable);
                    Tuple<uint, ushort, ushort> key = new Tuple<uint, ushort, ushort>(fwDid, (ushort)29, sepn);
                    if (!_PLinkUpMapping.ContainsKey(key))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseUsbReceiveExps", $"adding plink up {key} with value {_PlinkUpIndex[fwDid]} for {robj.ChannelName}");
                        _PLinkUpMapping.Add(key, _PlinkUpIndex[fwDid]++);
                    }

                    eobj.ID = sepn;
                    eobj.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN = serialNumber;
                    // The channel number is read back from the mapping, so a key seen before
                    // reuses its earlier channel without advancing the counter. MyConvert.ToByte
                    // narrows the stored value to a byte.
                    eobj.TIMP013USB_Exp_RxINPUT_CHANNEL.TIMP013USB_Exp_RxINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[key]);

                    //populate Room object
                    CopyRoomRToEPA(robj, ref eobj, false, serialNumber);
                    eobjs.Add(eobj);

                    var l = new List<object>() { eobj };
                    if (!_Groups.ContainsKey(robj.ChannelName))
                    {
                        _Groups.Add(robj.ChannelName, l);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (eobjs.Count > 0 && E2RCommon._UsbExpRxs.ContainsKey(configName)) E2RCommon._UsbExpRxs.Remove(configName);
            if (eobjs.Count > 0) E2RCommon._UsbExpRxs.Add(configName, eobjs);
            return o;
        }
    }
}

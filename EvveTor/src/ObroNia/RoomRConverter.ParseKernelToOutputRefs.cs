/*
 * Converts an RmrProtocol_V10 kernel, its macros, microphones, output lines and output references
 * into EvveTor objects. Each converted object is registered by display name in _Groups, and in
 * per-configuration lists in E2RCommon keyed by configName. ParseMicrophones and ParseOutputGRs
 * fill those lists. ParseOutputRefProps and ParseOutputRefCustomProps then find objects in the
 * lists by ID and write channel numbers into them, so they only reach objects that were placed
 * there earlier. Channel numbers come from GetGLinkForReference, which draws from the shared
 * counter _GLinkIndex and remembers each value per (type, number) key; CT and CTH speakers also
 * draw input channel numbers from _PlinkUpIndex per device.
 */
using System;
using System.Collections.Generic;
using RmrV10 = RmrProtocol_V10;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Runs the per-device-family parsers, then gives each named kernel device a group entry in
        /// _Groups: a one-item list holding a new EvveTor object whose ID comes from the device's
        /// LocationID and whose label is the device name. It always returns true; failures reach
        /// the caller only through the error codes the called parsers write.
        /// </summary>
        private bool ParseKernel(ref EPAT2RoomR.EErrorCodes error)
        {
            ParseBeamForm2DeviceProps();
            // The beamforming microphones and Dante inputs are parsed with an empty configuration
            // name, not with one of the room configurations.
            ParseBeamFormingMicrophones(string.Empty, Kernel.BeamFormingMicrophones, ref error);
            ParseCP2GPIOExpanderDevicePropsArray(Kernel.CP2GPIOExpanderDevicePropsArray, ref error);
            ParseCP2USBExpanderDevicePropsArray(Kernel.CP2USBExpanderDevicePropsArray, ref error);
            ParseDanteInput(string.Empty, Kernel.DanteBoxes, ref error);
            ParseGPIOPins();
            ParseRooms(ref error);
            ParseStackSettings();
            ParseHuddleDeviceProps(ref error);
            ParseTimpDeviceProps(ref error);
            ParseDialog20DevicePropsArray(Kernel.Dialog20DevicePropsArray, ref error);
            ParseCTBeamForm2DeviceProps(Kernel.CTBeamForm2DeviceProps);
            ParseCTHBeamForm2DeviceProps(Kernel.CTHBeamForm2DeviceProps);
            ParseBluetoothDeviceProps(Kernel.BluetoothDeviceProps, ref error);

            // The loops run in a fixed order and skip any name already in _Groups, so the first
            // device with a given name keeps the entry. For example, a Bluetooth device that
            // shares a name with a beamforming device added by the first loop gets no group of its
            // own.
            foreach (RmrV10.CBeamForm2DeviceProps dev in Kernel.BeamForm2DeviceProps)
            {
                if (!_Groups.ContainsKey(dev.Name))
                {
                    EvveTor.CTIMP013Beamforming_Mic b = new EvveTor.CTIMP013Beamforming_Mic()
                    {
                        ID = EPPT2RoomRCommon.GetEpaId(dev.LocationID, true, Kernel),
                        RmrLabel = dev.Name
                    };
                    // The level label repeats the device name, so the group key, RmrLabel and
                    // level label all match.
                    b.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = dev.Name;
                    List<object> device = new List<object>() { b };
                    _Groups.Add(dev.Name, device);
                }
            }

            // Bluetooth devices use the HUD001 object type; the other device families here use
            // TIMP013 types, except CTH beamforming mics, which also use HUD001.
            foreach (RmrV10.CBluetoothDeviceProps dev in Kernel.BluetoothDeviceProps)
            {
                if (!_Groups.ContainsKey(dev.Name))
                {
                    EvveTor.CHUD001Bluetooth_Exp b = new EvveTor.CHUD001Bluetooth_Exp()
                    {
                        ID = EPPT2RoomRCommon.GetEpaId(dev.LocationID, true, Kernel),
                        RmrLabel = dev.Name
                    };
                    b.HUD001Bluetooth_ExpLEVEL.HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL = dev.Name;
                    List<object> device = new List<object>() { b };
                    _Groups.Add(dev.Name, device);
                }
            }

            // GPIO and USB expanders use the same arrays that were passed to their parsers above,
            // so each expander is both parsed and registered as a group.
            foreach (RmrV10.CCP2GPIOExpanderDeviceProps dev in Kernel.CP2GPIOExpanderDevicePropsArray)
            {
                if (!_Groups.ContainsKey(dev.Name))
                {
                    EvveTor.CTIMP013GPIO_Exp b = new EvveTor.CTIMP013GPIO_Exp()
                    {
                        ID = EPPT2RoomRCommon.GetEpaId(dev.LocationID, true, Kernel),
                        RmrLabel = dev.Name
                    };
                    b.TIMP013GPIO_ExpLEVEL.TIMP013GPIO_ExpLEVEL_LEVEL_LABEL = dev.Name;
                    List<object> device = new List<object>() { b };
                    _Groups.Add(dev.Name, device);
                }
            }

            foreach (RmrV10.CCP2USBExpanderDeviceProps dev in Kernel.CP2USBExpanderDevicePropsArray)
            {
                if (!_Groups.ContainsKey(dev.Name))
                {
                    EvveTor.CTIMP013USB_Exp b = new EvveTor.CTIMP013USB_Exp()
                    {
                        ID = EPPT2RoomRCommon.GetEpaId(dev.LocationID, true, Kernel),
                        RmrLabel = dev.Name
                    };
                    b.TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL = dev.Name;
                    List<object> device = new List<object>() { b };
                    _Groups.Add(dev.Name, device);
                }
            }

            foreach (RmrV10.CCTBeamForm2DeviceProps dev in Kernel.CTBeamForm2DeviceProps)
            {
                if (!_Groups.ContainsKey(dev.Name))
                {
                    EvveTor.CTIMP013CT_Beamforming_Mic b = new EvveTor.CTIMP013CT_Beamforming_Mic()
                    {
                        ID = EPPT2RoomRCommon.GetEpaId(dev.LocationID, true, Kernel),
                        RmrLabel = dev.Name
                    };
                    b.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL = dev.Name;
                    List<object> device = new List<object>() { b };
                    _Groups.Add(dev.Name, device);
                }
            }

            // The CTH beamforming devices use the HUD001 object family, unlike the CT beamforming
            // devices in the loop above.
            foreach (RmrV10.CCTHBeamForm2DeviceProps dev in Kernel.CTHBeamForm2DeviceProps)
            {
                if (!_Groups.ContainsKey(dev.Name))
                {
                    EvveTor.CHUD001CTH_Beamforming_Mic b = new EvveTor.CHUD001CTH_Beamforming_Mic()
                    {
                        ID = EPPT2RoomRCommon.GetEpaId(dev.LocationID, true, Kernel),
                        RmrLabel = dev.Name
                    };
                    b.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL = dev.Name;
                    List<object> device = new List<object>() { b };
                    _Groups.Add(dev.Name, device);
                }
            }

            // Dialog20 devices are registered last, so a Dialog20 device gets no group if its name
            // was already taken by any earlier device family.
            foreach (RmrV10.CDialog20DeviceProps dev in Kernel.Dialog20DevicePropsArray)
            {
                if (!_Groups.ContainsKey(dev.Name))
                {
                    EvveTor.CTIMP013D20Microphone_Exp b = new EvveTor.CTIMP013D20Microphone_Exp()
                    {
                        ID = EPPT2RoomRCommon.GetEpaId(dev.LocationID, true, Kernel),
                        RmrLabel = dev.Name
                    };
                    b.TIMP013D20Microphone_ExpLEVEL.TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL = dev.Name;
                    List<object> device = new List<object>() { b };
                    _Groups.Add(dev.Name, device);
                }
            }
            // Reached even when a called parser has set error, because none of their return values
            // are checked.
            return true;
        }

        /// <summary>
        /// Returns true without reading or changing any state.
        /// </summary>
        private bool ParseLogicalComponents()
        {
            return true;
        }

        /// <summary>
        /// Translates each macro's binary commands into text commands and stores them in _Macros
        /// under the macro name. A command that fails to translate sets error to
        /// MacroTranslationFailed, and the loop goes on with the next command.
        /// </summary>
        private bool ParseMacros(RmrV10.CMacro[] macros, ref EPAT2RoomR.EErrorCodes error)
        {
            bool result = true;

            // Adjust the kernel for command converter to get the correct serial for room r device
            CommandConverter.Kernel = Kernel;

            int count = 0;
            foreach (RmrV10.CMacro macro in macros)
            {
                // Each macro gets a fresh list, so commands never carry over from one macro to the
                // next.
                List<string> cummulativeMacroCommands = new List<string>();
                try
                {
                    foreach (RmrProtocol_V10.CCommand macroCommand in macro.BinaryCommands)
                    {
                        // Commands with a null or empty Cmd payload are skipped, and they do not
                        // change result.
                        if ((null != macroCommand.Cmd) && (macroCommand.Cmd.Length > 0))
                        {
                            string parsedMacro = string.Empty;
                            // When an XML form is present it is used in preference to the raw
                            // bytes in Cmd.
                            if (null != macroCommand.XCmd)
                            {
                                // The command is read from its XML form as the decoder wrote it
                                // (its type from CmdID), and dynamic dispatch picks the
                                // GetMacroString overload from the runtime type of the packet
                                // object.
                                dynamic command = Common.Helpers.Decoder.FromCCommand(macroCommand);
                                result = GetMacroString(command, ref parsedMacro, ref error);
                            }
                            else
                            {
                                // Bytes without an XML form are decoded by
                                // GetCommandFromByteArray, and the GetMacroString overload that
                                // takes the extra false argument is called; only on this path is
                                // the text trimmed.
                                result = GetMacroString(GetCommandFromByteArray(macroCommand.Cmd), ref parsedMacro, ref error, false);
                                parsedMacro = parsedMacro.Trim();
                            }

                            if (result)
                            {
                                // A translation that succeeds but yields empty text adds nothing,
                                // so the stored list can be shorter than BinaryCommands.
                                if (parsedMacro != string.Empty)
                                {
                                    cummulativeMacroCommands.Add(parsedMacro);
                                }
                            }
                            else
                            {
                                // The failed command adds no text, and this overwrites any error
                                // that GetMacroString itself set through its ref parameter.
                                error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed;
                            }
                        }
                    }
                }
                catch
                {
                    // An exception ends the remaining commands of this macro only; commands
                    // translated before it stay in the list.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
                // The macro is stored even after a failure, holding whatever commands were
                // collected, and an empty list if none were.
                this._Macros.Add(macro.Name, cummulativeMacroCommands);

                count++;
            }

            return result;
        }

        /// <summary>
        /// Converts each Room R microphone into a TIMP013 microphone, groups it by channel name,
        /// and stores the converted list in E2RCommon._Microphones under configName. The output
        /// reference parsers later look these microphones up by ID to set their EBUSS channel.
        /// </summary>
        private bool ParseMicrophones(string configName, RmrV10.CMicrophone[] microphones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool result = true;

            List<EvveTor.CTIMP013Microphone> epaMicrophones = new List<EvveTor.CTIMP013Microphone>();
            foreach (RmrV10.CMicrophone microphone in microphones)
            {
                // This call sits outside the try, so an exception here ends the whole method
                // instead of setting PartialConversionFailed.
                microphone.SignalGenerator.SetLocationNodes(microphone.LocationID.IDNode, true);
                try
                {
                    EvveTor.CTIMP013Microphone epaMicrophone = new EvveTor.CTIMP013Microphone();
                    // CopyRoomRToEPA fills the new object, including the ID that
                    // ParseOutputRefProps and ParseOutputRefCustomProps compare against.
                    CopyRoomRToEPA(microphone, ref epaMicrophone);

                    // The object is added to the list before the group check, so it is stored for
                    // the configuration even when its channel name is already grouped.
                    epaMicrophones.Add(epaMicrophone);
                    List<object> device = new List<object>() { epaMicrophone };
                    // If two microphones share a channel name, only the first one is grouped.
                    if (!_Groups.ContainsKey(microphone.ChannelName))
                    {
                        _Groups.Add(microphone.ChannelName, device);
                    }
                }
                catch
                {
                    // A failed microphone is left out of the list and the loop goes on; result
                    // stays true either way.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // If no microphone converted, any existing list for configName is left unchanged
            // instead of being replaced with an empty one.
            if (epaMicrophones.Count > 0)
            {
                if (E2RCommon._Microphones.ContainsKey(configName))
                {
                    E2RCommon._Microphones.Remove(configName);
                }

                E2RCommon._Microphones.Add(configName, epaMicrophones);
            }

            return result;
        }

        /// <summary>
        /// Converts Room R output lines into TIMP013 output lines, groups them by channel name, and
        /// stores them in E2RCommon._Outputs under configName. ParseOutputRefProps later writes
        /// reference channels into these objects by ID.
        /// </summary>
        private bool ParseOutputGRs(string configName, RmrV10.COutputGR[] outputGRs, ref EPAT2RoomR.EErrorCodes error)
        {
            bool result = true;

            List<EvveTor.CTIMP013Output_Line> epaOutputs = new List<EvveTor.CTIMP013Output_Line>();
            foreach (RmrV10.COutputGR outputGR in outputGRs)
            {
                try
                {
                    EvveTor.CTIMP013Output_Line epaOutput = new EvveTor.CTIMP013Output_Line();
                    CopyRoomRToEPA(outputGR, ref epaOutput);
                    epaOutputs.Add(epaOutput);

                    // The group list is built only when the name is new, unlike ParseMicrophones,
                    // which builds it first; the effect is the same.
                    if (!_Groups.ContainsKey(outputGR.ChannelName))
                    {
                        List<object> device = new List<object>() { epaOutput };
                        _Groups.Add(outputGR.ChannelName, device);
                    }
                }
                catch
                {
                    // A failed output is left out and the loop continues; result still returns
                    // true.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // As for microphones, an existing entry is replaced, so the last call with it wins.
            if (epaOutputs.Count > 0)
            {
                if (E2RCommon._Outputs.ContainsKey(configName)) E2RCommon._Outputs.Remove(configName);
                E2RCommon._Outputs.Add(configName, epaOutputs);
            }

            return result;
        }

        /// <summary>
        /// For each output reference, finds the output object the reference points at and gives it
        /// a reference channel number from GetGLinkForReference. It then writes the same number
        /// into the EBUSS channel of every microphone listed in MicRefOutputRefCpts. It always
        /// returns true.
        /// </summary>
        private bool ParseOutputRefProps(string subroomName, string configName, RmrV10.COutputRefProps[] outputRefProps)
        {
            bool result = true;

            foreach (RmrV10.COutputRefProps outputRef in outputRefProps)
            {
                ushort ept = 0;
                // The channel type is read from the last node of the location path; the first node
                // identifies the device (see epaDid below).
                uint chanType = outputRef.OutputChannelLocationID.IDNode[outputRef.OutputChannelLocationID.IDNode.Length - 1].Type;
                switch (chanType)
                {
                    case 1005: ept = 7; break;
                    case 1027: ept = 8; break;
                    case 1152: ept = 40; break;
                    case 1154: ept = 41; break;
                    case 1163: ept = 47; break;
                    case 1181: ept = 51; break;
                    // Any other channel type leaves ept at 0. No output branch below matches then,
                    // but a channel number is still assigned and the microphones are still
                    // updated.
                    default: break;
                }
                // The device ID comes from the model object in the first node and is used both for
                // system numbering and as part of the plink key.
                uint epaDid = EPPT2RoomRCommon.GetFwDidFromModelID(outputRef.OutputChannelLocationID.IDNode[0].ObjectID, Kernel);
                decimal epaSepn = 0;
                if (ept == 47 || ept == 51) // CT Speaker DSP or CTH Speaker DSP
                {
                    // CT and CTH speaker numbers are not derived from the channel index; they come
                    // from VTable, looked up with the parent device's serial number.
                    string serialNum = E2RCommon.GetSerialNumberFromParent(outputRef.OutputChannelLocationID, Kernel);
                    epaSepn = E2RCommon.GetSepnFromVTable(outputRef.OutputChannelLocationID, serialNum, Kernel, VTable);
                }
                else
                {
                    // The channel ObjectID is raised by one before numbering, so a last node with
                    // ObjectID 2 passes 3 to GetSystemNumbering.
                    epaSepn = EPPT2RoomRCommon.GetSystemNumbering(epaDid, (uint)outputRef.OutputChannelLocationID.IDNode[outputRef.OutputChannelLocationID.IDNode.Length - 1].ObjectID + 1);
                }
                // The same ept and number always get the same channel number, so several
                // references to one output share it.
                uint glinkId = GetGLinkForReference(ept, epaSepn, outputRef.Name);

                // Each branch looks only in the list for the current configName, and only the
                // first object with a matching ID is updated. If the configuration has no list of
                // that kind, nothing is written.
                if (ept == 7) // Output Line
                {
                    if (E2RCommon._Outputs.ContainsKey(configName))
                    {
                        foreach (EvveTor.CTIMP013Output_Line output in E2RCommon._Outputs[configName])
                        {
                            if (output.ID == epaSepn)
                            {
                                output.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                }
                else if (ept == 8) // Speaker
                {
                    if (E2RCommon._Speakers.ContainsKey(configName))
                    {
                        foreach (EvveTor.CTIMP017Speaker speaker in E2RCommon._Speakers[configName])
                        {
                            if (speaker.ID == epaSepn)
                            {
                                speaker.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                }
                else if (ept == 47) // CT Speaker DSP
                {
                    if (E2RCommon._CTSpeakers.ContainsKey(configName))
                    {
                        foreach (EvveTor.CTIMP013CT_Beamforming_Speaker speaker in E2RCommon._CTSpeakers[configName])
                        {
                            if (speaker.ID == epaSepn)
                            {
                                // The key is device, type and number; the number is cast to ushort
                                // to fit it.
                                Tuple<uint, ushort, ushort> plinkKey = new Tuple<uint, ushort, ushort>(epaDid, 47, (ushort)epaSepn);
                                if (!_PLinkUpMapping.ContainsKey(plinkKey))
                                {
                                    E2RCommon.ThrowNotImplementedException("ParseOutputRefProps", string.Format("adding plink up {0} with value {1} for {2}", plinkKey, _PlinkUpIndex[epaDid], outputRef.Name), Slf.LogLevel.Info);
                                    // Post-increment: the new key gets the device's current
                                    // counter and the counter then moves on. For example, with
                                    // _PlinkUpIndex[epaDid] at 3, the first new speaker gets 3 and
                                    // the next new one gets 4, while a key seen before keeps its
                                    // value.
                                    _PLinkUpMapping.Add(plinkKey, _PlinkUpIndex[epaDid]++);
                                }

                                // The plink value is stored as the speaker's input channel number,
                                // converted to a byte.
                                speaker.TIMP013CT_Beamforming_SpeakerINPUT_CHANNEL.TIMP013CT_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[plinkKey]);
                                speaker.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                }
                else if (ept == 51) // CTH Speaker DSP
                {
                    if (E2RCommon._CTHSpeakers.ContainsKey(configName))
                    {
                        foreach (EvveTor.CHUD001CTH_Beamforming_Speaker speaker in E2RCommon._CTHSpeakers[configName])
                        {
                            if (speaker.ID == epaSepn)
                            {
                                // CTH speakers draw from the same per-device counter as CT
                                // speakers, but the type 51 in the key keeps their entries apart
                                // from CT entries.
                                Tuple<uint, ushort, ushort> plinkKey = new Tuple<uint, ushort, ushort>(epaDid, 51, (ushort)epaSepn);
                                if (!_PLinkUpMapping.ContainsKey(plinkKey))
                                {
                                    E2RCommon.ThrowNotImplementedException("ParseOutputRefProps", string.Format("adding plink up {0} with value {1} for {2}", plinkKey, _PlinkUpIndex[epaDid], outputRef.Name), Slf.LogLevel.Info);
                                    _PLinkUpMapping.Add(plinkKey, _PlinkUpIndex[epaDid]++);
                                }

                                speaker.HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL.HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[plinkKey]);
                                speaker.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                }
                else if (ept == 40) // Huddle Output Line
                {
                    if (E2RCommon._HuddleOuts.ContainsKey(configName))
                    {
                        foreach (EvveTor.CHUD001HOutput_Line output in E2RCommon._HuddleOuts[configName])
                        {
                            if (output.ID == epaSepn)
                            {
                                output.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                }
                else if (ept == 41) // Huddle Speaker
                {
                    if (E2RCommon._HuddleSpeakers.ContainsKey(configName))
                    {
                        foreach (EvveTor.CHUD001HSpeaker speaker in E2RCommon._HuddleSpeakers[configName])
                        {
                            if (speaker.ID == epaSepn)
                            {
                                speaker.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                }

                // GetSepnsFromList resolves the microphone references into (type, number) pairs;
                // the checks below handle types 1, 24, 13, 45, 50 and 38, and any other type is
                // ignored.
                List<Tuple<ushort, ushort>> epaSepns = E2RCommon.GetSepnsFromList(subroomName, configName, outputRef.MicRefOutputRefCpts, Kernel);
                foreach (Tuple<ushort, ushort> epaSepnTuple in epaSepns)
                {
                    if (epaSepnTuple.Item1 == 1) // EPT_MIC
                    {
                        // Unlike the output lists above, the microphone lists are indexed without
                        // a ContainsKey check, so an entry for configName must already exist for
                        // each type that appears.
                        foreach (EvveTor.CTIMP013Microphone microphone in E2RCommon._Microphones[configName])
                        {
                            if (microphone.ID == epaSepnTuple.Item2)
                            {
                                microphone.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 24) // EPT_SR_MIC
                    {
                        foreach (EvveTor.CTIMP018SRMicrophone microphone in E2RCommon._SRMicrophones[configName])
                        {
                            if (microphone.ID == epaSepnTuple.Item2)
                            {
                                microphone.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 13) // EPT_BEAMFORMING_MIC
                    {
                        foreach (EvveTor.CTIMP013Beamforming_Mic mic in E2RCommon._BeamFormingMicrophones[configName])
                        {
                            if (mic.ID == epaSepnTuple.Item2)
                            {
                                mic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 45) // EPT_CT_BEAMFORMING_MIC
                    {
                        foreach (EvveTor.CTIMP013CT_Beamforming_Mic mic in E2RCommon._CTBeamFormingMicrophones[configName])
                        {
                            if (mic.ID == epaSepnTuple.Item2)
                            {
                                mic.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 50) // EPT_CTH_BEAMFORMING_MIC
                    {
                        foreach (EvveTor.CHUD001CTH_Beamforming_Mic mic in E2RCommon._CTHBeamFormingMicrophones[configName])
                        {
                            if (mic.ID == epaSepnTuple.Item2)
                            {
                                mic.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 38) // EPT_HUD_MIC
                    {
                        foreach (EvveTor.CHUD001HMicrophone microphone in E2RCommon._HuddleMics[configName])
                        {
                            if (microphone.ID == epaSepnTuple.Item2)
                            {
                                microphone.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glinkId);
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a virtual reference for each custom output reference: it mirrors the output line
        /// or speaker the reference points at, gets its own channel number, and receives exclusion
        /// crosspoints. The reference's channel number is also written into the EBUSS channel of
        /// the listed microphones. The built references replace the E2RCommon._VirtualRefs entry
        /// for configName, and the method always returns true.
        /// </summary>
        private bool ParseOutputRefCustomProps(string subroomName, string configName, RmrV10.COutputRefCustomProps[] outputRefProps)
        {
            bool result = true;

            List<EvveTor.CTIMP013Virtual_Reference> epaReferences = new List<EvveTor.CTIMP013Virtual_Reference>();

            foreach (RmrV10.COutputRefCustomProps outputRef in outputRefProps)
            {
                ushort epaOutputEpt = 0;

                // Here the channel type is read from the second node of the path, not from the
                // last node as in ParseOutputRefProps.
                uint chanType = outputRef.OutputChannelLocationID.IDNode[1].Type;
                switch (chanType)
                {
                    case 1005: epaOutputEpt = 7; break;     // Output Line
                    case 1027: epaOutputEpt = 8; break;     // Speaker
                    case 1152: epaOutputEpt = 40; break;    // Huddle Output Line
                    case 1154: epaOutputEpt = 41; break;    // Huddle Speaker
                    default: break;
                }

                // This numbers the output being mirrored; the reference's own number is computed
                // below from its own LocationID.
                decimal epaOutputSepn = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(outputRef.OutputChannelLocationID.IDNode[0].ObjectID, Kernel), (uint)outputRef.OutputChannelLocationID.IDNode[1].ObjectID + 1);

                EvveTor.CTIMP013Virtual_Reference epaReference = new EvveTor.CTIMP013Virtual_Reference();

                // The reference's number uses the first node of its own path for the device and
                // the last node's ObjectID plus one for the index.
                decimal epaSepn = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(outputRef.LocationID.IDNode[0].ObjectID, Kernel), (uint)outputRef.LocationID.IDNode[outputRef.LocationID.IDNode.Length - 1].ObjectID + 1);
                // Virtual references use type 16, both for the channel number and in the
                // crosspoints below.
                uint epaGlink = GetGLinkForReference(16, epaSepn, outputRef.Name);

                epaReference.ID = MyConvert.ToUInt32(epaSepn);
                epaReference.RmrLabel = outputRef.Name;
                epaReference.TIMP013Virtual_ReferenceLEVEL.TIMP013Virtual_ReferenceLEVEL_LEVEL_LABEL = outputRef.Name;
                epaReference.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(epaGlink);
                // Only output lines map to MIRROR_OUTPUT. Every other type goes to MIRROR_SPEAKER,
                // including the 0 left by an unknown channel type.
                if (epaOutputEpt == 7 || epaOutputEpt == 40) // Output Line or Huddle Output Line
                {
                    epaReference.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(epaOutputSepn);
                }
                else // Speaker or Huddle Speaker
                {
                    epaReference.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(epaOutputSepn);
                }
                epaReferences.Add(epaReference);

                List<object> device = new List<object>() { epaReference };
                // The group is keyed by the reference's label, so the first reference with a given
                // name keeps the group.
                if (!_Groups.ContainsKey(epaReference.RmrLabel))
                {
                    _Groups.Add(epaReference.RmrLabel, device);
                }

                // This map is separate from the one GetGLinkForReference uses, but both draw from
                // _GLinkIndex. For example, with the counter at 10, a new reference gets 10 from
                // GetGLinkForReference and 11 here, leaving the counter at 12; the value written
                // to EBUSS_REF_CHAN is 10.
                Tuple<ushort, uint> key = new Tuple<ushort, uint>(16, epaReference.ID);
                if (!_GLinkAssignmentMapping.ContainsKey(key))
                {
                    E2RCommon.ThrowNotImplementedException("TIMP013Output_Line_BlockNumber", string.Format("adding glink {0} for {1}", _GLinkIndex, outputRef.Name), Slf.LogLevel.Info);
                    _GLinkAssignmentMapping.Add(key, _GLinkIndex);
                    _GLinkIndex++;
                }

                // Each excluded input becomes a matrix crosspoint from that input to this
                // reference.
                foreach (RmrV10.COutputRefCpt inputRef in outputRef.ExclusionOutputRefCpts)
                {
                    string grpName = string.Empty;
                    // GetObjectFromModelId also fills grpName with the input's group name. A null
                    // result means the input was not resolved, and no crosspoint is made for it.
                    Tuple<ushort, ushort> epaSepnTuple = GetObjectFromModelId(subroomName, configName, inputRef.InputChannelID, ref grpName);
                    if (null != epaSepnTuple)
                    {
                        EvveTor.CMTX epaMtx = new EvveTor.CMTX()
                        {
                            MTX_EPTI = epaSepnTuple.Item1,
                            MTX_EPNI = epaSepnTuple.Item2,
                            MTX_IG = grpName,
                            MTX_EPTO = 16,
                            MTX_EPNO = epaReference.ID,
                            MTX_OG = epaReference.RmrLabel,
                            MTX_CPE = "1"
                        };
                        // Each length field is derived from the string it describes; here every
                        // string is one character long.
                        epaMtx.MTX_CPEL = E2RCommon.AdjustStringLength(epaMtx.MTX_CPE.Length);
                        epaMtx.MTX_CPAT = ".";
                        epaMtx.MTX_CPATL = E2RCommon.AdjustStringLength(epaMtx.MTX_CPAT.Length);
                        epaMtx.MTX_CPAV = ".";
                        epaMtx.MTX_CPAVL = E2RCommon.AdjustStringLength(epaMtx.MTX_CPAV.Length);

                        // The crosspoint list for a configuration is created on first use and then
                        // only added to, so repeated calls accumulate crosspoints instead of
                        // replacing them.
                        if (!E2RCommon._Crosspoints.ContainsKey(configName))
                        {
                            E2RCommon._Crosspoints.Add(configName, new List<EvveTor.CMTX>());
                        }
                        E2RCommon._Crosspoints[configName].Add(epaMtx);
                    }
                }

                // Same microphone update as in ParseOutputRefProps, using the reference's own
                // channel number; the microphone lists again need an entry for configName for each
                // type that appears.
                List<Tuple<ushort, ushort>> epaSepns = E2RCommon.GetSepnsFromList(subroomName, configName, outputRef.MicRefOutputRefCpts, Kernel);
                foreach (Tuple<ushort, ushort> epaSepnTuple in epaSepns)
                {
                    if (epaSepnTuple.Item1 == 1) // EPT_MIC
                    {
                        foreach (EvveTor.CTIMP013Microphone microphone in E2RCommon._Microphones[configName])
                        {
                            if (microphone.ID == epaSepnTuple.Item2)
                            {
                                microphone.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(epaGlink);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 24) // EPT_SR_MIC
                    {
                        foreach (EvveTor.CTIMP018SRMicrophone microphone in E2RCommon._SRMicrophones[configName])
                        {
                            if (microphone.ID == epaSepnTuple.Item2)
                            {
                                microphone.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(epaGlink);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 13) // EPT_BEAMFORMING_MIC
                    {
                        foreach (EvveTor.CTIMP013Beamforming_Mic mic in E2RCommon._BeamFormingMicrophones[configName])
                        {
                            if (mic.ID == epaSepnTuple.Item2)
                            {
                                mic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(epaGlink);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 45) // EPT_CT_BEAMFORMING_MIC
                    {
                        foreach (EvveTor.CTIMP013CT_Beamforming_Mic mic in E2RCommon._CTBeamFormingMicrophones[configName])
                        {
                            if (mic.ID == epaSepnTuple.Item2)
                            {
                                mic.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(epaGlink);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 50) // EPT_CTH_BEAMFORMING_MIC
                    {
                        foreach (EvveTor.CHUD001CTH_Beamforming_Mic mic in E2RCommon._CTHBeamFormingMicrophones[configName])
                        {
                            if (mic.ID == epaSepnTuple.Item2)
                            {
                                mic.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(epaGlink);
                                break;
                            }
                        }
                    }
                    else if (epaSepnTuple.Item1 == 38) // EPT_HUD_MIC
                    {
                        foreach (EvveTor.CHUD001HMicrophone microphone in E2RCommon._HuddleMics[configName])
                        {
                            if (microphone.ID == epaSepnTuple.Item2)
                            {
                                microphone.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(epaGlink);
                                break;
                            }
                        }
                    }
                }
            }

            // As with microphones and outputs, a non-empty result replaces the configuration's
            // previous list, and an empty result leaves it untouched.
            if (epaReferences.Count > 0)
            {
                if (E2RCommon._VirtualRefs.ContainsKey(configName))
                {
                    E2RCommon._VirtualRefs.Remove(configName);
                }

                E2RCommon._VirtualRefs.Add(configName, epaReferences);
            }

            return result;
        }

        /// <summary>
        /// Returns the channel number for a referenced object, keyed by its type and system number.
        /// A known key returns the stored value. A new key takes the current _GLinkIndex and
        /// advances it, so with the counter at 5 a new key gets 5, the counter becomes 6, and later
        /// calls with that key return 5.
        /// </summary>
        private uint GetGLinkForReference(ushort ept, decimal sepn, string name)
        {
            uint result;

            // The number is converted to uint for the key, so the callers' decimal numbers and
            // uint IDs match the same entry.
            Tuple<ushort, uint> key = new Tuple<ushort, uint>(ept, MyConvert.ToUInt32(sepn));
            if (_GLinkAssignmentReferenceMapping.ContainsKey(key))
            {
                result = _GLinkAssignmentReferenceMapping[key];
            }
            else
            {
                E2RCommon.ThrowNotImplementedException("GetGLinkForReference", string.Format("adding glink {0} for {1}", _GLinkIndex, name), Slf.LogLevel.Info);
                // _GLinkIndex is also advanced by ParseOutputRefCustomProps, so values from this
                // map never repeat values handed out there.
                result = _GLinkIndex++;
                _GLinkAssignmentReferenceMapping.Add(key, result);
            }

            return result;
        }

        /// <summary>
        /// Returns true without reading or changing any state.
        /// </summary>
        private bool ParseOutputRefs()
        {
            return true;
        }
    }
}

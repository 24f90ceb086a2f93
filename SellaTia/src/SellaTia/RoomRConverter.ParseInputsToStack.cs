/*
 * Turns the kernel's room, preset and macro data into converter objects, filling per-config
 * dictionaries shared through E2RCommon and instance maps such as _Groups, _Macros and
 * _RoomProperties. ParseKernel drives the pass, ParseRooms walks each physical room, and
 * ParsePresets runs one parser per item kind with the preset name as the config key. Output,
 * speaker, processing and reference entries draw numbers from the single counter _GLinkIndex,
 * which two maps keyed by (type, id) record. ParseOutputRefProps and ParseOutputRefCustomProps
 * patch objects already stored for a config, so those lists must be filled first. When one item
 * fails, error is set and the loop goes on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using ZalviVio;
using RmrProtocol_V10;

namespace SellaTia
{
    internal partial class RoomRConverter
    {
        #region Methods

        /// <summary>
        /// Accepts the preset's input list and returns true without reading it, so inputs add
        /// nothing to the converted data and error is left as it was.
        /// </summary>
        private bool ParseInputs(string subroomName, string configName, CInput[] inputs, ref EPAT2RoomR.EErrorCodes error)
        {
            return true;
        }

        /// <summary>
        /// Runs the kernel-level parsers in a fixed order. Only the result of the final Dialog20
        /// parse is returned, and the earlier calls report trouble only through error.
        /// </summary>
        private bool ParseKernel(ref EPAT2RoomR.EErrorCodes error)
        {
            // Parse Beam Forming Microphone Settings
            ParseBeamForm2DeviceProps(Kernel.BeamForm2DeviceProps, ref error);
            
            // Kernel-level beamforming and Dante entries get empty strings for subroom and config
            // name, whereas ParsePresets passes the preset name as the config name.
            ParseBeamFormingMicrophones(String.Empty, String.Empty, Kernel.BeamFormingMicrophones, ref error);       
            
            ParseCP2GPIOExpanderDevicePropsArray(Kernel.CP2GPIOExpanderDevicePropsArray, ref error);
            
            ParseCP2USBExpanderDevicePropsArray(Kernel.CP2USBExpanderDevicePropsArray, ref error);
            
            ParseDanteInput(String.Empty, String.Empty, Kernel.DanteBoxes, ref error);

            ParseGPIOPins(ref error);

            // ParseRooms handles every physical room, including its subrooms and macros, and
            // builds the room launch commands.
            ParseRooms(ref error);            

            // ParseStackSettings returns false when the kernel has no Timp device objects, and
            // that result is not checked here.
            ParseStackSettings(ref error);

            ParseTimpDeviceProps(ref error);

            // Parse info from this so we can build our VSM and Dialog settings from RMR
            return ParseDialog20DevicePropsArray(Kernel.Dialog20DevicePropsArray, ref error);
        }

        /// <summary>
        /// Returns true without reading its argument and leaves error unchanged.
        /// </summary>
        private bool ParseLogicalComponents(CLogicalComponent[] logicalComponents, ref EPAT2RoomR.EErrorCodes error)
        {
            return true;
        }

        /// <summary>
        /// Turns each macro's binary commands into trimmed text commands and stores them in _Macros
        /// under the macro name. A later macro with the same name replaces the earlier list.
        /// </summary>
        private bool ParseMacros(CMacro[] macros, ref EPAT2RoomR.EErrorCodes error)
        {
            // Only GetMacroString can make this false. Exceptions change error alone.
            bool retVal = true;

            // Convert all the macros to command lists we use for toggle commands.
            CommandConverter.Kernel = Kernel;
            foreach (CMacro macro in macros)
            {
                // Convert each macro to a set of commands, and store them.
                List<String> commands = new List<string>();
                // One try covers the whole macro, so an exception stops that macro's remaining
                // commands, but the commands already collected are still stored below.
                try
                {
                    foreach (RmrProtocol_V10.CCommand command in macro.BinaryCommands)
                    {
                        // Commands with a null or empty byte array are skipped without touching
                        // retVal or error.
                        if (command.Cmd != null && command.Cmd.Length > 0)
                        {
                            String newCommand = String.Empty;
                            // retVal is overwritten by every conversion, so the method's result
                            // reflects the last command attempted in the last macro, not whether
                            // all of them succeeded.
                            retVal = GetMacroString(GetCommandFromByteArray(command.Cmd), ref newCommand, ref error, false);
                            newCommand = newCommand.Trim();

                            if (retVal)
                            {
                                // Commands that are blank after trimming are dropped, so a macro
                                // can end up with an empty list.
                                if (newCommand != string.Empty)
                                {
                                    commands.Add(newCommand);
                                }
                            }
                            else
                            {
                                error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed;
                            }
                        }
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }

                // The indexer assigns even when the list is empty or partial, so every macro name
                // that was reached appears in _Macros.
                _Macros[macro.Name] = commands;
            }

            return retVal;
        }

        /// <summary>
        /// Copies each microphone into a CTIMP013Microphone, registers it in _Groups under its
        /// channel name, and stores the resulting list for the config.
        /// </summary>
        private bool ParseMicrophones(string subroomName, string configName, CMicrophone[] microphones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            List<CTIMP013Microphone> tempMicrophones = new List<CTIMP013Microphone>();
            foreach (CMicrophone microphone in microphones)
            {
                // We need to make sure io audio tags is set first.
                microphone.SignalGenerator.SetLocationNodes(microphone.LocationID.IDNode, true);
                // The location call above sits outside this try, so an exception from it does not
                // become PartialConversionFailed and leaves the method.
                try
                {
                    CTIMP013Microphone tempMicrophone = new CTIMP013Microphone();
                    CopyRoomRToEPA(microphone, ref tempMicrophone);
                    tempMicrophones.Add(tempMicrophone);

                    // Store Groups
                    List<object> newGroup = new List<object>();
                    newGroup.Add(tempMicrophone);

                    // Groups are first-come. A channel name already in _Groups keeps its earlier
                    // object, and this microphone is not added to it.
                    if (!(_Groups.ContainsKey(microphone.ChannelName)))
                    {
                        _Groups.Add(microphone.ChannelName, newGroup);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // The config's list is replaced only when at least one microphone converted. An empty
            // or fully failed preset leaves any earlier list in place.
            if (tempMicrophones.Count > 0)
            {
                if (E2RCommon._Microphones.ContainsKey(configName))
                {
                    E2RCommon._Microphones.Remove(configName);
                }
                E2RCommon._Microphones.Add(configName, tempMicrophones);
            }
            return retVal;
        }

        /// <summary>
        /// Converts GR outputs into CTIMP013Output_Line objects the same way ParseOutputs does, but
        /// records no entry in _GLinkAssignmentMapping for them.
        /// </summary>
        private bool ParseOutputGRs(string subroomName, string configName, COutputGR[] outputGRs, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            List<CTIMP013Output_Line> tempOutputs = new List<CTIMP013Output_Line>();
            foreach (COutputGR outputGR in outputGRs)
            {
                try
                {
                    CTIMP013Output_Line tempOutput = new CTIMP013Output_Line();
                    CopyRoomRToEPA(outputGR, ref tempOutput);
                    tempOutputs.Add(tempOutput);

                    // Store Groups
                    if (!(_Groups.ContainsKey(outputGR.ChannelName)))
                    {
                        List<object> newGroup = new List<object>();
                        newGroup.Add(tempOutput);
                        _Groups.Add(outputGR.ChannelName, newGroup);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // This replaces any existing entry. ParsePresets calls ParseOutputs right
            // after this, and that call replaces the config's list whenever the preset has plain
            // outputs.
            if (tempOutputs.Count > 0)
            {
                E2RCommon._Outputs[configName] = tempOutputs;
            }

            return retVal;
        }

        /// <summary>
        /// For each output reference, finds or creates a glink for the referenced output or speaker
        /// and writes it as that object's reference channel. It then writes the same glink as the
        /// e-bus channel of each microphone listed in MicRefOutputRefCpts.
        /// </summary>
        private bool ParseOutputRefProps(string subroomName, string configName, COutputRefProps[] outputRefProps, ref EPAT2RoomR.EErrorCodes error)
        {
            // I need to populate the e-bus props for the speaker.
            bool retVal = true;

            foreach (COutputRefProps node in outputRefProps)
            {
                // The second location node's Type selects endpoint type 7, which is matched
                // against output lines, or 8, which is matched against speakers. Any Type other
                // than 0x03ED is treated as 8.
                ushort ept = (node.OutputChannelLocationID.IDNode[1].Type == 0x03ED ? (ushort)7 : (ushort)8);
                // The system number is built from the device ID found for the first node's model
                // ID and from the second node's ObjectID plus one, so ObjectID 0 becomes channel
                // 1.
                decimal spn = E2RCommon.GetSystemNumbering((E2RCommon.GetFwDidFromModelID(node.OutputChannelLocationID.IDNode[0].ObjectID, Kernel)), (node.OutputChannelLocationID.IDNode[1].ObjectID + 1));
                // Repeated references to the same (type, number) pair reuse one glink.
                uint glink = GetGLinkForReference(ept, spn);

                if (ept == 7)
                {
                    // Indexing E2RCommon._Outputs by config throws KeyNotFoundException if no
                    // outputs were stored for it, and this method has no catch.
                    foreach (CTIMP013Output_Line output in E2RCommon._Outputs[configName])
                    {
                        // Only the first object whose ID equals spn is updated. If none matches,
                        // the glink has still been allocated but is written nowhere on this side.
                        if (output.ID == spn)
                        {
                            output.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(glink);
                            break;
                        }
                    }
                }
                else
                {
                    // Same lookup for speakers, which needs the config to already have a list in
                    // E2RCommon._Speakers.
                    foreach (CTIMP017Speaker speaker in E2RCommon._Speakers[configName])
                    {
                        if (speaker.ID == spn)
                        {
                            speaker.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(glink);
                            break;
                        }
                    }
                }
                
                // GetSepnsFromList yields (type, number) pairs. Types 1, 24 and 13 select the
                // CTIMP013Microphone, CTIMP018SRMicrophone and beamforming lists, and other types
                // are ignored.
                foreach (Tuple<ushort,ushort> mmatrix in E2RCommon.GetSepnsFromList(subroomName, configName, node.MicRefOutputRefCpts, Kernel))
                {
                    if (mmatrix.Item1 == (ushort)1)
                    {
                        foreach (CTIMP013Microphone microphone in E2RCommon._Microphones[configName])
                        {
                            if (microphone.ID == mmatrix.Item2)
                            {
                                microphone.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (mmatrix.Item1 == (ushort)24)
                    {
                        foreach (CTIMP018SRMicrophone microphone in E2RCommon._SRMicrophones[configName])
                        {
                            if (microphone.ID == mmatrix.Item2)
                            {
                                microphone.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (mmatrix.Item1 == (ushort)13)
                    {
                        foreach (CTIMP013Beamforming_Mic beam in E2RCommon._BeamFormingMicrophones[configName])
                        {
                            if (beam.ID == mmatrix.Item2)
                            {
                                beam.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }

                        }
                    }
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Builds a CTIMP013Virtual_Reference for each custom output reference, mirroring the
        /// output or speaker it follows. It adds crosspoints that exclude the listed inputs from it
        /// and points the listed microphones at its glink.
        /// </summary>
        private bool ParseOutputRefCustomProps(string subroomName, string configName, COutputRefCustomProps[] outputRefProps, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            List<CTIMP013Virtual_Reference> tempReferenceProps = new List<CTIMP013Virtual_Reference>();

            foreach (COutputRefCustomProps node in outputRefProps)
            {
                // Same type rule as in ParseOutputRefProps, but here it only decides which mirror
                // field is set.
                int outputType = (node.OutputChannelLocationID.IDNode[1].Type == 0x03ED ? 7 : 8);

                decimal spn = E2RCommon.GetSystemNumbering((E2RCommon.GetFwDidFromModelID(node.OutputChannelLocationID.IDNode[0].ObjectID, Kernel)), (node.OutputChannelLocationID.IDNode[1].ObjectID + 1));

                // Build and Store the Reference
                CTIMP013Virtual_Reference vref = new CTIMP013Virtual_Reference();
                uint ept3Did   = E2RCommon.GetFwDidFromModelID(node.LocationID.IDNode[0].ObjectID, Kernel);
                // The reference's own number uses the device of its first location node and the
                // last node's ObjectID plus one. For example, a last ObjectID of 4 gives channel 5
                // on that device.
                decimal ept3Spn = E2RCommon.GetSystemNumbering((ept3Did), (node.LocationID.IDNode[(node.LocationID.IDNode.Length - 1)].ObjectID + 1));
                // Reference glinks use type 16, the same value the crosspoints below use as output
                // type.
                uint glink = GetGLinkForReference(16, ept3Spn);

                vref.ID    = MyConvert.ToUInt32(ept3Spn);
                vref.RmrLabel = node.Name;
                vref.TIMP013Virtual_ReferenceEBUSS.TIMP013Virtual_ReferenceEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(glink);
                if (outputType == (ushort)7)
                {
                    vref.TIMP013Virtual_ReferenceMIRROR.MIRROR_OUTPUT = MyConvert.ToUInt16(spn);
                }
                else
                {
                    vref.TIMP013Virtual_ReferenceMIRROR.MIRROR_SPEAKER = MyConvert.ToUInt16(spn);
                }

                tempReferenceProps.Add(vref);

                // Store Groups
                List<object> newVRefGroup = new List<object>();
                newVRefGroup.Add(vref);

                // Grouping by label is first-come, as it is for channels.
                if (!(_Groups.ContainsKey(vref.RmrLabel)))
                {
                    _Groups.Add(vref.RmrLabel, newVRefGroup);
                }

                // Besides the glink from GetGLinkForReference, (16, ID) also goes into
                // _GLinkAssignmentMapping, which takes a further counter value. With _GLinkIndex
                // at 5 and a new reference, glink becomes 5, the mapping gets 6, and the counter
                // ends at 7.
                Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)16, vref.ID );
                if (!(_GLinkAssignmentMapping.ContainsKey(key)))
                {
                    _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                }

                // Create the exclusions
                foreach (COutputRefCpt crosspoint in node.ExclusionOutputRefCpts)
                {
                    // Create the export token
                    string exportToken = string.Empty;
                    // GetObjectFromModelId fills exportToken and returns the input's (type,
                    // number). A null result skips that exclusion.
                    Tuple<ushort, ushort> mmatrix = GetObjectFromModelId(subroomName, configName, crosspoint.InputChannelID, ref exportToken);

                    // Creathe the CPT
                    if (mmatrix != null)
                    {
                        // The crosspoint runs from that input to this reference, with output type
                        // 16 and value fields "1", "." and ".". Each length field is derived from
                        // its string, so a changed string needs its length recomputed.
                        CMTX cpt = new CMTX();
                        cpt.MTX_EPTI = mmatrix.Item1;
                        cpt.MTX_EPNI = mmatrix.Item2;
                        cpt.MTX_IG = exportToken;
                        cpt.MTX_EPTO = 16;
                        cpt.MTX_EPNO = vref.ID;
                        cpt.MTX_OG = vref.RmrLabel;
                        cpt.MTX_CPE = "1";
                        cpt.MTX_CPEL = E2RCommon.AdjustStringLength(cpt.MTX_CPE.Length);
                        cpt.MTX_CPAT = ".";
                        cpt.MTX_CPATL = E2RCommon.AdjustStringLength(cpt.MTX_CPAT.Length);
                        cpt.MTX_CPAV = ".";
                        cpt.MTX_CPAVL = E2RCommon.AdjustStringLength(cpt.MTX_CPAV.Length);

                        // A config's crosspoint list is created on first use and then appended to,
                        // so repeated calls add to it rather than replace it.
                        if (!(E2RCommon._Crosspoints.ContainsKey(configName)))
                        {
                            E2RCommon._Crosspoints.Add(configName, new List<CMTX>());
                        }
                        E2RCommon._Crosspoints[configName].Add(cpt);
                    }
                }


                // Handle the Custom CRosspoints
                foreach (Tuple<ushort, ushort> mmatrix in E2RCommon.GetSepnsFromList(subroomName, configName, node.MicRefOutputRefCpts, Kernel))
                {
                    // Same microphone patching as in ParseOutputRefProps, using this reference's
                    // glink, and with the same need for the config's lists to exist.
                    if (mmatrix.Item1 == (ushort)1)
                    {
                        foreach (CTIMP013Microphone microphone in E2RCommon._Microphones[configName])
                        {
                            if (microphone.ID == mmatrix.Item2)
                            {
                                microphone.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (mmatrix.Item1 == (ushort)24)
                    {
                        foreach (CTIMP018SRMicrophone microphone in E2RCommon._SRMicrophones[configName])
                        {
                            if (microphone.ID == mmatrix.Item2)
                            {
                                microphone.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                    else if (mmatrix.Item1 == (ushort)13)
                    {
                        foreach (CTIMP013Beamforming_Mic beam in E2RCommon._BeamFormingMicrophones[configName])
                        {
                            if (beam.ID == mmatrix.Item2)
                            {
                                beam.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(glink);
                                break;
                            }
                        }
                    }
                }
            }

            // Virtual references replace any earlier list for the config only when at least one
            // was built.
            if (tempReferenceProps.Count > 0)
            {
                if (E2RCommon._VirtualRefs.ContainsKey(configName))
                {
                    E2RCommon._VirtualRefs.Remove(configName);
                }
                E2RCommon._VirtualRefs.Add(configName, tempReferenceProps);
            }
            return retVal;
        }

        /// <summary>
        /// Returns the stored glink for (ept, sepn) and takes the next _GLinkIndex value the first
        /// time a pair is seen. For example, with the counter at 3, (7, 101) gets 3, a later (8,
        /// 101) gets 4, and a repeat of (7, 101) returns 3 without advancing the counter. This map
        /// is separate from _GLinkAssignmentMapping, though both draw from the one counter.
        /// </summary>
        private uint GetGLinkForReference(ushort ept, decimal sepn)
        {
            // Cable Index Count (It is series of numbers the start at zero and go up according to the number of output refs we create)
            uint glink = 0;

            // Return the index for datablock computations               
            Tuple<ushort, uint> key = new Tuple<ushort, uint>(ept, MyConvert.ToUInt32(sepn));
            if (_GLinkAssignmentReferenceMapping.ContainsKey(key))
            {
                // We can return the cable index for this reference.
                glink = _GLinkAssignmentReferenceMapping[key];
            }
            else
            {
                glink = _GLinkIndex++;
                _GLinkAssignmentReferenceMapping.Add(key, glink);
            }

            return glink;
        }

        /// <summary>
        /// Returns true without reading its argument.
        /// </summary>
        private bool ParseOutputRefs(COutputRef[] outputRefs, ref EPAT2RoomR.EErrorCodes error)
        {
            return true;
        }

        /// <summary>
        /// Converts plain outputs, gives each new (7, ID) pair the next counter value in
        /// _GLinkAssignmentMapping, and groups the outputs by channel name.
        /// </summary>
        private bool ParseOutputs(string subroomName, string configName, COutput[] outputs, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            List<CTIMP013Output_Line> tempOutputs = new List<CTIMP013Output_Line>();
            foreach (COutput output in outputs)
            {
                try 
                {
                    CTIMP013Output_Line tempOutput = new CTIMP013Output_Line();
                    CopyRoomRToEPA(output, ref tempOutput);
                    tempOutputs.Add(tempOutput);

                    // Store the glink
                    Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)7, tempOutput.ID);
                    // An ID that is already present keeps its first value, so the same output ID
                    // appearing in another preset does not advance the counter.
                    if (!(_GLinkAssignmentMapping.ContainsKey(key)))
                    {
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    // Store Groups
                    if (!(_Groups.ContainsKey(output.ChannelName)))
                    {
                        List<object> newGroup = new List<object>();
                        newGroup.Add(tempOutput);
                        _Groups.Add(output.ChannelName, newGroup);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // Replaces the config's list, including one left by ParseOutputGRs, when any output
            // converted.
            if (tempOutputs.Count > 0)
            {
                if (E2RCommon._Outputs.ContainsKey(configName))
                {
                    E2RCommon._Outputs.Remove(configName);
                }
                E2RCommon._Outputs.Add(configName, tempOutputs);
            }

            return retVal;
        }

        /// <summary>
        /// Registers Dante receive objects for component types 6 and 7 and user agent objects for
        /// type 10 in _Groups. Nothing goes into the config dictionaries, and other types are
        /// ignored.
        /// </summary>
        private bool ParsePhysicalComponents(CPhysicalComponent[] physicalComponents, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            foreach (CPhysicalComponent component in physicalComponents)
            {
                try
                {
                    if (component.PhysicalComponentType == 6 || component.PhysicalComponentType == 7)
                    {
                        // Components with an empty SecondaryName get no receive group.
                        if (component.SecondaryName != String.Empty)
                        {
                            uint numberChannels = 0;

                            // Rx
                            switch ((DeviceInfo.ProductID)component.DeviceType)
                            {                            
                                case DeviceInfo.ProductID.DES44Dante:
                                    numberChannels = 128; // Dante consumer channel packing unit is 0x80
                                    break;
                                case DeviceInfo.ProductID.PDS512Dante:
                                    numberChannels = 256; // Dante consumer channel packing unit is 0x100
                                    break;
                                case DeviceInfo.ProductID.DES44P:
                                    numberChannels = 64;  // Dante consumer channel packing unit is 0x40
                                    break;
                                default:
                                    numberChannels = 16;  // Dante consumer channel packing unit is 0x010
                                    break;
                            }
                            

                            CTIMP013Dante_Rx tmpRx = new CTIMP013Dante_Rx();
                            // The receive ID offsets the component ID by one channel block per
                            // card. A DES44Dante (128) with ID 3 on CardID 2 gives 3 + 128 × 2 =
                            // 259, and an unlisted device type uses 16, giving 3 + 16 × 2 = 35.
                            tmpRx.ID = component.ID + (numberChannels * component.CardID);


                            List<object> newGroup = new List<object>();
                            newGroup.Add(tmpRx);
                            if (!(_Groups.ContainsKey(component.SecondaryName)))
                            {
                                _Groups.Add(component.SecondaryName, newGroup);
                            }
                        }
                    }
                    else if (component.PhysicalComponentType == 10)
                    {
                        // User Agent
                        CTIMP014User_Agent userAgent = new CTIMP014User_Agent();
                        // The user agent number comes from the device of IDofDevice and from the
                        // connector index plus one.
                        userAgent.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(E2RCommon.GetFwDidFromModelID(component.IDofDevice, Kernel), (component.DeviceConnectorIndex + 1)));
                        
                        List<object> newGroup = new List<object>();
                        newGroup.Add(userAgent);
                        // Unlike the receive branch, there is no ContainsKey check here. A name
                        // already in _Groups makes Add throw, and the catch turns that into
                        // PartialConversionFailed.
                        _Groups.Add(component.Name, newGroup);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Runs every per-kind parser for each preset with the preset name as the config key, so
        /// each preset gets its own lists in the shared dictionaries.
        /// </summary>
        private bool ParsePresets(CPhysicalRoom room, string subroomName, CPreset[] presets, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;
            foreach (CPreset preset in presets)
            {
                // retVal is overwritten by every call, so the returned value is that of
                // ParseVoipTransmits for the last preset. An empty presets array returns true.
                retVal = ParseBasicMicrophones(subroomName, preset.Name, preset.BasicMicrophones, ref error);
                retVal = ParseBeamFormingMicrophones(subroomName, preset.Name, preset.BeamFormingMicrophones, ref error);
                retVal = ParseCrosspoints(room, subroomName, preset.Name, preset.Crosspoints, ref error);
                retVal = ParseCustomEvents(subroomName, preset.Name, preset.ConvergeMatrixEvents, ref error);
                retVal = ParseDanteInput(subroomName, preset.Name, preset.DanteInput, ref error);
                retVal = ParseDanteOutput(subroomName, preset.Name, preset.DanteOutput, ref error);
                retVal = ParseDialogMicrophones(subroomName, preset.Name, preset.DialogMicrophones, ref error);
                retVal = ParseEventActions(subroomName, preset.Name, preset.EventActions, ref error);
                retVal = ParseFaders(subroomName, preset.Name, preset.Faders, ref error);
                retVal = ParseGatingGroupPropsObjs(subroomName, preset.Name, preset.GatingGroupPropsObjs, ref error);
                retVal = ParseInputs(subroomName, preset.Name, preset.Inputs, ref error);
                retVal = ParseMicrophones(subroomName, preset.Name, preset.Microphones, ref error);
                retVal = ParseStandardMicrophones(subroomName, preset.Name, preset.StandardMicrophone, ref error);
                // ParseOutputGRs must stay before ParseOutputs, so that a preset with plain
                // outputs then replaces the GR list for the config.
                retVal = ParseOutputGRs(subroomName, preset.Name, preset.OutputGRs, ref error);
                retVal = ParseOutputs(subroomName, preset.Name, preset.Outputs, ref error);
                retVal = ParseProcBlocks(subroomName, preset.Name, preset.ProcBlocks, ref error);
                retVal = ParseSpeakerOutputs(subroomName, preset.Name, preset.SpeakerOutput, ref error);
                retVal = ParseTelcoReceives(subroomName, preset.Name, preset.TelcoReceives, ref error);
                retVal = ParseTelcoTransmits(subroomName, preset.Name, preset.TelcoTransmits, ref error);
                retVal = ParseUsbReceives(subroomName, preset.Name, preset.UsbReceives, ref error);
                retVal = ParseUsbTransmits(subroomName, preset.Name, preset.UsbTransmits, ref error);
                retVal = ParseVoipReceives(subroomName, preset.Name, preset.VoipReceives, ref error);
                retVal = ParseVoipTransmits(subroomName, preset.Name, preset.VoipTransmits, ref error);
            }
            return retVal;
        }

        /// <summary>
        /// Converts processing blocks, gives each new (9, ID) pair a counter value, and groups the
        /// blocks by channel name. The list is kept in the instance field _ProcBlocks rather than
        /// in E2RCommon.
        /// </summary>
        private bool ParseProcBlocks(string subroomName, string configName, CProcBlock[] procBlocks, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            List<CTIMP013Processing> tempProcessings = new List<CTIMP013Processing>();
            foreach (CProcBlock procBlock in procBlocks)
            {
                try
                {
                    CTIMP013Processing tempProcessing = new CTIMP013Processing();
                    CopyRoomRToEPA(procBlock, ref tempProcessing);
                    tempProcessings.Add(tempProcessing);

                    // Store the GLink
                    Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)9, tempProcessing.ID);
                    if (!(_GLinkAssignmentMapping.ContainsKey(key)))
                    {
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    // Store Groups
                    List<object> newGroup = new List<object>();
                    newGroup.Add(tempProcessing);

                    if (!(_Groups.ContainsKey(procBlock.ChannelName)))
                    {
                        _Groups.Add(procBlock.ChannelName, newGroup);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (tempProcessings.Count > 0)
            {
                // As with outputs and speakers, an existing entry for the config is replaced.
                _ProcBlocks[configName] = tempProcessings;
            }

            return retVal;
        }

        /// <summary>
        /// Returns true without reading its argument.
        /// </summary>
        private bool ParseRoomChannels(CRoomChannel[] roomChannels, ref EPAT2RoomR.EErrorCodes error)
        {
            return true;
        }

        /// <summary>
        /// For each physical room, runs the room-level parsers, then builds the launch commands and
        /// stores them in _RoomProperties under the room name, followed by the default presets.
        /// </summary>
        private bool ParseRooms(ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            foreach (CPhysicalRoom physicalRoom in Kernel.PhysicalRooms)
            {                   
                    // Each call overwrites retVal, so only ParseComponentGroups for the last room
                    // decides the result. Earlier failures show only through error.
                    retVal = ParseCommands(physicalRoom.Commands, ref error);

                    retVal = ParseControllers(physicalRoom.Controllers, ref error);

                    retVal = ParseDeviceResources(physicalRoom.DeviceResources, ref error);

                    retVal = ParseDividers(physicalRoom.Dividers, physicalRoom.ID, physicalRoom.Name, ref error);

                    // Events are part of the room data, so the room name is passed along.
                    retVal = ParseEventActions(physicalRoom.Name, String.Empty, physicalRoom.EventAction, ref error);

                    retVal = ParseGatingGroups(physicalRoom.GatingGroups, ref error);

                    retVal = ParseGPIOControlPins(physicalRoom.GPIOControlPins, ref error);

                    retVal = ParseGPIOStatusPins(physicalRoom.GPIOStatusPins, ref error);

                    retVal = ParseLogicalComponents(physicalRoom.LogicalComponents, ref error);

                    // These are still stored and operated on by the TagActionSets
                    retVal = ParseMacros(physicalRoom.Macros, ref error);

                    retVal = ParseOutputRefs(physicalRoom.OutputRefs, ref error);

                    // The physical components hold the information for physical devices in the system.
                    retVal = ParsePhysicalComponents(physicalRoom.PhysicalComponents, ref error);

                    retVal = ParseRoomChannels(physicalRoom.RoomChannels, ref error);

                    // Parse the subrooms...  subrooms will call parse on the virtual references...
                    retVal = ParseSubrooms(physicalRoom, physicalRoom.Subrooms, physicalRoom.ID, ref error);

                    retVal = ParseTimedEvents(physicalRoom.TimedEvents, ref error);

                    retVal = ParseVirtualReferences(physicalRoom.VirtualReferences, ref error);
                    retVal = ParseComponentGroups(physicalRoom, physicalRoom.ComponentGroups, ref error);

                    List<CROOMCmd> commandList = new List<CROOMCmd>();

                    // Launch UserAgent
                    bool isThereGPIO = HasGPIO(physicalRoom.Dividers);
                    // The first command (option 1) is always added. Its V1 is "0" when the
                    // dividers include GPIO and "1" otherwise.
                    CROOMCmd cmd = new CROOMCmd();
                    cmd.ROOM.ROOM_MSG = String.Empty;
                    // Each length field is AdjustStringLength of its string's length, so every
                    // string and its length field must be updated together.
                    cmd.ROOM.ROOM_MSGL = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_MSG.Length);
                    cmd.ROOM.ROOM_OPT = 1;
                    cmd.ROOM.ROOM_RN = (decimal)physicalRoom.ID;
                    // en-US formatting keeps the digit text fixed regardless of the machine's
                    // culture.
                    cmd.ROOM.ROOM_V1 = (isThereGPIO ? 0 : 1).ToString(new CultureInfo("en-US"));
                    cmd.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V1.Length);
                    cmd.ROOM.ROOM_V2 = String.Empty;
                    cmd.ROOM.ROOM_V2L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V2.Length);
                    cmd.ROOM.ROOM_V3 = String.Empty;
                    cmd.ROOM.ROOM_V3L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V3.Length);
                    cmd.ROOM.ROOM_V4 = String.Empty;
                    cmd.ROOM.ROOM_V4L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V4.Length);
                    commandList.Add(cmd);

                    // Launch Room
                    if (!isThereGPIO)
                    {
                        cmd = new CROOMCmd();
                        cmd.ROOM.ROOM_MSG = String.Empty;
                        cmd.ROOM.ROOM_MSGL = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_MSG.Length);
                        cmd.ROOM.ROOM_OPT = 2;
                        cmd.ROOM.ROOM_RN = (decimal)physicalRoom.ID;
                        cmd.ROOM.ROOM_V1 = "0";
                        cmd.ROOM.ROOM_V1L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V1.Length);
                        cmd.ROOM.ROOM_V2 = String.Empty;
                        cmd.ROOM.ROOM_V2L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V2.Length);
                        cmd.ROOM.ROOM_V3 = String.Empty;
                        cmd.ROOM.ROOM_V3L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V3.Length);
                        cmd.ROOM.ROOM_V4 = String.Empty;
                        cmd.ROOM.ROOM_V4L = E2RCommon.AdjustStringLength(cmd.ROOM.ROOM_V4.Length);
                        commandList.Add(cmd);

                    }
                    // GetDefaultPresets receives the list by reference and adds after the launch
                    // commands.
                    GetDefaultPresets(physicalRoom.ID, physicalRoom.Subrooms, ref commandList);
                    // When a room name is already present, for example because two rooms share a
                    // name, its commands are appended to the existing list instead of replacing
                    // it.
                    if (_RoomProperties.ContainsKey(physicalRoom.Name))
                    {
                        foreach(CROOMCmd item in commandList)
                        {
                            _RoomProperties[physicalRoom.Name].Add(item);
                        }
                    }
                    else
                    {
                        _RoomProperties.Add(physicalRoom.Name, commandList);
                    }
            }
            return retVal;
        }

        /// <summary>
        /// Converts speakers into CTIMP017Speaker objects, gives each new (8, ID) pair a counter
        /// value, and groups them. ParseOutputRefProps later looks up these lists by config.
        /// </summary>
        private bool ParseSpeakerOutputs(string subroomName, string configName, CSpeakerOutput[] speakerOutput, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retVal = true;

            // List for operational purposes
            List<CTIMP017Speaker> tempSpeakers = new List<CTIMP017Speaker>();
            foreach (CSpeakerOutput speaker in speakerOutput)
            {
                try 
                {
                    CTIMP017Speaker tempSpeaker = new CTIMP017Speaker();
                    CopyRoomRToEPA(speaker, ref tempSpeaker);
                    tempSpeakers.Add(tempSpeaker);

                    // Store the GLink
                    Tuple<ushort, uint> key = new Tuple<ushort, uint>((ushort)8, tempSpeaker.ID);
                    if (!(_GLinkAssignmentMapping.ContainsKey(key)))
                    {
                        _GLinkAssignmentMapping.Add(key, _GLinkIndex++);
                    }

                    // Store Groups
                    if (!(_Groups.ContainsKey(speaker.ChannelName)))
                    {
                        List<object> newGroup = new List<object>();
                        newGroup.Add(tempSpeaker);
                        _Groups.Add(speaker.ChannelName, newGroup);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            // The config's list is replaced only when at least one speaker converted.
            if (tempSpeakers.Count > 0)
            {
                if (E2RCommon._Speakers.ContainsKey(configName))
                {
                    E2RCommon._Speakers.Remove(configName);
                }
                E2RCommon._Speakers.Add(configName, tempSpeakers);
            }
            return retVal;
        }

        /// <summary>
        /// Copies the kernel's stack settings into _StackInfo, using the first Timp device's
        /// VirtualDID.
        /// </summary>
        private bool ParseStackSettings(ref EPAT2RoomR.EErrorCodes error)
        {
            // The stack name is set on the settings object before the copy reads that object.
            Kernel.StackSettingsObj.StackName = Kernel.StackName;

            if (Kernel.TimpDevicePropObjs.Length > 0)
            {
                CopyRoomRToEPA(Kernel.StackSettingsObj, ref _StackInfo, Kernel.TimpDevicePropObjs[0].VirtualDID);
                // The discovery virtual ID is set to the same VirtualDID that was passed to the
                // copy.
                _StackInfo.StackDevDISCOVERY.DISCOVERY_VIRTUAL_ID = Kernel.TimpDevicePropObjs[0].VirtualDID;
                return true;
            }
            // With no Timp devices, _StackInfo is left untouched and false is returned.
            return false;
        }

        #endregion
    }

}

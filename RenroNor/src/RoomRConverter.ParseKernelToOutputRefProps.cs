/*
 * Converts a parsed kernel configuration into device objects, and then fills in the reference
 * channel numbers that link outputs to microphones. ParseKernel runs the device parsers in a fixed
 * order and then adds one labelled object per device to _Groups, keyed by device name. The first
 * entry under a name is kept. ParseMacros turns each macro's binary commands into strings stored
 * in _Macros. ParseMicrophones and ParseOutputGRs build per-configuration lists in E2RCommon and
 * register channel names in _Groups. ParseOutputRefProps reads those per-configuration lists, and
 * the other E2RCommon lists, by configName. It also shares _PLinkUpMapping and _PlinkUpIndex
 * across calls, so those lists must already be filled for the same configName.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Reflection;
using RmrProtocol_V10;
using Slf;
using ICSharpCode.SharpZipLib.Zip;
using IXDEZO = DaldaVan;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Runs the device parsers in a fixed order and passes error by reference to those that
        /// take it, so a later parser can overwrite the code an earlier one set. It then builds the
        /// _Groups entries for each device kind. The only return statement yields true, so failures
        /// show up in error, not in the result.
        /// </summary>
        private bool ParseKernel(ref EPAT2RoomR.EErrorCodes error)
        {
            // do these first
            ParseBeamForm2DeviceProps();
            // These parsers run before the group loops below. Those loops skip any name already in
            // _Groups, so an entry a parser adds under a device name here is the one that is kept.
            this.ParseBeamFormingMicrophones(String.Empty, this.Kernel.BeamFormingMicrophones, ref error);
            this.ParseCP2GPIOExpanderDevicePropsArray(this.Kernel.CP2GPIOExpanderDevicePropsArray, ref error);
            this.ParseCP2USBExpanderDevicePropsArray(this.Kernel.CP2USBExpanderDevicePropsArray, ref error);

            this.ParseDanteInput(String.Empty, this.Kernel.DanteBoxes, ref error);
            this.ParseGPIOPins();
            this.ParseRooms(ref error);
            this.ParseStackSettings();
            this.ParseHuddleDeviceProps(ref error);
            this.ParseDialog360DeviceProps(ref error);
            this.ParseTimpDeviceProps(ref error);
            this.ParseDialog20DevicePropsArray(this.Kernel.Dialog20DevicePropsArray, ref error);
            this.ParseCTBeamForm2DeviceProps(this.Kernel.CTBeamForm2DeviceProps);
            this.ParseCT2DeviceProps(this.Kernel.CT2DeviceProps);
            this.ParseCTHBeamForm2DeviceProps(this.Kernel.CTHBeamForm2DeviceProps);
            this.ParseBluetoothDeviceProps(this.Kernel.BluetoothDeviceProps, ref error);
            this.ParseDialog360MicDeviceProps(Kernel.Dialog360MicDeviceProps);

            // setup groups
            foreach (CBeamForm2DeviceProps cBeamForm2DeviceProps in this.Kernel.BeamForm2DeviceProps)
            {
                // Names are checked across all device kinds, not just this one. If a Bluetooth
                // device shares its name with a beamforming microphone, it gets no group of its
                // own, because this loop runs first.
                if (this._Groups.ContainsKey(cBeamForm2DeviceProps.Name))
                {
                    continue;
                }

                string serialNumberFromParent = this.E2RCommon.GetSerialNumberFromParent(cBeamForm2DeviceProps.LocationID, this.Kernel);
                CLocationID micLocationID = new CLocationID(cBeamForm2DeviceProps.LocationID);
                // The VTable lookup uses a location built from the device's location with its last
                // node's Type set to 1029U. The ID therefore comes from the entry for that node
                // type rather than from the device location as given.
                micLocationID.IDNode[micLocationID.IDNode.Length - 1].Type = 1029U;
                // The device name is stored both as RmrLabel and, on the next line, as the level
                // label, so the same text appears in both places.
                IXDEZO.CTIMP013Beamforming_Mic beamformingMic = new IXDEZO.CTIMP013Beamforming_Mic() { ID = this.E2RCommon.GetSepnFromVTable(micLocationID, serialNumberFromParent, this.Kernel, this.VTable), RmrLabel = cBeamForm2DeviceProps.Name };
                beamformingMic.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = cBeamForm2DeviceProps.Name;
                // Every _Groups value is a List<object>; each device-kind loop here stores a list
                // holding exactly one object.
                List<object> objectList = new List<object>(1) { beamformingMic };
                this._Groups.Add(cBeamForm2DeviceProps.Name, objectList);
            }
            // Unlike the beamforming loop, the Bluetooth ID is looked up with the device's own
            // LocationID, unchanged.
            foreach (CBluetoothDeviceProps bluetoothDeviceProps in this.Kernel.BluetoothDeviceProps)
            {
                if (this._Groups.ContainsKey(bluetoothDeviceProps.Name))
                {
                    continue;
                }

                string serialNumberFromParent = this.E2RCommon.GetSerialNumberFromParent(bluetoothDeviceProps.LocationID, this.Kernel);
                IXDEZO.CHUD001Bluetooth_Exp bluetoothExp = new IXDEZO.CHUD001Bluetooth_Exp() { ID = this.E2RCommon.GetSepnFromVTable(bluetoothDeviceProps.LocationID, serialNumberFromParent, this.Kernel, this.VTable), RmrLabel = bluetoothDeviceProps.Name };
                bluetoothExp.HUD001Bluetooth_ExpLEVEL.HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL = bluetoothDeviceProps.Name;
                List<object> objectList = new List<object>(1) { bluetoothExp };
                this._Groups.Add(bluetoothDeviceProps.Name, objectList);
            }
            // GPIO expanders are processed after Bluetooth devices, so a name already taken by a
            // beamforming microphone or Bluetooth device is skipped here.
            foreach (CCP2GPIOExpanderDeviceProps gpioExpanderDeviceProps in this.Kernel.CP2GPIOExpanderDevicePropsArray)
            {
                if (this._Groups.ContainsKey(gpioExpanderDeviceProps.Name))
                {
                    continue;
                }

                string serialNumberFromParent = this.E2RCommon.GetSerialNumberFromParent(gpioExpanderDeviceProps.LocationID, this.Kernel);
                IXDEZO.CTIMP013GPIO_Exp gpioExp = new IXDEZO.CTIMP013GPIO_Exp() { ID = this.E2RCommon.GetSepnFromVTable(gpioExpanderDeviceProps.LocationID, serialNumberFromParent, this.Kernel, this.VTable), RmrLabel = gpioExpanderDeviceProps.Name };
                gpioExp.TIMP013GPIO_ExpLEVEL.TIMP013GPIO_ExpLEVEL_LEVEL_LABEL = gpioExpanderDeviceProps.Name;
                List<object> objectList = new List<object>(1) { gpioExp };
                this._Groups.Add(gpioExpanderDeviceProps.Name, objectList);
            }
            // USB expanders follow the same steps as the GPIO loop: first entry per name wins, and
            // the ID comes from the VTable using the unchanged LocationID.
            foreach (CCP2USBExpanderDeviceProps cP2UsbExpanderDeviceProps in this.Kernel.CP2USBExpanderDevicePropsArray)
            {
                if (this._Groups.ContainsKey(cP2UsbExpanderDeviceProps.Name))
                {
                    continue;
                }

                string serialNumberFromParent = this.E2RCommon.GetSerialNumberFromParent(cP2UsbExpanderDeviceProps.LocationID, this.Kernel);
                IXDEZO.CTIMP013USB_Exp usbExp = new IXDEZO.CTIMP013USB_Exp() { ID = this.E2RCommon.GetSepnFromVTable(cP2UsbExpanderDeviceProps.LocationID, serialNumberFromParent, this.Kernel, this.VTable), RmrLabel = cP2UsbExpanderDeviceProps.Name };
                usbExp.TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL = cP2UsbExpanderDeviceProps.Name;
                List<object> objectList = new List<object>(1) { usbExp };
                this._Groups.Add(cP2UsbExpanderDeviceProps.Name, objectList);
            }
            foreach (CCTBeamForm2DeviceProps cBeamForm2DeviceProps in this.Kernel.CTBeamForm2DeviceProps)
            {
                if (this._Groups.ContainsKey(cBeamForm2DeviceProps.Name))
                {
                    continue;
                }

                string serialNumberFromParent = this.E2RCommon.GetSerialNumberFromParent(cBeamForm2DeviceProps.LocationID, this.Kernel);
                // As in the first loop, the lookup uses a location whose last node Type is
                // replaced, here with 1161U, before the VTable is queried.
                CLocationID micLocationID = new CLocationID(cBeamForm2DeviceProps.LocationID);
                micLocationID.IDNode[micLocationID.IDNode.Length - 1].Type = 1161U;
                IXDEZO.CTIMP013CT_Beamforming_Mic ctBeamformingMic = new IXDEZO.CTIMP013CT_Beamforming_Mic() { ID = this.E2RCommon.GetSepnFromVTable(micLocationID, serialNumberFromParent, this.Kernel, this.VTable), RmrLabel = cBeamForm2DeviceProps.Name };
                ctBeamformingMic.TIMP013CT_Beamforming_MicLEVEL.TIMP013CT_Beamforming_MicLEVEL_LEVEL_LABEL = cBeamForm2DeviceProps.Name;
                List<object> objectList = new List<object>(1) { ctBeamformingMic };
                this._Groups.Add(cBeamForm2DeviceProps.Name, objectList);
            }
            // In this loop the parent serial is read before the duplicate check, so it is looked
            // up even for names that are then skipped.
            foreach (CCT2DeviceProps ct2DeviceProps in this.Kernel.CT2DeviceProps)
            {
                string serialNumberFromParent = this.E2RCommon.GetSerialNumberFromParent(ct2DeviceProps.LocationID, this.Kernel);
                
                if (this._Groups.ContainsKey(ct2DeviceProps.Name))
                {
                    continue;
                }

                IXDEZO.CTIMP013Bma360_Mic bma360Mic = new IXDEZO.CTIMP013Bma360_Mic() { ID = this.E2RCommon.GetSepnFromVTable(ct2DeviceProps.LocationID, serialNumberFromParent, this.Kernel, this.VTable), RmrLabel = ct2DeviceProps.Name };
                bma360Mic.TIMP013Bma360_MicLEVEL.TIMP013Bma360_MicLEVEL_LEVEL_LABEL = ct2DeviceProps.Name;
                List<object> objectList = new List<object>(1) { bma360Mic };

                // Only this loop checks the ID. When the VTable lookup gives 0, no group is added,
                // and the name stays free for the CTH, Dialog20 and Dialog360 loops that run
                // later.
                if (bma360Mic.ID != 0U)
                {
                    this._Groups.Add(ct2DeviceProps.Name, objectList);
                }
            }
            // The CTH loop uses the device LocationID unchanged for its VTable lookup, like the
            // Bluetooth and expander loops.
            foreach (CCTHBeamForm2DeviceProps cthBeamForm2DeviceProps in this.Kernel.CTHBeamForm2DeviceProps)
            {
                if (this._Groups.ContainsKey(cthBeamForm2DeviceProps.Name))
                {
                    continue;
                }

                string serialNumberFromParent = this.E2RCommon.GetSerialNumberFromParent(cthBeamForm2DeviceProps.LocationID, this.Kernel);
                IXDEZO.CHUD001CTH_Beamforming_Mic thud001CthBeamformingMic = new IXDEZO.CHUD001CTH_Beamforming_Mic() { ID = this.E2RCommon.GetSepnFromVTable(cthBeamForm2DeviceProps.LocationID, serialNumberFromParent, this.Kernel, this.VTable), RmrLabel = cthBeamForm2DeviceProps.Name };
                thud001CthBeamformingMic.HUD001CTH_Beamforming_MicLEVEL.HUD001CTH_Beamforming_MicLEVEL_LEVEL_LABEL = cthBeamForm2DeviceProps.Name;
                List<object> objectList = new List<object>(1) { thud001CthBeamformingMic };
                this._Groups.Add(cthBeamForm2DeviceProps.Name, objectList);
            }
            // Dialog20 entries come after all microphone and expander kinds above, so they lose
            // any name collision with them.
            foreach (CDialog20DeviceProps dialog20DeviceProps in this.Kernel.Dialog20DevicePropsArray)
            {
                if (this._Groups.ContainsKey(dialog20DeviceProps.Name))
                {
                    continue;
                }

                string serialNumberFromParent = this.E2RCommon.GetSerialNumberFromParent(dialog20DeviceProps.LocationID, this.Kernel);
                IXDEZO.CTIMP013D20Microphone_Exp d20MicrophoneExp = new IXDEZO.CTIMP013D20Microphone_Exp() { ID = this.E2RCommon.GetSepnFromVTable(dialog20DeviceProps.LocationID, serialNumberFromParent, this.Kernel, this.VTable), RmrLabel = dialog20DeviceProps.Name };
                d20MicrophoneExp.TIMP013D20Microphone_ExpLEVEL.TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL = dialog20DeviceProps.Name;
                List<object> objectList = new List<object>(1) { d20MicrophoneExp };
                this._Groups.Add(dialog20DeviceProps.Name, objectList);
            }
            // This is the last group loop, so a Dialog360 name is used only if no earlier kind has
            // claimed it.
            foreach (var dialog360MicDevicePropse in Kernel.Dialog360MicDeviceProps)
            {
                if(this._Groups.ContainsKey(dialog360MicDevicePropse.Name))
                    continue;

                // The ID here comes from GetEpaId with the true flag and the kernel, not from the
                // parent serial and VTable as in the other loops.
                IXDEZO.CHUD002Dialog360_Bma bma = new IXDEZO.CHUD002Dialog360_Bma()
                {
                    ID = EPPT2RoomRCommon.GetEpaId(dialog360MicDevicePropse.LocationID, true, Kernel),
                    RmrLabel = dialog360MicDevicePropse.Name
                };
                bma.HUD002Dialog360_BmaLEVEL.HUD002Dialog360_BmaLEVEL_LEVEL_LABEL = dialog360MicDevicePropse.Name;
                List<object> objectList = new List<object>
                {
                    bma
                };
                _Groups.Add(dialog360MicDevicePropse.Name, objectList);
            }
            return true;
        }

        private bool ParseLogicalComponents()
        {
            return true;
        }

        /// <summary>
        /// Translates each macro's binary commands to strings and stores the non-empty results
        /// under the macro name. The returned flag is set by each translated command in turn, so it
        /// reflects the last command translated across all macros; an earlier failure is recorded
        /// only in error.
        /// </summary>
        private bool ParseMacros(CMacro[] macros, ref EPAT2RoomR.EErrorCodes error)
        {
            bool flag = true;
            this.CommandConverter.Kernel = this.Kernel;
            foreach (CMacro macro in macros)
            {
                // The strings are collected per macro and stored only after that macro's loop
                // ends, so output from a partly failed macro is still kept.
                List<string> stringList = new List<string>();
                try
                {
                    foreach (CCommand binaryCommand in macro.BinaryCommands)
                    {
                        // Commands whose Cmd is null or has no bytes are skipped; they produce no
                        // string and do not change flag.
                        if (binaryCommand.Cmd != null && binaryCommand.Cmd.Length != 0)
                        {
                            string result = string.Empty;
                            if (binaryCommand.XCmd != null)
                            {
                                // When a command has an XML form, the command is read from it as
                                // the decoder wrote it (its type from CmdID, its values from the
                                // XML) and resolved through dynamic dispatch at run time.
                                dynamic packet = Common.Helpers.Decoder.FromCCommand(binaryCommand);
                                // Unlike the byte-array path, this result is not trimmed, and this
                                // call passes no fourth argument.
                                flag = GetMacroString(packet, ref result, ref error);
                            }
                            else
                            {
                                // Commands without XCmd are rebuilt from their raw bytes and
                                // translated with false as the extra argument. The result is then
                                // trimmed, so a result of only whitespace becomes empty and is
                                // dropped below.
                                flag = this.GetMacroString(this.GetCommandFromByteArray(binaryCommand.Cmd), ref result, ref error, false);
                                result = result.Trim();
                            }
                            // A failed translation still leaves the loop running. It sets
                            // MacroTranslationFailed and moves on to the next command, and nothing
                            // is added for it.
                            if (flag)
                            {
                                if (result != string.Empty)
                                    stringList.Add(result);
                            }
                            else
                                error = EPAT2RoomR.EErrorCodes.MacroTranslationFailed;
                        }
                    }
                }
                catch
                {
                    // An exception stops the rest of this macro's commands. Strings already
                    // collected are still stored, and the next macro is processed normally.
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
                // A macro that yields no strings gets no _Macros entry at all.
                if (stringList.Count > 0)
                    this._Macros.Add(macro.Name, stringList);
            }
            return flag;
        }

        /// <summary>
        /// Converts each microphone into a new output object, registers its channel name in
        /// _Groups, and stores the resulting list under configName. Each path through it returns
        /// true.
        /// </summary>
        private bool ParseMicrophones(string configName, CMicrophone[] microphones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool flag = true;
            List<IXDEZO.CTIMP013Microphone> microphoneList = new List<IXDEZO.CTIMP013Microphone>();
            foreach (CMicrophone microphone in microphones)
            {
                // This call is outside the try block, so an exception here leaves the method
                // instead of marking a partial failure.
                microphone.SignalGenerator.SetLocationNodes(microphone.LocationID.IDNode, true);
                try
                {
                    IXDEZO.CTIMP013Microphone timP013Microphone = new IXDEZO.CTIMP013Microphone();
                    // The converted object is added to the list only if the copy succeeds. A
                    // microphone whose copy throws is left out, and error is set to
                    // PartialConversionFailed.
                    this.CopyRoomRToEPA(microphone, ref timP013Microphone);
                    microphoneList.Add(timP013Microphone);
                    List<object> objectList = new List<object>(1) { timP013Microphone };
                    // A channel name already in _Groups keeps its first object, so only the first
                    // microphone with a given ChannelName is grouped.
                    if (!this._Groups.ContainsKey(microphone.ChannelName))
                    {
                        this._Groups.Add(microphone.ChannelName, objectList);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            // When no microphone converts, nothing is stored, and configName has no entry in
            // _Microphones. The microphone branch of ParseOutputRefProps indexes that entry
            // directly.
            if (microphoneList.Count > 0)
            {
                // Any list already stored under configName is removed first, so a second parse of
                // the same configuration replaces the earlier list.
                if (this.E2RCommon._Microphones.ContainsKey(configName))
                {
                    this.E2RCommon._Microphones.Remove(configName);
                }
                this.E2RCommon._Microphones.Add(configName, microphoneList);
            }
            return flag;
        }

        /// <summary>
        /// Converts each output line into a new object, registers its channel name in _Groups, and
        /// stores the list under configName. Each path through it returns true.
        /// </summary>
        private bool ParseOutputGRs(string configName, COutputGR[] outputGRs, ref EPAT2RoomR.EErrorCodes error)
        {
            bool flag = true;
            List<IXDEZO.CTIMP013Output_Line> outputLineList = new List<IXDEZO.CTIMP013Output_Line>();
            foreach (COutputGR outputGr in outputGRs)
            {
                try
                {
                    IXDEZO.CTIMP013Output_Line timP013OutputLine = new IXDEZO.CTIMP013Output_Line();
                    this.CopyRoomRToEPA(outputGr, ref timP013OutputLine);
                    outputLineList.Add(timP013OutputLine);
                    // Only the first output line with a given ChannelName is grouped. Later ones
                    // are still converted and added to the list.
                    if (!this._Groups.ContainsKey(outputGr.ChannelName))
                    {
                        List<object> objectList = new List<object>(1) { timP013OutputLine };
                        this._Groups.Add(outputGr.ChannelName, objectList);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }
            if (outputLineList.Count > 0)
            {
                // Unlike ParseMicrophones, no existing entry is removed first; the list is added
                // directly under configName.
                this.E2RCommon._Outputs.Add(configName, outputLineList);
            }
            return flag;
        }

        /// <summary>
        /// For each output reference, this method turns the output channel's location into a
        /// numbering value, outputSepn, and asks GetGLinkForReference for one reference channel
        /// number. It writes that number into the matching output object's reference channel. It
        /// then writes the same number into the bus channel of every microphone the reference
        /// lists, which links the microphones to that output. Each path through it returns true.
        /// </summary>
        private bool ParseOutputRefProps(
          string subroomName,
          string configName,
          COutputRefProps[] outputRefProps)
        {
            bool ret = true;
            foreach (COutputRefProps outputRefProp in outputRefProps)
            {
                // The last node's Type picks the output kind; for example, Type 1027 gives ept 8,
                // which selects the speaker list. A Type not listed leaves ept at 0. It then takes
                // the system-numbering path, no output case below matches, and the microphone loop
                // still runs.
                ushort ept = 0;
                switch (outputRefProp.OutputChannelLocationID.IDNode[outputRefProp.OutputChannelLocationID.IDNode.Length - 1].Type)
                {
                    case 1005:
                        ept = (ushort)7;
                        break;
                    case 1027:
                        ept = (ushort)8;
                        break;
                    case 1152:
                        ept = (ushort)40;
                        break;
                    case 1154:
                        ept = (ushort)41;
                        break;
                    case 1163:
                        ept = (ushort)47;
                        break;
                    case 1181:
                        ept = (ushort)51;
                        break;
                    case 1185:
                        ept = (ushort)49;
                        break;
                }
                // The firmware value is taken from the first node's ObjectID. It feeds the system
                // numbering and is both part of the link key and the index into _PlinkUpIndex for
                // kinds 47, 49 and 51.
                uint fwDidFromModelId = EPPT2RoomRCommon.GetFwDidFromModelID(outputRefProp.OutputChannelLocationID.IDNode[0].ObjectID, this.Kernel);
                decimal outputSepn;
                switch (ept)
                {
                    case 47:
                    case 49:
                    case 51:
                        // For kinds 47, 49 and 51, outputSepn comes from the VTable using the
                        // parent serial, the same lookup the group loops in ParseKernel use for
                        // device IDs.
                        string serialNumberFromParent = this.E2RCommon.GetSerialNumberFromParent(outputRefProp.OutputChannelLocationID, this.Kernel);
                        outputSepn = this.E2RCommon.GetSepnFromVTable(outputRefProp.OutputChannelLocationID, serialNumberFromParent, this.Kernel, this.VTable);
                        break;
                    default:
                        // Every other kind is numbered from the firmware value and the last node's
                        // ObjectID plus one, so an ObjectID of 2 is passed as 3.
                        outputSepn = EPPT2RoomRCommon.GetSystemNumbering(fwDidFromModelId, outputRefProp.OutputChannelLocationID.IDNode[outputRefProp.OutputChannelLocationID.IDNode.Length - 1].ObjectID + 1U);
                        break;
                }
                // The number is computed once per reference. Every object written below for this
                // reference receives the same value.
                uint gLinkForReference = this.GetGLinkForReference(ept, outputSepn, outputRefProp.Name);
                switch (ept)
                {
                    case 7:
                        // If no list exists for configName, nothing is written. Otherwise only the
                        // first output whose ID equals outputSepn is updated.
                        if (this.E2RCommon._Outputs.ContainsKey(configName))
                        {
                            foreach (IXDEZO.CTIMP013Output_Line output in this.E2RCommon._Outputs[configName])
                            {
                                // ID is cast to decimal so it can be compared with outputSepn, which may
                                // come from either numbering path.
                                if ((Decimal)output.ID == outputSepn)
                                {
                                    output.TIMP013Output_LineEBUSS.EBUSS_REF_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                    break;
                                }
                            }
                        }
                        break;
                    case 8:
                        // Same matching as the output-line case, applied to the speaker list for
                        // configName.
                        if (this.E2RCommon._Speakers.ContainsKey(configName))
                        {
                            foreach (IXDEZO.CTIMP017Speaker speaker in this.E2RCommon._Speakers[configName])
                            {
                                if ((Decimal)speaker.ID == outputSepn)
                                {
                                    speaker.TIMP017SpeakerEBUSS.TIMP017SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                    break;
                                }
                            }
                        }
                        break;
                    case 40:
                        // Same matching, applied to the huddle output lines stored for configName.
                        if (this.E2RCommon._HuddleOuts.ContainsKey(configName))
                        {
                            foreach (IXDEZO.CHUD001HOutput_Line huD001Hout in this.E2RCommon._HuddleOuts[configName])
                            {
                                if ((Decimal)huD001Hout.ID == outputSepn)
                                {
                                    huD001Hout.HUD001HOutput_LineEBUSS.HUD001HOutput_LineEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                    break;
                                }
                            }
                        }
                        break;
                    case 41:
                        // Same matching, applied to the huddle speakers stored for configName.
                        if (this.E2RCommon._HuddleSpeakers.ContainsKey(configName))
                        {
                            foreach (IXDEZO.CHUD001HSpeaker huD001Hspeaker in this.E2RCommon._HuddleSpeakers[configName])
                            {
                                if ((Decimal)huD001Hspeaker.ID == outputSepn)
                                {
                                    huD001Hspeaker.HUD001HSpeakerEBUSS.HUD001HSpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                    break;
                                }
                            }
                        }
                        break;
                    case 47:
                        if (this.E2RCommon._CTSpeakers.ContainsKey(configName))
                        {
                            foreach (IXDEZO.CTIMP013CT_Beamforming_Speaker timP013CtBeamformingSpeaker in this.E2RCommon._CTSpeakers[configName])
                            {
                                if ((Decimal)timP013CtBeamformingSpeaker.ID == outputSepn)
                                {
                                    // The key combines the firmware value, the kind and outputSepn
                                    // cast to ushort. An explicit decimal-to-ushort conversion
                                    // throws OverflowException when the value is outside ushort
                                    // range.
                                    Tuple<uint, ushort, ushort> key = new Tuple<uint, ushort, ushort>(fwDidFromModelId, (ushort)47, (ushort)outputSepn);
                                    // Each distinct key gets the next value of the per-firmware
                                    // counter, which is then incremented. For example, with the
                                    // counter at 0, the first new speaker gets 0 and the counter
                                    // becomes 1, and a later reference to the same speaker reuses
                                    // 0. All three speaker kinds draw from the same counter for a
                                    // given firmware value.
                                    if (!this._PLinkUpMapping.ContainsKey(key))
                                    {
                                        // The message is formatted before the increment on the
                                        // next line, so it shows the value that will be assigned.
                                        this.E2RCommon.ThrowNotImplementedException("ParseOutputRefProps", string.Format("adding plink up {0} with value {1} for {2}", (object)key, (object)(int)this._PlinkUpIndex[(int)fwDidFromModelId], (object)outputRefProp.Name), LogLevel.Debug);
                                        this._PLinkUpMapping.Add(key, this._PlinkUpIndex[(int)fwDidFromModelId]++);
                                    }
                                    // The allocated number becomes the speaker's input channel
                                    // number after conversion to byte. The reference channel is
                                    // then set as for the other kinds.
                                    timP013CtBeamformingSpeaker.TIMP013CT_Beamforming_SpeakerINPUT_CHANNEL.TIMP013CT_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte((int)this._PLinkUpMapping[key]);
                                    timP013CtBeamformingSpeaker.TIMP013CT_Beamforming_SpeakerEBUSS.TIMP013CT_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                    break;
                                }
                            }
                        }
                        break;
                    case 49:
                        if (this.E2RCommon._CT2Speakers.ContainsKey(configName))
                        {
                            foreach (IXDEZO.CTIMP013Bma360_Speaker timP013Bma360Speaker in this.E2RCommon._CT2Speakers[configName])
                            {
                                if ((Decimal)timP013Bma360Speaker.ID == outputSepn)
                                {
                                    // Same allocation as the case above, with 49 as the kind in
                                    // the key. These speakers therefore never share a mapping
                                    // entry with kind 47 or 51, even when outputSepn is equal.
                                    Tuple<uint, ushort, ushort> key = new Tuple<uint, ushort, ushort>(fwDidFromModelId, (ushort)49, (ushort)outputSepn);
                                    if (!this._PLinkUpMapping.ContainsKey(key))
                                    {
                                        this.E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, string.Format("adding plink up {0} with value {1} for {2}", (object)key, (object)(int)this._PlinkUpIndex[(int)fwDidFromModelId], (object)outputRefProp.Name), LogLevel.Debug);
                                        this._PLinkUpMapping.Add(key, this._PlinkUpIndex[(int)fwDidFromModelId]++);
                                    }
                                    timP013Bma360Speaker.TIMP013Bma360_SpeakerINPUT_CHANNEL.TIMP013Bma360_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte((int)this._PLinkUpMapping[key]);
                                    timP013Bma360Speaker.TIMP013Bma360_SpeakerEBUSS.TIMP013Bma360_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                    break;
                                }
                            }
                        }
                        break;
                    case 51:
                        if (this.E2RCommon._CTHSpeakers.ContainsKey(configName))
                        {
                            foreach (IXDEZO.CHUD001CTH_Beamforming_Speaker thud001CthBeamformingSpeaker in this.E2RCommon._CTHSpeakers[configName])
                            {
                                if ((Decimal)thud001CthBeamformingSpeaker.ID == outputSepn)
                                {
                                    // Same allocation as the other speaker kinds, with 51 as the
                                    // kind in the key.
                                    Tuple<uint, ushort, ushort> key = new Tuple<uint, ushort, ushort>(fwDidFromModelId, (ushort)51, (ushort)outputSepn);
                                    if (!this._PLinkUpMapping.ContainsKey(key))
                                    {
                                        this.E2RCommon.ThrowNotImplementedException("ParseOutputRefProps", string.Format("adding plink up {0} with value {1} for {2}", (object)key, (object)(int)this._PlinkUpIndex[(int)fwDidFromModelId], (object)outputRefProp.Name), LogLevel.Debug);
                                        this._PLinkUpMapping.Add(key, this._PlinkUpIndex[(int)fwDidFromModelId]++);
                                    }
                                    thud001CthBeamformingSpeaker.HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL.HUD001CTH_Beamforming_SpeakerINPUT_CHANNEL_INPUT_CHANNEL_NUMBER = MyConvert.ToByte((int)this._PLinkUpMapping[key]);
                                    thud001CthBeamformingSpeaker.HUD001CTH_Beamforming_SpeakerEBUSS.HUD001CTH_Beamforming_SpeakerEBUSS_EBUSS_REF_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                    break;
                                }
                            }
                        }
                        break;
                }

                // Each pair holds a code in Item1 that picks which microphone list to search, and
                // an ID in Item2 to match. A code that no branch lists is ignored. These branches
                // index the E2RCommon lists by configName directly, so the matching list must
                // already exist for configName.
                foreach (Tuple<ushort, ushort> sepn in this.E2RCommon.GetSepnsFromList(subroomName, configName, outputRefProp.MicRefOutputRefCpts, this.Kernel, this.VTable))
                {
                    if (sepn.Item1 == 1)
                    {
                        foreach (IXDEZO.CTIMP013Microphone microphone in this.E2RCommon._Microphones[configName])
                        {
                            // Here the ID is compared with the ushort from the pair directly,
                            // without the decimal cast used for outputs. Only the first matching
                            // microphone is updated.
                            if (microphone.ID == sepn.Item2)
                            {
                                microphone.TIMP013MicrophoneEBUSS.EBUSS_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                break;
                            }
                        }
                    }
                    else if (sepn.Item1 == 24)
                    {
                        // Same first-match update, applied to the list stored under code 24.
                        foreach (IXDEZO.CTIMP018SRMicrophone srMicrophone in this.E2RCommon._SRMicrophones[configName])
                        {
                            if (srMicrophone.ID == sepn.Item2)
                            {
                                srMicrophone.TIMP018SRMicrophoneEBUSS.TIMP018SRMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                break;
                            }
                        }
                    }
                    else if (sepn.Item1 == 13)
                    {
                        // Same first-match update, applied to the list stored under code 13.
                        foreach (IXDEZO.CTIMP013Beamforming_Mic beamformingMic in this.E2RCommon._BeamFormingMicrophones[configName])
                        {
                            if (beamformingMic.ID == sepn.Item2)
                            {
                                beamformingMic.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                break;
                            }
                        }
                    }
                    else if (sepn.Item1 == 45)
                    {
                        // Same first-match update, applied to the list stored under code 45.
                        foreach (IXDEZO.CTIMP013CT_Beamforming_Mic ctBeamformingMic in this.E2RCommon._CTBeamFormingMicrophones[configName])
                        {
                            if (ctBeamformingMic.ID == sepn.Item2)
                            {
                                ctBeamformingMic.TIMP013CT_Beamforming_MicEBUSS.TIMP013CT_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                break;
                            }
                        }
                    }
                    else if (sepn.Item1 == 48)
                    {
                        // Same first-match update for code 48. Only microphones that got a
                        // non-zero ID can have become groups in ParseKernel, but this list is
                        // searched independently of _Groups.
                        foreach (IXDEZO.CTIMP013Bma360_Mic bma360Mic in this.E2RCommon._CT2BeamFormingMicrophones[configName])
                        {
                            if (bma360Mic.ID == sepn.Item2)
                            {
                                bma360Mic.TIMP013Bma360_MicEBUSS.TIMP013Bma360_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                break;
                            }
                        }
                    }
                    else if (sepn.Item1 == 50)
                    {
                        // Same first-match update, applied to the list stored under code 50.
                        foreach (IXDEZO.CHUD001CTH_Beamforming_Mic cthBeamformingMic in this.E2RCommon._CTHBeamFormingMicrophones[configName])
                        {
                            if (cthBeamformingMic.ID == sepn.Item2)
                            {
                                cthBeamformingMic.HUD001CTH_Beamforming_MicEBUSS.HUD001CTH_Beamforming_MicEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                break;
                            }
                        }
                    }
                    else if (sepn.Item1 == 38)
                    {
                        // Same first-match update, applied to the list stored under code 38.
                        foreach (IXDEZO.CHUD001HMicrophone huddleMicrophone in this.E2RCommon._HuddleMics[configName])
                        {
                            if (huddleMicrophone.ID == sepn.Item2)
                            {
                                huddleMicrophone.HUD001HMicrophoneEBUSS.HUD001HMicrophoneEBUSS_EBUSS_CHAN = MyConvert.ToUInt16(gLinkForReference);
                                break;
                            }
                        }
                    }
                }
            }
            // ret is never changed after its initial value, so this always returns true.
            return ret;
        }
    }
}

/*
 * Turns the converter's in-memory configuration into comma-separated text tables: one file per
 * endpoint key, one per gating group, and single files for divider GPIO assignment, GLink mapping
 * and GPIO endpoints. Each writer opens its file with CreateFile, passing the name, extension,
 * header, table start and table header, then adds rows with WriteToFile and closes it with
 * FinishFile and the matching table end. Each writer returns a bool and reports a failure code
 * through the ref error. Endpoint rows come from the per-category dictionaries in E2RCommon, keyed
 * by endpoint key. Most objects go through the type-name dispatch in GetEPAConfigString, while
 * processing blocks, telco receivers and user agents have dedicated writers that put a numeric
 * category code and the object ID before each sub-block. GetPresetsAndPartitions and GetRoomNumber
 * derive a name-to-room lookup from _RoomDividerState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using static ObroNia.EPAT2RoomR;
using EvveTor;


namespace ObroNia
{
    public partial class RoomRConverter
    {
        #region Helpers

        /// <summary>
        /// Looks up the room number stored for a preset or partition name in a map built by
        /// GetPresetsAndPartitions, by scanning every entry for an exact, case-sensitive key match.
        /// </summary>
        private uint GetRoomNumber(Dictionary<string, Tuple<uint, string>> presets_partitions, string key)
        {
            // Stays 0 when no entry has the key, so a missing name and a room numbered 0 both give
            // 0.
            uint roomNumber = 0;
            foreach (var entry in presets_partitions)
            {
                // Keys in a Dictionary are unique, so at most one entry can match, and the break
                // after it loses nothing.
                if (entry.Key == key)
                {
                    roomNumber = entry.Value.Item1; ;
                    break;
                }
            }
            return roomNumber;
        }

        /// <summary>
        /// Builds a map from mix name to (room number, sub-room name) from _RoomDividerState,
        /// keeping only entries whose divider states hold no "0" and only the first entry for each
        /// room and sub-room pair.
        /// </summary>
        private Dictionary<string, Tuple<uint, string>> GetPresetsAndPartitions()
        {
            // Starts empty on every call, so the result reflects only the current
            // _RoomDividerState contents.
            Dictionary<string, Tuple<uint, string>> presets_partitions = new Dictionary<string, Tuple<uint, string>>();
            foreach (var entry in _RoomDividerState)
            {
                // Tuple compares by its items, so the ContainsValue check below treats two
                // separately built (1, "A") tuples as the same value.
                Tuple<uint, string> value = new Tuple<uint, string>(entry.Value.RoomNumber, entry.Value.SubRoomName);
                // Two tests apply. An entry whose DividerStates contains "0" is skipped. An entry
                // whose (room, sub-room) pair is already present is also skipped, so if two names
                // map to (1, "A"), only the first one in iteration order is kept.
                if (!entry.Value.DividerStates.Contains("0") &&
                    !presets_partitions.ContainsValue(value))
                {
                    // Dictionary.Add throws ArgumentException if a later entry brings the same
                    // MixName with a different (room, sub-room) pair, because the duplicate-value
                    // check above does not cover duplicate keys.
                    presets_partitions.Add(entry.Value.MixName, value); // mixName is presetName or PartititonName
                }
            }
            return presets_partitions;
        }

        /// <summary>
        /// Writes the divider GPIO assignment table as a single .txt file, with one row per entry
        /// of _DividerGPIOAssignment. It returns true only if the file was created and FinishFile
        /// succeeded.
        /// </summary>
        private bool WriteDividerGpioAssignment(ref EErrorCodes error)
        {
            // Stays false when the file cannot be created. In that case error is set to
            // FileCreationFailed and no rows are written.
            bool status = false;
            // write to file
            FileStream fsDividerGpioAssignmentTable = CreateFile(_DividerGpioAssignmentFileName, ".txt", _DividerGpioAssignmentHeader, _DividerGpioAssignmentTableStart, _DividerGpioAssignmentTableHeader);
            // A null stream from CreateFile is the only sign of creation failure checked here.
            if (fsDividerGpioAssignmentTable != null)
            {
                // Rows follow the iteration order of _DividerGPIOAssignment. An empty collection
                // still produces a file with only the header, table start, table header and table
                // end.
                foreach (var entry in _DividerGPIOAssignment)
                {
                    // Row layout is room, divider, GpioEpt, GpioSepn. For example, room 2, divider
                    // 1, GpioEpt 4 and GpioSepn 5 give "2,1,4,5" and a line break.
                    string configString = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}{4}", entry.Value.RoomNumber,
                                                                                entry.Value.DividerNumber,
                                                                                entry.Value.GpioEpt,
                                                                                entry.Value.GpioSepn,
                                                                                Environment.NewLine);
                    // Passes false, unlike the other writers here that pass true with unterminated
                    // text. The line break is already part of configString.
                    WriteToFile(fsDividerGpioAssignmentTable, configString, false);                                                                
                }
                // FinishFile writes the table end and decides the final status; it receives error
                // so it can report its own failure.
                status = FinishFile(fsDividerGpioAssignmentTable, _DividerGpioAssignmentTableEnd, ref error);
            }
            else
            {
                error = EErrorCodes.FileCreationFailed;
            }
            return status;
        }
        
        /// <summary>
        /// Writes one endpoint file per key from GetEndPointKeys, skipping "live". Each file
        /// gathers the config text of every object filed under that key across all category
        /// dictionaries. The method stops at the first file that fails, so later keys get no file,
        /// and it returns true if there are no keys.
        /// </summary>
        private bool WriteEndPointsToFile(ref EErrorCodes error)
        {
            // Starts true so that an empty key list, or one holding only "live", counts as
            // success.
            bool success = true;
            // endpoint
            var endPointKeys = GetEndPointKeys();
            foreach (string key in endPointKeys)
            {
                // "live" endpoint contains all other endpoints plus some categories
                if (key == "live") 
                    continue;

                // The file name is the endpoint key followed by _EndPointFileNameSuffix. Every
                // endpoint file uses the same header and table layout.
                FileStream fsEndpoint = CreateFile(key, _EndPointFileNameSuffix, _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);
                if (fsEndpoint != null)
                {
                
                    // Collects the text of all categories for this key, so it is written to the
                    // file in one call rather than per object.
                    string configString = string.Empty;

                    // These endpoint categories use EPPTCategory class. Its properties have different types - which needs different attention to construct config string
                    if (E2RCommon._Microphones.ContainsKey(key)) { foreach (CTIMP013Microphone item in E2RCommon._Microphones[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._HuddleInputs.ContainsKey(key)) { foreach (CHUD001Input_Line item in E2RCommon._HuddleInputs[key]) { GetEPAConfigString(item, ref configString); } }
                    // Telco receivers, processing blocks, user agents and Skype user agents go to
                    // dedicated writers that build the text from their sub-blocks. All other
                    // categories go through the type-name switch in GetEPAConfigString.
                    if (E2RCommon._TelcoRxs.ContainsKey(key)) { foreach (CTIMP013Telco_Rx item in E2RCommon._TelcoRxs[key]) { WriteTelcoProperties(ref configString, item); } }
                    if (E2RCommon._TelcoTxs.ContainsKey(key)) { foreach (CTIMP013Telco_Tx item in E2RCommon._TelcoTxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._VoipRxs.ContainsKey(key)) { foreach (CTIMP014VoIP_Rx item in E2RCommon._VoipRxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._VoipTxs.ContainsKey(key)) { foreach (CTIMP014VoIP_Tx item in E2RCommon._VoipTxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._Outputs.ContainsKey(key)) { foreach (CTIMP013Output_Line item in E2RCommon._Outputs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._Speakers.ContainsKey(key)) { foreach (CTIMP017Speaker item in E2RCommon._Speakers[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._ProcBlocks.ContainsKey(key)) { foreach (CTIMP013Processing item in E2RCommon._ProcBlocks[key]) { WriteProcBlockProperties(item, ref configString); } }
                    if (E2RCommon._Faders.ContainsKey(key)) { foreach (CTIMP013Fader item in E2RCommon._Faders[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._BeamFormingMicrophones.ContainsKey(key)) { foreach (CTIMP013Beamforming_Mic item in E2RCommon._BeamFormingMicrophones[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._UsbRxs.ContainsKey(key)) { foreach (CTIMP013USB_Rx item in E2RCommon._UsbRxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._UsbTxs.ContainsKey(key)) { foreach (CTIMP013USB_Tx item in E2RCommon._UsbTxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._VirtualRefs.ContainsKey(key)) { foreach (CTIMP013Virtual_Reference item in E2RCommon._VirtualRefs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._UserAgents.ContainsKey(key)) { foreach (CTIMP014User_Agent item in E2RCommon._UserAgents[key]) { WriteUserAgentProperties(ref configString, item); } }
                    if (E2RCommon._SRMicrophones.ContainsKey(key)) { foreach (CTIMP018SRMicrophone item in E2RCommon._SRMicrophones[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._DanteRxs.ContainsKey(key)) { foreach (CTIMP013Dante_Rx item in E2RCommon._DanteRxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._DanteTxs.ContainsKey(key)) { foreach (CTIMP013Dante_Tx item in E2RCommon._DanteTxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._SkypeUserAgents.ContainsKey(key)) { foreach (CTIMP014SFB_User_Agent item in E2RCommon._SkypeUserAgents[key]) { WriteSkypeUserAgentProperties(ref configString, item); } }
                    if (E2RCommon._DialogMicrophones.ContainsKey(key)) { foreach (CTIMP013D20Microphone item in E2RCommon._DialogMicrophones[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._UsbExpRxs.ContainsKey(key)) { foreach (CTIMP013USB_Exp_Rx item in E2RCommon._UsbExpRxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._UsbExpTxs.ContainsKey(key)) { foreach (CTIMP013USB_Exp_Tx item in E2RCommon._UsbExpTxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._D20Receivers.ContainsKey(key)) { foreach (CTIMP013D20Microphone_Exp item in E2RCommon._D20Receivers[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._USBDevices.ContainsKey(key)) { foreach (CTIMP013USB_Exp item in E2RCommon._USBDevices[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._GPIODevices.ContainsKey(key)) { foreach (CTIMP013GPIO_Exp item in E2RCommon._GPIODevices[key]) { GetEPAConfigString(item, ref configString); } }

                    // HUDDLE
                    if (E2RCommon._HuddleAuxRxs.ContainsKey(key)) { foreach (CHUD001Mobile_Rx item in E2RCommon._HuddleAuxRxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._HuddleAuxTxs.ContainsKey(key)) { foreach (CHUD001Mobile_Tx item in E2RCommon._HuddleAuxTxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._HuddleMics.ContainsKey(key)) { foreach (CHUD001HMicrophone item in E2RCommon._HuddleMics[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._HuddleProcs.ContainsKey(key)) { foreach (CHUD001HProcessing item in E2RCommon._HuddleProcs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._HuddleOuts.ContainsKey(key)) { foreach (CHUD001HOutput_Line item in E2RCommon._HuddleOuts[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._HuddleSpeakers.ContainsKey(key)) { foreach (CHUD001HSpeaker item in E2RCommon._HuddleSpeakers[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._BluetoothRxs.ContainsKey(key)) { foreach (CHUD001Bluetooth_Exp_Rx item in E2RCommon._BluetoothRxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._BluetoothTxs.ContainsKey(key)) { foreach (CHUD001Bluetooth_Exp_Tx item in E2RCommon._BluetoothTxs[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._BluetoothExps.ContainsKey(key)) { foreach (CHUD001Bluetooth_Exp item in E2RCommon._BluetoothExps[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._CTBeamFormingMicrophones.ContainsKey(key)) { foreach (CTIMP013CT_Beamforming_Mic item in E2RCommon._CTBeamFormingMicrophones[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._CTSpeakers.ContainsKey(key)) { foreach (CTIMP013CT_Beamforming_Speaker item in E2RCommon._CTSpeakers[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._CTHBeamFormingMicrophones.ContainsKey(key)) { foreach (CHUD001CTH_Beamforming_Mic item in E2RCommon._CTHBeamFormingMicrophones[key]) { GetEPAConfigString(item, ref configString); } }
                    if (E2RCommon._CTHSpeakers.ContainsKey(key)) { foreach (CHUD001CTH_Beamforming_Speaker item in E2RCommon._CTHSpeakers[key]) { GetEPAConfigString(item, ref configString); } }


                    // write self-made config-string to file 
                    WriteToFile(fsEndpoint, configString, false);
                    // Only the result of FinishFile decides success for a file that was created. A
                    // false result ends the loop below.
                    success = FinishFile(fsEndpoint, _EndPointTableEnd, ref error);
                }
                else
                {
                    // Setting success to false makes the check below break out of the loop, so a
                    // creation failure stops all remaining keys.
                    success = false;
                    error = EErrorCodes.FileCreationFailed;
                }

                // Stops at the first failure, so error keeps the code of that failure and no more
                // files are created.
                if (!success)
                    break;    
            }

            return success;
        }

        //---------
        //FILTERS:-
        //---------
        private void WriteProcBlockProperties(CTIMP013Processing obj, ref string configString)
        {
            // The preamble is the code 9, then the block ID, then a trailing comma. Each sub-block
            // receives it, so every row it adds starts with the same two fields.
            string preamble = EPPT2RoomRCommon.MyFormat("{0},{1},", (ushort)9, obj.ID);
            // Every sub-block receives the same configString by ref. The call order fixes the row
            // order: level, delay, compressor, filters 1 to 15, FBE init, FBE nodes 1 to 16, then
            // FBE. Reordering these calls changes the file layout.
            obj.TIMP013ProcessingLEVEL.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingDELAY.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingCOMPRESSOR.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_1.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_2.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_3.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_4.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_5.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_6.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_7.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_8.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_9.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_10.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_11.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_12.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_13.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_14.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFILTER_15.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_INIT.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_1.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_2.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_3.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_4.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_5.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_6.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_7.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_8.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_9.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_10.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_11.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_12.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_13.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_14.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_15.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE_NODE_16.GetEPAConfigString(preamble, ref configString);
            obj.TIMP013ProcessingFBE.GetEPAConfigString(preamble, ref configString);
        }

        /// <summary>
        /// Looks at the runtime type's simple name, casts to that type and calls its own
        /// GetEPAConfigString. The text it produces is appended to configstring, so successive
        /// calls accumulate the rows of one endpoint file.
        /// </summary>
        private void GetEPAConfigString(object eobj, ref string configstring)
        {
            // A null eobj throws NullReferenceException here, because GetType is called on it.
            Type EPPTobj = eobj.GetType();
            // Each sub-object writes into this empty local string, and only the finished text is
            // appended to the caller's accumulated string.
            string content = string.Empty;
            // Matching uses Type.Name, not the full name or type checks. A subclass or a
            // same-named type from another namespace is routed by its own simple name, and an
            // unlisted name falls to the default case.
            switch (EPPTobj.Name)
            {
                case "CTIMP013Microphone":
                    ((CTIMP013Microphone)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001Input_Line":
                    ((CHUD001Input_Line)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013Telco_Tx":
                    ((CTIMP013Telco_Tx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP014VoIP_Rx":
                    ((CTIMP014VoIP_Rx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP014VoIP_Tx":
                    ((CTIMP014VoIP_Tx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013Output_Line":
                    ((CTIMP013Output_Line)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP017Speaker":
                    ((CTIMP017Speaker)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013Fader":
                    ((CTIMP013Fader)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013Beamforming_Mic":
                    ((CTIMP013Beamforming_Mic)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013USB_Rx":
                    ((CTIMP013USB_Rx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013USB_Tx":
                    ((CTIMP013USB_Tx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013Virtual_Reference":
                    ((CTIMP013Virtual_Reference)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP018SRMicrophone":
                    ((CTIMP018SRMicrophone)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013Dante_Rx":
                    ((CTIMP013Dante_Rx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013Dante_Tx":
                    ((CTIMP013Dante_Tx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013D20Microphone":
                    ((CTIMP013D20Microphone)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013USB_Exp_Rx":
                    ((CTIMP013USB_Exp_Rx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013USB_Exp_Tx":
                    ((CTIMP013USB_Exp_Tx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013D20Microphone_Exp":
                    ((CTIMP013D20Microphone_Exp)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013USB_Exp":
                    ((CTIMP013USB_Exp)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013GPIO_Exp":
                    ((CTIMP013GPIO_Exp)eobj).GetEPAConfigString(ref content);
                    break;

                // Huddle
                case "CHUD001Mobile_Rx":
                    ((CHUD001Mobile_Rx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001Mobile_Tx":
                    ((CHUD001Mobile_Tx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001HMicrophone":
                    ((CHUD001HMicrophone)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001HProcessing":
                    ((CHUD001HProcessing)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001HOutput_Line":
                    ((CHUD001HOutput_Line)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001HSpeaker":
                    ((CHUD001HSpeaker)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001Bluetooth_Exp_Rx":
                    ((CHUD001Bluetooth_Exp_Rx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001Bluetooth_Exp_Tx":
                    ((CHUD001Bluetooth_Exp_Tx)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001Bluetooth_Exp":
                    ((CHUD001Bluetooth_Exp)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013CT_Beamforming_Mic":
                    ((CTIMP013CT_Beamforming_Mic)eobj).GetEPAConfigString(ref content);
                    break;
                case "CTIMP013CT_Beamforming_Speaker":
                    ((CTIMP013CT_Beamforming_Speaker)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001CTH_Beamforming_Mic":
                    ((CHUD001CTH_Beamforming_Mic)eobj).GetEPAConfigString(ref content);
                    break;
                case "CHUD001CTH_Beamforming_Speaker":
                    ((CHUD001CTH_Beamforming_Speaker)eobj).GetEPAConfigString(ref content);
                    break;

                // Handles any type name not listed above, such as one of the types with a
                // dedicated writer, CTIMP013Processing or CTIMP013Telco_Rx, if it is passed here.
                default:
                    // Reports the unknown type name at Error level through E2RCommon. If that call
                    // returns, content is still empty and nothing is appended.
                    E2RCommon.ThrowNotImplementedException("GetEPAConfigString", EPPT2RoomRCommon.MyFormat("Unknown object type {0}", EPPTobj.Name), Slf.LogLevel.Error);
                    break;
            }
            // Appends rather than replaces, so earlier objects' rows for the same endpoint are
            // kept.
            configstring += content;
        }

        //  Prepares "END POINT CONFIGURATION TABLE"
        private void WriteUserAgentProperties(ref string configstring, CTIMP014User_Agent eobj)
        {
            // The preamble is the code 20, then the agent ID, then a trailing comma. Only the
            // SETTINGS sub-block is written for this type.
            string preamble = EPPT2RoomRCommon.MyFormat("{0},{1},", (ushort)20, eobj.ID);
            string not_used = string.Empty;
            // The settings text goes into a fresh empty local string and is then appended, so the
            // caller's accumulated string is changed only by that append.
            eobj.TIMP014User_AgentSETTINGS.GetEPAConfigString(preamble, ref not_used);
            configstring += not_used;
        }

        private void WriteSkypeUserAgentProperties(ref string configstring, CTIMP014SFB_User_Agent eobj)
        {
            // Same pattern as WriteUserAgentProperties, but with the code 27 and the SFB settings
            // sub-block.
            string preamble = EPPT2RoomRCommon.MyFormat("{0},{1},", (ushort)27, eobj.ID);
            string not_used = string.Empty;
            eobj.TIMP014SFB_User_AgentSETTINGS.GetEPAConfigString(preamble, ref not_used);
            configstring += not_used;
        }

        private void WriteTelcoProperties(ref string configstring, CTIMP013Telco_Rx eobj)
        {
            // The preamble is the code 3, then the receiver ID, then a trailing comma. It is
            // shared by all six sub-blocks below.
            string preamble = EPPT2RoomRCommon.MyFormat("{0},{1},", (ushort)3, eobj.ID);
            // A local string is reset to empty before each sub-block, so each call starts from
            // nothing and only its own output is appended.
            string dummy = string.Empty;
            // The append order is level, settings, NC, EC, CE, then ALC, and this order sets the
            // row order in the endpoint file.
            eobj.TIMP013Telco_RxLEVEL.GetEPAConfigString(preamble, ref dummy);
            configstring += dummy;
            dummy = string.Empty;
            eobj.TIMP013Telco_RxSETTINGS.GetEPAConfigString(preamble, ref dummy);
            configstring += dummy;
            dummy = string.Empty;
            eobj.TIMP013Telco_RxNC.GetEPAConfigString(preamble, ref dummy);
            configstring += dummy;
            dummy = string.Empty;
            eobj.TIMP013Telco_RxEC.GetEPAConfigString(preamble, ref dummy);
            configstring += dummy;
            dummy = string.Empty;
            eobj.TIMP013Telco_RxCE.GetEPAConfigString(preamble, ref dummy);
            configstring += dummy;
            dummy = string.Empty;
            eobj.TIMP013Telco_RxALC.GetEPAConfigString(preamble, ref dummy);
            configstring += dummy;
        }

        // Writes key GatingGroupId-Value GatingGroupMics(Value)
        private bool WriteGatingGroupsToFile(ref EErrorCodes error)
        {
            // Writes one file per gating group, named from the group key with "_GGCF" and ".txt".
            // Unlike the endpoint writer, it keeps going after a failure and only reports overall
            // success at the end.
            bool success = true;
            foreach (KeyValuePair<string, List<CGGMIC>> entry in E2RCommon._GatingGroups)
            {
                // For example, the key "G1" gives the file name "G1_GGCF" with a .txt extension.
                FileStream fsGatingGroup = CreateFile(entry.Key + "_GGCF", ".txt", _GatingGroupConfigHeader, _GatingGroupConfigTableStart, _GatingGroupConfigTableHeader);
                if (fsGatingGroup != null)
                {
                    // Writes one row per microphone in the group's list, in list order. An empty
                    // list gives a file with only the header and table end.
                    foreach (CGGMIC item in entry.Value)
                    {
                        string configString = string.Empty;
                        item.GetEPAConfigString(ref configString);
                        // Each row is "1," followed by GGMIC_GGN, GGMIC_BN, GGMIC_PN and GGMIC_PV.
                        // Passing true goes with the unterminated row text.
                        WriteToFile(fsGatingGroup, EPPT2RoomRCommon.MyFormat("1,{1},{2},{3},{4}", configString, item.GGMIC_GGN, item.GGMIC_BN, item.GGMIC_PN, item.GGMIC_PV), true);
                    }
                    // FinishFile comes first in the && expression, so it still runs and closes
                    // this file even when an earlier group already failed. Any one failure keeps
                    // success false.
                    success = FinishFile(fsGatingGroup, _GatingGroupConfigTableEnd, ref error) && success;
                }
                else
                {
                    // A creation failure does not stop the loop, so the remaining groups still get
                    // their files.
                    success = false;
                    error = EErrorCodes.FileCreationFailed;
                }
            }
            return success;
        }


        /// <summary>
        /// Writes the GLink assignment table, with one row per entry of _GLinkAssignmentMapping.
        /// Each entry maps a (ushort, uint) key to a uint.
        /// </summary>
        private bool WriteGlinkMapping(ref EErrorCodes error)
        {
            bool success;
            FileStream fsGlinkMapping = CreateFile(_GLinkAssignmentFileName, ".txt", _GLinkAssignmentHeader, _GLinkAssignmentTableStart, _GLinkAssignmentTableHeader);
            if (fsGlinkMapping != null)
            {
                foreach (KeyValuePair<Tuple<ushort, uint>, uint> entry in _GLinkAssignmentMapping)
                {
                    // Looks up the text for the key's first item in
                    // E2RCommon._EPTTextToEPTMapping. Every ushort used in _GLinkAssignmentMapping
                    // must be present there.
                    string formattedEPPText = E2RCommon._EPTTextToEPTMapping[entry.Key.Item1];
                    // The row is the looked-up text, the key's two items and the mapped value. For
                    // example, the key (3, 2) with value 7 gives the text for 3 followed by
                    // ",3,2,7".
                    WriteToFile(fsGlinkMapping, EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", formattedEPPText, entry.Key.Item1, entry.Key.Item2, entry.Value), true);
                }
                success = FinishFile(fsGlinkMapping, _GLinkAssignmentTableEnd, ref error);
            }
            else
            {
                success = false;
                error = EErrorCodes.FileCreationFailed;
            }
            return success;
        }

        /// <summary>
        /// Writes every GPIO endpoint into one file with the endpoint header and table layout:
        /// built-in GPIO pins first, then expansion inputs, then expansion outputs. It returns true
        /// only if the file was created and FinishFile succeeded.
        /// </summary>
        private bool WriteGPIOEndPointsToFile(ref EErrorCodes error)
        {
            bool success = true;
            // Passes an empty extension, so the file name comes entirely from _GpioFileName,
            // unlike the .txt tables.
            FileStream fsEndpoint = CreateFile(_GpioFileName, string.Empty, _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);
            if (fsEndpoint != null)
            {
                foreach (CTIMP013GPIO item in _GPIOs)
                {
                    // TIMP013 GPIO Input (0) or Output (1)
                    string configString = string.Empty;
                    item.GetEPAConfigString(ref configString);
                    // Splits the object's text into its non-empty lines. Every pin needs at least
                    // one line, and a pin whose PIN_MODE is not 1 needs at least two, or the index
                    // below throws IndexOutOfRangeException.
                    string[] entries = configString.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    // The first line is always written. A third or later line from the split is
                    // never written.
                    WriteToFile(fsEndpoint, entries[0], true); // Input or Output settings
                    // The second line is written only when PIN_MODE is not 1. For example,
                    // PIN_MODE 0 writes two rows and PIN_MODE 1 writes one.
                    if(item.TIMP013GPIOPIN.PIN_MODE != 1) // PIN_MODE = 1 is Output, not for Mute with LED Driver
                        WriteToFile(fsEndpoint, entries[1], true); // Output Property setting
                }
                foreach (CTIMP013GPIO_Exp_Input item in _GPIOExpInputs)
                {
                    string configString = string.Empty;
                    item.GetEPAConfigString(ref configString);
                    // Trim removes the trailing line break and surrounding whitespace, so passing
                    // true writes each expansion input as one unterminated row.
                    WriteToFile(fsEndpoint, configString.Trim(), true);
                }
                foreach (CTIMP013GPIO_Exp_Output item in _GPIOExpOutputs)
                {
                    string configString = string.Empty;
                    item.GetEPAConfigString(ref configString);
                    // Expansion outputs are trimmed and written the same way, after all inputs,
                    // which keeps inputs before outputs in the file.
                    WriteToFile(fsEndpoint, configString.Trim(), true);
                }
                // FinishFile's result alone sets success, so a file whose rows were all written
                // still fails if closing the table fails.
                success = FinishFile(fsEndpoint, _EndPointTableEnd, ref error);
            }
            else
            {
                success = false;
                error = EErrorCodes.FileCreationFailed;
            }

            return success;
        }
             
        #endregion
    }
}

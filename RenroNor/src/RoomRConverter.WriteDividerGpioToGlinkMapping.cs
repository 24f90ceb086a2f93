/*
 * Writes the room-configuration text tables: a divider GPIO table, one endpoint file per endpoint
 * key, one gating-group file per group, and a G-link mapping table, plus two helpers that build
 * and query a mix-name index over _RoomDividerState. Every writer follows the same sequence:
 * CreateFile with a name, extension, header, table start and table header; rows through
 * WriteToFile; then FinishFile with the table end. A null from CreateFile becomes
 * EErrorCodes.FileCreationFailed, and each writer returns a bool with details in the ref error
 * code. Endpoint rows are gathered from the per-key collections in E2RCommon into one string per
 * key before that string is written. Some rows come from a dispatcher on the object's runtime type
 * name, and others from dedicated writers that put a numeric block code and the object ID before
 * each row.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DaldaVan;
using ICSharpCode.SharpZipLib.Zip;
using Common;
using Slf;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Looks up the room number stored for a mix-name key by scanning every pair rather than
        /// using the dictionary's own key lookup; the result is the same as a direct lookup on a
        /// hit. For example, with {"M1": (3, "A")}, the key "M1" gives 3 and "M9" gives 0.
        /// </summary>
        private uint GetRoomNumber(Dictionary<string, Tuple<uint, string>> presets_partitions, string key)
        {
            // 0 is returned when the key is absent, so a caller cannot tell a missing key from an
            // entry whose room number is 0.
            uint firstSubroom = 0;
            foreach (KeyValuePair<string, Tuple<uint, string>> itm in presets_partitions)
            {
                // Keys in the dictionary are unique, so at most one pair matches and the break
                // only shortens the scan.
                if (itm.Key == key)
                {
                    firstSubroom = itm.Value.Item1;
                    break;
                }
            }
            return firstSubroom;
        }

        /// <summary>
        /// Builds a mix name to (room number, subroom name) index from every entry of
        /// _RoomDividerState. A room/subroom pair that is already present is skipped, so each pair
        /// appears under the first mix name that reached it. The result is then ordered by mix
        /// name.
        /// </summary>
        private Dictionary<string, Tuple<uint, string>> GetPresetsAndPartitions()
        {
            Dictionary<string, Tuple<uint, string>> presets_partitions = new Dictionary<string, Tuple<uint, string>>();
            // Entries are visited in the enumeration order of _RoomDividerState, which decides
            // which mix name keeps a shared room/subroom pair.
            foreach (var itm in _RoomDividerState)
            {
                // Tuple equality compares Item1 and Item2 by value, so two separately built tuples
                // with the same room number and subroom name count as equal in the ContainsValue
                // check below.
                Tuple<uint, string> roomnum_name = new Tuple<uint, string>(itm.Value.RoomNumber, itm.Value.SubRoomName);
                // ContainsValue scans every stored value, so building the index costs time
                // quadratic in the number of divider state entries.
                if (!presets_partitions.ContainsValue(roomnum_name))
                {
                    // Dictionary.Add throws ArgumentException on a duplicate key. For example,
                    // entries (mix "M1", 1, "North"), (mix "M2", 1, "North") and (mix "M1", 2,
                    // "South") add M1 to (1, North), skip the second entry because its pair
                    // exists, and then throw on the third, which brings a new pair under an
                    // existing mix name.
                    presets_partitions.Add(itm.Value.MixName, roomnum_name);
                }
            }

            // Sorts by mix name before ToDictionary copies the pairs into a new dictionary.
            // Because the keys are unique, the ThenBy on the tuple value never changes the order.
            return presets_partitions.OrderBy(x => x.Key).ThenBy(y => y.Value).ToDictionary(x => x.Key, y => y.Value);
        }

        /// <summary>
        /// Writes one comma-separated row for each entry of _DividerGPIOAssignment. It returns true
        /// only when the file was created and FinishFile reports success. It sets error itself only
        /// when creation fails; otherwise error is left to FinishFile.
        /// </summary>
        private bool WriteDividerGpioAssignment(ref EPAT2RoomR.EErrorCodes error)
        {
            bool result = false;
            // A null stream from CreateFile is the only sign of a creation failure that this
            // method checks.
            FileStream fs = CreateFile(_DividerGpioAssignmentFileName, ".txt", _DividerGpioAssignmentHeader,
                _DividerGpioAssignmentTableStart, _DividerGpioAssignmentTableHeader);
            if (fs != null)
            {
                foreach (var itm in _DividerGPIOAssignment)
                {
                    // Row fields are room number, divider number, GpioEpt and GpioSepn. For
                    // example, values 1, 2, 3 and 4 produce "1,2,3,4" followed by
                    // Environment.NewLine, which is appended here explicitly before WriteToFile is
                    // called with false.
                    string configString = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}{4}", itm.Value.RoomNumber, itm.Value.DividerNumber, itm.Value.GpioEpt, itm.Value.GpioSepn, Environment.NewLine);
                    WriteToFile(fs, configString, false);
                }
                // The outcome of each WriteToFile call is not examined; only FinishFile decides
                // the result.
                result = FinishFile(fs, _DividerGpioAssignmentTableEnd, ref error);
            }
            else
            {
                // result stays at its initial false on this path, so the caller sees both a false
                // return and FileCreationFailed.
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return (result);
        }

        /// <summary>
        /// Creates one endpoint file for each key from GetEndPointKeys, skipping the key "live".
        /// The method stops at the first file that fails to be created or finished, and keys after
        /// it get no file. With no keys, or only "live", nothing is written and the method returns
        /// true.
        /// </summary>
        private bool WriteEndPointsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            // Starts true so that an empty key list counts as success; each processed key then
            // overwrites it.
            bool success = true;
            var keysarray = GetEndPointKeys();
            foreach (string key in keysarray)
            {
                // The key "live" is compared exactly and case-sensitively; any other spelling is
                // written like a normal endpoint.
                if (key != "live")
                {
                    // The endpoint key itself is the file name passed to CreateFile, with
                    // _EndPointFileNameSuffix as its suffix. For example, key "EP1" gives
                    // CreateFile("EP1", _EndPointFileNameSuffix, ...).
                    FileStream fs = CreateFile(key, _EndPointFileNameSuffix, _EndPointHeader, _EndPointTableStart, _EndPointTableHeader);
                    if (fs != null)
                    {
                        // Collects the rows of every object kind for this key into one string,
                        // which is written with a single WriteToFile call. The order of the blocks
                        // below therefore fixes the order of rows in the file, and reordering the
                        // blocks changes the file layout.
                        string configString = string.Empty;
                        // Each E2RCommon collection is keyed by the same endpoint key. The
                        // ContainsKey guard skips object kinds that this endpoint does not have,
                        // so a missing key adds no rows rather than failing.
                        if (E2RCommon._Microphones.ContainsKey(key))
                        {
                            foreach (CTIMP013Microphone obj in E2RCommon._Microphones[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._HuddleInputs.ContainsKey(key))
                        {
                            foreach (CHUD001Input_Line obj in E2RCommon._HuddleInputs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        // Telco receivers go through WriteTelcoProperties rather than the
                        // type-name dispatcher, which has no case for CTIMP013Telco_Rx and would
                        // fall to its default branch.
                        if (E2RCommon._TelcoRxs.ContainsKey(key))
                        {
                            foreach (CTIMP013Telco_Rx obj in E2RCommon._TelcoRxs[key])
                            {
                                WriteTelcoProperties(ref configString, obj);
                            }
                        }
                        if (E2RCommon._TelcoTxs.ContainsKey(key))
                        {
                            foreach (CTIMP013Telco_Tx obj in E2RCommon._TelcoTxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._VoipRxs.ContainsKey(key))
                        {
                            foreach (CTIMP014VoIP_Rx obj in E2RCommon._VoipRxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._VoipTxs.ContainsKey(key))
                        {
                            foreach (CTIMP014VoIP_Tx obj in E2RCommon._VoipTxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._Outputs.ContainsKey(key))
                        {
                            foreach (CTIMP013Output_Line obj in E2RCommon._Outputs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._Speakers.ContainsKey(key))
                        {
                            foreach (CTIMP017Speaker obj in E2RCommon._Speakers[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        // Processing blocks use WriteProcBlockProperties. CTIMP013Processing has
                        // no case in the dispatcher, so its sub-blocks must be written through
                        // this dedicated path.
                        if (E2RCommon._ProcBlocks.ContainsKey(key))
                        {
                            foreach (CTIMP013Processing obj in E2RCommon._ProcBlocks[key])
                            {
                                WriteProcBlockProperties(obj, ref configString);
                            }
                        }
                        if (E2RCommon._Faders.ContainsKey(key))
                        {
                            foreach (CTIMP013Fader obj in E2RCommon._Faders[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._BeamFormingMicrophones.ContainsKey(key))
                        {
                            foreach (CTIMP013Beamforming_Mic obj in E2RCommon._BeamFormingMicrophones[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._UsbRxs.ContainsKey(key))
                        {
                            foreach (CTIMP013USB_Rx obj in E2RCommon._UsbRxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._UsbTxs.ContainsKey(key))
                        {
                            foreach (CTIMP013USB_Tx obj in E2RCommon._UsbTxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._VirtualRefs.ContainsKey(key))
                        {
                            foreach (CTIMP013Virtual_Reference obj in E2RCommon._VirtualRefs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        // User agents use WriteUserAgentProperties; CTIMP014User_Agent is also
                        // absent from the dispatcher's cases.
                        if (E2RCommon._UserAgents.ContainsKey(key))
                        {
                            foreach (CTIMP014User_Agent obj in E2RCommon._UserAgents[key])
                            {
                                WriteUserAgentProperties(ref configString, obj);
                            }
                        }
                        if (E2RCommon._SRMicrophones.ContainsKey(key))
                        {
                            foreach (CTIMP018SRMicrophone obj in E2RCommon._SRMicrophones[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._DanteRxs.ContainsKey(key))
                        {
                            foreach (CTIMP013Dante_Rx obj in E2RCommon._DanteRxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._DanteTxs.ContainsKey(key))
                        {
                            foreach (CTIMP013Dante_Tx obj in E2RCommon._DanteTxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._DialogMicrophones.ContainsKey(key))
                        {
                            foreach (CTIMP013D20Microphone obj in E2RCommon._DialogMicrophones[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._UsbExpRxs.ContainsKey(key))
                        {
                            foreach (CTIMP013USB_Exp_Rx obj in E2RCommon._UsbExpRxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._UsbExpTxs.ContainsKey(key))
                        {
                            foreach (CTIMP013USB_Exp_Tx obj in E2RCommon._UsbExpTxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._D20Receivers.ContainsKey(key))
                        {
                            foreach (CTIMP013D20Microphone_Exp obj in E2RCommon._D20Receivers[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._USBDevices.ContainsKey(key))
                        {
                            foreach (CTIMP013USB_Exp obj in E2RCommon._USBDevices[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._GPIODevices.ContainsKey(key))
                        {
                            foreach (CTIMP013GPIO_Exp obj in E2RCommon._GPIODevices[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._HuddleAuxRxs.ContainsKey(key))
                        {
                            foreach (CHUD001Mobile_Rx obj in E2RCommon._HuddleAuxRxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._HuddleAuxTxs.ContainsKey(key))
                        {
                            foreach (CHUD001Mobile_Tx obj in E2RCommon._HuddleAuxTxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._HuddleMics.ContainsKey(key))
                        {
                            foreach (CHUD001HMicrophone obj in E2RCommon._HuddleMics[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._HuddleProcs.ContainsKey(key))
                        {
                            foreach (CHUD001HProcessing obj in E2RCommon._HuddleProcs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._HuddleOuts.ContainsKey(key))
                        {
                            foreach (CHUD001HOutput_Line obj in E2RCommon._HuddleOuts[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._HuddleSpeakers.ContainsKey(key))
                        {
                            foreach (CHUD001HSpeaker obj in E2RCommon._HuddleSpeakers[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._BluetoothRxs.ContainsKey(key))
                        {
                            foreach (CHUD001Bluetooth_Exp_Rx obj in E2RCommon._BluetoothRxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._BluetoothTxs.ContainsKey(key))
                        {
                            foreach (CHUD001Bluetooth_Exp_Tx obj in E2RCommon._BluetoothTxs[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._BluetoothExps.ContainsKey(key))
                        {
                            foreach (CHUD001Bluetooth_Exp obj in E2RCommon._BluetoothExps[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._CTBeamFormingMicrophones.ContainsKey(key))
                        {
                            foreach (CTIMP013CT_Beamforming_Mic obj in E2RCommon._CTBeamFormingMicrophones[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._CTSpeakers.ContainsKey(key))
                        {
                            foreach (CTIMP013CT_Beamforming_Speaker obj in E2RCommon._CTSpeakers[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._CT2BeamFormingMicrophones.ContainsKey(key))
                        {
                            foreach (CTIMP013Bma360_Mic obj in E2RCommon._CT2BeamFormingMicrophones[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._CT2Speakers.ContainsKey(key))
                        {
                            foreach (CTIMP013Bma360_Speaker obj in E2RCommon._CT2Speakers[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._CTHBeamFormingMicrophones.ContainsKey(key))
                        {
                            foreach (CHUD001CTH_Beamforming_Mic obj in E2RCommon._CTHBeamFormingMicrophones[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._CTHSpeakers.ContainsKey(key))
                        {
                            foreach (CHUD001CTH_Beamforming_Speaker obj in E2RCommon._CTHSpeakers[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._CT2SoundReinforcements.ContainsKey(key))
                        {
                            foreach (CTIMP013Bma360_Voice_Lift obj in E2RCommon._CT2SoundReinforcements[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._Dialog360Mics.ContainsKey(key))
                        {
                            foreach (CHUD002Dialog360_Bma obj in E2RCommon._Dialog360Mics[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }
                        if (E2RCommon._Dialog360Speakers.ContainsKey(key))
                        {
                            foreach (CHUD002Dialog360_Speaker obj in E2RCommon._Dialog360Speakers[key])
                            {
                                GetEPAConfigString(obj, ref configString);
                            }
                        }

                        // The call runs even when no collection held anything for this key, so the
                        // file still gets its header and table framing with an empty body.
                        WriteToFile(fs, configString, false);
                        // success is replaced by each file's FinishFile result. Because a false
                        // result ends the loop, a true value here means every file so far was
                        // finished successfully.
                        success = FinishFile(fs, _EndPointTableEnd, ref error);

                    }
                    else
                    {
                        // Creation failure is reported with the same code as in the other writers,
                        // and it ends the loop through the check below.
                        success = false;
                        error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                    }
                    // Stops at the first failing key, so keys later in GetEndPointKeys order get
                    // no file, unlike WriteGatingGroupsToFile, which continues past failures.
                    if (!success)
                    {
                        break;
                    }
                }
            }
            // false means the last key attempted failed, and error holds the code that CreateFile
            // failure or FinishFile set.
            return (success);
        }

        /// <summary>
        /// Appends every sub-block of a processing object to configString, all with the same
        /// prefix: block code 9 and the object ID. The call order below is the row order in the
        /// endpoint file.
        /// </summary>
        private void WriteProcBlockProperties(CTIMP013Processing obj, ref string configString)
        {
            // The code is cast to ushort before formatting. For example, an object with ID 12 gets
            // the prefix "9,12,", which each sub-block's GetEPAConfigString receives.
            string prependString = EPPT2RoomRCommon.MyFormat("{0},{1},", (ushort)9, obj.ID);
            // Unlike the Telco and user-agent writers, the sub-blocks append straight into the
            // caller's configString without a temporary string, so each one's output follows
            // whatever the earlier calls left there.
            obj.TIMP013ProcessingLEVEL.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingDELAY.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingCOMPRESSOR.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_1.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_2.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_3.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_4.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_5.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_6.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_7.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_8.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_9.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_10.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_11.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_12.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_13.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_14.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFILTER_15.GetEPAConfigString(prependString, ref configString);
            // The feedback-eliminator rows come after the fifteen filters, in this order: the init
            // block, nodes 1 to 16, then the main block.
            obj.TIMP013ProcessingFBE_INIT.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_1.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_2.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_3.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_4.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_5.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_6.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_7.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_8.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_9.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_10.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_11.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_12.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_13.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_14.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_15.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE_NODE_16.GetEPAConfigString(prependString, ref configString);
            obj.TIMP013ProcessingFBE.GetEPAConfigString(prependString, ref configString);
        }

        /// <summary>
        /// Dispatches an endpoint object to the GetEPAConfigString overload of its concrete class
        /// and appends that output to configstring. Each case casts to the class it names, so the
        /// match on the type name and the cast must name the same class.
        /// </summary>
        private void GetEPAConfigString(object eobj, ref string configstring)
        {
            Type t = eobj.GetType();
            string tempString = string.Empty;
            // Matching uses the runtime type's simple Name. An object of a class derived from a
            // listed type has its own Name, so it reaches the default branch rather than its base
            // class's case.
            switch (t.Name)
            {
                case "CTIMP013Microphone":
                    ((CTIMP013Microphone)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001Input_Line":
                    ((CHUD001Input_Line)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Telco_Tx":
                    ((CTIMP013Telco_Tx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP014VoIP_Rx":
                    ((CTIMP014VoIP_Rx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP014VoIP_Tx":
                    ((CTIMP014VoIP_Tx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Output_Line":
                    ((CTIMP013Output_Line)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP017Speaker":
                    ((CTIMP017Speaker)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Fader":
                    ((CTIMP013Fader)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Beamforming_Mic":
                    ((CTIMP013Beamforming_Mic)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013USB_Rx":
                    ((CTIMP013USB_Rx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013USB_Tx":
                    ((CTIMP013USB_Tx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Virtual_Reference":
                    ((CTIMP013Virtual_Reference)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP018SRMicrophone":
                    ((CTIMP018SRMicrophone)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Dante_Rx":
                    ((CTIMP013Dante_Rx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Dante_Tx":
                    ((CTIMP013Dante_Tx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013D20Microphone":
                    ((CTIMP013D20Microphone)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013USB_Exp_Rx":
                    ((CTIMP013USB_Exp_Rx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013USB_Exp_Tx":
                    ((CTIMP013USB_Exp_Tx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013D20Microphone_Exp":
                    ((CTIMP013D20Microphone_Exp)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013USB_Exp":
                    ((CTIMP013USB_Exp)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013GPIO_Exp":
                    ((CTIMP013GPIO_Exp)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001Mobile_Rx":
                    ((CHUD001Mobile_Rx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001Mobile_Tx":
                    ((CHUD001Mobile_Tx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001HMicrophone":
                    ((CHUD001HMicrophone)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001HProcessing":
                    ((CHUD001HProcessing)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001HOutput_Line":
                    ((CHUD001HOutput_Line)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001HSpeaker":
                    ((CHUD001HSpeaker)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001Bluetooth_Exp_Rx":
                    ((CHUD001Bluetooth_Exp_Rx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001Bluetooth_Exp_Tx":
                    ((CHUD001Bluetooth_Exp_Tx)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001Bluetooth_Exp":
                    ((CHUD001Bluetooth_Exp)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013CT_Beamforming_Mic":
                    ((CTIMP013CT_Beamforming_Mic)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013CT_Beamforming_Speaker":
                    ((CTIMP013CT_Beamforming_Speaker)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Bma360_Mic":
                    ((CTIMP013Bma360_Mic)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Bma360_Speaker":
                    ((CTIMP013Bma360_Speaker)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001CTH_Beamforming_Mic":
                    ((CHUD001CTH_Beamforming_Mic)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD001CTH_Beamforming_Speaker":
                    ((CHUD001CTH_Beamforming_Speaker)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CTIMP013Bma360_Voice_Lift":
                    ((CTIMP013Bma360_Voice_Lift)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD002Dialog360_Speaker":
                    ((CHUD002Dialog360_Speaker)eobj).GetEPAConfigString(ref tempString);
                    break;
                case "CHUD002Dialog360_Bma":
                    ((CHUD002Dialog360_Bma)eobj).GetEPAConfigString(ref tempString);
                    break;

                // Reached by any type not listed, including CTIMP013Telco_Rx, CTIMP013Processing
                // and CTIMP014User_Agent, which WriteEndPointsToFile routes to their own writers.
                default:
                    // The message carries the unmatched type name and is raised at LogLevel.Fatal
                    // through E2RCommon.ThrowNotImplementedException.
                    E2RCommon.ThrowNotImplementedException(nameof(GetEPAConfigString), EPPT2RoomRCommon.MyFormat("Unknown object type {0}", t.Name), LogLevel.Fatal);
                    break;
            }
            // Appending after the switch means each call adds exactly one object's output to the
            // end, so the caller's call order becomes the row order.
            configstring += tempString;
        }

        /// <summary>
        /// Writes the SETTINGS block of a user agent with the prefix block code 20 and the agent's
        /// ID. For example, ID 5 gives the prefix "20,5,".
        /// </summary>
        private void WriteUserAgentProperties(ref string configstring, CTIMP014User_Agent eobj)
        {
            string prependString = EPPT2RoomRCommon.MyFormat("{0},{1},", (ushort)20, eobj.ID);
            string tempString = string.Empty;
            // The block writes into a fresh temporary string, which is then appended, so the
            // callee never sees the rows already gathered for this endpoint.
            eobj.TIMP014User_AgentSETTINGS.GetEPAConfigString(prependString, ref tempString);
            configstring += tempString;
        }

        /// <summary>
        /// Writes six Telco receiver blocks in a fixed order, LEVEL, SETTINGS, NC, EC, CE and ALC,
        /// each with the prefix block code 3 and the receiver's ID. For example, ID 2 gives "3,2,"
        /// before each block's rows.
        /// </summary>
        private void WriteTelcoProperties(ref string configstring, CTIMP013Telco_Rx eobj)
        {
            // The same prefix is built once and passed to all six blocks.
            string prependString = EPPT2RoomRCommon.MyFormat("{0},{1},", (ushort)3, eobj.ID);
            string tempString = string.Empty;
            eobj.TIMP013Telco_RxLEVEL.GetEPAConfigString(prependString, ref tempString);
            configstring += tempString;
            // Clearing tempString before each block makes every append add only that block's
            // output; without the reset, the previous block's text would be passed into the next
            // call, and whatever the callee kept of it would be appended again.
            tempString = string.Empty;
            eobj.TIMP013Telco_RxSETTINGS.GetEPAConfigString(prependString, ref tempString);
            configstring += tempString;
            tempString = string.Empty;
            eobj.TIMP013Telco_RxNC.GetEPAConfigString(prependString, ref tempString);
            configstring += tempString;
            tempString = string.Empty;
            eobj.TIMP013Telco_RxEC.GetEPAConfigString(prependString, ref tempString);
            configstring += tempString;
            tempString = string.Empty;
            eobj.TIMP013Telco_RxCE.GetEPAConfigString(prependString, ref tempString);
            configstring += tempString;
            tempString = string.Empty;
            eobj.TIMP013Telco_RxALC.GetEPAConfigString(prependString, ref tempString);
            configstring += tempString;
        }

        /// <summary>
        /// Writes one file per entry of E2RCommon._GatingGroups, with one row for each member of
        /// the group. Keys are visited in the dictionary's enumeration order. An empty group still
        /// produces a framed file with no rows.
        /// </summary>
        private bool WriteGatingGroupsToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            bool success = true;
            // Each key names a gating group, and its list holds the CGGMIC members that become the
            // rows.
            foreach (KeyValuePair<string, List<CGGMIC>> itm in E2RCommon._GatingGroups)
            {
                // The file name is the group key with "_GGCF" appended, and the extension is
                // ".txt". For example, group "Hall" gives CreateFile("Hall_GGCF", ".txt", ...).
                FileStream fs = CreateFile(itm.Key + "_GGCF", ".txt", _GatingGroupConfigHeader, _GatingGroupConfigTableStart, _GatingGroupConfigTableHeader);
                if (fs != null)
                {
                    foreach (CGGMIC ggmic in itm.Value)
                    {
                        string configString = string.Empty;
                        ggmic.GetEPAConfigString(ref configString);
                        // Each row begins with a literal 1, followed by the member's GGMIC_GGN,
                        // GGMIC_BN, GGMIC_PN and GGMIC_PV values. No newline is added here, and
                        // WriteToFile is called with true, unlike the divider table, which appends
                        // Environment.NewLine and passes false.
                        WriteToFile(fs, EPPT2RoomRCommon.MyFormat("1,{1},{2},{3},{4}", configString, ggmic.GGMIC_GGN, ggmic.GGMIC_BN, ggmic.GGMIC_PN, ggmic.GGMIC_PV), true);
                    }
                    // A failed file keeps success false; later groups are still written and
                    // cannot reset it.
                    success = FinishFile(fs, _GatingGroupConfigTableEnd, ref error) && success;
                }
                else
                {
                    // Creation failure does not stop the loop; later groups are still written.
                    success = false;
                    error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
                }
            }
            return (success);
        }

        /// <summary>
        /// Writes one row for each entry of _GLinkAssignmentMapping. A key is a pair, and its first
        /// item also selects the display name from E2RCommon._EPTTextToEPTMapping. The result is
        /// true only when the file was created and FinishFile succeeds.
        /// </summary>
        private bool WriteGlinkMapping(ref EPAT2RoomR.EErrorCodes error)
        {
            bool result;
            FileStream fs = CreateFile(_GLinkAssignmentFileName, ".txt", _GLinkAssignmentHeader,
                _GLinkAssignmentTableStart, _GLinkAssignmentTableHeader);
            if (fs != null)
            {
                foreach (var itm in _GLinkAssignmentMapping)
                {
                    // The indexer lookup has no guard, so every first key item in the mapping must
                    // have an entry in _EPTTextToEPTMapping for the loop to reach FinishFile.
                    string epnName = E2RCommon._EPTTextToEPTMapping[itm.Key.Item1];
                    // Row layout is name, first key item, second key item, value. For example, key
                    // (a, b) with value v and looked-up name n gives "n,a,b,v".
                    WriteToFile(fs, EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}", epnName, itm.Key.Item1, itm.Key.Item2, itm.Value), true);
                }
                // As in the other writers, only FinishFile decides success; individual row writes
                // are not checked.
                result = FinishFile(fs, _GLinkAssignmentTableEnd, ref error);
            }
            else
            {
                // result is set explicitly because it was declared without an initial value, and
                // both branches must assign it before the return.
                result = false;
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }
            return result;
        }
    }
}

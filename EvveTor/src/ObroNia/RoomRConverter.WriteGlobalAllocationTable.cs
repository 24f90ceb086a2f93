/*
 * Builds a table of endpoint devices from the converter's per-preset collections and writes it as
 * comma-separated rows to a text file. A single method walks each collection in a fixed order and
 * turns every device into a row. The row key is a numeric type code plus the device ID, and the
 * row holds the label, serial number, room number and partition. Room number and partition both
 * come from the preset map fetched once at the start, through GetRoomNumber and the map's second
 * tuple item. Only after the whole table is built is the file opened with CreateFile, filled with
 * WriteToFile and closed with FinishFile.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Collections.Generic;
using System.IO;
using static ObroNia.EPAT2RoomR;
using EvveTor;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Returns the result of FinishFile when the file was created, and otherwise returns false
        /// with error set to FileCreationFailed. Error is written only on that failure path or by
        /// FinishFile, so a caller should read it only after a false result. An ArgumentException
        /// from a repeated key in an unguarded Add is not caught here, so it leaves the method
        /// before any file is opened.
        /// </summary>
        private bool WriteGlobalAllocationTableToFile(ref EErrorCodes error)
        {
            // Assigned in exactly one of the two branches at the end, after every row has been
            // collected.
            bool result;
            // Rows are gathered here first and written later in one pass. The key pairs the type
            // code printed in the first column with the device ID printed in the second. Two
            // devices of different types may therefore share an ID, but a type and ID pair can
            // occur only once. The value fields are label, serial number (string.Empty for types
            // that have none), room number and partition, in the order they are printed.
            Dictionary<Tuple<ushort, uint>, Tuple<string, string, uint, string>> dictionary = new Dictionary<Tuple<ushort, uint>, Tuple<string, string, uint, string>>();
            // Maps a preset name to a tuple whose second item is printed as the partition. It is
            // read once and shared by every loop below. Most loops drop devices whose preset is
            // absent from this map, so those devices never reach the file.
            Dictionary<string, Tuple<uint, string>> presetsAndPartitions = this.GetPresetsAndPartitions();
            // Each E2RCommon collection walked below maps a preset name to the list of devices in
            // that preset: the outer loop picks a preset and the inner loop visits its devices.
            // Microphones are written with type code 1.
            foreach (KeyValuePair<string, List<CTIMP013Microphone>> keyValuePair in this.E2RCommon._Microphones)
            {
                // Skips presets missing from the map. Without this check, the map indexer used for
                // the partition a few lines down would throw KeyNotFoundException.
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Microphone ctimp013Microphone in keyValuePair.Value)
                    {
                        // The room number is looked up from the preset name and the map, not from
                        // the device. Every microphone in the same preset is therefore passed the
                        // same arguments.
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        // The partition column is the second item of this preset's tuple in the
                        // map.
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        // Worked example: take a microphone with ID 7 in a preset whose map tuple
                        // has "Main" as its second item, where GetRoomNumber yields 2. It becomes
                        // key (1, 7) and is later written as "1,7,<label>,,2,Main". The fourth
                        // column stays empty because this type supplies string.Empty as its serial
                        // number.
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(1, ctimp013Microphone.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Microphone.RmrLabel, string.Empty, roomNumber, item);
                        // There is no ContainsKey guard here. A second type-1 device with the same
                        // ID, even in another mapped preset, makes Add throw ArgumentException.
                        dictionary.Add(key, value);
                    }
                }
            }
            // Huddle input lines use type code 2. They get the same preset filter, room lookup and
            // partition lookup as the microphones, and their serial column is blank.
            foreach (KeyValuePair<string, List<CHUD001Input_Line>> keyValuePair in this.E2RCommon._HuddleInputs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001Input_Line chud001Input_Line in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(2, chud001Input_Line.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001Input_Line.RmrLabel, string.Empty, roomNumber, item);
                        // This insert is unguarded, so a repeated input-line ID throws.
                        dictionary.Add(key, value);
                    }
                }
            }
            // Telco receive endpoints use type code 3. Only presets present in the map are
            // included.
            foreach (KeyValuePair<string, List<CTIMP013Telco_Rx>> keyValuePair in this.E2RCommon._TelcoRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Telco_Rx ctimp013Telco_Rx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        // The serial column stays empty for this type, as it does for most of the
                        // types before code 13.
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(3, ctimp013Telco_Rx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Telco_Rx.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Telco transmit endpoints use type code 4 and follow the same filter-then-lookup
            // pattern.
            foreach (KeyValuePair<string, List<CTIMP013Telco_Tx>> keyValuePair in this.E2RCommon._TelcoTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Telco_Tx ctimp013Telco_Tx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(4, ctimp013Telco_Tx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Telco_Tx.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // VoIP receive endpoints use type code 5.
            foreach (KeyValuePair<string, List<CTIMP014VoIP_Rx>> keyValuePair in this.E2RCommon._VoipRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP014VoIP_Rx ctimp014VoIP_Rx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(5, ctimp014VoIP_Rx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp014VoIP_Rx.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // VoIP transmit endpoints use type code 6.
            foreach (KeyValuePair<string, List<CTIMP014VoIP_Tx>> keyValuePair in this.E2RCommon._VoipTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP014VoIP_Tx ctimp014VoIP_Tx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(6, ctimp014VoIP_Tx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp014VoIP_Tx.RmrLabel, string.Empty, roomNumber, item);
                        // This insert is unguarded, so repeated IDs within type 6 throw
                        // ArgumentException.
                        dictionary.Add(key, value);
                    }
                }
            }
            // Output lines use type code 7.
            foreach (KeyValuePair<string, List<CTIMP013Output_Line>> keyValuePair in this.E2RCommon._Outputs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Output_Line ctimp013Output_Line in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(7, ctimp013Output_Line.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Output_Line.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Speakers use type code 8.
            foreach (KeyValuePair<string, List<CTIMP017Speaker>> keyValuePair in this.E2RCommon._Speakers)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP017Speaker ctimp017Speaker in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(8, ctimp017Speaker.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp017Speaker.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Processing blocks use type code 9.
            foreach (KeyValuePair<string, List<CTIMP013Processing>> keyValuePair in this.E2RCommon._ProcBlocks)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Processing ctimp013Processing in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(9, ctimp013Processing.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Processing.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Faders use type code 10. The next code this method produces is 13, so codes 11 and
            // 12 never appear in the file.
            foreach (KeyValuePair<string, List<CTIMP013Fader>> keyValuePair in this.E2RCommon._Faders)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Fader ctimp013Fader in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(10, ctimp013Fader.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Fader.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Beamforming microphones use type code 13. They are the first type here to fill the
            // serial-number column, which is read through each device's nested UNIT object.
            foreach (KeyValuePair<string, List<CTIMP013Beamforming_Mic>> keyValuePair in this.E2RCommon._BeamFormingMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Beamforming_Mic ctimp013Beamforming_Mic in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(13, ctimp013Beamforming_Mic.ID);
                        // The nested UNIT object is dereferenced without a null check, so a device
                        // whose UNIT reference is null throws NullReferenceException at this line.
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Beamforming_Mic.RmrLabel, ctimp013Beamforming_Mic.TIMP013Beamforming_MicUNIT.UNIT_SN, roomNumber, item);
                        // This insert is guarded, so the first device reached with a given ID wins
                        // and later ones are silently dropped. Example: ID 3 listed under presets
                        // A and B, with A enumerated first, yields one row carrying A's room
                        // number and partition.
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // USB receive endpoints use type code 14. Their serial column is blank and their
            // inserts are unguarded.
            foreach (KeyValuePair<string, List<CTIMP013USB_Rx>> keyValuePair in this.E2RCommon._UsbRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013USB_Rx ctimp013USB_Rx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(14, ctimp013USB_Rx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013USB_Rx.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // USB transmit endpoints use type code 15.
            foreach (KeyValuePair<string, List<CTIMP013USB_Tx>> keyValuePair in this.E2RCommon._UsbTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013USB_Tx ctimp013USB_Tx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(15, ctimp013USB_Tx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013USB_Tx.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Virtual references use type code 16.
            foreach (KeyValuePair<string, List<CTIMP013Virtual_Reference>> keyValuePair in this.E2RCommon._VirtualRefs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Virtual_Reference ctimp013Virtual_Reference in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(16, ctimp013Virtual_Reference.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Virtual_Reference.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // User agents use type code 20 and skip the preset filter. Agents from every preset
            // are listed, including presets absent from the map, and their partition column is
            // always empty.
            foreach (KeyValuePair<string, List<CTIMP014User_Agent>> keyValuePair in this.E2RCommon._UserAgents)
            {
                foreach (CTIMP014User_Agent ctimp014User_Agent in keyValuePair.Value)
                {
                    // GetRoomNumber is reached here even for preset names the map does not
                    // contain. Whatever it returns, or throws, for such a name decides this row's
                    // room column.
                    uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                    // The partition stays blank because this loop never reads the map, unlike the
                    // filtered loops that take the tuple's second item.
                    string empty = string.Empty;
                    Tuple<ushort, uint> key = new Tuple<ushort, uint>(20, ctimp014User_Agent.ID);
                    Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp014User_Agent.RmrLabel, string.Empty, roomNumber, empty);
                    // This guard keeps the first agent seen with a given ID, so an agent repeated
                    // under several presets appears once.
                    if (!dictionary.ContainsKey(key))
                    {
                        dictionary.Add(key, value);
                    }
                }
            }
            // GPIO pins come from the converter's own _GPIOs list rather than from a per-preset
            // collection. They have no preset filter and no room lookup, so room is written as 0
            // and partition as empty, under type code 21.
            foreach (CTIMP013GPIO ctimp013GPIO in this._GPIOs)
            {
                Tuple<ushort, uint> key = new Tuple<ushort, uint>(21, ctimp013GPIO.ID);
                Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013GPIO.RmrLabel, string.Empty, 0U, string.Empty);
                // This insert is unguarded, so two GPIO entries sharing an ID throw
                // ArgumentException.
                dictionary.Add(key, value);
            }
            // SR microphones use type code 24. Codes 22 and 23 are not produced here.
            foreach (KeyValuePair<string, List<CTIMP018SRMicrophone>> keyValuePair in this.E2RCommon._SRMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP018SRMicrophone ctimp018SRMicrophone in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(24, ctimp018SRMicrophone.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp018SRMicrophone.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Dante receive endpoints use type code 25.
            foreach (KeyValuePair<string, List<CTIMP013Dante_Rx>> keyValuePair in this.E2RCommon._DanteRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Dante_Rx ctimp013Dante_Rx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(25, ctimp013Dante_Rx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Dante_Rx.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Dante transmit endpoints use type code 26.
            foreach (KeyValuePair<string, List<CTIMP013Dante_Tx>> keyValuePair in this.E2RCommon._DanteTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Dante_Tx ctimp013Dante_Tx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(26, ctimp013Dante_Tx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013Dante_Tx.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // These user agents use type code 27 and, like type 20, skip the preset filter and
            // write an empty partition.
            foreach (KeyValuePair<string, List<CTIMP014SFB_User_Agent>> keyValuePair in this.E2RCommon._SkypeUserAgents)
            {
                foreach (CTIMP014SFB_User_Agent ctimp014SFB_User_Agent in keyValuePair.Value)
                {
                    // As with type 20, the preset name may be missing from the map when
                    // GetRoomNumber is called.
                    uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                    string empty2 = string.Empty;
                    Tuple<ushort, uint> key = new Tuple<ushort, uint>(27, ctimp014SFB_User_Agent.ID);
                    Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp014SFB_User_Agent.RmrLabel, string.Empty, roomNumber, empty2);
                    // Unlike the type-20 loop, this Add has no ContainsKey check, so a repeated ID
                    // throws.
                    dictionary.Add(key, value);
                }
            }
            // D20 microphones use type code 28. Their serial number comes from the nested UNIT
            // object.
            foreach (KeyValuePair<string, List<CTIMP013D20Microphone>> keyValuePair in this.E2RCommon._DialogMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013D20Microphone ctimp013D20Microphone in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(28, ctimp013D20Microphone.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013D20Microphone.RmrLabel, ctimp013D20Microphone.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN, roomNumber, item);
                        // This guard keeps only the first occurrence of each ID, so its room
                        // number and partition are the ones written.
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // USB expander receive endpoints use type code 29. Their serial number is read from a
            // nested EXP object rather than a UNIT object.
            foreach (KeyValuePair<string, List<CTIMP013USB_Exp_Rx>> keyValuePair in this.E2RCommon._UsbExpRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013USB_Exp_Rx ctimp013USB_Exp_Rx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(29, ctimp013USB_Exp_Rx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013USB_Exp_Rx.RmrLabel, ctimp013USB_Exp_Rx.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // USB expander transmit endpoints use type code 30 and take their serial number from
            // the EXP object.
            foreach (KeyValuePair<string, List<CTIMP013USB_Exp_Tx>> keyValuePair in this.E2RCommon._UsbExpTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013USB_Exp_Tx ctimp013USB_Exp_Tx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(30, ctimp013USB_Exp_Tx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013USB_Exp_Tx.RmrLabel, ctimp013USB_Exp_Tx.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // GPIO expander inputs use type code 31 and come from the converter's _GPIOExpInputs
            // list. They have no preset filter, a room of 0 and an empty partition, but unlike
            // plain GPIO they carry a serial number and a duplicate guard.
            foreach (CTIMP013GPIO_Exp_Input ctimp013GPIO_Exp_Input in this._GPIOExpInputs)
            {
                Tuple<ushort, uint> key = new Tuple<ushort, uint>(31, ctimp013GPIO_Exp_Input.ID);
                Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013GPIO_Exp_Input.RmrLabel, ctimp013GPIO_Exp_Input.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN, 0U, string.Empty);
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, value);
                }
            }
            // GPIO expander outputs use type code 32 and are handled like the expander inputs:
            // they read a serial number, write room 0 and an empty partition, and keep the first
            // row for each ID.
            foreach (CTIMP013GPIO_Exp_Output ctimp013GPIO_Exp_Output in this._GPIOExpOutputs)
            {
                Tuple<ushort, uint> key = new Tuple<ushort, uint>(32, ctimp013GPIO_Exp_Output.ID);
                Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013GPIO_Exp_Output.RmrLabel, ctimp013GPIO_Exp_Output.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN, 0U, string.Empty);
                if (!dictionary.ContainsKey(key))
                {
                    dictionary.Add(key, value);
                }
            }
            // D20 receivers use type code 33. They are filtered by preset, their serial comes from
            // UNIT, and they keep the first row per ID.
            foreach (KeyValuePair<string, List<CTIMP013D20Microphone_Exp>> keyValuePair in this.E2RCommon._D20Receivers)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013D20Microphone_Exp ctimp013D20Microphone_Exp in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(33, ctimp013D20Microphone_Exp.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013D20Microphone_Exp.RmrLabel, ctimp013D20Microphone_Exp.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // USB devices use type code 34, with the serial number taken from their UNIT object.
            foreach (KeyValuePair<string, List<CTIMP013USB_Exp>> keyValuePair in this.E2RCommon._USBDevices)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013USB_Exp ctimp013USB_Exp in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(34, ctimp013USB_Exp.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013USB_Exp.RmrLabel, ctimp013USB_Exp.TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // GPIO devices use type code 35 and are filtered by preset like the other per-preset
            // collections.
            foreach (KeyValuePair<string, List<CTIMP013GPIO_Exp>> keyValuePair in this.E2RCommon._GPIODevices)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013GPIO_Exp ctimp013GPIO_Exp in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(35, ctimp013GPIO_Exp.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013GPIO_Exp.RmrLabel, ctimp013GPIO_Exp.TIMP013GPIO_ExpUNIT.TIMP013GPIO_ExpUNIT_UNIT_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // Huddle auxiliary receive endpoints use type code 36. They have no serial number and
            // an unguarded insert.
            foreach (KeyValuePair<string, List<CHUD001Mobile_Rx>> keyValuePair in this.E2RCommon._HuddleAuxRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001Mobile_Rx chud001Mobile_Rx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(36, chud001Mobile_Rx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001Mobile_Rx.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Huddle auxiliary transmit endpoints use type code 37.
            foreach (KeyValuePair<string, List<CHUD001Mobile_Tx>> keyValuePair in this.E2RCommon._HuddleAuxTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001Mobile_Tx chud001Mobile_Tx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(37, chud001Mobile_Tx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001Mobile_Tx.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Huddle microphones use type code 38. They are a separate collection from the type-1
            // microphones, so equal IDs across the two types do not collide.
            foreach (KeyValuePair<string, List<CHUD001HMicrophone>> keyValuePair in this.E2RCommon._HuddleMics)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001HMicrophone chud001HMicrophone in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(38, chud001HMicrophone.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001HMicrophone.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Huddle processing blocks use type code 39.
            foreach (KeyValuePair<string, List<CHUD001HProcessing>> keyValuePair in this.E2RCommon._HuddleProcs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001HProcessing chud001HProcessing in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(39, chud001HProcessing.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001HProcessing.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Huddle output lines use type code 40.
            foreach (KeyValuePair<string, List<CHUD001HOutput_Line>> keyValuePair in this.E2RCommon._HuddleOuts)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001HOutput_Line chud001HOutput_Line in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(40, chud001HOutput_Line.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001HOutput_Line.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Huddle speakers use type code 41.
            foreach (KeyValuePair<string, List<CHUD001HSpeaker>> keyValuePair in this.E2RCommon._HuddleSpeakers)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001HSpeaker chud001HSpeaker in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(41, chud001HSpeaker.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001HSpeaker.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            // Bluetooth expander receive endpoints use type code 42. Their serial number comes
            // from an EXP object and they keep the first row per ID.
            foreach (KeyValuePair<string, List<CHUD001Bluetooth_Exp_Rx>> keyValuePair in this.E2RCommon._BluetoothRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001Bluetooth_Exp_Rx chud001Bluetooth_Exp_Rx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(42, chud001Bluetooth_Exp_Rx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001Bluetooth_Exp_Rx.RmrLabel, chud001Bluetooth_Exp_Rx.HUD001Bluetooth_Exp_RxEXP.HUD001Bluetooth_Exp_RxEXP_EXP_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // Bluetooth expander transmit endpoints use type code 43 and follow the same serial
            // and guard pattern.
            foreach (KeyValuePair<string, List<CHUD001Bluetooth_Exp_Tx>> keyValuePair in this.E2RCommon._BluetoothTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001Bluetooth_Exp_Tx chud001Bluetooth_Exp_Tx in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(43, chud001Bluetooth_Exp_Tx.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001Bluetooth_Exp_Tx.RmrLabel, chud001Bluetooth_Exp_Tx.HUD001Bluetooth_Exp_TxEXP.HUD001Bluetooth_Exp_TxEXP_EXP_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // Bluetooth expanders use type code 44.
            foreach (KeyValuePair<string, List<CHUD001Bluetooth_Exp>> keyValuePair in this.E2RCommon._BluetoothExps)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001Bluetooth_Exp chud001Bluetooth_Exp in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(44, chud001Bluetooth_Exp.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001Bluetooth_Exp.RmrLabel, chud001Bluetooth_Exp.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // CT beamforming microphones use type code 45. Code 46 is not produced, and the serial
            // number comes from the UNIT object.
            foreach (KeyValuePair<string, List<CTIMP013CT_Beamforming_Mic>> keyValuePair in this.E2RCommon._CTBeamFormingMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013CT_Beamforming_Mic ctimp013CT_Beamforming_Mic in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(45, ctimp013CT_Beamforming_Mic.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013CT_Beamforming_Mic.RmrLabel, ctimp013CT_Beamforming_Mic.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // CT beamforming speakers use type code 47. Their serial number is read from an EXP
            // object, not from UNIT.
            foreach (KeyValuePair<string, List<CTIMP013CT_Beamforming_Speaker>> keyValuePair in this.E2RCommon._CTSpeakers)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013CT_Beamforming_Speaker ctimp013CT_Beamforming_Speaker in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(47, ctimp013CT_Beamforming_Speaker.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp013CT_Beamforming_Speaker.RmrLabel, ctimp013CT_Beamforming_Speaker.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // CTH beamforming microphones use type code 50. Codes 48 and 49 are not produced here.
            foreach (KeyValuePair<string, List<CHUD001CTH_Beamforming_Mic>> keyValuePair in this.E2RCommon._CTHBeamFormingMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CHUD001CTH_Beamforming_Mic chud001CTH_Beamforming_Mic in keyValuePair.Value)
                    {
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(50, chud001CTH_Beamforming_Mic.ID);
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001CTH_Beamforming_Mic.RmrLabel, chud001CTH_Beamforming_Mic.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN, roomNumber, item);
                        if (!dictionary.ContainsKey(key))
                        {
                            dictionary.Add(key, value);
                        }
                    }
                }
            }
            // Type-51 speakers are walked with an explicit enumerator. The using block disposes it
            // whether the loop finishes or an exception escapes, which is the same cleanup the
            // foreach loops above get.
            using (Dictionary<string, List<CHUD001CTH_Beamforming_Speaker>>.Enumerator enumerator = this.E2RCommon._CTHSpeakers.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<string, List<CHUD001CTH_Beamforming_Speaker>> keyValuePair = enumerator.Current;
                    // This is the same preset filter as the other loops. The map indexer that
                    // follows depends on it to avoid KeyNotFoundException.
                    if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                    {
                        foreach (CHUD001CTH_Beamforming_Speaker chud001CTH_Beamforming_Speaker in keyValuePair.Value)
                        {
                            uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                            string item = presetsAndPartitions[keyValuePair.Key].Item2;
                            Tuple<ushort, uint> key = new Tuple<ushort, uint>(51, chud001CTH_Beamforming_Speaker.ID);
                            Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(chud001CTH_Beamforming_Speaker.RmrLabel, chud001CTH_Beamforming_Speaker.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN, roomNumber, item);
                            // This guard keeps the first speaker per ID, so this last collection
                            // can never throw on a duplicate.
                            if (!dictionary.ContainsKey(key))
                            {
                                dictionary.Add(key, value);
                            }
                        }
                    }
                }
            }
            // The file is created only after every loop has finished, so a failure while building
            // the table leaves this method without opening anything. The last header string names
            // six columns in the same order the row format below prints them.
            FileStream globalAllocationFile = this.CreateFile(_GlobalAllocationFileName, ".txt", "GLOBAL ALLOCATION TABLE{0}{0}", "GLOBAL ALLOCATION TABLE - START{0}", "EPT,SEPN,Name,Serial Number,Room Number,Partition{0}");
            // A null stream means creation failed, so no rows are written and the failure branch
            // sets the error code.
            if (globalAllocationFile != null)
            {
                // Each entry becomes one line, written in the dictionary's enumeration order.
                foreach (KeyValuePair<Tuple<ushort, uint>, Tuple<string, string, uint, string>> keyValuePair in dictionary)
                {
                    // The seven arguments fill placeholders {0} to {6}: type code, ID, label,
                    // serial number, room number, partition, and the newline that ends the row.
                    // Example: key (21, 4) with value (label, empty, 0, empty) prints as
                    // "21,4,<label>,,0," followed by the newline.
                    string contents = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}{6}", new object[]
                    {
                        keyValuePair.Key.Item1,
                        keyValuePair.Key.Item2,
                        keyValuePair.Value.Item1,
                        keyValuePair.Value.Item2,
                        keyValuePair.Value.Item3,
                        keyValuePair.Value.Item4,
                        Environment.NewLine
                    });
                    this.WriteToFile(globalAllocationFile, contents, false);
                }
                // FinishFile receives the same stream and the closing marker. Its return value,
                // and any error it sets, become this method's outcome.
                result = this.FinishFile(globalAllocationFile, "GLOBAL ALLOCATION TABLE - END{0}", ref error);
            }
            else
            {
                // This branch is reached only when CreateFile returned null, so the error code
                // records that no file was opened.
                result = false;
                error = EErrorCodes.FileCreationFailed;
            }
            return result;
        }
    }
}

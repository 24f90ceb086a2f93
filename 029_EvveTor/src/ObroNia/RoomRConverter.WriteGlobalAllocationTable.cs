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
        /// Builds one global allocation table from every channel and device collection and writes
        /// it as text; returns false and sets error to FileCreationFailed when the output file
        /// cannot be created, otherwise returns what FinishFile reports.
        /// </summary>
        private bool WriteGlobalAllocationTableToFile(ref EErrorCodes error)
        {
            bool result;
            // Keyed by (EPT, SEPN), where EPT is the numeric type tag chosen in each loop below
            // and SEPN is the item's ID, so IDs only need to be unique within one type. The value
            // is (label, serial number, room number, partition). Dictionary.Add throws
            // ArgumentException on a repeated key, so loops that call Add without a ContainsKey
            // check rely on IDs being unique within their type.
            Dictionary<Tuple<ushort, uint>, Tuple<string, string, uint, string>> dictionary = new Dictionary<Tuple<ushort, uint>, Tuple<string, string, uint, string>>();
            // Maps a collection key to a (uint, string) pair whose Item2 is written as the
            // partition column. Most loops below skip every collection whose key is absent here,
            // so items under an unknown key never reach the table.
            Dictionary<string, Tuple<uint, string>> presetsAndPartitions = this.GetPresetsAndPartitions();
            foreach (KeyValuePair<string, List<CTIMP013Microphone>> keyValuePair in this.E2RCommon._Microphones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair.Key))
                {
                    foreach (CTIMP013Microphone ctimp in keyValuePair.Value)
                    {
                        // Evaluated once per item although it depends only on the collection key;
                        // moving it out of the inner loop would not change the output.
                        uint roomNumber = this.GetRoomNumber(presetsAndPartitions, keyValuePair.Key);
                        string item = presetsAndPartitions[keyValuePair.Key].Item2;
                        // Type tag 1 marks microphones. The tags are not contiguous (11, 12, 17 to
                        // 19, 22, 23, 46, 48 and 49 are never assigned here), so the tag values
                        // cannot be used as array indexes.
                        Tuple<ushort, uint> key = new Tuple<ushort, uint>(1, ctimp.ID);
                        // The serial number column is left empty for this type; only the unit and
                        // expander types further down carry a serial number.
                        Tuple<string, string, uint, string> value = new Tuple<string, string, uint, string>(ctimp.RmrLabel, string.Empty, roomNumber, item);
                        dictionary.Add(key, value);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CHUD001Input_Line>> keyValuePair2 in this.E2RCommon._HuddleInputs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair2.Key))
                {
                    foreach (CHUD001Input_Line chud001Input_Line in keyValuePair2.Value)
                    {
                        uint roomNumber2 = this.GetRoomNumber(presetsAndPartitions, keyValuePair2.Key);
                        string item2 = presetsAndPartitions[keyValuePair2.Key].Item2;
                        Tuple<ushort, uint> key2 = new Tuple<ushort, uint>(2, chud001Input_Line.ID);
                        Tuple<string, string, uint, string> value2 = new Tuple<string, string, uint, string>(chud001Input_Line.RmrLabel, string.Empty, roomNumber2, item2);
                        dictionary.Add(key2, value2);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013Telco_Rx>> keyValuePair3 in this.E2RCommon._TelcoRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair3.Key))
                {
                    foreach (CTIMP013Telco_Rx ctimp2 in keyValuePair3.Value)
                    {
                        uint roomNumber3 = this.GetRoomNumber(presetsAndPartitions, keyValuePair3.Key);
                        string item3 = presetsAndPartitions[keyValuePair3.Key].Item2;
                        Tuple<ushort, uint> key3 = new Tuple<ushort, uint>(3, ctimp2.ID);
                        Tuple<string, string, uint, string> value3 = new Tuple<string, string, uint, string>(ctimp2.RmrLabel, string.Empty, roomNumber3, item3);
                        dictionary.Add(key3, value3);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013Telco_Tx>> keyValuePair4 in this.E2RCommon._TelcoTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair4.Key))
                {
                    foreach (CTIMP013Telco_Tx ctimp3 in keyValuePair4.Value)
                    {
                        uint roomNumber4 = this.GetRoomNumber(presetsAndPartitions, keyValuePair4.Key);
                        string item4 = presetsAndPartitions[keyValuePair4.Key].Item2;
                        Tuple<ushort, uint> key4 = new Tuple<ushort, uint>(4, ctimp3.ID);
                        Tuple<string, string, uint, string> value4 = new Tuple<string, string, uint, string>(ctimp3.RmrLabel, string.Empty, roomNumber4, item4);
                        dictionary.Add(key4, value4);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP014VoIP_Rx>> keyValuePair5 in this.E2RCommon._VoipRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair5.Key))
                {
                    foreach (CTIMP014VoIP_Rx ctimp4 in keyValuePair5.Value)
                    {
                        uint roomNumber5 = this.GetRoomNumber(presetsAndPartitions, keyValuePair5.Key);
                        string item5 = presetsAndPartitions[keyValuePair5.Key].Item2;
                        Tuple<ushort, uint> key5 = new Tuple<ushort, uint>(5, ctimp4.ID);
                        Tuple<string, string, uint, string> value5 = new Tuple<string, string, uint, string>(ctimp4.RmrLabel, string.Empty, roomNumber5, item5);
                        dictionary.Add(key5, value5);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP014VoIP_Tx>> keyValuePair6 in this.E2RCommon._VoipTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair6.Key))
                {
                    foreach (CTIMP014VoIP_Tx ctimp5 in keyValuePair6.Value)
                    {
                        uint roomNumber6 = this.GetRoomNumber(presetsAndPartitions, keyValuePair6.Key);
                        string item6 = presetsAndPartitions[keyValuePair6.Key].Item2;
                        Tuple<ushort, uint> key6 = new Tuple<ushort, uint>(6, ctimp5.ID);
                        Tuple<string, string, uint, string> value6 = new Tuple<string, string, uint, string>(ctimp5.RmrLabel, string.Empty, roomNumber6, item6);
                        dictionary.Add(key6, value6);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013Output_Line>> keyValuePair7 in this.E2RCommon._Outputs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair7.Key))
                {
                    foreach (CTIMP013Output_Line ctimp6 in keyValuePair7.Value)
                    {
                        uint roomNumber7 = this.GetRoomNumber(presetsAndPartitions, keyValuePair7.Key);
                        string item7 = presetsAndPartitions[keyValuePair7.Key].Item2;
                        Tuple<ushort, uint> key7 = new Tuple<ushort, uint>(7, ctimp6.ID);
                        Tuple<string, string, uint, string> value7 = new Tuple<string, string, uint, string>(ctimp6.RmrLabel, string.Empty, roomNumber7, item7);
                        dictionary.Add(key7, value7);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP017Speaker>> keyValuePair8 in this.E2RCommon._Speakers)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair8.Key))
                {
                    foreach (CTIMP017Speaker ctimp7 in keyValuePair8.Value)
                    {
                        uint roomNumber8 = this.GetRoomNumber(presetsAndPartitions, keyValuePair8.Key);
                        string item8 = presetsAndPartitions[keyValuePair8.Key].Item2;
                        Tuple<ushort, uint> key8 = new Tuple<ushort, uint>(8, ctimp7.ID);
                        Tuple<string, string, uint, string> value8 = new Tuple<string, string, uint, string>(ctimp7.RmrLabel, string.Empty, roomNumber8, item8);
                        dictionary.Add(key8, value8);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013Processing>> keyValuePair9 in this.E2RCommon._ProcBlocks)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair9.Key))
                {
                    foreach (CTIMP013Processing ctimp8 in keyValuePair9.Value)
                    {
                        uint roomNumber9 = this.GetRoomNumber(presetsAndPartitions, keyValuePair9.Key);
                        string item9 = presetsAndPartitions[keyValuePair9.Key].Item2;
                        Tuple<ushort, uint> key9 = new Tuple<ushort, uint>(9, ctimp8.ID);
                        Tuple<string, string, uint, string> value9 = new Tuple<string, string, uint, string>(ctimp8.RmrLabel, string.Empty, roomNumber9, item9);
                        dictionary.Add(key9, value9);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013Fader>> keyValuePair10 in this.E2RCommon._Faders)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair10.Key))
                {
                    foreach (CTIMP013Fader ctimp9 in keyValuePair10.Value)
                    {
                        uint roomNumber10 = this.GetRoomNumber(presetsAndPartitions, keyValuePair10.Key);
                        string item10 = presetsAndPartitions[keyValuePair10.Key].Item2;
                        Tuple<ushort, uint> key10 = new Tuple<ushort, uint>(10, ctimp9.ID);
                        Tuple<string, string, uint, string> value10 = new Tuple<string, string, uint, string>(ctimp9.RmrLabel, string.Empty, roomNumber10, item10);
                        dictionary.Add(key10, value10);
                    }
                }
            }
            // Beamforming microphones, tag 13. Unlike the plain channel loops, this one keeps the
            // first entry for a repeated ID instead of throwing. This suits a list where several
            // entries can share one ID, for example several channels of one unit.
            foreach (KeyValuePair<string, List<CTIMP013Beamforming_Mic>> keyValuePair11 in this.E2RCommon._BeamFormingMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair11.Key))
                {
                    foreach (CTIMP013Beamforming_Mic ctimp10 in keyValuePair11.Value)
                    {
                        uint roomNumber11 = this.GetRoomNumber(presetsAndPartitions, keyValuePair11.Key);
                        string item11 = presetsAndPartitions[keyValuePair11.Key].Item2;
                        Tuple<ushort, uint> key11 = new Tuple<ushort, uint>(13, ctimp10.ID);
                        // Serial number comes from the owning unit, so TIMP013Beamforming_MicUNIT
                        // must be non-null for every item in a listed collection, or this line
                        // throws NullReferenceException.
                        Tuple<string, string, uint, string> value11 = new Tuple<string, string, uint, string>(ctimp10.RmrLabel, ctimp10.TIMP013Beamforming_MicUNIT.UNIT_SN, roomNumber11, item11);
                        // First occurrence wins: a later item with the same ID is dropped,
                        // including its label and room.
                        if (!dictionary.ContainsKey(key11))
                        {
                            dictionary.Add(key11, value11);
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013USB_Rx>> keyValuePair12 in this.E2RCommon._UsbRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair12.Key))
                {
                    foreach (CTIMP013USB_Rx ctimp11 in keyValuePair12.Value)
                    {
                        uint roomNumber12 = this.GetRoomNumber(presetsAndPartitions, keyValuePair12.Key);
                        string item12 = presetsAndPartitions[keyValuePair12.Key].Item2;
                        Tuple<ushort, uint> key12 = new Tuple<ushort, uint>(14, ctimp11.ID);
                        Tuple<string, string, uint, string> value12 = new Tuple<string, string, uint, string>(ctimp11.RmrLabel, string.Empty, roomNumber12, item12);
                        dictionary.Add(key12, value12);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013USB_Tx>> keyValuePair13 in this.E2RCommon._UsbTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair13.Key))
                {
                    foreach (CTIMP013USB_Tx ctimp12 in keyValuePair13.Value)
                    {
                        uint roomNumber13 = this.GetRoomNumber(presetsAndPartitions, keyValuePair13.Key);
                        string item13 = presetsAndPartitions[keyValuePair13.Key].Item2;
                        Tuple<ushort, uint> key13 = new Tuple<ushort, uint>(15, ctimp12.ID);
                        Tuple<string, string, uint, string> value13 = new Tuple<string, string, uint, string>(ctimp12.RmrLabel, string.Empty, roomNumber13, item13);
                        dictionary.Add(key13, value13);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013Virtual_Reference>> keyValuePair14 in this.E2RCommon._VirtualRefs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair14.Key))
                {
                    foreach (CTIMP013Virtual_Reference ctimp13 in keyValuePair14.Value)
                    {
                        uint roomNumber14 = this.GetRoomNumber(presetsAndPartitions, keyValuePair14.Key);
                        string item14 = presetsAndPartitions[keyValuePair14.Key].Item2;
                        Tuple<ushort, uint> key14 = new Tuple<ushort, uint>(16, ctimp13.ID);
                        Tuple<string, string, uint, string> value14 = new Tuple<string, string, uint, string>(ctimp13.RmrLabel, string.Empty, roomNumber14, item14);
                        dictionary.Add(key14, value14);
                    }
                }
            }
            // User agents, tag 20, are not filtered by presetsAndPartitions, so every collection
            // key is processed and its partition column is always written empty.
            foreach (KeyValuePair<string, List<CTIMP014User_Agent>> keyValuePair15 in this.E2RCommon._UserAgents)
            {
                foreach (CTIMP014User_Agent ctimp14 in keyValuePair15.Value)
                {
                    // Called even when the key is missing from presetsAndPartitions, so
                    // GetRoomNumber has to cope with unknown keys here; the plain loops never pass
                    // it such a key.
                    uint roomNumber15 = this.GetRoomNumber(presetsAndPartitions, keyValuePair15.Key);
                    string empty = string.Empty;
                    Tuple<ushort, uint> key15 = new Tuple<ushort, uint>(20, ctimp14.ID);
                    Tuple<string, string, uint, string> value15 = new Tuple<string, string, uint, string>(ctimp14.RmrLabel, string.Empty, roomNumber15, empty);
                    // Duplicate IDs are skipped here, while the Skype user agent loop below uses a
                    // bare Add and throws on them.
                    if (!dictionary.ContainsKey(key15))
                    {
                        dictionary.Add(key15, value15);
                    }
                }
            }
            // GPIOs, tag 21, come from this instance's own _GPIOs rather than from E2RCommon and
            // have no preset key, so room number is always 0 and partition always empty. A
            // repeated ID throws.
            foreach (CTIMP013GPIO ctimp15 in this._GPIOs)
            {
                Tuple<ushort, uint> key16 = new Tuple<ushort, uint>(21, ctimp15.ID);
                Tuple<string, string, uint, string> value16 = new Tuple<string, string, uint, string>(ctimp15.RmrLabel, string.Empty, 0U, string.Empty);
                dictionary.Add(key16, value16);
            }
            foreach (KeyValuePair<string, List<CTIMP018SRMicrophone>> keyValuePair16 in this.E2RCommon._SRMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair16.Key))
                {
                    foreach (CTIMP018SRMicrophone ctimp16 in keyValuePair16.Value)
                    {
                        uint roomNumber16 = this.GetRoomNumber(presetsAndPartitions, keyValuePair16.Key);
                        string item15 = presetsAndPartitions[keyValuePair16.Key].Item2;
                        Tuple<ushort, uint> key17 = new Tuple<ushort, uint>(24, ctimp16.ID);
                        Tuple<string, string, uint, string> value17 = new Tuple<string, string, uint, string>(ctimp16.RmrLabel, string.Empty, roomNumber16, item15);
                        dictionary.Add(key17, value17);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013Dante_Rx>> keyValuePair17 in this.E2RCommon._DanteRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair17.Key))
                {
                    foreach (CTIMP013Dante_Rx ctimp17 in keyValuePair17.Value)
                    {
                        uint roomNumber17 = this.GetRoomNumber(presetsAndPartitions, keyValuePair17.Key);
                        string item16 = presetsAndPartitions[keyValuePair17.Key].Item2;
                        Tuple<ushort, uint> key18 = new Tuple<ushort, uint>(25, ctimp17.ID);
                        Tuple<string, string, uint, string> value18 = new Tuple<string, string, uint, string>(ctimp17.RmrLabel, string.Empty, roomNumber17, item16);
                        dictionary.Add(key18, value18);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013Dante_Tx>> keyValuePair18 in this.E2RCommon._DanteTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair18.Key))
                {
                    foreach (CTIMP013Dante_Tx ctimp18 in keyValuePair18.Value)
                    {
                        uint roomNumber18 = this.GetRoomNumber(presetsAndPartitions, keyValuePair18.Key);
                        string item17 = presetsAndPartitions[keyValuePair18.Key].Item2;
                        Tuple<ushort, uint> key19 = new Tuple<ushort, uint>(26, ctimp18.ID);
                        Tuple<string, string, uint, string> value19 = new Tuple<string, string, uint, string>(ctimp18.RmrLabel, string.Empty, roomNumber18, item17);
                        dictionary.Add(key19, value19);
                    }
                }
            }
            // Skype user agents, tag 27, like the user agents above: no preset filter and an empty
            // partition, but Add is unguarded, so a repeated ID throws.
            foreach (KeyValuePair<string, List<CTIMP014SFB_User_Agent>> keyValuePair19 in this.E2RCommon._SkypeUserAgents)
            {
                foreach (CTIMP014SFB_User_Agent ctimp19 in keyValuePair19.Value)
                {
                    uint roomNumber19 = this.GetRoomNumber(presetsAndPartitions, keyValuePair19.Key);
                    string empty2 = string.Empty;
                    Tuple<ushort, uint> key20 = new Tuple<ushort, uint>(27, ctimp19.ID);
                    Tuple<string, string, uint, string> value20 = new Tuple<string, string, uint, string>(ctimp19.RmrLabel, string.Empty, roomNumber19, empty2);
                    dictionary.Add(key20, value20);
                }
            }
            // Dialog microphones, tag 28. The serial number comes from the unit object; a repeated
            // ID keeps the first entry.
            foreach (KeyValuePair<string, List<CTIMP013D20Microphone>> keyValuePair20 in this.E2RCommon._DialogMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair20.Key))
                {
                    foreach (CTIMP013D20Microphone ctimp20 in keyValuePair20.Value)
                    {
                        uint roomNumber20 = this.GetRoomNumber(presetsAndPartitions, keyValuePair20.Key);
                        string item18 = presetsAndPartitions[keyValuePair20.Key].Item2;
                        Tuple<ushort, uint> key21 = new Tuple<ushort, uint>(28, ctimp20.ID);
                        Tuple<string, string, uint, string> value21 = new Tuple<string, string, uint, string>(ctimp20.RmrLabel, ctimp20.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN, roomNumber20, item18);
                        if (!dictionary.ContainsKey(key21))
                        {
                            dictionary.Add(key21, value21);
                        }
                    }
                }
            }
            // USB expander receive and transmit, tags 29 and 30, take the expander serial number.
            // Both need their EXP object to be non-null.
            foreach (KeyValuePair<string, List<CTIMP013USB_Exp_Rx>> keyValuePair21 in this.E2RCommon._UsbExpRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair21.Key))
                {
                    foreach (CTIMP013USB_Exp_Rx ctimp21 in keyValuePair21.Value)
                    {
                        uint roomNumber21 = this.GetRoomNumber(presetsAndPartitions, keyValuePair21.Key);
                        string item19 = presetsAndPartitions[keyValuePair21.Key].Item2;
                        Tuple<ushort, uint> key22 = new Tuple<ushort, uint>(29, ctimp21.ID);
                        Tuple<string, string, uint, string> value22 = new Tuple<string, string, uint, string>(ctimp21.RmrLabel, ctimp21.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN, roomNumber21, item19);
                        if (!dictionary.ContainsKey(key22))
                        {
                            dictionary.Add(key22, value22);
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013USB_Exp_Tx>> keyValuePair22 in this.E2RCommon._UsbExpTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair22.Key))
                {
                    foreach (CTIMP013USB_Exp_Tx ctimp22 in keyValuePair22.Value)
                    {
                        uint roomNumber22 = this.GetRoomNumber(presetsAndPartitions, keyValuePair22.Key);
                        string item20 = presetsAndPartitions[keyValuePair22.Key].Item2;
                        Tuple<ushort, uint> key23 = new Tuple<ushort, uint>(30, ctimp22.ID);
                        Tuple<string, string, uint, string> value23 = new Tuple<string, string, uint, string>(ctimp22.RmrLabel, ctimp22.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN, roomNumber22, item20);
                        if (!dictionary.ContainsKey(key23))
                        {
                            dictionary.Add(key23, value23);
                        }
                    }
                }
            }
            // GPIO expander inputs and outputs, tags 31 and 32, are not tied to a preset key, so
            // room number is 0 and partition is empty, but they still carry the expander serial
            // number. A repeated ID keeps the first entry.
            foreach (CTIMP013GPIO_Exp_Input ctimp23 in this._GPIOExpInputs)
            {
                Tuple<ushort, uint> key24 = new Tuple<ushort, uint>(31, ctimp23.ID);
                Tuple<string, string, uint, string> value24 = new Tuple<string, string, uint, string>(ctimp23.RmrLabel, ctimp23.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN, 0U, string.Empty);
                if (!dictionary.ContainsKey(key24))
                {
                    dictionary.Add(key24, value24);
                }
            }
            foreach (CTIMP013GPIO_Exp_Output ctimp24 in this._GPIOExpOutputs)
            {
                Tuple<ushort, uint> key25 = new Tuple<ushort, uint>(32, ctimp24.ID);
                Tuple<string, string, uint, string> value25 = new Tuple<string, string, uint, string>(ctimp24.RmrLabel, ctimp24.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN, 0U, string.Empty);
                if (!dictionary.ContainsKey(key25))
                {
                    dictionary.Add(key25, value25);
                }
            }
            // Tags 33 to 35 are whole devices (D20 receivers, USB devices, GPIO devices), each
            // with its unit serial number and first-wins on repeated IDs.
            foreach (KeyValuePair<string, List<CTIMP013D20Microphone_Exp>> keyValuePair23 in this.E2RCommon._D20Receivers)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair23.Key))
                {
                    foreach (CTIMP013D20Microphone_Exp ctimp25 in keyValuePair23.Value)
                    {
                        uint roomNumber23 = this.GetRoomNumber(presetsAndPartitions, keyValuePair23.Key);
                        string item21 = presetsAndPartitions[keyValuePair23.Key].Item2;
                        Tuple<ushort, uint> key26 = new Tuple<ushort, uint>(33, ctimp25.ID);
                        Tuple<string, string, uint, string> value26 = new Tuple<string, string, uint, string>(ctimp25.RmrLabel, ctimp25.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN, roomNumber23, item21);
                        if (!dictionary.ContainsKey(key26))
                        {
                            dictionary.Add(key26, value26);
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013USB_Exp>> keyValuePair24 in this.E2RCommon._USBDevices)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair24.Key))
                {
                    foreach (CTIMP013USB_Exp ctimp26 in keyValuePair24.Value)
                    {
                        uint roomNumber24 = this.GetRoomNumber(presetsAndPartitions, keyValuePair24.Key);
                        string item22 = presetsAndPartitions[keyValuePair24.Key].Item2;
                        Tuple<ushort, uint> key27 = new Tuple<ushort, uint>(34, ctimp26.ID);
                        Tuple<string, string, uint, string> value27 = new Tuple<string, string, uint, string>(ctimp26.RmrLabel, ctimp26.TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN, roomNumber24, item22);
                        if (!dictionary.ContainsKey(key27))
                        {
                            dictionary.Add(key27, value27);
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013GPIO_Exp>> keyValuePair25 in this.E2RCommon._GPIODevices)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair25.Key))
                {
                    foreach (CTIMP013GPIO_Exp ctimp27 in keyValuePair25.Value)
                    {
                        uint roomNumber25 = this.GetRoomNumber(presetsAndPartitions, keyValuePair25.Key);
                        string item23 = presetsAndPartitions[keyValuePair25.Key].Item2;
                        Tuple<ushort, uint> key28 = new Tuple<ushort, uint>(35, ctimp27.ID);
                        Tuple<string, string, uint, string> value28 = new Tuple<string, string, uint, string>(ctimp27.RmrLabel, ctimp27.TIMP013GPIO_ExpUNIT.TIMP013GPIO_ExpUNIT_UNIT_SN, roomNumber25, item23);
                        if (!dictionary.ContainsKey(key28))
                        {
                            dictionary.Add(key28, value28);
                        }
                    }
                }
            }
            // Huddle channels, tags 36 to 41, follow the plain pattern: empty serial number,
            // preset filter, and Add without a guard.
            foreach (KeyValuePair<string, List<CHUD001Mobile_Rx>> keyValuePair26 in this.E2RCommon._HuddleAuxRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair26.Key))
                {
                    foreach (CHUD001Mobile_Rx chud001Mobile_Rx in keyValuePair26.Value)
                    {
                        uint roomNumber26 = this.GetRoomNumber(presetsAndPartitions, keyValuePair26.Key);
                        string item24 = presetsAndPartitions[keyValuePair26.Key].Item2;
                        Tuple<ushort, uint> key29 = new Tuple<ushort, uint>(36, chud001Mobile_Rx.ID);
                        Tuple<string, string, uint, string> value29 = new Tuple<string, string, uint, string>(chud001Mobile_Rx.RmrLabel, string.Empty, roomNumber26, item24);
                        dictionary.Add(key29, value29);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CHUD001Mobile_Tx>> keyValuePair27 in this.E2RCommon._HuddleAuxTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair27.Key))
                {
                    foreach (CHUD001Mobile_Tx chud001Mobile_Tx in keyValuePair27.Value)
                    {
                        uint roomNumber27 = this.GetRoomNumber(presetsAndPartitions, keyValuePair27.Key);
                        string item25 = presetsAndPartitions[keyValuePair27.Key].Item2;
                        Tuple<ushort, uint> key30 = new Tuple<ushort, uint>(37, chud001Mobile_Tx.ID);
                        Tuple<string, string, uint, string> value30 = new Tuple<string, string, uint, string>(chud001Mobile_Tx.RmrLabel, string.Empty, roomNumber27, item25);
                        dictionary.Add(key30, value30);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CHUD001HMicrophone>> keyValuePair28 in this.E2RCommon._HuddleMics)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair28.Key))
                {
                    foreach (CHUD001HMicrophone chud001HMicrophone in keyValuePair28.Value)
                    {
                        uint roomNumber28 = this.GetRoomNumber(presetsAndPartitions, keyValuePair28.Key);
                        string item26 = presetsAndPartitions[keyValuePair28.Key].Item2;
                        Tuple<ushort, uint> key31 = new Tuple<ushort, uint>(38, chud001HMicrophone.ID);
                        Tuple<string, string, uint, string> value31 = new Tuple<string, string, uint, string>(chud001HMicrophone.RmrLabel, string.Empty, roomNumber28, item26);
                        dictionary.Add(key31, value31);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CHUD001HProcessing>> keyValuePair29 in this.E2RCommon._HuddleProcs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair29.Key))
                {
                    foreach (CHUD001HProcessing chud001HProcessing in keyValuePair29.Value)
                    {
                        uint roomNumber29 = this.GetRoomNumber(presetsAndPartitions, keyValuePair29.Key);
                        string item27 = presetsAndPartitions[keyValuePair29.Key].Item2;
                        Tuple<ushort, uint> key32 = new Tuple<ushort, uint>(39, chud001HProcessing.ID);
                        Tuple<string, string, uint, string> value32 = new Tuple<string, string, uint, string>(chud001HProcessing.RmrLabel, string.Empty, roomNumber29, item27);
                        dictionary.Add(key32, value32);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CHUD001HOutput_Line>> keyValuePair30 in this.E2RCommon._HuddleOuts)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair30.Key))
                {
                    foreach (CHUD001HOutput_Line chud001HOutput_Line in keyValuePair30.Value)
                    {
                        uint roomNumber30 = this.GetRoomNumber(presetsAndPartitions, keyValuePair30.Key);
                        string item28 = presetsAndPartitions[keyValuePair30.Key].Item2;
                        Tuple<ushort, uint> key33 = new Tuple<ushort, uint>(40, chud001HOutput_Line.ID);
                        Tuple<string, string, uint, string> value33 = new Tuple<string, string, uint, string>(chud001HOutput_Line.RmrLabel, string.Empty, roomNumber30, item28);
                        dictionary.Add(key33, value33);
                    }
                }
            }
            foreach (KeyValuePair<string, List<CHUD001HSpeaker>> keyValuePair31 in this.E2RCommon._HuddleSpeakers)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair31.Key))
                {
                    foreach (CHUD001HSpeaker chud001HSpeaker in keyValuePair31.Value)
                    {
                        uint roomNumber31 = this.GetRoomNumber(presetsAndPartitions, keyValuePair31.Key);
                        string item29 = presetsAndPartitions[keyValuePair31.Key].Item2;
                        Tuple<ushort, uint> key34 = new Tuple<ushort, uint>(41, chud001HSpeaker.ID);
                        Tuple<string, string, uint, string> value34 = new Tuple<string, string, uint, string>(chud001HSpeaker.RmrLabel, string.Empty, roomNumber31, item29);
                        dictionary.Add(key34, value34);
                    }
                }
            }
            // Bluetooth expander receive, transmit and device entries, tags 42 to 44, carry the
            // expander serial number and keep the first entry for a repeated ID.
            foreach (KeyValuePair<string, List<CHUD001Bluetooth_Exp_Rx>> keyValuePair32 in this.E2RCommon._BluetoothRxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair32.Key))
                {
                    foreach (CHUD001Bluetooth_Exp_Rx chud001Bluetooth_Exp_Rx in keyValuePair32.Value)
                    {
                        uint roomNumber32 = this.GetRoomNumber(presetsAndPartitions, keyValuePair32.Key);
                        string item30 = presetsAndPartitions[keyValuePair32.Key].Item2;
                        Tuple<ushort, uint> key35 = new Tuple<ushort, uint>(42, chud001Bluetooth_Exp_Rx.ID);
                        Tuple<string, string, uint, string> value35 = new Tuple<string, string, uint, string>(chud001Bluetooth_Exp_Rx.RmrLabel, chud001Bluetooth_Exp_Rx.HUD001Bluetooth_Exp_RxEXP.HUD001Bluetooth_Exp_RxEXP_EXP_SN, roomNumber32, item30);
                        if (!dictionary.ContainsKey(key35))
                        {
                            dictionary.Add(key35, value35);
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, List<CHUD001Bluetooth_Exp_Tx>> keyValuePair33 in this.E2RCommon._BluetoothTxs)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair33.Key))
                {
                    foreach (CHUD001Bluetooth_Exp_Tx chud001Bluetooth_Exp_Tx in keyValuePair33.Value)
                    {
                        uint roomNumber33 = this.GetRoomNumber(presetsAndPartitions, keyValuePair33.Key);
                        string item31 = presetsAndPartitions[keyValuePair33.Key].Item2;
                        Tuple<ushort, uint> key36 = new Tuple<ushort, uint>(43, chud001Bluetooth_Exp_Tx.ID);
                        Tuple<string, string, uint, string> value36 = new Tuple<string, string, uint, string>(chud001Bluetooth_Exp_Tx.RmrLabel, chud001Bluetooth_Exp_Tx.HUD001Bluetooth_Exp_TxEXP.HUD001Bluetooth_Exp_TxEXP_EXP_SN, roomNumber33, item31);
                        if (!dictionary.ContainsKey(key36))
                        {
                            dictionary.Add(key36, value36);
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, List<CHUD001Bluetooth_Exp>> keyValuePair34 in this.E2RCommon._BluetoothExps)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair34.Key))
                {
                    foreach (CHUD001Bluetooth_Exp chud001Bluetooth_Exp in keyValuePair34.Value)
                    {
                        uint roomNumber34 = this.GetRoomNumber(presetsAndPartitions, keyValuePair34.Key);
                        string item32 = presetsAndPartitions[keyValuePair34.Key].Item2;
                        Tuple<ushort, uint> key37 = new Tuple<ushort, uint>(44, chud001Bluetooth_Exp.ID);
                        Tuple<string, string, uint, string> value37 = new Tuple<string, string, uint, string>(chud001Bluetooth_Exp.RmrLabel, chud001Bluetooth_Exp.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_SN, roomNumber34, item32);
                        if (!dictionary.ContainsKey(key37))
                        {
                            dictionary.Add(key37, value37);
                        }
                    }
                }
            }
            // Tags 45, 47, 50 and 51 are beamforming microphone and speaker variants; the
            // microphones read a UNIT serial and the speakers an EXP serial.
            foreach (KeyValuePair<string, List<CTIMP013CT_Beamforming_Mic>> keyValuePair35 in this.E2RCommon._CTBeamFormingMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair35.Key))
                {
                    foreach (CTIMP013CT_Beamforming_Mic ctimp28 in keyValuePair35.Value)
                    {
                        uint roomNumber35 = this.GetRoomNumber(presetsAndPartitions, keyValuePair35.Key);
                        string item33 = presetsAndPartitions[keyValuePair35.Key].Item2;
                        Tuple<ushort, uint> key38 = new Tuple<ushort, uint>(45, ctimp28.ID);
                        Tuple<string, string, uint, string> value38 = new Tuple<string, string, uint, string>(ctimp28.RmrLabel, ctimp28.TIMP013CT_Beamforming_MicUNIT.TIMP013CT_Beamforming_MicUNIT_UNIT_SN, roomNumber35, item33);
                        if (!dictionary.ContainsKey(key38))
                        {
                            dictionary.Add(key38, value38);
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, List<CTIMP013CT_Beamforming_Speaker>> keyValuePair36 in this.E2RCommon._CTSpeakers)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair36.Key))
                {
                    foreach (CTIMP013CT_Beamforming_Speaker ctimp29 in keyValuePair36.Value)
                    {
                        uint roomNumber36 = this.GetRoomNumber(presetsAndPartitions, keyValuePair36.Key);
                        string item34 = presetsAndPartitions[keyValuePair36.Key].Item2;
                        Tuple<ushort, uint> key39 = new Tuple<ushort, uint>(47, ctimp29.ID);
                        Tuple<string, string, uint, string> value39 = new Tuple<string, string, uint, string>(ctimp29.RmrLabel, ctimp29.TIMP013CT_Beamforming_SpeakerEXP.TIMP013CT_Beamforming_SpeakerEXP_EXP_SN, roomNumber36, item34);
                        if (!dictionary.ContainsKey(key39))
                        {
                            dictionary.Add(key39, value39);
                        }
                    }
                }
            }
            foreach (KeyValuePair<string, List<CHUD001CTH_Beamforming_Mic>> keyValuePair37 in this.E2RCommon._CTHBeamFormingMicrophones)
            {
                if (presetsAndPartitions.ContainsKey(keyValuePair37.Key))
                {
                    foreach (CHUD001CTH_Beamforming_Mic chud001CTH_Beamforming_Mic in keyValuePair37.Value)
                    {
                        uint roomNumber37 = this.GetRoomNumber(presetsAndPartitions, keyValuePair37.Key);
                        string item35 = presetsAndPartitions[keyValuePair37.Key].Item2;
                        Tuple<ushort, uint> key40 = new Tuple<ushort, uint>(50, chud001CTH_Beamforming_Mic.ID);
                        Tuple<string, string, uint, string> value40 = new Tuple<string, string, uint, string>(chud001CTH_Beamforming_Mic.RmrLabel, chud001CTH_Beamforming_Mic.HUD001CTH_Beamforming_MicUNIT.HUD001CTH_Beamforming_MicUNIT_UNIT_SN, roomNumber37, item35);
                        if (!dictionary.ContainsKey(key40))
                        {
                            dictionary.Add(key40, value40);
                        }
                    }
                }
            }
            // Iterates through an explicit enumerator, but behaves the same as the foreach loops
            // above.
            using (Dictionary<string, List<CHUD001CTH_Beamforming_Speaker>>.Enumerator enumerator36 = this.E2RCommon._CTHSpeakers.GetEnumerator())
            {
                while (enumerator36.MoveNext())
                {
                    KeyValuePair<string, List<CHUD001CTH_Beamforming_Speaker>> keyValuePair38 = enumerator36.Current;
                    if (presetsAndPartitions.ContainsKey(keyValuePair38.Key))
                    {
                        foreach (CHUD001CTH_Beamforming_Speaker chud001CTH_Beamforming_Speaker in keyValuePair38.Value)
                        {
                            uint roomNumber38 = this.GetRoomNumber(presetsAndPartitions, keyValuePair38.Key);
                            string item36 = presetsAndPartitions[keyValuePair38.Key].Item2;
                            Tuple<ushort, uint> key41 = new Tuple<ushort, uint>(51, chud001CTH_Beamforming_Speaker.ID);
                            Tuple<string, string, uint, string> value41 = new Tuple<string, string, uint, string>(chud001CTH_Beamforming_Speaker.RmrLabel, chud001CTH_Beamforming_Speaker.HUD001CTH_Beamforming_SpeakerEXP.HUD001CTH_Beamforming_SpeakerEXP_EXP_SN, roomNumber38, item36);
                            if (!dictionary.ContainsKey(key41))
                            {
                                dictionary.Add(key41, value41);
                            }
                        }
                    }
                }
            }
            // The file is created only after the whole table is built, so an exception thrown
            // while building leaves no partial file. The header and column line use {0}
            // placeholders that the helper fills in, which appears to be a line break.
            FileStream globalAllocationFile = this.CreateFile(_GlobalAllocationFileName, ".txt", "GLOBAL ALLOCATION TABLE{0}{0}", "GLOBAL ALLOCATION TABLE - START{0}", "EPT,SEPN,Name,Serial Number,Room Number,Partition{0}");
            // A null stream means creation failed; nothing is written and the error code is set in
            // the else branch.
            if (globalAllocationFile != null)
            {
                // Rows come out in Dictionary enumeration order. With no removals this follows
                // insertion order in practice, that is, the loop order above, but Dictionary does
                // not guarantee it, so anything that reads the file should not rely on row order.
                foreach (KeyValuePair<Tuple<ushort, uint>, Tuple<string, string, uint, string>> keyValuePair39 in dictionary)
                {
                    // One row per entry in column order EPT, SEPN, Name, Serial Number, Room
                    // Number, Partition, matching the header. For example, tag 1, ID 5, label "Mic
                    // A", no serial, room 2, partition "P1" gives "1,5,Mic A,,2,P1". Labels and
                    // partitions are written without quoting, so a comma inside one shifts the
                    // columns.
                    string contents = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}{6}", new object[]
                    {
                        keyValuePair39.Key.Item1,
                        keyValuePair39.Key.Item2,
                        keyValuePair39.Value.Item1,
                        keyValuePair39.Value.Item2,
                        keyValuePair39.Value.Item3,
                        keyValuePair39.Value.Item4,
                        Environment.NewLine
                    });
                    this.WriteToFile(globalAllocationFile, contents, false);
                }
                // FinishFile writes the END marker and supplies the result and any error code;
                // when this returns false, callers should check error.
                result = this.FinishFile(globalAllocationFile, "GLOBAL ALLOCATION TABLE - END{0}", ref error);
            }
            else
            {
                result = false;
                error = EErrorCodes.FileCreationFailed;
            }
            return result;
        }
    }
}

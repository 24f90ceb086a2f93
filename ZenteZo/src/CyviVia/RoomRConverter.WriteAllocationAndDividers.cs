/*
 * Builds two comma-separated text tables from the converter's state and reports success or failure
 * through a bool return and a ref error code. The first table gathers elements from the per-mix
 * collections in E2RCommon, keeps only mixes found in the map from GetPresetsAndPartitions, and
 * keys each row by a numeric type code paired with the element's ID. Each row carries a label, an
 * optional serial number, a room number and a partition name. GPIO entries are added without any
 * mix filtering. The second table writes _DividerGPIOAssignment rows. Both tables are written
 * through the same sequence of CreateFile, WriteToFile for each row, and FinishFile, and a null
 * stream from CreateFile becomes FileCreationFailed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ZenteZo;

namespace CyviVia
{
    internal partial class RoomRConverter
    {
        #region ---Private Methods---

        /// <summary>
        /// This method handles the generation of the Global Allocation file (.txt)
        /// </summary>
        private bool WriteGlobalAllocationTableToFile(ref EPAT2RoomR.EErrorCodes error)
        {
            // Starts as failure and is overwritten in both branches below, so the caller sees true
            // only when FinishFile reports success.
            var success = false;

            // The key is (type code, element ID) and the value is (label, serial number or empty,
            // room number, partition name). Dictionary.Add throws ArgumentException on a repeated
            // key. The groups that use plain Add therefore rely on each ID being unique within its
            // type code across all mixes. The serial-number groups check ContainsKey first, so
            // they keep the first entry and drop later ones.
            var retVal = new Dictionary<Tuple<ushort, uint>, Tuple<string, string, uint, string>>();

            // Computed once and used for two things: deciding which mixes take part at all, and
            // supplying each included mix's room number and partition name.
            var presetsPartitions = GetPresetsAndPartitions();

            // A whole mix group is skipped when its key is not in the map. This happens when the
            // mix's divider state was excluded, or when another mix already claimed the same room
            // and partition pair. The same filter repeats in every per-mix loop below.
            foreach (var keyValuePair in E2RCommon._Microphones)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                // Every element under an included mix gets the same room and partition. Only the
                // type code, ID, label and, in some groups, the serial number vary from row to
                // row.
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    // The key is known to be present here, so this returns the same value as
                    // presetsPartitions[key].Item1 and never falls back to 0. The lookup is
                    // repeated for each element even though it depends only on the mix.
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    // Item2 is the SubRoomName that GetPresetsAndPartitions stored for this mix.
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    // Type code 1 marks this group. For example, an element with ID 5 under a mix
                    // mapped to room 2 and partition "North" gets key (1, 5). It is later written
                    // as "1,5,<label>,,2,North".
                    var epnSepn = new Tuple<ushort, uint>(1, audioSourceData.ID);
                    // This group has no serial number, so the second column is written empty,
                    // leaving two adjacent commas in the output line.
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    // Plain Add throws if the same ID appears twice in this group, even under
                    // different mixes.
                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _HuddleInputs group, written with type code 2. Room, partition and empty serial are
            // handled exactly as in the group above.
            foreach (var keyValuePair in E2RCommon._HuddleInputs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(2, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _TelcoRxs group, written with type code 3.
            foreach (var keyValuePair in E2RCommon._TelcoRxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(3, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _TelcoTxs group, written with type code 4.
            foreach (var keyValuePair in E2RCommon._TelcoTxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(4, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _VoipRxs group, written with type code 5.
            foreach (var keyValuePair in E2RCommon._VoipRxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(5, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _VoipTxs group, written with type code 6.
            foreach (var keyValuePair in E2RCommon._VoipTxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(6, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _Outputs group, written with type code 7.
            foreach (var keyValuePair in E2RCommon._Outputs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(7, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _Speakers group, written with type code 8.
            foreach (var keyValuePair in E2RCommon._Speakers)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(8, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _ProcBlocks group, written with type code 9.
            foreach (var keyValuePair in E2RCommon._ProcBlocks)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(9, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _Faders group, written with type code 10. The next group jumps to code 13, and no
            // loop in this method writes codes 11 or 12.
            foreach (var keyValuePair in E2RCommon._Faders)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(10, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _BeamFormingMicrophones group, written with type code 13. This is the first group
            // that fills the serial-number column.
            foreach (var keyValuePair in E2RCommon._BeamFormingMicrophones)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(13, audioSourceData.ID);
                    // The serial comes from the element's TIMP013Beamforming_MicUNIT. That member
                    // is dereferenced without a null check, so every element in this group must
                    // have it set.
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel,
                        audioSourceData.TIMP013Beamforming_MicUNIT.UNIT_SN, roomNumber, partition);

                    // Unlike the plain-Add groups, a repeated (13, ID) key is ignored rather than
                    // thrown. The row that is kept is the first one met in collection order.
                    if (!retVal.ContainsKey(epnSepn))
                    {
                        retVal.Add(epnSepn, nameSn);
                    }
                }
            }

            // _UsbRxs group, written with type code 14. Empty serial and plain Add, like the early
            // groups.
            foreach (var keyValuePair in E2RCommon._UsbRxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(14, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _UsbTxs group, written with type code 15.
            foreach (var keyValuePair in E2RCommon._UsbTxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(15, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _VirtualRefs group, written with type code 16. Codes 17 to 19 are not written by
            // this method.
            foreach (var keyValuePair in E2RCommon._VirtualRefs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(16, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _UserAgents group, written with type code 20.
            foreach (var keyValuePair in E2RCommon._UserAgents)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(20, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _GPIOs is a flat collection on this converter rather than a per-mix dictionary. No
            // presets check applies, so every GPIO is written with room 0 and an empty partition.
            foreach (var gpio in _GPIOs)
            {
                var epnSepn = new Tuple<ushort, uint>(21, gpio.ID);
                var nameSn = new Tuple<string, string, uint, string>(gpio.RmrLabel, string.Empty, 0, string.Empty);

                // Plain Add, so two GPIOs sharing an ID would throw here.
                retVal.Add(epnSepn, nameSn);
            }

            // _SRMicrophones group, written with type code 24. Codes 22 and 23 are skipped.
            foreach (var keyValuePair in E2RCommon._SRMicrophones)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(24, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _DanteRxs group, written with type code 25.
            foreach (var keyValuePair in E2RCommon._DanteRxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(25, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _DanteTxs group, written with type code 26.
            foreach (var keyValuePair in E2RCommon._DanteTxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(26, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _SkypeUserAgents group, written with type code 27.
            foreach (var keyValuePair in E2RCommon._SkypeUserAgents)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(27, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _DialogMicrophones group, written with type code 28. The serial comes from
            // TIMP013D20MicrophoneUNIT, and repeated keys are ignored as in the code-13 group.
            foreach (var keyValuePair in E2RCommon._DialogMicrophones)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(28, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel,
                        audioSourceData.TIMP013D20MicrophoneUNIT.TIMP013D20MicrophoneUNIT_UNIT_SN, roomNumber,
                        partition);

                    if (!retVal.ContainsKey(epnSepn))
                    {
                        retVal.Add(epnSepn, nameSn);
                    }
                }
            }

            // _UsbExpRxs group, written with type code 29. The serial is the expansion serial from
            // TIMP013USB_Exp_RxEXP, and the first entry per key wins.
            foreach (var keyValuePair in E2RCommon._UsbExpRxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(29, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel,
                        audioSourceData.TIMP013USB_Exp_RxEXP.TIMP013USB_Exp_RxEXP_EXP_SN, roomNumber, partition);

                    if (!retVal.ContainsKey(epnSepn))
                    {
                        retVal.Add(epnSepn, nameSn);
                    }
                }
            }

            // _UsbExpTxs group, written with type code 30. The serial is taken from
            // TIMP013USB_Exp_TxEXP, and the first entry per key wins.
            foreach (var keyValuePair in E2RCommon._UsbExpTxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(30, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel,
                        audioSourceData.TIMP013USB_Exp_TxEXP.TIMP013USB_Exp_TxEXP_EXP_SN, roomNumber, partition);

                    if (!retVal.ContainsKey(epnSepn))
                    {
                        retVal.Add(epnSepn, nameSn);
                    }
                }
            }

            // GPIO expansion inputs, written with type code 31. Like _GPIOs, they are not filtered
            // by mix and always get room 0 and an empty partition. Unlike _GPIOs, they carry a
            // serial and skip repeated keys.
            foreach (var gpioInput in _GPIOExpInputs)
            {
                var epnSepn = new Tuple<ushort, uint>(31, gpioInput.ID);
                var nameSn = new Tuple<string, string, uint, string>(gpioInput.RmrLabel,
                    gpioInput.TIMP013GPIO_Exp_InputEXP.TIMP013GPIO_Exp_InputEXP_EXP_SN, 0, string.Empty);

                if (!retVal.ContainsKey(epnSepn))
                {
                    retVal.Add(epnSepn, nameSn);
                }
            }

            // GPIO expansion outputs, written with type code 32. They follow the same rules as the
            // inputs above, with the serial taken from TIMP013GPIO_Exp_OutputEXP.
            foreach (var gpioOutput in _GPIOExpOutputs)
            {
                var epnSepn = new Tuple<ushort, uint>(32, gpioOutput.ID);
                var nameSn = new Tuple<string, string, uint, string>(gpioOutput.RmrLabel,
                    gpioOutput.TIMP013GPIO_Exp_OutputEXP.TIMP013GPIO_Exp_OutputEXP_EXP_SN, 0, string.Empty);

                if (!retVal.ContainsKey(epnSepn))
                {
                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _D20Receivers group, written with type code 33. It is filtered by mix again, and the
            // serial comes from TIMP013D20Microphone_ExpUNIT.
            foreach (var keyValuePair in E2RCommon._D20Receivers)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(33, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel,
                        audioSourceData.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN, roomNumber,
                        partition);

                    if (!retVal.ContainsKey(epnSepn))
                    {
                        retVal.Add(epnSepn, nameSn);
                    }
                }
            }

            // _USBDevices group, written with type code 34. The unit serial comes from
            // TIMP013USB_ExpUNIT, and the first entry per key wins.
            foreach (var keyValuePair in E2RCommon._USBDevices)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(34, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel,
                        audioSourceData.TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN, roomNumber, partition);

                    if (!retVal.ContainsKey(epnSepn))
                    {
                        retVal.Add(epnSepn, nameSn);
                    }
                }
            }

            // _GPIODevices group, written with type code 35. The unit serial comes from
            // TIMP013GPIO_ExpUNIT, and the first entry per key wins.
            foreach (var keyValuePair in E2RCommon._GPIODevices)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(35, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel,
                        audioSourceData.TIMP013GPIO_ExpUNIT.TIMP013GPIO_ExpUNIT_UNIT_SN, roomNumber, partition);

                    if (!retVal.ContainsKey(epnSepn))
                    {
                        retVal.Add(epnSepn, nameSn);
                    }
                }
            }

            // _HuddleAuxRxs group, written with type code 36. It goes back to an empty serial and
            // plain Add.
            foreach (var keyValuePair in E2RCommon._HuddleAuxRxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(36, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _HuddleAuxTxs group, written with type code 37.
            foreach (var keyValuePair in E2RCommon._HuddleAuxTxs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(37, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _HuddleMics group, written with type code 38.
            foreach (var keyValuePair in E2RCommon._HuddleMics)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(38, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _HuddleProcs group, written with type code 39.
            foreach (var keyValuePair in E2RCommon._HuddleProcs)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(39, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _HuddleOuts group, written with type code 40.
            foreach (var keyValuePair in E2RCommon._HuddleOuts)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(40, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // _HuddleSpeakers group, written with type code 41. This is the last collection added
            // before the file is written.
            foreach (var keyValuePair in E2RCommon._HuddleSpeakers)
            {
                if (!presetsPartitions.ContainsKey(keyValuePair.Key)) continue;
                foreach (var audioSourceData in keyValuePair.Value)
                {
                    var roomNumber = GetRoomNumber(presetsPartitions, keyValuePair.Key);
                    var partition = presetsPartitions[keyValuePair.Key].Item2;

                    var epnSepn = new Tuple<ushort, uint>(41, audioSourceData.ID);
                    var nameSn = new Tuple<string, string, uint, string>(audioSourceData.RmrLabel, string.Empty,
                        roomNumber, partition);

                    retVal.Add(epnSepn, nameSn);
                }
            }

            // The whole table is assembled in memory before any file is opened. Any
            // ArgumentException from a duplicate key therefore surfaces before a file is created.
            // CreateFile receives the file name, the extension and the three header strings, and a
            // null return is treated as failure below.
            var fileStream = CreateFile(_GlobalAllocationFileName, ".txt", _GlobalAllocationHeader, _GlobalAllocationTableStart,
                _GlobalAllocationTableHeader);

            if (fileStream != null)
            {
                // One line is written per dictionary entry, so the row count equals the number of
                // distinct keys collected above.
                foreach (var keyValuePair in retVal)
                {
                    // Writes six comma-separated fields plus a line break: type code, ID, label,
                    // serial, room number and partition. For example, key (13, 7) with value
                    // ("Mic7", "SN1", 3, "East") becomes "13,7,Mic7,SN1,3,East". Labels are
                    // inserted unchanged, so a comma inside a label adds an extra field to that
                    // line.
                    var content = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3},{4},{5}{6}", keyValuePair.Key.Item1, keyValuePair.Key.Item2,
                        keyValuePair.Value.Item1, keyValuePair.Value.Item2, keyValuePair.Value.Item3,
                        keyValuePair.Value.Item4, Environment.NewLine);

                    WriteToFile(fileStream, content, false);
                }

                // FinishFile receives the table-end string and the error reference. Its bool
                // becomes this method's result, so a failure while finishing is reported even
                // after all rows were written.
                success = FinishFile(fileStream, _GlovalAllocationTableEnd, ref error);
            }
            else
            {
                success = false;
                // No rows are written in this branch. The caller gets false together with
                // FileCreationFailed.
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }

            return success;
        }

        /// <summary>
        /// Performs a linear search of the map for the given mix key and returns the room number
        /// paired with it. Dictionary keys are unique, so at most one entry matches and the break
        /// only ends the scan early. An absent key returns 0, the same value the GPIO rows use. In
        /// this file, however, it is only called after ContainsKey has confirmed the key. For
        /// example, with {"Mix1": (3, "East")}, the key "Mix1" gives 3 and the key "Mix9" gives 0.
        /// </summary>
        private uint GetRoomNumber(Dictionary<string, Tuple<uint, string>> presets_partitions, string key)
        {
            uint retVal = 0;

            foreach (var keyValuePair in presets_partitions)
            {
                if (keyValuePair.Key != key) continue;
                retVal = keyValuePair.Value.Item1;
                break;
            }

            return retVal;
        }

        /// <summary>
        /// Builds the mix-name to (room number, sub-room name) map that controls which mixes appear
        /// in the allocation table. It reads only _RoomDividerState and returns a new dictionary on
        /// each call, so changes to that state are seen the next time it is called.
        /// </summary>
        private Dictionary<string, Tuple<uint, string>> GetPresetsAndPartitions()
        {
            var presetsPartitions = new Dictionary<string, Tuple<uint, string>>();

            foreach (var keyValuePair in _RoomDividerState)
            {
                // The pair is built before the skip test, so it is also created for states that
                // are then discarded.
                var roomNumberPartition = new Tuple<uint, string>(keyValuePair.Value.RoomNumber,
                    keyValuePair.Value.SubRoomName);
                // Any state whose DividerStates contains "0" is left out. Its mix never enters the
                // map, and all elements under that mix are dropped from the allocation table.
                if (keyValuePair.Value.DividerStates.Contains("0")) continue;
                // Tuple equality compares components, so this test rejects any later state with
                // the same room number and sub-room name. For example, states A (1, "North"), B
                // (1, "North") and C (2, "South") give {A, C}, and B's elements are not written.
                // ContainsValue scans every value, so building the map costs quadratic time in the
                // number of states.
                if (!presetsPartitions.ContainsValue(roomNumberPartition))
                {
                    // The map is keyed by MixName. Two kept states with the same MixName but
                    // different room pairs would make Add throw.
                    presetsPartitions.Add(keyValuePair.Value.MixName, roomNumberPartition);
                }
            }

            return presetsPartitions;
        }


        /// <summary>
        /// Writes the divider GPIO assignment table through the same CreateFile, WriteToFile and
        /// FinishFile sequence as the allocation table. Each entry of _DividerGPIOAssignment
        /// becomes one row, and no filtering or de-duplication is done here.
        /// </summary>
        private bool WriteDividerGpioAssignment(ref EPAT2RoomR.EErrorCodes error)
        {
            // Remains false when CreateFile fails, because the else branch below only sets the
            // error code.
            var success = false;

            var fileStream = CreateFile(_DividerGpioAssignmentFileName, ".txt", _DividerGpioAssignmentHeader,
                _DividerGpioAssignmentTableStart, _DividerGpioAssignmentTableHeader);

            if (fileStream != null)
            {
                foreach (var keyValuePair in _DividerGPIOAssignment)
                {
                    // Writes four comma-separated fields plus a line break: room number, divider
                    // number, GpioEpt and GpioSepn. For example, room 2, divider 1, GpioEpt 21 and
                    // GpioSepn 4 become "2,1,21,4". The dictionary keys themselves are not
                    // written.
                    var content = EPPT2RoomRCommon.MyFormat("{0},{1},{2},{3}{4}", keyValuePair.Value.RoomNumber,
                        keyValuePair.Value.DividerNumber, keyValuePair.Value.GpioEpt, keyValuePair.Value.GpioSepn,
                        Environment.NewLine);

                    WriteToFile(fileStream, content, false);
                }

                // The result of FinishFile is returned directly, and FinishFile may set the error
                // reference on failure.
                success = FinishFile(fileStream, _DividerGpioAssignmentTableEnd, ref error);
            }
            else
            {
                // A null stream means nothing was written. The caller gets false together with
                // FileCreationFailed.
                error = EPAT2RoomR.EErrorCodes.FileCreationFailed;
            }

            return success;
        }

        #endregion
    }
}

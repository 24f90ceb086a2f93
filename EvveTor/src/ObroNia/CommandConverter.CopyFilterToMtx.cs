/*
 * Translates parsed command objects from the E namespace into RmrProtocol_V10 command objects,
 * with one CopyEPACmdToRoomRCmd overload per pair of source and target types. Addressed commands
 * follow a common path: an endpoint type and number, or a group name converted into them first,
 * pass through EPPT2RoomRCommon.GetEPDataFromSystemNumbering into a three-part tuple.
 * E2RCommon.GetRoomrLocationIdFromEPA then resolves that tuple against the supplied vtable and
 * Kernel into a location ID. Each overload fills robj through ref and returns true on success,
 * while single-target overloads return false as soon as the location ID comes back null. Table and
 * presence overloads instead drop unresolved entries and copy the rest into arrays.
 * commandNotSupported is set to true only by the GGMIC overload for an unknown property, and every
 * other path leaves it false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using E = EvveTor;
using R = RmrProtocol_V10;
using S = System.Globalization;
using Slf;

namespace ObroNia
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Fills a horn filter target. Every filter overload runs the same steps in this order:
        /// convert a group name if needed, compute the block number, resolve the location, copy the
        /// group name, and copy values only after a location was found.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CFILTERCmd eobj, ref R.CHornFilterCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // Passed to the location lookup so it knows the address came from a group name rather
            // than from explicit endpoint numbering.
            bool groupName = false;

            // Group
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                // We are going to use the Group Name and have to convert it to EP numbering
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                // The conversion takes eobj by ref and runs before any later step reads FILTER_EPT
                // and FILTER_EPN. The block number and tuple lookups below therefore see the
                // numbering derived from the group name, and moving them above this block would
                // make them read the zero values.
                groupName = true;
            }

            // Convert FN
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            // The tuple's three items are passed in order to the location lookup together with the
            // block number derived from the filter number.
            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            // Assigned before the null check, so the target carries the group name even when the
            // method returns false.
            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                // Returning here leaves the value fields below unset. commandNotSupported stays
                // false, so a lookup failure is reported differently from an unsupported command.
                return false;
            }

            // Value fields are copied only after the location resolved, taking frequency from
            // FILTER_FCY and the enable state from FILTER_FE.
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Notch filter variant of the same steps. Besides frequency and enable, it also copies
        /// bandwidth from FILTER_BW.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CFILTERCmd eobj, ref R.CNotchFilterCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            // Group
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                // We are going to use the Group Name and have to convert it to EP numbering
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            // Convert FN
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            // Bandwidth is the only field that sets the notch target apart from the horn filter.
            robj.Bandwidth = MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Pass filter variant. It adds a filter type taken from FILTER_FT to the shared frequency
        /// and enable fields.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CFILTERCmd eobj, ref R.CPassFilterCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            // Group
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                // We are going to use the Group Name and have to convert it to EP numbering
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            // Convert FN
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            // FILTER_FT goes through the 16-bit conversion and is then widened to the uint Type
            // field.
            robj.Type = (uint)MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Parametric EQ variant, which copies frequency, gain and bandwidth in addition to the
        /// enable flag.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CFILTERCmd eobj, ref R.CPeqFilterCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            // Group
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                // We are going to use the Group Name and have to convert it to EP numbering
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            // Convert FN
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
            robj.Bandwidth = MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Shelving variant, which copies type, frequency and gain along with the enable flag.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CFILTERCmd eobj, ref R.CShelvingFilterCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            // Group
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                // We are going to use the Group Name and have to convert it to EP numbering
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            // Convert FN
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            // Type is built exactly as in the pass filter overload, as a 16-bit conversion widened
            // to uint.
            robj.Type = (uint)MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }

        /// <summary>
        /// Clear variant: only the location and the group name are filled, so success depends
        /// entirely on the location resolving.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CFILTERCmd eobj, ref R.CClearFilter robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupName = false;

            // Group
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                // We are going to use the Group Name and have to convert it to EP numbering
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                groupName = true;
            }

            // Convert FN
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, groupName, epData.Item1, epData.Item2, epData.Item3, blockNumber, 0, 0);

            robj.GroupName = eobj.FILTER.FILTER_GN;

            if (robj.LocationID == null)
            {
                return false;
            }

            // There are no params in this command

            return true;
        }
        /// <summary>
        /// Copies only the enable state and message. No location is resolved, so this overload
        /// always returns true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CGATECmd eobj, ref R.CGatePresenceCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // Enable becomes 1 only when TOV exceeds 1. For example, TOV 0 or 1 gives 0 and TOV 2
            // gives 1.
            robj.Enable = eobj.GATE.GATE_TOV > 1 ? (byte)1 : (byte)0;
            // Time not supported in RmrProtocol 
            robj.Message = eobj.GATE.GATE_MSG;

            return true;
        }
        /// <summary>
        /// Builds one presence entry for each value in the report's presence string, addressing
        /// each entry by block name, list key and position.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CGATEREPORTCmd eobj, ref R.CGatePresenceCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            String BlockName = eobj.GATEREPORT.GATEREPORT_BXN;
            // GetPresenceList turns the packed value string into lists of bytes keyed by a ushort.
            // The sample in the next comment shows the shape of the input.
            Dictionary<ushort, List<byte>> gate_presence = GetPresenceList(eobj.GATEREPORT.GATEREPORT_PV, true);
            // eg. -- 5012516020000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000100000000000000000000000000000000000000000000000000000000000000100000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000001000000

            List<R.CGatePresence> gatePresenceList = new List<R.CGatePresence>();
            // Unresolved positions are skipped, so the output array can be shorter than the total
            // number of presence values.
            foreach (var gate_presence_item in gate_presence)
            {
                for (ushort index = 0; index < gate_presence_item.Value.Count; index++)
                {
                    R.CGatePresence gate_item = new R.CGatePresence();
                    // Positions are passed 1-based: list index 0 becomes number 1, index 1 becomes
                    // number 2, and so on.
                    gate_item.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, BlockName,
                        gate_presence_item.Key, (ushort)(index + 1), 0, 0, 0);
                    if (gate_item.LocationID != null)
                    {
                        // The entry ID is taken from the first IDNode of the resolved location.
                        gate_item.ID = gate_item.LocationID.IDNode[0].ObjectID;
                        gate_item.PresenceValue = gate_presence_item.Value[index];

                        gatePresenceList.Add(gate_item);
                    }
                }
            }

            // The array is sized from the list of resolved entries, not from the raw presence
            // data.
            robj.GatePresence = new R.CGatePresence[gatePresenceList.Count];
            for (int index = 0; index < gatePresenceList.Count; index++)
            {
                robj.GatePresence[index] = gatePresenceList[index];
            }

            // Same rule as the plain gate command: TOV of 1 or less disables, anything higher
            // enables.
            robj.Enable = eobj.GATEREPORT.GATEREPORT_TOV <= 1 ? (byte)0 : (byte)1;

            return true;
        }
        /// <summary>
        /// Sets a single property value. The location comes from the fixed endpoint type 10000 with
        /// GGMIC_GGN as the number and GGMIC_BN as the block.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CGGMICCmd eobj, ref R.CSetValue robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(10000, eobj.GGMIC.GGMIC_GGN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epData.Item1, epData.Item2, epData.Item3, eobj.GGMIC.GGMIC_BN, 0, 0);

            if (robj.LocationID == null)
            {
                return false;
            }

            bool knownProperty;
            // PropertyID and PropertyTypeID are assigned before the known-property check, so they
            // remain on robj even when the method returns false.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(10000, eobj.GGMIC.GGMIC_BN, eobj.GGMIC.GGMIC_PN, out knownProperty);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            if (!knownProperty)
            {
                // This is the only place in the file where commandNotSupported becomes true.
                commandNotSupported = true;
                return false;
            }
            // Any exception thrown while building the value array ends the method with false, and
            // commandNotSupported stays false.
            try
            {
                byte[] valueArray;
                // For some reason, the Enable/Class properties have the values negated, and also need converting
                // to Signed Ints
                if (robj.PropertyID == 124)
                {
                    uint val;
                    // Numeric input is remapped; text that does not parse as uint goes through
                    // GetModelIdFromName instead.
                    if (uint.TryParse(eobj.GGMIC.GGMIC_PV, out val))
                    {
                        // The cast is unchecked: PV "0" becomes 4294967294 and any other uint
                        // becomes 4294967295, and that decimal text is then converted by the
                        // property type.
                        uint newVal = (uint)(val == 0 ? -2 : -1);
                        valueArray = E2RCommon.GetValueArrayFromString(newVal.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                else if (robj.PropertyID == 125)
                {
                    uint val;
                    if (uint.TryParse(eobj.GGMIC.GGMIC_PV, out val))
                    {
                        // Only 96 is remapped, to 255; every other parsed value passes through
                        // unchanged, for example 40 stays 40.
                        var newVal = val == 96 ? 255 : val;
                        valueArray = E2RCommon.GetValueArrayFromString(newVal.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                else
                {
                    byte val;
                    // Only 0 to 255 parse here. Text such as "300" or "-1" falls through to the
                    // model-name lookup.
                    if (byte.TryParse(eobj.GGMIC.GGMIC_PV, out val))
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(val.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                // The length field is set from the array actually produced, so the two always
                // agree.
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            catch
            {
                // The value may not be in the list yet
                return false;
            }
            return true;
        }
        /// <summary>
        /// Copies only the message; no location is resolved.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CGPCmd eobj, ref R.CDanteGlobalPortCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.GP.GP_MSG;

            return true;
        }
        /// <summary>
        /// Marks the run command as a macro and copies the message, but leaves CommandName unset,
        /// unlike the MTCF overload.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CGPIOATUCmd eobj, ref R.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.CommandType = (byte)R.CRunCommand.CommandTypeEnum.Macro;
            robj.Message = eobj.GPIOATU.GPIOATU_MSG;

            return true;
        }
        /// <summary>
        /// Copies only the message.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CHEARTBEATCmd eobj, ref R.CHeartBeat robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Message = eobj.HEARTBEAT.HEARTBEAT_MSG;

            return true;
        }
        /// <summary>
        /// Builds a one-meter command. The meter array is allocated before the lookup, so even when
        /// the method returns false, robj holds one meter whose location is null.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CLEVELCmd eobj, ref R.CMeterCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 1;
            robj.Enable = (byte)(eobj.LEVEL.LEVEL_TOV <= 1 ? 0 : 1);
            robj.Message = eobj.LEVEL.LEVEL_MSG;
            robj.Meter = new R.CMeter[robj.Count];
            robj.Meter[0] = new R.CMeter();

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.LEVEL.LEVEL_EPT, eobj.LEVEL.LEVEL_EPN);
            // Block number and the two trailing arguments are all zero, so the endpoint alone
            // selects the location.
            robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epData.Item1, epData.Item2, epData.Item3, 0, 0, 0);
            if (robj.Meter[0].LocationID == null)
            {
                return false;
            }

            robj.Meter[0].MeterType = MyConvert.ToByte(eobj.LEVEL.LEVEL_MT);
            // The level is copied only after a successful lookup, taking MeterType from LEVEL_MT
            // and the level from LEVEL_PV.
            robj.Meter[0].Level = MyConvert.ToDecimal(eobj.LEVEL.LEVEL_PV);
            return true;
        }
        /// <summary>
        /// Works like the gate report overload: each presence value becomes an entry addressed by
        /// block name, list key and 1-based position.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CLEVELPRESENTCmd eobj, ref R.CAudioPresenceCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            String BlockName = eobj.LEVELPRESENT.LEVELPRESENT_BXN;
            Dictionary<ushort, List<byte>> audio_levels = GetPresenceList(eobj.LEVELPRESENT.LEVELPRESENT_PV, true);

            List<R.CAudioPresence> audioPresenceList = new List<R.CAudioPresence>();
            foreach (var gate_presence_item in audio_levels)
            {
                for (ushort index = 0; index < gate_presence_item.Value.Count; index++)
                {
                    R.CAudioPresence gate_item = new R.CAudioPresence();
                    gate_item.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, BlockName,
                        gate_presence_item.Key, (ushort)(index + 1), 0, 0, 0);
                    if (gate_item.LocationID != null)
                    {
                        // Unlike the gate report, the ID here comes from the last IDNode of the
                        // location rather than the first.
                        gate_item.ID = gate_item.LocationID.IDNode[gate_item.LocationID.IDNode.Length - 1].ObjectID;
                        gate_item.PresenceValue = gate_presence_item.Value[index];

                        audioPresenceList.Add(gate_item);
                    }
                }
            }

            // Only entries whose location resolved end up in the array.
            robj.AudioPresence = audioPresenceList.ToArray();

            // TOV of 1 or less disables, anything higher enables.
            robj.Enable = eobj.LEVELPRESENT.LEVELPRESENT_TOV <= 1 ? (byte)0 : (byte)1;

            return true;
        }
        /// <summary>
        /// Reads a table of meters from a space-separated string in which each element takes four
        /// tokens: endpoint type, endpoint number, meter type and a hex level.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CLEVELTABLECmd eobj, ref R.CMeterCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            // Values look like this:
            // -- 54 10004 -3  69 103 -34  86 107 -25  70 103 -25  71 104 -26  55 91 -26  34 87 -26  55 66 -26  54 87 -25  53 13 -34  81 39 -36  82 104 -26  48 104 -22  69 103 -22  53 88 -22  101 53 -22  54 13 -34  102 39 -20  53 103 -19  49 104 -19  35 104 -32  100 104 -19  36 100 -32
            string[] values = eobj.LEVELTABLE.LEVELTABLE_PV.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            // Empty entries are removed by the split, so runs of spaces such as those in the
            // sample do not shift the token positions.
            robj.Enable = (byte)(eobj.LEVELTABLE.LEVELTABLE_TOV <= 1 ? 0 : 1);
            robj.Message = eobj.LEVELTABLE.LEVELTABLE_MSG;
            robj.ReportNumber = MyConvert.ToByte(eobj.LEVELTABLE.LEVELTABLE_TN);
            // The loop runs this many times no matter how many tokens were supplied, so PV must
            // hold at least four tokens per element.
            ushort numElements = MyConvert.ToUInt16(eobj.LEVELTABLE.LEVELTABLE_NE);

            E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Got meters for: " + eobj.LEVELTABLE.LEVELTABLE_PV, LogLevel.Trace);

            int valueIndex = 0;
            List<R.CMeter> meterList = new List<R.CMeter>();
            for (int i = 0; i < numElements; i++)
            {
                // valueIndex advances by two here and by two more in either branch below, keeping
                // every element at four tokens.
                decimal epType = MyConvert.ToDecimal(values[valueIndex++]);
                decimal epNumber = MyConvert.ToDecimal(values[valueIndex++]);

                Tuple<byte, ushort, ushort> epData =
                            EPPT2RoomRCommon.GetEPDataFromSystemNumbering(epType, epNumber);
                R.CMeter newMeter = new R.CMeter();

                newMeter.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epData.Item1, epData.Item2, epData.Item3, 0, 0, 0);
                if (newMeter.LocationID != null)
                {
                    newMeter.ID = newMeter.LocationID.IDNode[0].ObjectID;
                    newMeter.MeterType = MyConvert.ToByte(values[valueIndex++]);
                    string hexVal = values[valueIndex++];
                    // The level is parsed as a hex signed byte, so "7F" gives 127 and "80" gives
                    // -128.
                    newMeter.Level = sbyte.Parse(hexVal, S.NumberStyles.HexNumber);

                    meterList.Add(newMeter);
                }
                else
                {
                    // Strange but it happens
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CLEVELTABLECmd",
                        String.Format(
                            "Could not find destination object for {0}", epData.ToString()), LogLevel.DevError);
                    // Skips the meter type and level tokens of the unresolved element so that the
                    // next element starts at the correct token.
                    valueIndex += 2;
                }
            }

            // valueIndex is reused here as the write position into the output array.
            valueIndex = 0;
            // Count reflects only resolved meters, so it can be smaller than numElements.
            robj.Count = (ushort)meterList.Count;
            robj.Meter = new R.CMeter[robj.Count];

            foreach (R.CMeter meter in meterList)
            {
                robj.Meter[valueIndex++] = meter;
            }

            if (robj.Count == 1 && robj.Meter[0] == null)
            {
                // Special case - it may have been filtered out but should not be null
                robj.Meter[0] = new R.CMeter();
            }


            return true;
        }
        /// <summary>
        /// Copies the percentage from LOADSTAT_PV and the message.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CLOADSTATCmd eobj, ref R.CFirmwareUpgradeStatus robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.PercentComplete = MyConvert.ToByte(eobj.LOADSTAT.LOADSTAT_PV);
            robj.Message = eobj.LOADSTAT.LOADSTAT_MSG;

            return true;
        }
        /// <summary>
        /// Creates a UI-type run command whose name comes from MCCF_PV.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CMCCFCmd eobj, ref R.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.CommandName = eobj.MCCF.MCCF_PV;
            robj.CommandType = (byte)R.CRunCommand.CommandTypeEnum.UI;
            robj.Message = eobj.MCCF.MCCF_MSG;

            return true;
        }
        /// <summary>
        /// Same shape as the level overload but copies no level, only the meter type after a
        /// successful lookup.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CMETERCmd eobj, ref R.CMeterCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 1;
            robj.Enable = (byte)(eobj.METER.METER_TOV <= 1 ? 0 : 1);
            robj.Message = eobj.METER.METER_MSG;
            robj.Meter = new R.CMeter[robj.Count];
            robj.Meter[0] = new R.CMeter();

            Tuple<byte, ushort, ushort> epData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.METER.METER_EPT, eobj.METER.METER_EPN);
            robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epData.Item1, epData.Item2, epData.Item3, 0, 0, 0);
            if (robj.Meter[0].LocationID == null)
            {
                return false;
            }

            robj.Meter[0].MeterType = MyConvert.ToByte(eobj.METER.METER_MT);

            return true;
        }
        /// <summary>
        /// Copies only the enable state and the message; TOV must exceed 1 to enable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CMETERPRESENTCmd eobj, ref R.CAudioPresenceCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = eobj.METERPRESENT.METERPRESENT_TOV > 1 ? (byte)1 : (byte)0;
            // Time not supported
            robj.Message = eobj.METERPRESENT.METERPRESENT_MSG;
            return true;
        }
        /// <summary>
        /// Count is zero and the Meter array is never allocated here.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CMETERTABLECmd eobj, ref R.CMeterCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 0;
            robj.Enable = (byte)(eobj.METERTABLE.METERTABLE_TOV > 1 ? 1 : 0);
            // Time not supported
            robj.Message = eobj.METERTABLE.METERTABLE_MSG;
            return true;
        }
        /// <summary>
        /// Creates a macro run command whose name comes from MTCF_PV.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CMTCFCmd eobj, ref R.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.CommandName = eobj.MTCF.MTCF_PV;
            robj.CommandType = (byte)R.CRunCommand.CommandTypeEnum.Macro;
            robj.Message = eobj.MTCF.MTCF_MSG;

            return true;
        }
        /// <summary>
        /// Builds a matrix command that either sets a reference crosspoint (output channel type 16)
        /// or sets a regular crosspoint with mute and attenuation.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(E.CMTXCmd eobj, ref R.CMatrixCmd robj, R.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            decimal groupId;
            // groupId is shared by both group conversions. The input block copies it into MTX_EPNI
            // before the output conversion overwrites it, so the order of the two blocks matters.
            groupId = 0;
            // Filled by the group conversions below. Group names are copied to robj only when
            // these flags are true, and the virtual flags with their location IDs choose where
            // channel IDs come from.
            bool IGroupName = false;
            bool OGroupName = false;
            bool IisVirtual = false;
            bool OisVirtual = false;
            R.CLocationID inputVcLocID = null;
            R.CLocationID outputVcLocID = null;

            // When a group name is given, it replaces the input endpoint type and number;
            // otherwise the numbering in eobj is used as received.
            if (eobj.MTX.MTX_IG != string.Empty)
            {
                eobj.MTX.MTX_EPTI = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.MTX.MTX_IG,
                    ref groupId, out IGroupName, ref IisVirtual, ref inputVcLocID, 0);
                eobj.MTX.MTX_EPNI = groupId;
            }

            if (eobj.MTX.MTX_OG != string.Empty)
            {
                // The output conversion works like the input one and rewrites MTX_EPTO and
                // MTX_EPNO.
                eobj.MTX.MTX_EPTO = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.MTX.MTX_OG,
                    ref groupId, out OGroupName, ref OisVirtual, ref outputVcLocID, 0);
                eobj.MTX.MTX_EPNO = groupId;
            }

            // Both tuples are read only after the group conversions, so they reflect any rewritten
            // numbering.
            Tuple<byte, ushort, ushort> iepData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTI, eobj.MTX.MTX_EPNI);
            Tuple<byte, ushort, ushort> oepData =
                        EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTO, eobj.MTX.MTX_EPNO);

            // An output tuple whose second item is 16 selects the reference-crosspoint form; every
            // other output takes the regular crosspoint branch.
            if (oepData.Item2 == 16)
            {
                robj.MatrixCmdType = (byte)R.CMatrixCmd.CommandTypeEnum.SetCrosspointRef;
                robj.OutputRefCpt.OutputRefCrosspointType = (ushort)R.CChannelFeature.CrosspointTypeEnum.Route;
                // A virtual output uses the location ID returned by the group conversion instead
                // of a fresh lookup.
                if (!OisVirtual)
                {
                    robj.OutputRefCpt.OutputRefPropsLocID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, oepData.Item1, oepData.Item2, oepData.Item3, 0, 0, 0);
                }
                else
                {
                    robj.OutputRefCpt.OutputRefPropsLocID = outputVcLocID;
                }

                // The routable type is stored as a short and widened back to uint for the channel
                // lookup below.
                robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(iepData.Item2), false);

                // For a virtual input, the channel's ModelID is used when Kernel holds the object;
                // otherwise the ID falls back to the logical channel lookup from the tuple.
                if (IisVirtual)
                {
                    var obj = Kernel.GetLocalObject(inputVcLocID);
                    if (obj != null)
                    {
                        robj.OutputRefCpt.InputChannelID = ((R.IRChannel)obj).ModelID;
                    }
                    else
                    {
                        robj.OutputRefCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(iepData.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(iepData.Item3), Kernel, vtable);
                    }
                }
                else
                {
                    robj.OutputRefCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(iepData.Item1,
                        (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(iepData.Item3), Kernel, vtable);
                }

                // Route is the boolean form of the byte in MTX_CPE.
                robj.OutputRefCpt.Route = MyConvert.ToBoolean(MyConvert.ToByte(eobj.MTX.MTX_CPE));
            }
            else
            {
                // The input side is filled only when both the channel type and the number are
                // non-zero; otherwise the input fields keep whatever values robj already has.
                if (iepData.Item2 != 0 && iepData.Item3 != 0)
                {
                    robj.Crosspoint.InputRoutableType = E2RCommon
                        .ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(iepData.Item2), false);

                    if (IisVirtual)
                    {
                        var obj = Kernel.GetLocalObject(inputVcLocID);
                        if (obj != null)
                        {
                            robj.Crosspoint.InputChannelID = ((R.IRChannel)obj).ModelID;
                        }
                        else
                        {
                            robj.Crosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(iepData.Item1,
                                robj.Crosspoint.InputRoutableType, MyConvert.ToUInt32(iepData.Item3), Kernel, vtable);
                        }
                    }
                    else
                    {
                        robj.Crosspoint.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(iepData.Item1,
                            robj.Crosspoint.InputRoutableType, MyConvert.ToUInt32(iepData.Item3), Kernel, vtable);
                    }
                }

                // The output side follows the same rule as the input side, but passes true to the
                // routable type conversion.
                if (oepData.Item2 != 0 && oepData.Item3 != 0)
                {
                    robj.Crosspoint.OutputRoutableType = E2RCommon
                        .ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(oepData.Item2), true);
                    if (OisVirtual)
                    {
                        var obj = Kernel.GetLocalObject(outputVcLocID);
                        if (obj != null)
                        {
                            robj.Crosspoint.OutputChannelID = ((R.IRChannel)obj).ModelID;
                        }
                        else
                        {
                            robj.Crosspoint.OutputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(oepData.Item1,
                                robj.Crosspoint.OutputRoutableType, MyConvert.ToUInt32(oepData.Item3), Kernel, vtable);
                        }
                    }
                    else
                    {
                        robj.Crosspoint.OutputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(oepData.Item1,
                            robj.Crosspoint.OutputRoutableType, MyConvert.ToUInt32(oepData.Item3), Kernel, vtable);
                    }
                }
                // A "." in MTX_CPE means no mute value was given, and UseMute is set to false.
                bool use = eobj.MTX.MTX_CPE != ".";
                robj.UseMute = use;
                // Mute is the inverse of the crosspoint enable: CPE "0" gives Mute 1, and CPE "1"
                // gives Mute 0.
                robj.Crosspoint.Mute = MyConvert.ToByte(eobj.MTX.MTX_CPE) == 0 ? (byte)1 : (byte)0;

                robj.Crosspoint.CrosspointType = GetCrosspointType(MyConvert.ToUInt16(eobj.MTX.MTX_CPAT));
                // A "." in MTX_CPAV disables attenuation. Otherwise only the value is written, and
                // UseAttenuation keeps whatever value robj already had.
                if (eobj.MTX.MTX_CPAV == ".")
                {
                    robj.UseAttenuation = false;
                }
                else
                {
                    robj.Crosspoint.Attenuation = MyConvert.ToDecimal(eobj.MTX.MTX_CPAV);
                }
            }

            robj.Message = eobj.MTX.MTX_MSG;
            // Group names are copied only when the conversion reported that one was used, not
            // merely because a name was present.
            if (IGroupName)
            {
                robj.InputGroupName = eobj.MTX.MTX_IG;
            }
            if (OGroupName)
            {
                robj.OutputGroupName = eobj.MTX.MTX_OG;
            }

            return true;
        }
    }
}

/*
 * Translates file-transfer, filter, gate, mic, meter, level and command messages into the matching
 * RmrProtocol_V10 command objects, one CopyEPACmdToRoomRCmd overload per source/target pair. Each
 * overload fills the target passed by ref, clears commandNotSupported first, and returns false
 * when the object cannot be placed. Placement comes from the same path in every addressed
 * overload. An endpoint type/number pair goes through
 * EPPT2RoomRCommon.GetEPDataFromSystemNumbering, then E2RCommon.GetRoomrLocationIdFromEPA with the
 * shared vtable and Kernel. A null location is the usual failure. The presence and level-table
 * overloads share the _PresenceLoggingTime and _MeterLoggingTime fields to space out their log
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DaldaVan;
using Slf;

namespace RenroNor
{
    public partial class CommandConverter
    {
        #region Copy ep.CCmd to rm.CCmd content

        /// <summary>
        /// Log request: the source message goes to Message and the PV text becomes the log Name;
        /// there is no lookup, so this always succeeds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILETXCmd eobj, ref RmrProtocol_V10.CGetLog robj,
             out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FILETX.FILETX_MSG;
            robj.Name = eobj.FILETX.FILETX_PV;
            return true;
        }
        /// <summary>
        /// System file request: BXN becomes the target Name and PV the binary file name; the same
        /// field mapping as the transfer overload below.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILETXCmd eobj, ref RmrProtocol_V10.CGetSystemFileCmd robj,
             out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.FILETX.FILETX_BXN;
            robj.BinaryFilename = eobj.FILETX.FILETX_PV;
            robj.Message = eobj.FILETX.FILETX_MSG;
            return true;
        }
        /// <summary>
        /// File transfer: BXN goes to Name and PV to BinaryFilename. The mapping is identical to
        /// the system-file overload, so a change to one usually applies to both.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILETXCmd eobj, ref RmrProtocol_V10.CTransferFile robj,
             out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.FILETX.FILETX_BXN;
            robj.BinaryFilename = eobj.FILETX.FILETX_PV;
            robj.Message = eobj.FILETX.FILETX_MSG;
            return true;
        }

        /// <summary>
        /// Crossover filter: resolves the filter block's location, then copies type, frequency,
        /// slope, subtype and enable. The group-name fallback, block lookup and null check are
        /// repeated in every filter overload below.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CCrossoverFilterCmd robj,
            RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool volatileObject = false;
            // An endpoint type and number of 0/0 means the filter is addressed by group name only.
            // The group name is turned into system numbering, and the resulting location is
            // flagged volatile for the lookup.
            if ((eobj.FILTER.FILTER_EPT == 0) && (eobj.FILTER.FILTER_EPN == 0))
            {
                // eobj is passed by ref, and EPT/EPN are read only after this call, so the
                // numbering used below is whatever this conversion leaves in the filter.
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                volatileObject = true;
            }
            // The block number is derived from the endpoint type and filter number. It is passed
            // as the last lookup argument, so the location points at the filter block rather than
            // at the endpoint.
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, volatileObject, epData.Item1,
                epData.Item2, epData.Item3, blockNumber);
            // GroupName is assigned before the null check, so the target carries the group name
            // even when the method returns false.
            robj.GroupName = eobj.FILTER.FILTER_GN;
            // No matching location in the vtable: the conversion fails and none of the filter
            // parameters are copied.
            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Type = MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Slope = MyConvert.ToDecimal(eobj.FILTER.FILTER_SLOPE);
            robj.FilterSubType = MyConvert.ToUInt16(eobj.FILTER.FILTER_SFT);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);  
            return true;
        }

        /// <summary>
        /// Horn filter: same location resolution as the crossover overload; only frequency and
        /// enable are copied.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CHornFilterCmd robj,
           RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool volatileObject = false;
            if ((eobj.FILTER.FILTER_EPT == 0) && (eobj.FILTER.FILTER_EPN == 0))
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                volatileObject = true;
            }
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, volatileObject, epData.Item1,
                epData.Item2, epData.Item3, blockNumber);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);
            return true;
        }

        /// <summary>
        /// Notch filter: same location resolution; copies frequency, bandwidth and enable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CNotchFilterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool volatileObject = false;
            if ((eobj.FILTER.FILTER_EPT == 0) && (eobj.FILTER.FILTER_EPN == 0))
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                volatileObject = true;
            }
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, volatileObject, epData.Item1,
                epData.Item2, epData.Item3, blockNumber);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Bandwidth = MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);  
            return true;
        }

        /// <summary>
        /// Pass filter: same location resolution; copies filter type, frequency and enable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CPassFilterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool volatileObject = false;
            if ((eobj.FILTER.FILTER_EPT == 0) && (eobj.FILTER.FILTER_EPN == 0))
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                volatileObject = true;
            }
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, volatileObject, epData.Item1,
                epData.Item2, epData.Item3, blockNumber);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }

            robj.Type = MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);  
            return true;
        }
        
        /// <summary>
        /// Parametric EQ filter: same location resolution; copies frequency, gain, bandwidth and
        /// enable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CPeqFilterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool volatileObject = false;
            if ((eobj.FILTER.FILTER_EPT == 0) && (eobj.FILTER.FILTER_EPN == 0))
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                volatileObject = true;
            }
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, volatileObject, epData.Item1,
                epData.Item2, epData.Item3, blockNumber);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
            robj.Bandwidth =  MyConvert.ToDecimal(eobj.FILTER.FILTER_BW);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);  
            return true;
        }

        /// <summary>
        /// Shelving filter: same location resolution; copies type, frequency, gain and enable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CShelvingFilterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool volatileObject = false;
            if ((eobj.FILTER.FILTER_EPT == 0) && (eobj.FILTER.FILTER_EPN == 0))
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                volatileObject = true;
            }
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, volatileObject, epData.Item1,
                epData.Item2, epData.Item3, blockNumber);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }
            // The type is converted as a 16-bit value and then widened to uint to fit this
            // target's Type field.
            robj.Type = (uint)MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.FilterGain = MyConvert.ToDecimal(eobj.FILTER.FILTER_GAIN);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE); 
            return true;
        }

        /// <summary>
        /// Clear filter: only resolves the location and group name. Success depends solely on the
        /// location being found.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CFILTERCmd eobj, ref RmrProtocol_V10.CClearFilter robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool volatileObject = false;
            if ((eobj.FILTER.FILTER_EPT == 0) && (eobj.FILTER.FILTER_EPN == 0))
            {
                E2RCommon.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
                volatileObject = true;
            }
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> epData =
                EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, volatileObject, epData.Item1,
                epData.Item2, epData.Item3, blockNumber);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            if (robj.LocationID == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gate message: Enable is 1 only when TOV is above 1. For example, TOV 0 or 1 gives 0, and
        /// TOV 2 gives 1.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CGATECmd eobj, ref RmrProtocol_V10.CGatePresenceCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = (byte)((eobj.GATE.GATE_TOV > 1) ? 1 : 0);
            robj.Message = eobj.GATE.GATE_MSG;
            return true;
        }

        /// <summary>
        /// Gate presence report: builds one CGatePresence per resolvable entry of the PV presence
        /// list. All entries are placed under the BXN value used as the first lookup key.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CGATEREPORTCmd eobj, ref RmrProtocol_V10.CGatePresenceCmd robj, RmrProtocol_V10.CVTable vtable,
         out bool commandNotSupported)
        {
            commandNotSupported = false;

            var groupEpt = eobj.GATEREPORT.GATEREPORT_BXN;
            // Each dictionary key from GetPresenceList is used as the second lookup key. Its list
            // holds one presence value per item, and an item's one-based position in that list is
            // the third key.
            var parameters = GetPresenceList(eobj.GATEREPORT.GATEREPORT_PV, true);


            var presenceList = new List<RmrProtocol_V10.CGatePresence>();
            foreach (var dictE in parameters)
            {
                for (ushort i = 0; i < dictE.Value.Count; i++)
                {
                    // Block number 0 is passed, so the lookup targets the item itself, not a
                    // processing block.
                    var gp = new RmrProtocol_V10.CGatePresence
                    {
                        LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, groupEpt, dictE.Key,
                            (ushort)(i + 1), 0)
                    };

                    // Items whose location cannot be found are dropped silently. The resulting
                    // array can therefore be shorter than the parsed list, or empty.
                    if (gp.LocationID != null)
                    {
                        // The ID is taken from the first node of the location path.
                        gp.ID = gp.LocationID.IDNode[0].ObjectID;
                        gp.PresenceValue = dictE.Value[i];
                        presenceList.Add(gp);
                    }
                }
            }
            //shallow copy the list
            robj.GatePresence = new RmrProtocol_V10.CGatePresence[presenceList.Count];
            for (int i = 0; i < presenceList.Count; i++)
            {
                robj.GatePresence[i] = presenceList[i];
            }

            // Same enable rule as the gate overload: only a TOV above 1 enables reporting.
            robj.Enable = (byte)((eobj.GATEREPORT.GATEREPORT_TOV > 1) ? 1 : 0);
            return true;
        }

        /// <summary>
        /// Mic property set: GGN is resolved with a fixed endpoint type of 10000 and the block
        /// number BN. BN and property number PN then give the property ID whose typed value is
        /// encoded into ValueArray.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CGGMICCmd eobj, ref RmrProtocol_V10.CSetValue robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            var pathEpn = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(10000m, eobj.GGMIC.GGMIC_GGN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, pathEpn.Item1, pathEpn.Item2, pathEpn.Item3,
                eobj.GGMIC.GGMIC_BN);

            if (robj.LocationID == null)
            {
                return false;
            }

            bool validProperty;
            // The property ID depends on the fixed type, the block and the property number.
            // validProperty reports whether that combination has a mapping.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(10000m, eobj.GGMIC.GGMIC_BN, eobj.GGMIC.GGMIC_PN,
                out validProperty);

            // PropertyTypeID is derived before the validity check, so it is set on the target even
            // for an unsupported property.
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            // This is the only path in this file that sets commandNotSupported. It separates an
            // unmapped property from a failed location lookup, which returns false with the flag
            // still cleared.
            if (!validProperty)
            {
                commandNotSupported = true;
                return false;
            }

            // Any exception while parsing, resolving a model name or encoding the value turns into
            // a false return, leaving ValueArray unset.
            try
            {
                byte[] valueArray;
                if (robj.PropertyID == 124u) //Convert Digital input model
                {
                    uint number;
                    if (uint.TryParse(eobj.GGMIC.GGMIC_PV, out number))
                    {
                        // A numeric value for property 124 collapses to two codes: 0 becomes
                        // uint.MaxValue - 1 (4294967294), and any other number, such as 3, becomes
                        // uint.MaxValue (4294967295).
                        uint formattedFidelityNumber = number == 0 ? uint.MaxValue - 1 : uint.MaxValue;
                        valueArray = E2RCommon.GetValueArrayFromString(formattedFidelityNumber.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        // Text that does not parse as an unsigned number is treated as a model
                        // name and replaced by its model ID before encoding.
                        valueArray = E2RCommon.GetValueArrayFromString(
                            GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                else if (robj.PropertyID == 125u) // Convert Att Mute Model 
                {
                    uint number;

                    if (uint.TryParse(eobj.GGMIC.GGMIC_PV, out number))
                    {
                        // For property 125 the numeric value passes through unchanged, except 96
                        // becomes 255. For example, 40 stays 40.
                        uint formattedFidelityNumber = number == 96
                            ? 255u
                            : number; //Special Case. If 96 => 255 else ..
                        valueArray = E2RCommon.GetValueArrayFromString(formattedFidelityNumber.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(
                            GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                else
                {
                    decimal number;
                    // All other properties accept any decimal. The parse and the later ToString
                    // both use the current culture, so the text round-trips in the same format
                    // before typed encoding.
                    if (decimal.TryParse(eobj.GGMIC.GGMIC_PV, out number))
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(number.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        valueArray = E2RCommon.GetValueArrayFromString(
                            GetModelIdFromName(eobj.GGMIC.GGMIC_PV),
                            robj.PropertyTypeID);
                    }
                }

                // The length is stored alongside the bytes so the two always describe the same
                // buffer.
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Dante global port: only the message is carried across.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CGPCmd eobj, ref RmrProtocol_V10.CDanteGlobalPortCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.GP.GP_MSG;
            return true;
        }

        /// <summary>
        /// GPIO command: a fixed CommandType of 1 and the message; no command name is set.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CGPIOATUCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandType = 1;
            robj.Message = eobj.GPIOATU.GPIOATU_MSG;
            return true;
        }

        /// <summary>
        /// Heartbeat: only the message is carried across.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CHEARTBEATCmd eobj, ref RmrProtocol_V10.CHeartBeat robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.HEARTBEAT.HEARTBEAT_MSG;
            return true;
        }

        /// <summary>
        /// Single level reading: builds a one-element meter array whose entry is located by the
        /// endpoint's type and number with block 0. MT and PV give the meter type and level.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CLEVELCmd eobj, ref RmrProtocol_V10.CMeterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 1;
            robj.Enable = (byte)((eobj.LEVEL.LEVEL_TOV > 1) ? 1 : 0);
            robj.Message = eobj.LEVEL.LEVEL_MSG;
            // The array and its single entry are created before the lookup, so a failed lookup
            // still leaves one meter with a null location in the target.
            robj.Meter = new RmrProtocol_V10.CMeter[(int)robj.Count];
            robj.Meter[0] = new RmrProtocol_V10.CMeter();

            Tuple<byte, ushort, ushort> epaInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.LEVEL.LEVEL_EPT, eobj.LEVEL.LEVEL_EPN);
            robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epaInfo.Item1, epaInfo.Item2, epaInfo.Item3,
                0);
            if (robj.Meter[0].LocationID == null)
            {
                return false;
            }
            robj.Meter[0].MeterType = MyConvert.ToByte(eobj.LEVEL.LEVEL_MT);
            robj.Meter[0].Level = MyConvert.ToDecimal(eobj.LEVEL.LEVEL_PV);
            return true;
        }

        /// <summary>
        /// Audio presence report: works like the gate presence report, keyed by the BXN value, but
        /// it also logs the raw presence text at most about every five seconds.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CLEVELPRESENTCmd eobj, ref RmrProtocol_V10.CAudioPresenceCmd robj, RmrProtocol_V10.CVTable vtable,
        out bool commandNotSupported)
        {
            commandNotSupported = false;
            var rackEpn = eobj.LEVELPRESENT.LEVELPRESENT_BXN;
            var parameters = GetPresenceList(eobj.LEVELPRESENT.LEVELPRESENT_PV, true);

            var presenceList = new List<RmrProtocol_V10.CAudioPresence>();
            // DateTime ticks are 100 ns, so 50,000,000 ticks is 5 s. The shared
            // _PresenceLoggingTime field throttles this Info-level call across all calls of this
            // method.
            if (DateTime.Now.Ticks - _PresenceLoggingTime > 50000000)
            {
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    "Got presence for: " + eobj.LEVELPRESENT.LEVELPRESENT_PV, LogLevel.Info);
                _PresenceLoggingTime = DateTime.Now.Ticks;
            }

            foreach (var dictE in parameters)
            {
                for (ushort i = 0; i < dictE.Value.Count; i++)
                {
                    var ap = new RmrProtocol_V10.CAudioPresence
                    {
                        LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, rackEpn, dictE.Key,
                            (ushort)(i + 1), 0)
                    };

                    if (ap.LocationID != null)
                    {
                        // Unlike the gate report, the ID comes from the last node of the location
                        // path. For a three-node path, that is IDNode[2].
                        ap.ID = ap.LocationID.IDNode[ap.LocationID.IDNode.Length - 1].ObjectID;
                        ap.PresenceValue = dictE.Value[i];
                        presenceList.Add(ap);
                    }
                }
            }

            // Unresolved items were skipped, so the array holds only located entries, possibly
            // none.
            robj.AudioPresence = presenceList.ToArray();

            robj.Enable = (byte)((eobj.LEVELPRESENT.LEVELPRESENT_TOV > 1) ? 1 : 0);
            return true;
        }

        /// <summary>
        /// Level table report: PV is a space-separated list of NE records, each four tokens
        /// (endpoint type, endpoint number, meter type, hex level). Each located record becomes one
        /// CMeter.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CLEVELTABLECmd eobj, ref RmrProtocol_V10.CMeterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // RemoveEmptyEntries lets repeated spaces separate tokens without producing empty
            // fields that would shift the four-token records.
            var reportData = eobj.LEVELTABLE.LEVELTABLE_PV.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);


            robj.Enable = (byte)((eobj.LEVELTABLE.LEVELTABLE_TOV > 1) ? 1 : 0);
            robj.Message = eobj.LEVELTABLE.LEVELTABLE_MSG;
            robj.ReportNumber = MyConvert.ToByte(eobj.LEVELTABLE.LEVELTABLE_TN);

            ushort meterCount = MyConvert.ToUInt16(eobj.LEVELTABLE.LEVELTABLE_NE);
            // Same five-second throttle as the presence report, but on its own _MeterLoggingTime
            // field, so meter and presence logging do not suppress each other.
            if (DateTime.Now.Ticks - _MeterLoggingTime > 50000000)
            {
                E2RCommon.ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name,
                    "Got meters for: " + eobj.LEVELTABLE.LEVELTABLE_PV, LogLevel.Info);
                _MeterLoggingTime = DateTime.Now.Ticks;
            }
      
            // i is the read cursor into reportData. Each loop pass must advance it by exactly four
            // to stay aligned with the next record.
            int i = 0;
            
            List<RmrProtocol_V10.CMeter> meterList = new List<RmrProtocol_V10.CMeter>();

            for (int j = 0; j < meterCount; j++)
            {
                // The first two tokens of a record are the endpoint type and number. They are read
                // before the lookup because they decide the location.
                decimal epType = MyConvert.ToDecimal(reportData[i++]);
                decimal epNumber = MyConvert.ToDecimal(reportData[i++]);

                Tuple<byte, ushort, ushort> epaInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(epType, epNumber);

                var m = new RmrProtocol_V10.CMeter
                {
                    LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epaInfo.Item1, epaInfo.Item2,
                        epaInfo.Item3, 0)
                };

                if (m.LocationID != null)
                {
                    m.ID = m.LocationID.IDNode[0].ObjectID;
                    m.MeterType = MyConvert.ToByte(reportData[i++]);
                    string levelByte = reportData[i++];
                    // The level is two's-complement hex in one byte. For example, the record "1 5
                    // 2 F6" yields meter type 2 and level -10, while "0A" yields 10.
                    m.Level = sbyte.Parse(levelByte, NumberStyles.HexNumber);
                    meterList.Add(m);
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CLEVELTABLECmd",
                        string.Format("Could not find destination object for {0}", epaInfo.ToString()), LogLevel.Warn);

                    // For an unresolved record, the meter type and level tokens are skipped
                    // unread. This keeps the cursor on the next record's endpoint type.
                    i += 2;
                }
            }

            // The cursor is reused here as the write index into the output array.
            i = 0;

            //create meterArray
            robj.Count = (ushort)meterList.Count;
            robj.Meter = new RmrProtocol_V10.CMeter[robj.Count];
            foreach (var mv in meterList)
            {
                robj.Meter[i++] = mv;
            }

            if (robj.Count == 1 && robj.Meter[0] == null)
            {
                robj.Meter[0] = new RmrProtocol_V10.CMeter();
            }
            
            return true;
        }

        /// <summary>
        /// Firmware upgrade status: PV is converted to a byte as the completion percentage.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CLOADSTATCmd eobj, ref RmrProtocol_V10.CFirmwareUpgradeStatus robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.PercentComplete = MyConvert.ToByte(eobj.LOADSTAT.LOADSTAT_PV);
            robj.Message = eobj.LOADSTAT.LOADSTAT_MSG;
            return true;
        }

        /// <summary>
        /// Named command: the PV text is the command name and CommandType is 0. The other
        /// named-command overload below differs only in using type 1.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CMCCFCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.MCCF.MCCF_PV;
            robj.CommandType = 0;
            robj.Message = eobj.MCCF.MCCF_MSG;
            return true;
        }

        /// <summary>
        /// Meter subscription: sets up one meter located by endpoint type and number with block 0
        /// and copies only its meter type. No level is read.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CMETERCmd eobj, ref RmrProtocol_V10.CMeterCmd robj, RmrProtocol_V10.CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Enable = (byte)((eobj.METER.METER_TOV > 1) ? 1 : 0);
            robj.Message = eobj.METER.METER_MSG;

            robj.Count = 1;
            robj.Meter = new RmrProtocol_V10.CMeter[(int)robj.Count];
            // As in the level overload, the meter entry exists before the lookup, so a false
            // return still leaves an entry with a null location.
            robj.Meter[0] = new RmrProtocol_V10.CMeter();
            Tuple<byte, ushort, ushort> epaInfo = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.METER.METER_EPT, eobj.METER.METER_EPN);

            robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, false, epaInfo.Item1, epaInfo.Item2, epaInfo.Item3, 0);
            if (robj.Meter[0].LocationID == null)
            {
                return false;
            }

            robj.Meter[0].MeterType = MyConvert.ToByte(eobj.METER.METER_MT);

            return true;
        }

        /// <summary>
        /// Meter presence: only the enable rule (TOV above 1) and the message are copied; no
        /// presence entries are built.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CMETERPRESENTCmd eobj, ref RmrProtocol_V10.CAudioPresenceCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = (byte)((eobj.METERPRESENT.METERPRESENT_TOV > 1) ? 1 : 0);
            robj.Message = eobj.METERPRESENT.METERPRESENT_MSG;
            return true;
        }

        /// <summary>
        /// Meter table request: Count is forced to 0 and the Meter array is left as the caller
        /// supplied it. Only enable and message come from the source.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CMETERTABLECmd eobj, ref RmrProtocol_V10.CMeterCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;

            robj.Count = 0;
            robj.Enable = (byte)((eobj.METERTABLE.METERTABLE_TOV > 1) ? 1 : 0);
            robj.Message = eobj.METERTABLE.METERTABLE_MSG;
            return true;
        }

        /// <summary>
        /// Named command with CommandType 1: the PV text is the command name. This pairs with the
        /// type-0 overload above.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(CMTCFCmd eobj,ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.MTCF.MTCF_PV;
            robj.CommandType = 1;
            robj.Message = eobj.MTCF.MTCF_MSG;
            return true;
        }

        #endregion
    }
}

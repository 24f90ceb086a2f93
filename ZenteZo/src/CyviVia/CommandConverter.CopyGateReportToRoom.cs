/*
 * Converts incoming ZenteZo command objects into RmrProtocol_V10 command objects, with one
 * CopyEPACmdToRoomRCmd overload per source and target pair. Each overload fills the target passed
 * by ref, clears commandNotSupported unless the property is unknown, and returns whether the
 * conversion produced something usable. Overloads that address a channel first turn the command's
 * numbering into a tuple with EPPT2RoomRCommon.GetEPDataFromSystemNumbering, then resolve that
 * tuple against vtable and this.Kernel with E2RCommon.GetRoomrLocationIdFromEPA; a null location
 * usually ends the conversion with false. The MTX and RAMP overloads resolve group names first and
 * write the resulting numbers back into the source command. GetModelIdFromName is a helper for the
 * GGMIC overload that looks up a channel name in the Kernel's rooms.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;
using System.Globalization;
using Slf;


namespace CyviVia
{
    internal partial class CommandConverter
    {
        #region CopyEPACmdToRoomRCmd
        /// <summary>
        /// Builds one CGatePresence per byte in the presence list, at location (bxn, key,
        /// position). Entries whose location cannot be resolved are dropped without logging, so the
        /// result may be an empty array. It returns true even when nothing resolved.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CGATEREPORTCmd eobj,
            ref RmrProtocol_V10.CGatePresenceCmd robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            var bxn = eobj.GATEREPORT.GATEREPORT_BXN;
            var gatePresenceList = this.GetPresenceList(eobj.GATEREPORT.GATEREPORT_PV, true);



            var gatePresences = new List<CGatePresence>();

            foreach (KeyValuePair<ushort, List<byte>> t in gatePresenceList)
            {
                for (ushort j = 0; j < t.Value.Count; j++)
                {
                    var gatePresence = new CGatePresence();
                    // Positions are 1-based, so the byte at list index 0 is looked up at position
                    // 1 and index 2 at position 3.
                    gatePresence.LocationID =
                        E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, false, bxn, t.Key, (ushort)(j + 1), 0, 0, 0);
                    if (gatePresence.LocationID != null)
                    {
                        // The gate ID comes from the first IDNode entry. The LEVELPRESENT overload
                        // takes its ID from the last entry instead.
                        gatePresence.ID = gatePresence.LocationID.IDNode[0].ObjectID;
                        gatePresence.PresenceValue = t.Value[j];
                        gatePresences.Add(gatePresence);
                    }

                }
            }
            // The array is sized to the resolved entries only, so its length can be smaller than
            // the total number of bytes received.
            robj.GatePresence = new CGatePresence[gatePresences.Count];
            for (int i = 0; i < gatePresences.Count; i++)
            {
                robj.GatePresence[i] = gatePresences[i];
            }

            // TOV values 0 and 1 turn reporting off, and any higher value turns it on. For
            // example, TOV 2 gives Enable 1.
            robj.Enable = eobj.GATEREPORT.GATEREPORT_TOV <= 1 ? (byte)0 : (byte)1;

            return true;
        }

        /// <summary>
        /// Converts a GGMIC set command into a CSetValue. The group number is resolved with the
        /// fixed type 10000, and BN is passed as an extra part of the location. The value string in
        /// PV is then encoded according to the property. An unresolved location returns false with
        /// commandNotSupported still false. An unknown property sets commandNotSupported and
        /// returns false.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CGGMICCmd eobj,
            ref RmrProtocol_V10.CSetValue robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            var t = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(10000, eobj.GGMIC.GGMIC_GGN);
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, false, t.Item1, t.Item2, t.Item3,
                eobj.GGMIC.GGMIC_BN);
            if (robj.LocationID == null)
                return false;

            bool found;
            // PropertyID and PropertyTypeID are assigned before found is checked, so robj keeps
            // them even when the command is reported as unsupported.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(10000, eobj.GGMIC.GGMIC_BN, eobj.GGMIC.GGMIC_PN, out found);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            if (found == false)
            {
                commandNotSupported = true;
                return false;
            }

            try
            {
                byte[] property;
                // For property 124, any unsigned number in PV is mapped through a cast of a
                // negative int in the unchecked context. PV "0" gives -2, which becomes
                // 4294967294, and any other number gives 4294967295. A non-numeric PV is treated
                // as a channel name.
                if (robj.PropertyID == 124)
                {
                    uint pileShift;
                    if (uint.TryParse(eobj.GGMIC.GGMIC_PV, out pileShift))
                    {
                        uint ps = (uint)(pileShift == 0 ? -2 : -1);        // ps = pilot shift 
                        property = E2RCommon.GetValueArrayFromString(ps.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        property = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                else if (robj.PropertyID == 125)
                {
                    uint pilotIntegrationTime;
                    if (uint.TryParse(eobj.GGMIC.GGMIC_PV, out pilotIntegrationTime))
                    {
                        // For property 125, 96 is stored as 255 and every other number passes
                        // through unchanged. For example, "96" becomes "255" and "40" stays "40".
                        uint pit = (uint)(pilotIntegrationTime == 96 ? 255 : pilotIntegrationTime);     // pit = pilot integartion time
                        property = E2RCommon.GetValueArrayFromString(pit.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        property = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);

                    }
                }
                else
                {
                    byte propertyByte;
                    // byte.TryParse also fails for numbers above 255. A PV such as "300" therefore
                    // goes to the channel-name lookup rather than being stored as a number.
                    if (byte.TryParse(eobj.GGMIC.GGMIC_PV, out propertyByte))
                    {
                        property = E2RCommon.GetValueArrayFromString(propertyByte.ToString(), robj.PropertyTypeID);
                    }
                    else
                    {
                        property = E2RCommon.GetValueArrayFromString(GetModelIdFromName(eobj.GGMIC.GGMIC_PV), robj.PropertyTypeID);
                    }
                }
                robj.ValueArrayLength = (uint)property.Length;
                robj.ValueArray = property;
            }
            catch
            {
                // Any exception raised while encoding the value gives false. LocationID,
                // PropertyID and PropertyTypeID have already been written to robj by this point.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Searches every physical room, then each subroom and each audio configuration, testing
        /// eight microphone collections in the fixed order below. The first exact, case-sensitive
        /// ChannelName match returns its ModelID as a string. When two channels share a name, the
        /// one met first in this order wins.
        /// </summary>
        private string GetModelIdFromName(string name)
        {
            foreach (var pr in this.Kernel.PhysicalRooms)
            {
                foreach (var sr in pr.Subrooms)
                {
                    foreach (var config in sr.AudioConfigurations)
                    {
                        foreach (CMicrophone m in config.Microphones)
                        {
                            if (m.ChannelName == name)
                                return m.ModelID.ToString();
                        }
                        foreach (CStandardMicrophone m in config.StandardMicrophone)
                        {
                            if (m.ChannelName == name)
                                return m.ModelID.ToString();
                        }
                        foreach (CBeamFormingMicrophone m in config.BeamFormingMicrophones)
                        {
                            if (m.ChannelName == name)
                                return m.ModelID.ToString();
                        }
                        foreach (CCTBeamFormingMicrophone m in config.CTBeamformingMicrophones)
                        {
                            if (m.ChannelName == name)
                                return m.ModelID.ToString();
                        }
                        foreach (CCTHBeamFormingMicrophone m in config.CTHBeamformingMicrophones)
                        {
                            if (m.ChannelName == name)
                                return m.ModelID.ToString();
                        }
                        foreach (CCTDBeamFormingMicrophone m in config.CTDBeamformingMicrophones)
                        {
                            if (m.ChannelName == name)
                                return m.ModelID.ToString();
                        }
                        foreach (CDialogMicrophone m in config.DialogMicrophones)
                        {
                            if (m.ChannelName == name)
                                return m.ModelID.ToString();
                        }
                        foreach (var m in config.HuddleMicrophones)
                        {
                            if (m.ChannelName == name)
                                return m.ModelID.ToString();
                        }
                    }
                }
            }
            //but not found, throw and log
            E2RCommon.ThrowNotImplementedException("GetModelIdFromName", string.Format("Could not find channel with name {0}", name), LogLevel.Warn);
            // This line is reached only if the logging call above returns. The empty string is
            // then encoded as the property value by the caller.
            return string.Empty;
        }

        /// <summary>
        /// Copies only the message text. No location lookup is needed, so this overload takes no
        /// vtable.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CGPCmd eobj,
            ref RmrProtocol_V10.CDanteGlobalPortCmd robj,
out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.GP.GP_MSG;
            return true;
        }

        /// <summary>
        /// Sets CommandType 1 without a CommandName. MTCF uses the same type but supplies a name,
        /// and MCCF uses type 0.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CGPIOATUCmd eobj,
            ref RmrProtocol_V10.CRunCommand robj,
            out bool commandNotSupported)

        {
            commandNotSupported = false;
            robj.CommandType = 1;
            robj.Message = eobj.GPIOATU.GPIOATU_MSG;
            return true;
        }

        /// <summary>
        /// A heartbeat carries only its message text.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CHEARTBEATCmd eobj,
            ref RmrProtocol_V10.CHeartBeat robj,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.HEARTBEAT.HEARTBEAT_MSG;
            return true;
        }

        /// <summary>
        /// Builds a single-meter CMeterCmd from the LEVEL endpoint. If the location is unresolved,
        /// it returns false after Enable, Message and the meter array are already set. Unlike the
        /// LEVELTABLE overload, no meter ID is assigned.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CLEVELCmd eobj,
            ref RmrProtocol_V10.CMeterCmd robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 1;
            robj.Enable = eobj.LEVEL.LEVEL_TOV <= 1 ? (byte)0 : (byte)1; //ignore inverse setting for now.
            robj.Message = eobj.LEVEL.LEVEL_MSG;
            robj.Meter = new CMeter[robj.Count];
            robj.Meter[0] = new CMeter();
            var result = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.LEVEL.LEVEL_EPT, eobj.LEVEL.LEVEL_EPN);
            robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, false, result.Item1, result.Item2, result.Item3);
            if (robj.Meter[0].LocationID == null)
                return false;
            robj.Meter[0].MeterType = MyConvert.ToByte(eobj.LEVEL.LEVEL_MT);
            robj.Meter[0].Level = MyConvert.ToDecimal(eobj.LEVEL.LEVEL_PV);
            return true;
        }

        /// <summary>
        /// Works the same way as the GATEREPORT conversion but produces CAudioPresence entries.
        /// Unresolved locations are skipped without logging.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CLEVELPRESENTCmd eobj,
            ref RmrProtocol_V10.CAudioPresenceCmd robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            var bxn = eobj.LEVELPRESENT.LEVELPRESENT_BXN;
            var audioPresenceList = this.GetPresenceList(eobj.LEVELPRESENT.LEVELPRESENT_PV, true);

            var audioPresences = new List<CAudioPresence>();

            foreach (KeyValuePair<ushort, List<byte>> t in audioPresenceList)
            {
                for (ushort j = 0; j < t.Value.Count; j++)
                {
                    var audioPresence = new CAudioPresence();
                    audioPresence.LocationID =
                        E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, false, bxn, t.Key, (ushort)(j + 1), 0, 0, 0);
                    if (audioPresence.LocationID != null)
                    {
                        // The ID is the ObjectID of the last IDNode entry. For a three-entry
                        // IDNode, that is index 2.
                        audioPresence.ID = audioPresence.LocationID.IDNode[audioPresence.LocationID.IDNode.Length - 1].ObjectID;
                        audioPresence.PresenceValue = t.Value[j];
                        audioPresences.Add(audioPresence);
                    }

                }
            }
            robj.AudioPresence = audioPresences.ToArray();

            robj.Enable = eobj.LEVELPRESENT.LEVELPRESENT_TOV <= 1 ? (byte)0 : (byte)1; //ignore inverse setting for now.



            return true;
        }


        /// <summary>
        /// Parses a space-separated table in which each entry is four tokens: endpoint type,
        /// endpoint number, meter type and a hex level. NE gives the number of entries. Only
        /// entries whose location resolves become meters, so Count can be lower than NE.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CLEVELTABLECmd eobj,
            ref RmrProtocol_V10.CMeterCmd robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            // RemoveEmptyEntries keeps repeated spaces from producing empty tokens, which would
            // shift every later field.
            var levelTable = eobj.LEVELTABLE.LEVELTABLE_PV.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            robj.Enable = eobj.LEVELTABLE.LEVELTABLE_TOV <= 1 ? (byte)0 : (byte)1; //ignore inverse setting for now.
            robj.Message = eobj.LEVELTABLE.LEVELTABLE_MSG;
            robj.ReportNumber = MyConvert.ToByte(eobj.LEVELTABLE.LEVELTABLE_TN);
            // levelTable is indexed directly through k, so it must hold at least four tokens for
            // each of the count entries.
            ushort count = MyConvert.ToUInt16(eobj.LEVELTABLE.LEVELTABLE_NE);
            int k = 0;

            var meters = new List<CMeter>();

            for (int i = 0; i < count; i++)
            {
                var EPT = MyConvert.ToDecimal(levelTable[k++]);
                var EPN = MyConvert.ToDecimal(levelTable[k++]);
                var result = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(EPT, EPN);
                var meter = new CMeter();

                meter.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, false, result.Item1, result.Item2,
                    result.Item3);
                if (meter.LocationID != null)
                {
                    meter.ID = meter.LocationID.IDNode[0].ObjectID;
                    meter.MeterType = MyConvert.ToByte(levelTable[k++]);
                    string hex = levelTable[k++];
                    // The level is read as a signed hex byte. For example, "F6" parses to -10 and
                    // "0A" to 10.
                    meter.Level = sbyte.Parse(hex, NumberStyles.HexNumber);
                    meters.Add(meter);
                }
                else
                {
                    // An unresolved entry is logged at Debug level and left out of the result
                    // rather than failing the command.
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CLEVELTABLECmd",
                        string.Format("Could not find destination object for {0}", result.ToString()), LogLevel.Debug);
                    // Skips the meter type and level tokens so that k stays aligned. For example,
                    // after an unresolved first entry k goes from 2 to 4, the next entry's
                    // endpoint type.
                    k += 2;
                    continue;
                }
            }
            // k is reused here as the write index into the output array.
            k = 0;
            robj.Count = (ushort)(meters.Count);
            robj.Meter = new CMeter[robj.Count];

            foreach (CMeter m in meters)
                robj.Meter[k++] = m;

            if (robj.Count == 1)
                if (robj.Meter[0] == null)
                    robj.Meter[0] = new CMeter();

            return true;
        }



        /// <summary>
        /// PV is converted directly to the completion percentage byte.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CLOADSTATCmd eobj,
            ref RmrProtocol_V10.CFirmwareUpgradeStatus robj,
            out bool commandNotSupported)


        {
            commandNotSupported = false;
            robj.PercentComplete = MyConvert.ToByte(eobj.LOADSTAT.LOADSTAT_PV);
            robj.Message = eobj.LOADSTAT.LOADSTAT_MSG;
            return true;
        }

        /// <summary>
        /// MCCF uses CommandType 0, while MTCF and GPIOATU use 1. The command name comes from PV.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CMCCFCmd eobj,
            ref RmrProtocol_V10.CRunCommand robj,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.MCCF.MCCF_PV;
            robj.CommandType = 0;
            robj.Message = eobj.MCCF.MCCF_MSG;
            return true;
        }

        /// <summary>
        /// Same as the LEVEL conversion except that no Level is set; only the meter location and
        /// type are filled.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CMETERCmd eobj,
            ref RmrProtocol_V10.CMeterCmd robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 1;
            robj.Enable = eobj.METER.METER_TOV <= 1 ? (byte)0 : (byte)1; //ignore inverse setting for now.
            robj.Message = eobj.METER.METER_MSG;
            robj.Meter = new CMeter[robj.Count];
            robj.Meter[0] = new CMeter();
            var result = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.METER.METER_EPT, eobj.METER.METER_EPN);

            robj.Meter[0].LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, false, result.Item1, result.Item2, result.Item3);
            if (robj.Meter[0].LocationID == null)
                return false;
            robj.Meter[0].MeterType = MyConvert.ToByte(eobj.METER.METER_MT);
            return true;
        }

        /// <summary>
        /// Only the enable flag and message are set; no presence entries are added to the array.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CMETERPRESENTCmd eobj,
            ref RmrProtocol_V10.CAudioPresenceCmd robj,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = eobj.METERPRESENT.METERPRESENT_TOV > 1 ? (byte)1 : (byte)0; //ignore inverse setting for now.
            robj.Message = eobj.METERPRESENT.METERPRESENT_MSG;
            return true;
        }

        /// <summary>
        /// Count is set to 0 and no Meter array is created. Only the enable flag and message carry
        /// over.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CMETERTABLECmd eobj,
            ref RmrProtocol_V10.CMeterCmd robj,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Count = 0;
            robj.Enable = eobj.METERTABLE.METERTABLE_TOV > 1 ? (byte)1 : (byte)0; //ignore inverse setting for now.
            robj.Message = eobj.METERTABLE.METERTABLE_MSG;
            return true;
        }

        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CMTCFCmd eobj,
            ref RmrProtocol_V10.CRunCommand robj,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.CommandName = eobj.MTCF.MTCF_PV;
            robj.CommandType = 1;
            robj.Message = eobj.MTCF.MTCF_MSG;
            return true;
        }

        /// <summary>
        /// Converts a matrix command. Group names are resolved first and overwrite the endpoint
        /// numbers in eobj. An output endpoint whose second tuple item is 16 fills OutputRefCpt.
        /// Any other output fills Crosspoint, along with mute, crosspoint type and attenuation.
        /// Group names are copied to robj only when they were found.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CMTXCmd eobj,
            ref RmrProtocol_V10.CMatrixCmd robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            decimal value = 0;
            bool iGroupFound = false, oGroupFound = false;
            bool iIsDeviceGatewayGroup = false, oIsDeviceGatewayGroup = false;
            CLocationID inputLocationId = null, outputLocationId = null;
            // When an input group name is given, the group resolution replaces MTX_EPTI and
            // MTX_EPNI in eobj itself. Later reads in this method, and any later reader of eobj,
            // see the resolved numbers.
            if (eobj.MTX.MTX_IG != string.Empty)
            {
                eobj.MTX.MTX_EPTI = E2RCommon.ConvertGroupNameToSystemNumbering(this.Kernel, vtable, eobj.MTX.MTX_IG,
                    ref value, out iGroupFound, ref iIsDeviceGatewayGroup, ref inputLocationId);
                // value is shared between the input and output resolution calls. It is copied into
                // eobj right after each call so the output call cannot overwrite the input number.
                eobj.MTX.MTX_EPNI = value;
            }
            if (eobj.MTX.MTX_OG != string.Empty)
            {
                eobj.MTX.MTX_EPTO = E2RCommon.ConvertGroupNameToSystemNumbering(this.Kernel, vtable, eobj.MTX.MTX_OG,
                    ref value, out oGroupFound, ref oIsDeviceGatewayGroup, ref outputLocationId);
                eobj.MTX.MTX_EPNO = value;
            }

            var inputEndpoint = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTI, eobj.MTX.MTX_EPNI);
            var outputEndpoint = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.MTX.MTX_EPTO, eobj.MTX.MTX_EPNO);
            // In this branch MatrixCmdType is 1 and OutputRefCrosspointType is 2. The fields of
            // robj.Crosspoint are not touched.
            if (outputEndpoint.Item2 == 16)
            {
                robj.MatrixCmdType = 1;
                robj.OutputRefCpt.OutputRefCrosspointType = 2;

                // For a device-gateway group, the location comes straight from the group
                // resolution instead of an EPA lookup.
                if (!oIsDeviceGatewayGroup)
                {
                    robj.OutputRefCpt.OutputRefPropsLocID =
                        E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, false, outputEndpoint.Item1, outputEndpoint.Item2, outputEndpoint.Item3);
                }
                else
                {
                    robj.OutputRefCpt.OutputRefPropsLocID = outputLocationId;
                }
                // The routable type is stored as a short here but passed as a uint to the
                // logical-channel lookup below.
                robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(
                    E2RCommon.GetRoomrChannelTypeFromEPA(inputEndpoint.Item2));
                if (iIsDeviceGatewayGroup)
                {
                    // A local object found for a gateway group is cast to IRChannel, so an object
                    // that does not implement it makes the cast throw. When no local object
                    // exists, the logical-channel lookup is used instead.
                    var inObj = this.Kernel.GetLocalObject(inputLocationId);
                    if (inObj != null)
                    {
                        robj.OutputRefCpt.InputChannelID = ((RmrProtocol_V10.IRChannel)inObj).ModelID;
                    }
                    else
                    {
                        robj.OutputRefCpt.InputChannelID =
                        E2RCommon.GetRoomrLogicalChannelFromEPA(inputEndpoint.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(inputEndpoint.Item3), this.Kernel, vtable);
                    }
                }
                else
                {
                    robj.OutputRefCpt.InputChannelID =
                    E2RCommon.GetRoomrLogicalChannelFromEPA(inputEndpoint.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(inputEndpoint.Item3), this.Kernel, vtable);
                }
                robj.OutputRefCpt.Route =
                    MyConvert.ToBoolean(MyConvert.ToByte(eobj.MTX.MTX_CPE));
            }
            else
            {
                // The input channel is set only when both the second and third tuple items are
                // nonzero. Otherwise the Crosspoint input fields keep whatever robj already held.
                if (inputEndpoint.Item2 != 0 && inputEndpoint.Item3 != 0)
                {
                    robj.Crosspoint.InputRoutableType =
                        E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(inputEndpoint.Item2));
                    if (iIsDeviceGatewayGroup)
                    {
                        var inObj = this.Kernel.GetLocalObject(inputLocationId);
                        if (inObj != null)
                        {
                            robj.Crosspoint.InputChannelID = ((RmrProtocol_V10.IRChannel)inObj).ModelID;
                        }
                        else
                        {
                            robj.Crosspoint.InputChannelID =
                                E2RCommon.GetRoomrLogicalChannelFromEPA(inputEndpoint.Item1, robj.Crosspoint.InputRoutableType, MyConvert.ToUInt32(inputEndpoint.Item3), this.Kernel, vtable);
                        }
                    }
                    else
                    {
                        robj.Crosspoint.InputChannelID =
                            E2RCommon.GetRoomrLogicalChannelFromEPA(inputEndpoint.Item1, robj.Crosspoint.InputRoutableType, MyConvert.ToUInt32(inputEndpoint.Item3), this.Kernel, vtable);
                    }
                }

                if (outputEndpoint.Item2 != 0 && outputEndpoint.Item3 != 0)
                {
                    // The output side passes true to ConvertEObjectToRoutableType, while the
                    // input-side calls above do not pass it.
                    robj.Crosspoint.OutputRoutableType =
                        E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(outputEndpoint.Item2), true);
                    if (oIsDeviceGatewayGroup)
                    {
                        var outObj = this.Kernel.GetLocalObject(outputLocationId);
                        if (outObj != null)
                        {
                            robj.Crosspoint.OutputChannelID = ((RmrProtocol_V10.IRChannel)outObj).ModelID;
                        }
                        else
                        {
                            robj.Crosspoint.OutputChannelID =
                                E2RCommon.GetRoomrLogicalChannelFromEPA(outputEndpoint.Item1, robj.Crosspoint.OutputRoutableType, MyConvert.ToUInt32(outputEndpoint.Item3), this.Kernel, vtable);
                        }
                    }
                    else
                    {
                        robj.Crosspoint.OutputChannelID =
                            E2RCommon.GetRoomrLogicalChannelFromEPA(outputEndpoint.Item1, robj.Crosspoint.OutputRoutableType, MyConvert.ToUInt32(outputEndpoint.Item3), this.Kernel, vtable);
                    }
                }
                // UseMute is false only when CPE is ".", and true for every other value.
                robj.UseMute = (eobj.MTX.MTX_CPE == "." ? (byte)0 : (byte)1) != 0;
                // Mute is the inverse of CPE: CPE 0 gives Mute 1, and any other byte gives Mute 0.
                robj.Crosspoint.Mute =
                    (MyConvert.ToByte(eobj.MTX.MTX_CPE) == 0 ? (byte)1 : (byte)0);
                // "." means no type was given, as the matrix tables write it; the type stays.
                if (eobj.MTX.MTX_CPAT != ".")
                {
                    robj.Crosspoint.CrosspointType = GetCrosspointType(MyConvert.ToUInt16(eobj.MTX.MTX_CPAT));
                }
                if (eobj.MTX.MTX_CPAV == ".")
                {
                    // "." clears UseAttenuation. A numeric CPAV sets Attenuation but leaves
                    // UseAttenuation at its existing value.
                    robj.UseAttenuation = false;
                }
                else
                {
                    robj.Crosspoint.Attenuation = MyConvert.ToDecimal(eobj.MTX.MTX_CPAV);
                }
            }

            robj.Message = eobj.MTX.MTX_MSG;
            // A group name is passed on only if resolution found it, so an unknown name is not
            // sent as a group.
            if (iGroupFound)
            {
                robj.InputGroupName = eobj.MTX.MTX_IG;
            }
            if (oGroupFound)
            {
                robj.OutputGroupName = eobj.MTX.MTX_OG;
            }
            return true;
        }

        /// <summary>
        /// Converts a PLN report into a stack-change event whose message is the raw PV. An empty or
        /// whitespace PV gives event 0x04, and any other PV gives 0x03. The device location is then
        /// looked up from BXN. An exception in either step is logged at Warn level and the method
        /// returns false. If neither device is found, LocationID is left unset and the result is
        /// still true.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CPLNCmd eobj,
            ref RmrProtocol_V10.CStackChanged robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            bool success = true;
            commandNotSupported = false;
            robj.Message = eobj.PLN.PLN_PV;
            if (string.IsNullOrWhiteSpace(eobj.PLN.PLN_PV))
            {
                robj.StackChangedEvent = 0x04;
            }
            else
            {
                try
                {
                    robj.StackChangedEvent = 0x03;
                    var sa = eobj.PLN.PLN_PV.Split(',');
                    // DeviceType is taken from the second comma-separated field. For example,
                    // "a,b" uses "b", and a PV with no comma leaves DeviceType unchanged.
                    if (sa.Length >= 2)
                    {
                        robj.DeviceType = E2RCommon.GetRoomRObjectEnumFromEPA(sa[1]);
                    }
                }
                catch (Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CPLNCmd",
                        "string array processing threw exception: " + ex.Message + ". string was " + eobj.PLN.PLN_PV, LogLevel.Warn);
                    success = false;
                }
            }
            if (success)
            {
                try
                {
                    var d = E2RCommon.GetTimpDeviceFromEPA(vtable, this.Kernel, eobj.PLN.PLN_BXN);
                    var hD = E2RCommon.GetHuddleDeviceFromEPA(vtable, this.Kernel, eobj.PLN.PLN_BXN);
                    if(d!=null)
                    {
                        robj.LocationID = d.LocationID;
                    }
                    // The two lookups are checked in order, so a huddle device, when found,
                    // replaces any location already set from the first lookup.
                    if(hD!=null)
                    {
                        robj.LocationID = hD.LocationID;
                    }
                }
                catch (Exception ex)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CPLNCmd",
                        "get device threw exception: " + ex.Message + ". string was " + eobj.PLN.PLN_BXN, LogLevel.Warn);
                    success = false;
                }
            }
            return success;
        }


        /// <summary>
        /// Converts a ramp command. A group name, or a zero type and number, triggers group
        /// resolution, which writes the resolved type and number back into eobj. An unknown group
        /// is only logged at Debug level. The location then comes either from the gateway group or
        /// from an EPA lookup that is told whether the group was found.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CRAMPCmd eobj,
            ref RmrProtocol_V10.CRamp robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            bool groupFound = false, deviceGatewayGroup = false;
            CLocationID groupLocation = null;
            if (eobj.RAMP.RAMP_GN != string.Empty || (eobj.RAMP.RAMP_EPT == 0 && eobj.RAMP.RAMP_EPN == 0))
            {
                decimal value = 0;
                eobj.RAMP.RAMP_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(this.Kernel, vtable, eobj.RAMP.RAMP_GN,
                    ref value, out groupFound, ref deviceGatewayGroup, ref groupLocation);
                eobj.RAMP.RAMP_EPN = value;
                if (eobj.RAMP.RAMP_EPT == 0)
                {
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)",
                        string.Format("Group name {0} not found.", eobj.RAMP.RAMP_GN), LogLevel.Debug);
                }
            }
            if (!deviceGatewayGroup)
            {
                var result = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RAMP.RAMP_EPT, eobj.RAMP.RAMP_EPN);
                if (result != null)
                    robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, groupFound, result.Item1, result.Item2,
                        result.Item3);
            }
            else
            {
                robj.LocationID = groupLocation;
            }
            robj.GroupName = eobj.RAMP.RAMP_GN;
            // Fails only when there is neither a location nor a group name. A named but unknown
            // group that also has no location gets an empty CLocationID. Its GroupName is then
            // cleared further down, so the method returns true with both fields empty.
            if (robj.LocationID == null && robj.GroupName == string.Empty)
                return false;

            if (robj.LocationID == null)
                robj.LocationID = new CLocationID();
            robj.TargetGain =MyConvert.ToDecimal(eobj.RAMP.RAMP_PVG);
            robj.RampRate = eobj.RAMP.RAMP_PVR;
            // An unresolved group name is removed so that only found groups are sent.
            if (!groupFound)
                robj.GroupName = String.Empty;
            return true;
        }

        /// <summary>
        /// The reset target's Name comes from BXN.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CRESETCmd eobj,
            ref RmrProtocol_V10.CSystemReset robj,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.RESET.RESET_BXN;
            robj.Message = eobj.RESET.RESET_MSG;
            return true;
        }

        /// <summary>
        /// Resolves the scan endpoint to a location and returns false if it cannot be found. Enable
        /// and Message are set before that check.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CRFSCANCmd eobj,
            ref RmrProtocol_V10.CRFScanCmd robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = eobj.RFSCAN.RFSCAN_TOV <= 1 ? (byte)0 : (byte)1; //ignore inverse setting for now.
            robj.Message = eobj.RFSCAN.RFSCAN_MSG;
            var result = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RFSCAN.RFSCAN_EPT, eobj.RFSCAN.RFSCAN_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, false, result.Item1, result.Item2, result.Item3);
            if (robj.LocationID == null)
                return false;
            return true;
        }


        /// <summary>
        /// Unlike the RFSCAN conversion, this overload does not check the resolved location for
        /// null and always returns true. robj.SignalStrength must already be allocated, because its
        /// length limits how many tokens are read.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CRFSCANLEVELCmd eobj,
            ref RmrProtocol_V10.CRFScanCmd robj,
            RmrProtocol_V10.CVTable vtable,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Enable = eobj.RFSCANLEVEL.RFSCANLEVEL_TOV <= 1 ? (byte)0 : (byte)1; //ignore inverse setting for now.
            robj.Message = eobj.RFSCANLEVEL.RFSCANLEVEL_MSG;
            var result = EPPT2RoomRCommon.GetEPDataFromSystemNumbering(eobj.RFSCANLEVEL.RFSCANLEVEL_EPT,
                eobj.RFSCANLEVEL.RFSCANLEVEL_EPN);

            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, this.Kernel, false, result.Item1, result.Item2,
                result.Item3);
            // Tokens are split on both commas and spaces, and tokens beyond the length of
            // SignalStrength are ignored.
            string[] tokens = eobj.RFSCANLEVEL.RFSCANLEVEL_PV.Split(new[] { ',', ' ' });
            int len = Math.Min(tokens.Length, robj.SignalStrength.Length);
            for (int i = 0; i < len; i++)
            {
                E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CRFSCANLEVELCmd eobj, ref CRFScanCmd robj)",
                  string.Format("Trying to convert level #{0}, {1}", i, tokens[i]), LogLevel.Trace);
                // Each token is parsed as hex. For example, "7F" gives 127 and "1E" gives 30.
                robj.SignalStrength[i] = MyConvert.ToByte(MyConvert.ToUInt32(tokens[i], 16));
            }
            return true;
        }


        /// <summary>
        /// Converts a divider state change for room RN. With OPT 1, a non-empty V1 is read as a
        /// byte and stored as the GPIO override flag. Any other OPT stores V1 unchanged as the
        /// divider state text.
        /// </summary>
        private bool CopyEPACmdToRoomRCmd(
            ZenteZo.CROOMCmd eobj,
            ref RmrProtocol_V10.CDividerStateChange robj,
            out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.ROOM.ROOM_MSG;
            robj.RoomID = MyConvert.ToUInt16(eobj.ROOM.ROOM_RN);
            if (eobj.ROOM.ROOM_OPT == 1)
            {
                if (eobj.ROOM.ROOM_V1 != string.Empty)
                {
                    robj.DividerGpioOverride = MyConvert.ToBoolean(MyConvert.ToByte(eobj.ROOM.ROOM_V1));
                }
            }
            else
            {
                robj.DividerState = eobj.ROOM.ROOM_V1;
            }
            return true;
        }

        #endregion

    }
}

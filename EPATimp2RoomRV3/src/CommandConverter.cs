/*
 * Translates EPA protocol commands into RoomR (RmrProtocol_V10) command objects, one
 * CopyEPACmdToRoomRCmd overload per pair of EPA command type and RoomR target type. Each overload
 * fills the ref target from the EPA fields and returns true when the target is usable. It returns
 * false with commandNotSupported set when the EPA content has no RoomR equivalent, and false alone
 * when a lookup fails. Commands that address an element go through E2RCommon in a fixed order:
 * system numbering becomes channel data, then a location ID, then a property ID and property type,
 * and finally an encoded value array. Several overloads first resolve a group name through _Common
 * and write the resulting numbering back into the EPA command. Dante channel and output reference
 * lookups walk the physical rooms and subrooms held by Kernel.
 */
using System;
using System.Linq;
using RmrProtocol_V10;
using Slf;
using mef = RmrProtocol_V10.Constants.EObjectType;
using Common;

namespace EPATimp2RoomR_V3
{
    /// <summary>
    /// The purpose of the CommandConvererter class is to convert EPA protocol commands to WelsaTro
    /// protocol commands, so that the EPA commands can be sent on a RoomR SK3.
    /// </summary>
    internal partial class CommandConverter
    {
        /// <summary>
        /// Converts an EPA model name to the matching product ID.
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns>correct product ID, in string form</returns>
        private string ConvertEPAModelToProductID(string modelName)
        {
            // The match is an exact, case-sensitive comparison of the whole model string. Any name
            // not listed, including null, falls out of the switch and returns an empty string, so
            // callers must treat empty as an unknown model. Each case casts an EMixcoreModels
            // value to uint and formats it as decimal text, so the result is a number string
            // rather than an enum name.
            string producID = string.Empty;
            switch (modelName) // convert model to productID
            {
                case "Converge Pro 2 48V":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC48M16VVT).ToString();
                    break;
                case "Converge Pro 2 48T":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC48M16TVT).ToString();
                    break;
                case "Converge Pro 2 128":
                    // This case uses a literal instead of an EMixcoreModels member, and the result
                    // is still decimal text, "60005".
                    producID = 60005u.ToString();
                    break;
                case "Converge Pro 2 128V":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC128M32VVT).ToString();
                    break;
                case "Converge Pro 2 128VD":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC128M32VV).ToString();
                    break;
                case "Converge Pro 2 128T":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC128M32TVTTT).ToString();
                    break;
                case "Converge Pro 2 128TD":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC128M32TV).ToString();
                    break;
                case "Converge Pro 2 128D":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC128M32).ToString();
                    break;
                case "Converge Pro 2 120":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC120).ToString();
                    break;
                case "Converge Pro 2 012":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.GSAMPADC12).ToString();
                    break;
                case "Converge Pro 2 128SR":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC48SR).ToString();
                    break;
                case "Converge Pro 2 128SRD":
                    producID = ((uint)RmrProtocol_V10.Constants.EMixcoreModels.MMPADC48SRD).ToString();
                    break;

            }
            return producID;
        }

        /// <summary>
        /// Copy a BXCF command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">EPA BXCF command</param>
        /// <param name="robj">RoomR command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CBXCFCmd eobj, ref CRunCommand robj, out bool commandNotSupported)
        {
            // BXCF becomes a plain RUN_COMMAND whose CommandName is the EPA parameter value. No
            // lookup is involved, so this overload always returns true.
            commandNotSupported = false;
            robj.CommandName = eobj.BXCF.BXCF_PV;
            robj.CommandType = (byte)RmrProtocol_V10.poller.Constants.ERunCommands.RUN_COMMAND;
            robj.Message = eobj.BXCF.BXCF_MSG;
            return true;
        }

        /// <summary>
        /// Copy a CLOCK command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">a command</param>
        /// <param name="robj">RoomR command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CCLOCKCmd eobj, ref RmrProtocol_V10.CStackDateTimeCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.CLOCK.CLOCK_MSG;
            // Each CLOCK field is text converted with MyConvert, and the values go straight to the
            // DateTime constructor. That constructor throws ArgumentOutOfRangeException for an
            // impossible date, such as month 13 or day 30 in February.
            int mon = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MON);
            int day = MyConvert.ToInt32(eobj.CLOCK.CLOCK_DAY);
            int year = MyConvert.ToInt32(eobj.CLOCK.CLOCK_YR);
            int hour = MyConvert.ToInt32(eobj.CLOCK.CLOCK_HR);
            int minute = MyConvert.ToInt32(eobj.CLOCK.CLOCK_MN);
            int second = MyConvert.ToInt32(eobj.CLOCK.CLOCK_SEC);
            DateTime dt = new DateTime(year, mon, day, hour, minute, second);
            // DateTime ticks are 100 ns units, so dividing by 1000 and then by 10000 gives whole
            // seconds since DateTime.MinValue, with any fraction dropped. Example: one minute
            // after MinValue is 600,000,000 ticks; divided by 1000 that is 600,000, and divided by
            // 10000 it is 60 seconds.
            robj.Time = (ulong)(dt.Ticks / 1000 / 10000);
            return true;
        }

        /// <summary>
        /// Copy a CLRMATRIX command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">a command</param>
        /// <param name="robj">RoomR command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CCLRMATRIXCmd eobj, ref RmrProtocol_V10.CClearMatrix robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // CLRMATRIX carries only its message, and no other RoomR field is filled.
            robj.Message = eobj.CLRMATRIX.CLRMATRIX_MSG;
            return true;
        }

        /// <summary>
        /// Copy a DELFILE command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">a command</param>
        /// <param name="robj">RoomR command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CDELFILECmd eobj, ref RmrProtocol_V10.CDeleteFiles robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // The EPA file-type number is copied as the RoomR CommandType byte with no mapping
            // table in between, so both protocols must use the same numbers.
            robj.CommandType = MyConvert.ToByte(eobj.DELFILE.DELFILE_FT);
            robj.FileName = eobj.DELFILE.DELFILE_PV;
            robj.Message = eobj.DELFILE.DELFILE_MSG;
            return true;
        }

        /// <summary>
        /// Copy a DISC command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">DISC command</param>
        /// <param name="robj">RoomR DISCOVERY command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CDISCCmd eobj, ref RmrProtocol_V10.CDiscovery robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // The level is read twice: as a byte stored in the RoomR command, and as a ushort that
            // picks the branch below.
            robj.DiscoveryLevel = MyConvert.ToByte(eobj.DISC.DISC_LEV);
            robj.Message = eobj.DISC.DISC_MSG;
            robj.StatusMessage = eobj.DISC.DISC_ST;
            robj.VTable.AuthenticationPort = MyConvert.ToUInt16(eobj.DISC.DISC_PA);
            // The VTable always gets exactly one device slot, and the slot is filled only at the
            // end. A level that matches no case falls through with d still default-constructed,
            // and that empty device is stored.
            robj.VTable.Count = (ushort)1;
            robj.VTable.VTableDevice = new CVTableDevice[1];
            CVTableDevice d = new CVTableDevice();
            ushort discLevel = MyConvert.ToUInt16(eobj.DISC.DISC_LEV);
            switch (discLevel)
            {
                case (ushort)EPATimpProtocol_V3.general.Constants.EDiscoveryLevels.DISCOVER_SYSTEM:
                    // For a system discovery, the EPA parameter value becomes both the command's
                    // VirtualDID and the device's FamilyID, and the device type is COMMON.
                    robj.VirtualDID = eobj.DISC.DISC_PV;
                    d.FamilyID = eobj.DISC.DISC_PV;
                    d.DeviceType = (ushort)RmrProtocol_V10.Constants.EDiscoveryServerTypes.COMMON;
                    break;
                case (ushort)EPATimpProtocol_V3.general.Constants.EDiscoveryLevels.HARDWARE_DEVICE_TYPES:
                    // The parameter value must hold at least seven comma-separated fields in this
                    // order: serial number, EPA box model, MAC address, version, name, family ID
                    // and virtual DID. With fewer fields, the index access throws
                    // IndexOutOfRangeException.
                    string[] deviceTypeInfo = eobj.DISC.DISC_PV.Split(',');
                    d.SerialNumber = deviceTypeInfo[0];

                    // Only the model field is translated. GetRoomrBoxModelFromEPA turns the EPA
                    // model text into a RoomR box model, which is stored as the device type.
                    d.DeviceType = (ushort)GetRoomrBoxModelFromEPA(deviceTypeInfo[1]);
                    d.MacAddress = deviceTypeInfo[2];
                    d.Version = deviceTypeInfo[3];
                    d.Name = deviceTypeInfo[4];
                    d.FamilyID = deviceTypeInfo[5];
                    d.VirtualDID = deviceTypeInfo[6];
                    break;
                case (ushort)EPATimpProtocol_V3.general.Constants.EDiscoveryLevels.SEARCH_BY_VIRTALIAS:
                case (ushort)EPATimpProtocol_V3.general.Constants.EDiscoveryLevels.SEARCH_BY_UDN:
                case (ushort)EPATimpProtocol_V3.general.Constants.EDiscoveryLevels.GET_CUSTOM_MIB:
                    // These three search levels have no RoomR counterpart, so the command is
                    // flagged unsupported. The one-element device array created above is left with
                    // its slot unfilled.
                    commandNotSupported = true;
                    return false;
            }
            robj.VTable.VTableDevice[0] = d;
            return true;
        }

        /// <summary>
        /// Copy a DNLOAD command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">DNLOAD command</param>
        /// <param name="robj">RoomR FIRMWARE_UPDATE command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CDNLOADCmd eobj, ref RmrProtocol_V10.CFirmwareUpdate robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // The five DNLOAD overloads differ only in the RoomR type passed as robj, and overload
            // resolution on that type selects the conversion. This one keeps the EPA file type as
            // the firmware type number and the parameter value as the image name.
            robj.FirmwareType = MyConvert.ToUInt16(eobj.DNLOAD.DNLOAD_FT);
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        /// <summary>
        /// Copy a DNLOAD command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">DNLOAD command</param>
        /// <param name="robj">RoomR GET_LIVE_VALUES command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CDNLOADCmd eobj, ref RmrProtocol_V10.CGetLiveValues robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // For live values, and for logs in the next overload, only the name and message are
            // carried over; the EPA file type is ignored.
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            return true;
        }

        /// <summary>
        /// Copy a DNLOAD command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">DNLOAD command</param>
        /// <param name="robj">RoomR CLog command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CDNLOADCmd eobj, ref RmrProtocol_V10.CGetLog robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            return true;
        }

        /// <summary>
        /// Copy a DNLOAD command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">DNLOAD command</param>
        /// <param name="robj">RoomR SET_SYSTEM_FILE command to be copied into. (this command is configured to stop a dante master being copied during a restore)</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CDNLOADCmd eobj, ref RmrProtocol_V10.CSetSystemFileCmd robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // Here the parameter value goes into BinaryFilename rather than Name, and the file
            // type is dropped.
            robj.BinaryFilename = eobj.DNLOAD.DNLOAD_PV;
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        /// <summary>
        /// Copy a DNLOAD command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">DNLOAD command</param>
        /// <param name="robj">RoomR TRANSFER_FILE command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CDNLOADCmd eobj, ref RmrProtocol_V10.CTransferFile robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Name = eobj.DNLOAD.DNLOAD_PV;
            // Unlike the firmware overload, which widens the file type to a ushort, this one
            // narrows it to a byte.
            robj.FileType = MyConvert.ToByte(eobj.DNLOAD.DNLOAD_FT);
            robj.Message = eobj.DNLOAD.DNLOAD_MSG;
            return true;
        }

        /// <summary>
        /// Copy an EBUSSATU command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">EPA EBUSSATU command</param>
        /// <param name="robj">RoomR RUN_COMMAND command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CEBUSSATUCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // EBUSSATU maps to a GET_SET_RESOURCE run command. No CommandName is set, so robj
            // keeps whatever name it already had.
            robj.CommandType = (byte)RmrProtocol_V10.poller.Constants.ERunCommands.GET_SET_RESOURCE;
            robj.Message = eobj.EBUSSATU.EBUSSATU_MSG;
            return true;
        }

        /// <summary>
        /// Copy an EP command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">EP command</param>
        /// <param name="robj">RoomR SET_VALUE command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CEPCmd eobj, ref RmrProtocol_V10.CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // The group-name lookup sets isName, and isName decides at the end whether the group
            // name stays in the RoomR command.
            bool isName = false;

            // The group-name path runs when a group name is given. It also runs when type and
            // number are both zero, since there is then no numbering to use.
            if (eobj.EP.EP_GN != string.Empty || (eobj.EP.EP_EPT == 0m && eobj.EP.EP_EPN == 0m))
            {
                decimal fbn = 0m;
                ushort systemNumbering = _Common.ConvertGroupNameToSystemNumbering(eobj.EP.EP_GN, ref fbn, out isName, Kernel);
                // The resolved type and number are written back into the EPA command, so the
                // numbering lookup and the property lookup below both use them.
                eobj.EP.EP_EPT = systemNumbering;
                eobj.EP.EP_EPN = fbn;
                if (eobj.EP.EP_EPT == 0)
                {
                    // A zero type after resolution means the name was not found. This is reported
                    // at Error level through E2RCommon; if that call returns, processing continues
                    // with the zero numbering.
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(ep.CEPCmd)", String.Format("Group name {0} not found.", eobj.EP.EP_GN), LogLevel.Error);
                }
            }
            // The three tuple items become the first three location arguments. A null tuple skips
            // the location lookup, and the group-name test below then decides the outcome.
            Tuple<byte, ushort, ushort> channelData = E2RCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);

            if (channelData != null)
            {
                robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, channelData.Item1, channelData.Item2, channelData.Item3, eobj.EP.EP_BN, (ushort)eobj.EP.EP_PN);
            }
            robj.GroupName = eobj.EP.EP_GN;

            // A command with neither a resolved location nor a group name has nothing to address,
            // so it is flagged unsupported.
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                commandNotSupported = true;
                return false;
            }
            else if (robj.LocationID == null)
            {
                // A group-only command gets an empty location, so later code can read LocationID
                // without checking for null.
                robj.LocationID = new CLocationID();
            }

            bool propFound;
            // The property ID comes from the element type, block and parameter numbers, and the
            // type ID is derived from the property ID, so this order must be kept. The type ID is
            // computed before propFound is tested, even for an unknown property.
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EP.EP_EPT, eobj.EP.EP_BN, eobj.EP.EP_PN, out propFound);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            if (!propFound)
            {
                commandNotSupported = true;
                return false;
            }
            if (robj.PropertyID == (uint)RmrProtocol_V10.Constants.EProperties.AEC_COARSE_GAIN)
            {
                // Coarse gain passes through GetCoarseGainFromRoomR before encoding. The EPA value
                // must convert to a byte.
                byte coarseGain = E2RCommon.GetCoarseGainFromRoomR(MyConvert.ToByte(eobj.EP.EP_PV));
                byte[] valueArray = E2RCommon.GetValueArrayFromString(coarseGain.ToString(), robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            else if (robj.PropertyID == (uint)RmrProtocol_V10.Constants.EOverriddenProperties.AEC_REFERENCE || robj.PropertyID == (uint)RmrProtocol_V10.Constants.EOverriddenProperties.AAP_REFERENCE) // convert AEC and AAP refs to Y-N checkboxes...
            {
                // For AEC and AAP references, the EPA value works as a flag. Exactly "1" encodes
                // the Dante logical channel found for this location; any other text encodes 0.
                // Example: "1" with channel 12 found encodes 12, while "0" or "yes" encodes 0.
                uint refValue = (uint)(eobj.EP.EP_PV == "1" ? GetAssociatedDanteLogicalID(robj.LocationID) : 0);
                byte[] valueArray = C1Packet.ObjectToBytes(robj.PropertyTypeID, refValue);
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            else if (robj.PropertyTypeID == 0) // treat string specially
            {
                byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.EP.EP_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }
            else if (eobj.EP.EP_PV != "NA" && eobj.EP.EP_PV != string.Empty)
            {
                byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.EP.EP_PV, robj.PropertyTypeID);
                robj.ValueArrayLength = (uint)valueArray.Length;
                robj.ValueArray = valueArray;
            }

            // The group name is kept only when the lookup reported EP_GN as a real group name.
            // Otherwise it is cleared here, after it has served the addressing check above.
            if (!isName)
            {
                robj.GroupName = string.Empty;
            }

            return true;
        }

        /// <summary>
        /// find out which Dante channel has been selected on presets by the user, through looking in the configuration 
        /// </summary>
        /// <param name="locationID"></param>
        /// <returns></returns>
        private uint GetAssociatedDanteLogicalID(CLocationID locationID)
        {
            // The result stays 0 unless a GetLogicalChannel call writes it through the ref
            // argument.
            uint systemNumberOfAECRemoteChan = 0;
            // Only the last node of the location path decides the channel kind. The first node's
            // ObjectID identifies the device. An empty IDNode list (Count 0) returns 0.
            if (locationID.Count == 0)
            {
                return systemNumberOfAECRemoteChan;
            }
            CIDNode node = locationID.IDNode[locationID.Count - 1];
            if (node.Type == (uint)mef.T_AEC_DANTE_RX_CFG || node.Type == (uint)mef.T_AAP_DANTE_TX_CFG)
            {
                // Every physical room gets a call with the same ref value, so whatever the last
                // call leaves is what is returned.
                foreach (RmrProtocol_V10.CPhysicalRoom c in Kernel.PhysicalRooms)
                {
                    E2RCommon.GetLogicalChannel(locationID.IDNode[0].ObjectID, node.ObjectID + 1, RmrProtocol_V10.Constants.EDataType.DAUDIO_AEC_VALUES, ref systemNumberOfAECRemoteChan, c);
                }
            }
            else if (locationID.IDNode[locationID.Count - 1].Type == (uint)mef.T_DUMMY_MATRIX_OUTPUT_CFG)
            {
                foreach (RmrProtocol_V10.CPhysicalRoom c in Kernel.PhysicalRooms)
                {
                    E2RCommon.GetLogicalChannel(locationID.IDNode[0].ObjectID, node.ObjectID + 1, RmrProtocol_V10.Constants.EDataType.DMATRIX_IN, ref systemNumberOfAECRemoteChan, c);
                }
            }
            return systemNumberOfAECRemoteChan;
        }

        /// <summary>
        /// Copy an EPC command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">EP command</param>
        /// <param name="robj">RoomR MATRIX_COMMAND command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CEPCmd eobj, ref RmrProtocol_V10.CMatrixCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // An unmapped type and number pair gives a null channelData, and the method then
            // returns false.
            Tuple<byte, ushort, ushort> channelData = E2RCommon.GetEPDataFromSystemNumbering(eobj.EP.EP_EPT, eobj.EP.EP_EPN);
            if (channelData == null)
            {
                return false;
            }
            // Item2 chooses the routable type, and Item1 with Item3 choose the logical channel.
            // The routable type must be set first, because the channel lookup reads it back from
            // robj.
            robj.OutputRefCpt.InputRoutableType = (short)E2RCommon.ConvertEObjectToRoutableType(E2RCommon.GetRoomrChannelTypeFromEPA(channelData.Item2), false);
            robj.OutputRefCpt.InputChannelID = E2RCommon.GetRoomrLogicalChannelFromEPA(channelData.Item1, (uint)robj.OutputRefCpt.InputRoutableType, MyConvert.ToUInt32(channelData.Item3), Kernel);
            robj.OutputRefCpt.OutputRefCrosspointType = (ushort)RmrProtocol_V10.Constants.EModels.DOUTPUT_REF_CPT;
            // Exactly "0" removes the route. Any other text is treated as an EBUSS reference alias
            // used to find the output reference location.
            if (eobj.EP.EP_PV == "0")
            {
                robj.OutputRefCpt.Route = false;
            }
            else
            {
                robj.OutputRefCpt.Route = true;

                //the EPA protocol transmits the virualDID as an aux EPP, so we need to search the retrieved device model for 
                //the model whose VirtualDID matches that
                bool found = false;
                ushort virAlias;
                // The search tries live outputs, then speakers, then virtual references, and stops
                // at the first match. found is tested after each nested loop so that one match
                // breaks out of every level. If nothing matches, Route stays true,
                // OutputRefPropsLocID is unchanged and the method still returns true.
                if (E2RCommon._Outputs.ContainsKey("live"))
                {
                    foreach (EPATimpProtocol_V3.CTIMP013OutputLine o in E2RCommon._Outputs["live"])
                    {
                        virAlias = o.TIMP013OutputLineEBUSS.EBUSS_REF_CHAN;
                        // The alias is compared as text, so the EPA value must be written the way
                        // ushort.ToString writes it. Example: "07" never matches alias 7.
                        if (virAlias.ToString() == eobj.EP.EP_PV)
                        {
                            // The matching output's ID is turned into channel data with type 7 and
                            // then into a location. That location is compared with the output
                            // reference locations of each subroom.
                            Tuple<byte, ushort, ushort> channelDat = E2RCommon.GetEPDataFromSystemNumbering(7, o.ID);
                            //protocolPrim,ID is Family id, first Aux is VDID, second Aux is 0 for family lookup, 1 for VDID lookup
                            CLocationID locationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, channelDat.Item1, channelDat.Item2, channelDat.Item3, 0, 0);

                            foreach (RmrProtocol_V10.CPhysicalRoom p in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom s in p.Subrooms)
                                {
                                    // Only the first audio configuration of each subroom is
                                    // searched. It must be a CConfig, or the cast throws
                                    // InvalidCastException.
                                    foreach (COutputRefProps outputRefProps in ((CConfig)s.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outputRefProps.OutputChannelLocationID.Equals(locationID))
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = outputRefProps.LocationID;
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (found) break;
                                }
                                if (found) break;
                            }

                        }
                        if (found) break;
                    }
                }
                if (!found && E2RCommon._Speakers.ContainsKey("live"))
                {
                    //speakers don't have a virtual resource...
                    foreach (EPATimpProtocol_V3.CTIMP017Speaker o in E2RCommon._Speakers["live"])
                    {
                        virAlias = o.TIMP017SpeakerEBUSS.EBUSS_REF_CHAN;
                        if (virAlias.ToString() == eobj.EP.EP_PV)
                        {
                            // Speakers go through the same search as outputs, using type 8 for the
                            // numbering lookup.
                            Tuple<byte, ushort, ushort> channelDat = E2RCommon.GetEPDataFromSystemNumbering(8, o.ID);
                            //protocolPrim,ID is Family id, first Aux is VDID, second Aux is 0 for family lookup, 1 for VDID lookup
                            CLocationID locationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, channelDat.Item1, channelDat.Item2, channelDat.Item3, 0, 0);

                            foreach (RmrProtocol_V10.CPhysicalRoom p in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom s in p.Subrooms)
                                {
                                    foreach (COutputRefProps outputRefProps in ((CConfig)s.AudioConfigurations[0]).OutputRefPropsArray)
                                    {
                                        if (outputRefProps.OutputChannelLocationID.Equals(locationID))
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = outputRefProps.LocationID;
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (found) break;
                                }
                                if (found) break;
                            }

                        }
                        if (found) break;
                    }
                }
                if (!found && E2RCommon._VirtualRefs.ContainsKey("live"))
                {
                    foreach (EPATimpProtocol_V3.CTIMP013VirtualReference o in E2RCommon._VirtualRefs["live"])
                    {
                        virAlias = o.TIMP013VirtualReferenceEBUSS.EBUSS_REF_CHAN;
                        if (virAlias.ToString() == eobj.EP.EP_PV)
                        {
                            foreach (RmrProtocol_V10.CPhysicalRoom p in Kernel.PhysicalRooms)
                            {
                                foreach (CSubroom s in p.Subrooms)
                                {
                                    // Virtual references are matched differently. For each custom
                                    // output reference, an alias is rebuilt from the model's
                                    // firmware DID, SOURCE_NET and the second node's object ID
                                    // plus one, and then compared with the reference's ID. Each
                                    // location must therefore have at least two IDNode entries.
                                    foreach (COutputRefCustomProps outputRefProps in ((CConfig)s.AudioConfigurations[0]).OutputRefCustomPropsArray)
                                    {
                                        //protocolPrim 16 is SOURCE_NET.
                                        decimal ebussAlias = E2RCommon.GetSystemNumbering(E2RCommon.GetFwDidFromModelID(outputRefProps.LocationID.IDNode[0].ObjectID, Kernel), (uint)RmrProtocol_V10.Constants.EProtocolPrimitives.SOURCE_NET, outputRefProps.LocationID.IDNode[1].ObjectID + 1);
                                        if (o.ID == ebussAlias)
                                        {
                                            robj.OutputRefCpt.OutputRefPropsLocID = outputRefProps.LocationID;
                                            found = true;
                                            break;
                                        }
                                    }
                                    if (found) break;
                                }
                                if (found) break;
                            }

                        }
                        if (found) break;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Copy an EPCF command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CEPCFCmd eobj, ref RmrProtocol_V10.CRunCommand robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // EPCF becomes a RECALL_PRESET run command named by the EPA parameter value.
            robj.CommandName = eobj.EPCF.EPCF_PV;
            robj.CommandType = (byte)RmrProtocol_V10.poller.Constants.ERunCommands.RECALL_PRESET;
            robj.Message = eobj.EPCF.EPCF_MSG;
            return true;
        }

        /// <summary>
        /// Copy an EPR command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">EPR command</param>
        /// <param name="robj">RoomR SET_RELATIVE_VALUE command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CEPRCmd eobj, ref RmrProtocol_V10.CSetRelativeValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // Unlike EP, EPR does no group-name resolution, so it needs numbering that maps to
            // channel data. A failed mapping or a failed location returns false without flagging
            // the command unsupported.
            Tuple<byte, ushort, ushort> channelData = E2RCommon.GetEPDataFromSystemNumbering(eobj.EPR.EPR_EPT, eobj.EPR.EPR_EPN);
            if (channelData == null)
            {
                return false;
            }
            // The parameter number is not part of the location here, since 0 is passed; it is used
            // only in the property lookup below.
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, channelData.Item1, channelData.Item2, channelData.Item3, eobj.EPR.EPR_BN, (ushort)0);
            robj.GroupName = eobj.EPR.EPR_GN;
            if (robj.LocationID == null)
            {
                return false;
            }
            bool propFound;
            robj.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(eobj.EPR.EPR_EPT, eobj.EPR.EPR_BN, eobj.EPR.EPR_PN, out propFound);
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);
            robj.GroupName = eobj.EPR.EPR_GN;
            if (!propFound)
            {
                commandNotSupported = true;
                return false;
            }
            // The value is always encoded, with no special case for "NA" or empty text.
            byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.EPR.EPR_PV, robj.PropertyTypeID);
            robj.ValueArrayLength = (uint)valueArray.Length;
            robj.ValueArray = valueArray;
            robj.Message = eobj.EPR.EPR_MSG;
            return true;
        }

        /// <summary>
        /// Copy a FACTORYDEFAULT command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj"></param>
        /// <param name="robj"></param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CFACTORYDEFAULTCmd eobj, ref RmrProtocol_V10.CSystemDefault robj, out bool commandNotSupported)
        {
            commandNotSupported = false;
            // FACTORYDEFAULT carries only its message.
            robj.Message = eobj.FACTORYDEFAULT.FACTORYDEFAULT_MSG;
            return true;
        }

        /// <summary>
        /// Copy an feedback command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">FBE command</param>
        /// <param name="robj">RoomR feedback control command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CFBECmd eobj, ref RmrProtocol_V10.CFeedbackControl robj, CVTable vtable, out bool commandNotSupported)
        {
            bool retVal = true;
            commandNotSupported = false;

            // The EPA option code is cast straight to a byte, and that byte decides the outcome in
            // the switch below.
            robj.FeedbackCommand = (byte)eobj.FBE.FBE_FBEO;
            robj.Message = eobj.FBE.FBE_MSG;


            bool isName = false;

            // This is the same group-name resolution as in the EP overload, but a zero result is
            // not reported here.
            if (eobj.FBE.FBE_GN != string.Empty || (eobj.FBE.FBE_EPT == 0m && eobj.FBE.FBE_EPN == 0m))
            {
                decimal series = 0m;
                eobj.FBE.FBE_EPT = (decimal)_Common.ConvertGroupNameToSystemNumbering(eobj.FBE.FBE_GN, ref series, out isName, Kernel);
                eobj.FBE.FBE_EPN = series;
            }
            Tuple<byte, ushort, ushort> channelData = E2RCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);

            if (channelData != null)
            {
                // Every feedback command passes the fixed block number 37 to the location lookup.
                robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, channelData.Item1, channelData.Item2, channelData.Item3, 37, (ushort)0);
                // A failed location lookup still yields an empty location when channel data
                // exists, so only a null tuple leaves LocationID null.
                if (robj.LocationID == null)
                {
                    robj.LocationID = new CLocationID();
                }
            }

            if (isName)
            {
                robj.GroupName = eobj.FBE.FBE_GN;
            }
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                return false;
            }

            byte fbeo = robj.FeedbackCommand;
            // Options 1 to 5 need nothing beyond the fields already set, and option 6 also parses
            // the notch report. Any other code returns false while commandNotSupported stays
            // false.
            switch (fbeo)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    break;
                case 6:
                    // report feedback nodes
                    robj.FeedbackNotch = GetFeedbackNotchesFromReport(eobj.FBE.FBE_PV, robj.LocationID);
                    // After the notches are built, the option-6 path is reported at Debug level
                    // through E2RCommon. If that call returns, the method returns true.
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback node report"), LogLevel.Debug);
                    break;
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Copy a feedback property command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">FBE command</param>
        /// <param name="robj">RoomR SET_VALUE command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CFBECmd eobj, ref RmrProtocol_V10.CSetValue robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            robj.Message = eobj.FBE.FBE_MSG;

            bool isName = false;

            if (eobj.FBE.FBE_GN != string.Empty || (eobj.FBE.FBE_EPT == 0m && eobj.FBE.FBE_EPN == 0m))
            {
                decimal series = 0m;
                eobj.FBE.FBE_EPT = (decimal)_Common.ConvertGroupNameToSystemNumbering(eobj.FBE.FBE_GN, ref series, out isName, Kernel);
                eobj.FBE.FBE_EPN = series;
            }
            Tuple<byte, ushort, ushort> channelData = E2RCommon.GetEPDataFromSystemNumbering(eobj.FBE.FBE_EPT, eobj.FBE.FBE_EPN);

            if (channelData != null)
            {
                robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, channelData.Item1, channelData.Item2, channelData.Item3, 37, (ushort)0);
                if (robj.LocationID == null)
                {
                    robj.LocationID = new CLocationID();
                }
            }

            if (isName)
            {
                robj.GroupName = eobj.FBE.FBE_GN;
            }
            if (robj.LocationID == null && robj.GroupName == string.Empty)
            {
                return false;
            }

            // Here the option code goes through MyConvert.ToByte. Codes 7 to 11 each select one
            // filter property and report it at Debug level.
            switch (MyConvert.ToByte(eobj.FBE.FBE_FBEO))
            {
                case 7:
                    // target frequency
                    robj.PropertyID = (uint)RmrProtocol_V10.Constants.EProperties.FILTER_FREQUENCY;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (RmrProtocol_V10.Constants.EProperties.FILTER_FREQUENCY).ToString()), LogLevel.Debug);
                    break;
                case 8:
                    // minimum Q
                    robj.PropertyID = (uint)RmrProtocol_V10.Constants.EOverriddenProperties.FILTER_MINIMUM_Q;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (RmrProtocol_V10.Constants.EOverriddenProperties.FILTER_MINIMUM_Q).ToString()), LogLevel.Debug);
                    break;
                case 9:
                    // maximum Q
                    robj.PropertyID = (uint)RmrProtocol_V10.Constants.EOverriddenProperties.FILTER_MAXIMUM_Q;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (RmrProtocol_V10.Constants.EOverriddenProperties.FILTER_MAXIMUM_Q).ToString()), LogLevel.Debug);
                    break;
                case 10:
                    // maximum gain reduction
                    robj.PropertyID = (uint)RmrProtocol_V10.Constants.EOverriddenProperties.FILTER_MAXIMUM_GAIN_REDUCTION;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (RmrProtocol_V10.Constants.EOverriddenProperties.FILTER_MAXIMUM_GAIN_REDUCTION).ToString()), LogLevel.Debug);
                    break;
                case 11:
                    //filter count in this group
                    robj.PropertyID = (uint)RmrProtocol_V10.Constants.EOverriddenProperties.FILTER_DETECTED_COUNT;
                    E2RCommon.ThrowNotImplementedException("CopyEPACmdToRoomRCmd(feedback)", string.Format("translating feedback property {0}", (RmrProtocol_V10.Constants.EOverriddenProperties.FILTER_DETECTED_COUNT).ToString()), LogLevel.Debug);
                    break;
            }

            // A code outside 7 to 11 leaves PropertyID as robj already held it. The type ID and
            // value are still derived from it, and true is returned.
            robj.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(robj.PropertyID);

            byte[] valueArray = E2RCommon.GetValueArrayFromString(eobj.FBE.FBE_PV, robj.PropertyTypeID);
            robj.ValueArrayLength = (uint)valueArray.Length;
            robj.ValueArray = valueArray;

            return true;
        }

        /// <summary>
        /// translate nodes originally found in NSC, but stuffed into feedback command.
        /// </summary>
        /// <param name="fBE_PV"></param>
        /// <param name="parentLocID"></param>
        /// <returns></returns>
        private CFeedbackNotch[] GetFeedbackNotchesFromReport(string fBE_PV, CLocationID parentLocID)
        {
            // The expected report lists notches separated by '|', each with comma-separated
            // fields: index, fixed flag, frequency, Q and gain. An empty report, or one made only
            // of separators, gives an empty array.
            CFeedbackNotch[] retVal = new CFeedbackNotch[0];
            String[] nodeInfoset = fBE_PV.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (nodeInfoset.Length > 0)
            {
                retVal = new CFeedbackNotch[nodeInfoset.Length];
                for (int i = 0; i < nodeInfoset.Length; i++)
                {
                    // Empty fields are removed, so a missing field shifts the later ones left.
                    // With fewer than five fields, the index access throws
                    // IndexOutOfRangeException.
                    String[] nodeInfo = nodeInfoset[i].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    CFeedbackNotch notch = new CFeedbackNotch();
                    notch.Index = MyConvert.ToByte(nodeInfo[0]);
                    // Only the exact flag "F" marks a fixed notch; any other text gives a
                    // non-fixed notch.
                    notch.FixedNode = nodeInfo[1] == "F" ? true : false;
                    notch.Filter.Enable = 1;
                    notch.Filter.FilterType = (byte)RmrProtocol_V10.Constants.EFilterTypes.PARAMETRIC_FILTER;
                    // The filter ID equals the notch index, and the filter takes the parent
                    // location's nodes.
                    notch.Filter.ID = (uint)notch.Index;
                    notch.Filter.SetLocationNodes(parentLocID.IDNode, true);
                    notch.Filter.Frequency = MyConvert.ToDecimal(nodeInfo[2]);
                    double q = MyConvert.ToDouble(nodeInfo[3]);
                    // A Q of 0 maps straight to bandwidth 0 instead of entering QToBandwidth,
                    // where 1/(2q) would be infinite. Example: "3,F,1000,0,-6" gives index 3,
                    // fixed, frequency 1000, bandwidth 0 and gain -6.
                    notch.Filter.Bandwidth = q == 0 ? 0 : MyConvert.ToDecimal(QToBandwidth(q));
                    notch.Filter.FilterGain = MyConvert.ToDecimal(nodeInfo[4]);
                    retVal[i] = notch;
                }
            }

            return retVal;
        }

        private double QToBandwidth(double q)
        {
            // Converts a Q factor to bandwidth in octaves with BW = 2·asinh(1/(2Q))/ln 2. Example:
            // Q = √2 ≈ 1.4142 gives 1/(2Q) ≈ 0.35355 and asinh ≈ 0.34657; doubled that is 0.69315,
            // and divided by ln 2 it is 1.0 octave. Q = 2 gives about 0.714 octaves.
            return 2 * ArcSinh(1 / (2 * q)) * (1 / Ln(2));
        }

        private double Ln(double x)
        {
            // This is the natural logarithm; Math.Log(x, Math.E) matches Math.Log(x) up to
            // rounding.
            return Math.Log(x, Math.E);
        }

        private double ArcSinh(double x)
        {
            //  arcsinh x = ln( x + sqrt(x^2+1) )
            return Ln(x + Math.Sqrt(x * x + 1));
        }

        /// <summary>
        /// Copy an filter command from EPA to RoomR.
        /// </summary>
        /// <param name="eobj">FILTER command</param>
        /// <param name="robj">RoomR CROSSOVER_FILTER command to be copied into</param>
        /// <returns></returns>
        private bool CopyEPACmdToRoomRCmd(EPATimpProtocol_V3.CFILTERCmd eobj, ref RmrProtocol_V10.CCrossoverFilterCmd robj, CVTable vtable, out bool commandNotSupported)
        {
            commandNotSupported = false;
            //convert group name to ID as well.
            if (eobj.FILTER.FILTER_EPT == 0 && eobj.FILTER.FILTER_EPN == 0)
            {
                // The group name is resolved only when type and number are both zero. This has to
                // happen first, because the block number and channel lookups below read the
                // resolved type.
                _Common.ConvertGroupNameToSystemNumbering(ref eobj, Kernel);
            }
            // The block number comes from the element type and filter number, and it is passed as
            // the block argument of the location lookup.
            decimal blockNumber = GetFilterBlockNumber(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_FN);

            Tuple<byte, ushort, ushort> channelData = E2RCommon.GetEPDataFromSystemNumbering(eobj.FILTER.FILTER_EPT, eobj.FILTER.FILTER_EPN);
            if (channelData == null)
            {
                return false;
            }
            robj.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(vtable, Kernel, channelData.Item1, channelData.Item2, channelData.Item3, blockNumber, (ushort)0);
            robj.GroupName = eobj.FILTER.FILTER_GN;
            // A missing location returns false without flagging the command unsupported.
            if (robj.LocationID == null)
            {
                return false;
            }
            // Each filter field is converted one-to-one with MyConvert. FILTER_FT is narrowed to
            // ushort and then widened to uint.
            robj.Type = (uint)MyConvert.ToUInt16(eobj.FILTER.FILTER_FT);
            robj.Frequency = MyConvert.ToDecimal(eobj.FILTER.FILTER_FCY);
            robj.Slope = MyConvert.ToDecimal(eobj.FILTER.FILTER_SLOPE);
            robj.FilterSubType = MyConvert.ToUInt16(eobj.FILTER.FILTER_SFT);
            robj.Enable = MyConvert.ToByte(eobj.FILTER.FILTER_FE);

            return true;
        }
    }
}

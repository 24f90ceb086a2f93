using System;
using System.Collections.Generic;
using System.Linq;
using Slf;

using RmrProtocol_V10;
using EvveTor;
using Constants = RmrProtocol_V10.Constants;
using static ObroNia.EPPT2RoomRCommon;

namespace ObroNia
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Converts one matrix crosspoint row laid out as input type, input number, output type,
        /// output number, then three text fields, each paired with a derived length. Needs at least
        /// seven fields.
        /// </summary>
        private bool ConvertMtxLine(string row, ref List<IRCommand> commands )
        {
            var retVal = true;

            var line = row.Split(',');

            CMTXCmd mcmd = new CMTXCmd();
            mcmd.MTX.MTX_EPTI = MyConvert.ToDecimal(line[0]);
            mcmd.MTX.MTX_EPNI = MyConvert.ToDecimal(line[1]);
            mcmd.MTX.MTX_EPTO = MyConvert.ToDecimal(line[2]);
            mcmd.MTX.MTX_EPNO = MyConvert.ToDecimal(line[3]);
            mcmd.MTX.MTX_CPE = line[4];
            mcmd.MTX.MTX_CPEL = E2RCommon.AdjustStringLength((decimal)mcmd.MTX.MTX_CPE.Length);
            mcmd.MTX.MTX_CPAT = line[5];
            mcmd.MTX.MTX_CPATL = E2RCommon.AdjustStringLength((decimal)mcmd.MTX.MTX_CPAT.Length);
            mcmd.MTX.MTX_CPAV = line[6];
            mcmd.MTX.MTX_CPAVL = E2RCommon.AdjustStringLength((decimal)mcmd.MTX.MTX_CPAV.Length);

            // Crosspoints whose output type is 16 are collected in the live list rather than sent
            // as commands. They are appended without checking for an earlier entry with the same
            // endpoints.
            if (mcmd.MTX.MTX_EPTO == 16)
            {
                if (!E2RCommon._Crosspoints.ContainsKey("live"))
                {
                    E2RCommon._Crosspoints.Add("live", new List<CMTX>());
                }
                E2RCommon._Crosspoints["live"].Add(mcmd.MTX);
            }
            else
            {
                string payload = string.Empty;
                mcmd.GetEPACommandPayload(ref payload);

                // Matrix rows use command type 6. The packet and status values match the endpoint
                // path.
                var comPacket = new CommPacketStructure(E2RCommon, Kernel)
                {
                    CommandType = 6u,
                    PacketType = 4u,
                    Status = 1u,
                    PayloadData = payload
                };

                var dataStream = comPacket.GetDataStream();
                IRCommand command;
                bool retry;
                // As in ConvertEPLine, a failed conversion is swallowed and the row yields no
                // command.
                if (retVal = CommandConverter.ConvertFromEpa( VTable, dataStream, out command, out retry))
                {
                    commands.Add(command);
                }
                else
                {
                    retVal = true;
                }

                comPacket.Dispose();
            }

            return retVal;
        }

        /// <summary>
        /// Converts one stack row laid out as block, parameter, value, using command type 24.
        /// Unlike the other converters, this one can return false: that happens when conversion
        /// fails and the converter does not ask for a retry.
        /// </summary>
        private bool ConvertStackLine(string row, ref List<IRCommand> commands)
        {
            var retVal = true;

            var line = row.Split(',');

            CSTACKCmd mcmd = new CSTACKCmd();
            mcmd.STACK.STACK_BN = MyConvert.ToDecimal(line[0]);
            mcmd.STACK.STACK_PN = MyConvert.ToDecimal(line[1]);
            mcmd.STACK.STACK_PV = line[2];
            mcmd.STACK.STACK_PVL = E2RCommon.AdjustStringLength((decimal)mcmd.STACK.STACK_PV.Length);

            string payload = string.Empty;
            mcmd.GetEPACommandPayload(ref payload);

            var comPacket = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = 24u,
                PacketType = 4u,
                Status = 1u,
                PayloadData = payload
            };

            var dataStream = comPacket.GetDataStream();
            IRCommand command;
            bool retry;
            // A failure flagged as retryable counts as success with no command added. Any other
            // failure is reported at Error level and returns false.
            if (retVal = CommandConverter.ConvertFromEpa(VTable, dataStream, out command, out retry))
            {
                commands.Add(command);
            }
            else if (retry)
            {
                retVal = true;
            }
            else
            {
                E2RCommon.ThrowNotImplementedException("ConvertStackLine", string.Format("Converting stack line {0} failed." , row), Slf.LogLevel.Error );
            }

            // Disposed on every path after conversion, including the failure paths.
            comPacket.Dispose();

            return retVal;
        }

        /// <summary>
        /// Convert a VBox line from V-Table to EPA
        /// </summary>
        /// <param name="header">Header</param>
        /// <param name="row">Row to convert</param>
        /// <param name="device">Filled construct</param>
        /// <returns>true if no errors occured</returns>
        private bool ConvertVBoxLine(string header, string row, ref CVTableDevice device)
        {
            bool retValue = true;
            string[] splitRow = row.Split(',');
            string[] splitHeader = header.Split(',');

            for (int i = 0; i < splitHeader.Length; i++)
            {
                switch (splitHeader[i])
                {
                    case "MODEL":
                    case "BOX MODEL":
                        switch (splitRow[i])
                        {
                            case "TIMP-001": device.DeviceType = 60008; device.IDNode.Type = 60008; device.OriginalType = 60008; break;
                            case "TIMP-002": device.DeviceType = 60009; device.IDNode.Type = 60009; device.OriginalType = 60009; break;
                            case "TIMP-003": device.DeviceType = 60003; device.IDNode.Type = 60003; device.OriginalType = 60003; break;
                            case "TIMP-004": device.DeviceType = 60003; device.IDNode.Type = 60003; device.OriginalType = 60003; break;
                            case "TIMP-005": device.DeviceType = 60008; device.IDNode.Type = 60008; device.OriginalType = 60008; break;
                            case "TIMP-006": device.DeviceType = 60009; device.IDNode.Type = 60009; device.OriginalType = 60009; break;
                            case "TIMP-010": device.DeviceType = 60005; device.IDNode.Type = 60005; device.OriginalType = 60005; break;
                            case "TIMP-011": device.DeviceType = 60006; device.IDNode.Type = 60006; device.OriginalType = 60006; break;
                            case "TIMP-012": device.DeviceType = 60003; device.IDNode.Type = 60003; device.OriginalType = 60003; break;
                            case "TIMP-013": device.DeviceType = 60007; device.IDNode.Type = 60007; device.OriginalType = 60007; break;
                            // TIMP-014 and TIMP-015 are the only models whose OriginalType differs
                            // from DeviceType and IDNode.Type. The other models set all three to
                            // the same number.
                            case "TIMP-014": device.DeviceType = 60016; device.IDNode.Type = 60016; device.OriginalType = 60008; break;
                            case "TIMP-015": device.DeviceType = 60017; device.IDNode.Type = 60017; device.OriginalType = 60009; break;
                            case "TIMP-016": device.DeviceType = 60010; device.IDNode.Type = 60010; device.OriginalType = 60010; break;
                            case "TIMP-017": device.DeviceType = 60011; device.IDNode.Type = 60011; device.OriginalType = 60011; break;
                            case "TIMP-018": device.DeviceType = 60012; device.IDNode.Type = 60012; device.OriginalType = 60012; break;
                            case "TIMP-019": device.DeviceType = 60013; device.IDNode.Type = 60013; device.OriginalType = 60013; break;
                            case "TIMP-020": device.DeviceType = 60014; device.IDNode.Type = 60014; device.OriginalType = 60014; break;
                            case "TIMP-021": device.DeviceType = 60015; device.IDNode.Type = 60015; device.OriginalType = 60015; break;
                            case "TIMP-022": device.DeviceType = 60016; device.IDNode.Type = 60016; device.OriginalType = 60016; break;
                            case "TIMP-023": device.DeviceType = 60017; device.IDNode.Type = 60017; device.OriginalType = 60017; break;
                            case "TIMP-024": device.DeviceType = 60020; device.IDNode.Type = 60020; device.OriginalType = 60020; break;
                            case "TIMP-025": device.DeviceType = 60018; device.IDNode.Type = 60018; device.OriginalType = 60018; break;
                            case "TIMP-026": device.DeviceType = 60019; device.IDNode.Type = 60019; device.OriginalType = 60019; break;
                            case "TIMP-027": device.DeviceType = 60022; device.IDNode.Type = 60022; device.OriginalType = 60022; break;
                            case "HUD-001": device.DeviceType = 60021; device.IDNode.Type = 60021; device.OriginalType = 60021; break;

                            // An unknown model leaves the type fields unchanged and is reported
                            // through ThrowNotImplementedException. The loop then goes on with the
                            // next column.
                            default:
                                E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", EPPT2RoomRCommon.MyFormat("Box model {0} not implemented", splitRow[i]), LogLevel.Error);
                                break;
                        }
                        break;
                    case "SERIAL No":
                    case "BOX SERIAL No":
                        device.SerialNumber = splitRow[i];
                        break;
                    case "GLINK ORDER":
                        byte res;
                        if (byte.TryParse(splitRow[i], out res))
                        {
                            device.GLinkOrder = res;
                        }
                        else
                        {
                            // An empty, non-numeric or out-of-range value (such as "300") does not
                            // fail the row. It stores 0xFF instead of a real order.
                            device.GLinkOrder = 0xFF;
                        }
                        break;
                    case "DID":
                    case "BOX DID":
                        uint tmpDid = MyConvert.ToUInt32(splitRow[i]);
                        // DID values of 1000 or more are stored less 1000 as the object ID, and
                        // smaller values are kept as they are. For example, 1005 becomes 5 and 42
                        // stays 42.
                        if (tmpDid >= 1000)
                        {
                            tmpDid -= 1000;
                        }
                        device.IDNode.ObjectID = tmpDid;
                        break;
                    case "LABEL":
                    case "BOX LABEL":
                        device.Name = splitRow[i];
                        break;
                    case "BOX VERSION":
                        device.Version = splitRow[i];
                        break;
                    case "PLINK LD MODE":
                        // This column may be absent from a row that is shorter than the header. In
                        // that case LongDistancePlink keeps its previous value.
                        if (splitRow.Length - 1 >= i)
                        {
                            device.LongDistancePlink = MyConvert.ToBoolean(MyConvert.ToByte(splitRow[i]));
                        }
                        break;
                    // Any header name not listed here is reported the same way and its column is
                    // skipped.
                    default:
                        E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", EPPT2RoomRCommon.MyFormat("header {0} not implemented", splitHeader[i]), LogLevel.Error);
                        break;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Convert a Plink line from V-Table to EPA
        /// </summary>
        /// <param name="header">Header</param>
        /// <param name="row">Row to convert</param>
        /// <param name="device">Filled construct</param>
        /// <returns>true if no errors occured</returns>
        private bool ConvertPlinkLine(string header, string row, ref CVTablePlink device)
        {
            bool retValue = true;
            string[] splitRow = row.Split(',');
            string[] splitHeader = header.Split(',');

            for (int i = 0; i < splitHeader.Length; i++)
            {
                switch (splitHeader[i])
                {
                    // These three columns are accepted but carry nothing into the device.
                    case "Type":
                        break;
                    case "IChan":
                        break;
                    case "OChan":
                        break;
                    case "SerialNo":
                        device.SerialNumber = splitRow[i];
                        break;
                    case "PlinkOrder":

                        byte res;
                        if (byte.TryParse(splitRow[i], out res))
                        {
                            device.PLinkOrder = res;
                        }
                        else
                        {
                            // An unparsable PlinkOrder aborts the row at once with false. Columns
                            // after this one are never read, so fields filled so far stay set on
                            // the device.
                            return false;
                        }
                        break;
                    case "EPT":

                        decimal ept;
                        // If EPT is not a decimal, Type keeps its previous value.
                        if (decimal.TryParse(splitRow[i], out ept))
                        {
                            // Only the first element of the returned pair is used, as the device
                            // type.
                            Tuple<Constants.EDataType, Constants.EDataType> tuple = E2RCommon.GetObjectFromEPA(ept, decimal.Zero, 0, false);
                            device.Type = Convert.ToUInt16(tuple.Item1);
                        }
                        break;
                    case "EPN":
                        uint epn;
                        // If EPN is not an unsigned integer, ID keeps its previous value.
                        if (uint.TryParse(splitRow[i], out epn))
                        {
                            device.ID = epn;
                        }
                        break;
                    case "BoxName":
                        device.Name = splitRow[i];
                        break;
                    case "MdoVersion":
                        device.Version = splitRow[i];
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException("ConvertPlinkLine", EPPT2RoomRCommon.MyFormat("header {0} not implemented", splitHeader[i]), LogLevel.Error);
                        break;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Convert a VolP line to a RmrCommand
        /// </summary>
        /// <param name="row">Comes from EPA</param>
        /// <param name="commands">Into EPA</param>
        /// <returns>true if no errors occured</returns>
        private bool ConvertVoipLine(string row, ref List<IRCommand> commands)
        {
            bool retValue = true;

            // The row is read as three comma-separated fields: the sub-element ID, a decimal value
            // and the value text. A row with fewer fields throws out of this method.
            string[] header = row.Split(',');
            ushort seid = MyConvert.ToUInt16(header[0]);
            decimal value = MyConvert.ToDecimal(header[1]);

            // One command is produced for every VoIP device in the V-Table, so one row can yield
            // several commands or none at all.
            foreach (CVTableDevice device in VTable.VTableDevice)
            {
                if (E2RCommon.IsVoipDevice(device.DeviceType))
                {
                    CSetValue command = new CSetValue { LocationID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, device.IDNode.ObjectID, 109, 1, seid) };
                    // Devices whose location cannot be resolved are skipped without error.
                    if (null != command.LocationID)
                    {
                        bool isArray;
                        command.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(new decimal(109), seid, value, out isArray);
                        command.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(command.PropertyID);
                        command.SuccessStatus = true;
                        try
                        {
                            byte[] data = E2RCommon.GetValueArrayFromString(header[2], command.PropertyTypeID);
                            command.ValueArrayLength = Convert.ToUInt32(data.Length);
                            command.ValueArray = data;
                            commands.Add(command);
                        }
                        catch { /* do nothing */ }
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Same lookup rule as GetSpeaker, for virtual references.
        /// </summary>
        private CTIMP013Virtual_Reference GetVirtualReference( decimal eP_EPN)
        {
            CTIMP013Virtual_Reference retVal = null;

            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                foreach (var pVirtualRef in E2RCommon._VirtualRefs["live"])
                {
                    if (pVirtualRef.ID == eP_EPN)
                    {
                        retVal = pVirtualRef;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CTIMP013Virtual_Reference();

            return retVal;
        }

        /// <summary>
        /// Same replace-or-append rule as SetSpeaker, for virtual references.
        /// </summary>
        private void SetVirtualReference( CTIMP013Virtual_Reference pVRef )
        {
            if (E2RCommon._VirtualRefs.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._VirtualRefs["live"].Count; i++)
                {
                    if (E2RCommon._VirtualRefs["live"][i].ID == pVRef.ID)
                    {
                        found = true;
                        E2RCommon._VirtualRefs["live"][i] = pVRef;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._VirtualRefs["live"].Add(pVRef);
                }
            }
            else
            {
                E2RCommon._VirtualRefs.Add("live", new List<CTIMP013Virtual_Reference>());
                E2RCommon._VirtualRefs["live"].Add(pVRef);
            }
        }

        /// <summary>
        /// Same lookup rule as GetSpeaker, for huddle outputs.
        /// </summary>
        private CHUD001HOutput_Line GetHOutput(decimal eP_EPN)
        {
            CHUD001HOutput_Line retVal = null;

            if (E2RCommon._HuddleOuts.ContainsKey("live"))
            {
                foreach (var pOutput in E2RCommon._HuddleOuts["live"])
                {
                    if (pOutput.ID == eP_EPN)
                    {
                        retVal = pOutput;
                        break;
                    }
                }
            }

            if (retVal == null)
                retVal = new CHUD001HOutput_Line();

            return retVal;
        }

        /// <summary>
        /// Same replace-or-append rule as SetSpeaker, for huddle outputs.
        /// </summary>
        private void SetHOutput(CHUD001HOutput_Line pOutput)
        {
            if (E2RCommon._HuddleOuts.ContainsKey("live"))
            {
                bool found = false;
                for (int i = 0; i < E2RCommon._HuddleOuts["live"].Count; i++)
                {
                    if (E2RCommon._HuddleOuts["live"][i].ID == pOutput.ID)
                    {
                        found = true;
                        E2RCommon._HuddleOuts["live"][i] = pOutput;
                        break;
                    }
                }
                if (!found)
                {
                    E2RCommon._HuddleOuts["live"].Add(pOutput);
                }
            }
            else
            {
                E2RCommon._HuddleOuts.Add("live", new List<CHUD001HOutput_Line>());
                E2RCommon._HuddleOuts["live"].Add(pOutput);
            }
        }

        /// <summary>
        /// Parses audioconfigurations
        /// </summary>
        /// <param name="room">RoomR room</param>
        /// <param name="configs">audio configurations to parse</param>
        /// <param name="roomNumber">room number</param>
        /// <param name="error">error</param>
        /// <param name="subroomName">subroom name</param>
        /// <param name="subroomID">subroom id</param>
        /// <param name="isAtomicSubroom">is this an atomic subroom</param>
        /// <returns>true if no error, false if error</returns>
        private bool ParseAudioConfigurations(CPhysicalRoom room, string subroomName, uint subroomID, bool isAtomicSubroom,
            CAudioConfiguration[] configs, uint roomNumber, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retValue = true;

            foreach (CAudioConfiguration config in configs)
            {
                // Divider states are looked up only the first time a config name is seen. A later
                // config with the same name reuses the stored state, even when it comes from
                // another subroom.
                if (!_RoomDividerState.ContainsKey(config.Name))
                {
                    /* this is a new config */
                    SRoomDivStateTable state = new SRoomDivStateTable(roomNumber, subroomName, config.Name);

                    /* look up the divider states from backend */
                    state.DividerStates = GetDividerStates(room, subroomID, isAtomicSubroom);

                    _RoomDividerState.Add(config.Name, state);
                }

                // Each parser overwrites retValue, so the returned value is the result of the
                // final call for the last config. Failures are reported through error, which keeps
                // whatever value was set last.
                retValue = ParseBasicMicrophones(config.Name, config.BasicMicrophones, ref error);

                retValue = ParseBeamFormingMicrophones(config.Name, config.BeamFormingMicrophones, ref error);

                retValue = ParseCTBeamFormingMicrophones(config.Name, config.CTBeamformingMicrophones, ref error);

                retValue = ParseCTHBeamFormingMicrophones(config.Name, config.CTHBeamformingMicrophones, ref error);

                retValue = ParseCTSpeakers(config.Name, config.CTSpeakerOutput, ref error);

                retValue = ParseCTHSpeakers(config.Name, config.CTHSpeakerOutput, ref error);

                retValue = ParseCrosspoints(room, config.Name, config.Crosspoints, ref error);

                retValue = ParseCustomEvents(config.ConvergeMatrixEvents, ref error);

                retValue = ParseDanteInput(config.Name, config.DanteInput, ref error);

                retValue = ParseDanteOutput(config.Name, config.DanteOutput, ref error);

                retValue = ParseDialogMicrophones(config.Name, config.DialogMicrophones, ref error);

                retValue = ParseEventActions(config.Name, config.EventActions, ref error);

                retValue = ParseFaders(config.Name, config.Faders, ref error);

                retValue = ParseHuddleAuxReceives(config.Name, config.HuddleAuxReceives, ref error);

                retValue = ParseHuddleAuxTransmits(config.Name, config.HuddleAuxTransmits, ref error);

                retValue = ParseBluetoothReceives(config.Name, config.BluetoothReceives, ref error);

                retValue = ParseBluetoothTransmits(config.Name, config.BluetoothTransmits, ref error);

                retValue = ParseHuddleLineInputs(config.Name, config.HuddleLineInputs, ref error);

                retValue = ParseHuddleMicrophones(config.Name, config.HuddleMicrophones, ref error);

                retValue = ParseHuddleOutputs(config.Name, config.HuddleOutputs, ref error);

                retValue = ParseHuddleProcBlocks(config.Name, config.HuddleProcBlocks, ref error);

                retValue = ParseHuddleSpeakerOutputs(config.Name, config.HuddleSpeakerOutputs, ref error);

                retValue = ParseMicrophones(config.Name, config.Microphones, ref error);

                retValue = ParseStandardMicrophones(config.Name, config.StandardMicrophone, ref error);

                retValue = ParseGatingGroupPropsObjs(subroomName, config.Name, config.GatingGroupPropsObjs);

                retValue = ParseInputs();

                retValue = ParseOutputGRs(config.Name, config.OutputGRs, ref error);

                retValue = ParseOutputRefs();

                retValue = ParseOutputs(config.Name, config.Outputs, ref error);

                retValue = ParseProcBlocks(config.Name, config.ProcBlocks, ref error);

                retValue = ParseSpeakerOutputs(config.Name, config.SpeakerOutput, ref error);

                // Skype receives and transmits go through the same VoIP parsers as the VoIP arrays
                // further down.
                retValue = ParseVoipReceives(config.Name, config.SkypeReceives, ref error);

                retValue = ParseVoipTransmits(config.Name, config.SkypeTransmits, ref error);

                retValue = ParseTelcoReceives(config.Name, config.TelcoReceives, ref error);

                retValue = ParseTelcoTransmits(config.Name, config.TelcoTransmits, ref error);

                retValue = ParseUsbReceives(config.Name, config.UsbReceives, ref error);

                retValue = ParseUsbTransmits(config.Name, config.UsbTransmits, ref error);

                retValue = ParseVoipReceives(config.Name, config.VoipReceives, ref error);

                retValue = ParseVoipTransmits(config.Name, config.VoipTransmits, ref error);

                retValue = ParseUsbReceiveExps(config.Name, config.UsbReceiveExps, ref error);

                retValue = ParseUsbTransmitExps(config.Name, config.UsbTransmitExps, ref error);

                retValue = ParseOutputRefProps(subroomName, config.Name, config.OutputRefPropsArray);

                retValue = ParseOutputRefCustomProps(subroomName, config.Name, config.OutputRefCustomPropsArray);
            }
            return retValue;
        }

        /// <summary>
        /// Parses basic microphones
        /// </summary>
        /// <param name="configName">config name</param>
        /// <param name="basicMicrophones">basic microphones to parse</param>
        /// <param name="error">error</param>
        /// <returns>true if no error, false if error</returns>
        private bool ParseBasicMicrophones(string configName, CBasicMicrophone[] basicMicrophones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retValue = true;
            List<CTIMP013Microphone> items = new List<CTIMP013Microphone>();
            // Conversion failures are per item. A failing microphone is left out and only marks
            // the conversion as partial.
            foreach (CBasicMicrophone item in basicMicrophones)
            {
                try
                {
                    CTIMP013Microphone mic = new CTIMP013Microphone();
                    CopyRoomRToEPA(item, ref mic);
                    items.Add(mic);

                    List<object> group = new List<object> { mic };

                    // The first object registered under a channel name wins. Later items with the
                    // same name are converted but not added to the group.
                    if (!_Groups.ContainsKey(item.ChannelName))
                    {
                        _Groups.Add(item.ChannelName, group);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }
            }

            if (items.Count > 0)
            {
                // An existing list under this name is replaced, so the last call with it wins.
                if (E2RCommon._Microphones.ContainsKey(configName)) E2RCommon._Microphones.Remove(configName);
                E2RCommon._Microphones.Add(configName, items);
            }
            return retValue;
        }

        /// <summary>
        /// Parses beamforming device properties
        /// </summary>
        /// <returns>true</returns>
        private bool ParseBeamForm2DeviceProps()
        {
            bool retValue = true;
            return retValue;
        }

        /// <summary>
        /// Parses beamforming microphones:
        /// </summary>
        /// <param name="configName">config name</param>
        /// <param name="bfmMicrophones">beamforming microphones to parse</param>
        /// <param name="error">error</param>
        /// <returns>true if no error, false if error</returns>
        private bool ParseBeamFormingMicrophones(string configName, CBeamFormingMicrophone[] bfmMicrophones, ref EPAT2RoomR.EErrorCodes error)
        {
            bool retValue = true;
            List<CTIMP013Beamforming_Mic> items = new List<CTIMP013Beamforming_Mic>();
            foreach (CBeamFormingMicrophone item in bfmMicrophones)
            {
                try
                {
                    uint pparent = EPPT2RoomRCommon.GetFwDidFromModelID(item.LocationID.IDNode[0].ObjectID, Kernel);
                    string epaSerialNumber = E2RCommon.GetSerialNumberFromParent(item.LocationID, Kernel);
                    ushort sepn = E2RCommon.GetSepnFromVTable(item.LocationID, epaSerialNumber, Kernel, VTable);
                    // The key is parent FW DID, 0x0d and sepn. Up and down keys are equal, so the
                    // same microphone reuses the channels it was given the first time.
                    Tuple<uint, ushort, ushort> ptupleup = new Tuple<uint, ushort, ushort>(pparent, 0x0d, sepn);
                    Tuple<uint, ushort, ushort> ptupledown = new Tuple<uint, ushort, ushort>(pparent, 0x0d, sepn);

                    if (!_PLinkUpMapping.ContainsKey(ptupleup))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBeamFormingMicrophones", string.Format("adding plink up {0} with value {1} for {2}", ptupleup, _PlinkUpIndex[pparent], item.ChannelName), LogLevel.Info);
                        // Each new key takes the current per-parent counter value, and then the
                        // counter is incremented. For example, if the counter is 3, the mapping
                        // gets 3 and the next new key gets 4. A parent with no counter entry
                        // throws here, and the microphone is skipped as a partial failure.
                        _PLinkUpMapping.Add(ptupleup, _PlinkUpIndex[pparent]++);
                    }

                    if (!_PLinkDownMapping.ContainsKey(ptupledown))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBeamFormingMicrophones", string.Format("adding plink down {0} with value {1} for {2}", ptupledown, _PlinkDownIndex[pparent], item.ChannelName), LogLevel.Info);
                        _PLinkDownMapping.Add(ptupledown, _PlinkDownIndex[pparent]++);
                    }

                    CTIMP013Beamforming_Mic mic = new CTIMP013Beamforming_Mic
                    {
                        ID = sepn,
                    };
                    mic.TIMP013Beamforming_MicEXP.EXP_SN = epaSerialNumber;
                    // The mapped channels must fit in a byte. Larger values throw and the
                    // microphone is skipped.
                    mic.TIMP013Beamforming_MicINPUT_CHANNEL.INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[ptupleup]);
                    mic.TIMP013Beamforming_MicOUTPUT_CHANNEL.OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[ptupledown]);

                    CopyRoomRToEPA(item, ref mic, false, epaSerialNumber, GetLocateTimeoutFromParent(item, epaSerialNumber));

                    items.Add(mic);

                    // The G-Link assignment is keyed on the system numbering of the down channel.
                    // Each distinct key gets the next global G-Link index.
                    Tuple<ushort, uint> gtuple = new Tuple<ushort, uint>(0x13, MyConvert.ToUInt32(EPPT2RoomRCommon.GetSystemNumbering(pparent, _PLinkDownMapping[ptupledown])));
                    if (!_GLinkAssignmentMapping.ContainsKey(gtuple))
                    {
                        E2RCommon.ThrowNotImplementedException("ParseBeamFormingMicrophones", string.Format("adding glink {0} for {1}", _GLinkIndex, item.ChannelName), LogLevel.Info);
                        _GLinkAssignmentMapping.Add(gtuple, _GLinkIndex++);
                    }


                    List<object> group = new List<object> { mic };

                    if (!_Groups.ContainsKey(item.ChannelName))
                    {
                        _Groups.Add(item.ChannelName, group);
                    }
                }
                catch
                {
                    error = EPAT2RoomR.EErrorCodes.PartialConversionFailed;
                }

            }

            if (items.Count > 0)
            {
                if (E2RCommon._BeamFormingMicrophones.ContainsKey(configName))
                {
                    E2RCommon._BeamFormingMicrophones.Remove(configName);
                }
                // As for basic microphones, a repeated config name replaces the earlier list here.
                // An empty result leaves any earlier list untouched.
                E2RCommon._BeamFormingMicrophones.Add(configName, items);
            }
            return retValue;
        }

        private byte GetLocateTimeoutFromParent(object robj, string sn)
        {
            // 0xFF means no matching parent was found. When several parents share the serial
            // number, the last one wins.
            byte locateTimeout = 0xFF;
            if (robj is CBeamFormingMicrophone)
            {
                foreach (CBeamForm2DeviceProps beamForm2 in Kernel.BeamForm2DeviceProps)
                {
                    if (beamForm2.SerialNumber == sn)
                        locateTimeout = (byte)beamForm2.LocateTimeout;
                }
            }
            else if (robj is CCTBeamFormingMicrophone)
            {
                foreach (CCTBeamForm2DeviceProps cTBeamForm2 in Kernel.CTBeamForm2DeviceProps)
                {
                    if (cTBeamForm2.SerialNumber == sn)
                        locateTimeout = (byte)cTBeamForm2.LocateTimeout;
                }
            }
            else if (robj is CCTHBeamFormingMicrophone)
            {
                foreach (CCTHBeamForm2DeviceProps cTHBeamForm2 in Kernel.CTHBeamForm2DeviceProps)
                {
                    if (cTHBeamForm2.SerialNumber == sn)
                        locateTimeout = (byte)cTHBeamForm2.LocateTimeout;
                }
            }
            else
            {
                // Only the three microphone types above have parent properties; any other type
                // throws rather than falling back.
                throw new ArgumentOutOfRangeException("robj", string.Format("Type {0} not implemented", robj.GetType()));
            }

            if (locateTimeout == 0xFF)
            {
                E2RCommon.ThrowNotImplementedException(nameof(GetLocateTimeoutFromParent),
                    string.Format("Could not find locate timeout for {0} with parent {1}", robj.GetType(), sn));
                // Fallback when no parent props match the serial number.
                locateTimeout = 30;
            }

            return locateTimeout;
        }
    }
}

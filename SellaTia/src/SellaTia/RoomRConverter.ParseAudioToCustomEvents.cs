/*
 * Converts comma-separated device rows and RoomR audio-configuration objects into converter state:
 * IRCommand lists, VTable device and plink records, and per-configuration dictionaries held in
 * E2RCommon. The row converters split a header and a data row on commas and match columns by
 * position. The Parse methods walk arrays of RoomR objects, convert each item with CopyRoomRToEPA,
 * and file the batch under the audio configuration's name. ParseAudioConfigurations is the hub: it
 * records divider states and then feeds each configuration's arrays to the specialised parsers in
 * a fixed sequence. They share _Groups, _RoomDividerState, _CustomEvents, the plink and GLink
 * index maps and the ref error code. Most Parse methods catch a failing item, set
 * PartialConversionFailed, and go on with the rest of the batch.
 */
using System;
using System.Collections.Generic;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Slf;
using ZalviVio;
using static SellaTia.EPAT2RoomR;
using System.Diagnostics;

namespace SellaTia
{
    internal partial class RoomRConverter
    {
        /// <summary>
        /// Builds one STACK packet from a CSV row and converts it to an IRCommand. The row needs a
        /// column for each EPAStKeys index read, and fields are taken by position without trimming.
        /// On success the command is appended. When conversion returns false but reports a success
        /// status, the row counts as handled and nothing is added. Otherwise the row is passed to
        /// ThrowNotImplementedException at Error level and bRetVal stays false.
        /// </summary>
        private bool ConvertStackLine(string row, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool bRetVal = true;
            // Split does no quote handling, so a value containing a comma shifts every later
            // field.
            string[] fields = row.Split(',');
            // pull the line
            CSTACKCmd epaStackCmd = new CSTACKCmd();
            epaStackCmd.STACK.STACK_BN = MyConvert.ToDecimal(fields[(int)EPAStKeys.STACK_BN]);
            epaStackCmd.STACK.STACK_PN = MyConvert.ToDecimal(fields[(int)EPAStKeys.STACK_PN]);
            epaStackCmd.STACK.STACK_PV = fields[(int)EPAStKeys.STACK_PV];
            // PVL is computed from PV's character count, so PV must be assigned before this line.
            epaStackCmd.STACK.STACK_PVL = E2RCommon.AdjustStringLength(epaStackCmd.STACK.STACK_PV.Length);

            string payload = String.Empty;
            // The payload is produced from the STACK fields filled above, so this call must come
            // after them.
            epaStackCmd.GetEPACommandPayload(ref payload);

            // Wraps the payload in a no-response command packet and serialises it into the byte
            // stream that ConvertFromEpa reads.
            byte[] tempBytes = new CommPacketStructure(E2RCommon, Kernel)
            {
                CommandType = (uint)EPACommandTypes.EPA_CMD_STACK,
                PacketType = (uint)EPAPacketTypes.EPA_PKT_TYPE_CMD_NO_RESP,
                Status = (uint)EPAPacketStatus.EPA_PKT_STAT_STILL_WAITING,
                PayloadData = payload,
            }.GetDataStream();

            IRCommand tempCommand;
            bool tempSuccessStatus;
            // tempSuccessStatus is inspected only when ConvertFromEpa returns false.
            bRetVal = CommandConverter.ConvertFromEpa(VTable, tempBytes, out tempCommand, out tempSuccessStatus);
            if (bRetVal)
            {
                commands.Add(tempCommand);
            }
            else
            {
                // A false result with tempSuccessStatus set is treated as a handled row: the
                // method reports success but adds no command.
                if (tempSuccessStatus)
                {
                    bRetVal = true;
                }
                else
                {
                    E2RCommon.ThrowNotImplementedException("ConvertStackLine", $"Converting stack line {row} failed.", LogLevel.Error);
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Fills a VTable device from one data row, using a parallel header row to name each
        /// column. Columns are matched by index, so the row needs at least as many fields as the
        /// header. Header names must match the case labels exactly, including case and spacing.
        /// Unknown headers and unknown box models are passed to ThrowNotImplementedException at
        /// Error level. Returns true whatever it finds.
        /// </summary>
        private bool ConvertVBoxLine(string header, string row, ref CVTableDevice device, ref EErrorCodes error)
        {
            // [box model,serial number,version,OID], [TIMP-012,120200900014,v1.0.7,60095991]
            bool bRetVal = true;
            string[] fields = row.Split(',');
            string[] headerFields = header.Split(',');

            E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", $"Converting line {row}", LogLevel.Debug);

            for (int i = 0; i < headerFields.Length; i++)
            {
                string headerField = headerFields[i];
                switch (headerField)
                {
                    case "BOX MODEL":
                    case "MODEL":
                        // Each known model sets DeviceType, IDNode.Type and OriginalType together.
                        // Several models share a type; for example TIMP-003, TIMP-004 and TIMP-012
                        // all become PRC003.
                        switch (fields[i])
                        {
                            case "TIMP-001": // Meter, 8 Lines Dot Matrix
                                device.DeviceType = (ushort)EDataType.MET008;
                                device.IDNode.Type = (uint)EDataType.MET008;
                                device.OriginalType = (uint)EDataType.MET008;
                                break;
                            case "TIMP-002": // Meter, LCD
                                device.DeviceType = (ushort)EDataType.MET009;
                                device.IDNode.Type = (uint)EDataType.MET009;
                                device.OriginalType = (uint)EDataType.MET009;
                                break;
                            case "TIMP-003": // Master CPU
                            case "TIMP-004": // Master CPU
                                device.DeviceType = (ushort)EDataType.PRC003;
                                device.IDNode.Type = (uint)EDataType.PRC003;
                                device.OriginalType = (uint)EDataType.PRC003;
                                break;
                            case "TIMP-005": // Mouse, 30 key, generic
                                device.DeviceType = (ushort)EDataType.MET008;
                                device.IDNode.Type = (uint)EDataType.MET008;
                                device.OriginalType = (uint)EDataType.MET008;
                                break;
                            case "TIMP-006": // Mouse, LCD 80x2
                                device.DeviceType = (ushort)EDataType.MET009;
                                device.IDNode.Type = (uint)EDataType.MET009;
                                device.OriginalType = (uint)EDataType.MET009;
                                break;
                            case "TIMP-010": // Card Key Reader
                                device.DeviceType = (ushort)EDataType.KDV005;
                                device.IDNode.Type = (uint)EDataType.KDV005;
                                device.OriginalType = (uint)EDataType.KDV005;
                                break;
                            case "TIMP-011": // Fingerprint reader
                                device.DeviceType = (ushort)EDataType.KDV006;
                                device.IDNode.Type = (uint)EDataType.KDV006;
                                device.OriginalType = (uint)EDataType.KDV006;
                                break;
                            case "TIMP-012": // Voice Reognition (audio) Device
                                device.DeviceType = (ushort)EDataType.PRC003;
                                device.IDNode.Type = (uint)EDataType.PRC003;
                                device.OriginalType = (uint)EDataType.PRC003;
                                break;
                            case "TIMP-013": // Camera
                                device.DeviceType = (ushort)EDataType.PRC007;
                                device.IDNode.Type = (uint)EDataType.PRC007;
                                device.OriginalType = (uint)EDataType.PRC007;
                                break;
                            // For this model OriginalType is MET008 while DeviceType and
                            // IDNode.Type are MET016. TIMP-015 likewise pairs MET017 with an
                            // OriginalType of MET009.
                            case "TIMP-014": // Meter, 16 Line Dot Matrix
                                device.DeviceType = (ushort)EDataType.MET016;
                                device.IDNode.Type = (uint)EDataType.MET016;
                                device.OriginalType = (uint)EDataType.MET008;
                                break;
                            case "TIMP-015": // Meter, LCD 80x2
                                device.DeviceType = (ushort)EDataType.MET017;
                                device.IDNode.Type = (uint)EDataType.MET017;
                                device.OriginalType = (uint)EDataType.MET009;
                                break;
                            case "TIMP-016": // Room Panel, 20 button fixed hardkey
                                device.DeviceType = (ushort)EDataType.BTN010;
                                device.IDNode.Type = (uint)EDataType.BTN010;
                                device.OriginalType = (uint)EDataType.BTN010;
                                break;
                            case "TIMP-017": // Room Panel, 20 button small touchscreen
                                device.DeviceType = (ushort)EDataType.BTN011;
                                device.IDNode.Type = (uint)EDataType.BTN011;
                                device.OriginalType = (uint)EDataType.BTN011;
                                break;
                            case "TIMP-018": // Room Panel, 4 button fixed hardkey
                                device.DeviceType = (ushort)EDataType.BTN012;
                                device.IDNode.Type = (uint)EDataType.BTN012;
                                device.OriginalType = (uint)EDataType.BTN012;
                                break;
                            case "TIMP-019": // Room Panel, 8 button fixed hardkey
                                device.DeviceType = (ushort)EDataType.BTN013;
                                device.IDNode.Type = (uint)EDataType.BTN013;
                                device.OriginalType = (uint)EDataType.BTN013;
                                break;
                            case "TIMP-020": // EV-01 Small
                                device.DeviceType = (ushort)EDataType.BTN014;
                                device.IDNode.Type = (uint)EDataType.BTN014;
                                device.OriginalType = (uint)EDataType.BTN014;
                                break;
                            case "TIMP-021": // EV-01 Large
                                device.DeviceType = (ushort)EDataType.BTN015;
                                device.IDNode.Type = (uint)EDataType.BTN015;
                                device.OriginalType = (uint)EDataType.BTN015;
                                break;
                            case "TIMP-022": // ET-01 Small Handset
                                device.DeviceType = (ushort)EDataType.MET016;
                                device.IDNode.Type = (uint)EDataType.MET016;
                                device.OriginalType = (uint)EDataType.MET016;
                                break;
                            case "TIMP-023": // ET-01 Large Handset
                                device.DeviceType = (ushort)EDataType.MET017;
                                device.IDNode.Type = (uint)EDataType.MET017;
                                device.OriginalType = (uint)EDataType.MET017;
                                break;
                            default:
                                E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", E2RCommon.MyFormat("Box model {0} not implemented", fields[i]), LogLevel.Error);
                                break;
                        }
                        break;
                    case "BOX SERIAL No":
                    case "SERIAL No":
                        device.SerialNumber = fields[i];
                        break;
                    case "GLINK ORDER":
                        byte tempValue;
                        // Any value that is not a whole number from 0 to 255 stores 255; for
                        // example "300" or "abc" both give GLinkOrder 255.
                        if (byte.TryParse(fields[i], out tempValue))
                        {
                            device.GLinkOrder = tempValue;
                        }
                        else
                        {
                            device.GLinkOrder = 255;
                        }
                        break;
                    case "BOX DID":
                    case "DID":
                        uint objectId = MyConvert.ToUInt32(fields[i]);
                        // DIDs of 1000 and above are shifted down by 1000, so 1012 gives ObjectID
                        // 12, while 999 is kept as 999.
                        if (objectId >= 1000)
                        {
                            objectId -= 1000;
                        }
                        device.IDNode.ObjectID = objectId;
                        break;
                    case "BOX LABEL":
                    case "LABEL":
                        device.Name = fields[i];
                        break;
                    case "BOX VERSION":
                        device.Version = fields[i];
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException("ConvertVBoxLine", E2RCommon.MyFormat("header {0} not implemented", headerFields[i]), LogLevel.Error);
                        break;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Fills a plink record with the same column-by-header scheme as ConvertVBoxLine. devName
        /// appears only in the Debug message. Type, IChan and OChan are recognised but not stored.
        /// For PlinkOrder, EPT and EPN, a value that fails to parse leaves the device field
        /// unchanged. Returns true in every case.
        /// </summary>
        private bool ConvertPlinkLine(string devName, string header, string row, ref CVTablePlink device, ref EErrorCodes error)
        {
            // [ Type,PlinkOrder, IChan,EPT,EPN, OChan,SerialNo,BoxName, MdoVersion],
            // [ 24, 3,0,102,1, 0,120200900015,Codec I/O Test, v1.4.5]
            bool bRetVal = true;
            string[] fields = row.Split(',');
            string[] headerFields = header.Split(',');

            E2RCommon.ThrowNotImplementedException("ConvertPlinkLine", $"Converting line {devName}, {row}", LogLevel.Debug);

            for (int i = 0; i < headerFields.Length; i++)
            {
                string headerField = headerFields[i];
                switch (headerField)
                {
                    case "Type":
                        break;
                    case "IChan":
                        break;
                    case "OChan":
                        break;
                    case "SerialNo":
                        device.SerialNumber = fields[i];
                        break;
                    case "PlinkOrder":
                        byte tempValue;
                        if (!byte.TryParse(fields[i], out tempValue))
                        {
                            // This continue moves on to the next header column of the for loop,
                            // not just out of the switch, so PLinkOrder keeps its earlier value.
                            continue;
                        }
                        device.PLinkOrder = tempValue;
                        break;
                    case "EPT":
                        decimal tempEpt = 0;
                        if (!decimal.TryParse(fields[i], out tempEpt))
                        {
                            continue;
                        }
                        // EPT is passed with a zero second argument, and only the first item of
                        // the returned tuple is kept, as the device type.
                        var tempTypes = E2RCommon.GetObjectFromEPA(tempEpt, Decimal.Zero);
                        device.Type = (uint)tempTypes.Item1;
                        break;
                    case "EPN":
                        uint endpointNumber;
                        if (!uint.TryParse(fields[i], out endpointNumber))
                        {
                            continue;
                        }
                        device.ID = endpointNumber;
                        break;
                    case "BoxName":
                        device.Name = fields[i];
                        break;
                    case "MdoVersion":
                        device.Version = fields[i];
                        break;
                    default:
                        E2RCommon.ThrowNotImplementedException("ConvertPlinkLine", E2RCommon.MyFormat("header {0} not implemented", headerFields[i]), LogLevel.Error);
                        break;
                }
            }

            return bRetVal;
        }

        /// <summary>
        /// Creates one CSetValue for each VoIP device in the VTable from a single row. BN and DATA1
        /// are read by EPAVoipKeys position, and the column at index 2 supplies the value. Devices
        /// whose location lookup returns null are skipped. A value that fails to convert drops that
        /// device's command without touching error. Always returns true.
        /// </summary>
        private bool ConvertVoipLine(string row, ref List<IRCommand> commands, ref EErrorCodes error)
        {
            bool bRetVal = true;
            string[] fields = row.Split(',');
            ushort tempBNValue = MyConvert.ToUInt16(fields[(int)EPAVoipKeys.BN]);
            decimal tempPNValue = MyConvert.ToDecimal(fields[(int)EPAVoipKeys.DATA1]);

            foreach (CVTableDevice device in VTable.VTableDevice)
            {
                // Every VTable device is checked for every row; only those for which IsVoipDevice
                // accepts the DeviceType get a command.
                if (IsVoipDevice(device.DeviceType))
                {
                    CSetValue cmd = new CSetValue();

                    // The location is looked up from the device's object ID, with PRC as the EPA
                    // device type and the row's BN value.
                    cmd.LocationID = E2RCommon.GetRoomrLocationIdFromEPA(VTable, Kernel, false, (object)device.IDNode.ObjectID, (ushort)EEPADID.EEPADID_PRC, (ushort)1, tempBNValue, 0);
                    if (cmd.LocationID != null)
                    {
                        bool isPN;
                        // The property ID comes from the fixed 97 together with BN and the DATA1
                        // value. The property type derived from it decides how fields[2] is
                        // encoded into bytes.
                        cmd.PropertyID = E2RCommon.GetRoomrPropertyIdFromEPA(97, tempBNValue, tempPNValue, out isPN);
                        cmd.PropertyTypeID = E2RCommon.GetPropertyTypeIdFromPropertyId(cmd.PropertyID);
                        cmd.SuccessStatus = true;
                        // Any exception from value conversion is swallowed, so a value that does
                        // not fit the property type yields no command for that device.
                        try
                        {
                            byte[] tempBytes = E2RCommon.GetValueArrayFromString(fields[2], cmd.PropertyTypeID);
                            cmd.ValueArrayLength = (uint)tempBytes.Length;
                            cmd.ValueArray = tempBytes;
                            commands.Add(cmd);
                        }
                        catch { }
                    }
                }
            }


            return bRetVal;
        }

        /// <summary>
        /// For each audio configuration, records its divider states once and then runs every
        /// sub-parser on that configuration's arrays. Each parser call overwrites bRetVal, so the
        /// method returns the result of ParseOutputRefCustomProps for the last configuration, or
        /// true when configs is empty. All parsers share the ref error, so a later write replaces
        /// an earlier one.
        /// </summary>
        private bool ParseAudioConfigurations(CPhysicalRoom room, string subroomName, uint subroomID, bool isAtomicSubroom, CAudioConfiguration[] configs, uint roomNumber, ref EErrorCodes error)
        {
            bool bRetVal = true;



            foreach (CAudioConfiguration tempConfig in configs)
            {
                // The divider-state entry is keyed by configuration name only. If configurations
                // of the same name appear in several subrooms, the first room number, subroom name
                // and states are kept.
                if (!_RoomDividerState.ContainsKey(tempConfig.Name))
                {
                    sRoomDivStateTable tempDivState = new sRoomDivStateTable(roomNumber, subroomName, tempConfig.Name);
                    // GetDividerStates runs only when a configuration name is first seen.
                    tempDivState.DividerStates = GetDividerStates(room, subroomID, isAtomicSubroom);

                    _RoomDividerState.Add(tempConfig.Name, tempDivState);
                }

                // The parsers always run in this order. ParseCustomEvents re-sorts the whole
                // _CustomEvents list after each configuration.
                bRetVal = ParseBasicMicrophones(subroomName, tempConfig.Name, tempConfig.BasicMicrophones, ref error);
                bRetVal = ParseBeamFormingMicrophones(subroomName, tempConfig.Name, tempConfig.BeamFormingMicrophones, ref error);
                bRetVal = ParseCrosspoints(room, subroomName, tempConfig.Name, tempConfig.Crosspoints, ref error);
                bRetVal = ParseCustomEvents(subroomName, tempConfig.Name, tempConfig.ConvergeMatrixEvents, ref error);
                bRetVal = ParseDanteInput(subroomName, tempConfig.Name, tempConfig.DanteInput, ref error);
                bRetVal = ParseDanteOutput(subroomName, tempConfig.Name, tempConfig.DanteOutput, ref error);
                bRetVal = ParseDialogMicrophones(subroomName, tempConfig.Name, tempConfig.DialogMicrophones, ref error);
                bRetVal = ParseEventActions(subroomName, tempConfig.Name, tempConfig.EventActions, ref error);
                bRetVal = ParseFaders(subroomName, tempConfig.Name, tempConfig.Faders, ref error);
                bRetVal = ParseMicrophones(subroomName, tempConfig.Name, tempConfig.Microphones, ref error);
                bRetVal = ParseStandardMicrophones(subroomName, tempConfig.Name, tempConfig.StandardMicrophone, ref error);
                bRetVal = ParseGatingGroupPropsObjs(subroomName, tempConfig.Name, tempConfig.GatingGroupPropsObjs, ref error);
                bRetVal = ParseInputs(subroomName, tempConfig.Name, tempConfig.Inputs, ref error);
                bRetVal = ParseOutputGRs(subroomName, tempConfig.Name, tempConfig.OutputGRs, ref error);
                // ParseOutputRefs receives only the AEC reference array, without the subroom or
                // configuration name.
                bRetVal = ParseOutputRefs(tempConfig.AECRefs, ref error);
                bRetVal = ParseOutputs(subroomName, tempConfig.Name, tempConfig.Outputs, ref error);
                bRetVal = ParseProcBlocks(subroomName, tempConfig.Name, tempConfig.ProcBlocks, ref error);
                bRetVal = ParseSpeakerOutputs(subroomName, tempConfig.Name, tempConfig.SpeakerOutput, ref error);

                // The Skype arrays go through the same ParseVoipReceives and ParseVoipTransmits
                // methods that handle the VoIP arrays further down.
                bRetVal = ParseVoipReceives(subroomName, tempConfig.Name, tempConfig.SkypeReceives, ref error);
                bRetVal = ParseVoipTransmits(subroomName, tempConfig.Name, tempConfig.SkypeTransmits, ref error);
                bRetVal = ParseTelcoReceives(subroomName, tempConfig.Name, tempConfig.TelcoReceives, ref error);
                bRetVal = ParseTelcoTransmits(subroomName, tempConfig.Name, tempConfig.TelcoTransmits, ref error);
                bRetVal = ParseUsbReceives(subroomName, tempConfig.Name, tempConfig.UsbReceives, ref error);
                bRetVal = ParseUsbTransmits(subroomName, tempConfig.Name, tempConfig.UsbTransmits, ref error);
                bRetVal = ParseVoipReceives(subroomName, tempConfig.Name, tempConfig.VoipReceives, ref error);
                bRetVal = ParseVoipTransmits(subroomName, tempConfig.Name, tempConfig.VoipTransmits, ref error);
                bRetVal = ParseUsbReceiveExps(subroomName, tempConfig.Name, tempConfig.UsbReceiveExps, ref error);
                bRetVal = ParseUsbTransmitExps(subroomName, tempConfig.Name, tempConfig.UsbTransmitExps, ref error);

                bRetVal = ParseOutputRefProps(subroomName, tempConfig.Name, tempConfig.OutputRefPropsArray, ref error);
                bRetVal = ParseOutputRefCustomProps(subroomName, tempConfig.Name, tempConfig.OutputRefCustomPropsArray, ref error);
            }

            return bRetVal;
        }

        /// <summary>
        /// Converts each basic microphone to a CTIMP013Microphone and files the batch under the
        /// configuration name. A microphone whose conversion throws is left out and error becomes
        /// PartialConversionFailed, while the rest still convert. Returns true in every case.
        /// </summary>
        private bool ParseBasicMicrophones(string subroomName, string configName, CBasicMicrophone[] basicMicrophones, ref EErrorCodes error)
        {
            bool bRetVal = true;
            List<CTIMP013Microphone> convMics = new List<CTIMP013Microphone>();
            foreach (CBasicMicrophone mic in basicMicrophones)
            {
                try
                {
                    CTIMP013Microphone epaMic = new CTIMP013Microphone();
                    CopyRoomRToEPA(mic, ref epaMic);
                    convMics.Add(epaMic);

                    List<object> group = new List<object>();
                    group.Add(epaMic);
                    // Each converted microphone also becomes a one-item group named after its
                    // channel. If a group of that name already exists, the earlier group stays.
                    if (!_Groups.ContainsKey(mic.ChannelName))
                    {
                        _Groups.Add(mic.ChannelName, group);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            // An empty batch, from no input or from all items failing, leaves any earlier list for
            // this configuration in place.
            if (convMics.Count > 0)
            {
                // Replaces any earlier list for this configuration, as beam-forming and crosspoint
                // parsing do.
                if (E2RCommon._Microphones.ContainsKey(configName))
                {
                    E2RCommon._Microphones.Remove(configName);
                }
                E2RCommon._Microphones.Add(configName, convMics);
            }
            return bRetVal;
        }

        /// <summary>
        /// Returns true without reading its arguments.
        /// </summary>
        private bool ParseBeamForm2DeviceProps(CBeamForm2DeviceProps[] beamForm2DeviceProps, ref EErrorCodes error)
        {
            return true;
        }

        /// <summary>
        /// Converts beamforming microphones and gives each one a plink up channel, a plink down
        /// channel and a GLink slot, then files the batch under the configuration name. Channel
        /// numbers come from per-object counters in _PlinkUpIndex and _PlinkDownIndex, which must
        /// already hold an entry for the object ID. A missing entry or any other exception drops
        /// that microphone and sets PartialConversionFailed.
        /// </summary>
        private bool ParseBeamFormingMicrophones(string subroomName, string configName, CBeamFormingMicrophone[] bfmMicrophones, ref EErrorCodes error)
        {
            bool bRetVal = true;
            List<CTIMP013Beamforming_Mic> convBFMs = new List<CTIMP013Beamforming_Mic>();
            foreach (CBeamFormingMicrophone bfm in bfmMicrophones)
            {
                try
                {
                    // The object ID comes from the first IDNode, so the location needs at least
                    // one node. The serial number is taken from the parent location and the SEPN
                    // from the VTable.
                    uint tempObjectID = bfm.LocationID.IDNode[0].ObjectID;
                    string sn = GetSerialNumberFromParent(bfm.LocationID);
                    ushort tempTBType = E2RCommon.GetSepnFromVTable(bfm.LocationID, sn, Kernel, VTable);
                    // The up and down keys hold the same values but index separate maps, so one
                    // microphone can get different up and down channel numbers.
                    var upKey =  new Tuple<uint, ushort, ushort>(
                        tempObjectID,
                        (ushort)EDataType.DAC013,
                        tempTBType);
                    var downKey = new Tuple<uint, ushort, ushort>(
                        tempObjectID,
                        (ushort)EDataType.DAC013,
                        tempTBType);
                    // A new key takes the object's current counter, which is then
                    // post-incremented. For example, if _PlinkUpIndex[3] is 0, the first new
                    // microphone on object 3 gets up channel 0 and the counter becomes 1. A key
                    // seen before keeps its number, so a repeated microphone reuses its channel.
                    if (!_PLinkUpMapping.ContainsKey(upKey))
                        _PLinkUpMapping.Add(upKey, _PlinkUpIndex[tempObjectID]++);
                    if (!_PLinkDownMapping.ContainsKey(downKey))
                        _PLinkDownMapping.Add(downKey, _PlinkDownIndex[tempObjectID]++);

                    CTIMP013Beamforming_Mic epaBfm = new CTIMP013Beamforming_Mic();
                    epaBfm.ID = tempTBType;
                    epaBfm.TIMP013Beamforming_MicEXP.EXP_SN = sn;
                    // Channel numbers are read back from the maps, not from the counters, so they
                    // are correct whether the key was just added or already present.
                    epaBfm.TIMP013Beamforming_MicINPUT_CHANNEL.INPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkUpMapping[upKey]);
                    epaBfm.TIMP013Beamforming_MicOUTPUT_CHANNEL.OUTPUT_CHANNEL_NUMBER = MyConvert.ToByte(_PLinkDownMapping[downKey]);
                    CopyRoomRToEPA(bfm, ref epaBfm, false, sn);

                    convBFMs.Add(epaBfm);

                    // The GLink key pairs the DSP_MIC type with the system number built from the
                    // object ID and the down channel. Each new key takes the next value of
                    // _GLinkIndex, a single counter shared across all object IDs.
                    var tempKey = new Tuple<ushort, uint>((ushort)EDataTypeEPA.DSP_MIC,
                        MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(tempObjectID, _PLinkDownMapping[downKey])));
                    if (!_GLinkAssignmentMapping.ContainsKey(tempKey))
                    {
                        _GLinkAssignmentMapping.Add(tempKey, _GLinkIndex++);
                    }

                    List<object> group = new List<object>();
                    group.Add(epaBfm);
                    if (!_Groups.ContainsKey(bfm.ChannelName))
                    {
                        _Groups.Add(bfm.ChannelName, group);
                    }
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (convBFMs.Count > 0)
            {
                if (E2RCommon._BeamFormingMicrophones.ContainsKey(configName))
                {
                    E2RCommon._BeamFormingMicrophones.Remove(configName);
                }
                E2RCommon._BeamFormingMicrophones.Add(configName, convBFMs);
            }

            return bRetVal;
        }

        private bool ParseCommands(CCommand[] commands, ref EErrorCodes error)
        {
            return true;
        }

        /// <summary>
        /// Builds a named group from each component group by resolving every member ID to a channel
        /// in the room, using the routable type converted to an EDataType. The group is stored only
        /// after all members resolve, so one failing member drops the whole group and sets
        /// PartialConversionFailed. Unlike the per-device groups, no ContainsKey check is made
        /// before Add. Returns true in every case.
        /// </summary>
        private bool ParseComponentGroups(CPhysicalRoom room, CComponentGroup[] componentGroups, ref EErrorCodes error)
        {
            foreach (var compGrp in componentGroups)
            {
                try
                {
                    var chans = new List<object>();
                    string groupName = compGrp.Name;
                    EDataType compType = E2RCommon.ConvertRoutableTypeToEObject(compGrp.RoutableComponentGrpType);
                    foreach (CIDList compItem in compGrp.MemberIDs)
                    {
                        var comp = GetChannelFromRoom(room, compType, compItem.ID);
                        chans.Add(comp);
                    }

                    _Groups.Add(groupName, chans);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            return true;
        }

        private bool ParseControllers(CController[] controllers, ref EErrorCodes error)
        {
            return true;
        }

        /// <summary>
        /// Converts GPIO expanders, registers each one as a one-item group under its name, and then
        /// lists the converted expanders under the audio configuration names in the kernel. The ID
        /// comes from the SEPN lookup, and the device's serial number fills both the EXP and UNIT
        /// serial fields. A conversion failure drops the item and sets PartialConversionFailed.
        /// Returns true in every case.
        /// </summary>
        private bool ParseCP2GPIOExpanderDevicePropsArray(CCP2GPIOExpanderDeviceProps[] cP2GPIOExpanderDevicePropsArray, ref EErrorCodes error)
        {
            bool bRetVal = true;
            List<CTIMP013GPIO_Exp> convGPIOs = new List<CTIMP013GPIO_Exp>();
            foreach (CCP2GPIOExpanderDeviceProps gpio in cP2GPIOExpanderDevicePropsArray)
            {
                try
                {
                    string sn = gpio.SerialNumber;
                    ushort tempTBType = E2RCommon.GetSepnFromVTable(gpio.LocationID, sn, Kernel, VTable);
                    CTIMP013GPIO_Exp smtx = new CTIMP013GPIO_Exp();
                    smtx.ID = tempTBType;
                    smtx.TIMP013GPIO_ExpEXP.TIMP013GPIO_ExpEXP_EXP_SN = sn;
                    smtx.TIMP013GPIO_ExpUNIT.TIMP013GPIO_ExpUNIT_UNIT_SN = sn;
                    CopyRoomRToEPA(gpio, ref smtx, false);
                    convGPIOs.Add(smtx);

                    var group = new List<object>();
                    group.Add(smtx);
                    if (!_Groups.ContainsKey(gpio.Name))
                    {
                        _Groups.Add(gpio.Name, group);
                    }

                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            // A converted expander is matched to a source entry when its RmrLabel equals the
            // source Name. It is then added to the list of every audio configuration in every
            // subroom of every physical room. The Contains check stops duplicates when
            // configuration names repeat across subrooms or two source entries share a name. The
            // work grows as sources × converted items × configurations.
            if (convGPIOs.Count > 0)
            {
                foreach (CCP2GPIOExpanderDeviceProps tempGPIO in cP2GPIOExpanderDevicePropsArray)
                {
                    foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
                    {
                        foreach (CSubroom sr in pr.Subrooms)
                        {
                            foreach (CAudioConfiguration ac in sr.AudioConfigurations)
                            {
                                foreach (CTIMP013GPIO_Exp gpio in convGPIOs)
                                {
                                    if (gpio.RmrLabel == tempGPIO.Name)
                                    {
                                        if (!E2RCommon._GPIODevices.ContainsKey(ac.Name))
                                        {
                                            E2RCommon._GPIODevices.Add(ac.Name, new List<CTIMP013GPIO_Exp>());
                                        }

                                        if (!E2RCommon._GPIODevices[ac.Name].Contains(gpio))
                                        {
                                            E2RCommon._GPIODevices[ac.Name].Add(gpio);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Handles USB expanders with the same two passes as the GPIO expander parser and stores
        /// them in _USBDevices. Only the EXP serial is set here, and the serial number is also
        /// passed to CopyRoomRToEPA.
        /// </summary>
        private bool ParseCP2USBExpanderDevicePropsArray(CCP2USBExpanderDeviceProps[] cP2USBExpanderDevicePropsArray, ref EErrorCodes error)
        {
            bool bRetVal = true;
            List<CTIMP013USB_Exp> convUSBs = new List<CTIMP013USB_Exp>();
            foreach (CCP2USBExpanderDeviceProps usb in cP2USBExpanderDevicePropsArray)
            {
                try
                {
                    string snpd = usb.SerialNumber;

                    ushort tempTBType = E2RCommon.GetSepnFromVTable(usb.LocationID, snpd, Kernel, VTable);
                    CTIMP013USB_Exp smtx = new CTIMP013USB_Exp();
                    smtx.ID = tempTBType;
                    smtx.TIMP013USB_ExpEXP.TIMP013USB_ExpEXP_EXP_SN = snpd;
                    CopyRoomRToEPA(usb, ref smtx, false, snpd);
                    convUSBs.Add(smtx);

                    var group = new List<object>();
                    group.Add(smtx);
                    if (!_Groups.ContainsKey(usb.Name))
                    {
                        _Groups.Add(usb.Name, group);
                    }

                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }

            // Each matching converted USB expander is added once to every audio configuration name
            // in the kernel, matched by RmrLabel as for GPIO.
            if (convUSBs.Count > 0)
            {
                foreach (CCP2USBExpanderDeviceProps tempUSB in cP2USBExpanderDevicePropsArray)
                {
                    foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
                    {
                        foreach (CSubroom sr in pr.Subrooms)
                        {
                            foreach (CAudioConfiguration ac in sr.AudioConfigurations)
                            {
                                foreach (CTIMP013USB_Exp usb in convUSBs)
                                {
                                    if (usb.RmrLabel == tempUSB.Name)
                                    {
                                        if (!E2RCommon._USBDevices.ContainsKey(ac.Name))
                                        {
                                            E2RCommon._USBDevices.Add(ac.Name, new List<CTIMP013USB_Exp>());
                                        }

                                        if (!E2RCommon._USBDevices[ac.Name].Contains(usb))
                                        {
                                            E2RCommon._USBDevices[ac.Name].Add(usb);
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
            }
            return bRetVal;
        }

        /// <summary>
        /// Converts each crosspoint to a CMTX with the room passed to CopyRoomRToEPA. When at least
        /// one converts, the configuration's crosspoint list is replaced. Failed items are dropped
        /// and set PartialConversionFailed. Returns true in every case.
        /// </summary>
        private bool ParseCrosspoints(CPhysicalRoom room, string subroomName, string configName, CCrosspoint[] crosspoints, ref EErrorCodes error)
        {
            bool bRetVal = true;
            List<CMTX> mtxs = new List<CMTX>();
            foreach (CCrosspoint cp in crosspoints)
            {
                try
                {
                    CMTX smtx = new CMTX();
                    CopyRoomRToEPA(cp, ref smtx, room);
                    mtxs.Add(smtx);
                }
                catch
                {
                    error = EErrorCodes.PartialConversionFailed;
                }
            }
            if (mtxs.Count > 0)
            {
                if (E2RCommon._Crosspoints.ContainsKey(configName))
                {
                    E2RCommon._Crosspoints.Remove(configName);
                }
                E2RCommon._Crosspoints.Add(configName, mtxs);
            }
            return bRetVal;
        }

        /// <summary>
        /// Turns each command of each matrix event into one text entry in _CustomEvents, whose
        /// lines read event ID, command fields, then target device. A command with no byte payload
        /// is built from its TextCommand. Otherwise the payload is decoded into a macro string that
        /// may span several lines. bRetVal is overwritten by each decoded command, so the result
        /// reflects the last command that had a payload, or true if none did.
        /// </summary>
        private bool ParseCustomEvents(string subroomName, string configName, CConvergeMatrixEvent[] customEvents, ref EErrorCodes error)
        {
            bool bRetVal = true;

            foreach (CConvergeMatrixEvent ev in customEvents)
            {
                foreach (CConvMatrixEvtCommand cmd in ev.ConvMatrixEvtCommands)
                {
                    try
                    {
                        if (cmd.Command.Cmd == null || cmd.Command.Cmd.Length == 0)
                        {
                            // no command just do the text 
                            string tempCmd = cmd.TextCommand;
                            // Spaces become field separators. Every occurrence of "call" and
                            // "execute" is replaced as a substring, including inside longer words.
                            tempCmd = tempCmd.Replace(' ', ',');
                            tempCmd = tempCmd.Replace("call", "MACRO");
                            tempCmd = tempCmd.Replace("execute", "PRESET");
                            // D3 pads the event ID to at least three digits. For example,
                            // TextCommand "call 5" with EventID 7 and target "A" gives
                            // "007,MACRO,5,A" plus a newline.
                            string tempLine = E2RCommon.MyFormat("{0,3:D3},{1},{2}{3}",
                                ev.EventID,
                                tempCmd,
                                cmd.TargetDevice,
                                Environment.NewLine);
                            _CustomEvents.Add(tempLine);
                        }
                        else
                        {
                            // decode the command and get the macro string
                            string macro = String.Empty;
                            bRetVal = GetMacroString(GetCommandFromByteArray(cmd.Command.Cmd), ref macro, ref error, false);
                            // Trim strips whitespace at both ends of the whole macro. The split
                            // then drops empty pieces, so CRLF pairs produce no blank lines.
                            macro = macro.Trim();
                            if (bRetVal)
                            {
                                // add the string
                                string[] tempLines = macro.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                                string tempEntry = string.Empty;
                                for (int i = 0; i < tempLines.Length; i++)
                                {
                                    // Each line gets the same event-ID prefix and target suffix as
                                    // the text path. For example, macro lines "A" and "B" for
                                    // event 12 and target T give "012,A,T" and "012,B,T", each
                                    // ending in a newline.
                                    tempLines[i] = tempLines[i].Insert(0, E2RCommon.MyFormat("{0,3:D3},", ev.EventID));
                                    tempLines[i] += E2RCommon.MyFormat(",{0}{1}", cmd.TargetDevice, Environment.NewLine);
                                    tempEntry += tempLines[i];
                                }

                                // The multi-line result is a single list entry, so sorting keeps
                                // its lines together and places it by its first line.
                                _CustomEvents.Add(tempEntry);

                            }
                            else
                            {
                                // A decode failure adds nothing for this command and sets
                                // CustomEventTranslationFailed. A later caught exception can
                                // replace this code with PartialConversionFailed.
                                error = EErrorCodes.CustomEventTranslationFailed;
                            }
                        }
                    }
                    catch
                    {
                        error = EErrorCodes.PartialConversionFailed;
                    }
                }
            }

            // The whole list is sorted, including entries added by earlier calls. Three-digit
            // padding makes event IDs 0 to 999 sort in numeric order as strings.
            _CustomEvents.Sort();

            return bRetVal;
        }
    }
}

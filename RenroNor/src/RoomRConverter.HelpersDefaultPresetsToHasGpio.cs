/*
 * Partial-class helpers for RoomRConverter that turn Kernel room data and text table files into
 * values for the converter's output. Room helpers walk Kernel.PhysicalRooms, their subrooms and
 * audio configurations to build default preset commands, comma-separated divider state strings and
 * object type and number pairs for a model ID, while the date helpers format schedule month and
 * year fields. GetTables recurses through a directory and hands each file to GetTablesFromFile,
 * which appends one (device name, table text, file name) tuple per START/END block to a shared
 * list. GetPlinkTable and GetVboxTable later take entries out of that list and remove them.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Linq;
using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using DaldaVan;
using ICSharpCode.SharpZipLib.Zip;
using System.Xml.Linq;
using Slf;
using static RenroNor.EPPT2RoomRCommon;

namespace RenroNor
{
    public partial class RoomRConverter
    {
        /// <summary>
        /// Appends one command for each available subroom whose DefaultAudioConfigID matches one of
        /// its audio configurations. Subrooms that are not available, or whose default ID matches
        /// none, add nothing. The caller's list is only appended to, so commands already in it stay
        /// in front.
        /// </summary>
        private void GetDefaultPresets(uint roomID, CSubroom[] subrooms, ref List<CROOMCmd> cmds)
        {
            foreach (var subroom in subrooms)
            {
                if (subroom.IsAvailable)
                {
                    foreach (var config in subroom.AudioConfigurations)
                    {
                        if (config.ID == subroom.DefaultAudioConfigID)
                        { // Found Default config
                            CROOMCmd cmd = new CROOMCmd();
                            // Each text field is paired with a length field set from the string
                            // just assigned. Keep each pair together if a value changes, or the
                            // lengths no longer match. The message, V3 and V4 fields are empty
                            // with length zero.
                            cmd.ROOM.ROOM_MSG = string.Empty;
                            cmd.ROOM.ROOM_MSGL = cmd.ROOM.ROOM_MSG.Length;
                            cmd.ROOM.ROOM_OPT = 7;
                            // Every command from one call carries the same roomID. V1 holds the
                            // subroom name and V2 the configuration name.
                            cmd.ROOM.ROOM_RN = roomID;
                            cmd.ROOM.ROOM_V1 = subroom.Name;
                            cmd.ROOM.ROOM_V1L = cmd.ROOM.ROOM_V1.Length;
                            cmd.ROOM.ROOM_V2 = config.Name;
                            cmd.ROOM.ROOM_V2L = cmd.ROOM.ROOM_V2.Length;
                            cmd.ROOM.ROOM_V3 = string.Empty;
                            cmd.ROOM.ROOM_V3L = cmd.ROOM.ROOM_V3.Length;
                            cmd.ROOM.ROOM_V4 = string.Empty;
                            cmd.ROOM.ROOM_V4L = cmd.ROOM.ROOM_V4.Length;
                            cmds.Add(cmd);
                            // Only the first configuration with the default ID is used, so
                            // duplicate IDs in one subroom still give a single command.
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Pulls the text between square brackets out of a file name. Returns an empty string when
        /// no name is found.
        /// </summary>
        private string GetDeviceNameFromFileName(string fileName)
        {
            // The pattern needs the bracket at the very start, then word characters, a dot and
            // more word characters. It is not anchored at the end, so "[Dev1]table.txt" and
            // "[Dev1]table.txt.bak" both give "Dev1". The greedy group runs to the last ']' that
            // still leaves a match.
            Regex r = new Regex(@"^\[(?<deviceName>.*)\]\w+\.\w+");
            string deviceName = r.IsMatch(fileName) ? r.Match(fileName).Result("${deviceName}") : string.Empty;

            // This branch is also taken when the regex matched an empty name such as "[]a.b". The
            // fallback takes the first bracket pair anywhere in the name. For example,
            // "site_[Dev1].txt" gives opening 5 and ending 10, so Substring(6, 4) = "Dev1".
            if (string.IsNullOrEmpty(deviceName))
            { // Try alternate form
                int opening = fileName.IndexOf("[");
                if (opening >= 0)
                {
                    int ending = fileName.IndexOf("]", opening);
                    // A missing ']' gives -1 and is skipped. Because ending must be above 1, an
                    // empty "[]" at the very start also stays empty, while "a[]" yields an empty
                    // name through the substring.
                    if (ending > 1)
                        deviceName = fileName.Substring(opening + 1, ending - opening - 1);
                }
            }

            return deviceName;
        }

        /// <summary>
        /// Builds one comma-separated entry per divider of the room for configiD. An entry is "1"
        /// for a divider whose left or right subroom list holds configiD, and "0" or "X" for the
        /// others, by the rules below. A room with no dividers gives an empty string.
        /// </summary>
        private string GetDividerStates(CPhysicalRoom room, uint configiD, bool isAtomicSubroom)
        {
            string[] dividers = new string[room.Dividers.Length];
            // Entry i stays null unless configiD is found in divider i's left or right list. Item1
            // is the divider ID, Item2 the left flag and Item3 the right flag.
            var openDivs = new Tuple<uint, bool?, bool?>[room.Dividers.Length];
            int openDivCount = 0;
            // Set open Dividers' key and convert all references to the configID to be 0;
            for (uint i = 0; i < room.Dividers.Length; i++)
            {
                bool? toLeft = null;
                bool? toRight = null;
                // Each subroom list is read up to its first zero entry, so it must hold a zero
                // before its end or the index runs out of range.
                for (int j = 0; room.Dividers[i].SubroomsToLeft[j] != 0; j++)
                {
                    if (room.Dividers[i].SubroomsToLeft[j] == configiD)
                    {
                        toLeft = true;
                        openDivs[i] = new Tuple<uint, bool?, bool?>(room.Dividers[i].ID, toLeft, toRight);
                    }
                }
                for (int j = 0; room.Dividers[i].SubroomsToRight[j] != 0; j++)
                {
                    if (room.Dividers[i].SubroomsToRight[j] == configiD)
                    {
                        toRight = true;
                        // Rebuilding the tuple keeps toLeft from the loop above, so a divider
                        // naming configiD on both sides ends with both flags true.
                        openDivs[i] = new Tuple<uint, bool?, bool?>(room.Dividers[i].ID, toLeft, toRight);
                    }
                }
            }

            // In this second pass, in rising index order, a divider flagged on the left becomes
            // "1" and every later still-null entry becomes "X". A divider flagged on the right
            // becomes "1" and every earlier still-null entry becomes "X". "X" only fills nulls,
            // but "1" overwrites an "X" set by an earlier divider.
            for (int i = 0; i < openDivs.Length; i++)
            {
                if (openDivs[i] != null)
                {
                    if (openDivs[i].Item2.GetValueOrDefault())
                    {
                        dividers[i] = "1";
                        openDivCount++;
                        for (int j = i + 1; j < dividers.Length; j++)
                        {
                            if (dividers[j] == null)
                                dividers[j] = "X";
                        }
                    }
                    if (openDivs[i].Item3.GetValueOrDefault())
                    {
                        dividers[i] = "1";
                        // A divider flagged on both sides is counted twice here, which pushes
                        // openDivCount above 1.
                        openDivCount++;
                        for (int j = i - 1; j >= 0; j--)
                        {
                            if (dividers[j] == null)
                                dividers[j] = "X";
                        }
                    }
                }
            }
            // The third pass fills what is still null. For an atomic subroom every such entry
            // becomes "X". Otherwise, with at most one open divider the entries become "0". With
            // more, an entry becomes "0" when IsInbetweenOnes accepts its position and "X" if not.
            for (int i = 0; i < dividers.Length; i++)
            {
                if (dividers[i] == null)
                {
                    if (!isAtomicSubroom)
                    {
                        if ((isAtomicSubroom) || (openDivCount <= 1))
                        {
                            dividers[i] = "0";
                        }
                        else if (IsInbetweenOnes(dividers, i))
                        {
                            dividers[i] = "0";
                        }
                        else
                        {
                            dividers[i] = "X";
                        }
                    }
                    else
                    {
                        dividers[i] = "X";
                    }
                }
            }

            // Example with three dividers, where configiD is only in divider 1's left list: pass
            // two gives [null, "1", "X"] with a count of 1. Pass three sets index 0 to "0", giving
            // "0,1,X", or "X,1,X" for an atomic subroom.
            var dividerString = string.Empty;
            for (var i = 0; i < dividers.Length; i++)
            {
                dividerString += dividers[i] + ",";
            }
            // Each entry is followed by a comma and Trim drops the final one. Every entry is
            // non-empty by now, so no other comma is removed.
            dividerString = dividerString.Trim(',');
            return dividerString;
        }

        /// <summary>
        /// Returns the last day of a month number as text. Only the month is used, so February
        /// gives "28" whatever the year. Any value outside 1 to 12 falls to the default and gives
        /// "30".
        /// </summary>
        private string GetEndOfMonthDay(int month)
        {
            switch (month)
            {
                case 2:
                    return "28";
                case 1: case 3: case 5:
                case 7: case 8: case 10:
                case 12:
                    return "31";
                default:
                    return "30";
            }
            
        }

        /// <summary>
        /// Merges the keys of the E2RCommon endpoint dictionaries into one list, in the order the
        /// loops appear, with each key once. List.Contains compares strings ordinally and
        /// case-sensitively, so keys that differ only in case are both kept. A key found in several
        /// dictionaries keeps the place of its first one.
        /// </summary>
        private List<string> GetEndPointKeys()
        {
            var list = new List<string>();
            // A new dictionary needs another loop like these, and where that loop is placed
            // decides where its new keys land in the list.
            foreach (var key in  E2RCommon._BeamFormingMicrophones.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._CTBeamFormingMicrophones.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._CTSpeakers.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._CT2BeamFormingMicrophones.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._CT2Speakers.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._Dialog360Mics.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._Dialog360Speakers.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._CTHBeamFormingMicrophones.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._CTHSpeakers.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._DialogMicrophones.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._UsbExpRxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._UsbExpTxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._Microphones.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._TelcoRxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._TelcoTxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._VoipRxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._VoipTxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._Outputs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._Speakers.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._ProcBlocks.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._Faders.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._UsbRxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._UsbTxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._VirtualRefs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._UserAgents.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._SRMicrophones.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._DanteRxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            foreach (var key in E2RCommon._DanteTxs.Keys)
                if (!list.Contains(key))
                    list.Add(key);
            return list;
        }

        /// <summary>
        /// Get the EPABox model from the given unwrapped DeviceProduct
        /// </summary>
        /// <param name="deviceType">
        /// The value of the Device.DeviceProduct after it is massaged.
        /// </param>
        /// <returns>
        /// A string of the EPABox model.
        /// </returns>
        private string GetEPABoxModelFromRoomr(uint deviceType)
        {
            // The model stays empty only when the default case runs and the reporting call
            // returns.
            string modelID = string.Empty;

            // The uint is read as an EDataType box value. Each known box type maps to a fixed
            // model string: HUD strings for the two video extender types and TIMP strings for the
            // rest.
            switch ((EDataType)deviceType)
            {
                case EDataType.BOX_TYPE_FORMATION_CAPTURE:
                    modelID = "TIMP-010";
                    break;
                case EDataType.BOX_TYPE_FORMATION_CAPTURE_CAM:
                    modelID = "TIMP-011";
                    break;
                case EDataType.BOX_TYPE_FORMATION_PLAYBACK:
                    modelID = "TIMP-012";
                    break;
                case EDataType.BOX_TYPE_FORMATION_CAPTURE_UTILITY:
                    modelID = "TIMP-013";
                    break;
                case EDataType.BOX_TYPE_FORMATION_PLAYBACK_UTILITY:
                    modelID = "TIMP-014";
                    break;
                case EDataType.BOX_TYPE_FORMATION_INTERCONNECT_UTILITY:
                    modelID = "TIMP-015";
                    break;
                case EDataType.BOX_TYPE_FORMATION_VIRTUALBOX_UTILITY:
                    modelID = "TIMP-016";
                    break;
                case EDataType.BOX_TYPE_FORMATION_POE_UTILITY:
                    modelID = "TIMP-017";
                    break;
                case EDataType.BOX_TYPE_FORMATION_USB_PHONE_EXP_UTILITY:
                    modelID = "TIMP-018";
                    break;
                case EDataType.BOX_TYPE_FORMATION_WPA_UTILITY:
                    modelID = "TIMP-019";
                    break;
                case EDataType.BOX_TYPE_FORMATION_RM1_UTILITY:
                    modelID = "TIMP-020";
                    break;
                case EDataType.BOX_TYPE_FORMATION_DM2_UTILITY:
                    modelID = "TIMP-021";
                    break;
                case EDataType.BOX_TYPE_NL20_CA_SV_UTILITY:
                    modelID = "TIMP-022";
                    break;
                case EDataType.BOX_TYPE_NL20_CA_VE_UTILITY:
                    modelID = "TIMP-023";
                    break;
                case EDataType.BOX_TYPE_NL_SP_FB_UTILITY:
                    modelID = "TIMP-024";
                    break;
                case EDataType.BOX_TYPE_NL20_PB_UTILITY:
                    modelID = "TIMP-025";
                    break;
                case EDataType.BOX_TYPE_NL20_CI_VE_UTILITY:
                    modelID = "TIMP-026";
                    break;
                case EDataType.BOX_TYPE_NL20_DIGITAL_SIGNAGE_UTILITY:
                    modelID = "TIMP-027";
                    break;
                case EDataType.BOX_TYPE_FORMATION_VIDEO_EXTENDER:
                    modelID = "HUD-001";
                    break;
                case EDataType.BOX_TYPE_FORMATION_VIDEO_EXTENDER_FIBER:
                    modelID = "HUD-002";
                    break;
                default:
                    // Unknown types are reported through E2RCommon.ThrowNotImplementedException at
                    // DEBUG level, naming the value both as EDataType and as DeviceInfo.ProductID.
                    // For a value that neither enum defines, ToString gives the number. If the
                    // call returns rather than throws, the empty modelID is returned.
                    E2RCommon.ThrowNotImplementedException(
                        "GetEPABoxModelFromRoomr",
                        MyFormat("Product {0}({1}) not implemented", 
                            ((EDataType)deviceType).ToString(),
                            ((DeviceInfo.ProductID)deviceType).ToString()),
                        LogLevel.DEBUG
                    );
                    break;
            }

            return modelID;
        }
        /// <summary>
        /// Unions the keys of the logic input, open controller and powered logic action maps, in
        /// that order, with each key once.
        /// </summary>
        List<string> GetGpioKeys()
        {
            var logicInputGpios = _GpioLogicInputActions.Keys;
            var openControllerGpios = _GpioOpenControllerActions.Keys;
            var poweredLogicInputGpios = _GpioPoweredLogicActions.Keys;
            // ToList copies the logic input keys into a new list, so adding to gpio below leaves
            // _GpioLogicInputActions untouched.
            var gpio = logicInputGpios.ToList();
            foreach (var OpenGpio in openControllerGpios)
            {
                // Keys from the later two maps are added only when they are not already present,
                // so the first map's order stays at the front.
                if (!gpio.Contains(OpenGpio))
                    gpio.Add(OpenGpio);
            }
            foreach (var PowerGpio in poweredLogicInputGpios)
            {
                if (!gpio.Contains(PowerGpio))
                    gpio.Add(PowerGpio);
            }
            return gpio;
        }

        /// <summary>
        /// Gives the largest Dividers length over all physical rooms in Kernel, or 0 when there are
        /// no rooms.
        /// </summary>
        private int GetMaxDividers()
        {
            int max = 0;
            foreach (var physicalRoom in Kernel.PhysicalRooms)
            {
                if (physicalRoom.Dividers.Length > max)
                    max = physicalRoom.Dividers.Length;
            }
            return max;
        }

        /// <summary>
        /// Builds a schedule's month field from two dates. The result is a single month, a range,
        /// two wrapped ranges in quotes, or "*" for every month.
        /// </summary>
        private string GetMonths(DateTime startDate, DateTime endDate)
        {
            string months = string.Empty;
            if (startDate.Month == endDate.Month)
            {
                // The same month and year give a single month, such as "5". The same month in
                // different years spans at least twelve months, so the result is "*".
                months = (startDate.Year == endDate.Year) ? MyFormat("{0}", startDate.Month) : "*";
            }
            else if (startDate.Month < endDate.Month) // may be on the same year or different years
            {
                // For example, March to July of the same year gives "3-7". When the years differ
                // the span passes a full year, so the result is "*".
                months = (startDate.Year == endDate.Year) ? MyFormat("{0}-{1}", startDate.Month, endDate.Month) : "*";
            }
            else // startDate.Month > endDate.Month
            {
                // When the end month is earlier, the range wraps across a year end. If the months
                // sit next to each other almost every month is covered, and with years two or more
                // apart every month is, so "*" is used. Otherwise two ranges are written in quotes,
                // e.g. start 10 and end 3 give "1-3,10-12".
                if ((startDate.Month + 1) == endDate.Month || (startDate.Month - 1) == endDate.Month || endDate.Year - startDate.Year >= 2)
                    months = "*";
                else
                    months = MyFormat("\"1-{0},{1}-12\"", endDate.Month, startDate.Month);
            }
            return months;
        }

        /// <summary>
        /// Finds the channel whose ModelID equals iD within configuration configName of subroom
        /// subroomName. It returns the channel's object type code and system object number, and
        /// sets name to its ChannelName. Rooms, subrooms and configurations are searched in Kernel
        /// order and the first match wins. When nothing matches it returns null and leaves name
        /// unchanged.
        /// </summary>
        private Tuple<ushort, ushort> GetObjectFromModelId(string subroomName, string configName, uint iD, ref string name)
        {
            // Just lookup objectID from Kernel.
            foreach (var physicalRoom in Kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    // Subrooms and configurations are matched by exact name. Several physical
                    // rooms can hold a subroom of that name, and the search goes on through all of
                    // them.
                    if (subroom.Name != subroomName)
                        continue;
                    else
                    {
                        foreach (var config in subroom.AudioConfigurations)
                        {
                            if (config.Name != configName)
                                continue;
                            else
                            {
                                // Channel collections are checked in this fixed order, so if one
                                // ModelID appeared in two collections, the earlier one decides the
                                // returned type.
                                foreach (var micInput in config.BasicMicrophones)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        // IDNode[0] supplies the device part for
                                        // GetSystemNumbering, and IDNode[1]'s zero-based index
                                        // plus one supplies the channel. Most loops below repeat
                                        // this pattern, changing only the type code.
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.BASIC_MICROPHONE_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.BeamFormingMicrophones)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.BEAMFORMING_MICROPHONE_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.BluetoothReceives)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CBLUETOOTH_IN_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.CTBeamformingMicrophones)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CTBEAMFORMING_MICROPHONE_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.CT2BeamFormingMicrophone)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CT2BEAMFORMING_MICROPHONE_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.Dialog360Microphone)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.DIALOG360SOURCE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.CTHBeamformingMicrophones)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CTHBEAMFORMING_MICROPHONE_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.DialogMicrophones)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        // Dialog microphones take the channel from IDNode[2]
                                        // rather than IDNode[1], and so do the USB expansion
                                        // receives below.
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[2].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.DIALOG_MIC_IN_TYPE_UNIT_PORT, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.DanteInput)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CROOM_DANTEIN_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.Faders)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.FADER_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.Inputs)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.INPUT_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.Microphones)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        // Microphones return the same type code as
                                        // BasicMicrophones, so the first item of the result does
                                        // not tell the two apart.
                                        return new Tuple<ushort, ushort>((ushort)EDataType.BASIC_MICROPHONE_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.ProcBlocks)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CROOM_DSPAUDIO_PROC_OBJ_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.StandardMicrophone)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CROOM_STANDARD_IN_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.TelcoReceives)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CTELCO_IN_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.UsbReceives)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CUSB_IN_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.UsbReceiveExps)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[2].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CUSBEXP_IN_TYPE_UNIT_PORT, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.VoipReceives)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.CVOIP_IN_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.HuddleMicrophones)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        var objectId = GetSystemNumbering(GetFwDidFromModelID(micInput.LocationID.IDNode[0].ObjectID, this.Kernel), micInput.LocationID.IDNode[1].ObjectID + 1); // System numbering is 1 based
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)EDataType.HUDDLE_TYPE, MyConvert.ToUInt16(objectId));
                                    }
                                }
                                foreach (var micInput in config.VoiceLifts)
                                {
                                    if (iD == micInput.ModelID)
                                    {
                                        // No GetSystemNumbering for CTrackBeam
                                        var parentSerialNumber = E2RCommon.GetSerialNumberFromParent(micInput.LocationID, Kernel);
                                        // The object number comes from the VTable lookup, keyed by
                                        // the location and its parent's serial number, and is cast
                                        // directly to ushort. The type code is the literal 52
                                        // rather than an EDataType member.
                                        ushort objectId = (ushort)E2RCommon.GetSepnFromVTable(micInput.LocationID, parentSerialNumber, Kernel, VTable);
                                        name = micInput.ChannelName;
                                        return new Tuple<ushort, ushort>(52, objectId);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Takes one PLINK table out of the list. Scanning from the end, the first entry whose text
        /// before "START" contains "PLINK" is returned, its device name is written to devName, and
        /// the entry is removed. Repeated calls therefore take PLINK tables from the last one added
        /// backward. With no match it returns an empty string and leaves devName unchanged.
        /// </summary>
        private string GetPlinkTable(ref List<Tuple<string, string, string>> tables, ref string devName)
        {
            string plinkTable = string.Empty;
            // Search in reverse order for the object
            for (int i = tables.Count - 1; i >= 0; i--)
            {
                // Every entry's text must contain "START", or IndexOf returns -1 and Substring
                // throws. Tables from GetTablesFromFile meet this, because their first line holds
                // "TABLE - START".
                int index = tables[i].Item2.IndexOf("START", 0);
                // Only the header before "START" is searched, so "PLINK" inside a table's body
                // does not count.
                if (tables[i].Item2.Substring(0, index).Contains("PLINK"))
                {
                    // Return the first occurrence 
                    if (plinkTable != tables[i].Item2)
                    {
                        devName = tables[i].Item1;
                        plinkTable = tables[i].Item2;
                    }
                    // Removing while walking backward shifts no index still to be visited, and the
                    // break stops the scan after one table.
                    tables.RemoveAt(i);
                    break;
                }
            }
            return plinkTable;
        }
        
        /// <summary>
        /// Walks directoryToFileSet recursively and appends the tables from every file to the
        /// shared list. Directory.GetFileSystemEntries does not promise an order, so table order in
        /// the list can vary, and the Get*Table helpers depend on that order.
        /// </summary>
        private void GetTables(string directoryToFileSet, List<Tuple<string, string, string>> tables)
        {
            string[] fileEntries = Directory.GetFileSystemEntries(directoryToFileSet);
            foreach (string fileName in fileEntries)
            {
                // Subdirectories recurse with the same list, and every other entry is read as a
                // table file.
                if ((File.GetAttributes(fileName) & FileAttributes.Directory) == FileAttributes.Directory)
                    GetTables(fileName, tables); // recurse
                else
                    GetTablesFromFile(fileName, tables);
            }
        }
        
        /// <summary>
        /// Splits one text file into blocks that start at a line containing "TABLE - START" and end
        /// at a line containing "TABLE - END". Both lines are kept, and each line is followed by
        /// Environment.NewLine. Each block is appended as (device name from the file name, block
        /// text, file name). The device name is empty when the file name has no brackets.
        /// </summary>
        private void GetTablesFromFile(string file, List<Tuple<string,string,string>> tables)
        {
            string tableContents = string.Empty;
            bool stillTableFormatting = false;
            string deviceName = this.GetDeviceNameFromFileName(Path.GetFileName(file));
            string fileName = Path.GetFileName(file);
            StreamReader reader = null;
            int count = 0;
            try
            {
                reader = File.OpenText(file);
                while (reader.EndOfStream == false)
                {
                    string line = reader.ReadLine();
                    // Lines before the first START line and between blocks are dropped.
                    if (stillTableFormatting == false)
                    {
                        if (line.Contains("TABLE - START"))
                        {
                            tableContents += line + Environment.NewLine;
                            stillTableFormatting = true;
                        }
                    }
                    else
                    {
                        count++;
                        tableContents += line + Environment.NewLine;
                        // END is only checked on lines after the START line, so a START line that
                        // also contains "TABLE - END" does not close its block. A block still open
                        // at end of file is never added.
                        if (line.Contains("TABLE - END"))
                        {
                            stillTableFormatting = false;
                            tables.Add(new Tuple<string, string, string>(deviceName, tableContents, fileName));
                            // Clearing the text here lets the next START line begin a fresh block.
                            tableContents = string.Empty;
                            count = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A read error is passed to E2RCommon.ThrowNotImplementedException at DEBUG level,
                // and blocks already added from this file stay in the list. If that call returns,
                // the method returns and the finally block still closes the reader.
                this.E2RCommon.ThrowNotImplementedException("GetTablesFromFile", MyFormat("Exception {0}", ex.Message), LogLevel.DEBUG);
                return;
            }
            finally
            {
                // reader is still null when File.OpenText itself failed, so only an opened reader
                // is closed.
                if (reader != null)
                    reader.Close();
            }
        }

        /// <summary>
        /// Looks in the _Vtabledevs dictionary to find the given vbox(did).
        /// Returns a new, empty device if not existing.
        /// </summary>
        /// <returns>
        /// The vbox CVTableDevice.
        /// </returns>
        /// <param name='did'>
        /// The passed in did.
        /// </param>
        private CVTableDevice GetVBoxDev(uint did)
        {
            uint _did = did;
            // A missing did gets a new CVTableDevice that is not stored in _Vtabledevs. Changes
            // made to it are not kept, and each such call returns a different object.
            if (!_Vtabledevs.ContainsKey(_did))
                return new CVTableDevice(); // Not found
            return _Vtabledevs[_did];
        }

        /// <summary>
        /// Removes every table whose header before "START" contains "VBOX" and returns the text of
        /// one of them. Unlike GetPlinkTable there is no break, so the scan runs down to index 0.
        /// The text returned is that of the matching entry with the lowest index, which was added
        /// earliest. Every entry must contain "START", and the result is empty when none match.
        /// </summary>
        private string GetVboxTable(ref List<Tuple<string, string, string>> tables)
        {
            string tableContents = string.Empty;
            // Search in reverse order for the object
            for (int i = tables.Count - 1; i >= 0; i--)
            {
                int index = tables[i].Item2.IndexOf("START", 0);
                if (tables[i].Item2.Substring(0, index).Contains("VBOX"))
                {
                    // Return the first occurrence 
                    if (tableContents != tables[i].Item2)
                    {
                        tableContents = tables[i].Item2;
                    }
                    // Removing while walking backward keeps the indices still to be visited valid.
                    tables.RemoveAt(i);
                }
            }
            return tableContents;
        }

        /// <summary>
        /// Returns "2021" for a single year and "start-end" otherwise, so 2020 and 2022 give
        /// "2020-2022". The dates are taken in the order given, so an end before the start gives a
        /// descending range such as "2022-2020".
        /// </summary>
        private string GetYears(DateTime startDate, DateTime endDate)
        {
            if (startDate.Year != endDate.Year)
            {
                return MyFormat("{0}-{1}", startDate.Year, endDate.Year);
            }
            return MyFormat("{0}", startDate.Year);
        }

        /// <summary>
        /// Returns true as soon as one divider has a nonzero GPIOPinID. It returns false for an
        /// empty array or when every pin is 0.
        /// </summary>
        private bool HasGPIO(CDivider[] dividers)
        {
            bool hasGpio = false;
            foreach (var d in dividers)
            {
                if (d.GPIOPinID != 0)
                {
                    hasGpio = true;
                    break;
                }
            }
            return hasGpio;
        }
    }
}

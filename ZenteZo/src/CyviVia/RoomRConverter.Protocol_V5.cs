/*
 * Private helpers for RoomRConverter that read the Kernel model and the converter's own
 * collections. GetTables walks a directory, and GetTablesFromFile cuts each file into marked table
 * blocks. The blocks are collected as (device name, table text) pairs in one shared list, which
 * GetPlinkTable and GetVboxTable later take entries out of. InitMemberData clears the per-run
 * collections and sizes the per-device PLINK index arrays from the device numbers in Kernel. Other
 * helpers map a model ID to a type code and channel number, format month and year fields, classify
 * device types, and build or refresh a CVTable from Kernel's two device lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using RmrProtocol_V10;
using ZenteZo;
using Common;

namespace CyviVia
{
    partial class RoomRConverter
    {
        #region Private Methods

        /// <summary>
        /// Merges the keys of the three GPIO action collections into one list with no repeats, in
        /// the order they are first met: logic input keys, then open controller keys, then powered
        /// logic keys. For example, keys A,B then B,C then C,D give A,B,C,D. Each later key is
        /// checked with List.Contains, a linear scan, so the cost grows with the square of the key
        /// count.
        /// </summary>
        private List<string> GetGpioKeys()
        {
            var listLogicInputKeys = _GpioLogicInputActions.Keys;
            var listOpenControllerKeys = _GpioOpenControllerActions.Keys;
            var listPoweredLogicKeys = _GpioPoweredLogicActions.Keys;

            var listRetval = new List<string>();

            // Keys of the first collection go in without a duplicate check; only the second and
            // third collections are checked against what the list already holds.
            foreach (var key in listLogicInputKeys)
            {
                listRetval.Add(key);
            }

            foreach (var key in listOpenControllerKeys)
            {
                if (!listRetval.Contains(key))
                {
                    listRetval.Add(key);
                }
            }

            foreach (var key in listPoweredLogicKeys)
            {
                if (!listRetval.Contains(key))
                {
                    listRetval.Add(key);
                }
            }

            return listRetval;
        }

        /// <summary>
        /// Returns the largest Dividers.Length over all physical rooms in Kernel, or 0 when there
        /// are none; rooms with 2, 5 and 0 dividers give 5.
        /// </summary>
        private int GetMaxDividers()
        {
            int maxDividers = 0;
            foreach (var p in Kernel.PhysicalRooms)
            {
                if (p.Dividers.Length > maxDividers)
                {
                    maxDividers = p.Dividers.Length;
                }
            }
            return maxDividers;
        }

        /// <summary>
        /// Builds the month field for a date range: a single month, a dash range, a quoted pair of
        /// ranges when the span wraps past December, or "*" in the cases marked below. Only months
        /// and years are compared, never days.
        /// </summary>
        private string GetMonths(DateTime startDate, DateTime endDate)
        {
            string months;
            if (startDate.Month == endDate.Month)
            {
                // Same month and same year gives one number, such as "5".
                if (startDate.Year == endDate.Year)
                {
                    months = EPPT2RoomRCommon.MyFormat("{0}", startDate.Month);
                }
                else
                {
                    // Same month in different years, for example month 3 of one year to month 3 of
                    // the next, spans at least twelve months, so every month is in range.
                    months = "*";
                }
            }
            else if (startDate.Month < endDate.Month)
            {
                if (startDate.Year == endDate.Year)
                {
                    // Ascending months in one year, for example 3 and 7, give "3-7".
                    months = EPPT2RoomRCommon.MyFormat("{0}-{1}", startDate.Month, endDate.Month);
                }
                else
                {
                    // Ascending months in different years, such as month 2 to month 7 of the next
                    // year, pass through every month, so "*" is used.
                    months = "*";
                }
            }
            else if (startDate.Month + 1 == endDate.Month || startDate.Month - 1 == endDate.Month || endDate.Year - startDate.Year >= 2)
            {
                // Reached when the start month is later than the end month and either the end
                // month is the one just before it or the years are two or more apart. For example,
                // start 6 and end 5 of the next year covers months 6 to 12 and then 1 to 5, which
                // is all twelve.
                months = "*";
            }
            else
            {
                // The range wraps past December. For example, start 10 and end 3 gives
                // "1-3,10-12", quoted because of the comma. A range of two or more years gives
                // "*" above.
                months = EPPT2RoomRCommon.MyFormat("\"1-{0},{1}-12\"", endDate.Month, startDate.Month);
            }

            return months;
        }

        /// <summary>
        /// Finds the channel whose ModelID equals iD within the named subroom and audio
        /// configuration, searching every physical room. Collections are tried in a fixed order,
        /// basic microphones first and huddle microphones last, and the first match wins. On a
        /// match it returns the EDataType code of that collection with the system channel number,
        /// and sets name to the channel's ChannelName. With no match it returns null and leaves
        /// name as it was.
        /// </summary>
        private Tuple<ushort, ushort> GetObjectFromModelId(string subroomName, string configName, uint iD, ref string name)
        {
            ushort fwDevId;
            ushort fwChanIndex;
            decimal temp;

            // Subroom names are matched in every physical room, so a name used in two rooms
            // searches both, in room order.
            foreach (var psr in Kernel.PhysicalRooms)
            {
                foreach (var sr in psr.Subrooms)
                {
                    if (sr.Name == subroomName)
                    {
                        foreach (var cf in sr.AudioConfigurations)
                        {
                            if (cf.Name == configName)
                            {
                                foreach (var mic in cf.BasicMicrophones)
                                {
                                    if (iD == mic.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.BasicMicrophone;
                                        // The channel number comes from two location nodes. Node
                                        // 0's ObjectID goes through GetFwDidFromModelID with
                                        // Kernel, and node 1's ObjectID plus one gives a one-based
                                        // channel index. GetSystemNumbering combines them into a
                                        // decimal that is then narrowed to ushort. Each branch
                                        // below repeats this with its own collection and type
                                        // code, and each needs IDNode to hold at least two nodes.
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, Kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = mic.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var mic in cf.BeamFormingMicrophones)
                                {
                                    if (iD == mic.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.BeamFormingMicrophone;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, Kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = mic.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var mic in cf.DialogMicrophones)
                                {
                                    if (iD == mic.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.DialogMicrophone;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, Kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = mic.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var audioIN in cf.DanteInput)
                                {
                                    if (iD == audioIN.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.AudioInput;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(audioIN.LocationID.IDNode[0].ObjectID, Kernel), audioIN.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = audioIN.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var fader in cf.Faders)
                                {
                                    if (iD == fader.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.Fader;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(fader.LocationID.IDNode[0].ObjectID, Kernel), fader.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = fader.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var laudioInput in cf.Inputs)
                                {
                                    if (iD == laudioInput.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.LocalAudioInput;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(laudioInput.LocationID.IDNode[0].ObjectID, Kernel), laudioInput.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = laudioInput.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var localMic in cf.Microphones)
                                {
                                    if (iD == localMic.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.LocalMicrophone;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(localMic.LocationID.IDNode[0].ObjectID, Kernel), localMic.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = localMic.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var proc in cf.ProcBlocks)
                                {
                                    if (iD == proc.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.ProcBlock;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(proc.LocationID.IDNode[0].ObjectID, Kernel), proc.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = proc.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var mic in cf.StandardMicrophone)
                                {
                                    if (iD == mic.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.StandardMicrophone;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, Kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = mic.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var telcoIN in cf.TelcoReceives)
                                {
                                    if (iD == telcoIN.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.TelcoReceive;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(telcoIN.LocationID.IDNode[0].ObjectID, Kernel), telcoIN.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = telcoIN.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var usbIN in cf.UsbReceives)
                                {
                                    if (iD == usbIN.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.UsbReceive;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(usbIN.LocationID.IDNode[0].ObjectID, Kernel), usbIN.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = usbIN.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var voipIN in cf.VoipReceives)
                                {
                                    if (iD == voipIN.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.VoipReceive;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(voipIN.LocationID.IDNode[0].ObjectID, Kernel), voipIN.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = voipIN.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var voipIN in cf.SkypeReceives)
                                {
                                    if (iD == voipIN.ModelID)
                                    {
                                        // SkypeReceives matches are reported with the same
                                        // VoipReceive type code as VoipReceives, so the returned
                                        // pair does not tell the two collections apart.
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.VoipReceive;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(voipIN.LocationID.IDNode[0].ObjectID, Kernel), voipIN.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = voipIN.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }

                                foreach (var huddlemic in cf.HuddleMicrophones)
                                {
                                    if (iD == huddlemic.ModelID)
                                    {
                                        fwDevId = (ushort)RmrProtocol_V10.Constants.EDataType.HuddleMicrophoneBlock;
                                        temp = EPPT2RoomRCommon.GetSystemNumbering(EPPT2RoomRCommon.GetFwDidFromModelID(huddlemic.LocationID.IDNode[0].ObjectID, Kernel), huddlemic.LocationID.IDNode[1].ObjectID + 1);
                                        fwChanIndex = MyConvert.ToUInt16(temp);
                                        name = huddlemic.ChannelName;
                                        return new Tuple<ushort, ushort>(fwDevId, fwChanIndex);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // No room, subroom, configuration and ModelID combination matched; callers must handle
            // null.
            return null;
        }

        /// <summary>
        /// Takes one PLINK table out of the list. It scans from the end and stops at the last entry
        /// whose text before its first "START" contains "PLINK", copies that entry's device name
        /// into devName, removes it and returns its text. Repeated calls drain the PLINK tables
        /// from last added to first. When none is left it returns an empty string and devName is
        /// unchanged.
        /// </summary>
        private string GetPlinkTable(ref List<Tuple<string, string>> tables, ref string devName)
        {
            string s = string.Empty;
            for (int i = tables.Count - 1; i >= 0; i--)
            {
                var tableName = tables[i].Item2;

                // Only the text before "START", the table's heading, is searched, so "PLINK"
                // further down does not count. Entries from GetTablesFromFile begin with a line
                // containing "TABLE - START", so index is not -1 for them; for an entry without
                // "START", Substring would throw.
                var index = tableName.IndexOf("START", 0);
                var str = tableName.Substring(0, index);

                if (str.Contains("PLINK"))
                {
                    if (s != tables[i].Item2)
                    {
                        devName = tables[i].Item1;
                        s = tables[i].Item2;
                    }

                    // Removing by index is harmless to the scan here because the loop breaks right
                    // after.
                    tables.RemoveAt(i);
                    break;
                }
            }

            return s;
        }

        /// <summary>
        /// Walks the directory tree depth first, recursing into each subdirectory and passing every
        /// file to GetTablesFromFile, which appends to the shared tables list. The list order
        /// therefore follows the order in which Directory.GetFileSystemEntries returns entries,
        /// which is not guaranteed to be sorted.
        /// </summary>
        private void GetTables(string directoryToFileSet, List<Tuple<string, string>> tables)
        {
            string[] entries = Directory.GetFileSystemEntries(directoryToFileSet);

            foreach (var e in entries)
            {
                // The attributes are masked with the Directory flag, so a folder that also carries
                // other flags, such as Hidden, is still recursed into.
                if ((File.GetAttributes(e) & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    //found a directory, let's recurse
                    GetTables(e, tables);
                    continue;
                }
                else
                {
                    //found a file, process it
                    string t;
                    t = e;
                    GetTablesFromFile(t, tables);
                }
            }
        }

        /// <summary>
        /// Reads the file line by line and copies each block from a line containing "TABLE - START"
        /// through a line containing "TABLE - END", both included, ending each line with
        /// Environment.NewLine. Each finished block is added to tables, paired with the device name
        /// derived from the file name. A block still open at end of file is dropped, and a "TABLE -
        /// START" line inside an open block is kept as ordinary text.
        /// </summary>
        private void GetTablesFromFile(string file, List<Tuple<string, string>> tables)
        {
            string table = string.Empty;
            bool add = false;
            string device_name = GetDeviceNameFromFileName(Path.GetFileName(file));
            StreamReader SR = null;

            try
            {
                SR = File.OpenText(file);

                while (!SR.EndOfStream)
                {
                    var S = SR.ReadLine();

                    // While outside a block, lines are skipped until a start marker appears.
                    if (!add)
                    {
                        if (S.Contains("TABLE - START"))
                        {
                            table += S + Environment.NewLine;
                            add = true;
                        }
                    }
                    else
                    {
                        table += S + Environment.NewLine;
                        if (S.Contains("TABLE - END"))
                        {
                            add = false;
                            // Blocks are added as they close, so tables added before a later read
                            // error stay in the list. The plink test below uses the whole
                            // lowercased path, so a directory name containing plink also limits
                            // the file to its first table.
                            tables.Add(new Tuple<string, string>(device_name, table));
                            table = string.Empty;
                            //this limits parsing only to the tables we are processing
                            if (file.ToLower().Contains("plink"))
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any read error is passed to E2RCommon.ThrowNotImplementedException with the
                // exception message and Fatal level; the finally block then closes the reader.
                E2RCommon.ThrowNotImplementedException("GetTablesFromFile", EPPT2RoomRCommon.MyFormat("Exception {0}", e.Message), Slf.LogLevel.Fatal);
            }
            finally
            {
                // SR stays null if File.OpenText failed, so the check avoids calling Close on a
                // reader that was never opened.
                if (SR != null)
                    SR.Close();
            }
        }

        /// <summary>
        /// Returns the stored device for did, or a fresh CVTableDevice that is not added to
        /// _Vtabledevs, so changes to that fresh object are not kept unless it is stored through
        /// SetVBoxDev.
        /// </summary>
        private CVTableDevice GetVBoxDev(uint did)
        {
            if (_Vtabledevs.ContainsKey(did))
            {
                return _Vtabledevs[did];
            }
            else
            {
                return new CVTableDevice();
            }
        }

        /// <summary>
        /// Removes every entry whose heading before "START" contains "VBOX", and returns the text
        /// of the one nearest the start of the list. Walking backwards keeps RemoveAt from shifting
        /// entries not yet visited. For example, with VBOX tables at positions 1 and 4, s takes
        /// entry 4 and then entry 1; both are removed and entry 1 is returned. With none, it
        /// returns an empty string and the list is unchanged.
        /// </summary>
        private string GetVboxTable(ref List<Tuple<string, string>> tables)
        {
            string s = string.Empty;
            for (int i = tables.Count - 1; i >= 0; i--)
            {
                var tableName = tables[i].Item2;
                var index = tableName.IndexOf("START", 0);
                var str = tableName.Substring(0, index);

                if (str.Contains("VBOX"))
                {
                    if (s != tables[i].Item2)
                    {
                        s = tables[i].Item2;
                    }

                    tables.RemoveAt(i);
                }
            }

            return s;
        }

        /// <summary>
        /// Gives one year when both dates share it, otherwise "start-end" with the start year
        /// first.
        /// </summary>
        private string GetYears(DateTime startDate, DateTime endDate)
        {
            string years;
            if (startDate.Year == endDate.Year)
            {
                years = EPPT2RoomRCommon.MyFormat("{0}", startDate.Year);
            }
            else
            {
                years = EPPT2RoomRCommon.MyFormat("{0}-{1}", startDate.Year, endDate.Year);
            }

            return years;
        }

        /// <summary>
        /// Returns true as soon as any divider has a non-zero GPIOPinID, treating 0 as no pin; an
        /// empty array gives false.
        /// </summary>
        private bool HasGPIO(CDivider[] dividers)
        {
            bool hasGPIO = false;

            foreach (var divider in dividers)
            {
                if (divider.GPIOPinID != 0)
                {
                    hasGPIO = true;
                    break;
                }
            }

            return hasGPIO;
        }

        /// <summary>
        /// Resets the converter's collections and counters before a conversion run. With push set,
        /// it also clears the E2RCommon microphone, crosspoint, output, speaker, huddle and other
        /// device lists, which are otherwise kept from the previous run.
        /// </summary>
        private void InitMemberData(bool push = false)
        {
            _StackInfo = new CStackDev();

            _DividerGPIOAssignment.Clear();
            _RoomDividerState.Clear();
            _RoomProperties.Clear();
            _Boxdevs.Clear();
            _VoipSettings.Clear();
            _VoipBases.Clear();
            _SkypeVoipBases.Clear();
            _SkypeVoipSettings.Clear();
            E2RCommon._SkypeUserAgents.Clear();
            _Vtabledevs.Clear();
            _CustomEventDestination = string.Empty;

            _Groups.Clear();
            _Macros.Clear();
            _Timers.Clear();
            _CustomEvents.Clear();

            _GPIOs.Clear();
            _GPIOExpInputs.Clear();
            _GPIOExpOutputs.Clear();

            _GpioLogicInput.Clear();
            _GpioOpenCollectorOutput.Clear();
            _GpioPoweredLogicOutput.Clear();

            _GpioLogicInputActions.Clear();
            _GpioOpenControllerActions.Clear();
            _GpioPoweredLogicActions.Clear();
            _TimerActions.Clear();

            E2RCommon._Faders.Clear();
            E2RCommon._ProcBlocks.Clear();
            E2RCommon._TelcoRxs.Clear();
            E2RCommon._TelcoTxs.Clear();
            E2RCommon._UsbRxs.Clear();
            E2RCommon._UsbTxs.Clear();
            E2RCommon._UsbExpRxs.Clear();
            E2RCommon._UsbExpTxs.Clear();
            E2RCommon._UserAgents.Clear();
            E2RCommon._VoipRxs.Clear();
            E2RCommon._VoipTxs.Clear();
            E2RCommon._DanteRxs.Clear();
            E2RCommon._DanteTxs.Clear();
            E2RCommon._GatingGroups.Clear();

            // GLink numbering restarts at 1.
            _GLinkIndex = 1;

            _GLinkAssignmentMapping.Clear();
            _GLinkAssignmentReferenceMapping.Clear();
            _PLinkDownMapping.Clear();
            _PLinkUpMapping.Clear();

            // The PLINK index arrays are indexed directly by device number, so their size is one
            // more than the largest DID or ID found in either Kernel device list; both fields are
            // checked because either can be the larger. For example, devices with DID 3 and ID 7
            // give arrays of length 8. With Kernel null or no devices, maxDID stays 0 and each
            // array has one element.
            int maxDID = 0;
            if (Kernel != null)
            {
                foreach (var dev in Kernel.TimpDevicePropObjs)
                {
                    if (dev.DID > maxDID)
                    {
                        maxDID = dev.DID;
                    }
                    if (dev.ID > maxDID)
                    {
                        maxDID = (int)dev.ID;
                    }
                }

                foreach (var dev in Kernel.HuddleDeviceProps)
                {
                    if (dev.DID > maxDID)
                    {
                        maxDID = (int)dev.DID;
                    }
                    if (dev.ID > maxDID)
                    {
                        maxDID = (int)dev.ID;
                    }
                }
            }

            // Every slot starts at 1, so per-device PLINK down numbering begins at 1.
            _PlinkDownIndex = new ushort[maxDID + 1];
            for (int i = 0; i < _PlinkDownIndex.Length; i++)
            {
                _PlinkDownIndex[i] = 1;
            }

            // The up array is sized and seeded the same way, so both directions number from 1 for
            // every device.
            _PlinkUpIndex = new ushort[maxDID + 1];
            for (int i = 0; i < _PlinkUpIndex.Length; i++)
            {
                _PlinkUpIndex[i] = 1;
            }

            if (push)
            {
                E2RCommon._BeamFormingMicrophones.Clear();
                E2RCommon._Crosspoints.Clear();
                E2RCommon._Microphones.Clear();
                E2RCommon._SRMicrophones.Clear();
                E2RCommon._Outputs.Clear();
                E2RCommon._Speakers.Clear();
                E2RCommon._VirtualRefs.Clear();
                E2RCommon._DialogMicrophones.Clear();
                E2RCommon._D20Receivers.Clear();
                E2RCommon._GPIODevices.Clear();
                E2RCommon._USBDevices.Clear();
                E2RCommon._HuddleAuxRxs.Clear();
                E2RCommon._HuddleAuxTxs.Clear();
                E2RCommon._HuddleInputs.Clear();
                E2RCommon._HuddleMics.Clear();
                E2RCommon._HuddleOuts.Clear();
                E2RCommon._HuddleProcs.Clear();
                E2RCommon._HuddleSpeakers.Clear();
            }
        }

        /// <summary>
        /// Finds the first device with the given name, looking in TimpDevicePropObjs before
        /// HuddleDeviceProps, and classifies its DeviceType with the uint overload. It returns
        /// false when no device has that name. If both lists hold the name, only the first list's
        /// device is checked.
        /// </summary>
        private bool IsDanteDevice(string name)
        {
            foreach (var dev in Kernel.TimpDevicePropObjs)
            {
                if (dev.Name == name)
                {
                    return IsDanteDevice((uint)dev.DeviceType);
                }
            }

            foreach (var dev in Kernel.HuddleDeviceProps)
            {
                if (dev.Name == name)
                {
                    return IsDanteDevice((uint)dev.DeviceType);
                }
            }
            return false;
        }

        /// <summary>
        /// Same lookup as the name-based IsDanteDevice, but tests for the HUDDLE type.
        /// </summary>
        private bool IsHuddleDevice(string name)
        {
            foreach (var dev in Kernel.TimpDevicePropObjs)
            {
                if (dev.Name == name)
                {
                    return IsHuddleDevice((uint)dev.DeviceType);
                }
            }

            foreach (var dev in Kernel.HuddleDeviceProps)
            {
                if (dev.Name == name)
                {
                    return IsHuddleDevice((uint)dev.DeviceType);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when vals[index] is null and exactly one "1" appears before it in the
        /// array. Values other than "1" and null count for nothing. For example, {"1","0",null,"1"}
        /// with index 2 gives true, {null,"1",null} with index 0 gives false, and {"1",null} with
        /// index 1 gives true even though no closing "1" follows. An index outside the array gives
        /// false.
        /// </summary>
        private bool IsInbetweenOnes(string[] vals, int index)
        {
            bool ret = false;
            // first and second record whether the first and the second "1" have been seen; any
            // later "1" changes nothing.
            bool first = false;
            bool second = false;

            for (int i = 0; i < vals.Length; i++)
            {
                if (vals[i] == "1")
                {
                    if (!first)
                    {
                        first = true;
                    }
                    else
                    {
                        if (!second)
                        {
                            second = true;
                        }
                    }
                }
                else if (vals[i] == null)
                {
                    if (first && !second && i == index)
                    {
                        ret = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Treats a location as a PLINK channel only when it has exactly three nodes and the middle
        /// node's Type is one of the channel types listed. Any other node count returns false
        /// without reading a type.
        /// </summary>
        private bool IsPlinkChannel(CLocationID locationID)
        {
            if (locationID.IDNode.Length == 3)
            {
                if (locationID.IDNode[1].Type == (uint)EDataType.RXAMICHAN || locationID.IDNode[1].Type == (uint)EDataType.VIRTUALREF || locationID.IDNode[1].Type == (uint)EDataType.TELCOINCHAN ||
                    locationID.IDNode[1].Type == (uint)EDataType.USBINCHAN || locationID.IDNode[1].Type == (uint)EDataType.BeamFormingMicObj || locationID.IDNode[1].Type == (uint)EDataType.TXAMICHAN ||
                    locationID.IDNode[1].Type == (uint)EDataType.USBOUTCHAN || locationID.IDNode[1].Type == (uint)EDataType.TELCOOUTCHAN || locationID.IDNode[1].Type == (uint)EDataType.HUDDLE_MIC ||
                    locationID.IDNode[1].Type == (uint)EDataType.VOIPINCHAN || locationID.IDNode[1].Type == (uint)EDataType.D20AUXIN || locationID.IDNode[1].Type == (uint)EDataType.D20AUXOUT ||
                    locationID.IDNode[1].Type == (uint)EDataType.GATEINGGROUPMEMBER)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true for the six TELCO device types listed; any other value, including one with
        /// no named EDataType member, gives false.
        /// </summary>
        private bool IsTelcoDevice(ushort devType)
        {
            bool isTelco = false;
            switch ((EDataType)devType)
            {
                case EDataType.TELCO_CODER:
                case EDataType.TELCO_DECODER:
                case EDataType.TELCO_CODER_DECODER:
                case EDataType.TELCO_PRO:
                case EDataType.TELCO_PRO_OCTO:
                case EDataType.TELCO_OCTO:
                    isTelco = true;
                    break;
            }
            return isTelco;
        }

        /// <summary>
        /// Uint overload used by the name-based lookup: true for the seven DANTE types listed,
        /// false otherwise.
        /// </summary>
        private bool IsDanteDevice(uint deviceType)
        {
            switch ((EDataType)deviceType)
            {
                case EDataType.DANTE_CONFERENCE:
                case EDataType.DANTE_BRIDGE:
                case EDataType.DANTE_GATE:
                case EDataType.DANTE_CONTROL:
                case EDataType.DANTE_CONVERTER:
                case EDataType.DANTE_8x8x8:
                case EDataType.DANTE_64x64:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// True only for HUDDLE; every other type, named or not, gives false.
        /// </summary>
        private bool IsHuddleDevice(uint deviceType)
        {
            switch ((EDataType)deviceType)
            {
                case EDataType.HUDDLE:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Skips an empty string. Otherwise it replaces each pair of commas with one and strips
        /// leading commas before writing. For example, "a,,b" becomes "a,b", and ",,a" becomes ",a"
        /// and then "a".
        /// </summary>
        private void MassageMacroStringAndWrite(string macrostring, FileStream fs)
        {
            if (macrostring != string.Empty)
            {
                macrostring = macrostring.Replace(",,", ",");
                macrostring = macrostring.TrimStart(',');
                WriteToFile(fs, macrostring, true);
            }
        }

        /// <summary>
        /// Stores dev under did, replacing any existing entry, so the last call for a did wins; Add
        /// alone would throw on a repeated key.
        /// </summary>
        private void SetBoxDev(uint did, CBoxDev dev)
        {
            if (_Boxdevs.ContainsKey(did))
            {
                _Boxdevs.Remove(did);
            }
            _Boxdevs.Add(did, dev);
        }

        /// <summary>
        /// Same replace-or-add as SetBoxDev, applied to _Vtabledevs.
        /// </summary>
        private void SetVBoxDev(uint did, CVTableDevice dev)
        {
            if (_Vtabledevs.ContainsKey(did))
            {
                _Vtabledevs.Remove(did);
            }
            _Vtabledevs.Add(did, dev);
        }

        /// <summary>
        /// Brings a CVTable in line with Kernel. A null table is replaced by a new one, which is
        /// why it is passed by ref, and a table with no devices is filled by CreateVTable.
        /// Otherwise the existing entries are kept, and only their IDNode.ObjectID is updated to
        /// the DID of the Kernel device with the same serial number.
        /// </summary>
        private void UpdateVTable(ref CVTable vtable)
        {
            if (vtable != null)
            {
                // VTableDevice must not be null here, since its Length is read.
                if (vtable.VTableDevice.Length > 0)
                {
                    // For each Kernel device, only the first vtable entry with its serial number
                    // is updated, because of the break. Entries whose serial matches no device
                    // keep their old ObjectID. HuddleDeviceProps run after TimpDevicePropObjs, so
                    // if both hold a serial, the huddle DID is the one left.
                    foreach (var device in Kernel.TimpDevicePropObjs)
                    {
                        foreach (var vtableDevice in vtable.VTableDevice)
                        {
                            if (device.SerialNumber == vtableDevice.SerialNumber)
                            {
                                vtableDevice.IDNode.ObjectID = (uint)device.DID;
                                break;
                            }
                        }
                    }

                    foreach (var device in Kernel.HuddleDeviceProps)
                    {
                        foreach (var vTableDevice in vtable.VTableDevice)
                        {
                            if (device.SerialNumber == vTableDevice.SerialNumber)
                            {
                                vTableDevice.IDNode.ObjectID = device.DID;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    CreateVTable(ref vtable);
                }
            }
            else
            {
                vtable = new CVTable();
                CreateVTable(ref vtable);
            }
        }

        /// <summary>
        /// Replaces vtable.VTableDevice with one entry per Kernel device, TimpDevicePropObjs first
        /// and then HuddleDeviceProps, dropping any entries it held. GLinkOrder counts up from 1
        /// across both lists, so three Timp devices and two huddle devices get orders 1 to 5. Each
        /// device needs at least one EthernetValues entry and one location node.
        /// </summary>
        private void CreateVTable(ref CVTable vtable)
        {
            List<CVTableDevice> devList = new List<CVTableDevice>();
            byte glinkOrder = 1;
            foreach (var dev in Kernel.TimpDevicePropObjs)
            {
                // A device with an empty SerialNumber gets one from GenerateSerialNumber. The
                // assignment inside the conditional also stores it on the Kernel device, so later
                // serial-number matching in UpdateVTable can find it.
                var newVtableDev = new CVTableDevice
                {
                    DeviceType = dev.DeviceType,
                    GLinkOrder = glinkOrder++,
                    IDNode = dev.LocationID.IDNode[0],
                    IPAddress = dev.EthernetValues[0].IPAddress,
                    Name = dev.Name,
                    SerialNumber = dev.SerialNumber != string.Empty ? dev.SerialNumber : dev.SerialNumber = GenerateSerialNumber(),
                    VTablePlink = CreatePlinkDeviceList(dev.LocationID)
                };

                devList.Add(newVtableDev);
            }

            foreach (var dev in Kernel.HuddleDeviceProps)
            {
                var newVtableDev = new CVTableDevice
                {
                    DeviceType = dev.DeviceType,
                    GLinkOrder = glinkOrder++,
                    IDNode = dev.LocationID.IDNode[0],
                    IPAddress = dev.EthernetValues[0].IPAddress,
                    Name = dev.Name,
                    SerialNumber = dev.SerialNumber != string.Empty ? dev.SerialNumber : dev.SerialNumber = GenerateSerialNumber(),
                    VTablePlink = CreatePlinkDeviceList(dev.LocationID)
                };

                devList.Add(newVtableDev);
            }

            // The array is assigned only after both loops finish, so an exception while building
            // leaves the previous devices in place.
            vtable.VTableDevice = devList.ToArray();
        }
        #endregion
    }
}

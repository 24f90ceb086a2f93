/*
 * Builds the lookup values and lookup tables that RoomRConverter uses while converting a room
 * configuration held in Kernel. Several helpers map device-type codes or channel model IDs to
 * product model strings, location IDs, system numbers and schedule month and year fields. Others
 * walk a directory tree and pull each text block between "TABLE - START" and "TABLE - END" into a
 * shared list of (device name, table text) pairs. GetPlinkTable and GetVboxTable then take blocks
 * out of that list. InitMemberData resets the converter's per-run collections and PLINK index
 * arrays, so it has to run before the other helpers fill them. UpdateVTable and CreateVTable build
 * or refresh the V-table from Kernel's device objects, and they write any serial numbers they
 * generate back into those objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Constants = ZalviVio.Constants;

#pragma warning disable 102
namespace SellaTia
{
    internal partial class RoomRConverter
    {
        #region Converter methods

        /// <summary>
        /// Maps a device-type code to its TIMP model string through a fixed switch over fourteen
        /// EDataType values. IsDanteDevice relies on the same strings: the five DANTE types map to
        /// TIMP-011, 014, 018, 019 and 021.
        /// </summary>
        private string GetEPABoxModelFromRoomr(UInt32 deviceType)
        {
            string EPABoxModel = string.Empty;

            switch (deviceType)
            {
                case (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX_STD:
                    EPABoxModel = "TIMP-010";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX_DANTE:
                    EPABoxModel = "TIMP-011";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX_TELCO:
                    EPABoxModel = "TIMP-012";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX_VOIP_POTS:
                    EPABoxModel = "TIMP-013";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX_VOIP_POTS_DANTE:
                    EPABoxModel = "TIMP-014";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.VIP800_STD:
                    EPABoxModel = "TIMP-015";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.VIP800_TELCO:
                    EPABoxModel = "TIMP-016";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.VIP800_VOIP_POTS:
                    EPABoxModel = "TIMP-017";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.VIP800_VOIP_POTS_DANTE:
                    EPABoxModel = "TIMP-018";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.VIP800_DANTE:
                    EPABoxModel = "TIMP-019";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX2_STD:
                    EPABoxModel = "TIMP-020";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX2_DANTE:
                    EPABoxModel = "TIMP-021";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX2_TELCO:
                    EPABoxModel = "TIMP-022";
                    break;
                case (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX2_VOIP_POTS:
                    EPABoxModel = "TIMP-023";
                    break;
                // A code outside the switch is reported at CRIT level. The message names the value
                // twice, once cast to EDataType and once to DeviceInfo.ProductID, so either enum's
                // name appears in the log.
                default:
                    E2RCommon.ThrowNotImplementedException("GetEPABoxModelFromRoomr", E2RCommon.MyFormat("Product {0}({1}) not implemented", 
                        ((RmrProtocol_V10.Constants.EDataType)deviceType).ToString(), ((RmrProtocol_V10.DeviceInfo.ProductID)deviceType).ToString()), 
                        Slf.LogLevel.CRIT);
                    break;
            }

            return EPABoxModel;
        }

        /// <summary>
        /// Merges the keys of the three GPIO action dictionaries into one list. Logic-input keys
        /// come first, then open-controller keys, then powered-logic keys. A key keeps the position
        /// where it first appears.
        /// </summary>
        private List<string> GetGpioKeys()
        {
            //Get all the GPIO items into one list without duplicates
            Dictionary<string, List<RmrProtocol_V10.CEventAction>>.KeyCollection gpioLogicInputKeys = _GpioLogicInputActions.Keys;
            Dictionary<string, List<RmrProtocol_V10.CEventAction>>.KeyCollection gpioOpenControllerKeys = _GpioOpenControllerActions.Keys;
            Dictionary<string, List<RmrProtocol_V10.CEventAction>>.KeyCollection gpioPoweredLogicKeys = _GpioPoweredLogicActions.Keys;
            List<string> gpioKeys = new List<string>();

            foreach (string gpioLogicKey in gpioLogicInputKeys)
            {
                gpioKeys.Add(gpioLogicKey);
            }

            // Only the later two sources need the Contains check, because the first source's keys
            // are already unique as dictionary keys. Contains is a linear scan, so the merge costs
            // time proportional to the product of the list sizes.
            foreach (string gpioOpenControllerKey in gpioOpenControllerKeys)
            {
                if (!gpioKeys.Contains(gpioOpenControllerKey))
                {
                    gpioKeys.Add(gpioOpenControllerKey);
                }
            }

            foreach (string gpioPoweredLogicKey in gpioPoweredLogicKeys)
            {
                if (!gpioKeys.Contains(gpioPoweredLogicKey))
                {
                    gpioKeys.Add(gpioPoweredLogicKey);
                }
            }

            return gpioKeys;
        }

        /// <summary>
        /// Returns the largest Dividers.Length over every physical room in Kernel. It returns 0
        /// when there are no rooms or no room has dividers.
        /// </summary>
        private int GetMaxDividers()
        {
            int maxDividers = 0;

            foreach (RmrProtocol_V10.CPhysicalRoom room in Kernel.PhysicalRooms)
            {
                if (room.Dividers.Length > maxDividers)
                {
                    maxDividers = room.Dividers.Length;
                }
            }

            return maxDividers;
        }

        /// <summary>
        /// Builds a schedule's month field from a start date and an end date. It returns a single
        /// month, a "start-end" range, a quoted wrapped range, or "*". Only the month and year
        /// parts of the dates are compared.
        /// </summary>
        private string GetMonths(DateTime startDate, DateTime endDate)
        {
            string months = string.Empty;

            // Equal months give the single month only when the years also match. The same month in
            // different years yields "*".
            if (startDate.Month == endDate.Month)
            {
                if (startDate.Year == endDate.Year)
                {
                    months = E2RCommon.MyFormat("{0}", startDate.Month);
                }
                else
                {
                    months = "*";
                }
            }
            else if (startDate.Month < endDate.Month)
            {
                if (startDate.Year == endDate.Year)
                {
                    months = E2RCommon.MyFormat("{0}-{1}", startDate.Month, endDate.Month);
                }
                else
                {
                    months = "*";
                }
            }
            else if (startDate.Month + 1 == endDate.Month || startDate.Month - 1 == endDate.Month || endDate.Year - startDate.Year >= 2)
            {
                months = "*";
            }
            else
            {
                // A start month above the end month means the range wraps past December, so two
                // spans are joined and the value is quoted because it holds a comma. Start 11 and
                // end 2 give "1-2,11-12".
                months = E2RCommon.MyFormat("\"1-{0},{1}-12\"", endDate.Month, startDate.Month);
            }

            return months;
        }

        /// <summary>
        /// Searches every physical room for subrooms named subroomName, then their audio
        /// configurations named configName. Within each match it checks the channel lists in a
        /// fixed order: basic, beam-forming and dialog microphones, Dante inputs, faders, inputs,
        /// microphones, proc blocks, standard microphones, and Telco, USB, VoIP and Skype receives.
        /// The first channel whose ModelID equals iD stops the search. The method returns its
        /// location-ID category and its system number, and writes its ChannelName into name.
        /// </summary>
        private Tuple<UInt16, UInt16> GetObjectFromModelId(string subroomName, string configName, UInt32 iD, ref string name)
        {
            foreach (RmrProtocol_V10.CPhysicalRoom room in Kernel.PhysicalRooms)
            {
                foreach (RmrProtocol_V10.CSubroom subroom in room.Subrooms)
                {
                    if (subroom.Name == subroomName)
                    {
                        foreach (RmrProtocol_V10.CAudioConfiguration config in subroom.AudioConfigurations)
                        {
                            if (config.Name == configName)
                            {
                                //Basic Microphone
                                foreach (RmrProtocol_V10.CBasicMicrophone basicmic in config.BasicMicrophones)
                                {
                                    // In each branch, IDNode[0] holds the channel's device object
                                    // ID, which GetFwDidFromModelID converts. IDNode[1] holds the
                                    // channel index, which is incremented so numbering starts at
                                    // 1. For example, a channel with index 0 on a device is
                                    // numbered as channel 1.
                                    if (iD == basicmic.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.Microphones;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(basicmic.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, basicmic.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = basicmic.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Beam Forming Microphone
                                foreach (RmrProtocol_V10.CBeamFormingMicrophone bfmic in config.BeamFormingMicrophones)
                                {
                                    if (iD == bfmic.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.BeamForming;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(bfmic.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, bfmic.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = bfmic.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Dialog Microphone
                                foreach (RmrProtocol_V10.CDialogMicrophone diamic in config.DialogMicrophones)
                                {
                                    if (iD == diamic.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.DialogMicrophones;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(diamic.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, diamic.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = diamic.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Dante Input
                                foreach (RmrProtocol_V10.CDanteInput danteInput in config.DanteInput)
                                {
                                    if (iD == danteInput.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.DanteRx;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(danteInput.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, danteInput.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = danteInput.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Fader
                                foreach (RmrProtocol_V10.CFader fader in config.Faders)
                                {
                                    if (iD == fader.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.Faders;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(fader.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, fader.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = fader.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Input
                                foreach (RmrProtocol_V10.CInput input in config.Inputs)
                                {
                                    if (iD == input.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.Input;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(input.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, input.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = input.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Microphone
                                foreach(RmrProtocol_V10.CMicrophone mic in config.Microphones)
                                {
                                    if (iD == mic.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.Microphones;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, mic.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = mic.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //ProcBlock
                                foreach (RmrProtocol_V10.CProcBlock procblock in config.ProcBlocks)
                                {
                                    if (iD == procblock.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.ProcBlocks;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(procblock.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, procblock.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = procblock.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Standard Microphone
                                foreach (RmrProtocol_V10.CStandardMicrophone stanmic in config.StandardMicrophone)
                                {
                                    if (iD == stanmic.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.SRModel; //snd reinforcement microphone
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(stanmic.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, stanmic.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = stanmic.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Telco Receive
                                foreach (RmrProtocol_V10.CTelcoReceive telcoreceive in config.TelcoReceives)
                                {
                                    if (iD == telcoreceive.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.Telco;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(telcoreceive.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, telcoreceive.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = telcoreceive.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Usb Receive
                                foreach (RmrProtocol_V10.CUsbReceive usbreceive in config.UsbReceives)
                                {
                                    if (iD == usbreceive.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.UsbReceive;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(usbreceive.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, usbreceive.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = usbreceive.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Voip Receive
                                foreach (RmrProtocol_V10.CVoipReceive voipreceive in config.VoipReceives)
                                {
                                    if (iD == voipreceive.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.SIP;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(voipreceive.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, voipreceive.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = voipreceive.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }

                                //Skype Receive
                                foreach (RmrProtocol_V10.CVoipReceive skypeReceive in config.SkypeReceives)
                                {
                                    if (iD == skypeReceive.ModelID)
                                    {
                                        int locid = (int)Constants.LocationID.SIP;
                                        UInt32 fwdid = E2RCommon.GetFwDidFromModelID(skypeReceive.LocationID.IDNode[0].ObjectID, Kernel);
                                        decimal systemnumbering = E2RCommon.GetSystemNumbering(fwdid, skypeReceive.LocationID.IDNode[1].ObjectID + (uint)1);
                                        name = skypeReceive.ChannelName;

                                        return new Tuple<UInt16, UInt16>((UInt16)locid, MyConvert.ToUInt16(systemnumbering));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // No matching channel was found. The caller gets null, and name keeps whatever value
            // it had on entry.
            return null;
        }

        /// <summary>
        /// Takes one PLINK table out of the list and returns it. The scan starts at the end, so the
        /// most recently added table matching PLINK is chosen. Each call removes exactly one entry,
        /// so repeated calls return older PLINK tables in turn. When none is left, the method
        /// returns an empty string and leaves devName unchanged.
        /// </summary>
        private string GetPlinkTable(ref List<Tuple<string, string>> tables, ref string devName)
        {
            //This method returns the last PLINK table that was loaded
            //for each device taking into account the case when the user
            //has made some changes while being offline.
            string plinkTable = string.Empty;

            for (int i = tables.Count - 1; i >= 0; i--)
            {
                // The table type is read from the text before the first "START". This depends on
                // every entry containing "START", as entries produced by GetTablesFromFile do,
                // because each one begins with its "TABLE - START" line. With no "START", IndexOf
                // returns -1 and Substring throws.
                int start = tables[i].Item2.IndexOf("START", 0);
                if (tables[i].Item2.Substring(0, start).Contains("PLINK"))
                {
                    if (plinkTable != tables[i].Item2)
                    {
                        devName = tables[i].Item1;
                        plinkTable = tables[i].Item2;
                    }
                    
                    // Only the chosen entry is removed; other PLINK tables stay in the list. The
                    // break stops the scan after the first match from the end.
                    tables.RemoveAt(i);
                    break;
                }
            }

            return plinkTable;
        }

        /// <summary>
        /// Walks directoryToFileSet recursively and appends every table found in every file to
        /// tables. Entries are visited in the order Directory.GetFileSystemEntries returns them,
        /// and that order decides which table GetPlinkTable and GetVboxTable treat as the latest.
        /// </summary>
        private void GetTables(string directoryToFileSet, List<Tuple<string, string>> tables)
        {
            string[] fileEntries = Directory.GetFileSystemEntries(directoryToFileSet);

            foreach (string f in fileEntries)
            {
                // A directory is detected by testing its Directory attribute bit, rather than by
                // comparing the attributes for equality. Entries that also carry other attributes
                // are still recursed into.
                if ((File.GetAttributes(f) & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    //It is a directory. Recursively call GetTables.
                    GetTables(f, tables);
                }
                else
                {
                    GetTablesFromFile(f, tables);
                }
            }
        }

        /// <summary>
        /// Reads a file line by line and adds each block that runs from a line containing "TABLE -
        /// START" through a line containing "TABLE - END". Both marker lines are included, and
        /// every line ends with Environment.NewLine. Each block is tagged with the device name
        /// derived from the file name. A block still open at end of file is dropped.
        /// </summary>
        private void GetTablesFromFile(string file, List<Tuple<string, string>> tables)
        {
            string table = string.Empty;
            bool startTable = false;
            string devname = GetDeviceNameFromFileName(Path.GetFileName(file));
            StreamReader reader = null;

            try
            {
                reader = File.OpenText(file);

                while (!reader.EndOfStream)
                {
                    string line = reader.ReadLine();

                    if (!startTable)
                    {
                        // Lines outside a block are skipped. The start line itself is kept, so the
                        // table type written before "START" on that line can be inspected later.
                        if (line.Contains("TABLE - START"))
                        {
                            table += (line + Environment.NewLine);
                            startTable = true;
                        }
                    }
                    else
                    {
                        table += (line + Environment.NewLine);
                        // The end line is appended before the block is closed. The buffer is then
                        // cleared so the next block in the same file starts empty.
                        if (line.Contains("TABLE - END"))
                        {
                            startTable = false;
                            tables.Add(new Tuple<string, string>(devname, table));
                            table = string.Empty;
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                // Any read failure is reported at CRIT level with the exception message. Blocks
                // added before the failure remain in tables, and the finally block closes the
                // reader.
                E2RCommon.ThrowNotImplementedException("GetTablesFromFile", E2RCommon.MyFormat("Exception {0}", ex.Message), Slf.LogLevel.CRIT);            
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
                
            return;
        }

        /// <summary>
        /// Turns a time zone from the schedule file into a whole-hour UTC offset. If the local
        /// zone's serialized form contains the given text, the local zone is used. Otherwise the
        /// text is parsed as a serialized TimeZoneInfo. Any parse failure falls back to the local
        /// zone.
        /// </summary>
        private short GetTimeZone(string timezone)
        {
            TimeZoneInfo tzInfo;

            try
            {
                //See if the default time zone is the one the schedule file sent
                TimeZoneInfo systemTimeZoneInfo = TimeZoneInfo.Local;
                // This is a substring test, so a short or empty timezone string also matches the
                // local zone.
                if (systemTimeZoneInfo.ToSerializedString().Contains(timezone))
                {
                    tzInfo = systemTimeZoneInfo;
                }
                else //Try to convert the serialized timezone to its tzInfo
                {
                    tzInfo = TimeZoneInfo.FromSerializedString(timezone);
                }

                if (tzInfo == null)
                {
                    tzInfo = TimeZoneInfo.Local;
                }
            }
            catch
            {
                tzInfo = TimeZoneInfo.Local;
            }

            // Only the Hours part of BaseUtcOffset is returned, and daylight saving is not
            // applied. For example, an offset of +5:30 gives 5, and -3:30 gives -3.
            return MyConvert.ToInt16(tzInfo.BaseUtcOffset.Hours);
        }

        /// <summary>
        /// Returns the V-table device stored for did. When none is stored, it returns a newly
        /// constructed CVTableDevice that is not added to _Vtabledevs.
        /// </summary>
        private RmrProtocol_V10.CVTableDevice GetVBoxDev(UInt32 did)
        {
            UInt32 key = did;
            if (_Vtabledevs.ContainsKey(key))
            {
                return _Vtabledevs[key];
            }

            return new RmrProtocol_V10.CVTableDevice();
        }

        /// <summary>
        /// Removes every table whose header, meaning the text before "START", contains "VBOX". It
        /// returns the text of the one nearest the end of the list, or an empty string if there is
        /// none.
        /// </summary>
        private string GetVboxTable(ref List<Tuple<string, string>> tables)
        {
            string vboxtable = string.Empty;

            //This method will remove all the VBOX tables from the tables list.  This will only return the last one loaded and if the user made changes
            //then the last one will be the same as all the others.
            for (int i = tables.Count - 1; i >= 0; i--)
            {
                if (tables[i].Item2.Substring(0, tables[i].Item2.IndexOf("START", 0)).Contains("VBOX"))
                {
                    // Because the loop runs backwards, the first VBOX table it meets is the last
                    // one added. Later matches are removed without replacing it.
                    if (vboxtable == string.Empty)
                    {
                        vboxtable = tables[i].Item2;
                    }

                    tables.RemoveAt(i);
                }
            }

            return vboxtable;
        }

        /// <summary>
        /// Returns the start year alone when both dates fall in the same year. Otherwise it returns
        /// "start-end" with the two four-digit years.
        /// </summary>
        private string GetYears(DateTime startDate, DateTime endDate)
        {
            string years = string.Empty;

            if (startDate.Year == endDate.Year)
            {
                years = E2RCommon.MyFormat("{0}", startDate.Year);
            }
            else
            {
                years = E2RCommon.MyFormat("{0}-{1}", startDate.Year, endDate.Year);
            }

            return years;
        }

        /// <summary>
        /// Returns true as soon as any divider has a nonzero GPIOPinID. An empty array gives false.
        /// </summary>
        private bool HasGPIO(RmrProtocol_V10.CDivider[] dividers)
        {
            bool hasGpio = false;

            foreach (RmrProtocol_V10.CDivider d in dividers)
            {
                if (d.GPIOPinID != 0)
                {
                    hasGpio = true;
                    break;
                }
            }
            return hasGpio;
        }

        /// <summary>
        /// Resets every per-conversion collection and counter, and sizes the PLINK index arrays
        /// from the devices in Kernel. When push is true it also clears the shared E2RCommon device
        /// collections. It must run before a conversion fills these members, or entries from an
        /// earlier run would mix in.
        /// </summary>
        private void InitMemberData(bool push = false)
        {
            _StackInfo = new ZalviVio.CStackDev();
            _DividerGPIOAssignment.Clear();
            _RoomDividerState.Clear();
            _RoomProperties.Clear();
            _Boxdevs.Clear();
            _VoipSettings.Clear();
            _VoipBases.Clear();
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
            _Faders.Clear();
            _ProcBlocks.Clear();
            _TelcoRxs.Clear();
            _TelcoTxs.Clear();
            _UsbRxs.Clear();
            _UsbTxs.Clear();
            _UsbExpRxs.Clear();
            _UsbExpTxs.Clear();
            _UserAgents.Clear();
            _VoipRxs.Clear();
            _VoipTxs.Clear();
            _DanteRxs.Clear();
            _DanteTxs.Clear();
            _GatingGroups.Clear();
            // GLink numbering restarts at 1 for each run.
            _GLinkIndex = 1;
            _GLinkAssignmentMapping.Clear();
            _GLinkAssignmentReferenceMapping.Clear();
            _PLinkDownMapping.Clear();
            _PLinkUpMapping.Clear();

            // Finds the largest value among every device's DID and ID. This value is the highest
            // index the PLINK index arrays must accept. If Kernel is null or has no devices, it
            // stays 0.
            int featureless = 0;
            if (Kernel != null)
            {
                foreach (RmrProtocol_V10.CTimpDeviceProps t in Kernel.TimpDevicePropObjs)
                {
                    if (t.DID > featureless)
                    {
                        featureless = t.DID;
                    }

                    if (t.ID > featureless)
                    {
                        featureless = (int)t.ID;
                    }
                }
            }

            // The arrays are sized one larger than the maximum so that the maximum itself is a
            // valid index. For example, DIDs up to 3 and IDs up to 5 give length 6, covering
            // indices 0 to 5. Every slot starts at 1, the first PLINK index handed out per device.
            _PlinkDownIndex = new ushort[featureless + 1];
            for (int i = 0; i < _PlinkDownIndex.Length; i++)
            {
                _PlinkDownIndex[i] = 1;
            }

            _PlinkUpIndex = new ushort[featureless + 1];
            for (int i = 0; i < _PlinkUpIndex.Length; i++)
            {
                _PlinkUpIndex[i] = 1;
            }

            // These E2RCommon collections are static and shared across converter instances. They
            // are only cleared on a push.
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
            }
        }

        /// <summary>
        /// Matches the model strings that GetEPABoxModelFromRoomr produces for the five device
        /// types whose names include DANTE.
        /// </summary>
        private bool IsDanteDevice(string model)
        {
            if (model == "TIMP-011" || model == "TIMP-014" ||
                model == "TIMP-018" || model == "TIMP-019" || model == "TIMP-021")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when vals[index] is null and lies after the first "1" in the array, with no
        /// second "1" before it. For example, ["1", null, "1"] with index 1 gives true. ["0", null,
        /// "1"] with index 1 gives false, because no "1" comes before the null. Values other than
        /// "1" and null are ignored.
        /// </summary>
        private bool IsInbetweenOnes(string[] vals, int index)
        {
            bool result = false;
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
                    else if (!second)
                    {
                        second = true;
                    }
                }
                else if (vals[i] == null)
                {
                    if (first && !second && i == index)
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// A location counts as a PLINK channel only when it has exactly three ID nodes and its
        /// middle node's type is one of the five listed EID values. Locations with any other node
        /// count give false.
        /// </summary>
        private bool IsPlinkChannel(RmrProtocol_V10.CLocationID locationID)
        {
            if (locationID.IDNode.Length == 3)
            {
                if (locationID.IDNode[1].Type == (uint)RmrProtocol_V10.Constants.EID.D20_CHN ||
                    locationID.IDNode[1].Type == (uint)RmrProtocol_V10.Constants.EID.PLINK_DNSTRM_CHN ||
                     locationID.IDNode[1].Type == (uint)RmrProtocol_V10.Constants.EID.CP2_GPIO_EXPANDER ||
                        locationID.IDNode[1].Type == (uint)RmrProtocol_V10.Constants.EID.CP2_USB_EXPANDER ||
                        locationID.IDNode[1].Type == (uint)RmrProtocol_V10.Constants.EID.DIALOG20)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True only for the four telco and VOIP_POTS variants listed here. Every other code,
        /// including the DANTE combinations, gives false.
        /// </summary>
        private static bool IsTelcoDevice(UInt16 devType)
        {
            bool retVal = false;

            switch ((RmrProtocol_V10.Constants.EDataType)devType)
            {
                case (RmrProtocol_V10.Constants.EDataType.TIMP_BOX_TELCO):
                case (RmrProtocol_V10.Constants.EDataType.TIMP_BOX_VOIP_POTS):
                case (RmrProtocol_V10.Constants.EDataType.VIP800_TELCO):
                case (RmrProtocol_V10.Constants.EDataType.VIP800_VOIP_POTS):
                    retVal = true;
                    break;
                default:
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// True only for the five device types listed; any other code gives false.
        /// </summary>
        private bool IsVoipDevice(UInt32 deviceType)
        {
            if (deviceType == (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX_VOIP_POTS_DANTE ||
                deviceType == (uint)RmrProtocol_V10.Constants.EDataType.VIP800_STD ||
                deviceType == (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX2_STD ||
                deviceType == (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX2_TELCO ||
                deviceType == (uint)RmrProtocol_V10.Constants.EDataType.TIMP_BOX2_VOIP_POTS)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// An empty macro string writes nothing. Otherwise, doubled commas are collapsed and
        /// leading commas removed before the line is written through WriteToFile.
        /// </summary>
        private void MassageMacroStringAndWrite(string macrostring, FileStream fs)
        {
            if (macrostring != string.Empty)
            {
                //Remove any doulbe commas that the ID's might insert
                macrostring = macrostring.Replace(",,", ",");

                //At the start of the macro there may be an extra comma, so we will remove it.
                macrostring = macrostring.TrimStart(',');

                WriteToFile(fs, macrostring, true);
            }
        }

        /// <summary>
        /// Stores dev under did and replaces any entry already there. Calling it twice with the
        /// same did keeps only the second device.
        /// </summary>
        private void SetBoxDev(UInt32 did, ZalviVio.CBoxDev dev)
        {
            UInt32 key = did;
            if (_Boxdevs.ContainsKey(key))
            {
                _Boxdevs.Remove(key);
            }
                
            _Boxdevs.Add(key, dev);
        }

        /// <summary>
        /// Same replace semantics as SetBoxDev, applied to the V-table device map.
        /// </summary>
        private void SetVBoxDev(UInt32 did, RmrProtocol_V10.CVTableDevice dev)
        {
            UInt32 key = did;
            if (_Vtabledevs.ContainsKey(key))
            {
                _Vtabledevs.Remove(key);
            }
                
            _Vtabledevs.Add(key, dev);
        }

        /// <summary>
        /// Refreshes an existing V-table in place, or fills an empty one. A null vtable is left
        /// untouched. When the table already has devices, each Kernel device with a matching serial
        /// number has its current DID copied into that V-table entry's object ID. Entries with no
        /// matching serial keep their old ID.
        /// </summary>
        private void UpdateVTable(ref RmrProtocol_V10.CVTable vtable)
        {
            if (vtable != null)
            {
                if (vtable.VTableDevice.Length > 0)
                {
                    // update the dids
                    foreach (RmrProtocol_V10.CTimpDeviceProps dev in Kernel.TimpDevicePropObjs)
                    {
                        foreach (RmrProtocol_V10.CVTableDevice vdev in vtable.VTableDevice)
                        {
                            // For each Kernel device, the break stops at the first V-table entry
                            // with the same serial. A later entry sharing that serial is not
                            // updated for that device.
                            if (dev.SerialNumber == vdev.SerialNumber)
                            {
                                vdev.IDNode.ObjectID = (uint)dev.DID;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // create the table
                    CreateVTable(ref vtable);
                }
            }
        }

        /// <summary>
        /// Builds one V-table entry per Kernel device, in Kernel order. It then replaces
        /// vtable.VTableDevice with the new array.
        /// </summary>
        private void CreateVTable(ref RmrProtocol_V10.CVTable vtable)
        {
            List<RmrProtocol_V10.CVTableDevice> vdevs = new List<RmrProtocol_V10.CVTableDevice>();
            // GLinkOrder is assigned 1, 2, 3 and so on, following the order of
            // Kernel.TimpDevicePropObjs.
            byte gLinkOrder = 1;
            foreach (RmrProtocol_V10.CTimpDeviceProps dev in Kernel.TimpDevicePropObjs)
            {
                RmrProtocol_V10.CVTableDevice vdev = new RmrProtocol_V10.CVTableDevice()
                {
                    DeviceType = dev.DeviceType,
                    GLinkOrder = gLinkOrder++,
                    IDNode = dev.LocationID.IDNode[0],
                    IPAddress = dev.EthernetValues[0].IPAddress,
                    Name = dev.Name
                };

                // A device without a serial gets a generated one. The serial is written to both
                // the V-table entry and the Kernel device, so later calls such as UpdateVTable can
                // match on it.
                if (dev.SerialNumber != string.Empty)
                {
                    vdev.SerialNumber = dev.SerialNumber;
                }
                else
                {
                    vdev.SerialNumber = dev.SerialNumber = GenerateSerialNumber(); 
                }

                vdev.VTablePlink = CreatePlinkDeviceList(dev);
                vdevs.Add(vdev);
            }

            vtable.VTableDevice = new RmrProtocol_V10.CVTableDevice[vdevs.Count];
            for (int i = 0; i < vdevs.Count; i++)
            {
                vtable.VTableDevice[i] = vdevs[i];
            }
        }

        /// <summary>
        /// Collects the PLINK entries of every beam-former, GPIO expander, USB expander and Dialog
        /// 20 device whose first ID node equals dev's first node. Each entry is numbered through
        /// GetSystemNumbering. Expanders and Dialog 20 receivers also add per-channel entries after
        /// their own entry.
        /// </summary>
        private RmrProtocol_V10.CVTablePlink[] CreatePlinkDeviceList(RmrProtocol_V10.CTimpDeviceProps dev)
        {
            List<RmrProtocol_V10.CVTablePlink> plinkDevs = new List<RmrProtocol_V10.CVTablePlink>();

            //Create the PLink devices
            foreach (RmrProtocol_V10.CBeamForm2DeviceProps bfDev in Kernel.BeamForm2DeviceProps)
            {
                if (bfDev.LocationID.IDNode.Length > 0 && bfDev.LocationID.IDNode[0].Equals(dev.LocationID.IDNode[0]))
                {
                    RmrProtocol_V10.CVTablePlink plinkDev = new RmrProtocol_V10.CVTablePlink();

                    uint fwdid = bfDev.LocationID.IDNode[0].ObjectID;
                    // The device's position on its PLINK port is its second ID node plus 1. For
                    // example, object ID 0 becomes PLINK index 1.
                    uint devPlinkIndex = bfDev.LocationID.IDNode[1].ObjectID + 1;

                    plinkDev.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(fwdid, devPlinkIndex));
                    plinkDev.Name = bfDev.Name;
                    plinkDev.PLinkOrder = bfDev.PLinkOrder;

                    if (bfDev.SerialNumber == String.Empty)
                    {
                        plinkDev.SerialNumber = bfDev.SerialNumber = GenerateSerialNumber();
                    }
                    else
                    {
                        plinkDev.SerialNumber = bfDev.SerialNumber;
                    }

                    plinkDev.Type = (UInt32)MyConvert.ToUInt16(RmrProtocol_V10.Constants.EDataType.BM_BFD);
                    plinkDevs.Add(plinkDev);
                }
            }

            //Create the CP2_GPIO_EXPANDER plink devices
            foreach (RmrProtocol_V10.CCP2GPIOExpanderDeviceProps gpioDev in Kernel.CP2GPIOExpanderDevicePropsArray)
            {
                uint fwdid;
                uint plinkIndex;
                uint devPlinkIndex;
                uint channelPlinkIndex = 1;

                // Each device kind runs the same steps: match on the first node, number the
                // device, and generate and store a serial if it has none.
                if (gpioDev.LocationID.IDNode.Length > 0 && gpioDev.LocationID.IDNode[0].Equals(dev.LocationID.IDNode[0]))
                {
                    RmrProtocol_V10.CVTablePlink plinkDev = new RmrProtocol_V10.CVTablePlink();

                    fwdid = gpioDev.LocationID.IDNode[0].ObjectID;
                    devPlinkIndex = gpioDev.LocationID.IDNode[1].ObjectID + 1;

                    plinkDev.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(fwdid, devPlinkIndex));
                    plinkDev.Name = gpioDev.Name;
                    plinkDev.PLinkOrder = gpioDev.PLinkOrder;

                    if (gpioDev.SerialNumber == String.Empty)
                    {
                        plinkDev.SerialNumber = gpioDev.SerialNumber = GenerateSerialNumber();
                    }
                    else
                    {
                        plinkDev.SerialNumber = gpioDev.SerialNumber;
                    }

                    plinkDev.Type = (UInt32)MyConvert.ToUInt16(RmrProtocol_V10.Constants.EDataType.CP2_GPIO_EXPANDER);
                    plinkDevs.Add(plinkDev);

                    for (int i = 0; i < 12; i++)
                    {
                        // Channel numbers are laid out in blocks of 12 per expander. For example,
                        // the second expander (devPlinkIndex 2) produces plinkIndex 13 through 24
                        // as channelPlinkIndex runs from 1 to 12.
                        plinkIndex = channelPlinkIndex + (12 * (devPlinkIndex - 1));

                        // Each per-channel entry is built from the previous entry through the
                        // CVTablePlink(plinkDev) constructor. It is then given its own Type and
                        // ID.
                        plinkDev = new RmrProtocol_V10.CVTablePlink(plinkDev);
                        plinkDev.Type = (UInt32)MyConvert.ToUInt16(RmrProtocol_V10.Constants.EDataType.GPIO);
                        plinkDev.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(fwdid, plinkIndex));
                        plinkDevs.Add(plinkDev);

                        plinkDev = new RmrProtocol_V10.CVTablePlink(plinkDev);
                        plinkDev.Type = (UInt32)MyConvert.ToUInt16(RmrProtocol_V10.Constants.EDataType.GPIO);
                        plinkDev.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(fwdid, plinkIndex));
                        plinkDevs.Add(plinkDev);

                        channelPlinkIndex++;
                    }
                }
            }

            //Create the CP2_USB_EXPANDER plink devices
            foreach (RmrProtocol_V10.CCP2USBExpanderDeviceProps usbDev in Kernel.CP2USBExpanderDevicePropsArray)
            {
                uint fwdid;
                uint plinkIndex;
                uint devPlinkIndex;
                uint channelPlinkIndex = 1;

                if (usbDev.LocationID.IDNode.Length > 0 && usbDev.LocationID.IDNode[0].Equals(dev.LocationID.IDNode[0]))
                {
                    RmrProtocol_V10.CVTablePlink plinkDev = new RmrProtocol_V10.CVTablePlink();

                    fwdid = usbDev.LocationID.IDNode[0].ObjectID;
                    devPlinkIndex = usbDev.LocationID.IDNode[1].ObjectID + 1;

                    plinkDev.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(fwdid, devPlinkIndex));
                    plinkDev.Name = usbDev.Name;
                    plinkDev.PLinkOrder = usbDev.PLinkOrder;

                    if (usbDev.SerialNumber == String.Empty)
                    {
                        plinkDev.SerialNumber = usbDev.SerialNumber = GenerateSerialNumber();
                    }
                    else
                    {
                        plinkDev.SerialNumber = usbDev.SerialNumber;
                    }

                    plinkDev.Type = (UInt32)MyConvert.ToUInt16(RmrProtocol_V10.Constants.EDataType.CP2_USB_EXPANDER);
                    plinkDevs.Add(plinkDev);

                    for (int i = 0; i < 2; i++)
                    {
                        // USB expanders use blocks of 2. For example, the third expander
                        // (devPlinkIndex 3) gives plinkIndex 5 and 6. Each channel number gets one
                        // RX entry and one TX entry.
                        plinkIndex = channelPlinkIndex + (2 * (devPlinkIndex - 1));

                        plinkDev = new RmrProtocol_V10.CVTablePlink(plinkDev);
                        plinkDev.Type = (UInt32)MyConvert.ToUInt16(RmrProtocol_V10.Constants.EDataType.CP2_USB_EXPANDER_RX);
                        plinkDev.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(fwdid, plinkIndex));
                        plinkDevs.Add(plinkDev);

                        plinkDev = new RmrProtocol_V10.CVTablePlink(plinkDev);
                        plinkDev.Type = (UInt32)MyConvert.ToUInt16(RmrProtocol_V10.Constants.EDataType.CP2_USB_EXPANDER_TX);
                        plinkDev.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(fwdid, plinkIndex));
                        plinkDevs.Add(plinkDev);

                        channelPlinkIndex++;
                    }
                }
            }

            //Create the Dialog 20 Plink devices
            foreach (RmrProtocol_V10.CDialog20DeviceProps d20Dev in Kernel.Dialog20DevicePropsArray)
            {
                uint fwdid;
                uint plinkIndex;
                uint devPlinkIndex;
                uint channelPlinkIndex = 1;

                if (d20Dev.LocationID.IDNode.Length > 0 && d20Dev.LocationID.IDNode[0].Equals(dev.LocationID.IDNode[0]))
                {
                    RmrProtocol_V10.CVTablePlink plinkDev = new RmrProtocol_V10.CVTablePlink();

                    fwdid = d20Dev.LocationID.IDNode[0].ObjectID;
                    devPlinkIndex = d20Dev.LocationID.IDNode[1].ObjectID + 1;

                    plinkDev.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(fwdid, devPlinkIndex));
                    plinkDev.Name = d20Dev.Name;
                    plinkDev.PLinkOrder = d20Dev.PLinkOrder;

                    if (d20Dev.SerialNumber == String.Empty)
                    {
                        plinkDev.SerialNumber = d20Dev.SerialNumber = GenerateSerialNumber();
                    }
                    else
                    {
                        plinkDev.SerialNumber = d20Dev.SerialNumber;
                    }

                    plinkDev.Type = (UInt32)MyConvert.ToUInt16(RmrProtocol_V10.Constants.EDataType.CP2_D20_RECEIVER);
                    plinkDevs.Add(plinkDev);

                    for (int i = 0; i < 2; i++)
                    {
                        // Dialog 20 receivers also use blocks of 2, with one DIALOG20_PLINK entry
                        // per channel. For example, the first receiver gives plinkIndex 1 and 2.
                        plinkIndex = channelPlinkIndex + (2 * (devPlinkIndex - 1));

                        plinkDev = new RmrProtocol_V10.CVTablePlink(plinkDev);
                        plinkDev.Type = (UInt32)MyConvert.ToUInt16(RmrProtocol_V10.Constants.EDataType.DIALOG20_PLINK);
                        plinkDev.ID = MyConvert.ToUInt32(E2RCommon.GetSystemNumbering(fwdid, plinkIndex));
                        plinkDevs.Add(plinkDev);

                        channelPlinkIndex++;
                    }
                }
            }

            //Create the final array of plink devices
            RmrProtocol_V10.CVTablePlink[] plinks = new RmrProtocol_V10.CVTablePlink[plinkDevs.Count];
            for (int i = 0; i < plinks.Length; i++)
            {
                plinks[i] = plinkDevs[i];
            }

            return plinks;
        }

        /// <summary>
        /// Returns the last 12 characters of a new GUID in its default hyphenated form. These are
        /// the 12 hex digits of its final group, with no hyphen.
        /// </summary>
        private string GenerateSerialNumber()
        {
            string newSerialNumber = Guid.NewGuid().ToString();
            return newSerialNumber.Substring(newSerialNumber.Length - 12);
        }
        #endregion
    }
}

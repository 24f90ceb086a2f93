/*
 * Helper members of the RoomRConverter partial class that gather device and table data for a
 * conversion and classify devices. InitMemberData resets the converter's member collections and
 * part of the shared E2RCommon endpoint dictionaries, and sizes the per-device PLINK counters, so
 * it has to run before those collections are filled again. GetEndPointKeys and GetGpioKeys later
 * merge the filled dictionaries into ordered, duplicate-free key lists. GetTables walks a
 * directory tree, and GetTablesFromFile cuts each file into (device name, table text) pairs
 * bounded by "TABLE - START" and "TABLE - END" lines. GetPlinkTable and GetVboxTable then take
 * matching tables out of that shared list. The remaining methods map product and data-type codes
 * to model strings or yes/no answers, resolve a model ID to a logic type and system number, look
 * up cached table devices, and format month and year ranges.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RmrProtocol_V10;
using Slf;
using System.Linq;
using EvveTor;
using Constants = RmrProtocol_V10.Constants;
using static ObroNia.EPPT2RoomRCommon;

namespace ObroNia
{
    public partial class RoomRConverter
    {

        /// <summary>
        /// Merges the keys of 25 E2RCommon endpoint dictionaries into one list. Order follows the
        /// fixed sequence of loops below and, within each loop, the dictionary's own enumeration. A
        /// key already present from an earlier dictionary is skipped, so its first occurrence fixes
        /// its position. The Contains checks are linear, so the cost grows with the square of the
        /// total key count. With every dictionary empty the result is an empty list, never null.
        /// </summary>
        private List<string> GetEndPointKeys()
        {
            // A List is used so the insertion order built up below is the order the caller
            // receives.
            List<string> outList = new List<string>();

            // Each loop below repeats the same dedupe-and-append step. Keys of an endpoint
            // dictionary appear in the result only if it has a loop here.
            foreach (string key in E2RCommon._BeamFormingMicrophones.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._CTBeamFormingMicrophones.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._CTSpeakers.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._CTHBeamFormingMicrophones.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._CTHSpeakers.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._DialogMicrophones.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._UsbExpRxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._UsbExpTxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._Microphones.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._TelcoRxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._TelcoTxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._VoipRxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._VoipTxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._Outputs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._Speakers.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._ProcBlocks.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._Faders.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._UsbRxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._UsbTxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._VirtualRefs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._UserAgents.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._SRMicrophones.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._DanteRxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._DanteTxs.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }

            foreach (string key in E2RCommon._SkypeUserAgents.Keys)
            {
                if (!outList.Contains(key))
                    outList.Add(key);
            }


            return outList;
        }


        /// <summary>
        /// Maps a RoomR data-type code to a fixed model string, for example NTM_101 to "TIMP-010".
        /// Each mapped case sets outVal once and breaks. A code with no case is reported through
        /// E2RCommon.ThrowNotImplementedException at FATAL level; if that call returns, the initial
        /// empty string is returned.
        /// </summary>
        private string GetEPABoxModelFromRoomr(UInt32 deviceType)
        {
            string outVal = string.Empty;

            switch ((Constants.EDataType)deviceType)
            {
                case Constants.EDataType.NTM_101:
                    {
                        outVal = "TIMP-010";
                    }
                    break;
                case Constants.EDataType.NTM_111:
                    {
                        outVal = "TIMP-011";
                    }
                    break;
                case Constants.EDataType.PTM_150:
                    {
                        outVal = "TIMP-012";
                    }
                    break;
                case Constants.EDataType.VTM_101:
                    {
                        outVal = "TIMP-013";
                    }
                    break;
                case Constants.EDataType.NTM_201:
                    {
                        outVal = "TIMP-014";
                    }
                    break;
                case Constants.EDataType.NTM_211:
                    {
                        outVal = "TIMP-015";
                    }
                    break;
                case Constants.EDataType.TelcoIF_111:
                    {
                        outVal = "TIMP-016";
                    }
                    break;
                case Constants.EDataType.VoIPIF_111:
                    {
                        outVal = "TIMP-017";
                    }
                    break;
                case Constants.EDataType.VBOX_101:
                    {
                        outVal = "TIMP-018";
                    }
                    break;
                case Constants.EDataType.VBOX2_101:
                    {
                        outVal = "TIMP-019";
                    }
                    break;
                case Constants.EDataType.AEC_201:
                    {
                        outVal = "TIMP-020";
                    }
                    break;
                case Constants.EDataType.USBIF_111:
                    {
                        outVal = "TIMP-021";
                    }
                    break;
                case Constants.EDataType.USBIF_112:
                    {
                        outVal = "TIMP-022";
                    }
                    break;
                case Constants.EDataType.DRM_20:
                    {
                        outVal = "TIMP-023";
                    }
                    break;
                case Constants.EDataType.USBIF_201:
                    {
                        outVal = "TIMP-024";
                    }
                    break;
                case Constants.EDataType.DanteIF_111:
                    {
                        outVal = "TIMP-025";
                    }
                    break;
                case Constants.EDataType.DanteIF_112:
                    {
                        outVal = "TIMP-026";
                    }
                    break;
                case Constants.EDataType.StackIF_50:
                    {
                        outVal = "TIMP-027";
                    }
                    break;
                // HUD_001 is the only case whose model string does not follow the "TIMP-0nn"
                // pattern of the others.
                case Constants.EDataType.HUD_001:
                    {
                        outVal = "HUD-001";
                    }
                    break;
                default:
                    {
                        // The message shows the same number read through two enums,
                        // Constants.EDataType and DeviceInfo.ProductID. A value not defined in an
                        // enum prints as its plain number.
                        E2RCommon.ThrowNotImplementedException("GetEPABoxModelFromRoomr", MyFormat("Product {0}({1}) not implemented", ((Constants.EDataType)deviceType).ToString(), ((DeviceInfo.ProductID)deviceType).ToString()), Slf.LogLevel.FATAL);
                    }
                    break;
            }

            return outVal;
        }


        /// <summary>
        /// Returns the keys for all the gpios with a valid action
        /// </summary>
        /// <returns>The keys list</returns>
        private List<string> GetGpioKeys()
        {
            // The key collections are live views of the three action dictionaries, so the result
            // reflects their contents at the moment of the call.
            Dictionary<string, List<CEventAction>>.KeyCollection lia = _GpioLogicInputActions.Keys;
            Dictionary<string, List<CEventAction>>.KeyCollection oc = _GpioOpenControllerActions.Keys;
            Dictionary<string, List<CEventAction>>.KeyCollection pwl = _GpioPoweredLogicActions.Keys;

            List<string> keys = new List<string>();

            // Logic-input keys are added without a check because a dictionary cannot hold a key
            // twice and the list starts empty. The later two loops do check, so a GPIO listed
            // under several action kinds appears once, at its first position.
            foreach (string key in lia)
            {
                keys.Add(key);
            }
            foreach (string key in oc)
            {
                if (!keys.Contains(key))
                    keys.Add(key);
            }
            foreach (string key in pwl)
            {
                if (!keys.Contains(key))
                    keys.Add(key);
            }

            return keys;
        }


        /// <summary>
        /// Gets the maximum number of dividers among all the physical rooms
        /// </summary>
        /// <returns>The maximum number</returns>
        private int GetMaxDividers()
        {
            // Starts at zero, so with no physical rooms, or only rooms with empty divider arrays,
            // the result is 0. Only Dividers.Length is compared; the dividers themselves are not
            // examined.
            int maxDividers = 0;

            foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
            {
                if (pr.Dividers.Length > maxDividers)
                    maxDividers = pr.Dividers.Length;
            }

            return maxDividers;
        }


        /// <summary>
        /// Returns a string of the months that are being displayed from the given dates
        /// </summary>
        /// <param name="startDate">The first date</param>
        /// <param name="endDate">The second date</param>
        /// <returns>The string of months</returns>
        private string GetMonths(DateTime startDate, DateTime endDate)
        {
            string outVal;

            // Equal month numbers give a single month only within one year. The same month in
            // different years gives "*", which stands for a span not expressed as months. For
            // example, start month 4 and end month 4 in one year give "4".
            if (startDate.Month == endDate.Month)
            {
                if (startDate.Year == endDate.Year)
                {
                    outVal = MyFormat("{0}", startDate.Month);
                }
                else
                {
                    outVal = "*";
                }
            }
            else if (startDate.Month < endDate.Month)
            {
                // Ascending months in one year give a plain range, for example 3 and 7 give "3-7".
                // Ascending months across different years give "*".
                if (startDate.Year == endDate.Year)
                {
                    outVal = MyFormat("{0}-{1}", startDate.Month, endDate.Month);
                }
                else
                {
                    outVal = "*";
                }
            }
            else if (startDate.Month + 1 == endDate.Month || startDate.Month - 1 == endDate.Month || endDate.Year - startDate.Year >= 2)
            {
                // Reached only when the start month is later than the end month. An end month one
                // before the start month, such as start 5 and end 4, gives "*". So does any pair
                // whose years differ by two or more.
                outVal = "*";
            }
            else
            {
                // A start month later than the end month wraps over the new year: start 10 and end
                // 3 give "1-3,10-12", double quotes included. This is the only result that holds a
                // comma.
                outVal = MyFormat("\"1-{0},{1}-12\"", endDate.Month, startDate.Month);
            }

            return outVal;
        }


        /// <summary>
        /// Returns the "ObjectID" within the pooling range for a given "ModelID"
        /// </summary>
        /// <param name="subroomName">The subroom name</param>
        /// <param name="configName">The configuration name</param>
        /// <param name="iD">The "ModelID"</param>
        /// <param name="name">Where the device name will be set to</param>
        /// <returns>The logic type and the "ObjectID"</returns>
        private Tuple<ushort, ushort> GetObjectFromModelId(string subroomName, string configName, UInt32 iD,
                                                           ref string name)
        {
            // Searches every physical room, then each subroom whose Name equals subroomName, then
            // each of its audio configurations whose Name equals configName. Subrooms or
            // configurations with the same names in several rooms are all searched in turn. The
            // first object whose ModelID equals iD ends the whole search.
            foreach (CPhysicalRoom pr in Kernel.PhysicalRooms)
            {
                foreach (CSubroom sr in pr.Subrooms)
                {
                    if (sr.Name == subroomName)
                    {
                        foreach (CAudioConfiguration config in sr.AudioConfigurations)
                        {
                            if (config.Name == configName)
                            {
                                // The collections are searched in a fixed order, basic microphones
                                // first and huddle microphones last, so a model ID present in two
                                // collections resolves to the earlier one. Some collections share
                                // a logic type: basic and plain microphones both give
                                // BasicNoiseMic, and both collections of CVoipReceive objects give
                                // VoipRx.
                                foreach (CBasicMicrophone obj in config.BasicMicrophones)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.BasicNoiseMic;
                                        // The first ID node's ObjectID is passed to
                                        // GetFwDidFromModelID with Kernel to get the firmware
                                        // device ID. The second node's ObjectID plus one is the
                                        // channel number, so an ObjectID of 0 becomes 1.
                                        // GetSystemNumbering combines the two. Indexing IDNode[1]
                                        // means every location reached here needs at least two ID
                                        // nodes.
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        // The decimal system number is narrowed with
                                        // MyConvert.ToUInt16 and the logic-type constant is cast
                                        // to ushort. The tuple is therefore (logic type, system
                                        // number). The same steps repeat for every collection
                                        // below, differing only in the LT constant.
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CBeamFormingMicrophone obj in config.BeamFormingMicrophones)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.BeamformingMic;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CBluetoothReceive obj in config.BluetoothReceives)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.BluetoothIn;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CCTBeamFormingMicrophone obj in config.CTBeamformingMicrophones)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.CTBeamformingMic;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CCTHBeamFormingMicrophone obj in config.CTHBeamformingMicrophones)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.CTHBeamformingMic;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CDialogMicrophone obj in config.DialogMicrophones)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.Dialog;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CDanteInput obj in config.DanteInput)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.DaisyChainIn;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CFader obj in config.Faders)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.Fader;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CInput obj in config.Inputs)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.AuxInput;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CMicrophone obj in config.Microphones)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.BasicNoiseMic;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CProcBlock obj in config.ProcBlocks)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.Processing;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CStandardMicrophone obj in config.StandardMicrophone)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.DaisyChainRx;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CTelcoReceive obj in config.TelcoReceives)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.TelecomRx;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CUsbReceive obj in config.UsbReceives)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.UsbIn;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CUsbReceiveExp obj in config.UsbReceiveExps)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.UsbExpIn;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CVoipReceive obj in config.VoipReceives)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.VoipRx;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CVoipReceive obj in config.SkypeReceives)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.VoipRx;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                                foreach (CHuddleMicrophone obj in config.HuddleMicrophones)
                                {
                                    if (iD == obj.ModelID)
                                    {
                                        const int LT = (int)LogicType.Aux;
                                        UInt32 fwDid = GetFwDidFromModelID(obj.LocationID.IDNode[0].ObjectID, Kernel);
                                        UInt32 id = obj.LocationID.IDNode[1].ObjectID + 1;
                                        decimal val = GetSystemNumbering(fwDid, id);
                                        name = obj.ChannelName;
                                        return new Tuple<ushort, ushort>((ushort)LT, MyConvert.ToUInt16(val));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached when no room, subroom, configuration or object matched. The caller gets null
            // and its name argument is left as it was passed in.
            return null;
        }


        /// <summary>
        /// Gets the PLINK table by removing it from the list
        /// </summary>
        /// <param name="tables">The list of tables</param>
        /// <param name="devName">Where the device name will be set to</param>
        /// <returns>The PLINK table</returns>
        private string GetPlinkTable(ref List<Tuple<string, string>> tables, ref string devName)
        {
            // Stays empty unless a PLINK table is found, which is also what an empty list
            // produces.
            string outVal = string.Empty;

            // Scans from the end of the list, so the last table whose header contains "PLINK" is
            // the one taken. The header is the text before the first "START" in the table. For
            // tables read by GetTablesFromFile, that is the opening marker line up to that word.
            for (int i = tables.Count - 1; i >= 0; i--)
            {
                int startPos = tables[i].Item2.IndexOf("START", 0);

                if (tables[i].Item2.Substring(0, startPos).Contains("PLINK"))
                {
                    if (outVal != tables[i].Item2)
                    {
                        devName = tables[i].Item1;
                        outVal = tables[i].Item2;
                    }
                    // Only the matching entry is removed, then the loop stops, so further PLINK
                    // tables stay in the list for later calls. Each call takes one, last first.
                    // With no match the list is unchanged, devName keeps its value and the empty
                    // string is returned.
                    tables.RemoveAt(i);
                    break;
                }
            }

            return outVal;
        }


        /// <summary>
        /// Gets the tables from all the files in a directory
        /// </summary>
        /// <param name="directoryToFileSet">The directory</param>
        /// <param name="tables">Where the tables will be located at</param>
        private void GetTables(string directoryToFileSet, List<Tuple<string, string>> tables)
        {
            // Entries are visited in the order Directory.GetFileSystemEntries returns them.
            // Subdirectories are recursed into depth-first and files are parsed. Every level
            // appends to the same tables list, which is never cleared here, so the list
            // accumulates across calls.
            string[] fileEntries = Directory.GetFileSystemEntries(directoryToFileSet);
            foreach (string fileName in fileEntries)
            {
                // An entry counts as a directory when its attributes include the Directory flag.
                // Every other entry is opened and read as text, whatever its extension.
                if ((File.GetAttributes(fileName) & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    GetTables(fileName, tables);
                }
                else
                {
                    GetTablesFromFile(fileName, tables);
                }
            }
        }


        /// <summary>
        /// Gets the tables from a file
        /// </summary>
        /// <param name="file">The file</param>
        /// <param name="tables">Where the tables will be located at</param>
        private void GetTablesFromFile(string file, List<Tuple<string, string>> tables)
        {
            string tableContent = string.Empty;
            string fileName = Path.GetFileName(file);
            StreamReader sr = null;
            bool insideTable = false;
            int lineCount = 0;
            // Every table in this file is tagged with the same device name, derived from the file
            // name alone and not from the table text.
            string devName = GetDeviceNameFromFileName(fileName);

            try
            {
                sr = File.OpenText(file);
                // A two-state loop. Outside a table, a line containing "TABLE - START" opens one.
                // Inside, every line is appended until a line containing "TABLE - END", which is
                // appended too and closes the table. A second start marker inside an open table is
                // kept as ordinary content.
                while (!sr.EndOfStream)
                {
                    string line = sr.ReadLine();

                    if (!insideTable)
                    {
                        if (line.Contains("TABLE - START"))
                        {
                            // The start line itself becomes the first line of the table text.
                            // GetPlinkTable and GetVboxTable look for their keywords in this line,
                            // before "START".
                            tableContent += line + Environment.NewLine;
                            insideTable = true;
                        }
                    }
                    else
                    {
                        // lineCount counts the lines after the start line, the end line included.
                        lineCount++;
                        tableContent += line + Environment.NewLine;

                        if (line.Contains("TABLE - END"))
                        {
                            insideTable = false;
                            // Tables with too little content are discarded. START, one line, END
                            // gives lineCount 2 and is dropped; START, two lines, END gives 3 and
                            // is kept. Because insideTable is cleared first, a dropped table still
                            // ends here. A table still open at end of file is never added.
                            if (lineCount > 2)
                                tables.Add(new Tuple<string, string>(devName, tableContent));
                            tableContent = string.Empty;
                            lineCount = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any open or read failure is reported through
                // E2RCommon.ThrowNotImplementedException at FATAL level with the exception
                // message. Tables completed before the failure remain in the list.
                E2RCommon.ThrowNotImplementedException("GetTablesFromFile", MyFormat("Exception {0}", ex.Message), Slf.LogLevel.FATAL);
            }
            finally
            {
                // Closing in finally releases the file whether or not reading failed. sr is null
                // only when File.OpenText itself failed.
                if (sr != null)
                    sr.Close();
            }
        }


        /// <summary>
        /// Gets the "CVTableDevice" class from the list given the "DevID"
        /// </summary>
        /// <param name="did">The "DevID"</param>
        /// <returns>The "CVTableDevice" class</returns>
        private CVTableDevice GetVBoxDev(UInt32 did)
        {
            UInt32 key = did;
            // When the DevID has no entry, a fresh CVTableDevice is returned without being stored
            // in _Vtabledevs. Changes made to it are not kept, and a later call with the same
            // DevID returns another new object.
            if (_Vtabledevs.ContainsKey(key))
            {
                return _Vtabledevs[key];
            }
            return new CVTableDevice();
        }


        /// <summary>
        /// Gets the VBOX table by removing it from the list
        /// </summary>
        /// <param name="tables">The list of tables</param>
        /// <returns>The VBOX table</returns>
        private string GetVboxTable(ref List<Tuple<string, string>> tables)
        {
            string outVal = string.Empty;

            // Unlike GetPlinkTable, the loop does not stop at a match: every table whose text
            // before the first "START" contains "VBOX" is removed. Walking backwards keeps the
            // indices of unvisited entries valid after each RemoveAt. Each match overwrites
            // outVal, so the result is the match nearest the front of the list. For matches at
            // indices 1 and 4, index 4 is taken and removed first, then index 1 replaces it.
            for (int i = tables.Count - 1; i >= 0; i--)
            {
                int startPos = tables[i].Item2.IndexOf("START", 0);

                if (tables[i].Item2.Substring(0, startPos).Contains("VBOX"))
                {
                    if (outVal != tables[i].Item2)
                    {
                        outVal = tables[i].Item2;
                    }
                    tables.RemoveAt(i);
                }
            }

            return outVal;
        }


        /// <summary>
        /// Returns a string of the years that are being displayed from the given dates
        /// </summary>
        /// <param name="startDate">The first date</param>
        /// <param name="endDate">The second date</param>
        /// <returns>The string of years</returns>
        private string GetYears(DateTime startDate, DateTime endDate)
        {
            string outVal;

            // The same year gives that single year. Otherwise the result is "start-end" in the
            // given order; nothing checks that start precedes end.
            if (startDate.Year == endDate.Year)
            {
                outVal = MyFormat("{0}", startDate.Year);
            }
            else
            {
                outVal = MyFormat("{0}-{1}", startDate.Year, endDate.Year);
            }

            return outVal;

        }


        /// <summary>
        /// Checks if any of the dividers has a GPIO assigned to them
        /// </summary>
        /// <param name="dividers">The dividers</param>
        /// <returns>True if at least one has. False otherwise</returns>
        private bool HasGPIO(CDivider[] dividers)
        {
            bool outVal = false;

            // A GPIOPinID of 0 counts as no assignment. The loop stops at the first divider with a
            // non-zero pin, and an empty array gives false.
            foreach (CDivider d in dividers)
            {
                if (d.GPIOPinID != 0)
                {
                    outVal = true;
                    break;
                }
            }

            return outVal;
        }


        /// <summary>
        /// Clears all the member objects
        /// </summary>
        /// <param name="push">Whether we are going to push it or not</param>
        private void InitMemberData(bool push = false)
        {
            // Always resets a fresh stack device, the converter's own dictionaries and lists, and
            // a first group of E2RCommon endpoint collections, whatever push is. For those
            // collections, later calls to GetEndPointKeys see only data added after this reset.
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
            // GLink numbering restarts at 1 and both GLink mappings are emptied together, so
            // indices handed out after the reset begin again from 1.
            _GLinkIndex = 1;
            _GLinkAssignmentMapping.Clear();
            _GLinkAssignmentReferenceMapping.Clear();
            _PLinkDownMapping.Clear();
            _PLinkUpMapping.Clear();

            // Finds the largest DID or ID across both device property lists, so each PLINK counter
            // array can be indexed directly by any of those values. With Kernel null, or no
            // devices, maxDID stays 0 and each array has a single slot.
            int maxDID = 0;
            if (Kernel != null)
            {
                foreach (CTimpDeviceProps obj in Kernel.TimpDevicePropObjs)
                {
                    if (obj.DID > maxDID)
                        maxDID = obj.DID;
                    if (obj.ID > maxDID)
                        maxDID = (int)obj.ID;
                }

                foreach (CHuddleDeviceProps obj in Kernel.HuddleDeviceProps)
                {
                    if (obj.DID > maxDID)
                        maxDID = (int)obj.DID;
                    if (obj.ID > maxDID)
                        maxDID = (int)obj.ID;
                }
            }

            // Every slot, one per device number from 0 to maxDID, starts at 1, so PLINK numbering
            // on each device begins at 1 in both the down and the up direction.
            _PlinkDownIndex = new ushort[maxDID + 1];
            for (int i = 0; i < _PlinkDownIndex.Length; i++)
                _PlinkDownIndex[i] = 1 ;

            _PlinkUpIndex = new ushort[maxDID + 1];
            for (int i = 0; i < _PlinkUpIndex.Length; i++)
                _PlinkUpIndex[i] = 1;

            // The remaining E2RCommon collections, including microphones, speakers, outputs,
            // crosspoints and the huddle lists, are cleared only when push is true. With the
            // default false they keep their contents from earlier calls.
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
        /// Checks if the list given is one that only has inbetween ones
        /// </summary>
        /// <param name="vals">The values of the list</param>
        /// <param name="index">The current channel</param>
        /// <returns>true if it does or false otherwise</returns>
        private bool IsInbetweenOnes(string[] vals, int index)
        {
            bool outVal = false;
            bool first = false;
            bool second = false;

            // Records whether one and then a second "1" has been seen while scanning from the
            // start. The result is true only when vals[index] is null and exactly one "1" occurs
            // before index. Entries after index cannot change the result, and values other than
            // "1" and null are ignored.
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
                    // For {"1", null, "1"} with index 1 this gives true. For {"1", "1", null} with
                    // index 2 it gives false, since the second "1" was already set. A null with no
                    // "1" before it also gives false, as does an index outside the array.
                    if (first && !second && i == index)
                    {
                        outVal = true;
                        break;
                    }
                }
            }

            return outVal;
        }



        /// <summary>
        /// Checks if the channel is a PLINK type
        /// </summary>
        /// <param name="locationID">The type of node</param>
        /// <returns>True if it is. False otherwise</returns>
        private bool IsPlinkChannel(CLocationID locationID)
        {
            // Only locations with exactly three ID nodes can qualify. For them, the Type of the
            // middle node is compared against a fixed set of thirteen codes. Any other node count
            // or type gives false.
            if (locationID.IDNode.Length == 3)
            {
                if (locationID.IDNode[1].Type == 0x45C ||
                    locationID.IDNode[1].Type == 0x48A ||
                    locationID.IDNode[1].Type == 0x49C ||
                    locationID.IDNode[1].Type == 0x48F ||
                    locationID.IDNode[1].Type == 0x405 ||
                    locationID.IDNode[1].Type == 0x489 ||
                    locationID.IDNode[1].Type == 0x49B ||
                    locationID.IDNode[1].Type == 0x490 ||
                    locationID.IDNode[1].Type == 0x48E ||
                    locationID.IDNode[1].Type == 0x470 ||
                    locationID.IDNode[1].Type == 0x46F ||
                    locationID.IDNode[1].Type == 0x46E ||
                    locationID.IDNode[1].Type == 0x474)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Checks if the product is a telco, usbif or voip device
        /// </summary>
        /// <param name="devType">The type of product</param>
        /// <returns>true if it is or false otherwise</returns>
        private bool IsTelcoDevice(UInt16 devType)
        {
            bool isTelco = false;

            // The 16-bit code is cast to DeviceInfo.ProductID and nine product IDs give true.
            // There is no default branch, so any other value, including one not defined in the
            // enum, leaves isTelco false.
            switch ((DeviceInfo.ProductID)devType)
            {
                case DeviceInfo.ProductID.USBIF_111:
                    {
                        isTelco = true;
                    }
                    break;
                case DeviceInfo.ProductID.TelcoIF_111:
                    {
                        isTelco = true;
                    }
                    break;
                case DeviceInfo.ProductID.VoIPIF_111:
                    {
                        isTelco = true;
                    }
                    break;
                case DeviceInfo.ProductID.AEC_201:
                    {
                        isTelco = true;
                    }
                    break;
                case DeviceInfo.ProductID.DRM_20:
                    {
                        isTelco = true;
                    }
                    break;
                case DeviceInfo.ProductID.USBIF_201:
                    {
                        isTelco = true;
                    }
                    break;
                case DeviceInfo.ProductID.DanteIF_111:
                    {
                        isTelco = true;
                    }
                    break;
                case DeviceInfo.ProductID.DanteIF_112:
                    {
                        isTelco = true;
                    }
                    break;
                case DeviceInfo.ProductID.StackIF_50:
                    {
                        isTelco = true;
                    }
                    break;
            }

            return isTelco;
        }


        /// <summary>
        /// Returns true for the seven product IDs listed below and false for every other value,
        /// including codes not defined in DeviceInfo.ProductID. DanteIF_111, DanteIF_112 and
        /// StackIF_50 also count for IsTelcoDevice.
        /// </summary>
        private bool IsDanteDevice(UInt32 deviceType)
        {
            switch ((DeviceInfo.ProductID)deviceType)
            {
                case DeviceInfo.ProductID.DanteIF_111:
                    {
                        return true;
                    }
                case DeviceInfo.ProductID.DanteIF_112:
                    {
                        return true;
                    }
                case DeviceInfo.ProductID.Helios_111:
                    {
                        return true;
                    }
                case DeviceInfo.ProductID.Helios_112:
                    {
                        return true;
                    }
                case DeviceInfo.ProductID.StackIF_50:
                    {
                        return true;
                    }
                case DeviceInfo.ProductID.VXI_121:
                    {
                        return true;
                    }
                case DeviceInfo.ProductID.VXO_120:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Resolves a device by name, checking TimpDevicePropObjs before HuddleDeviceProps. The
        /// first device with an exactly equal Name decides the answer through the code overload; an
        /// unknown name gives false. Kernel is read directly, so it has to be set before this is
        /// called.
        /// </summary>
        private bool IsDanteDevice(string name)
        {
            foreach (CTimpDeviceProps obj in Kernel.TimpDevicePropObjs)
            {
                if (obj.Name == name)
                    return IsDanteDevice((UInt32)obj.DeviceType);
            }

            foreach (CHuddleDeviceProps obj in Kernel.HuddleDeviceProps)
            {
                if (obj.Name == name)
                    return IsDanteDevice((UInt32)obj.DeviceType);
            }
            return false;
        }

        /// <summary>
        /// Only HUD_001 counts. Every other code, whether defined in the enum or not, gives false.
        /// </summary>
        private bool IsHuddleDevice(UInt32 deviceType)
        {
            switch ((DeviceInfo.ProductID)deviceType)
            {
                case DeviceInfo.ProductID.HUD_001:
                    {
                        return true;
                    }
                default:
                    {
                        return false;
                    }
            }
        }

        /// <summary>
        /// Uses the same lookup as the name overload above: TIMP device properties first, then
        /// huddle device properties. The first exact name match decides, and an unknown name gives
        /// false. Kernel has to be set here too.
        /// </summary>
        private bool IsHuddleDevice(string name)
        {
            foreach (CTimpDeviceProps obj in Kernel.TimpDevicePropObjs)
            {
                if (obj.Name == name)
                    return IsHuddleDevice((UInt32)obj.DeviceType);
            }

            foreach (CHuddleDeviceProps obj in Kernel.HuddleDeviceProps)
            {
                if (obj.Name == name)
                    return IsHuddleDevice((UInt32)obj.DeviceType);
            }
            return false;
        }
    }
}

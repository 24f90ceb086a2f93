/*
 * Matches microphones in a named subroom's audio configuration to system endpoint numbers, and
 * converts property values between text and raw byte arrays. The two GetSepnsFromList overloads
 * walk the kernel's rooms, subrooms, configurations and microphone lists. For each matched
 * microphone, GetSystemNumbering builds a decimal from its location nodes: a device number
 * followed by an endpoint number of at least two digits. GetEPDataFromSystemNumbering splits such
 * a number back apart. GetValueArrayFromString and GetValueFromValueArray are near inverses keyed
 * by a Constants.EDataType code, and they format through MyConvert and MyFormat with the en-US
 * culture, so the machine locale does not change results. Unsupported type codes are only logged,
 * through ThrowNotImplementedException.
 */
namespace CyviVia
{
    using ICSharpCode.SharpZipLib.Zip;
    using RmrProtocol_V10;
    using Slf;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Security.Cryptography;
    using System.Text;

    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Returns one (endpoint type code, system endpoint number) pair for each microphone in the
        /// named subroom and configuration whose ModelID appears as an InputChannelID in micIDs.
        /// Nothing stops the search after the first name match, so equally named subrooms in
        /// several physical rooms all contribute. An empty list means nothing matched.
        /// </summary>
        internal List<System.Tuple<ushort, ushort>> GetSepnsFromList(string subroomName, string configName, COutputRefCpt[] micIDs, CKernel kernel)
        {
            List<System.Tuple<ushort, ushort>> output = new List<System.Tuple<ushort, ushort>>();
            foreach (CPhysicalRoom pr in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in pr.Subrooms)
                {
                    // Names are compared exactly (ordinal, case-sensitive), so an empty
                    // subroomName matches only a subroom whose name is also empty.
                    if (subroom.Name == subroomName)
                    {
                        foreach (CAudioConfiguration cfg in subroom.AudioConfigurations)
                        {
                            if (cfg.Name == configName)
                            {
                                foreach (CMicrophone mic in cfg.Microphones)
                                {
                                    foreach (COutputRefCpt mic2 in micIDs)
                                    {
                                        // A microphone is kept as soon as any entry in micIDs
                                        // refers to its ModelID; the order of the output follows
                                        // the configuration's lists, not micIDs.
                                        if (mic2.InputChannelID == mic.ModelID)
                                        {
                                            // Node 0 yields the device number through
                                            // GetFwDidFromModelID, and node 1's ObjectID plus one
                                            // is the endpoint, e.g. device 3 and ObjectID 4 give
                                            // 305. The explicit decimal-to-ushort cast throws
                                            // OverflowException above 65535.
                                            ushort system_epn = (ushort)GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);

                                            // Type code 1 equals EEPT.Microphone.
                                            output.Add(new System.Tuple<ushort, ushort>(1, system_epn));
                                            // Leaving the micIDs loop here adds each microphone at
                                            // most once, even if micIDs lists its ID twice.
                                            break;
                                        }
                                    }
                                }
                                foreach (CStandardMicrophone mic in cfg.StandardMicrophone)
                                {
                                    foreach (COutputRefCpt mic2 in micIDs)
                                    {
                                        if (mic2.InputChannelID == mic.ModelID)
                                        {
                                            ushort system_epn = (ushort)GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);

                                            // Type code 24 equals EEPT.SR_Microphone.
                                            output.Add(new System.Tuple<ushort, ushort>(24, system_epn));
                                            break;
                                        }
                                    }
                                }
                                foreach (CBeamFormingMicrophone mic in cfg.BeamFormingMicrophones)
                                {
                                    foreach (COutputRefCpt mic2 in micIDs)
                                    {
                                        if (mic2.InputChannelID == mic.ModelID)
                                        {
                                            ushort system_epn = (ushort)GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);

                                            // Type code 13 equals EEPT.Beamforming_Mic.
                                            output.Add(new System.Tuple<ushort, ushort>(13, system_epn));
                                            break;
                                        }
                                    }
                                }
                                foreach (CDialogMicrophone mic in cfg.DialogMicrophones)
                                {
                                    foreach (COutputRefCpt mic2 in micIDs)
                                    {
                                        if (mic2.InputChannelID == mic.ModelID)
                                        {
                                            ushort system_epn = (ushort)GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);

                                            // Type code 28 equals EEPT.D20_Microphone; here the
                                            // endpoint comes from node 1 alone, while the CIDList
                                            // overload also folds in node 2.
                                            output.Add(new System.Tuple<ushort, ushort>(28, system_epn));
                                            break;
                                        }
                                    }
                                }
                                foreach (CHuddleMicrophone mic in cfg.HuddleMicrophones)
                                {
                                    foreach (COutputRefCpt mic2 in micIDs)
                                    {
                                        if (mic2.InputChannelID == mic.ModelID)
                                        {
                                            ushort system_epn = (ushort)GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);

                                            // Type code 38 equals EEPT.HMicrophone.
                                            output.Add(new System.Tuple<ushort, ushort>(38, system_epn));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// Same walk as the COutputRefCpt overload, but it matches on CIDList.ID and keeps the
        /// system number as a decimal, so no ushort overflow can occur. It has no break after a
        /// match: an ID repeated in micIDs adds the same microphone once per repeat.
        /// </summary>
        internal List<System.Tuple<ushort, decimal>> GetSepnsFromList(string subroomName, string configName, CIDList[] micIDs, CKernel kernel)
        {
            List<System.Tuple<ushort, decimal>> output = new List<System.Tuple<ushort, decimal>>();
            foreach (CPhysicalRoom pr in kernel.PhysicalRooms)
            {
                foreach (CSubroom subroom in pr.Subrooms)
                {
                    if (subroom.Name == subroomName)
                    {
                        foreach (CAudioConfiguration cfg in subroom.AudioConfigurations)
                        {
                            if (cfg.Name == configName)
                            {
                                foreach (CMicrophone mic in cfg.Microphones)
                                {
                                    foreach (CIDList mic2 in micIDs)
                                    {
                                        if (mic2.ID == mic.ModelID)
                                        {
                                            decimal system_epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);

                                            // No break here: each micIDs entry with this ModelID
                                            // adds another identical pair.
                                            output.Add(new System.Tuple<ushort, decimal>(1, system_epn));
                                        }
                                    }
                                }
                                foreach (CStandardMicrophone mic in cfg.StandardMicrophone)
                                {
                                    foreach (CIDList mic2 in micIDs)
                                    {
                                        if (mic2.ID == mic.ModelID)
                                        {
                                            decimal system_epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);

                                            output.Add(new System.Tuple<ushort, decimal>(24, system_epn));
                                        }
                                    }
                                }
                                foreach (CBeamFormingMicrophone mic in cfg.BeamFormingMicrophones)
                                {
                                    foreach (CIDList mic2 in micIDs)
                                    {
                                        if (mic2.ID == mic.ModelID)
                                        {
                                            decimal system_epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);

                                            output.Add(new System.Tuple<ushort, decimal>(13, system_epn));
                                        }
                                    }
                                }
                                foreach (CDialogMicrophone mic in cfg.DialogMicrophones)
                                {
                                    foreach (CIDList mic2 in micIDs)
                                    {
                                        if (mic2.ID == mic.ModelID)
                                        {
                                            // Dialog microphones take two slots per node-1 object,
                                            // with node 2 picking the slot, e.g. node 1 = 3 and
                                            // node 2 = 1 give 3 * 2 + 1 + 1 = 8.
                                            uint obj = mic.LocationID.IDNode[1].ObjectID * 2 + mic.LocationID.IDNode[2].ObjectID + 1;
                                            decimal system_epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), obj);

                                            output.Add(new System.Tuple<ushort, decimal>(28, system_epn));
                                        }
                                    }
                                }
                                foreach (CHuddleMicrophone mic in cfg.HuddleMicrophones)
                                {
                                    foreach (CIDList mic2 in micIDs)
                                    {
                                        if (mic2.ID == mic.ModelID)
                                        {
                                            decimal system_epn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);

                                            output.Add(new System.Tuple<ushort, decimal>(38, system_epn));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return output;
        }

        /// <summary>
        /// The members keep the default values 0 to 4; the Description text carries the baud rate
        /// itself, so reading a rate means reading the attribute rather than casting the member.
        /// </summary>
        internal enum EBaudRate
        {
            [Description("9600")]
            Baud_9600,
            [Description("19200")]
            Baud_19200,
            [Description("38400")]
            Baud_38400,
            [Description("57600")]
            Baud_57600,
            [Description("115200")]
            Baud_115200
        }
        /// <summary>
        /// The stored byte is the member's position, 0 to 8, e.g. Gain_21 is 3; the gain figure
        /// exists only in the Description text.
        /// </summary>
        internal enum ECoarseGain : byte
        {
            [Description("0")]
            Gain_0,
            [Description("7")]
            Gain_7,
            [Description("14")]
            Gain_14,
            [Description("21")]
            Gain_21,
            [Description("28")]
            Gain_28,
            [Description("35")]
            Gain_35,
            [Description("41")]
            Gain_41,
            [Description("50")]
            Gain_50,
            [Description("56")]
            Gain_56
        }
        /// <summary>
        /// Values are explicit and not contiguous: no members exist for 11, 12 or 22, and Box and
        /// Stack jump to 100 and 101. The type codes written by GetSepnsFromList are among these
        /// values.
        /// </summary>
        internal enum EEPT : ushort
        {
            None = 0,
            Microphone = 1,
            Input_Line = 2,
            Telco_Rx = 3,
            Telco_Tx = 4,
            VoIP_Rx = 5,
            VoIP_Tx = 6,
            Output_Line = 7,
            Speaker = 8,
            Processing = 9,
            Fader = 10,
            Beamforming_Mic = 13,
            USB_Rx = 14,
            USB_Tx = 15,
            Virtual_Reference = 16,
            AEC_Reference = 17,
            PLink_In = 18,
            PLink_Out = 19,
            User_Agent = 20,
            GPIO = 21,
            PLink_Reference = 23,
            SR_Microphone = 24,
            Dante_Rx = 25,
            Dante_Tx = 26,
            SFB_User_Agent = 27,
            D20_Microphone = 28,
            USB_Expander_Rx = 29,
            USB_Expander_Tx = 30,
            GPIO_Expander_Input = 31,
            GPIO_Expander_Output = 32,
            D20_Microphone_Expander = 33,
            USB_Expander = 34,
            GPIO_Expander = 35,
            Moble_Rx = 36,
            Moble_Tx = 37,
            HMicrophone = 38,
            HProcessing = 39,
            HOutput = 40,
            HSpeaker = 41,
            Box = 100,
            Stack = 101
        }
        /// <summary>
        /// Implicit values run from None = 0 to Notch = 11 in declaration order, so reordering
        /// members changes the stored byte.
        /// </summary>
        internal enum EFilterTypes : byte
        {
            None,
            AllPass,
            LowPass,
            HighPass,
            LowShelving,
            HighShelving,
            PEQ,
            CDHorn,
            BesselCrossover,
            ButterworthCrossover,
            LinkwitzRileyCrossover,
            Notch
        }
        /// <summary>
        /// Numbering starts at 1, so PostGain is 2 and FaderLevel is 12; no member has the value 0.
        /// </summary>
        internal enum EMeterType
        {
            PreGain = 1,
            PostGain,
            PostProcess,
            AgcGain,
            Compressor,
            ERL,
            ERLE,
            PostGate,
            LevelIn,
            LevelOut,
            ProcLevel,
            FaderLevel
        }

        /// <summary>
        /// Concatenates did with epn padded to at least two digits and parses the text as a
        /// decimal, e.g. did 3, epn 5 gives "305" = 305, and did 12, epn 7 gives 1207. An epn of
        /// 100 or more is not truncated (3 and 123 give 3123), and the result can no longer be
        /// split by GetEPDataFromSystemNumbering.
        /// </summary>
        internal static decimal GetSystemNumbering(uint did, uint epn)
        {
            return MyConvert.ToDecimal(MyFormat("{0}{1,2:D2}", did, epn));
        }

        /// <summary>
        /// Returns (device number, endpoint type, endpoint number). It reverses GetSystemNumbering
        /// by splitting the decimal's digits: 305 gives device 3 and endpoint 5, and 1207 gives
        /// device 12 and endpoint 7.
        /// </summary>
        internal static System.Tuple<byte, ushort, ushort> GetEPDataFromSystemNumbering(decimal ept, decimal sepn)
        {
            // A zero system number skips the split and returns device 1 with endpoint 0.
            if (sepn == 0)
            {
                return new System.Tuple<byte, ushort, ushort>(1, MyConvert.ToUInt16(ept), MyConvert.ToUInt16(sepn));
            }
            // With the en-US culture, a value with a fractional part keeps its "." in the text,
            // and the digit split then includes that character.
            string val = sepn.ToString(new CultureInfo("en-US"));
            string did = val[0].ToString(new CultureInfo("en-US"));
            string epn = val.Substring(1);
            // Four or more digits are read as a two-digit device and the rest as the endpoint;
            // three or two digits are read as one device digit, e.g. 12 gives device 1 and
            // endpoint 2.
            if (val.Length > 3)
            {
                did = val.Substring(0, 2);
                epn = val.Substring(2);
            }
            else if (val.Length == 1)
            {
                // A single digit has no device part, so 7 becomes device 0 and endpoint 7.
                did = "0";
                epn = val;

            }
            return new System.Tuple<byte, ushort, ushort>(MyConvert.ToByte(did), MyConvert.ToUInt16(ept), MyConvert.ToUInt16(epn));
        }

        /// <summary>
        /// Turns a property's text value into the raw bytes for its data type code. Numbers are
        /// written by BitConverter in the machine's byte order, and an unknown code gives an empty
        /// array.
        /// </summary>
        internal byte[] GetValueArrayFromString(string val, byte propertyTypeId)
        {
            byte[] output = new byte[0];

            val = val.Replace("0x", ""); // fix eqp file 1.03 compatibility

            if (propertyTypeId == (byte)Constants.EDataType.ARRAY_BYTE)
            {
                // Byte arrays are the UTF-8 bytes of the text with leading and trailing NUL
                // characters removed; empty text gives a zero-length array.
                if (val != string.Empty) output = Encoding.UTF8.GetBytes(val.Trim('\0'));
            }
            else
            {
                if (val == "NA" || val == string.Empty)
                {
                    val = "0"; // default when NA or string is empty
                }
                // Numeric and boolean types have fixed sizes: 2 bytes for UINT16 and INT16, 4 for
                // UINT32, INT32 and FLOAT, 8 for the 64-bit types, and 1 for BOOLEAN.
                switch ((Constants.EDataType)propertyTypeId)
                {
                    case Constants.EDataType.ARRAY_UINT8:
                        // The byte is widened to Int16, so UINT8 values come out as 2 bytes, e.g.
                        // "5" gives 05 00 on a little-endian machine.
                        output = BitConverter.GetBytes((Int16)MyConvert.ToByte(val));
                        break;
                    case Constants.EDataType.ARRAY_UINT16:
                        output = BitConverter.GetBytes(MyConvert.ToUInt16(val));
                        break;
                    case Constants.EDataType.ARRAY_UINT32:
                        output = BitConverter.GetBytes(MyConvert.ToUInt32((object)val));
                        break;
                    case Constants.EDataType.ARRAY_UINT64:
                        output = BitConverter.GetBytes(MyConvert.ToUInt64((object)val));
                        break;
                    case Constants.EDataType.ARRAY_INT16:
                        output = BitConverter.GetBytes(MyConvert.ToInt16(val));
                        break;
                    case Constants.EDataType.ARRAY_INT32:
                        output = BitConverter.GetBytes(MyConvert.ToInt32(val));
                        break;
                    case Constants.EDataType.ARRAY_INT64:
                        output = BitConverter.GetBytes(MyConvert.ToInt64(val));
                        break;
                    case Constants.EDataType.ARRAY_FLOAT:
                        output = BitConverter.GetBytes(MyConvert.ToSingle(val));
                        break;
                    case Constants.EDataType.ARRAY_BOOLEAN:
                        // One byte, 1 or 0; GetValueFromValueArray turns this back into "1" or
                        // "0".
                        output = BitConverter.GetBytes(MyConvert.StringToBoolean(val));
                        break;
                    default:
                        // The helper only logs, so execution continues and the empty array is
                        // returned.
                        ThrowNotImplementedException("GetValueArrayFromString", MyFormat("data type {0} not implemented", ((Constants.EDataType)propertyTypeId).ToString()), LogLevel.Error);
                        break;
                }
            }
            return output;
        }
        /// <summary>
        /// Reverses GetValueArrayFromString: it reads from index 0 in the machine's byte order and
        /// formats with the en-US culture. Bytes past the type's size are ignored, and an unknown
        /// type code gives an empty string after logging.
        /// </summary>
        internal string GetValueFromValueArray(byte[] valueArray, byte propertyTypeId)
        {
            string output = string.Empty;

            switch ((Constants.EDataType)propertyTypeId)
            {
                case Constants.EDataType.ARRAY_BYTE:
                    output = Encoding.UTF8.GetString(valueArray);
                    break;
                case Constants.EDataType.ARRAY_UINT8:
                    // Only the first byte is read, which is the low byte of the 2-byte UINT8
                    // layout on a little-endian machine.
                    output = valueArray[0].ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_UINT16:
                    ushort valueUInt = BitConverter.ToUInt16(valueArray, 0);
                    output = valueUInt.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_UINT32:
                    uint val32 = BitConverter.ToUInt32(valueArray, 0);
                    output = val32.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_UINT64:
                    ulong val64 = BitConverter.ToUInt64(valueArray, 0);
                    output = val64.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_INT16:
                    Int16 valueInt = BitConverter.ToInt16(valueArray, 0);
                    output = valueInt.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_INT32:
                    Int32 valueInt32 = BitConverter.ToInt32(valueArray, 0);
                    output = valueInt32.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_INT64:
                    Int64 valueInt64 = BitConverter.ToInt64(valueArray, 0);
                    output = valueInt64.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_FLOAT:
                    // Going through decimal rounds the float to at most 7 significant digits, so a
                    // stored 0.1f reads back as "0.1" rather than its longer binary expansion.
                    decimal valueFloat = MyConvert.ToDecimal(BitConverter.ToSingle(valueArray, 0));
                    output = valueFloat.ToString(new CultureInfo("en-US"));
                    break;
                case Constants.EDataType.ARRAY_BOOLEAN:
                    // Arrays of two or more bytes give "True" or "False" from the first byte; a
                    // single byte gives its numeric text, e.g. "1", which
                    // MyConvert.StringToBoolean accepts.
                    if (valueArray.Length > 1)
                    {
                        bool value = BitConverter.ToBoolean(valueArray, 0);
                        output = value.ToString(new CultureInfo("en-US"));
                    }
                    else
                    {
                        output = Convert.ToString(valueArray[0]);
                    }
                    break;
                default:
                    ThrowNotImplementedException("GetValueFromValueArray", MyFormat("DataType {0} not implemented.", ((Constants.EDataType)propertyTypeId).ToString()), LogLevel.Error);
                    break;
            }
            return output;
        }

        /// <summary>
        /// Resolves a last-microphone ID to a channel name. The two top values of uint are fixed
        /// codes; any other ID is looked up across the microphone lists, and an empty string is
        /// returned when nothing matches.
        /// </summary>
        internal string GetLastMicProperty(CKernel Kernel, string subroomName, string configName, uint lastMic)
        {
            string output = string.Empty;
            bool found = false;
            if (lastMic == uint.MaxValue)
            {
                // All in
                output = "1";
            }
            else if (lastMic == uint.MaxValue - 1)
            {
                // None
                output = "0";
            }
            else
            {
                foreach (CPhysicalRoom r in Kernel.PhysicalRooms)
                {
                    foreach (CSubroom sr in r.Subrooms)
                    {
                        // An empty subroomName or configName matches every subroom or
                        // configuration.
                        if (sr.Name == subroomName || subroomName == string.Empty)
                        {
                            foreach (CAudioConfiguration cfg in sr.AudioConfigurations)
                            {
                                if (cfg.Name == configName || configName == string.Empty)
                                {
                                    // Each list breaks out only of its own loop, so all nine lists
                                    // of the configuration are still scanned; if several lists
                                    // hold the ID, the last matching list's channel name is
                                    // returned.
                                    foreach (CMicrophone mic in cfg.Microphones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            output = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (CStandardMicrophone mic in cfg.StandardMicrophone)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            output = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (CBeamFormingMicrophone mic in cfg.BeamFormingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            output = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (CCTBeamFormingMicrophone mic in cfg.CTBeamformingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            output = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (CCTHBeamFormingMicrophone mic in cfg.CTHBeamformingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            output = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (CCTDBeamFormingMicrophone mic in cfg.CTDBeamformingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            output = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (CBasicMicrophone mic in cfg.BasicMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            output = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (CDialogMicrophone mic in cfg.DialogMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            output = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (CHuddleMicrophone mic in cfg.HuddleMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            output = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    // Stops at the first configuration that produced a match; the
                                    // checks below then also leave the subroom and room loops.
                                    if (found)
                                    {
                                        break;
                                    }
                                }
                            }
                            // Leaves the subroom loop once the configuration loop has found the
                            // ID.
                            if (found)
                            {
                                break;
                            }
                        }
                        // Leaves the physical-room loop, so later rooms are not searched.
                        if (found)
                        {
                            break;
                        }
                    }
                }
            }
            // Empty when no microphone matched, so callers cannot tell "not found" apart from a
            // channel with an empty name.
            return output;
        }

        /// <summary>
        /// Formats with the en-US culture, so numbers use "." as the decimal point whatever the
        /// machine's locale is.
        /// </summary>
        internal static string MyFormat(string format, params object[] args)
        {
            return string.Format(new CultureInfo("en-US"), format, args);
        }
        /// <summary>
        /// Despite the name, it only writes a log item, formatted as "[namespace] method: message"
        /// from the runtime type's namespace, and returns normally; callers go on with their
        /// default results.
        /// </summary>
        internal void ThrowNotImplementedException(string method, string message, LogLevel level = LogLevel.Error)
        {
            ILogger logger = LoggerService.GetLogger();
            LogItem log = new LogItem
            {
                LogLevel = level,
                Message = MyFormat("[{0}] {1}: {2}", GetType().Namespace, method, message)
            };
            logger.Log(log);
        }

        // UTILITY METHODS:
        public double QToBandwidth(double q)
        {
            // Converts a filter Q to bandwidth in octaves, N = 2·asinh(1/(2Q))/ln 2, e.g. Q =
            // 1.41421 gives 1/(2Q) = 0.35355, asinh = 0.34657, N = 1.0.
            return 2.0 * ArcSinh(1.0 / (2.0 * q)) * (1.0 / Ln(2.0));
        }
        public double BandwidthToQ(double bandwidth)
        {
            // Inverse of QToBandwidth, Q = 1/(2·sinh(ln 2 · N / 2)), e.g. N = 1 gives 1/(2 ·
            // 0.35355) = 1.41421.
            return 1.0 / (2.0 * Math.Sinh(Ln(2.0) / 2.0 * bandwidth));
        }
        private double Ln(double x)
        {
            // Logarithm to base e, the same value as Math.Log(x).
            return Math.Log(x, Math.E);
        }

        private double ArcSinh(double x)
        {
            // Inverse hyperbolic sine through the identity asinh(x) = ln(x + sqrt(x² + 1)).
            return Ln(x + Math.Sqrt(x * x + 1.0));
        }
    }
}

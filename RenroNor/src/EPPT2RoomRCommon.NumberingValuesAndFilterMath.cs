/*
 * Translates between one addressing scheme of (ept, bn, pn) triples and system numbers, and the
 * RoomR model held by a CKernel. It also converts property values between strings and byte arrays,
 * looks up microphone channel labels, and converts filter Q to bandwidth and back. Number lookups
 * go through the _PropertyMappingE2R and _PropertyMappingR2E dictionaries, which the lookups
 * expect to map back to each other. Microphone lookups walk the kernel's physical rooms, subrooms
 * and audio configurations by name. Device numbers come either from GetSystemNumbering or from the
 * VTable. Unsupported inputs are logged through ThrowNotImplementedException, which only logs;
 * each caller then falls back to 0, an empty value or false.
 */
namespace RenroNor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using RmrProtocol_V10;
    using static RmrProtocol_V10.Constants;
    using EDataType = RmrProtocol_V10.Constants.EDataType;
    using Slf;
    public partial class EPPT2RoomRCommon
    {
        /// <summary>
        /// Returns Item4 of the E2R mapping for the triple and sets supported to true only when the
        /// R2E table maps that same mapping tuple back to the identical triple. If another triple
        /// owns the reverse entry, or there is none, the index is still returned but supported is
        /// false. An unknown triple is logged as CRITICAL and yields 0 with supported false.
        /// </summary>
        internal uint GetRoomrObjectIndexFromEPA(decimal ept, decimal bn, decimal pn, out bool supported)
        {
            uint roomrObjectIndex = 0;
            supported = true;

            // The decimal-to-ushort casts drop any fraction and throw OverflowException outside
            // 0..65535, so callers must pass whole numbers in range. Tuple compares by value, so a
            // newly built key finds an existing entry.
            Tuple<ushort, ushort, ushort> epaParameter = new Tuple<ushort, ushort, ushort>((ushort)ept, (ushort)bn, (ushort)pn);
            if (_PropertyMappingE2R.ContainsKey(epaParameter))
            {
                roomrObjectIndex = _PropertyMappingE2R[epaParameter].Item4;
                Tuple<EDataType, EDataType, uint, uint> t = _PropertyMappingE2R[epaParameter];
                // The round-trip check finds triples that share one RoomR tuple. If two triples
                // map to the same tuple, only the one stored in R2E counts as supported.
                if (_PropertyMappingR2E.ContainsKey(t))
                {
                    Tuple<ushort, ushort, ushort> reverseParameter = _PropertyMappingR2E[t];
                    if (epaParameter.Item1 != reverseParameter.Item1 || epaParameter.Item2 != reverseParameter.Item2 || epaParameter.Item3 != reverseParameter.Item3)
                    {
                        supported = false;
                    }
                }
                else
                {
                    supported = false;
                }

            }
            else
            {
                // Logging replaces throwing here, so execution continues and the method returns 0.
                // A caller must check supported before it uses the index.
                ThrowNotImplementedException("GetRoomrPropertyIdFromEPA", EPPT2RoomRCommon.MyFormat("ept {0} bn {1} pn {2} not implemented",ept,bn,pn), LogLevel.CRITICAL);
                supported = false;
            }

            return roomrObjectIndex;

        }

        /// <summary>
        /// Despite its parameter, this reads only the E2R table. It returns the mapped tuple, or
        /// null when the triple is absent, and logs nothing, so callers must handle null.
        /// </summary>
        internal Tuple<EDataType, EDataType, uint, uint> GetE2rFromR2E(Tuple<ushort, ushort, ushort> epaParameter)
        {
            if (!_PropertyMappingE2R.ContainsKey(epaParameter))
            {
                return null;
            }

            return _PropertyMappingE2R[epaParameter];
        }
        /// <summary>
        /// Resolves a location to the kernel's local object. With getParent it first drops the last
        /// count ID nodes: count 1 gives the parent and count 2 the grandparent. Whatever
        /// GetLocalObject returns for that ID, including a miss, is passed through.
        /// </summary>
        internal object GetRoomRObjectFromLocationId(CLocationID locationId, CKernel kernel, bool getParent = false, int count = 1)
        {
            // Works on a new CLocationID so the caller's ID is not shortened.
            CLocationID locationIdParent = new CLocationID(locationId);
            if (getParent)
            {
                CIDNode[] idNodes = locationIdParent.IDNode;
                // Array.Resize replaces idNodes with a shorter array, and the result is assigned
                // to the copy only. A count larger than the node count gives a negative length,
                // which makes Array.Resize throw ArgumentOutOfRangeException.
                Array.Resize(ref idNodes, idNodes.Length - count);
                locationIdParent.IDNode = idNodes;
            }

            return kernel.GetLocalObject(locationIdParent);
        }



        /// <summary>
        /// Maps an ept given as text to a fixed RoomR object enum value; for example "45" yields
        /// 1161 and "44" yields 1166. MyConvert parses the string first. Only the listed cases are
        /// supported.
        /// </summary>
        internal ushort GetRoomRObjectEnumFromEPA(string ept)
        {
            ushort roomRObject = 0;
            ushort ertEpt = MyConvert.ToUInt16(ept);
            switch (ertEpt)
            {

                case 13: //basic processing level APL
                    roomRObject = 1029;
                    break;
                case 45: //BMCT360
                    roomRObject = 1161;
                    break;
                case 47: //bmct speaker
                    roomRObject = 1163;
                    break;
                case 48: //bmct 2.0 beamer
                    roomRObject = 1176;
                    break;
                case 49: //bmct 2.0 speaker
                    roomRObject = 1185;
                    break;
                case 50: //bmct h beamer
                    roomRObject = 1179;
                    break;
                case 51: //bmct h speaker
                    roomRObject = 1181;
                    break;
                case 34:
                    roomRObject = 1144; //dmp3
                    break;
                case 33: //dsp3 port
                    roomRObject = 1137;
                    break;
                case 35: //dmp3 bmct
                    roomRObject = 1136;
                    break;
                case 5: //standard mics
                    roomRObject = 1016;
                    break;
                case 44: //Bmct 360
                    roomRObject = 1166;
                    break;

                // Unlisted ept values are logged as CRITICAL and the method returns 0, so 0 means
                // no mapping.
                default:
                ThrowNotImplementedException(nameof(GetRoomRObjectEnumFromEPA), EPPT2RoomRCommon.MyFormat("ept {0} not implemented", ept), LogLevel.CRITICAL);
                break;
            }

            return roomRObject;

        }

        /// <summary>
        /// Collects (ept, system number) pairs for every microphone in the named subroom and
        /// configuration whose ModelID equals one of the given InputChannelIDs. The result is
        /// grouped by microphone category in the order the loops run, not in the order of micIDs.
        /// Every physical room is scanned, so subrooms with the same name in several rooms all
        /// contribute. Returns an empty list when nothing matches.
        /// </summary>
        internal List<Tuple<ushort, ushort>> GetSepnsFromList(string subroomName, string configName, COutputRefCpt[] micIDs, CKernel kernel, CVTable vtable)
        {
            List<Tuple<ushort, ushort>> sepns = new List<Tuple<ushort, ushort>>();
            foreach (CPhysicalRoom physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    if (subroom.Name == subroomName)
                    {
                        foreach (CConfig config in subroom.AudioConfigurations)
                        {
                            if (config.Name == configName)
                            {
                                foreach (var mic in config.Microphones)
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        // The break after a match makes each microphone add at
                                        // most one pair, even when several output references name
                                        // the same channel.
                                        if (micId.InputChannelID == mic.ModelID)
                                        {
                                            // For plain, standard and huddle microphones, the
                                            // number is built from the firmware device ID of the
                                            // first ID node's ObjectID and the 1-based channel
                                            // from the second node's ObjectID. With device ID 3
                                            // and ObjectID 4 this gives 305. The explicit
                                            // decimal-to-ushort cast throws OverflowException
                                            // above 65535. LocationID needs at least two nodes.
                                            ushort sepn = (ushort)GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                            sepns.Add(new Tuple<ushort, ushort>((ushort)1, sepn));
                                            break;
                                        }
                                    }
                                }

                                foreach (var mic in config.StandardMicrophone)
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.InputChannelID == mic.ModelID)
                                        {
                                            ushort sepn = (ushort)GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                            sepns.Add(new Tuple<ushort, ushort>((ushort)24, sepn));
                                            break;
                                        }
                                    }
                                }

                                foreach (var mic in config.BeamFormingMicrophones)
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.InputChannelID == mic.ModelID)
                                        {
                                            // Beamforming and dialog devices are numbered through
                                            // the VTable, keyed by the serial number taken from
                                            // the microphone's parent location, instead of through
                                            // GetSystemNumbering.
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, GetSerialNumberFromParent(mic.LocationID, kernel), kernel, vtable);

                                            sepns.Add(new Tuple<ushort, ushort>((ushort)13, sepn));
                                            break;
                                        }
                                    }
                                }
                                foreach (var mic in config.CTBeamformingMicrophones)
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.InputChannelID == mic.ModelID)
                                        {
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, GetSerialNumberFromParent(mic.LocationID, kernel), kernel, vtable);
                                            sepns.Add(new Tuple<ushort, ushort>((ushort)45, sepn));
                                            break;
                                        }
                                    }

                                }
                                foreach (var mic in config.CT2BeamFormingMicrophone)
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.InputChannelID == mic.ModelID)
                                        {
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, GetSerialNumberFromParent(mic.LocationID, kernel), kernel, vtable);
                                            sepns.Add(new Tuple<ushort, ushort>((ushort)48, sepn));
                                            break;
                                        }
                                    }
                                }
                                foreach (var mic in config.CTHBeamformingMicrophones)
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.InputChannelID == mic.ModelID)
                                        {
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, GetSerialNumberFromParent(mic.LocationID, kernel), kernel, vtable);
                                            sepns.Add(new Tuple<ushort, ushort>((ushort)50, sepn));
                                            break;
                                        }
                                    }
                                }

                                foreach (var mic in config.DialogMicrophones)
                                {

                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.InputChannelID == mic.ModelID)
                                        {
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, GetSerialNumberFromParent(mic.LocationID, kernel), kernel, vtable);
                                            sepns.Add(new Tuple<ushort, ushort>((ushort)28, sepn));
                                            break;
                                        }
                                    }
                                }

                                foreach (var mic in config.HuddleMicrophones)
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.InputChannelID == mic.ModelID)
                                        {
                                            ushort sepn = (ushort)GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                            sepns.Add(new Tuple<ushort, ushort>((ushort)38, sepn));
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }


            return sepns;
        }

        /// <summary>
        /// Works like the COutputRefCpt overload, but matches on CIDList.ID and keeps numbers as
        /// decimal, so values above 65535 are not cast down. It also covers CT speaker outputs (47,
        /// 49, 51) and voice lifts (52). There is no break after a match, so an ID listed twice in
        /// micIDs adds the same device twice.
        /// </summary>
        internal List<Tuple<ushort, decimal>> GetSepnsFromList(string subroomName, string configName, CIDList[] micIDs, CKernel kernel, CVTable vtable)
        {
            List<Tuple<ushort, decimal>> sepns = new List<Tuple<ushort, decimal>>();
            foreach (CPhysicalRoom physicalRoom in kernel.PhysicalRooms)
            {
                foreach (var subroom in physicalRoom.Subrooms)
                {
                    if (subroom.Name == subroomName)
                    {
                        foreach (CConfig config in subroom.AudioConfigurations)
                        {
                            if (config.Name == configName)
                            {
                                foreach (var mic in config.Microphones) //ept 1
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == mic.ModelID)
                                        {
                                            // Same derivation as in the other overload: the
                                            // firmware device ID of node 0 is followed by node 1's
                                            // ObjectID plus one, padded to two digits.
                                            decimal sepn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)1, sepn));
                                        }
                                    }
                                }

                                foreach (var mic in config.StandardMicrophone) //ept 24
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == mic.ModelID)
                                        {
                                            decimal sepn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)24, sepn));
                                        }
                                    }
                                }

                                foreach (var mic in config.BeamFormingMicrophones) //ept 13
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == mic.ModelID)
                                        {
                                            string serialNumber = GetSerialNumberFromParent(mic.LocationID, kernel);
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, serialNumber, kernel, vtable);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)13, sepn));
                                        }
                                    }
                                }
                                foreach (var mic in config.CTBeamformingMicrophones) //ept 45
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == mic.ModelID)
                                        {
                                            string serialNumber = GetSerialNumberFromParent(mic.LocationID, kernel);
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, serialNumber, kernel, vtable);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)45, sepn));
                                        }
                                    }

                                }

                                // Speakers are matched against the same micIDs list, so this list
                                // may name outputs as well as microphones.
                                foreach (var speaker in config.CTSpeakerOutput) //ept 47
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == speaker.ModelID)
                                        {
                                            string serialNumber = GetSerialNumberFromParent(speaker.LocationID, kernel);
                                            ushort sepn = GetSepnFromVTable(speaker.LocationID, serialNumber, kernel, vtable);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)47, sepn));
                                        }
                                    }

                                }

                                foreach (var mic in config.CT2BeamFormingMicrophone) //ept 48
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == mic.ModelID)
                                        {
                                            string serialNumber = GetSerialNumberFromParent(mic.LocationID, kernel);
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, serialNumber, kernel, vtable);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)48, sepn));
                                        }
                                    }
                                }

                                foreach (var speaker in config.CT2SpeakerOutput) //ept 49
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == speaker.ModelID)
                                        {
                                            string serialNumber = GetSerialNumberFromParent(speaker.LocationID, kernel);
                                            ushort sepn = GetSepnFromVTable(speaker.LocationID, serialNumber, kernel, vtable);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)49, sepn));
                                        }
                                    }
                                }

                                // Voice lifts are only collected by this overload; the
                                // COutputRefCpt version has no matching loop.
                                foreach (var voicelift in config.VoiceLifts) //ept 52
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == voicelift.ModelID)
                                        {
                                            string serialNumber = GetSerialNumberFromParent(voicelift.LocationID, kernel);
                                            ushort sepn = GetSepnFromVTable(voicelift.LocationID, serialNumber, kernel, vtable);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)52, sepn));
                                        }
                                    }
                                }
                                foreach (var mic in config.CTHBeamformingMicrophones) //ept 50
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == mic.ModelID)
                                        {
                                            string serialNumber = GetSerialNumberFromParent(mic.LocationID, kernel);
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, serialNumber, kernel, vtable);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)50, sepn));
                                        }
                                    }
                                }
                                foreach (var speaker in config.CTHSpeakerOutput) //ept 51
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == speaker.ModelID)
                                        {
                                            string serialNumber = GetSerialNumberFromParent(speaker.LocationID, kernel);
                                            ushort sepn = GetSepnFromVTable(speaker.LocationID, serialNumber, kernel, vtable);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)51, sepn));
                                        }
                                    }
                                }
                                foreach (var mic in config.DialogMicrophones) //ept 28
                                {

                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == mic.ModelID)
                                        {
                                            string serialNumber = GetSerialNumberFromParent(mic.LocationID, kernel);
                                            ushort sepn = GetSepnFromVTable(mic.LocationID, serialNumber, kernel, vtable);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)28, sepn));
                                        }
                                    }
                                }

                                foreach (var mic in config.HuddleMicrophones) //ept 38
                                {
                                    foreach (var micId in micIDs)
                                    {
                                        if (micId.ID == mic.ModelID)
                                        {
                                            decimal sepn = GetSystemNumbering(GetFwDidFromModelID(mic.LocationID.IDNode[0].ObjectID, kernel), mic.LocationID.IDNode[1].ObjectID + 1);
                                            sepns.Add(new Tuple<ushort, decimal>((ushort)38, sepn));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return sepns;
        }

        /// <summary>
        /// Joins the device ID and a two-digit endpoint number as decimal text and parses the
        /// result. For example, did 3 and epn 5 give "305", so 305, and did 12 with epn 7 gives
        /// 1207. An epn of 100 or more widens the part, so did 3 with epn 100 gives 3100.
        /// </summary>
        internal static decimal GetSystemNumbering(uint did, uint epn)
        {
            // MyFormat uses en-US, so the digits do not depend on the machine's culture.
            // "{1,2:D2}" pads the endpoint to at least two digits.
            return MyConvert.ToDecimal(EPPT2RoomRCommon.MyFormat("{0}{1,2:D2}", did, epn));
        }

        /// <summary>
        /// Splits a system number back into (box, ept, epn), reversing GetSystemNumbering for
        /// two-digit endpoints. Examples: 305 gives box 3 and epn 5; 1207 gives box 12 and epn 7; 7
        /// gives box 0 and epn 7. A two-digit value such as 42 gives box 4 and epn 2.
        /// </summary>
        internal static Tuple<byte, ushort, ushort> GetEPDataFromSystemNumbering(decimal ept, decimal sepn)
        {
            // Zero refers to the parent itself, which gets box 1 with epn 0 rather than going
            // through the digit split.
            if (sepn == 0)
            {
                return new Tuple<byte, ushort, ushort>(1, MyConvert.ToUInt16(ept), MyConvert.ToUInt16(sepn)); //it is the parent itself
            }
            // The digit split below assumes a whole number. Any fraction in sepn would appear in
            // this text and reach the parsed epn.
            string bse = sepn.ToString(new CultureInfo("en-US"));

            string sBoxNumber = bse[0].ToString(new CultureInfo("en-US"));
            string sEPN = bse.Substring(1);
            // Four or more digits are read as a two-digit box followed by the rest. Three digits
            // keep the one-digit box set above.
            if (bse.Length > 3)
            {
                sBoxNumber = bse.Substring(0, 2);
                sEPN = bse.Substring(2);
            }
            else if (bse.Length == 1)
            {
                // A single digit has no box part, so the box is 0 and the whole digit is the
                // endpoint.
                sBoxNumber = "0";
                sEPN = bse;
            }

            // MyConvert.ToByte limits the box to 0..255. The epn and ept must fit in ushort.
            return new Tuple<byte, ushort, ushort>(MyConvert.ToByte(sBoxNumber), MyConvert.ToUInt16(ept), MyConvert.ToUInt16(sEPN));
        }

        /// <summary>
        /// Encodes a textual property value as bytes according to the EDataType code. Type code 0
        /// is treated as text, every other code as a number or boolean. Numeric encodings come from
        /// BitConverter, so they use the machine's byte order. Unsupported types are logged and
        /// give an empty array.
        /// </summary>
        internal byte[] GetValueArrayFromString(string val, byte propertyTypeId)
        {
            byte[] value = Array.Empty<byte>();
            // Every "0x" occurrence is removed before parsing, so "0x10" is parsed as "10".
            val = val.Replace("0x", "");
            // Text is UTF-8 encoded after leading and trailing NUL characters are trimmed. An
            // empty string gives an empty array, not a terminating zero.
            if (propertyTypeId == 0) //ascii
            {
                if (val != string.Empty)
                {
                    value = System.Text.Encoding.UTF8.GetBytes(val.Trim('\0'));
                }
            }
            else
            {
                // Placeholder texts NA, BLANK and empty become zero, so a missing numeric value is
                // sent as 0 instead of failing to parse.
                if (val == "NA" || val == string.Empty || val == "BLANK")
                {
                    val = "0";
                }
                switch ((EDataType)propertyTypeId)
                {
                    case EDataType.eDATATYPE_U8:
                        // The byte is widened to Int16, so a U8 value is sent as two bytes; for
                        // example "7" becomes {7, 0} on a little-endian machine.
                        // GetValueFromValueArray reads only the first byte back.
                        value = BitConverter.GetBytes((Int16)MyConvert.ToByte(val));
                        break;
                    case EDataType.eDATATYPE_U16:
                        value = BitConverter.GetBytes(MyConvert.ToUInt16(val));
                        break;
                    case EDataType.eDATATYPE_U32:
                        value = BitConverter.GetBytes(MyConvert.ToUInt32(val));
                        break;
                    case EDataType.eDATATYPE_U64:
                        value = BitConverter.GetBytes(MyConvert.ToUInt64(val));
                        break;
                    case EDataType.eDATATYPE_S16:
                        value = BitConverter.GetBytes(MyConvert.ToInt16(val));
                        break;
                    case EDataType.eDATATYPE_S32:
                        value = BitConverter.GetBytes(MyConvert.ToInt32(val));
                        break;
                    case EDataType.eDATATYPE_S64:
                        value = BitConverter.GetBytes(MyConvert.ToInt64(val));
                        break;
                    case EDataType.eDATATYPE_F32:
                        value = BitConverter.GetBytes(MyConvert.ToSingle(val));
                        break;
                    case EDataType.eDATATYPE_BOOLEAN:
                        // A boolean becomes a single byte of 0 or 1. On the way back, a one-byte
                        // array is printed as that digit, not as True or False.
                        value = BitConverter.GetBytes(MyConvert.StringToBoolean(val));
                        break;
                    default:
                        // The switch has no case for some EDataType values, which end up here. The
                        // array stays empty and the method returns normally.
                        ThrowNotImplementedException(nameof(GetValueArrayFromString), EPPT2RoomRCommon.MyFormat("data type {0} not implemented", ((EDataType)propertyTypeId).ToString()), LogLevel.CRITICAL);
                        break;
                }

            }

            return value;
        }

        /// <summary>
        /// Decodes a byte array into invariant-format text according to the EDataType code, reading
        /// fixed-width values from index 0. Arrays shorter than the type's width make BitConverter
        /// throw, and an empty array fails for U8 and BOOLEAN.
        /// </summary>
        internal string GetValueFromValueArray(byte[] valueArray, byte propertyTypeId)
        {
            string v = string.Empty;

            switch ((EDataType)propertyTypeId)
            {
                // Trailing NUL bytes are kept in the decoded text. Only GetValueArrayFromString
                // trims them.
                case EDataType.eDATATYPE_ASCIIZ:
                    v = System.Text.Encoding.UTF8.GetString(valueArray);
                    break;
                case EDataType.eDATATYPE_U8:
                    // Only the first byte is read, which matches the two-byte U8 encoding written
                    // by GetValueArrayFromString.
                    v = valueArray[0].ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.eDATATYPE_U16:
                    UInt16 resultUI16 = BitConverter.ToUInt16(valueArray, 0);
                    v = resultUI16.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.eDATATYPE_U32:
                    UInt32 resultUI32 = BitConverter.ToUInt32(valueArray, 0);
                    v = resultUI32.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.eDATATYPE_U64:
                    UInt64 resultUI64 = BitConverter.ToUInt64(valueArray, 0);
                    v = resultUI64.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.eDATATYPE_S16:
                    Int16 resultEC16 = BitConverter.ToInt16(valueArray, 0);
                    v = resultEC16.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.eDATATYPE_S32:
                    Int32 resultEC32 = BitConverter.ToInt32(valueArray, 0);
                    v = resultEC32.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.eDATATYPE_S64:
                    Int64 resultEC64 = BitConverter.ToInt64(valueArray, 0);
                    v = resultEC64.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.eDATATYPE_F32:
                    // The float is widened to decimal before formatting, so the text uses decimal
                    // digits and an en-US point. A NaN or infinite float cannot become a decimal,
                    // so the conversion fails for those.
                    decimal resultF = MyConvert.ToDecimal(BitConverter.ToSingle(valueArray, 0));

                    v = resultF.ToString(new CultureInfo("en-US"));
                    break;
                case EDataType.eDATATYPE_BOOLEAN:
                    // A one-byte array is printed as its numeric value, for example "1". Longer
                    // arrays use the first byte as a boolean and give "True" or "False".
                    v = valueArray.Length <= 1 ? Convert.ToString(valueArray[0]) : BitConverter.ToBoolean(valueArray, 0).ToString(new CultureInfo("en-US"));
                    break;
                default:
                    // Unsupported types are logged and an empty string is returned.
                    ThrowNotImplementedException(nameof(GetValueFromValueArray), EPPT2RoomRCommon.MyFormat("DataType {0} not implemented.", ((EDataType)propertyTypeId).ToString()), LogLevel.CRITICAL);
                    break;
            }

            return v;
        }

        /// <summary>
        /// Turns the stored "last mic" setting into a label. The two top values are flags, and any
        /// other value is a ModelID whose ChannelName is looked up. An empty subroom or
        /// configuration name matches any. Returns an empty string when no device matches.
        /// </summary>
        internal string GetLastMicProperty(CKernel Kernel, string subroomName, string configName, uint lastMic)
        {
            string label = string.Empty;

            bool found = false;
            // uint.MaxValue and uint.MaxValue - 1 are reserved flags and are never looked up as
            // ModelIDs.
            if (lastMic == uint.MaxValue)
            {
                label = "1"; //disabled
            }
            else if (lastMic == uint.MaxValue - 1)
            {
                label = "0"; //textbox enable
            }
            else
            {
                foreach (CPhysicalRoom room in Kernel.PhysicalRooms)
                {
                    foreach (CSubroom subroom in room.Subrooms)
                    {
                        // An empty name works as a wildcard, so the first matching device in any
                        // subroom can supply the label.
                        if (subroom.Name == subroomName || subroomName == string.Empty)
                        {
                            foreach (CConfig config in subroom.AudioConfigurations)
                            {
                                if (config.Name == configName || configName == string.Empty)
                                {
                                    // Each list's break ends only that list, and every list is
                                    // still scanned. A match in a later list therefore replaces an
                                    // earlier label within the same configuration.
                                    foreach (var dm in config.Microphones)
                                    {
                                        if (dm.ModelID == lastMic)
                                        {
                                            label = dm.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }

                                    foreach (var dm in config.StandardMicrophone)
                                    {
                                        if (dm.ModelID == lastMic)
                                        {
                                            label = dm.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var mic in config.BeamFormingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            label = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var mic in config.CTBeamformingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            label = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var mic in config.CT2BeamFormingMicrophone)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            label = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var mic in config.CTHBeamformingMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            label = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var mic in config.BasicMicrophones)
                                    {
                                        if (mic.ModelID == lastMic)
                                        {
                                            label = mic.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var dm in config.DialogMicrophones)
                                    {
                                        if (dm.ModelID == lastMic)
                                        {
                                            label = dm.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var vl in config.VoiceLifts)
                                    {
                                        if (vl.ModelID == lastMic)
                                        {
                                            label = vl.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }
                                    foreach (var dm in config.HuddleMicrophones)
                                    {
                                        if (dm.ModelID == lastMic)
                                        {
                                            label = dm.ChannelName;
                                            found = true;
                                            break;
                                        }
                                    }

                                    // The found flag carries the first hit out of the config loop
                                    // and, below, out of the subroom loop. The physical room loop
                                    // has no such check, so later rooms are still scanned and a
                                    // match there replaces the label.
                                    if (found)
                                    {
                                        break;
                                    }
                                }
                            }
                            if (found)
                            {
                                break;
                            }
                        }
                        if (found)
                        {
                            break;
                        }
                    }
                }
            }
            // Holds "1", "0", a channel name, or an empty string when nothing matched.
            return label;
        }

        /// <summary>
        /// Formats with the en-US culture, so numbers use a decimal point and fixed digits on every
        /// machine. GetSystemNumbering and the log messages depend on this.
        /// </summary>
        internal static string MyFormat(string format, params object[] args)
        {
            return string.Format(new CultureInfo("en-US"), format, args);
        }

        /// <summary>
        /// Writes a log entry and returns; despite its name it raises nothing. Callers continue
        /// after it and return a fallback value.
        /// </summary>
        internal void ThrowNotImplementedException(string method, string message, LogLevel level = LogLevel.Debug)
        {
            ILogger logger = LoggerService.GetLogger();
            // The message is prefixed with the namespace of the runtime type and the method name,
            // for example "[RenroNor] GetValueArrayFromString: data type ... not implemented".
            var logItem = new LogItem
            {
                LogLevel = level,
                Message = MyFormat("[{0}] {1}: {2}", GetType().Namespace, method, message),

            };
            logger.Log(logItem);
        }

        /// <summary>
        /// Converts a filter Q to bandwidth in octaves as 2·asinh(1/(2q))/ln 2. For example, q =
        /// 1.414 gives asinh(0.3536) = 0.3466, times 2 is 0.6931, divided by ln 2 gives 1.0 octave.
        /// As q approaches 0 the result grows without bound, and q = 0 gives infinity.
        /// </summary>
        public double QToBandwidth(double q)
        {
            //https://www.masseyradio.com/files/GraphicEQCalculations.pdf
            return ((2.0 * ArcSinh(1.0 / (2.0 * q)))) * (1.0 / Ln(2.0));
        }
        /// <summary>
        /// Inverse of QToBandwidth: Q = 1/(2·sinh(ln 2 / 2 · N)). For example, N = 1 gives
        /// sinh(0.3466) = 0.3536, and 1/0.7071 = 1.414. A bandwidth of 0 divides by zero and yields
        /// infinity.
        /// </summary>
        public double BandwidthToQ(decimal bandwidth)
        {
            return 1 / (2 * Math.Sinh(Ln(2) / 2 * (double)bandwidth));
        }
        /// <summary>
        /// Natural logarithm through Math.Log with base e, so it matches Math.Log(x). Zero gives
        /// negative infinity and negative input gives NaN.
        /// </summary>
        private double Ln(double x)
        {
            return Math.Log(x, Math.E);
        }
        /// <summary>
        /// Inverse hyperbolic sine as ln(x + sqrt(x² + 1)). The argument to Ln stays positive for
        /// every finite x, so negative q also yields a number.
        /// </summary>
        private double ArcSinh(double x)
        {
            return Ln(x + Math.Sqrt(x * x + 1));
        }

        /// <summary>
        /// Finds the plink in the VTable whose serial number and type match the device and whose
        /// ID's last two digits equal the node key. It returns the plink ID, dropping the first
        /// digit when the ID has four. If no plink matches, it logs a FATAL message and returns 0.
        /// The nodes array needs at least three entries.
        /// </summary>
        internal decimal GetSepnFromPlink(ushort ept, CIDNode[] nodes, CVTable vTable, string serialNumber)
        {

            foreach (CVTableDevice timpDev in vTable.VTableDevice)
            {
                foreach (CVTablePlink p in timpDev.VTablePlink)
                {
                    // The expected plink type is Item1 of what GetObjectFromEPA returns for the
                    // ept with zero bn and pn.
                    Tuple<EDataType, EDataType> dataType = GetObjectFromEPA(ept, 0, 0);
                    if (p.SerialNumber == serialNumber && p.Type == (UInt32)dataType.Item1)
                    {
                        // The key combines node 1 and node 2 as 4·node1 + node2; for example nodes
                        // 2 and 3 give 11.
                        uint xx = (4 * nodes[1].ObjectID) + nodes[2].ObjectID;
                        // The format refers only to argument 1, so the result is xx as at least
                        // two uppercase hex digits (11 gives "0B", 16 gives "10"). GLinkOrder is
                        // passed but not printed.
                        string nodeId = string.Format("{1:X2}", timpDev.GLinkOrder, xx);
                        string id = string.Format("{0}", p.ID);

                        // Keeps only the last two characters of the decimal ID, for example 3210
                        // becomes "10", to compare them with the node key.
                        while (id.Length > 2)
                        {
                            id = id.Substring(1);
                        }
                        if (nodeId == id)
                        {
                            id = string.Format("{0}", p.ID);
                            // The full ID is taken again. A four-digit ID loses its leading digit,
                            // so 3210 returns 210, while shorter IDs are returned unchanged.
                            if (id.Length == 4)
                            {
                                id = id.Substring(1);
                            }
                            return Convert.ToDecimal(id);
                        }
                    }
                }
            }

            // Reached only when no device holds a matching plink. The 0 returned can't be told
            // apart from a real ID of 0.
            ThrowNotImplementedException(MethodBase.GetCurrentMethod().Name, "Could not find the custom reference for the BMA 360", LogLevel.FATAL);
            return 0;
        }

        /// <summary>
        /// Selectable serial baud rates. Each member's stored value (0–4) differs from its rate,
        /// which is kept in the Description attribute text.
        /// </summary>
        internal enum EBaudRate
        {
            [Description("9600")]
            Baud_9600 = 0,
            [Description("19200")]
            Baud_19200 = 1,
            [Description("38400")]
            Baud_38400 = 2,
            [Description("57600")]
            Baud_57600 = 3,
            [Description("115200")]
            Baud_115200 = 4
        }

        /// <summary>
        /// Coarse gain steps stored as byte values 0–8. The Description holds the displayed figure,
        /// for example "21" for Gain_21, stored as 3. The figures do not step evenly (35, 41, 50,
        /// 56), so a value can't be computed from the index.
        /// </summary>
        internal enum ECoarseGain : byte
        {
            [Description("0")]
            Gain_0 = 0,
            [Description("7")]
            Gain_7 = 1,
            [Description("14")]
            Gain_14 = 2,
            [Description("21")]
            Gain_21 = 3,
            [Description("28")]
            Gain_28 = 4,
            [Description("35")]
            Gain_35 = 5,
            [Description("41")]
            Gain_41 = 6,
            [Description("50")]
            Gain_50 = 7,
            [Description("56")]
            Gain_56 = 8
        }
    }
}

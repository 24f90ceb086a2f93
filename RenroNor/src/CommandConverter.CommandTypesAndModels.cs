/*
 * Sorts converted endpoint commands into a command kind, maps device type strings to box models
 * and model names to product IDs, turns feedback notch report strings into filter objects, maps
 * filter endpoints to block numbers, and builds location IDs for stack settings. Command
 * classification can write to the command it receives: when its endpoint type and number are both
 * zero, it fills them in from the group table or the group name before choosing a kind. The
 * helpers draw on shared state: the group type table, the kernel's stack settings and the common
 * property mapping table. Apart from those writes to the command, each method works only from its
 * arguments and returns a fresh value.
 */
using System;
using ICSharpCode.SharpZipLib.GZip;

using static RmrProtocol_V10.Constants;

using EDataType = RmrProtocol_V10.Constants.EDataType;
using RmrProtocol_V10;
using Slf;
namespace RenroNor
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Kinds of command, stored as a byte. SetValue is 0 and is also what classification
        /// returns when nothing more specific matches.
        /// </summary>
        private enum ECommandType : byte { SetValue = 0, Reference, Locate, GatingGroupMembership };

        /// <summary>
        /// Picks the command kind from the endpoint type, block number and parameter number on the
        /// command. When both endpoint type and endpoint number are zero, it first resolves them.
        /// If a group type table exists, the first word of the message is looked up in it. If no
        /// table exists, the group name is converted instead. These writes stay on the caller's
        /// object. Any combination not listed below, including an endpoint type left at zero,
        /// yields SetValue.
        /// </summary>
        private CommandConverter.ECommandType GetCommandType(DaldaVan.CEPCmd eobj, CVTable vtable)
        {
            ECommandType type = ECommandType.SetValue;
            // The zero check needs both fields to be zero. A command with only one of them zero
            // keeps its values and goes straight to classification.
            if (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0)
            {
                if (GroupTypes != null)
                {
                    // Split always returns at least one element, so index 0 exists even for an
                    // empty message. Splitting on both space and comma means "MIC 1" and "MIC,1"
                    // give the same key, "MIC".
                    string[] splitMsg = eobj.EP.EP_MSG.Split(new[] { ' ', ',' });
                    // If the first word is not in the table, endpoint type stays zero. No switch
                    // case matches zero, so the command falls through as SetValue.
                    if (GroupTypes.ContainsKey(splitMsg[0]))
                    {
                        // The table value is cast to ushort and then converted to the matching
                        // endpoint type. Endpoint number is forced to 1, so later steps see a
                        // concrete endpoint rather than the zero pair.
                        eobj.EP.EP_EPT = E2RCommon.GetEPAEndPointTypeFromRoomr((ushort)GroupTypes[splitMsg[0]]);
                        eobj.EP.EP_EPN = 1;
                    }
                }
                else
                {
                    decimal groupNumber = 0;
                    bool groupFlag = false;
                    CLocationID groupLocID = null;
                    // The group number, group flag, location and gating flag produced by this call
                    // are thrown away here. Only the returned endpoint type affects
                    // classification, and endpoint number stays zero on this path.
                    eobj.EP.EP_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN,
                        ref groupNumber, out bool isGatingGroupMembership, ref groupFlag, ref groupLocID, eobj.EP.EP_BN);
                }
            }

            // Most endpoint types follow one pattern, with block numbers that differ by type. One
            // block means Reference. One block means Locate, or SetValue when the parameter number
            // is 2. One block means GatingGroupMembership when the parameter number is 1 or 2. For
            // example, type 48, block 20, parameter 2 gives SetValue; parameter 1 gives Locate.
            switch (MyConvert.ToUInt16(eobj.EP.EP_EPT))
            {
                case 1:
                    switch (MyConvert.ToUInt16(eobj.EP.EP_BN))
                    {
                        case 6:
                            // The parameter number is compared here as a decimal without
                            // conversion. Parameter 3 on block 6 leaves the kind at SetValue.
                            if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
                                type = ECommandType.GatingGroupMembership;
                            break;
                        case 11:
                            type = ECommandType.Reference;
                            break;
                    }
                    break;
                case 13:
                    switch (MyConvert.ToUInt16(eobj.EP.EP_BN))
                    {
                        case 15:
                            type = ECommandType.Reference;
                            break;
                        case 18:
                            // Example: type 13, block 18. Parameter 2 gives SetValue; parameter 1,
                            // 3 or any other value gives Locate.
                            type = MyConvert.ToUInt16(eobj.EP.EP_PN) == 2 ? ECommandType.SetValue : ECommandType.Locate;
                            break;
                        case 14:
                            if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
                                type = ECommandType.GatingGroupMembership;
                            break;
                    }
                    break;
                case 45:
                    switch (MyConvert.ToUInt16(eobj.EP.EP_BN))
                    {
                        case 16:
                            type = ECommandType.Reference;
                            break;
                        case 19:
                            type = MyConvert.ToUInt16(eobj.EP.EP_PN) == 2 ? ECommandType.SetValue : ECommandType.Locate;
                            break;
                        case 15:
                            if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
                                type = ECommandType.GatingGroupMembership;
                            break;
                    }
                    break;
                case 48:
                    switch (MyConvert.ToUInt16(eobj.EP.EP_BN))
                    {
                        case 17:
                            type = ECommandType.Reference;
                            break;
                        case 20:
                            type = MyConvert.ToUInt16(eobj.EP.EP_PN) == 2 ? ECommandType.SetValue : ECommandType.Locate;
                            break;
                        case 16:
                            if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
                                type = ECommandType.GatingGroupMembership;
                            break;
                    }
                    break;
                case 50:
                    switch (MyConvert.ToUInt16(eobj.EP.EP_BN))
                    {
                        case 16:
                            type = ECommandType.Reference;
                            break;
                        case 19:
                            type = MyConvert.ToUInt16(eobj.EP.EP_PN) == 2 ? ECommandType.SetValue : ECommandType.Locate;
                            break;
                        case 15:
                            if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
                                type = ECommandType.GatingGroupMembership;
                            break;
                    }
                    break;
                case 24:
                    switch (MyConvert.ToUInt16(eobj.EP.EP_BN))
                    {
                        case 6:
                            if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
                                type = ECommandType.GatingGroupMembership;
                            break;
                        case 11:
                            type = ECommandType.Reference;
                            break;
                    }
                    break;
                // Type 33 recognises only block 2, and only as a Locate/SetValue choice. It has no
                // Reference or gating block.
                case 33:
                    if (MyConvert.ToUInt16(eobj.EP.EP_BN) == 2)
                        type = MyConvert.ToUInt16(eobj.EP.EP_PN) == 2 ? ECommandType.SetValue : ECommandType.Locate;
                    break;
                // Types 28, 38 and 52 can only produce GatingGroupMembership, each on its own
                // block number.
                case 28:
                    if (MyConvert.ToUInt16(eobj.EP.EP_BN) == 4 && (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2))
                        type = ECommandType.GatingGroupMembership;
                    break;
                // Types 34 and 35 share one rule: block 4 selects Locate, or SetValue when the
                // parameter number is 2.
                case 34:
                    if (MyConvert.ToUInt16(eobj.EP.EP_BN) == 4)
                        type = MyConvert.ToUInt16(eobj.EP.EP_PN) == 2 ? ECommandType.SetValue : ECommandType.Locate;
                    break;
                case 35:
                    if (MyConvert.ToUInt16(eobj.EP.EP_BN) == 4)
                        type = MyConvert.ToUInt16(eobj.EP.EP_PN) == 2 ? ECommandType.SetValue : ECommandType.Locate;
                    break;
                case 38:
                    if (MyConvert.ToUInt16(eobj.EP.EP_BN) == 6 && (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2))
                        type = ECommandType.GatingGroupMembership;
                    break;
                // For type 20, block 3 assigns SetValue, the same as the starting value. Every
                // type 20 command therefore classifies as SetValue.
                case 20:
                    if (MyConvert.ToUInt16(eobj.EP.EP_BN) == 3)
                        type = ECommandType.SetValue;
                    break;
                case 52:
                    if (MyConvert.ToUInt16(eobj.EP.EP_BN) == 3 && (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2))
                        type = ECommandType.GatingGroupMembership;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Maps a device type string to a box model with a case-sensitive exact match. The result
        /// starts as RET_AN8x8, and HEB-001 keeps that value. An unrecognised string is passed to
        /// the not-implemented reporter at error level. If that call returns, the method still
        /// yields RET_AN8x8.
        /// </summary>
        private EDataType GetRoomrBoxModelFromEPA(string deviceType)
        {
            EDataType model = EDataType.RET_AN8x8;
            switch (deviceType)
            {
                case "TIMP-010":
                    model = EDataType.RET_AN8x8;
                    break;
                case "TIMP-011":
                    model = EDataType.RET_AN12x8;
                    break;
                case "TIMP-012":
                    model = EDataType.RET_DM8x8;
                    break;
                case "TIMP-013":
                    model = EDataType.RET_AN16x8;
                    break;
                // Some strings share a model: TIMP-014 and TIMP-022 both give RET_SRX12x12, and
                // TIMP-015 and TIMP-023 both give RET_SRX16x16.
                case "TIMP-014":
                    model = EDataType.RET_SRX12x12;
                    break;
                case "TIMP-015":
                    model = EDataType.RET_SRX16x16;
                    break;
                case "TIMP-016":
                    model = EDataType.RET_SRX8x8;
                    break;
                case "TIMP-017":
                    model = EDataType.RET_SRX16x8;
                    break;
                case "TIMP-018":
                    model = EDataType.RET_SRXV14x8;
                    break;
                case "TIMP-019":
                    model = EDataType.RET_SRXV28x8;
                    break;
                case "TIMP-020":
                    model = EDataType.RET_DM12x12HB;
                    break;
                case "TIMP-021":
                    model = EDataType.RET_DM16x16HB;
                    break;
                case "TIMP-022":
                    model = EDataType.RET_SRX12x12;
                    break;
                case "TIMP-023":
                    model = EDataType.RET_SRX16x16;
                    break;
                case "TIMP-024":
                    model = EDataType.RET_SR4xC4xV;
                    break;
                case "TIMP-025":
                    model = EDataType.RET_SRX12x12Dante;
                    break;
                case "TIMP-026":
                    model = EDataType.RET_SRX16x16Dante;
                    break;
                case "TIMP-027":
                    model = EDataType.RET_SR4xC4xVDante;
                    break;
                case "HUD-001":
                    model = EDataType.RET_AP8x8HUB;
                    break;
                case "HUD-002":
                    model = EDataType.RET_AP4x4HUB;
                    break;
                case "HEB-001":
                    break;
                default:
                    E2RCommon.ThrowNotImplementedException("GetRoomrBoxModelFromEPA",
                        EPPT2RoomRCommon.MyFormat("Product {0} not implemented", new object[] { deviceType }), LogLevel.Error);
                    break;
            }
            return model;
        }

        /// <summary>
        /// Maps a model name to a numeric product ID held as a string. The name is lowercased with
        /// the current culture before matching, so "Converge Pro 2 128T" gives "3". An unmatched
        /// name returns an empty string. A null name throws when ToLower is called on it.
        /// </summary>
        private string ConvertEPAModelToProductID(string modelName)
        {
            string productId = string.Empty;
            switch (modelName.ToLower())
            {
                case "converge pro 2 012":
                    productId = "15";
                    break;
                case "converge pro 2 120":
                    productId = "10";
                    break;
                case "converge pro 2 128":
                    productId = "5";
                    break;
                case "converge pro 2 128d":
                    productId = "6";
                    break;
                case "converge pro 2 128t":
                    productId = "3";
                    break;
                case "converge pro 2 128td":
                    productId = "7";
                    break;
                case "converge pro 2 128sr":
                    productId = "12";
                    break;
                case "converge pro 2 128srd":
                    productId = "13";
                    break;
                case "converge pro 2 128v":
                    productId = "16";
                    break;
                case "converge pro 2 128vd":
                    productId = "17";
                    break;
                case "converge pro 2 48t":
                    productId = "11";
                    break;
                case "converge pro 2 48v":
                    productId = "14";
                    break;
                case "converge pro 2 48tv":
                    productId = "20";
                    break;
                case "converge pro 2 128tv":
                    productId = "18";
                    break;
                case "converge pro 2 128tvd":
                    productId = "19";
                    break;
            }
            return productId;
        }
        /// <summary>
        /// Parses a report of notch records. Records are separated by '|' and fields within a
        /// record by ','. The fields are index, fixed flag, frequency, Q and gain. For example,
        /// "2,F,1000,4,-6" gives notch 2, FixedNode true, frequency 1000, the bandwidth for Q 4 and
        /// gain -6. Any flag value other than "F" gives FixedNode false.
        /// </summary>
        private CFeedbackNotch[] GetFeedbackNotchesFromReport(string fBE_PV, CLocationID parentLocID)
        {
            // An empty report, or one made only of separators, returns this empty array rather
            // than null.
            CFeedbackNotch[] arrNotches = System.Array.Empty<CFeedbackNotch>();
            string[] notches = fBE_PV.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (notches.Length > 0)
            {
                arrNotches = new CFeedbackNotch[notches.Length];
                for (var i = 0; i < notches.Length; i++)
                {
                    // Empty fields are removed, so a blank field moves later values one place to
                    // the left. Each record needs all five fields filled for the positions to line
                    // up.
                    string[] data = notches[i].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    CFeedbackNotch notch = new CFeedbackNotch()
                    {
                        Index = MyConvert.ToByte(data[0]),
                        FixedNode = data[1] == "F"
                    };
                    // Every notch filter is enabled, given filter type 6 and given an ID equal to
                    // its notch index. This lets a filter be matched back to its notch.
                    notch.Filter.Enable = 1;
                    notch.Filter.FilterType = 6;
                    notch.Filter.ID = (uint)notch.Index;
                    // Notch filters take their location nodes from the parent, so parentLocID must
                    // not be null.
                    notch.Filter.SetLocationNodes(parentLocID.IDNode, true);
                    notch.Filter.Frequency = MyConvert.ToDecimal(data[2]);
                    double q = MyConvert.ToDouble(data[3]);
                    // A Q of zero gives a bandwidth of zero directly instead of converting Q to
                    // bandwidth. Any other Q goes through the common Q-to-bandwidth routine.
                    notch.Filter.Bandwidth = q == 0 ? 0 : MyConvert.ToDecimal(E2RCommon.QToBandwidth(q));
                    notch.Filter.FilterGain = MyConvert.ToDecimal(data[4]);
                    arrNotches[i] = notch;
                }
            }

            return arrNotches;
        }

        /// <summary>
        /// Maps a filter's endpoint type and endpoint number to a block number. Each supported type
        /// has a run of consecutive blocks that starts at a type-specific offset. For example, type
        /// 13 with numbers 1 to 4 gives blocks 10 to 13, and type 47 gives blocks 2 to 5. An
        /// endpoint number outside a type's run falls out of the switch and returns 0.
        /// </summary>
        private decimal GetFilterBlockNumber(decimal fILTER_EPT, decimal fILTER_EPN)
        {
            // Both arguments are converted to ushort before matching, so only whole-number values
            // can select a case.
            switch (MyConvert.ToUInt16(fILTER_EPT))
            {
                case 1:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 7;
                        case 2:
                            return 8;
                        case 3:
                            return 9;
                        case 4:
                            return 10;
                    }

                    break;
                case 24:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 7;
                        case 2:
                            return 8;
                        case 3:
                            return 9;
                        case 4:
                            return 10;
                    }

                    break;
                case 13:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 10;
                        case 2:
                            return 11;
                        case 3:
                            return 12;
                        case 4:
                            return 13;
                    }

                    break;
                case 45:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 11;
                        case 2:
                            return 12;
                        case 3:
                            return 13;
                        case 4:
                            return 14;
                    }

                    break;
                case 47:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 2;
                        case 2:
                            return 3;
                        case 3:
                            return 4;
                        case 4:
                            return 5;
                    }

                    break;
                case 48:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 12;
                        case 2:
                            return 13;
                        case 3:
                            return 14;
                        case 4:
                            return 15;
                    }

                    break;
                case 49:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 2;
                        case 2:
                            return 3;
                        case 3:
                            return 4;
                        case 4:
                            return 5;
                    }

                    break;
                case 50:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 11;
                        case 2:
                            return 12;
                        case 3:
                            return 13;
                        case 4:
                            return 14;
                    }

                    break;
                case 51:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 2;
                        case 2:
                            return 3;
                        case 3:
                            return 4;
                        case 4:
                            return 5;
                    }

                    break;
                // Types 9 and 39 accept endpoint numbers 1 to 15 instead of 1 to 4. They map to
                // blocks 4 to 18, so number 15 gives block 18.
                case 9:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 4;
                        case 2:
                            return 5;
                        case 3:
                            return 6;
                        case 4:
                            return 7;
                        case 5:
                            return 8;
                        case 6:
                            return 9;
                        case 7:
                            return 10;
                        case 8:
                            return 11;
                        case 9:
                            return 12;
                        case 10:
                            return 13;
                        case 11:
                            return 14;
                        case 12:
                            return 15;
                        case 13:
                            return 16;
                        case 14:
                            return 17;
                        case 15:
                            return 18;
                    }

                    break;
                case 7:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 2;
                        case 2:
                            return 3;
                        case 3:
                            return 4;
                        case 4:
                            return 5;
                    }

                    break;
                case 8:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 2;
                        case 2:
                            return 3;
                        case 3:
                            return 4;
                        case 4:
                            return 5;
                    }

                    break;
                case 38:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 7;
                        case 2:
                            return 8;
                        case 3:
                            return 9;
                        case 4:
                            return 10;
                    }

                    break;
                case 39:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 4;
                        case 2:
                            return 5;
                        case 3:
                            return 6;
                        case 4:
                            return 7;
                        case 5:
                            return 8;
                        case 6:
                            return 9;
                        case 7:
                            return 10;
                        case 8:
                            return 11;
                        case 9:
                            return 12;
                        case 10:
                            return 13;
                        case 11:
                            return 14;
                        case 12:
                            return 15;
                        case 13:
                            return 16;
                        case 14:
                            return 17;
                        case 15:
                            return 18;
                    }

                    break;
                case 68:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 7;
                        case 2:
                            return 8;
                        case 3:
                            return 9;
                        case 4:
                            return 10;
                    }

                    break;
                case 69:
                    switch (MyConvert.ToUInt16(fILTER_EPN))
                    {
                        case 1:
                            return 2;
                        case 2:
                            return 3;
                        case 3:
                            return 4;
                        case 4:
                            return 5;
                    }

                    break;
                // Types 40 and 41 are accepted without any report and always return 0.
                case 40:
                case 41:
                    break;
                // Any other endpoint type is sent to the not-implemented reporter with the type in
                // its message. If that call returns, the method gives 0.
                default:
                    E2RCommon.ThrowNotImplementedException("GetFilterBlockNumber",
                        $"object {MyConvert.ToUInt16(fILTER_EPT)} not implemented", LogLevel.Error);
                    break;
            }

            return 0;
        }
        /// <summary>
        /// Builds the location ID for a stack setting. The key is the fixed type 147 with the block
        /// and parameter numbers, looked up in the common property mapping. If there is no mapping,
        /// the result is null. The casts from decimal to ushort drop any fraction and throw
        /// OverflowException for values outside 0 to 65535.
        /// </summary>
        private CLocationID GetLocationIDForStack(decimal bn, decimal pn)
        {
            CLocationID loc = null;
            var key = new Tuple<ushort, ushort, ushort>((ushort)147, (ushort)bn, (ushort)pn);
            if (E2RCommon._PropertyMappingE2R.ContainsKey(key))
            {
                // The mapped data type chooses which settings object supplies the location. The
                // SNMP walk community, SMTP sender and external telnet authenticator types go to
                // the SNMP, SMTP and 802.1X settings. Every other mapped type uses the general
                // stack settings location.
                switch (E2RCommon._PropertyMappingE2R[key].Item2)
                {
                    case EDataType.ROS_SNMP_WALK_COMMUNITY:
                        loc = new CLocationID(Kernel.StackSettingsObj.SNMPSettings.LocationID);
                        break;
                    case EDataType.RN_SMTP_From:
                        loc = new CLocationID(Kernel.StackSettingsObj.SMTP.LocationID);
                        break;
                    case EDataType.ROS_PORT_AUTHENTICATOR_EXTERNAL_TELNET_NAME:
                        loc = new CLocationID(Kernel.StackSettingsObj.DotOneX.LocationID);
                        break;
                    default:
                        loc = new CLocationID(Kernel.StackSettingsObj.LocationID);
                        break;
                }
            }

            // A non-null location has its TotalSize set to the payload length from its own encoded
            // header. Callers receive it already sized, and a null result skips this step.
            if (loc != null)
            {
                loc.GetPayloadData(out C1Packet.SPayload payload);
                loc.TotalSize = payload.Header.PayloadLength;
            }

            return loc;
        }
    }
}

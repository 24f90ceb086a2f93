namespace CyviVia {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using RmrProtocol_V10;
    using static RmrProtocol_V10.Constants;
    using EDataType = RmrProtocol_V10.Constants.EDataType;
    using Slf;

    internal partial class CommandConverter {

        /// <summary>Switches the RoomR Box Product enum based on the EPA Hex Stack Name
        ///INFO: D1 - A30: Converge Hardware, D2 - A25: TesiraFORT Hardware Product list
        ///</summary>
        /// <param name="deviceType">The device product ID -- enum for which box will be connected to</param>
        /// <returns>The enumeration (int) for of the box that will be connected to RoomR</returns>
        private EDataType GetRoomrBoxModelFromEPA(string deviceType) {
            // The x128 type is used when no case matches; the default branch reports the unmatched
            // code at debug level before returning it.
            var roomrModel = EDataType.Box_TesiraFORT_x128;  // if not matched... then leave at default value;
            switch (deviceType) {
                case "TIMP-010":    //D1 - ConvergePRO 2_TI_x128
                    roomrModel = EDataType.Box_TesiraFORT_x128;
                    break;
                case "TIMP-011":    //D2 - ConvergePRO 2_TI_x128-D
                    roomrModel = EDataType.Box_TesiraFORT_x128dante;
                    break;
                case "TIMP-012":    //D3 - ConvergePRO 2_TI_x128-T
                    roomrModel = EDataType.Box_TesiraFORT_x128token;
                    break;
                case "TIMP-013":    //D4 - ConvergePRO 2_TI_x128-TD
                    roomrModel = EDataType.Box_TesiraFORT_x128tokendante;
                    break;
                case "TIMP-014":    //D7 - ConvergePRO 2_TI_x128-V
                    roomrModel = EDataType.Box_TesiraFORT_x128voip;
                    break;
                case "TIMP-015":    //D8 - ConvergePRO 2_TI_x128-VD
                    roomrModel = EDataType.Box_TesiraFORT_x128voipdante;
                    break;
                case "TIMP-016":    //D9 - ConvergePRO 2_TI_x120
                    roomrModel = EDataType.Box_TesiraFORT_x120;
                    break;
                case "TIMP-017":    //D10 - ConvergePRO 2_TI_x48-T
                    roomrModel = EDataType.Box_TesiraFORT_x48token;
                    break;
                case "TIMP-018":    //D11 - ConvergePRO 2_TI_x128-SR
                    roomrModel = EDataType.Box_TesiraFORT_x128StatusRelay;
                    break;
                case "TIMP-019":    //D12 - ConvergePRO 2_TI_x128-SRD
                    roomrModel = EDataType.Box_TesiraFORT_x128StatusRelayDante;
                    break;
                case "TIMP-020":    //D13 - ConvergePRO 2_TI_x48-V
                    roomrModel = EDataType.Box_TesiraFORT_x48voip;
                    break;
                case "TIMP-021":
                    roomrModel = EDataType.Box_TesiraFORT_x12;
                    break;
                case "TIMP-022":
                    // This code maps to the same box type as TIMP-014.
                    roomrModel = EDataType.Box_TesiraFORT_x128voip;
                    break;
                case "TIMP-023":
                    // This code maps to the same box type as TIMP-015.
                    roomrModel = EDataType.Box_TesiraFORT_x128voipdante;
                    break;
                case "TIMP-024":
                    roomrModel = EDataType.Box_TesiraFORT_x48tokenvoip;
                    break;
                case "TIMP-025":    //D18 - ConvergePRO 2_TI_x128-TV
                    roomrModel = EDataType.Box_TesiraFORT_x128tokenvoip;
                    break;
                case "TIMP-026":    //D19 - ConvergePRO 2_TI_x128-TVD
                    roomrModel = EDataType.Box_TesiraFORT_x128tokenvoipdante;
                    break;
                case "TIMP-027":
                    roomrModel = EDataType.Box_TesiraFORT_Timp027;
                    break;
                case "HUD-001":
                    roomrModel = EDataType.Box_Hud;
                    break;
                default:
                    E2RCommon.ThrowNotImplementedException(nameof(GetRoomrBoxModelFromEPA), 
                                                            EPPT2RoomRCommon.MyFormat("Product {0} not implemented", new object[] { deviceType }), 
                                                            LogLevel.DBG); 
                    break;
                    }
            return roomrModel;
        }

        private string ConvertEPAModelToProductID(string modelName) {
            var productID = string.Empty;

            // Matching is done on the lower-case name, so input case does not matter; unknown
            // names return an empty string rather than failing.
            switch (modelName.ToLower()) {
                // NOTE: these are stored in ID as lower case values.  RoomR library converts the key to lower case so it must match.

                case "converge pro 2 012":      // Box_TesiraFORT_x12
                    // The product ID is the decimal text of the enum's ushort value, which is the
                    // key form the RoomR library looks up.
                    productID = ((ushort)EDataType.Box_TesiraFORT_x12).ToString();
                    break;
                case "converge pro 2 128":      // Box_TesiraFORT_x128, 
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128).ToString();
                    break;
                case "converge pro 2 120":      // Box_TesiraFORT_x120, 
                    productID = ((ushort)EDataType.Box_TesiraFORT_x120).ToString();
                    break;
                case "converge pro 2 128d":     // Box_TesiraFORT_x128dante
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128dante).ToString();
                    break;
                case "converge pro 2 128t":     // Box_TesiraFORT_x128t Token
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128token).ToString();
                    break;
                case "converge pro 2 128td":    // Box_TesiraFORT_x128td dante w/ token
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128tokendante).ToString();
                    break;
                case "converge pro 2 128sr":    //TIMP-018    60012    Box_TesiraFORT_x128StatusRelay
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128StatusRelay).ToString();
                    break;
                case "converge pro 2 128srd":   //TIMP-019    60013    Box_TesiraFORT_x128StatusRelayDante
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128StatusRelayDante).ToString();
                    break;
                case "converge pro 2 128v":     // Box_TesiraFORT_x128voip
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128voip).ToString();
                    break;
                case "converge pro 2 128vd":    // Box_TesiraFORT_x128voipdante
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128voipdante).ToString();
                    break;
                case "converge pro 2 48t":      // Box_TesiraFORT_x48Token,
                    productID = ((ushort)EDataType.Box_TesiraFORT_x48token).ToString();
                    break;
                case "converge pro 2 48v":      // Box_TesiraFORT_x48voip, 
                    productID = ((ushort)EDataType.Box_TesiraFORT_x48voip).ToString();
                    break;
                case "converge pro 2 48tv":	    // Box_TesiraFORT_x48tokenvoip, 
                    productID = ((ushort)EDataType.Box_TesiraFORT_x48tokenvoip).ToString();
                    break;
                case "converge pro 2 128tv":     // Box_TesiraFORT_x128tokenvoip
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128tokenvoip).ToString();
                    break;
                case "converge pro 2 128tvd" :   // Box_TesiraFORT_x128tokenvoipdante
                    productID = ((ushort)EDataType.Box_TesiraFORT_x128tokenvoipdante).ToString();
                    break;
                default:
                    break;
    	    }
            return productID;
        }
        /// <summary>
        /// Parses a report string of notch entries separated by '|', such as
        /// "1,F,1000,10,-6|2,D,2000,5,-3", into one notch per entry in the same order.
        /// </summary>
        private CFeedbackNotch[] GetFeedbackNotchesFromReport(string fBE_PV, CLocationID parentLocID) {
            CFeedbackNotch[] notchFilters = new CFeedbackNotch[0];

            // Split up the string into it's notch filter BPs.
            var bpParams = fBE_PV.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

            // An empty or all-separator string yields an empty array rather than null.
            if (bpParams.Length > 0) {

                notchFilters = new CFeedbackNotch[bpParams.Length];
                for (int i = 0; i < bpParams.Length; i++) {
                    // Each entry must hold at least five comma-separated fields in the order
                    // index, fixed flag, frequency, Q, gain; empty fields are dropped by the
                    // split, so a blank field shifts the later ones.
                    var notchStrings = bpParams[i].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    CFeedbackNotch indFilter = new CFeedbackNotch() {
                        Index = MyConvert.ToByte(notchStrings[0]),
                        FixedNode = (notchStrings[1] == "F") ? true : false
                    };
                    indFilter.Filter.Enable = 1;
                    // Feedback suppressor notches are always sent as notch filters and are always
                    // enabled.
                    indFilter.Filter.FilterType = (byte)RmrProtocol_V10.Constants.EFilterType.F_Notch;     //feedback suppressor == 'Notch'
                    // The filter ID reuses the notch index read from the first field.
                    indFilter.Filter.ID = indFilter.Index;
                    // Each notch is placed under the parent location's node path so it addresses
                    // the same block.
                    indFilter.Filter.SetLocationNodes(parentLocID.IDNode, true);
                    indFilter.Filter.Frequency = MyConvert.ToDecimal(notchStrings[2]);
                    double tempDouble = MyConvert.ToDouble(notchStrings[3]);
                    // A Q of zero is kept as a bandwidth of zero rather than passed to
                    // QToBandwidth, which avoids converting a zero Q.
                    indFilter.Filter.Bandwidth = (tempDouble == 0) ? 0 : MyConvert.ToDecimal(E2RCommon.QToBandwidth(tempDouble));
                    indFilter.Filter.FilterGain = MyConvert.ToDecimal(notchStrings[4]);

                    notchFilters[i] = indFilter;
                }
            }
            return notchFilters;
        }
    
    
        /// <summary>
        /// Helper method that maps the Block number for the selected type and number.  This is recorded in 
        /// CKernelMap.Instance.TimpDevicePropObjs when the initial request for block numbers occurs.
        /// </summary>
        /// <param name="fILTER_EPT">The Filter type of the parsed EPA/TIMP string: conforms to 3p-tsmd2 and 3p-cvg2</param>
        /// <param name="fILTER_EPN">The Filter index of the parsed EPA/TIMP string: conforms to 3p-tsmd2 and 3p-cvg2</param>
        /// <returns>
        /// The zero-based index of the math binary that will correspond with the type and index specified at the 1st
        /// and 2nd parameters.  Says a low number... like 3, that means there are 3 math blocks in a specific Tesira.
        /// </returns>
        private decimal GetFilterBlockNumber(decimal fILTER_EPT, decimal fILTER_EPN) {

            // The outer switch selects the object type and the inner one its instance number; both
            // decimals are narrowed to ushort first.
            switch (MyConvert.ToUInt16(fILTER_EPT)) {
                // SubMix instances 1 to 4 map to blocks 7 to 10, the same as BridgeMix and INPMix.
                case 1: // 3p-tsmd2.json and 3p-cvg2.json
                    // filter: SubMix
                    switch (MyConvert.ToUInt16(fILTER_EPN)) {
                        case 1:       // EPN 1-8
                            return 7;
                        case 2:
                            return 8;
                        case 3:
                            return 9;
                        case 4:
                            return 10;
                        default:
                            break;
                    }
                    break;
                case 24:  // 3p-tsmd2.json and 3p-cvg2.json
                    // filter: BridgeMix
                    switch (MyConvert.ToUInt16(fILTER_EPN)) {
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
                // SENMix starts three blocks later than the other mixers, so instance 1 is block
                // 10.
                case 13:    // 3p-cvg2.json
                    // filter: SENMix
                    switch (MyConvert.ToUInt16(fILTER_EPN)) {
                        case 1:
                            return 10;
                        case 2:
                            return 11;
                        case 3:
                            return 12;
                        case 4:
                            return 13;
                        default:
                            break;
                    }
                    break;
                // Ctrl instance n maps to block n plus 3, for n from 1 to 15; for example instance
                // 4 gives block 7.
                case 9:     // 3p-tsmd2.json and 3p-cvg2.json
                    //filter: Ctrl
                    switch (MyConvert.ToUInt16(fILTER_EPN)) {
                        case 1:
                            return 4;
                        case 2:
                            return 5;
                        case 3:
                            return 6;
                        case 4:
                            return 7;     // 3pCvg3 it's 8
                        case 5:
                            return 8;     // 3pCvg3 it's 9
                        case 6:
                            return 9;     // 3pCvg3 it's 10
                        case 7:
                            return 10;    // 3pCvg3 it's 11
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
                        default:
                            break;
                    }
                    break;
                // VolChan and OutMix share the mapping of instance n to block n plus 1, for n from
                // 1 to 4.
                case 7:     // 3p-tsmd2.json and 3p-cvg2.json
                    //filter: VolCHan
                    switch (MyConvert.ToUInt16(fILTER_EPN)) {
                        case 1:
                            return 2;
                        case 2:
                            return 3;
                        case 3:
                            return 4;
                        case 4:
                            return 5;
                        default:
                            break;
                    }
                    break;
                case 8:     // 3p-tsmd2.json and 3p-cvg2.json
                    //filter: OutMix
                    switch (MyConvert.ToUInt16(fILTER_EPN)) {
                        case 1:
                            return 2;
                        case 2:
                            return 3;
                        case 3:
                            return 4;
                        case 4:
                            return 5;
                        default:
                            break;
                    }
                    break;
                case 38:    // 3p-cvg2.json
                    // filter: INPMix
                    switch (MyConvert.ToUInt16(fILTER_EPN)) {
                        case 1:
                            return 7;
                        case 2:
                            return 8;
                        case 3:
                            return 9;
                        case 4:
                            return 10;
                        default:
                            break;
                    }
                    break;
                // BpMix uses the same offset as Ctrl: instance n maps to block n plus 3, up to 15.
                case 39:    // 3p-cvg2.json
                    // filter: BpMix
                    switch (MyConvert.ToUInt16(fILTER_EPN)) {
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
                        default:
                            break;
                    }
                    break;
                // No block exists for this type, so it falls through to the zero result without a
                // report.
                case 40:    // 3p-cvg2.json - FmAudio ... there is no block so there is no mapping.
                    break;
                case 41:    // 3p-cvg3.json - HotMicMix ... not supported by EPA and RoomR.
                    break;
                default:
                    // Any type not listed is reported at debug level and then yields block zero.
                    E2RCommon.ThrowNotImplementedException(nameof(GetFilterBlockNumber), $"object {MyConvert.ToUInt16(fILTER_EPT)} not implemented", LogLevel.DBG);
                    break;
            }
            // Zero is returned for unmapped instance numbers, for types 40 and 41, and after the
            // not-implemented report, so callers cannot tell these apart from a real block zero.
            return 0;
        }


        /// <summary>Builds RoomR locationID requests from an interpreted EPA device method request.</summary>
        /// <remarks>How the CKernel's GatherBlockNumbers method is organized is specific.</remarks> 
        /// <param name="bn">the in (also out) block number to be written to in the stack</param>
        /// <param name="pn">The property number (needs to conform to 3pCvg2 and 3pTsmd2)</param>
        /// <returns>A location ID object with the location information required to build the packet with the specified property</returns>
        private CLocationID GetLocationIDForStack(decimal bn, decimal pn ) {
            CLocationID locID = null;
            // The key is (DT_Stack, block, property); both decimals are narrowed to ushort, so the
            // map must hold entries keyed by those exact values or no location is built.
            var lookupKeyInPropMap = new Tuple<ushort, ushort, ushort>(((ushort)EDataType.DT_Stack), MyConvert.ToUInt16(bn), MyConvert.ToUInt16(pn));
            if (E2RCommon._PropertyMappingE2R.ContainsKey(lookupKeyInPropMap)) {
                var myProp = E2RCommon._PropertyMappingE2R[lookupKeyInPropMap];
                CIDNode newIDNode = new CIDNode() { ObjectID = 0, Type = (ushort)myProp.Item1 };
                // With no device property objects recorded in the kernel, a math-block property is
                // addressed as an algorithm node instead.
                if (Kernel.TimpDevicePropObjs.Length == 0 && myProp.Item1 == EDataType.DT_MathBlock) {
                    newIDNode.Type = (ushort)EDataType.DT_Algorithm;
                }
                locID = new CLocationID() { VersionNumber = 1 };
                // When both mapped types are equal the path is a single node; otherwise a second
                // node of the second type follows the first, both with ObjectID 0.
                if (myProp.Item1 == myProp.Item2) {
                    locID.IDNode = new CIDNode[1];
                    locID.IDNode[0] = newIDNode;
                } else {
                    locID.IDNode = new CIDNode[2];
                    locID.IDNode[0] = newIDNode;
                    newIDNode = new CIDNode() {ObjectID = 0, Type = (ushort) myProp.Item2 };
                    locID.IDNode[1] = newIDNode;
                }
            }
            // TotalSize is filled from the serialized payload length, so it is only valid after
            // IDNode is complete; a null result means the key was not in the property map.
            if(locID != null) {
                C1Packet.SPayload idPayload;
                locID.GetPayloadData(out idPayload);
                locID.TotalSize = idPayload.Header.PayloadLength;
            }
            return locID;
        }

        /// <summary>
        /// The byte values are part of the command encoding, so existing members must keep their
        /// numbers.
        /// </summary>
        private enum ECommandType:byte {
            SetValue = 0,
            Reference = 1,
            Locate = 2,
            GatingGroupMembership = 3,
        }
    }
}

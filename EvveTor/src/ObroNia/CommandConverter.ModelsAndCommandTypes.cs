/*
 * Translates device identifiers and report strings into RmrProtocol_V10 objects for the
 * CommandConverter. Device-type codes and model names are matched by switch to EDataType values,
 * returned either as the enum or as its decimal number in a string. A pipe- and comma-delimited
 * notch report is parsed into CFeedbackNotch filters placed under a parent location. Filter
 * endpoint type and number pairs become block numbers, and a block and parameter pair is looked up
 * in E2RCommon._PropertyMappingE2R to build a sized CLocationID. The methods share no state with
 * each other; they read only static mappings and Kernel.TimpDevicePropObjs.
 */
using System;

using RmrProtocol_V10;
using static RmrProtocol_V10.Constants;
using EDataType = RmrProtocol_V10.Constants.EDataType;

namespace ObroNia
{
    public partial class CommandConverter
    {
        /// <summary>
        /// Matches deviceType exactly and case-sensitively. Several codes share a model (TIMP-014
        /// and TIMP-022 both give 128V, TIMP-015 and TIMP-023 both give 128VD), so the mapping
        /// cannot be reversed.
        /// </summary>
        private EDataType GetRoomrBoxModelFromEPA(string deviceType)
        {
            // This starting value is also what the default branch returns, should
            // ThrowNotImplementedException return instead of throwing.
            EDataType model = EDataType.UC_TI_MP_2_2_128;

            switch (deviceType)
            {
                case "TIMP-010":
                    model = EDataType.UC_TI_MP_2_2_128;
                    break;
                case "TIMP-011":
                    model = EDataType.UC_TI_MP_2_2_128D;
                    break;
                case "TIMP-012":
                    model = EDataType.UC_TI_MP_2_2_128T;
                    break;
                case "TIMP-013":
                    model = EDataType.UC_TI_MP_2_2_128TD;
                    break;
                case "TIMP-014":
                    model = EDataType.UC_TI_MP_2_2_128V;
                    break;
                case "TIMP-015":
                    model = EDataType.UC_TI_MP_2_2_128VD;
                    break;
                case "TIMP-016":
                    model = EDataType.UC_TI_MP_2_2_120;
                    break;
                case "TIMP-017":
                    model = EDataType.UC_TI_MP_2_2_48T;
                    break;
                case "TIMP-018":
                    model = EDataType.UC_TI_MP_2_2_128SR;
                    break;
                case "TIMP-019":
                    model = EDataType.UC_TI_MP_2_2_128SRD;
                    break;
                case "TIMP-020":
                    model = EDataType.UC_TI_MP_2_2_48V;
                    break;
                case "TIMP-021":
                    model = EDataType.UC_TI_MP_2_2_012;
                    break;
                case "TIMP-022":
                    model = EDataType.UC_TI_MP_2_2_128V;
                    break;
                case "TIMP-023":
                    model = EDataType.UC_TI_MP_2_2_128VD;
                    break;
                case "TIMP-024":
                    model = EDataType.UC_TI_MP_2_2_48TV;
                    break;
                case "TIMP-025":
                    model = EDataType.UC_TI_MP_2_2_128TV;
                    break;
                case "TIMP-026":
                    model = EDataType.UC_TI_MP_2_2_128TVD;
                    break;
                case "TIMP-027":
                    model = EDataType.UC_TI_MP_2_2_48D_120VD;
                    break;
                case "HUD-001":
                    model = EDataType.UC_Utility_2_HUD_1_1U;
                    break;
                default:
                    E2RCommon.ThrowNotImplementedException("GetRoomrBoxModelFromEPA",
                        EPPT2RoomRCommon.MyFormat("Product {0} not implemented", deviceType), Slf.LogLevel.Error);
                    break;
            }

            return model;
        }

        /// <summary>
        /// Unlike the device-type mapper, an unknown name is not reported and yields an empty
        /// string. A null modelName throws NullReferenceException from ToLower. There is no case
        /// for 48D_120VD or the utility model.
        /// </summary>
        private string ConvertEPAModelToProductID(string modelName)
        {
            string productID = string.Empty;

            // Lowercasing makes the match ignore letter case, but spacing must match exactly, so
            // "Converge Pro 2 128T" matches and "converge pro 2  128t" does not.
            switch (modelName.ToLower())
            {
                case "converge pro 2 012":
                    // The enum is cast to uint before ToString so the result is its number, not
                    // the member name.
                    productID = ((uint)EDataType.UC_TI_MP_2_2_012).ToString();
                    break;
                case "converge pro 2 128":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128).ToString();
                    break;
                case "converge pro 2 128d":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128D).ToString();
                    break;
                case "converge pro 2 128t":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128T).ToString();
                    break;
                case "converge pro 2 128td":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128TD).ToString();
                    break;
                case "converge pro 2 128sr":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128SR).ToString();
                    break;
                case "converge pro 2 128srd":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128SRD).ToString();
                    break;
                case "converge pro 2 128v":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128V).ToString();
                    break;
                case "converge pro 2 128vd":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128VD).ToString();
                    break;
                case "converge pro 2 120":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_120).ToString();
                    break;
                case "converge pro 2 48t":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_48T).ToString();
                    break;
                case "converge pro 2 48v":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_48V).ToString();
                    break;
                case "converge pro 2 48tv":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_48TV).ToString();
                    break;
                case "converge pro 2 128tv":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128TV).ToString();
                    break;
                case "converge pro 2 128tvd":
                    productID = ((uint)EDataType.UC_TI_MP_2_2_128TVD).ToString();
                    break;
                default:
                    break;
            }

            return productID;
        }

        /// <summary>
        /// Each '|' entry holds five comma-separated fields: index, fixed flag, frequency, Q and
        /// gain. For "3,F,1000,10,-6" the notch gets Index 3, FixedNode true, filter ID 3,
        /// Frequency 1000, Bandwidth from QToBandwidth(10) and FilterGain -6. An empty report, or
        /// one made only of '|', returns a zero-length array.
        /// </summary>
        private CFeedbackNotch[] GetFeedbackNotchesFromReport(string fBE_PV, CLocationID parentLocID)
        {
            CFeedbackNotch[] fbnNotches = new CFeedbackNotch[0];

            // RemoveEmptyEntries drops empty segments, so "a||b" yields two notches, not three.
            string[] csaPairs = fBE_PV.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (csaPairs.Length > 0)
            {
                fbnNotches = new CFeedbackNotch[csaPairs.Length];
                for (int pairCount = 0; pairCount < csaPairs.Length; pairCount++)
                {
                    // Empty fields are removed here too, so "3,,1000,10,-6" shifts later values
                    // into the wrong fields. An entry with fewer than five non-empty fields throws
                    // IndexOutOfRangeException.
                    string[] csaNotchData = csaPairs[pairCount].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    // Only the exact string "F" marks a fixed notch; any other value, including
                    // "f", gives false.
                    fbnNotches[pairCount] = new CFeedbackNotch { Index = MyConvert.ToByte(csaNotchData[0]), FixedNode = csaNotchData[1] == "F" ? true : false };
                    fbnNotches[pairCount].Filter.Enable = 1;
                    // Every notch gets the same enabled filter type, whatever the report says.
                    fbnNotches[pairCount].Filter.FilterType = 6;
                    // The filter ID is taken from the notch index, so duplicate indices in the
                    // report give duplicate IDs.
                    fbnNotches[pairCount].Filter.ID = (UInt32)fbnNotches[pairCount].Index;
                    // All notches share the parent location's node path.
                    fbnNotches[pairCount].Filter.SetLocationNodes(parentLocID.IDNode, true);
                    fbnNotches[pairCount].Filter.Frequency = MyConvert.ToDecimal(csaNotchData[2]);
                    double dQ = MyConvert.ToDouble(csaNotchData[3]);
                    // A Q of zero gives a bandwidth of zero and is never passed to QToBandwidth.
                    fbnNotches[pairCount].Filter.Bandwidth = dQ == 0 ? 0 : MyConvert.ToDecimal(E2RCommon.QToBandwidth(dQ));
                    fbnNotches[pairCount].Filter.FilterGain = MyConvert.ToDecimal(csaNotchData[4]);
                }
            }

            return fbnNotches;
        }

		/// <summary>
		/// Both decimals are converted to UInt16 before matching. Within each known type the result
		/// is the endpoint number plus a fixed offset: +1 for the gain scalers, bargraph and meter;
		/// +3 for router and equalizer (numbers 1 to 15); +6 for audio, volume and compressor; +9
		/// for gate; +10 for compressor ratio and knee. For example, type 0x27 with number 3
		/// returns 6.
		/// </summary>
		private decimal GetFilterBlockNumber(decimal fILTER_EPT, decimal fILTER_EPN)
		{
			switch (MyConvert.ToUInt16(fILTER_EPT))
			{
				case 0x01:	//	AUDIO
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 7;
						case 0x02:
							return 8;
						case 0x03:
							return 9;
						case 0x04:
							return 10;
					}
					break;
				case 0x18:	//	VOLUME
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 7;
						case 0x02:
							return 8;
						case 0x03:
							return 9;
						case 0x04:
							return 10;
					}
					break;
				case 0x0D:	//	GATE
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 10;
						case 0x02:
							return 11;
						case 0x03:
							return 12;
						case 0x04:
							return 13;
					}
					break;
				case 0x2D:	//	COMP_RATIO
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 11;
						case 0x02:
							return 12;
						case 0x03:
							return 13;
						case 0x04:
							return 14;
					}
					break;
				case 0x2F:	//	AUDIO_INPUT_GAIN_SCALER
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 2;
						case 0x02:
							return 3;
						case 0x03:
							return 4;
						case 0x04:
							return 5;
					}
					break;
				case 0x32:	//	COMP_KNEE
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 11;
						case 0x02:
							return 12;
						case 0x03:
							return 13;
						case 0x04:
							return 14;
					}
					break;
				case 0x33:	//	AUDIO_OUTPUT_GAIN_SCALER
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 2;
						case 0x02:
							return 3;
						case 0x03:
							return 4;
						case 0x04:
							return 5;
					}
					break;
				case 0x09:	//	ROUTER
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 4;
						case 0x02:
							return 5;
						case 0x03:
							return 6;
						case 0x04:
							return 7;
						case 0x05:
							return 8;
						case 0x06:
							return 9;
						case 0x07:
							return 10;
						case 0x08:
							return 11;
						case 0x09:
							return 12;
						case 0x0A:
							return 13;
						case 0x0B:
							return 14;
						case 0x0C:
							return 15;
						case 0x0D:
							return 16;
						case 0x0E:
							return 17;
						case 0x0F:
							return 18;
					}
					break;
				case 0x07:	//	LED_BARGRAPH
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 2;
						case 0x02:
							return 3;
						case 0x03:
							return 4;
						case 0x04:
							return 5;
					}
					break;
				case 0x08:	//	ANALOG_METER
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 2;
						case 0x02:
							return 3;
						case 0x03:
							return 4;
						case 0x04:
							return 5;
					}
					break;
				case 0x26:	//	COMPRESSOR
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 7;
						case 0x02:
							return 8;
						case 0x03:
							return 9;
						case 0x04:
							return 10;
					}
					break;
				case 0x27:	//	EQUALIZER
					switch (MyConvert.ToUInt16(fILTER_EPN))
					{
						case 0x01:
							return 4;
						case 0x02:
							return 5;
						case 0x03:
							return 6;
						case 0x04:
							return 7;
						case 0x05:
							return 8;
						case 0x06:
							return 9;
						case 0x07:
							return 10;
						case 0x08:
							return 11;
						case 0x09:
							return 12;
						case 0x0A:
							return 13;
						case 0x0B:
							return 14;
						case 0x0C:
							return 15;
						case 0x0D:
							return 16;
						case 0x0E:
							return 17;
						case 0x0F:
							return 18;
					}
					break;
				// These two types are accepted without error but always yield 0.
				case 0x28:
				case 0x29:
					break;
                // An unknown type is reported through ThrowNotImplementedException; should that
                // return, the method falls through to 0.
                default:
                    E2RCommon.ThrowNotImplementedException("GetFilterBlockNumber", "object " + string.Format("{0}", MyConvert.ToUInt16(fILTER_EPT)) + " not implemented", Slf.LogLevel.Error);
                    break;
			}
			// Reached for types 0x28 and 0x29 and for endpoint numbers outside a type's listed
			// range, so 0 means no block was found.
			return 0;
		}

        /// <summary>
        /// Returns null when the key built from bn and pn is absent from the mapping. Otherwise the
        /// location has one node when both mapped types are equal and two nodes when they differ.
        /// </summary>
        private CLocationID GetLocationIDForStack(decimal bn, decimal pn)
		{
            CLocationID locID = null;

			// The explicit decimal-to-UInt16 casts drop any fractional part and throw
			// OverflowException for values outside 0 to 65535.
			Tuple<UInt16, UInt16, UInt16> TI_EPA_MAP_KEY = 
				new Tuple<ushort, ushort, ushort>(0x8E, (UInt16)bn, (UInt16)pn);
			if (E2RCommon._PropertyMappingE2R.ContainsKey(TI_EPA_MAP_KEY))
			{
				Tuple<EDataType, EDataType, UInt32, UInt32> tiInfo = 
					E2RCommon._PropertyMappingE2R[TI_EPA_MAP_KEY];
				CIDNode idNode = new CIDNode { ObjectID = 0, Type = (UInt16)tiInfo.Item1 };
				// With no TimpDevicePropObjs loaded, a first node of type UC_REGISTER_AUDIO is
				// replaced by UC_PARAM_RECALL_SCOPE. The node-count test below still compares the
				// original mapped types, so the replacement never changes the count.
				if (Kernel.TimpDevicePropObjs.Length == 0 && tiInfo.Item1 == EDataType.UC_REGISTER_AUDIO)
				{
					idNode.Type = (UInt16)EDataType.UC_PARAM_RECALL_SCOPE;
				}
				locID = new CLocationID { VersionNumber = 1 };
				if (tiInfo.Item1 == tiInfo.Item2)
				{
					locID.IDNode = new CIDNode[1];
					locID.IDNode[0] = idNode;
				}
				else
				{
					locID.IDNode = new CIDNode[2];
					locID.IDNode[0] = idNode;
					// A new CIDNode is created for the second entry, so the two array slots hold
					// separate objects.
					idNode = new CIDNode { ObjectID = 0, Type = (UInt16)tiInfo.Item2 };
					locID.IDNode[1] = idNode;
				}
            }

			// TotalSize comes from the payload length that GetPayloadData reports for the location
			// built above, so it is set only after the node array is complete.
			if (locID != null)
			{
				C1Packet.SPayload payloadData;
				locID.GetPayloadData(out payloadData);
				locID.TotalSize = payloadData.Header.PayloadLength;
			}

            return locID;
        }

        /// <summary>
        /// Each member has an explicit byte value, so reordering or inserting members does not
        /// change the numbers existing members carry.
        /// </summary>
        private enum ECommandType : byte
        {
            SetValue = 0,
            Reference = 1,
            Locate = 2,
            GatingGroupMembership = 3,
            InternalSatuCommand = 4
        }
    }
}

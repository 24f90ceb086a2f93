using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SyneLia;
using RmrProtocol_V10;
using Slf;
using EDataType = RmrProtocol_V10.Constants.EDataType;
using Constants = RmrProtocol_V10.Constants;

namespace VelviRix
{
    /// <summary>
    /// The command converter's own lookups that its translations call, after the version 7 converter.
    /// </summary>
    partial class CommandConverter
    {
        private string GetModelIdFromName( string name )
        {
            foreach ( var pr in Kernel.PhysicalRooms )
            {
                foreach ( var sr in pr.Subrooms )
                {
                    foreach ( var ac in sr.AudioConfigurations )
                    {
                        foreach ( var m in ac.Microphones )
                        {
                            if ( m.ChannelName == name ) return m.ModelID.ToString();
                        }
                        foreach ( var m in ac.StandardMicrophone )
                        {
                            if ( m.ChannelName == name ) return m.ModelID.ToString();
                        }
                        foreach ( var m in ac.BeamFormingMicrophones )
                        {
                            if ( m.ChannelName == name ) return m.ModelID.ToString();
                        }
                        foreach ( var m in ac.CTBeamformingMicrophones )
                        {
                            if ( m.ChannelName == name ) return m.ModelID.ToString();
                        }
                        foreach ( var m in ac.CTHBeamformingMicrophones )
                        {
                            if ( m.ChannelName == name ) return m.ModelID.ToString();
                        }
                        foreach ( var m in ac.CTDBeamformingMicrophones )
                        {
                            if ( m.ChannelName == name ) return m.ModelID.ToString();
                        }
                        foreach ( var m in ac.DialogMicrophones )
                        {
                            if ( m.ChannelName == name ) return m.ModelID.ToString();
                        }
                        foreach ( var m in ac.HuddleMicrophones )
                        {
                            if ( m.ChannelName == name ) return m.ModelID.ToString();
                        }
                    }
                }
            }
            E2RCommon.ThrowNotImplementedException( "GetModelIdFromName", $"Could not find channel with name {name}", LogLevel.ERROR );
            return string.Empty;
        }

        private void OutputDebugLocId( RmrProtocol_V10.CLocationID locationID, string method )
        {
            string s = string.Empty;
            for ( int i = 0; i < locationID.IDNode.Length; i++ )
            {
                s += $"{locationID.IDNode[ i ].ObjectID}:{( (RmrProtocol_V10.Constants.EDataType)(int)locationID.IDNode[ i ].Type ).ToString()} ";
            }
            E2RCommon.ThrowNotImplementedException( method, s, LogLevel.INFO );
        }

        private string ConvertEPAModelToProductID(string modelName)
        {
            string productID = string.Empty;

            switch (modelName.ToLower())
            {
                case "converge pro 2 012":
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

        private CFeedbackNotch[] GetFeedbackNotchesFromReport(string fBE_PV, CLocationID parentLocID)
        {
            CFeedbackNotch[] fbnNotches = new CFeedbackNotch[0];

            string[] csaPairs = fBE_PV.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (csaPairs.Length > 0)
            {
                fbnNotches = new CFeedbackNotch[csaPairs.Length];
                for (int pairCount = 0; pairCount < csaPairs.Length; pairCount++)
                {
                    string[] csaNotchData = csaPairs[pairCount].Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    fbnNotches[pairCount] = new CFeedbackNotch { Index = MyConvert.ToByte(csaNotchData[0]), FixedNode = csaNotchData[1] == "F" ? true : false };
                    fbnNotches[pairCount].Filter.Enable = 1;
                    fbnNotches[pairCount].Filter.FilterType = 6;
                    fbnNotches[pairCount].Filter.ID = (UInt32)fbnNotches[pairCount].Index;
                    fbnNotches[pairCount].Filter.SetLocationNodes(parentLocID.IDNode, true);
                    fbnNotches[pairCount].Filter.Frequency = MyConvert.ToDecimal(csaNotchData[2]);
                    double dQ = MyConvert.ToDouble(csaNotchData[3]);
                    fbnNotches[pairCount].Filter.Bandwidth = dQ == 0 ? 0 : MyConvert.ToDecimal(E2RCommon.QToBandwidth(dQ));
                    fbnNotches[pairCount].Filter.FilterGain = MyConvert.ToDecimal(csaNotchData[4]);
                }
            }

            return fbnNotches;
        }

        private decimal GetFilterBlockNumber(decimal fILTER_EPT, decimal fILTER_EPN)
        {
            switch (MyConvert.ToUInt16(fILTER_EPT))
            {
                case 0x01:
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
                case 0x18:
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
                case 0x0D:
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
                case 0x2D:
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
                case 0x2F:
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
                case 0x32:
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
                case 0x33:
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
                case 0x09:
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
                case 0x07:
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
                case 0x08:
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
                case 0x26:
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
                case 0x27:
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
                case 0x28:
                case 0x29:
                    break;
                default:
                    E2RCommon.ThrowNotImplementedException("GetFilterBlockNumber", "object " + string.Format("{0}", MyConvert.ToUInt16(fILTER_EPT)) + " not implemented", LogLevel.ERROR);
                    break;
            }
            return 0;
        }

        private CLocationID GetLocationIDForStack(decimal bn, decimal pn)
        {
            CLocationID locID = null;

            Tuple<UInt16, UInt16, UInt16> TI_EPA_MAP_KEY =
                new Tuple<ushort, ushort, ushort>(0x8E, (UInt16)bn, (UInt16)pn);
            if (E2RCommon._PropertyMappingE2R.ContainsKey(TI_EPA_MAP_KEY))
            {
                Tuple<EDataType, EDataType, UInt32, UInt32> tiInfo =
                    E2RCommon._PropertyMappingE2R[TI_EPA_MAP_KEY];
                CIDNode idNode = new CIDNode { ObjectID = 0, Type = (UInt16)tiInfo.Item1 };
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
                    idNode = new CIDNode { ObjectID = 0, Type = (UInt16)tiInfo.Item2 };
                    locID.IDNode[1] = idNode;
                }
            }

            if (locID != null)
            {
                C1Packet.SPayload payloadData;
                locID.GetPayloadData(out payloadData);
                locID.TotalSize = payloadData.Header.PayloadLength;
            }

            return locID;
        }

        private CLocationID GetLocIDForSubObject(CLocationID locId, decimal bn, ushort pn)
        {
            CLocationID subLocID = null;
            object locObj = Kernel.GetLocalObject(locId);
            string objType = locObj.GetType().Name;
            switch (objType)
            {
                case "CMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(1, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                subLocID = new CLocationID(((CMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_AGC:
                            subLocID = new CLocationID(((CMicrophone)locObj).AGC.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_SIGNAL_GENERATOR:
                            subLocID = new CLocationID(((CMicrophone)locObj).SignalGenerator.LocationID);
                            break;
                        case EDataType.EDT_MIC_DELAY:
                            subLocID = new CLocationID(((CMicrophone)locObj).MicDelay.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                case "CStandardMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(1, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_AGC:
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).AGC.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                subLocID = new CLocationID(((CStandardMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_SIGNAL_GENERATOR:
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).SignalGenerator.LocationID);
                            break;
                        case EDataType.EDT_MIC_DELAY:
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).MicDelay.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CStandardMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                case "CDialogMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(28, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CDialogMicrophone)locObj).Gate.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CDialogMicrophone)locObj).LocationID);
                            break;
                    }
                    break;

                case "COutput":
                    switch (E2RCommon.GetObjectFromEPA(7, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_DELAY:
                            subLocID = new CLocationID(((COutput)locObj).Delay.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(7, bn);
                                subLocID = new CLocationID(((COutput)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_LIMITER:
                            subLocID = new CLocationID(((COutput)locObj).Compressor.LocationID);
                            break;
                        case EDataType.EDT_EQUALIZER:
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[5].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[6].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[7].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[8].LocationID);
                                    break;
                                case 11:
                                    subLocID = new CLocationID(((COutput)locObj).GraphicEqualizer.EQBand[9].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        case EDataType.EDT_OUTPUT_GATE:
                            subLocID = new CLocationID(((COutput)locObj).Limiter.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((COutput)locObj).LocationID);
                            break;
                    }
                    break;
                case "CSpeakerOutput":
                    switch (E2RCommon.GetObjectFromEPA(8, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_DELAY:
                            subLocID = new CLocationID(((CSpeakerOutput)locObj).Delay.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(8, bn);
                                subLocID = new CLocationID(((CSpeakerOutput)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_LIMITER:
                            subLocID = new CLocationID(((CSpeakerOutput)locObj).Compressor.LocationID);
                            break;
                        case EDataType.EDT_EQUALIZER:
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[5].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[6].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[7].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[8].LocationID);
                                    break;
                                case 11:
                                    subLocID = new CLocationID(((CSpeakerOutput)locObj).GraphicEqualizer.EQBand[9].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        case EDataType.EDT_OUTPUT_GATE:
                            subLocID = new CLocationID(((CSpeakerOutput)locObj).Limiter.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CSpeakerOutput)locObj).LocationID);
                            break;
                    }
                    break;
                case "CCTSpeakerOutput":
                    switch (E2RCommon.GetObjectFromEPA(47, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(47, bn);
                                subLocID = new CLocationID(((CCTSpeakerOutput)locObj).Filter[index].LocationID);
                                break;
                            }
                        default:
                            subLocID = new CLocationID(((CCTSpeakerOutput)locObj).LocationID);
                            break;
                    }
                    break;
                case "CCTHSpeakerOutput":
                    switch (E2RCommon.GetObjectFromEPA(51, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(51, bn);
                                subLocID = new CLocationID(((CCTHSpeakerOutput)locObj).Filter[index].LocationID);
                                break;
                            }
                        default:
                            subLocID = new CLocationID(((CCTHSpeakerOutput)locObj).LocationID);
                            break;
                    }
                    break;
                case "CTelcoReceive":
                    switch (E2RCommon.GetObjectFromEPA(3, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_NOISE_CANCELLATION:
                        case EDataType.EDT_TELCONOSECANCEL:
                            subLocID = new CLocationID(((CTelcoReceive)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_ECHOSUPPRESSIONFILTER:
                            if (Kernel != null)
                            {
                                foreach (var device in Kernel.TimpDevicePropObjs)
                                {
                                    if (!device.LocationID.IDNode[0].Equals(locId.IDNode[0]))
                                    {
                                        continue;
                                    }

                                    subLocID = new CLocationID(device.TelcoConfig.LocationID);
                                    break;
                                }
                            }
                            else
                            {
                                subLocID = null;
                            }
                            break;
                        default:
                            subLocID = new CLocationID(((CTelcoReceive)locObj).LocationID);
                            break;
                    }
                    break;
                case "CTelcoTransmit":
                    switch (E2RCommon.GetObjectFromEPA(4, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CTelcoTransmit)locObj).LocationID);
                            break;
                    }
                    break;
                case "CVoipReceive":
                    switch (E2RCommon.GetObjectFromEPA(5, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CVoipReceive)locObj).LocationID);
                            break;
                    }
                    break;
                case "CVoipTransmit":
                    switch (E2RCommon.GetObjectFromEPA(4, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CVoipTransmit)locObj).LocationID);
                            break;
                    }
                    break;
                case "CUsbReceive":
                    switch (E2RCommon.GetObjectFromEPA(5, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CUsbReceive)locObj).LocationID);
                            break;
                    }
                    break;
                case "CUsbTransmit":
                    switch (E2RCommon.GetObjectFromEPA(4, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CUsbTransmit)locObj).LocationID);
                            break;
                    }
                    break;
                case "CUsbReceiveExp":
                    switch (E2RCommon.GetObjectFromEPA(5, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CUsbReceiveExp)locObj).LocationID);
                            break;
                    }
                    break;
                case "CUsbTransmitExp":
                    switch (E2RCommon.GetObjectFromEPA(4, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CUsbTransmitExp)locObj).LocationID);
                            break;
                    }
                    break;
                case "CProcBlock":
                    switch (E2RCommon.GetObjectFromEPA(9, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(9, bn);
                                subLocID = new CLocationID(((CProcBlock)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_LIMITER:
                            subLocID = new CLocationID(((CProcBlock)locObj).CompressorObject.LocationID);
                            break;
                        case EDataType.EDT_FEEDBACK_ELIMINATION:
                            subLocID = new CLocationID(((CProcBlock)locObj).FeedbackElimination.LocationID);
                            break;
                        case EDataType.EDT_DELAY:
                            subLocID = new CLocationID(((CProcBlock)locObj).DelayObject.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CProcBlock)locObj).LocationID);
                            break;
                    }
                    break;
                case "CFader":
                    switch (E2RCommon.GetObjectFromEPA(10, bn, pn, false).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CFader)locObj).LocationID);
                            break;
                    }
                    break;
                case "CBeamFormingMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(13, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(13, bn);
                                subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_BEAMFORMING_ANGLES:
                            switch (pn)
                            {
                                case 5:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[0].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[1].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[2].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[3].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[4].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).BFZone[5].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        default:
                            subLocID = new CLocationID(((CBeamFormingMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                case "CCTBeamFormingMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(45, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(45, bn);
                                subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_BEAMFORMING_ANGLES:
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).BFZone[5].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        default:
                            subLocID = new CLocationID(((CCTBeamFormingMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                case "CCTHBeamFormingMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(50, bn, pn, false).Item2)
                    {
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(50, bn);
                                subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_BEAMFORMING_ANGLES:
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).BFZone[5].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        default:
                            subLocID = new CLocationID(((CCTHBeamFormingMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                case "CCP2USBExpanderDeviceProps":
                    subLocID = new CLocationID(((CCP2USBExpanderDeviceProps)locObj).LocationID);
                    break;
                case "CHuddleMicrophone":
                    switch (E2RCommon.GetObjectFromEPA(38, bn, pn, true).Item2)
                    {

                        case EDataType.EDT_GATE:
                            if (pn == 5) { break; }
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).Gate.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(1, bn);
                                subLocID = new CLocationID(((CHuddleMicrophone)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_AGC:
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).AGC.LocationID);
                            break;
                        case EDataType.EDT_NOISE_CANCELLATION:
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).NoiseCancellation.LocationID);
                            break;
                        case EDataType.EDT_SIGNAL_GENERATOR:
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).SignalGenerator.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CHuddleMicrophone)locObj).LocationID);
                            break;
                    }
                    break;
                case "CHuddleLineInput":
                    switch (E2RCommon.GetObjectFromEPA(2, bn, pn, true).Item2)
                    {
                        case EDataType.EDT_SIGNAL_GENERATOR:
                            subLocID = new CLocationID(((CHuddleLineInput)locObj).SignalGenerator.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CHuddleLineInput)locObj).LocationID);
                            break;
                    }
                    break;

                case "CHuddleProcBlock":
                    switch (E2RCommon.GetObjectFromEPA(39, bn, pn, true).Item2)
                    {
                        case EDataType.EDT_DELAY:
                            subLocID = new CLocationID(((CHuddleProcBlock)locObj).DelayObject.LocationID);
                            break;
                        case EDataType.EDT_FILTER1:
                            {
                                var index = E2RCommon.GetFilterIndexFromBlockNumber(9, bn);
                                subLocID = new CLocationID(((CHuddleProcBlock)locObj).Filter[index].LocationID);
                                break;
                            }
                        case EDataType.EDT_HUDDLE_COMPRESSOR:
                            subLocID = new CLocationID(((CHuddleProcBlock)locObj).HuddleCompressor.LocationID);
                            break;

                        default:
                            subLocID = new CLocationID(((CHuddleProcBlock)locObj).LocationID);
                            break;
                    }
                    break;

                case "CHuddleOutput":
                    switch (E2RCommon.GetObjectFromEPA(40, bn, pn, true).Item2)
                    {
                        case EDataType.EDT_EQUALIZER:
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[5].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[6].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[7].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[8].LocationID);
                                    break;
                                case 11:
                                    subLocID = new CLocationID(((CHuddleOutput)locObj).GraphicEqualizer.EQBand[9].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        case EDataType.EDT_OUTPUT_GATE:
                            subLocID = new CLocationID(((CHuddleOutput)locObj).Limiter.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CHuddleOutput)locObj).LocationID);
                            break;
                    }
                    break;

                case "CHuddleSpeakerOutput":
                    switch (E2RCommon.GetObjectFromEPA(41, bn, pn, true).Item2)
                    {
                        case EDataType.EDT_EQUALIZER:
                            switch (pn)
                            {
                                case 1:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.LocationID);
                                    break;
                                case 2:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[0].LocationID);
                                    break;
                                case 3:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[1].LocationID);
                                    break;
                                case 4:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[2].LocationID);
                                    break;
                                case 5:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[3].LocationID);
                                    break;
                                case 6:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[4].LocationID);
                                    break;
                                case 7:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[5].LocationID);
                                    break;
                                case 8:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[6].LocationID);
                                    break;
                                case 9:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[7].LocationID);
                                    break;
                                case 10:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[8].LocationID);
                                    break;
                                case 11:
                                    subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).GraphicEqualizer.EQBand[9].LocationID);
                                    break;
                                default: break;
                            }
                            break;
                        case EDataType.EDT_OUTPUT_GATE:
                            subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).Limiter.LocationID);
                            break;
                        default:
                            subLocID = new CLocationID(((CHuddleSpeakerOutput)locObj).LocationID);
                            break;
                    }
                    break;

                case "CDialog20DeviceProps":
                    switch (E2RCommon.GetObjectFromEPA(33, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CDialog20DeviceProps)locObj).LocationID);
                            break;
                    }
                    break;

                case "CCP2GPIOExpanderDeviceProps":
                    switch (E2RCommon.GetObjectFromEPA(35, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CCP2GPIOExpanderDeviceProps)locObj).LocationID);
                            break;
                    }
                    break;
                case "CCP2USBxpanderDeviceProps":
                    switch (E2RCommon.GetObjectFromEPA(34, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CCP2USBExpanderDeviceProps)locObj).LocationID);
                            break;
                    }
                    break;

                case "CSerialPort":
                    subLocID = new CLocationID(((CSerialPort)locObj).LocationID);
                    break;

                case "CHuddleAuxReceive":
                    switch (E2RCommon.GetObjectFromEPA(36, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CHuddleAuxReceive)locObj).LocationID);
                            break;
                    }
                    break;

                case "CHuddleAuxTransmit":
                    switch (E2RCommon.GetObjectFromEPA(37, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CHuddleAuxTransmit)locObj).LocationID);
                            break;
                    }
                    break;



                case "CBluetoothDeviceProps":
                    switch (E2RCommon.GetObjectFromEPA(44, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CBluetoothDeviceProps)locObj).LocationID);
                            break;
                    }
                    break;

                case "CBluetoothReceive":
                    switch (E2RCommon.GetObjectFromEPA(42, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CBluetoothReceive)locObj).LocationID);
                            break;
                    }
                    break;

                case "CBluetoothTransmit":
                    switch (E2RCommon.GetObjectFromEPA(43, bn, pn, true).Item2)
                    {
                        default:
                            subLocID = new CLocationID(((CBluetoothTransmit)locObj).LocationID);
                            break;
                    }
                    break;

                case "CVoipPhone":
                    subLocID = new CLocationID(((CVoipPhone)locObj).LocationID);
                    break;

                default:
                    {
                        break;
                    }
            }

            if (subLocID == null)
            {
                E2RCommon.ThrowNotImplementedException("GetLocIDForSubObject", "Could not find LocationID for subobject " + ((EDataType)(int)locId.IDNode[locId.IDNode.Length - 1].Type).ToString(), LogLevel.ERROR);
            }

            return subLocID;
        }

        private bool IsEmptyLocId(CLocationID locationID)
        {
            if (locationID.IDNode.Length == 0 || locationID.IDNode.Length == 0)
            {
                return true;
            }
            else if (locationID.IDNode.Length != locationID.IDNode.Length)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private CLocationID  AdjustLocationId(CLocationID locId, decimal ept, decimal epn, decimal bn)
        {
            if (ept == 3)
            {
                if (bn == 2)
                {
                    CTimpDeviceProps eobj = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CTimpDeviceProps;
                    if (eobj != null)
                    {
                        locId = new CLocationID(eobj.TelcoConfig.LocationID);
                    }
                }
                else if (bn == 1 && (epn == 5 || epn == 6))
                {
                    CTimpDeviceProps eobj = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CTimpDeviceProps;
                    if (eobj != null)
                    {
                        locId = new CLocationID(eobj.TelcoConfig.LocationID);
                    }
                }
            }
            else if (ept == 28 && bn == 8 && locId.IDNode[locId.IDNode.Length-1].Type == 1137u)
            {
                CDialog20DeviceProps eobj = E2RCommon.GetRoomRObjectFromLocationId(locId, Kernel, true, 1) as CDialog20DeviceProps;
                if (eobj != null)
                {
                    string str = epn.ToString();
                    str = str.Substring(str.Length - 1);
                    if (str == "1" || str == "3" || str == "5")
                    {
                        new CLocationID(locId = eobj.Dialog20Transmitter[0].LocationID);
                    }
                    else
                    {
                        new CLocationID(locId = eobj.Dialog20Transmitter[1].LocationID);
                    }
                }
            }

            return locId;
        }

        private string GetGetValuePayloadFomPacket(CGetValue robj, ref byte commandType)
        {
            string commandPayload = string.Empty;

            uint robjId = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;
            switch (robjId)
            {
                case 1002:
                case 1003:
                case 1004:
                case 1005:
                case 1006:
                case 1007:
                case 1008:
                case 1009:
                case 1010:
                case 1012:
                case 1013:
                case 1015:
                case 1016:
                case 1020:
                case 1023:
                case 1025:
                case 1026:
                case 1027:
                case 1028:
                case 1029:
                case 1035:
                case 1036:
                case 1041:
                case 1042:
                case 1045:
                case 1073:
                case 1079:
                case 1082:
                case 1090:
                case 1096:
                case 1111:
                case 1116:
                case 1124:
                case 1134:
                case 1135:
                case 1136:
                case 1137:
                case 1139:
                case 1149:
                case 1150:
                case 1151:
                case 1152:
                case 1153:
                case 1154:
                case 1155:
                case 1156:
                case 1157:
                case 1158:
                case 1161:
                case 1162:
                case 1163:
                case 1165:
                case 1166:
                case 1167:
                case 1168:
                case 1179:
                case 1181:
                {
                    CEPCmd eobj = new CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel);
                    eobj.GetEPACommandPayload(ref commandPayload);
                    commandType = 1;
                }
                break;

                case 1014:
                case 1093:
                case 1094:
                case 1104:
                case 1113:
                case 1148:
                {
                    CBOXCmd bobj = new CBOXCmd();
                    CTimpDeviceProps timpDevice = GetDeviceFromRoomR(robj.LocationID);
                    if (timpDevice != null)
                    {
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref bobj, timpDevice.Name);
                        bobj.GetEPACommandPayload(ref commandPayload);
                        commandType = 12;
                    }
                    else
                    {
                        E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", "could not find device for box translation", LogLevel.ERROR);
                    }
                }
                break;
                case 1033:
                case 1081:
                {
                    CSTACKCmd sobj = new CSTACKCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref sobj);
                    sobj.GetEPACommandPayload(ref commandPayload);
                    commandType = 24;
                }
                break;
                default:
                {
                    string msg = EPPT2RoomRCommon.MyFormat("EObject type {0} not implemented for translation.", ((Constants.EDataType)robjId).ToString());
                    E2RCommon.ThrowNotImplementedException("GetGetValuePayloadFomPacket", msg, LogLevel.ERROR);
                }
                break;
            }

            return commandPayload;
        }

        private CTimpDeviceProps GetDeviceFromRoomR(CLocationID locationID)
        {
            foreach (CTimpDeviceProps t in Kernel.TimpDevicePropObjs)
            {
                if (t.LocationID.IDNode[0].ObjectID == locationID.IDNode[0].ObjectID)
                {
                    return t;
                }
            }
            return null;
        }

        private Dictionary<ushort, List<byte>> GetPresenceList(string presentStr, bool reverselist = false)
        {
            Dictionary<ushort, List<byte>> retVal = new Dictionary<ushort, List<byte>>();
            string[] pp = presentStr.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            int i = 0;
            while (i < pp.Length)
            {
                ushort id = MyConvert.ToUInt16(pp[i++]);
                string presentList = pp[i++];
                List<byte> tmplist = new List<byte>();
                try
                {
                    var tuple = E2RCommon.GetObjectFromEPA(id, 1, 0, false);
                    if (tuple.Item1 != (Constants.EDataType)0)
                    {
                        for (int j = 0; j < presentList.Length; j++)
                        {
                            string val = MyConvert.ToString(presentList[j]);

                            if (!reverselist)
                            {
                                tmplist.Add(MyConvert.ToByte(val));
                            }
                            else
                            {
                                tmplist.Insert(0, MyConvert.ToByte(val));
                            }
                        }
                        retVal.Add(id, tmplist);
                    }
                }
                catch {}
            }
            return retVal;
        }

        private string[] GetSetValuePayloadFomPacket(CSetValue robj, ref byte commandType, bool fromMacro)
        {
            string[] r = new string[1];

            uint robjId = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1].Type;

            Slf.LoggerService.GetLogger().Debug("[{0}][GetSetValuePayloadFomPacket] ep type is {1}", GetType().Namespace, (Constants.EDataType)robjId);

            switch (robjId)
            {
                case 1002:
                case 1003:
                case 1004:
                case 1005:
                case 1006:
                case 1007:
                case 1008:
                case 1009:
                case 1010:
                case 1011:
                case 1012:
                case 1013:
                case 1015:
                case 1016:
                case 1020:
                case 1022:
                case 1023:
                case 1025:
                case 1026:
                case 1027:
                case 1028:
                case 1029:
                case 1035:
                case 1036:
                case 1042:
                case 1045:
                case 1073:
                case 1079:
                case 1082:
                case 1090:
                case 1096:
                case 1098:
                case 1111:
                case 1115:
                case 1116:
                case 1124:
                case 1131:
                case 1134:
                case 1135:
                case 1136:
                case 1137:
                case 1139:
                case 1140:
                case 1144:
                case 1145:
                case 1149:
                case 1150:
                case 1151:
                case 1152:
                case 1153:
                case 1154:
                case 1155:
                case 1156:
                case 1157:
                case 1158:
                case 1161:
                case 1162:
                case 1163:
                case 1165:
                case 1166:
                case 1167:
                case 1168:
                case 1179:
                case 1181:
                {
                    CEPCmd eobj = new CEPCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel, fromMacro);
                    eobj.GetEPACommandPayload(ref r[0]);
                    commandType = 1;
                }
                break;

                case 1093:
                {
                    if (robj.LocationID.IDNode[1].Type == 1104u || robj.LocationID.IDNode[1].Type == 1148u)
                    {
                        CBOXCmd[] cboxList = null;
                        string devicename = (Kernel.TimpDevicePropObjs.Length == 0) ? Kernel.HuddleDeviceProps[0].Name : Kernel.TimpDevicePropObjs[(int)robj.LocationID.IDNode[0].ObjectID - 1].Name;
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref cboxList, devicename);
                        r = new string[cboxList.Length];

                        for (int i = 0; i < cboxList.Length; i++)
                        {
                            cboxList[i].GetEPACommandPayload(ref r[i]);
                        }
                        commandType = 12;
                    }
                    else
                    {
                        CEPCmd eobj = new CEPCmd();
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref eobj, Kernel, fromMacro);
                        eobj.GetEPACommandPayload(ref r[0]);
                        commandType = 1;
                    }
                }
                break;

                case 1014:
                case 1094:
                case 1104:
                case 1148:
                case 1183:
                {
                    CBOXCmd[] boxes = null;
                    string devicename = GetDeviceNameFromSetValue(robj);

                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxes, devicename);
                    r = new string[boxes.Length];

                    for (int i = 0; i < boxes.Length; i++)
                    {
                        boxes[i].GetEPACommandPayload(ref r[i]);
                    }
                    commandType = 12;
                }
                break;

                case 1112:
                case 1113:
                case 1147:
                {
                    CIDNode lastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 1];
                    CIDNode secondLastNode = robj.LocationID.IDNode[robj.LocationID.IDNode.Length - 2];
                    Tuple<ushort, ushort, ushort> recipient = E2RCommon.GetEPAParameterNumberFromRoomr(lastNode.Type, robj.PropertyID, secondLastNode.Type, lastNode.ObjectID, false);
                    if (recipient == null)
                    {
                        recipient = E2RCommon.GetEPAParameterNumberFromRoomr(lastNode.Type, robj.PropertyID, lastNode.Type, lastNode.ObjectID, true);
                    }

                    // Version 6 has no VoIP configuration command: the VoIP settings are box
                    // settings (the box's VoIP sub-blocks), so they go as box commands.
                    Tuple<Constants.EDataType, Constants.EDataType, uint, uint> tuple = E2RCommon.GetE2rFromR2E(recipient);
                    if (tuple != null)
                    {
                        string dName = GetDeviceNameFromSetValue(robj);
                        CBOXCmd[] boxes = null;
                        E2RCommon.CopyRoomRCmdToEPACmd(robj, ref boxes, dName);
                        r = new string[boxes.Length];

                        for (int i = 0; i < boxes.Length; i++)
                        {
                            boxes[i].GetEPACommandPayload(ref r[i]);
                        }
                        commandType = 12;
                    }
                    else
                    {
                        E2RCommon.ThrowNotImplementedException(System.Reflection.MethodBase.GetCurrentMethod().Name, "Could not determine where the command goes", LogLevel.ERROR);
                    }
                }
                break;

                case 1033:
                case 1034:
                case 1081:
                case 1097:
                {
                    CSTACKCmd[] bobj = null;
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref bobj);
                    r = new string[bobj.Length];

                    for (int i = 0; i < bobj.Length; i++)
                    {
                        bobj[i].GetEPACommandPayload(ref r[i]);
                    }
                    commandType = 24;
                }
                break;
                case 1041:
                {
                    CGGMICCmd logoControl = new CGGMICCmd();
                    E2RCommon.CopyRoomRCmdToEPACmd(robj, ref logoControl, Kernel);
                    logoControl.GetEPACommandPayload(ref r[0]);
                    commandType = 51;
                }
                break;
                default:
                {
                    string msg = EPPT2RoomRCommon.MyFormat("EObject type {0} not implemented for translation.", ((Constants.EDataType)robjId).ToString());
                    E2RCommon.ThrowNotImplementedException("GetSetValuePayloadFomPacket", msg, LogLevel.ERROR);
                }
                break;
            }

            return r;
        }

        private string GetDeviceNameFromSetValue(CSetValue robj)
        {
            string devicename = string.Empty;

            if (Kernel.HuddleDeviceProps.Length != 0)
            {
                return Kernel.HuddleDeviceProps[0].Name;
            }
            else
            {
                CLocationID id = new CLocationID(robj.LocationID);
                CIDNode[] idNodeArray = id.IDNode;
                int length = idNodeArray.Length;
                if (idNodeArray[0].Type == 1104u)
                {
                    length = 1;
                }
                else if (idNodeArray[1].Type == 1104u)
                {
                    length = 2;
                }
                if (length != idNodeArray.Length)
                {
                    Array.Resize(ref idNodeArray, length);
                }
                id.IDNode = idNodeArray;
                CTimpDeviceProps tmpObj = Kernel.GetLocalObject(id) as CTimpDeviceProps;
                if (tmpObj != null)
                {
                    devicename = tmpObj.Name;
                }
            }
            return devicename;
        }

        private UInt16 GetCrosspointType(UInt16 crosspointType)
        {
            switch (crosspointType)
            {
                case 1:
                    return 1;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                default:
                    return 0;
            }
        }

        private ECommandType GetCommandType(CEPCmd eobj, CVTable vtable)
        {
            ECommandType cType = ECommandType.SetValue;
            if (eobj.EP.EP_EPT == 0 && eobj.EP.EP_EPN == 0)
            {
                if (GroupTypes != null)
                {
                    string[] groupNamelist = eobj.EP.EP_MSG.Split(' ', ',');
                    if (GroupTypes.ContainsKey(groupNamelist[0]))
                    {
                        eobj.EP.EP_EPT = E2RCommon.GetEPAEndPointTypeFromRoomr((ushort)GroupTypes[groupNamelist[0]]);
                        eobj.EP.EP_EPN = 1;
                    }
                }
                else
                {
                    decimal bn = 0;
                    bool isPreset = false;
                    bool isSerial;
                    CLocationID locationId = null;
                    eobj.EP.EP_EPT = E2RCommon.ConvertGroupNameToSystemNumbering(Kernel, vtable, eobj.EP.EP_GN, ref bn, out isSerial, ref isPreset, ref locationId, eobj.EP.EP_BN);
                }
            }
            ushort eOPT = MyConvert.ToUInt16(eobj.EP.EP_EPT);

            switch (eOPT)
            {
                case 1:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

                    switch (eBTN)
                    {
                        case 6:
                        if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
                        {
                            cType = ECommandType.GatingGroupMembership;
                        }
                        break;

                        case 11:
                        cType = ECommandType.Reference;
                        break;
                    }
                }
                break;

                case 13:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

                    switch (eBTN)
                    {
                    case 15:
                        cType = ECommandType.Reference;
                        break;

                    case 18:
                        cType = ECommandType.Locate;
                        break;

                    case 14:
                        cType = ECommandType.GatingGroupMembership;
                        break;
                    }
                }
                break;

                case 45:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

                    switch (eBTN)
                    {
                    case 16:
                        cType = ECommandType.Reference;
                        break;
                    case 19:
                        cType = ECommandType.Locate;
                        break;
                    case 15:
                        cType = ECommandType.GatingGroupMembership;
                        break;
                    }
                }
                break;

                case 50:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

                    switch (eBTN)
                    {
                    case 16:
                        cType = ECommandType.Reference;
                        break;
                    case 19:
                        cType = ECommandType.Locate;
                        break;
                    case 15:
                        cType = ECommandType.GatingGroupMembership;
                        break;
                    }
                }
                break;

                case 24:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);

                    switch (eBTN)
                    {
                    case 11:
                        cType = ECommandType.Reference;
                        break;
                    case 6:
                        cType = ECommandType.GatingGroupMembership;
                        break;
                    }
                }
                break;

                case 33:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    if (eBTN == 2)
                    {
                        cType = ECommandType.Locate;
                    }
                }
                break;

                case 28:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    if (eBTN == 4)
                    {
                        if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
                        {
                            cType = ECommandType.GatingGroupMembership;
                        }
                    }
                }
                break;

                case 34:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    if (eBTN == 4)
                    {
                        cType = ECommandType.Locate;
                    }
                }
                break;

                case 35:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    if (eBTN == 4)
                    {
                        cType = ECommandType.Locate;
                    }
                }
                break;

                case 38:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    if (eBTN == 6)
                    {
                        if (eobj.EP.EP_PN == 1 || eobj.EP.EP_PN == 2)
                        {
                            cType = ECommandType.GatingGroupMembership;
                        }
                    }
                }
                break;

                case 20:
                {
                    ushort eBTN = MyConvert.ToUInt16(eobj.EP.EP_BN);
                    if (eBTN == 3)
                    {
                        cType = ECommandType.SetValue;
                    }
                }
                break;
            }
            return cType;
        }
    
        /// <summary>
        /// What an EP command from the device is: a value, a reference, a locate or a gating group
        /// membership.
        /// </summary>
        private enum ECommandType : byte
        {
            SetValue = 0,
            Reference = 1,
            Locate = 2,
            GatingGroupMembership = 3,
            InternalSatuCommand = 4
        }
    
        /// <summary>
        /// The packets of one command in one stream, in order; a null first part gives the second.
        /// </summary>
        private static byte[] CombineArrays(byte[] first, byte[] second)
        {
            if (first == null)
            {
                return second;
            }

            byte[] combined = new byte[first.Length + second.Length];
            Buffer.BlockCopy(first, 0, combined, 0, first.Length);
            Buffer.BlockCopy(second, 0, combined, first.Length, second.Length);
            return combined;
        }
    
        private EDataType GetRoomrBoxModelFromEPA(string deviceType)
        {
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
                        EPPT2RoomRCommon.MyFormat("Product {0} not implemented", deviceType), LogLevel.ERROR);
                    break;
            }

            return model;
        }
    }
}

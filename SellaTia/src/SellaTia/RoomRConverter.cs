/*
 * Converts RmrProtocol_V10 device and routing objects into their ZalviVio counterparts, with one
 * CopyRoomRToEPA overload for each kind of object. Each overload fills the target's setting groups
 * field by field, copying some values from the source and writing fixed values for the rest. The
 * device overloads get the target ID from GetEpaId, which reads the source location path and
 * passes the result to E2RCommon.GetSystemNumbering. Where an assignID flag exists and is false,
 * the ID already on the target is kept. The crosspoint overload first resolves physical input and
 * output IDs through E2RCommon, using Kernel and VTable, and only then writes each text field
 * followed by its length field.
 */
namespace SellaTia
{
    using System;
    using System.Globalization;

    partial class RoomRConverter
    {
        /// <summary>
        /// Fills a basic microphone target. The ID is always derived with useParentId false, so it
        /// depends only on the first and last nodes of the location path. Source values fill the
        /// level, NC, AGC, gating and four filter groups. The AEC, ALC, ebuss and signal generator
        /// groups get fixed values that never read robj.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CBasicMicrophone robj, ref ZalviVio.CTIMP013Microphone eobj)
        {
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_FINE = robj.Gain;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MUTE = robj.Mute;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
            // Coarse gain is the only level value mapped through E2RCommon.GetCoarseGainFromRoomR;
            // the others go across unchanged.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_COARSE = this.E2RCommon.GetCoarseGainFromRoomR(robj.CoarseGain);
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013MicrophoneLEVEL.LEVEL_MIN_GAIN = robj.GainMin;
            // The digital source is set to empty text on every call, whatever the source holds.
            eobj.TIMP013MicrophoneLEVEL.LEVEL_DIG_SRC = string.Empty;

            // AEC
            eobj.TIMP013MicrophoneAEC.AEC_ENABLE = 0;
            eobj.TIMP013MicrophoneAEC.AEC_NLP = 0;
            eobj.TIMP013MicrophoneAEC.AEC_PTT = 0;
            // None of the AEC fields read robj. All four are constants written on every call, and
            // the threshold is a decimal cast from a double literal.
            eobj.TIMP013MicrophoneAEC.AEC_PTT_THR = (decimal)-50.0;

            // NC
            eobj.TIMP013MicrophoneNC.NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;
            // Depth and enable both come from robj.NoiseCancellation, so that object must be
            // non-null or a NullReferenceException stops the copy partway.
            eobj.TIMP013MicrophoneNC.NC_ENABLE = robj.NoiseCancellation.Enable;

            // AGC and ALC
            eobj.TIMP013MicrophoneAGC.AGC_GAIN = robj.AGC.Gain;
            // The source AGC Attack value is stored as AGC_RESPONSE_TIME; gain, target and
            // threshold map to the fields of matching name.
            eobj.TIMP013MicrophoneAGC.AGC_RESPONSE_TIME = robj.AGC.Attack;
            eobj.TIMP013MicrophoneAGC.AGC_TARGET_LEVEL = robj.AGC.Target;
            eobj.TIMP013MicrophoneAGC.AGC_THRESHOLD = robj.AGC.Threshold;
            // ALC mode is fixed at 0 and has no source value.
            eobj.TIMP013MicrophoneAGC_ALC.AGC_ALC_MODE = 0;

            // Gating
            eobj.TIMP013MicrophoneGATING.GATING_GROUP = 0;
            // GATING_GROUP, GATING_NONE and GATING_PA_ADAPT are constants (0, 1, 0). Mode,
            // chairman override, adaptive ambient, off attenuation, ratio, hold and decay all come
            // from robj.Gate.
            eobj.TIMP013MicrophoneGATING.GATING_NONE = 1;
            eobj.TIMP013MicrophoneGATING.GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013MicrophoneGATING.GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013MicrophoneGATING.GATING_PA_ADAPT = 0;
            eobj.TIMP013MicrophoneGATING.GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            eobj.TIMP013MicrophoneGATING.GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            // Only the gate ratio needs an explicit decimal cast; the other gating values are
            // assigned without one.
            eobj.TIMP013MicrophoneGATING.GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013MicrophoneGATING.GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013MicrophoneGATING.GATING_DECAY_RATE = robj.Gate.DecayRate;

            // EQ
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_BW = this.E2RCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // Filter is indexed 0 to 3 with no length check, so robj.Filter must hold at least
            // four entries, or an IndexOutOfRangeException stops the copy with earlier fields
            // already written. Bandwidth, frequency, gain and slope are turned into text by
            // E2RCommon.MyFormat with "{0}", while enable and type are copied as values.
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_FCY = this.E2RCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_GAIN = this.E2RCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SLOPE = this.E2RCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_1.FILTER_1_TYPE = robj.Filter[0].FilterType;

            // The second filter uses the same mapping, read from Filter[1].
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_BW = this.E2RCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_FCY = this.E2RCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_GAIN = this.E2RCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SLOPE = this.E2RCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_2.FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_BW = this.E2RCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_FCY = this.E2RCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_GAIN = this.E2RCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SLOPE = this.E2RCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_3.FILTER_3_TYPE = robj.Filter[2].FilterType;

            // The fourth filter reads Filter[3], the highest index this method uses.
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_BW = this.E2RCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_FCY = this.E2RCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_GAIN = this.E2RCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SLOPE = this.E2RCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013MicrophoneFILTER_4.FILTER_4_TYPE = robj.Filter[3].FilterType;

            // ebuss
            eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN = 0;

            // Signal Generator
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE = 0;
            // None of the signal generator fields read robj; all four are constants written on
            // every call.
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY = 1000;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN = (decimal)0.0;
            eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE = 1;
        }

        /// <summary>
        /// Derives a numeric ID from a location path. An empty path returns 0 without calling
        /// E2RCommon. Otherwise the first node's ObjectID is passed as the model ID to
        /// GetFwDidFromModelID, and the last node's ObjectID plus one is the base id. Both go to
        /// GetSystemNumbering. Example: ObjectIDs 7, 1, 4 with useParentId false give fwDid from 7
        /// and id 5.
        /// </summary>
        private uint GetEpaId(RmrProtocol_V10.CLocationID locId, bool useParentId)
        {
            // For an empty path lastIdIndex is -1, but it is only used inside the length check
            // below.
            var lastIdIndex = locId.IDNode.Length - 1;
            if (locId.IDNode.Length > 0)
            {
                var fwDid = this.E2RCommon.GetFwDidFromModelID(locId.IDNode[0].ObjectID, this.Kernel);
                // Adding one means ObjectID 0 gives id 1.
                uint id = locId.IDNode[lastIdIndex].ObjectID + 1;
                if (useParentId)
                {
                    // With useParentId true the second-to-last node is read, so the path needs at
                    // least two nodes; with one node the index is -1 and the access throws.
                    // parentId is that node's ObjectID plus one.
                    var parentId = locId.IDNode[lastIdIndex - 1].ObjectID + 1;
                    // Only the listed types change id; any other type keeps the value taken from
                    // the last node.
                    switch (locId.IDNode[lastIdIndex].Type)
                    {
                        case (UInt32)RmrProtocol_V10.Constants.EDataType.DataTypeDevEL_SM_BASIC_MIC:
                            // For a basic mic the result ignores the last node: parent ObjectID 1
                            // gives parentId 2 and id 3, whatever the last node holds.
                            id = parentId + 1;
                            break;

                        case (UInt32)RmrProtocol_V10.Constants.EDataType.DataTypeDevEL_SM_SLOT_P1_MIC:
                        case (UInt32)RmrProtocol_V10.Constants.EDataType.DataTypeDevEL_SM_RECEIV_3_P1_MIC:
                        case (UInt32)RmrProtocol_V10.Constants.EDataType.DataTypeDevEL_SM_RECEIV_4_P1_MIC:
                            // For the slot mic types, id is shifted by the parent value: parentId
                            // 1 leaves it, 2 adds 2 and 3 adds 4; any other parentId leaves it
                            // unchanged. Example: last ObjectID 1 (id 2) under parentId 2 gives id
                            // 4.
                            if (parentId == 1)
                            {
                                // Slot 1
                            }
                            else if (parentId == 2)
                            {
                                // Slot 2
                                id += 2;
                            }
                            else if (parentId == 3)
                            {
                                id += 4;
                            }
                            break;
                    }
                }
                // The chosen id and fwDid go to GetSystemNumbering, and the result is narrowed
                // with an explicit uint cast.
                return (uint)this.E2RCommon.GetSystemNumbering(fwDid, id);
            }
            return 0;
        }

        /// <summary>
        /// Fills a beamforming microphone target. When assignID is set, the ID is derived with
        /// useParentId true so the slot rules in GetEpaId apply; otherwise the caller's ID is kept.
        /// serialNumber ends up in both the EXP and UNIT groups.
        /// </summary>
        private void CopyRoomRToEPA(RmrProtocol_V10.CBeamFormingMicrophone robj, ref ZalviVio.CTIMP013Beamforming_Mic eobj, bool assignID, string serialNumber)
        {
            if (assignID)
            {
                eobj.ID = GetEpaId(robj.LocationID, true);
            }
            eobj.RmrLabel = robj.ChannelName;

            // LEVEL
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN = robj.Gain;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE = robj.Mute;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
            // Locate is fixed at 0 here, and the locate group below also gets constants.
            eobj.TIMP013Beamforming_MicLEVEL.LEVEL_LOCATE = 0;
            // The channel name is written both to RmrLabel and to the level label.
            eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = robj.ChannelName;

            // NC
            eobj.TIMP013Beamforming_MicNC.TIMP013Beamforming_MicNC_NC_ENABLE = robj.NoiseCancellation.Enable;
            // Noise cancellation depth and enable are read from robj.NoiseCancellation, which must
            // be non-null.
            eobj.TIMP013Beamforming_MicNC.TIMP013Beamforming_MicNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;

            // ALC
            eobj.TIMP013Beamforming_MicALC.TIMP013Beamforming_MicALC_ALC_ENABLE = robj.AutomaticLevelControlEnable;

            // NLP
            eobj.TIMP013Beamforming_MicNLP.NLP_SETTING = robj.NonLinearProcessing;

            // AEC
            eobj.TIMP013Beamforming_MicAEC.TIMP013Beamforming_MicAEC_AEC_ENABLE = robj.HDEchoCancelEnable;

            // REF
            eobj.TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN = 18;

            // BF
            eobj.TIMP013Beamforming_MicBF.BF_BF_LED = robj.LedBlinkMode;
            // BFMode is written to both BF_DIR and BF_BF_MODE, while BF_DIR_ENABLE is fixed at 0.
            eobj.TIMP013Beamforming_MicBF.BF_DIR = robj.BFMode;
            eobj.TIMP013Beamforming_MicBF.BF_DIR_ENABLE = 0;
            eobj.TIMP013Beamforming_MicBF.BF_BF_MODE = robj.BFMode;
            // BFZone is indexed 0 to 5 with no check, so the source must carry at least six zones.
            // Each zone contributes only its Enable flag.
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_1 = robj.BFZone[0].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_2 = robj.BFZone[1].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_3 = robj.BFZone[2].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_4 = robj.BFZone[3].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_5 = robj.BFZone[4].Enable;
            eobj.TIMP013Beamforming_MicBF.BF_ZONE_6 = robj.BFZone[5].Enable;
            // Mute on and off commands are copied as they are.
            eobj.TIMP013Beamforming_MicBF.BF_MUTE_ON = robj.MuteOnCommand;
            eobj.TIMP013Beamforming_MicBF.BF_MUTE_OFF = robj.MuteOffCommand;
            // The serial and PCB fields of the BF group are left empty; the serial number goes to
            // the EXP and UNIT groups instead.
            eobj.TIMP013Beamforming_MicBF.BF_SER_NUMBER = string.Empty;
            eobj.TIMP013Beamforming_MicBF.BF_PCB_NUMBER = string.Empty;

            //Filters
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_BW = this.E2RCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
            // The filter mapping matches the basic microphone's: robj.Filter needs at least four
            // entries, and numeric values become text through MyFormat.
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY = this.E2RCommon.MyFormat("{0}", robj.Filter[0].Frequency);
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN = this.E2RCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE = this.E2RCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
            eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;

            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_BW = this.E2RCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY = this.E2RCommon.MyFormat("{0}", robj.Filter[1].Frequency);
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN = this.E2RCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE = this.E2RCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
            eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;

            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_BW = this.E2RCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY = this.E2RCommon.MyFormat("{0}", robj.Filter[2].Frequency);
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN = this.E2RCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE = this.E2RCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
            eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;

            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_BW = this.E2RCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY = this.E2RCommon.MyFormat("{0}", robj.Filter[3].Frequency);
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN = this.E2RCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE = this.E2RCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
            eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

            // Gating
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GROUP = 0;
            // The gating constants match the basic microphone's, with GATING_NONE at 1 and group
            // and PA adapt at 0.
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_NONE = 1;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_MODE = robj.Gate.GateMode;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_PA_ADAPT = 0;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
            // Unlike the basic microphone, the beamforming copy also carries the ambient level.
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
            eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

            // ebuss
            eobj.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = 0;

            //Unit
            eobj.TIMP013Beamforming_MicUNIT.UNIT_MODEL = string.Empty;
            // UNIT_SN is set empty here and then overwritten with serialNumber at the end of the
            // method, so serialNumber is what remains. Model and PCB number stay empty.
            eobj.TIMP013Beamforming_MicUNIT.UNIT_SN = string.Empty;
            eobj.TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER = string.Empty;

            //Version
            eobj.TIMP013Beamforming_MicVERSION.VERSION_MDO = string.Empty;
            // All three version fields are empty on every call.
            eobj.TIMP013Beamforming_MicVERSION.VERSION_APP = string.Empty;
            eobj.TIMP013Beamforming_MicVERSION.VERSION_FPGA = string.Empty;

            // Locate
            eobj.TIMP013Beamforming_MicLOCATE.LOCATE_MODE = 0;
            // Locate mode and timeout are constants (0 and 30), not taken from robj.
            eobj.TIMP013Beamforming_MicLOCATE.LOCATE_TIMEOUT = 30;

            // Exp
            eobj.TIMP013Beamforming_MicEXP.EXP_SN = serialNumber;

            // Unit
            eobj.TIMP013Beamforming_MicUNIT.UNIT_SN = serialNumber;
        }

        /// <summary>
        /// Convert from ROOMR GPIO Exp
        /// </summary>
        /// <param name="robj">ROOMR GPIO Exp</param>
        /// <param name="eobj">EPA GPIO Exp</param>
        /// <param name="assignID">When set, id is assigned.  Otherwise it is assumed to already have been assigned by caller</param>
        private void CopyRoomRToEPA(RmrProtocol_V10.CCP2GPIOExpanderDeviceProps robj, ref ZalviVio.CTIMP013GPIO_Exp eobj, bool assignID)
        {
            // When assignID is false, only the two label fields change.
            if (assignID)
            {
                eobj.ID = GetEpaId(robj.LocationID, false);
            }
            // Name feeds both RmrLabel and the level label.
            eobj.RmrLabel = robj.Name;
            // GPIO Exp
            eobj.TIMP013GPIO_ExpLEVEL.TIMP013GPIO_ExpLEVEL_LEVEL_LABEL = robj.Name;
        }

        /// <summary>
        /// Convert from ROOMR CP2 USB Exp
        /// </summary>
        /// <param name="robj">ROOMR CP2 USB Exp</param>
        /// <param name="eobj">EPA CP2 USB Exp</param>
        /// <param name="assignID">When set, id is assigned.  Otherwise it is assumed to already have been assigned by caller</param>
        /// <param name="serialNumber">Serial number of CP2 USB Exp</param>
        private void CopyRoomRToEPA(RmrProtocol_V10.CCP2USBExpanderDeviceProps robj, ref ZalviVio.CTIMP013USB_Exp eobj, bool assignID, string serialNumber)
        {
            // The ID, when assigned, uses useParentId false, so it depends on the first and last
            // path nodes only.
            if (assignID)
            {
                eobj.ID = GetEpaId(robj.LocationID, false);
            }
            eobj.RmrLabel = robj.Name;
            // CP2 USB Exp
            eobj.TIMP013USB_ExpLEVEL.TIMP013USB_ExpLEVEL_LEVEL_LABEL = robj.Name;
            // serialNumber is stored as given, with no check or formatting.
            eobj.TIMP013USB_ExpUNIT.TIMP013USB_ExpUNIT_UNIT_SN = serialNumber;
        }

        /// <summary>
        /// Convert from ROOMR crosspoint to EPA crosspoint
        /// </summary>
        /// <param name="robj">ROOMR crosspoint</param>
        /// <param name="eobj">EPA crosspoint</param>
        /// <param name="room">ROOMR physical room</param>
        private void CopyRoomRToEPA(RmrProtocol_V10.CCrosspoint robj, ref ZalviVio.CMTX eobj, RmrProtocol_V10.CPhysicalRoom room)
        {
            // Works on a new crosspoint built from robj. The two lookups below take it by ref, and
            // every value written afterwards is read from it rather than from robj.
            var tempRobj = new RmrProtocol_V10.CCrosspoint(robj);
            var inputGroup = string.Empty;
            var outputGroup = string.Empty;
            // Input and output must be resolved before the routable types and channel IDs are
            // read. The group strings start empty and hold whatever the lookups leave in them.
            this.E2RCommon.GetPhysicalIdsInput(room, ref tempRobj, this.Kernel, this.VTable, ref inputGroup);
            this.E2RCommon.GetPhysicalIdsOutput(room, ref tempRobj, this.Kernel, this.VTable, ref outputGroup);
            eobj.MTX_EPTI = tempRobj.InputRoutableType;
            eobj.MTX_EPNI = tempRobj.InputChannelID;
            eobj.MTX_IG = inputGroup;
            // Each length field is AdjustStringLength applied to the length of the string just
            // written, so a text field must be set before its length. A three-character input
            // group passes 3.
            eobj.MTX_IGL = this.E2RCommon.AdjustStringLength((decimal)eobj.MTX_IG.Length);
            eobj.MTX_EPTO = tempRobj.OutputRoutableType;
            eobj.MTX_EPNO = tempRobj.OutputChannelID;
            eobj.MTX_OG = outputGroup;
            eobj.MTX_OGL = this.E2RCommon.AdjustStringLength((decimal)eobj.MTX_OG.Length);
            // The enable flag inverts mute: Mute 0 gives "1" and any other value gives "0". Both
            // are one character, so MTX_CPEL always receives length 1.
            eobj.MTX_CPE = tempRobj.Mute == 0 ? "1" : "0";
            eobj.MTX_CPEL = this.E2RCommon.AdjustStringLength((decimal)eobj.MTX_CPE.Length);
            // The en-US culture fixes number text whatever the machine's culture, so the length
            // fields count the same characters everywhere.
            eobj.MTX_CPAT = this.E2RCommon.ConvertCrosspointTypeToEPACrosspointType(tempRobj.CrosspointType).ToString(new CultureInfo("en-US"));
            eobj.MTX_CPATL = this.E2RCommon.AdjustStringLength((decimal)eobj.MTX_CPAT.Length);
            // An attenuation of -6.5 becomes "-6.5" rather than "-6,5", and length 4 is passed on.
            eobj.MTX_CPAV = tempRobj.Attenuation.ToString(new CultureInfo("en-US"));
            eobj.MTX_CPAVL = this.E2RCommon.AdjustStringLength((decimal)eobj.MTX_CPAV.Length);
            eobj.MTX_MSG = string.Empty;
            // The message is empty, so its length field is built from 0.
            eobj.MTX_MSGL = this.E2RCommon.AdjustStringLength((decimal)eobj.MTX_MSG.Length);
        }

        /// <summary>
        /// Convert from ROOMR Dante Rx
        /// </summary>
        /// <param name="robj">ROOMR Dante Rx</param>
        /// <param name="eobj">EPA Dante Rx</param>
        private void CopyRoomRToEPA(RmrProtocol_V10.CDanteInput robj, ref ZalviVio.CTIMP013Dante_Rx eobj)
        {
            // The ID is always assigned here. Mute is fixed at 0 whatever the source holds, and
            // the channel name fills both labels.
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            // Dante Rx
            eobj.TIMP013Dante_RxLEVEL.TIMP013Dante_RxLEVEL_LEVEL_MUTE = 0;
            eobj.TIMP013Dante_RxLEVEL.TIMP013Dante_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// Convert from ROOMR Dante Tx
        /// </summary>
        /// <param name="robj">ROOMR Dante Tx</param>
        /// <param name="eobj">EPA Dante Tx</param>
        private void CopyRoomRToEPA(RmrProtocol_V10.CDanteOutput robj, ref ZalviVio.CTIMP013Dante_Tx eobj)
        {
            // This mirrors the Rx copy: the ID is always assigned, mute is fixed at 0 and the
            // channel name fills both labels.
            eobj.ID = GetEpaId(robj.LocationID, false);
            eobj.RmrLabel = robj.ChannelName;
            // Dante Tx
            eobj.TIMP013Dante_TxLEVEL.TIMP013Dante_TxLEVEL_LEVEL_MUTE = 0;
            eobj.TIMP013Dante_TxLEVEL.TIMP013Dante_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
        }

        /// <summary>
        /// Convert from ROOMR Dialog20 Device
        /// </summary>
        /// <param name="robj">ROOMR Dialog20 device</param>
        /// <param name="eobj">EPA Dialog20 device</param>
        /// <param name="assignID">When set, id is assigned.  Otherwise it is assumed to already have been assigned by caller</param>
        /// <param name="serialNumber">Serial number of Dialog20 device</param>
        private void CopyRoomRToEPA(RmrProtocol_V10.CDialog20DeviceProps robj, ref ZalviVio.CTIMP013D20Microphone_Exp eobj, bool assignID, string serialNumber)
        {
            // When assignID is false, the target ID is kept and only the settings below change.
            if (assignID)
            {
                eobj.ID = GetEpaId(robj.LocationID, false);
            }
            eobj.RmrLabel = robj.Name;
            // Dialog20
            eobj.TIMP013D20Microphone_ExpLEVEL.LEVEL_LED = robj.LEDMode;
            eobj.TIMP013D20Microphone_ExpLEVEL.TIMP013D20Microphone_ExpLEVEL_LEVEL_LABEL = robj.Name;
            eobj.TIMP013D20Microphone_ExpLOCATE.TIMP013D20Microphone_ExpLOCATE_LOCATE_MODE = 0;
            // Locate mode and timeout are constants (0 and 30), as in the beamforming copy.
            eobj.TIMP013D20Microphone_ExpLOCATE.TIMP013D20Microphone_ExpLOCATE_LOCATE_TIMEOUT = 30;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_NAME = robj.ReceiverName;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_DISPLAY_MODE = robj.OLEDDisplayMode;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_OLED_TIMER = robj.OLEDTimeout;
            // Redundancy mode, like the four GPIO pin states below, goes through MyConvert.ToByte;
            // the other receiver and slot values are copied directly.
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_REDUNDANT = MyConvert.ToByte(robj.RedundancyMode);
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_MUTE = robj.MixedOutputMute;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_MIXED_OUTPUT_LEVEL = robj.MixedOutputLevel;
            eobj.TIMP013D20Microphone_ExpRECEIVER.RECEIVER_CHANNEL_MODE = robj.RFBandMode;
            // Slot 1 and slot 2 are filled by the same six-field pattern from their own source
            // properties.
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_NAME = robj.Slot1Name;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_RF_CHAN_NUM = robj.Slot1ChannelNumber;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_TOUR_MODE = robj.Slot1TourMode;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_KEY = robj.Slot1TourModeKey;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_OUTPUT_MUTE = robj.Slot1TransmitterOutputMute;
            eobj.TIMP013D20Microphone_ExpSLOT1.SLOT1_OUTPUT_LEVEL = robj.Slot1TransmitterOutputLevel;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_NAME = robj.Slot2Name;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_RF_CHAN_NUM = robj.Slot2ChannelNumber;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_TOUR_MODE = robj.Slot2TourMode;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_KEY = robj.Slot2TourModeKey;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_OUTPUT_MUTE = robj.Slot2TransmitterOutputMute;
            eobj.TIMP013D20Microphone_ExpSLOT2.SLOT2_OUTPUT_LEVEL = robj.Slot2TransmitterOutputLevel;
            eobj.TIMP013D20Microphone_ExpGPIO_IN1.GPIO_IN1_MODE = MyConvert.ToByte(robj.GPIOInputPin1State);
            eobj.TIMP013D20Microphone_ExpGPIO_IN2.GPIO_IN2_MODE = MyConvert.ToByte(robj.GPIOInputPin2State);
            eobj.TIMP013D20Microphone_ExpGPIO_OUT1.GPIO_OUT1_MODE = MyConvert.ToByte(robj.GPIOOutputPin1State);
            eobj.TIMP013D20Microphone_ExpGPIO_OUT2.GPIO_OUT2_MODE = MyConvert.ToByte(robj.GPIOOutputPin2State);
            // serialNumber fills only the unit serial field of this device.
            eobj.TIMP013D20Microphone_ExpUNIT.TIMP013D20Microphone_ExpUNIT_UNIT_SN = serialNumber;
        }
    }
}

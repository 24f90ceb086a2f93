/*
 * Copies settings from RoomR-side objects into EPA-side objects through overloads of
 * CopyRoomRToEPA: basic microphone, beamforming microphone, Bluetooth receive, Bluetooth transmit
 * and Bluetooth device properties. Each overload writes field by field into the sub-group objects
 * of the ref parameter. Only the beamforming overload branches, and only on whether to assign the
 * ID. Values come from the source object, are turned into strings with EPPT2RoomRCommon.MyFormat,
 * are converted by EPPT2RoomRCommon or MyConvert helpers, are passed in by the caller (serial
 * number, locate timeout), or are constants. Every sub-group object on eobj must already exist,
 * since the code assigns into it without creating it and a null group would throw
 * NullReferenceException.
 */
namespace RenroNor
{
	using DaldaVan;
	using RmrProtocol_V10;
	
    public partial class RoomRConverter
	{
		/// <summary>
		/// Fills a basic microphone's EPA object from the RoomR channel. The level, noise
		/// cancellation, AGC, gating and four filter groups come from robj. The AEC, AGC_ALC, EBUSS
		/// and signal generator groups get fixed values whatever robj holds. The filter indexing
		/// reads robj.Filter[0] through [3], so a source with fewer than four filter entries makes
		/// the call throw partway through, after earlier groups have already been written.
		/// </summary>
		private void CopyRoomRToEPA(CBasicMicrophone robj, ref CTIMP013Microphone eobj)
		{
			// write information
			eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, false, Kernel);

			// The channel name lands in two places, RmrLabel here and LEVEL_LABEL in the level
			// group, so both follow any rename of the RoomR channel.
			eobj.RmrLabel = robj.ChannelName;

			// level groups
			eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_FINE = robj.Gain;
			eobj.TIMP013MicrophoneLEVEL.LEVEL_MUTE = robj.Mute;
			eobj.TIMP013MicrophoneLEVEL.LEVEL_PHAN_PWR = robj.PhantomPowerEnable;
			// Coarse gain is the only level value that goes through a conversion helper; the fine
			// gain, mute, phantom power and gain limits are copied unchanged.
			eobj.TIMP013MicrophoneLEVEL.LEVEL_GAIN_COARSE = EPPT2RoomRCommon.GetCoarseGainFromRoomR(robj.CoarseGain, false);			
			eobj.TIMP013MicrophoneLEVEL.LEVEL_MAX_GAIN = robj.GainMax;
			eobj.TIMP013MicrophoneLEVEL.LEVEL_MIN_GAIN = robj.GainMin;
			// The digital source is overwritten with an empty string on every copy, so whatever
			// eobj held before is discarded rather than kept.
			eobj.TIMP013MicrophoneLEVEL.LEVEL_DIG_SRC = string.Empty;  
			eobj.TIMP013MicrophoneLEVEL.LEVEL_LABEL = robj.ChannelName;
            

			// aec groups
			eobj.TIMP013MicrophoneAEC.AEC_ENABLE = 0;
			// None of the AEC fields read robj; enable, NLP and PTT are fixed at 0 and the PTT
			// threshold at -50.0m, so every converted basic microphone gets the same AEC group.
			eobj.TIMP013MicrophoneAEC.AEC_NLP = 0;
			eobj.TIMP013MicrophoneAEC.AEC_PTT = 0;
			eobj.TIMP013MicrophoneAEC.AEC_PTT_THR = -50.0m;

			// nc group
			eobj.TIMP013MicrophoneNC.NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;
			eobj.TIMP013MicrophoneNC.NC_ENABLE = robj.NoiseCancellation.Enable;

			// agc group
			eobj.TIMP013MicrophoneAGC.AGC_GAIN = robj.AGC.Gain;
			eobj.TIMP013MicrophoneAGC.AGC_RESPONSE_TIME = robj.AGC.Attack;
			eobj.TIMP013MicrophoneAGC.AGC_TARGET_LEVEL = robj.AGC.Target;
			eobj.TIMP013MicrophoneAGC.AGC_THRESHOLD = robj.AGC.Threshold;

			// agc_alc group
			eobj.TIMP013MicrophoneAGC_ALC.AGC_ALC_MODE = 0;

			// gating group
			eobj.TIMP013MicrophoneGATING.GATING_GROUP = 0;
			// The gating group and "none" flags are constants, while mode, chairman override,
			// adaptive ambient, attenuation, ratio, hold and decay come from robj.Gate; PA adapt
			// is also fixed at 0.
			eobj.TIMP013MicrophoneGATING.GATING_NONE = 1;
			eobj.TIMP013MicrophoneGATING.GATING_MODE = robj.Gate.GateMode;
			eobj.TIMP013MicrophoneGATING.GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
			eobj.TIMP013MicrophoneGATING.GATING_PA_ADAPT = 0;
			eobj.TIMP013MicrophoneGATING.GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
			eobj.TIMP013MicrophoneGATING.GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
			// GateRatio is the only gating value written with an explicit cast to decimal; the
			// others are assigned as they come.
			eobj.TIMP013MicrophoneGATING.GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
			eobj.TIMP013MicrophoneGATING.GATING_HOLD_TIME = robj.Gate.GateHold;
			eobj.TIMP013MicrophoneGATING.GATING_DECAY_RATE = robj.Gate.DecayRate;

			// filter 1
			eobj.TIMP013MicrophoneFILTER_1.FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
			eobj.TIMP013MicrophoneFILTER_1.FILTER_1_ENABLE = robj.Filter[0].Enable;
			eobj.TIMP013MicrophoneFILTER_1.FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
			eobj.TIMP013MicrophoneFILTER_1.FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
			eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
			eobj.TIMP013MicrophoneFILTER_1.FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
			eobj.TIMP013MicrophoneFILTER_1.FILTER_1_TYPE = robj.Filter[0].FilterType;
			// filter 2
			eobj.TIMP013MicrophoneFILTER_2.FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
			eobj.TIMP013MicrophoneFILTER_2.FILTER_2_ENABLE = robj.Filter[1].Enable;
			eobj.TIMP013MicrophoneFILTER_2.FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
			eobj.TIMP013MicrophoneFILTER_2.FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
			eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
			eobj.TIMP013MicrophoneFILTER_2.FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
			eobj.TIMP013MicrophoneFILTER_2.FILTER_2_TYPE = robj.Filter[1].FilterType;
			// filter 3
			eobj.TIMP013MicrophoneFILTER_3.FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
			eobj.TIMP013MicrophoneFILTER_3.FILTER_3_ENABLE = robj.Filter[2].Enable;
			eobj.TIMP013MicrophoneFILTER_3.FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
			eobj.TIMP013MicrophoneFILTER_3.FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
			eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
			eobj.TIMP013MicrophoneFILTER_3.FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
			eobj.TIMP013MicrophoneFILTER_3.FILTER_3_TYPE = robj.Filter[2].FilterType;
			// filter 4
			eobj.TIMP013MicrophoneFILTER_4.FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
			eobj.TIMP013MicrophoneFILTER_4.FILTER_4_ENABLE = robj.Filter[3].Enable;
			eobj.TIMP013MicrophoneFILTER_4.FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
			eobj.TIMP013MicrophoneFILTER_4.FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
			eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
			eobj.TIMP013MicrophoneFILTER_4.FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
			eobj.TIMP013MicrophoneFILTER_4.FILTER_4_TYPE = robj.Filter[3].FilterType;

			// ebuss
			eobj.TIMP013MicrophoneEBUSS.EBUSS_CHAN = 0;

			// signal generator
			eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_ENABLE = 0;
			// The signal generator values are constants that do not depend on robj; changing them
			// here changes every converted basic microphone.
			eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_FCY = 1000;
			eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_GAIN = 0.0m;
			eobj.TIMP013MicrophoneSIG_GEN.SIG_GEN_TYPE = 1;
		}

		/// <summary>
		/// Fills a beamforming microphone's EPA object. When assignID is false, eobj.ID is left as
		/// it was and only the other fields are written. The serial number and locate timeout come
		/// from the caller, not from robj. Unlike the basic overload there is no coarse gain,
		/// phantom power, AGC or signal generator group; this overload adds ALC, NLP, beamforming,
		/// unit, version and locate groups.
		/// </summary>
		private void CopyRoomRToEPA(CBeamFormingMicrophone robj, ref CTIMP013Beamforming_Mic eobj, bool assignID,
			string serialNumber, byte locateTimeout)
		{
			// write information
			if (assignID)
			{
				eobj.ID = EPPT2RoomRCommon.GetEpaId(robj.LocationID, true, Kernel);
			}

			eobj.RmrLabel = robj.ChannelName;
			// The single Gain value maps to LEVEL_GAIN; the beamforming level group has no
			// fine/coarse split.
			eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_GAIN = robj.Gain;
			eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MUTE = robj.Mute;
			eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
			eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
			eobj.TIMP013Beamforming_MicLEVEL.TIMP013Beamforming_MicLEVEL_LEVEL_LABEL = robj.ChannelName;

			// nc group
			eobj.TIMP013Beamforming_MicNC.TIMP013Beamforming_MicNC_NC_ENABLE = robj.NoiseCancellation.Enable;
			eobj.TIMP013Beamforming_MicNC.TIMP013Beamforming_MicNC_NC_DEPTH = robj.NoiseCancellation.NoiseCancellationDepth;

			// alc group
			eobj.TIMP013Beamforming_MicALC.TIMP013Beamforming_MicALC_ALC_ENABLE = robj.AutomaticLevelControlEnable;

			// nlp group
			eobj.TIMP013Beamforming_MicNLP.NLP_SETTING = robj.NonLinearProcessing;

			// aec group
			eobj.TIMP013Beamforming_MicAEC.TIMP013Beamforming_MicAEC_AEC_ENABLE = robj.HDEchoCancelEnable;

			// refgain group
			eobj.TIMP013Beamforming_MicREFGAIN.REFGAIN_GAIN = 0;

			// bf group
			eobj.TIMP013Beamforming_MicBF.BF_BF_LED = robj.LedBlinkMode;
			// BFMode is written to both BF_DIR and BF_BF_MODE, while BF_DIR_ENABLE is fixed at 0,
			// so the two targets always hold the same value after a copy.
			eobj.TIMP013Beamforming_MicBF.BF_DIR = robj.BFMode;
			eobj.TIMP013Beamforming_MicBF.BF_DIR_ENABLE = 0;
			eobj.TIMP013Beamforming_MicBF.BF_BF_MODE = robj.BFMode;
			// Zones 1 to 6 take their enable flags from robj.BFZone[0] through [5], so BFZone
			// needs at least six entries or the copy throws here.
			eobj.TIMP013Beamforming_MicBF.BF_ZONE_1 = robj.BFZone[0].Enable;
			eobj.TIMP013Beamforming_MicBF.BF_ZONE_2 = robj.BFZone[1].Enable;
			eobj.TIMP013Beamforming_MicBF.BF_ZONE_3 = robj.BFZone[2].Enable;
			eobj.TIMP013Beamforming_MicBF.BF_ZONE_4 = robj.BFZone[3].Enable;
			eobj.TIMP013Beamforming_MicBF.BF_ZONE_5 = robj.BFZone[4].Enable;
			eobj.TIMP013Beamforming_MicBF.BF_ZONE_6 = robj.BFZone[5].Enable;
			eobj.TIMP013Beamforming_MicBF.BF_MUTE_ON = robj.MuteOnCommand;
			eobj.TIMP013Beamforming_MicBF.BF_MUTE_OFF = robj.MuteOffCommand;
			// The serial and PCB numbers in the beamforming group are cleared to empty strings
			// instead of receiving serialNumber, which only reaches the expansion and unit groups.
			eobj.TIMP013Beamforming_MicBF.BF_SER_NUMBER = string.Empty;
			eobj.TIMP013Beamforming_MicBF.BF_PCB_NUMBER = string.Empty;

			// filter 1
			eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Bandwidth);
			eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_ENABLE = robj.Filter[0].Enable;
			eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].Frequency);
			eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterGain);
			eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSubType);
			eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[0].FilterSlope);
			eobj.TIMP013Beamforming_MicFILTER_1.TIMP013Beamforming_MicFILTER_1_FILTER_1_TYPE = robj.Filter[0].FilterType;
			// filter 2
			eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Bandwidth);
			eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_ENABLE = robj.Filter[1].Enable;
			eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].Frequency);
			eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterGain);
			eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSubType);
			eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[1].FilterSlope);
			eobj.TIMP013Beamforming_MicFILTER_2.TIMP013Beamforming_MicFILTER_2_FILTER_2_TYPE = robj.Filter[1].FilterType;
			// filter 3
			eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Bandwidth);
			eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_ENABLE = robj.Filter[2].Enable;
			eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].Frequency);
			eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterGain);
			eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSubType);
			eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[2].FilterSlope);
			eobj.TIMP013Beamforming_MicFILTER_3.TIMP013Beamforming_MicFILTER_3_FILTER_3_TYPE = robj.Filter[2].FilterType;
			// filter 4
			eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_BW = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Bandwidth);
			eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_ENABLE = robj.Filter[3].Enable;
			eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_FCY = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].Frequency);
			eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_GAIN = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterGain);
			eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_SFT = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSubType);
			eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_SLOPE = EPPT2RoomRCommon.MyFormat("{0}", robj.Filter[3].FilterSlope);
			eobj.TIMP013Beamforming_MicFILTER_4.TIMP013Beamforming_MicFILTER_4_FILTER_4_TYPE = robj.Filter[3].FilterType;

			// gating
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GROUP = 0;
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_NONE = 1;
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_MODE = robj.Gate.GateMode;
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_CHAIRMAN = robj.Gate.ChairmanOverrideEnable;
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_PA_ADAPT = 0;
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_ADAPT_AMB = robj.Gate.AdaptiveAmbientEnable;
			// The ambient level is copied only by this overload; the basic microphone gating group
			// receives no ambient level.
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_AMB_LEVEL = robj.Gate.AmbientLevel;
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_OFF_ATTEN = robj.Gate.OffAttenuation;
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_GATE_RATIO = (decimal)robj.Gate.GateRatio;
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_HOLD_TIME = robj.Gate.GateHold;
			eobj.TIMP013Beamforming_MicGATING.TIMP013Beamforming_MicGATING_GATING_DECAY_RATE = robj.Gate.DecayRate;

			// ebuss
			eobj.TIMP013Beamforming_MicEBUSS.TIMP013Beamforming_MicEBUSS_EBUSS_CHAN = 0;

			// unit
			eobj.TIMP013Beamforming_MicUNIT.UNIT_MODEL = string.Empty;
			// UNIT_SN is emptied here but replaced by serialNumber at the end of the method, so
			// its final value is always serialNumber.
			eobj.TIMP013Beamforming_MicUNIT.UNIT_SN = string.Empty;
			eobj.TIMP013Beamforming_MicUNIT.UNIT_PCB_NUMBER = string.Empty;

			// version
			eobj.TIMP013Beamforming_MicVERSION.VERSION_MDO = string.Empty;
			// All version strings are cleared on every copy; nothing from robj is read for this
			// group.
			eobj.TIMP013Beamforming_MicVERSION.VERSION_APP = string.Empty;
			eobj.TIMP013Beamforming_MicVERSION.VERSION_FPGA = string.Empty;

			// locate
			eobj.TIMP013Beamforming_MicLOCATE.LOCATE_MODE = 0;
			// The locate mode and enable are fixed at 0, and only the timeout varies, taken from
			// the caller's locateTimeout byte.
			eobj.TIMP013Beamforming_MicLOCATE.LOCATE_TIMEOUT = locateTimeout;
			eobj.TIMP013Beamforming_MicLOCATE.LOCATE_ENABLE = 0;

			// expansion
			eobj.TIMP013Beamforming_MicEXP.EXP_SN = serialNumber;
			// This write must stay after the unit group assignments; moved above them, it would be
			// overwritten and UNIT_SN would end up empty instead of matching EXP_SN.
			eobj.TIMP013Beamforming_MicUNIT.UNIT_SN = serialNumber;
		}
		
		/// <summary>
		/// Fills a Bluetooth receive channel's EPA object from the channel name, level settings and
		/// the caller's serial number; no ID is assigned here, so eobj keeps whatever ID it already
		/// has.
		/// </summary>
		private void CopyRoomRToEPA(CBluetoothReceive robj,
			ref CHUD001Bluetooth_Exp_Rx eobj, string serialNumber)
		{
			// As with the microphones, the channel name goes to both RmrLabel and the level
			// group's LEVEL_LABEL.
			eobj.RmrLabel = robj.ChannelName;
			eobj.HUD001Bluetooth_Exp_RxEXP.HUD001Bluetooth_Exp_RxEXP_EXP_SN = serialNumber;
			eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_GAIN = robj.Gain;
			eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_LABEL = robj.ChannelName;
			eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
			eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
			eobj.HUD001Bluetooth_Exp_RxLEVEL.HUD001Bluetooth_Exp_RxLEVEL_LEVEL_MUTE = robj.Mute;
		}
				
		/// <summary>
		/// Mirrors the receive overload field for field on the Tx types, writing serialNumber to
		/// the expansion serial and the channel name and level settings from robj.
		/// </summary>
		private void CopyRoomRToEPA(CBluetoothTransmit robj,
			ref CHUD001Bluetooth_Exp_Tx eobj, string serialNumber)
		{
			// RmrLabel and LEVEL_LABEL both take ChannelName, so the two labels stay equal after a
			// copy.
			eobj.RmrLabel = robj.ChannelName;
			eobj.HUD001Bluetooth_Exp_TxEXP.HUD001Bluetooth_Exp_TxEXP_EXP_SN = serialNumber;
			eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_GAIN = robj.Gain;
			eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_LABEL = robj.ChannelName;
			eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MAX_GAIN = robj.GainMax;
			eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MIN_GAIN = robj.GainMin;
			eobj.HUD001Bluetooth_Exp_TxLEVEL.HUD001Bluetooth_Exp_TxLEVEL_LEVEL_MUTE = robj.Mute;
		}
				
		/// <summary>
		/// Fills the Bluetooth expansion device's EPA object from its device properties. The serial
		/// number goes to both EXP_SN and UNIT_SN, and Name goes to both RmrLabel and LEVEL_LABEL.
		/// No ID is assigned.
		/// </summary>
		private void CopyRoomRToEPA(CBluetoothDeviceProps robj, 
			ref CHUD001Bluetooth_Exp eobj, string serialNumber)
		{
			eobj.RmrLabel = robj.Name;
			eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_BT_MAC_ADDRESS = robj.MacAddress;
			eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_BT_PAIR_NAME = robj.PairName;
			eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_DEVICE_PAIRED_NAME = robj.PairedDeviceName;
			// Disable, NoAudioEnable and OutOfRangeEnable pass through MyConvert.ToByte before
			// assignment, while the two timeouts below are assigned as they come.
			eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_DISABLE = MyConvert.ToByte (robj.Disable);
			eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_ENABLE = MyConvert.ToByte(robj.NoAudioEnable);
			eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_NO_AUDIO_TIMEOUT = robj.NoAudioTimeout;
			eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_ENABLE = MyConvert.ToByte(robj.OutOfRangeEnable);
			eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_OUT_OF_RANGE_TIMEOUT = robj.OutOfRangeTimeout;
			eobj.HUD001Bluetooth_ExpEXP.HUD001Bluetooth_ExpEXP_EXP_SN = serialNumber;
			eobj.HUD001Bluetooth_ExpLEVEL.HUD001Bluetooth_ExpLEVEL_LEVEL_LABEL = robj.Name;
			// Unlike the beamforming overload, UNIT_SN is written only once here, so its value is
			// serialNumber directly.
			eobj.HUD001Bluetooth_ExpUNIT.HUD001Bluetooth_ExpUNIT_UNIT_SN = serialNumber;
		}
    }
}

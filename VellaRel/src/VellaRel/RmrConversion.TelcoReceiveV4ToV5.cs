/*
 * Lifts a V4 receive channel to V5 by copying each field one to one into a new object. Gain
 * control, noise cancellation, LocationID and RoomLocationID are converted through their own
 * ConvertUp overloads. The reverse step is the V5 ConvertDown that builds a V4 channel from the
 * same field list.
 */
using RmrProtocol_V4;
using SellaLin;

namespace VellaRel;

public static partial class RmrConversion
{
	/// <summary>
	/// Names match on both sides, including ModelID and RoomLocationID, so no value is renamed,
	/// narrowed or derived. A V4 channel taken up and back down keeps the same set of fields.
	/// </summary>
	public static SellaLin.CTelcoReceive ConvertUp(this RmrProtocol_V4.CTelcoReceive obj)
	{
		var newObj = new SellaLin.CTelcoReceive()
			{
				AudibleConnectEnable = obj.AudibleConnectEnable,
				AudibleConnectLevel = obj.AudibleConnectLevel,
				AutoAnswerEnable = obj.AutoAnswerEnable,
				AutoAnswerRings = obj.AutoAnswerRings,
				AutoDisconnect = obj.AutoDisconnect,
				AutomaticGainControl = obj.AutomaticGainControl.ConvertUp(),
				AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable,
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				ClearEffectEnable = obj.ClearEffectEnable,
				DialToneLevel = obj.DialToneLevel,
				DTMFLevel = obj.DTMFLevel,
				EchoCancellationEnable = obj.EchoCancellationEnable,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				HookFlashDuration = obj.HookFlashDuration,
				ID = obj.ID,
				LastNumberDialed = obj.LastNumberDialed,
				LocalNumber = obj.LocalNumber,
				LocationID = obj.LocationID.ConvertUp(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				NoiseCancellation = obj.NoiseCancellation.ConvertUp(),
				ReceiveBoostEnable = obj.ReceiveBoostEnable,
				ReceiveBoostLevel = obj.ReceiveBoostLevel,
				ReceiveReductionEnable = obj.ReceiveReductionEnable,
				RingCadence = obj.RingCadence,
				RingerEnable = obj.RingerEnable,
				RingerLevel = obj.RingerLevel,
				RingerSelection = obj.RingerSelection,
				RingOffTime = obj.RingOffTime,
				RingOnTime = obj.RingOnTime,
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
				TelcoAdaptMode = obj.TelcoAdaptMode,
			};

		return newObj;
	}
}

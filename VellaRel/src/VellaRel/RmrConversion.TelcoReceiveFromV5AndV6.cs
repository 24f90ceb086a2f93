/*
 * Converts receive channels out of V5 in both directions, down to V4 and up to V6, and brings V6
 * back down to V5. Each method builds a new object with an initializer and copies fields one to
 * one. Nested members such as gain control, noise cancellation and the location IDs go through
 * their own ConvertUp or ConvertDown overloads, picked by each member's static type. Auto-answer
 * enable and ring count are copied as they stand, with none of the reconciling that the telco
 * config conversions do.
 */
using SellaLin;
using NorvaVex;

namespace VellaRel;

public static partial class RmrConversion
{
	/// <summary>
	/// Copies the same fields as the V4-to-V5 ConvertUp, in reverse, including ModelID and
	/// RoomLocationID.
	/// </summary>
	public static RmrProtocol_V4.CTelcoReceive ConvertDown(this SellaLin.CTelcoReceive obj)
	{
		// Each nested value is converted by the overload for its own type. If a nested type gets a
		// new version without a matching ConvertDown, this initializer no longer compiles.
		var newObj = new RmrProtocol_V4.CTelcoReceive()
			{
				AudibleConnectEnable = obj.AudibleConnectEnable,
				AudibleConnectLevel = obj.AudibleConnectLevel,
				AutoAnswerEnable = obj.AutoAnswerEnable,
				AutoAnswerRings = obj.AutoAnswerRings,
				AutoDisconnect = obj.AutoDisconnect,
				AutomaticGainControl = obj.AutomaticGainControl.ConvertDown(),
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
				LocationID = obj.LocationID.ConvertDown(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				NoiseCancellation = obj.NoiseCancellation.ConvertDown(),
				ReceiveBoostEnable = obj.ReceiveBoostEnable,
				ReceiveBoostLevel = obj.ReceiveBoostLevel,
				ReceiveReductionEnable = obj.ReceiveReductionEnable,
				RingCadence = obj.RingCadence,
				RingerEnable = obj.RingerEnable,
				RingerLevel = obj.RingerLevel,
				RingerSelection = obj.RingerSelection,
				RingOffTime = obj.RingOffTime,
				RingOnTime = obj.RingOnTime,
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
				TelcoAdaptMode = obj.TelcoAdaptMode,
			};

		return newObj;
	}

	/// <summary>
	/// RoomLocationID is not carried up to V6, so a V5 channel taken up to V6 and back down arrives
	/// without it.
	/// </summary>
	public static NorvaVex.CTelcoReceive ConvertUp(this SellaLin.CTelcoReceive obj)
	{
		var newObj = new NorvaVex.CTelcoReceive()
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
				TelcoAdaptMode = obj.TelcoAdaptMode,
			};

		return newObj;
	}

	/// <summary>
	/// Mirrors the V5-to-V6 ConvertUp: the same fields come back, and RoomLocationID is left as the
	/// new V5 object has it.
	/// </summary>
	public static SellaLin.CTelcoReceive ConvertDown(this NorvaVex.CTelcoReceive obj)
	{
		var newObj = new SellaLin.CTelcoReceive()
			{
				AudibleConnectEnable = obj.AudibleConnectEnable,
				AudibleConnectLevel = obj.AudibleConnectLevel,
				AutoAnswerEnable = obj.AutoAnswerEnable,
				AutoAnswerRings = obj.AutoAnswerRings,
				AutoDisconnect = obj.AutoDisconnect,
				AutomaticGainControl = obj.AutomaticGainControl.ConvertDown(),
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
				LocationID = obj.LocationID.ConvertDown(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				NoiseCancellation = obj.NoiseCancellation.ConvertDown(),
				ReceiveBoostEnable = obj.ReceiveBoostEnable,
				ReceiveBoostLevel = obj.ReceiveBoostLevel,
				ReceiveReductionEnable = obj.ReceiveReductionEnable,
				RingCadence = obj.RingCadence,
				RingerEnable = obj.RingerEnable,
				RingerLevel = obj.RingerLevel,
				RingerSelection = obj.RingerSelection,
				RingOffTime = obj.RingOffTime,
				RingOnTime = obj.RingOnTime,
				TelcoAdaptMode = obj.TelcoAdaptMode,
			};

		return newObj;
	}
}

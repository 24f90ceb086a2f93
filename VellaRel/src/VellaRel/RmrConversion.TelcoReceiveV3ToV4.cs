/*
 * Converts receive channels between V3 and V4, building one new object per call. Four members
 * change name across this step: AGC, TelcoLevelControlEnable, Name and SecondaryName in V3 match
 * AutomaticGainControl, AutomaticLevelControlEnable, ChannelName and ChannelSecondaryName in V4.
 * Nested gain control, noise cancellation and location go through their own overloads.
 */
using IxteLix;
using RmrProtocol_V4;

namespace VellaRel;

public static partial class RmrConversion
{
	/// <summary>
	/// ModelID and RoomLocationID are not set, so a channel coming up from V3 keeps whatever the
	/// new V4 object starts with.
	/// </summary>
	public static RmrProtocol_V4.CTelcoReceive ConvertUp(this IxteLix.CTelcoReceive obj)
	{
		// The ring times are narrowed with a byte cast. In an unchecked context, a value such as
		// 300 keeps only its low eight bits and becomes 44, so on and off times above 255 do not
		// survive this step.
		var newObj = new RmrProtocol_V4.CTelcoReceive()
			{
				AudibleConnectEnable = obj.AudibleConnectEnable,
				AudibleConnectLevel = obj.AudibleConnectLevel,
				AutoAnswerEnable = obj.AutoAnswerEnable,
				AutoAnswerRings = obj.AutoAnswerRings,
				AutoDisconnect = obj.AutoDisconnect,
				AutomaticGainControl = obj.AGC.ConvertUp(),
				AutomaticLevelControlEnable = obj.TelcoLevelControlEnable,
				ChannelName = obj.Name,
				ChannelSecondaryName = obj.SecondaryName,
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
				Mute = obj.Mute,
				NoiseCancellation = obj.NoiseCancellation.ConvertUp(),
				ReceiveBoostEnable = obj.ReceiveBoostEnable,
				ReceiveBoostLevel = obj.ReceiveBoostLevel,
				ReceiveReductionEnable = obj.ReceiveReductionEnable,
				RingCadence = obj.RingCadence,
				RingerEnable = obj.RingerEnable,
				RingerLevel = obj.RingerLevel,
				RingerSelection = obj.RingerSelection,
				RingOffTime = (byte)obj.RingOffTime,
				RingOnTime = (byte)obj.RingOnTime,
				TelcoAdaptMode = obj.TelcoAdaptMode,
			};

		return newObj;
	}

	/// <summary>
	/// Reverses the renames of ConvertUp. ModelID and RoomLocationID are not copied, and the ring
	/// times are assigned without a cast.
	/// </summary>
	public static IxteLix.CTelcoReceive ConvertDown(this RmrProtocol_V4.CTelcoReceive obj)
	{
		var newObj = new IxteLix.CTelcoReceive()
			{
				AudibleConnectEnable = obj.AudibleConnectEnable,
				AudibleConnectLevel = obj.AudibleConnectLevel,
				AutoAnswerEnable = obj.AutoAnswerEnable,
				AutoAnswerRings = obj.AutoAnswerRings,
				AutoDisconnect = obj.AutoDisconnect,
				AGC = obj.AutomaticGainControl.ConvertDown(),
				TelcoLevelControlEnable = obj.AutomaticLevelControlEnable,
				Name = obj.ChannelName,
				SecondaryName = obj.ChannelSecondaryName,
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

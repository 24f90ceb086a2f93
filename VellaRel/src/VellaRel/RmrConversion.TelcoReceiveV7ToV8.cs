/*
 * Converts receive channels between V7 and V8 by copying the same fourteen members each way into a
 * new object. LocationID and NoiseCancellation pass through their own ConvertUp or ConvertDown
 * overloads.
 */
using RmrProtocol_V7;
using BradeTia;

namespace VellaRel;

public static partial class RmrConversion
{
	/// <summary>
	/// No field is renamed or derived, so a V7 channel taken up to V8 and back keeps every member
	/// copied here. Any other V8 member is left as the new object sets it.
	/// </summary>
	public static BradeTia.CTelcoReceive ConvertUp(this RmrProtocol_V7.CTelcoReceive obj)
	{
		var newObj = new BradeTia.CTelcoReceive()
			{
				AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable,
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				ClearEffectEnable = obj.ClearEffectEnable,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				NoiseCancellation = obj.NoiseCancellation.ConvertUp(),
				ReceiveBoostEnable = obj.ReceiveBoostEnable,
				ReceiveBoostLevel = obj.ReceiveBoostLevel,
			};

		return newObj;
	}

	public static RmrProtocol_V7.CTelcoReceive ConvertDown(this BradeTia.CTelcoReceive obj)
	{
		var newObj = new RmrProtocol_V7.CTelcoReceive()
			{
				AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable,
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				ClearEffectEnable = obj.ClearEffectEnable,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				NoiseCancellation = obj.NoiseCancellation.ConvertDown(),
				ReceiveBoostEnable = obj.ReceiveBoostEnable,
				ReceiveBoostLevel = obj.ReceiveBoostLevel,
			};

		return newObj;
	}
}

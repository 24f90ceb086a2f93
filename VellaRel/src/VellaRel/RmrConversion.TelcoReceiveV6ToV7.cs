/*
 * Converts receive channels between V6 and V7 using only fourteen shared members. The auto-answer,
 * ring, dial tone, hook flash, gain control and echo cancellation fields of a V6 channel are not
 * carried to V7.
 */
using NorvaVex;
using RmrProtocol_V7;

namespace VellaRel;

public static partial class RmrConversion
{
	public static RmrProtocol_V7.CTelcoReceive ConvertUp(this NorvaVex.CTelcoReceive obj)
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
				LocationID = obj.LocationID.ConvertUp(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				NoiseCancellation = obj.NoiseCancellation.ConvertUp(),
				ReceiveBoostEnable = obj.ReceiveBoostEnable,
				ReceiveBoostLevel = obj.ReceiveBoostLevel,
			};

		return newObj;
	}

	/// <summary>
	/// Brings back the same fourteen members, and every other V6 field keeps the value the new V6
	/// object starts with. A V6 channel sent up and back therefore loses those fields.
	/// </summary>
	public static NorvaVex.CTelcoReceive ConvertDown(this RmrProtocol_V7.CTelcoReceive obj)
	{
		var newObj = new NorvaVex.CTelcoReceive()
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

/*
 * Brings a V8 transmit channel down to V7, copying the nine members that the V7-to-V8 ConvertUp
 * sets and converting LocationID through its own ConvertDown.
 */
using RmrProtocol_V7;
using BradeTia;

namespace VellaRel;

public static partial class RmrConversion
{
	public static RmrProtocol_V7.CTelcoTransmit ConvertDown(this BradeTia.CTelcoTransmit obj)
	{
		var newObj = new RmrProtocol_V7.CTelcoTransmit()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				ModelID = obj.ModelID,
				Mute = obj.Mute
			};

		return newObj;
	}
}

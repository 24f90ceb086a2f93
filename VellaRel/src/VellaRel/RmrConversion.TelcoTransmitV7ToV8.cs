/*
 * Lifts a V7 transmit channel to V8 by copying nine members into a new object, with LocationID
 * converted by its own ConvertUp. The reverse step is the V8 ConvertDown.
 */
using RmrProtocol_V7;
using BradeTia;

namespace VellaRel;

public static partial class RmrConversion
{
	public static BradeTia.CTelcoTransmit ConvertUp(this RmrProtocol_V7.CTelcoTransmit obj)
	{
		var newObj = new BradeTia.CTelcoTransmit()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
			};

		return newObj;
	}
}

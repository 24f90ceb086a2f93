/*
 * Converts transmit channels between V6 and V7 by copying the same nine members each way into a
 * new object. LocationID goes through its own ConvertUp or ConvertDown overload, and the rest are
 * copied as they stand.
 */
using NorvaVex;
using RmrProtocol_V7;

namespace VellaRel;

public static partial class RmrConversion
{
	public static RmrProtocol_V7.CTelcoTransmit ConvertUp(this NorvaVex.CTelcoTransmit obj)
	{
		var newObj = new RmrProtocol_V7.CTelcoTransmit()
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

	/// <summary>
	/// Mirrors ConvertUp, so a V6 channel taken to V7 and back keeps these nine members.
	/// </summary>
	public static NorvaVex.CTelcoTransmit ConvertDown(this RmrProtocol_V7.CTelcoTransmit obj)
	{
		var newObj = new NorvaVex.CTelcoTransmit()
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

/*
 * Converts transmit channels between V5 and V6 by copying nine members each way. RoomLocationID is
 * not carried to V6, so a V5 channel sent up and back comes down without it.
 */
using SellaLin;
using NorvaVex;

namespace VellaRel;

public static partial class RmrConversion
{
	public static NorvaVex.CTelcoTransmit ConvertUp(this SellaLin.CTelcoTransmit obj)
	{
		var newObj = new NorvaVex.CTelcoTransmit()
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
	/// LocationID goes through its own ConvertDown, and the rest are direct copies.
	/// </summary>
	public static SellaLin.CTelcoTransmit ConvertDown(this NorvaVex.CTelcoTransmit obj)
	{
		var newObj = new SellaLin.CTelcoTransmit()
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

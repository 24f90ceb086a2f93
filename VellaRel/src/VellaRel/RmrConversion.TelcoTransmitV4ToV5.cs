/*
 * Converts transmit channels between V4 and V5 with a one-to-one copy of the same ten members each
 * way. LocationID and RoomLocationID go through their own overloads, so a round trip keeps the
 * same set of fields.
 */
using RmrProtocol_V4;
using SellaLin;

namespace VellaRel;

public static partial class RmrConversion
{
	public static SellaLin.CTelcoTransmit ConvertUp(this RmrProtocol_V4.CTelcoTransmit obj)
	{
		var newObj = new SellaLin.CTelcoTransmit()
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
				RoomLocationID = obj.RoomLocationID.ConvertUp(),
			};

		return newObj;
	}

	/// <summary>
	/// Mirrors ConvertUp member for member, so a field added to only one of the two methods is lost
	/// on a round trip.
	/// </summary>
	public static RmrProtocol_V4.CTelcoTransmit ConvertDown(this SellaLin.CTelcoTransmit obj)
	{
		var newObj = new RmrProtocol_V4.CTelcoTransmit()
			{
				ChannelName = obj.ChannelName,
				ChannelSecondaryName = obj.ChannelSecondaryName,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertDown(),
				ModelID = obj.ModelID,
				Mute = obj.Mute,
				RoomLocationID = obj.RoomLocationID.ConvertDown(),
			};

		return newObj;
	}
}

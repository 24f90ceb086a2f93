/*
 * Converts transmit channels between V3 and V4. Name and SecondaryName become ChannelName and
 * ChannelSecondaryName, and LocationID goes through its own overloads.
 */
using IxteLix;
using RmrProtocol_V4;

namespace VellaRel;

public static partial class RmrConversion
{
	/// <summary>
	/// ModelID and RoomLocationID are not set here, and ConvertDown does not copy them back.
	/// </summary>
	public static RmrProtocol_V4.CTelcoTransmit ConvertUp(this IxteLix.CTelcoTransmit obj)
	{
		var newObj = new RmrProtocol_V4.CTelcoTransmit()
			{
				ChannelName = obj.Name,
				ChannelSecondaryName = obj.SecondaryName,
				Gain = obj.Gain,
				GainMax = obj.GainMax,
				GainMin = obj.GainMin,
				ID = obj.ID,
				LocationID = obj.LocationID.ConvertUp(),
				Mute = obj.Mute,
			};

		return newObj;
	}

	public static IxteLix.CTelcoTransmit ConvertDown(this RmrProtocol_V4.CTelcoTransmit obj)
	{
		var newObj = new IxteLix.CTelcoTransmit()
        {
			Name = obj.ChannelName,
			SecondaryName = obj.ChannelSecondaryName,
			Gain = obj.Gain,
			GainMax = obj.GainMax,
			GainMin = obj.GainMin,
			ID = obj.ID,
			LocationID = obj.LocationID.ConvertDown(),
			Mute = obj.Mute,
		};

		return newObj;
	}
}

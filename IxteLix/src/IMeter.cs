using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IMeter is the interface that is inherited by the CMeter class.
	/// </summary>
	public interface IMeter
	{
		/// <summary>
		/// This attribute contains the value of the MeterGranularity for this Meter.
		/// </summary>
		Byte MeterGranularity { get; set; }
		/// <summary>
		/// This attribute contains the value of the MeterType.
		/// </summary>
		Byte MeterType { get; set; }
		/// <summary>
		/// This attribute contains the value of the meter ID.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute contains the value of the meter level.
		/// </summary>
		Decimal Level { get; set; }
		/// <summary>
		/// This attribute contains the value of the meter channel presence flag.
		/// </summary>
		Byte ChannelPresence { get; set; }
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// Level is a Decimal reading. MeterType and MeterGranularity describe how to interpret it.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// ChannelPresence is sent as a Byte flag, not as a Boolean.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CMeter meter);
	}
	#endregion Interface
}

using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// ILimiter is the interface that is inherited by the CLimiter class.
	/// </summary>
	public interface ILimiter
	{
		/// <summary>
		/// This attribute contains the value of the limiter ID.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute contains the value of the limiter enable flag.
		/// </summary>
		Byte Enable { get; set; }
		/// <summary>
		/// This attribute contains the value of the limiter threshold.
		/// </summary>
		Decimal Threshold { get; set; }
		/// <summary>
		/// This attribute contains the value of the limiter soft clip enable flag.
		/// </summary>
		Byte EnableSoftClip { get; set; }
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The threshold is a Decimal. Its permitted range is checked by the implementing IsValid,
		/// not by this interface.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// The enable and soft-clip flags are Bytes on the wire rather than Booleans.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CLimiter limiter);
	}
	#endregion Interface
}

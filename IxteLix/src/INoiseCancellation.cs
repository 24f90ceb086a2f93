using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// INoiseCancellation is the interface that is inherited by the CNoiseCancellation class.
	/// </summary>
	public interface INoiseCancellation
	{
		/// <summary>
		/// This attribute contains the value of the noise cancellation level.
		/// </summary>
		Byte NoiseCancellationLevel { get; set; }
		/// <summary>
		/// This attribute contains the value of the noise cancellation ID.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute contains the value of the noise cancellation enable flag.
		/// </summary>
		Byte Enable { get; set; }
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// Enable and level are independent Bytes. A level can be kept while the feature is
		/// disabled.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CNoiseCancellation noisecancellation);
	}
	#endregion Interface
}

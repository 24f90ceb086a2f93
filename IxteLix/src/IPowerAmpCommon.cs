using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPowerAmpCommon is the interface that is inherited by the CPowerAmpCommon class.
	/// </summary>
	public interface IPowerAmpCommon
	{
		/// <summary>
		/// This attribute contains the value of the power amp common ID.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute contains the value of the EnergySaverEnable flag.
		/// </summary>
		Byte EnergySaverEnable { get; set; }
		/// <summary>
		/// This attribute contains the value of the AdaptiveVolumeReferenceChannel.
		/// </summary>
		Byte AdaptiveVolumeReferenceChannel { get; set; }
		/// <summary>
		/// This attribute contains the value of the AdaptiveVolumeReferenceObject.
		/// </summary>
		Byte AdaptiveVolumeReferenceObject { get; set; }
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The reference channel and reference object are Byte selectors used by adaptive volume.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CPowerAmpCommon powerampcommon);
	}
	#endregion Interface
}

using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IIDList is the interface that is inherited by the CIDList class.
	/// </summary>
	public interface IIDList
	{
		/// <summary>
		/// This attribute contains the value of the IDList.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the IDList.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// Each entry pairs one ID with its location. Lists of these entries reference other
		/// objects by ID.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CIDList idlist);
	}
	#endregion Interface
}

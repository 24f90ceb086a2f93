using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// ILocationID is the interface that is inherited by the CLocationID class.
	/// </summary>
	public interface ILocationID
	{
		/// <summary>
		/// The PayloadData for the LocationID contains the TotalSize attribute.
		/// This is the attribute that stores the LocationID TotalSize.Value.
		/// </summary>
		UInt32 TotalSize { get; set; }
		/// <summary>
		/// The PayloadData for the LocationID contains the Count attribute.
		/// This is the attribute that stores the LocationID Count.Value.
		/// </summary>
		Byte Count { get; set; }
		/// <summary>
		/// The PayloadData for the LocationID contains the VersionNumber attribute.
		/// This is the attribute that stores the LocationID VersionNumber.Value.
		/// </summary>
		Byte VersionNumber { get; set; }
		/// <summary>
		/// The PayloadData for the LocationID contains the IDNode attribute.
		/// This is the attribute that stores the IDNode.Value.
		/// </summary>
		CIDNode[] IDNode { get; set; }

		/// <summary>
		/// Count should match the length of IDNode. TotalSize describes the encoded size, so both
		/// need updating when nodes are added.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// Almost every object embeds a LocationID, so this encoding is nested inside many other
		/// payloads.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CLocationID locationid);
	}
	#endregion Interface
}

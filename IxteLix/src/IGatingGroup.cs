using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGatingGroup is the interface that is inherited by the CGatingGroup class.
	/// </summary>
	public interface IGatingGroup
	{
		/// <summary>
		/// This attribute is the Gating Group Name attribute of the GatingGroup object.
		/// It holds the String data of the Name of the Gating Group.
		/// </summary>
		String Name { get; set; }
		/// <summary>
		/// This attribute is the Gating Group ID attribute of the GatingGroup object.
		/// It holds the UInt32 data of the ID of the Gating Group.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute is the linkage to a Device Resrouce Pool - an AGF Group.
		/// </summary>
		UInt32 DevResPoolID { get; set; }
		/// <summary>
		/// The subroom link is kept separately from DevResPoolID. A gating group can therefore
		/// carry both a room placement and a resource pool link.
		/// </summary>
		UInt32 SubroomID { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the Gating Group Object.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The gating group follows the common contract. SetPayloadData reports success as a
		/// Boolean rather than throwing an exception.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CGatingGroup gatinggroup);
	}
	#endregion Interface
}

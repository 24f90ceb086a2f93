using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGatingGroupProps is the interface that is inherited by the CGatingGroupProps class.
	/// </summary>
	public interface IGatingGroupProps
	{
		/// <summary>
		/// This attribute is the Gating Group Last Mic attribute of the GatingGroupProps object.
		/// It holds the Byte value of the LastMic in the Gating Group.
		/// </summary>
		Byte LastMic { get; set; }
		/// <summary>
		/// This attribute is the Gating Group Max Mics attribute of the GatingGroupProps object.
		/// It holds the Byte value of the Max Mics in the Gating Group.
		/// </summary>
		Byte MaxMics { get; set; }
		/// <summary>
		/// This attribute is the Gating Group Mode attribute of the GatingGroupProps object.
		/// It holds the Byte value of the Mode in the Gating Group.
		/// </summary>
		Byte GatingGroupMode { get; set; }
		/// <summary>
		/// This attribute is the Gating Group ID attribute of the GatingGroupProps object.
		/// It holds the UInt32 data of the ID of the Gating Group.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute is the Gating Group First Mic Priority Enable attribute of the GatingGroupProps object.
		/// It holds the Byte value of the FirstMicPriorityEnable in the Gating Group.
		/// </summary>
		Byte FirstMicPriorityEnable { get; set; }
		/// <summary>
		/// This attribute is the Gating Group ID attribute of the GatingGroupProps object.
		/// It holds the UInt32 data of the GatingGroupID for the Gating Group.
		/// </summary>
		UInt32 GatingGroupID { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the Gating Group Props Object.
		/// </summary>
		CLocationID LocationID { get; set; }
		/// <summary>
		/// This attribute holds the list for the Mic or Device Resource IDS for the Gating Group.
		/// </summary>
		CIDList[] MicIDs { get; set; }

		/// <summary>
		/// Validation of MaxMics against the MicIDs list belongs to the implementing class. The
		/// interface does not enforce any relation between them.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// MicIDs is an array of CIDList, so its entries are written into the payload along with
		/// the scalar settings.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CGatingGroupProps gatinggroupprops);
	}
	#endregion Interface
}

using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IIDNode is the interface that is inherited by the CIDNode class.
	/// </summary>
	public interface IIDNode
	{
		/// <summary>
		/// The PayloadData for the IDNode contains the ObjectID attribute.
		/// This is the attribute that stores the ObjectID.Value.
		/// </summary>
		UInt32 ObjectID { get; set; }
		/// <summary>
		/// The PayloadData for the IDNode contains the Type attribute.
		/// This is the attribute that stores the Type.Value.
		/// </summary>
		UInt16 Type { get; set; }

		/// <summary>
		/// ObjectID and Type together identify one step within a CLocationID path.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CIDNode idnode);
	}
	#endregion Interface
}

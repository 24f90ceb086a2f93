using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// ISMTP is the interface that is inherited by the CSMTP class.
	/// </summary>
	public interface ISMTP
	{
		/// <summary>
		/// The mail settings are plain strings plus a flag. UseSMTP decides whether the other two
		/// are used.
		/// </summary>
		String EmailGroup { get;set;}
		String EmailRoute { get;set;}
		Boolean UseSMTP { get;set;}

		/// <summary>
		/// This follows the shared lifecycle contract.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CSMTP smtp);
	}
	#endregion Interface
}

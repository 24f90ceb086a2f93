using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPhoneBook is the interface that is inherited by the CPhoneBook class.
	/// </summary>
	public interface IPhoneBook
	{
		/// <summary>
		/// The phone book is identified by its ID and holds an array of entries.
		/// </summary>
		UInt32 ID { get; set; }
		CPhoneBookEntry[] PhoneBookEntry { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the Phone Book.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// Copying and comparing a phone book has to include each of its entries.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CPhoneBook phonebook);
	}
	#endregion Interface
}

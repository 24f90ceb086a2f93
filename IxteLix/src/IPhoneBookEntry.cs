using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPhoneBookEntry is the interface that is inherited by the CPhoneBookEntry class.
	/// </summary>
	public interface IPhoneBookEntry
	{
		/// <summary>
		/// This attribute contains the value of the Phone Book Entry String Name field.
		/// </summary>
		String Name { get; set; }
		/// <summary>
		/// This attribute contains the value of the Phone Number attribute.
		/// </summary>
		String PhoneNumber { get; set; }
		/// <summary>
		/// This attribute contains the value of the HasValidData flag.
		/// </summary>
		Boolean HasValidData { get; set; }
		/// <summary>
		/// SpeedDial is a single Byte, so at most 256 distinct slots are possible.
		/// </summary>
		UInt32 ID { get; set; }
		Byte SpeedDial { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the Phone's Book Entry.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// HasValidData is a Boolean kept alongside the strings. It can mark an entry as empty
		/// without clearing its fields.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CPhoneBookEntry phonebookentry);
	}
	#endregion Interface
}

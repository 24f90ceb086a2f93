using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IMacro is the interface used by the CMacro class.
	/// </summary>
	public interface IMacro
	{
		/// <summary>
		/// This attribute is the Name attribute of the Macro object.
		/// It holds the String data of the Macro Name.
		/// </summary>
		String Name { get; set; }
		/// <summary>
		/// This attribute is the ID attribute of the Macro object.
		/// It holds the Id of the Macro.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute is the Description attribute of the Macro object.
		/// It holds the String data of the Macro Description.
		/// </summary>
		String Description { get; set; }
		/// <summary>
		/// This attribute is the BinaryCommands attribute of the Macro object.
		/// It holds an array of CCommand objects.
		/// </summary>
		CCommand[] BinaryCommands { get; set; }
		/// <summary>
		/// This attribute is the LocationID attribute of the Macro object.
		/// It holds the LocationID of the object.
		/// </summary>
		CLocationID LocationID { get; set; }
		/// <summary>
		/// This attribute is the CommandStrings attribute of the Macro object.
		/// It holds an array of CCommandString objects.
		/// </summary>
		CCommandString[] CommandStrings { get; set; }

		/// <summary>
		/// A macro holds both binary commands and command strings. Equality and copying must cover
		/// both arrays.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// Both arrays of commands are encoded into a single payload.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CMacro macro);
	}
	#endregion Interface
}

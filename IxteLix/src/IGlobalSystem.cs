using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGlobalSystem is the interface that is inherited by the CGlobalSystem class.
	/// </summary>
	public interface IGlobalSystem
	{
		/// <summary>
		/// This attribute is the ID attribute of the GlobalSystem object.
		/// It holds the ID of the Global System.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute is the Country attribute of the GlobalSystem object.
		/// It holds the String data of the Country.
		/// </summary>
		String CountryString { get; set; }
		/// <summary>
		/// This attribute is the State attribute of the GlobalSystem object.
		/// It holds the String data of the State.
		/// </summary>
		String StateString { get; set; }
		/// <summary>
		/// This attribute is the City attribute of the GlobalSystem object.
		/// It holds the String data of the City.
		/// </summary>
		String CityString { get; set; }
		/// <summary>
		/// This attribute is the Company attribute of the GlobalSystem object.
		/// It holds the String data of the Company.
		/// </summary>
		String CompanyString { get; set; }
		/// <summary>
		/// This attribute is the Building attribute of the GlobalSystem object.
		/// It holds the String data of the Building.
		/// </summary>
		String BuildingString { get; set; }
		/// <summary>
		/// This attribute is the Region attribute of the GlobalSystem object.
		/// It holds the String data of the Region.
		/// </summary>
		String RegionString { get; set; }
		/// <summary>
		/// This attribute holds the SNMP Settings for the GlobalSystem object.
		/// </summary>
		CSNMPSettings SNMP { get; set; }
		/// <summary>
		/// This attribute holds the Command List for the GlobalSystem object.
		/// </summary>
		CCommand[] CommandList { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the GlobalSystem Object.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The SNMP settings and the CommandList are nested objects. Copying and comparing the
		/// global system therefore has to reach into them as well.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CGlobalSystem globalsystem);
	}
	#endregion Interface
}

/*
 * Declares what a physical component carries: name, X/Y position, links to a property, a PLink
 * device and Dante or card connectors. It also declares methods to validate, reset, compare,
 * convert to and from a C1Packet payload, and copy from another CPhysicalComponent.
 */
using System;
using System.Xml.Linq;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPhysicalComponent is the interface that is inherited by the CPhysicalComponent class.
	/// </summary>
	public interface IPhysicalComponent
	{
		String Name { get; set; }
		UInt32 ID { get; set; }
		Decimal X { get; set; }
		Decimal Y { get; set; }
		UInt32 PropertyID { get; set; }
		Boolean IsEnabled { get; set; }
		UInt32 PLinkDeviceID { get; set; }
		/// <summary>
		/// Unlike the unsigned index fields, this is signed (Int16), so it can hold negative
		/// values.
		/// </summary>
		Int16 DanteConnectorNumber { get; set; }
		UInt16 DanteIndex { get; set; }
		UInt16 PhysicalComponentType { get; set; }
		UInt16 DeviceType { get; set; }
		Byte DeviceDID { get; set; }
		UInt16 DeviceConnectorIndex { get; set; }
		Boolean DanteCard { get; set; }
		String SecondaryName { get; set; }
		UInt32 CardID { get; set; }
		UInt16 CardIndex { get; set; }
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }


		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		/// <summary>
		/// When the optional arguments are omitted, isCopy is false and sendNotifications is true.
		/// </summary>
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CPhysicalComponent physicalcomponent);
	}
	#endregion Interface
}

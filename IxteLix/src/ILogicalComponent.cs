using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// ILogicalComponent is the interface that is inherited by the LogicalComponent class.
	/// </summary>
	public interface ILogicalComponent
	{
		/// <summary>
		/// This member mirrors the fields of IPhysicalComponent. A logical component points back to
		/// its physical one through PhysicalComponentID.
		/// </summary>
		String Name { get; set; }
		UInt32 ID { get; set; }
		Boolean IsEnabled { get; set; }
		UInt32 PhysicalComponentID { get; set; }
		/// <summary>
		/// DanteConnectorNumber is signed, unlike the other indexes, so it can hold negative
		/// values.
		/// </summary>
		Int16 DanteConnectorNumber { get; set; }
		UInt16 LogicalComponentType { get; set; }
		UInt16 DeviceType { get; set; }
		Byte DeviceDID { get; set; }
		UInt16 DeviceConnectorIndex { get; set; }
		UInt16 DanteIndex { get; set; }
		String SecondaryName { get; set; }
		UInt32 CardID { get; set; }
		UInt16 CardIndex { get; set; }
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }


		/// <summary>
		/// This follows the shared lifecycle contract for protocol objects.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CLogicalComponent logicalcomponent);
	}
	#endregion Interface
}

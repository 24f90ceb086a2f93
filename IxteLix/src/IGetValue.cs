using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGetValue is the interface that is inherited by the CGetValue class.
	/// </summary>
	public interface IGetValue
	{
		/// <summary>
		/// This is the LocationID attribute. This holds the Location for the request.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The LocationID selects which object the value request targets. That location is what
		/// gets written into the packet.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CGetValue getvalue);
	}
	#endregion Interface
}

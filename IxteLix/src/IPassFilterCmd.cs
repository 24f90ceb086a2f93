using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPassFilterCmd is the interface that is inherited by the CPassFilterCmd class.
	/// </summary>
	public interface IPassFilterCmd
	{
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The command addresses its filter through its LocationID only.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CPassFilterCmd passfiltercmd);
	}
	#endregion Interface
}

using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IHornFilterCmd is the interface that is inherited by the CHornFilterCmd class.
	/// </summary>
	public interface IHornFilterCmd
	{
		/// <summary>
		/// This attribute holds the Location ID for the Horn Filter command.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The LocationID is the only field, and it identifies the filter that the command
		/// addresses.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CHornFilterCmd hornfiltercmd);
	}
	#endregion Interface
}

using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// INotchFilterCmd is the interface that is inherited by the CNotchFilterCmd class.
	/// </summary>
	public interface INotchFilterCmd
	{
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The command targets a filter only through its LocationID.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CNotchFilterCmd notchfiltercmd);
	}
	#endregion Interface
}

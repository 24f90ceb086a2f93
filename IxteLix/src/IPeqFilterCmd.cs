using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPeqFilterCmd is the interface that is inherited by the CPeqFilterCmd class.
	/// </summary>
	public interface IPeqFilterCmd
	{
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The PEQ command is likewise addressed only by its LocationID.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CPeqFilterCmd peqfiltercmd);
	}
	#endregion Interface
}

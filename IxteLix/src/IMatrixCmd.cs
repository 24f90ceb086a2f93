using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IMatrixCmd is the interface that is inherited by the CMatrixCmd class.
	/// </summary>
	public interface IMatrixCmd
	{
		/// <summary>
		/// This attribute holds the Crosspoint for the routes.
		/// </summary>
		CCrosspoint Crosspoint { get; set; }
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The Crosspoint and the LocationID together define which route the matrix command
		/// changes.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CMatrixCmd matrixcmd);
	}
	#endregion Interface
}

using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IMeterCmd is the interface that is inherited by the CMeterCmd class.
	/// </summary>
	public interface IMeterCmd
	{
		/// <summary>
		/// This attribute contains the array of loudspeaker meters.
		/// </summary>
		CMeter[] Meter { get; set; }

		/// <summary>
		/// One command carries an array of meters, so a single packet reports several levels.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		C1Packet.SPacket GetPacketData();
		Boolean SetPacketData(C1Packet.SPacket packet);
		void SetValues(CMeterCmd metercmd);
	}
	#endregion Interface
}

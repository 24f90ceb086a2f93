using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IOutputGR is the interface that is inherited by the COutputGR class.
	/// </summary>
	public interface IOutputGR
		: IChannel
	{
		/// <summary>
		/// This attribute contains the value of the Polarity.
		/// </summary>
		Byte Polarity { get; set; }
		/// <summary>
		/// This attribute contains the value of the MicLineSwitch.
		/// </summary>
		Byte MicLineSwitch { get; set; }
		/// <summary>
		/// This attribute holds the NumberOpenMics enable state for the Output GR Cob.
		/// </summary>
		Byte NumberOpenMicsEnable { get; set; }
		/// <summary>
		/// This attribute is the Filter attribute of the OutputGR object.
		/// It holds an array of CFilter objects.
		/// </summary>
		CFilter[] Filter { get; set; }
		/// <summary>
		/// This attribute contains the Compressor attribute of the OutputGR object.
		/// </summary>
		CCompressor Compressor { get; set; }
		/// <summary>
		/// This attribute is the CDelay attribute of the OutputGR object.
		/// It holds the Byte data of the CDelay.
		/// </summary>
		CDelay Delay { get; set; }
		/// <summary>
		/// This attribute contains the GraphicEqualizer attribute of the OutputGR object.
		/// </summary>
		CGraphicEqualizer GraphicEqualizer { get; set; }
		/// <summary>
		/// This attribute contains the Limiter attribute of the OutputGR object.
		/// </summary>
		CLimiter Limiter { get; set; }

		/// <summary>
		/// OutputGR nests a filter array, a compressor, a delay, a GEQ and a limiter. A full copy
		/// or comparison has to include every one of them.
		/// </summary>
		Boolean IsValid();
		new void SetDefaultValues();
		new Boolean Equals(Object other);
		new int GetHashCode();
		new Boolean GetPayloadData(out C1Packet.SPayload payload);
		new Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		new void SetValues(COutputGR outputgr);
	}
	#endregion Interface
}

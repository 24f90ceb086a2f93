using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGraphicEqualizer is the interface that is inherited by the CGraphicEqualizer class.
	/// </summary>
	public interface IGraphicEqualizer
	{
		/// <summary>
		/// This attribute contains the value of the graphic equalizer ID.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute contains the value of the EqAction.
		/// </summary>
		Byte EqAction { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the GraphicEqualizer Object.
		/// </summary>
		CLocationID LocationID { get; set; }
		/// <summary>
		/// This attribute is the GraphicEqualizer attribute of the GraphicEqualizer object.
		/// It holds a list of CEQBands.
		/// </summary>
		CEQBand[] EQBand { get; set; }

		/// <summary>
		/// EQBand is an array. Its length sets how many band entries the payload carries.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CGraphicEqualizer graphicequalizer);
	}
	#endregion Interface
}

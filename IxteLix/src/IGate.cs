using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IGate is the interface that is inherited by the CGate class.
	/// </summary>
	public interface IGate
	{
		/// <summary>
		/// This attribute contains the value of the gating ratio.
		/// </summary>
		Byte GateRatio { get; set; }
		/// <summary>
		/// This attribute contains the value of the gating gate mode.
		/// </summary>
		Byte GateMode { get; set; }
		/// <summary>
		/// This attribute contains the value of the gating hold.
		/// </summary>
		Decimal GateHold { get; set; }
		/// <summary>
		/// This attribute contains the value of the gating ID.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute contains the value of the gating override enable flag.
		/// </summary>
		Byte OverrideEnable { get; set; }
		/// <summary>
		/// This attribute holds the Location ID for the Gate Object.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// The gate exposes the same lifecycle members as the other protocol objects, so callers
		/// can validate, reset, compare and copy it in a uniform way.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		/// <summary>
		/// Encoding and decoding go through a single payload. Both directions must cover the same
		/// fields, or an object will not survive a round trip.
		/// </summary>
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CGate gate);
	}
	#endregion Interface
}

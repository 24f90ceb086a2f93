using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// INoiseGate is the interface that is inherited by the CNoiseGate class.
	/// </summary>
	public interface INoiseGate
	{
		/// <summary>
		/// This attribute contains the value of the noise gate mode.
		/// </summary>
		Byte NoiseGateMode { get; set; }
		/// <summary>
		/// This attribute contains the value of the noise gate timer.
		/// </summary>
		Byte NoiseGateTimer { get; set; }
		/// <summary>
		/// This attribute contains the value of the noise gate filter.
		/// </summary>
		Byte NoiseGateFilter { get; set; }
		/// <summary>
		/// This attribute contains the value of the noise gate ID.
		/// </summary>
		UInt32 ID { get; set; }
		/// <summary>
		/// This attribute contains the value of the noise gate enable flag.
		/// </summary>
		Byte Enable { get; set; }
		/// <summary>
		/// This attribute contains the value of the noise gate threshold.
		/// </summary>
		Decimal Threshold { get; set; }
		/// <summary>
		/// This attribute holds the ID for the LocationID.
		/// </summary>
		CLocationID LocationID { get; set; }

		/// <summary>
		/// NoiseGateMode, timer and filter are Byte codes. Their meanings are defined by the
		/// implementing class.
		/// </summary>
		Boolean IsValid();
		void SetDefaultValues();
		Boolean Equals(Object other);
		int GetHashCode();
		Boolean GetPayloadData(out C1Packet.SPayload payload);
		Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		void SetValues(CNoiseGate noisegate);
	}
	#endregion Interface
}

using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IPowerAmp is the interface that is inherited by the CPowerAmp class.
	/// </summary>
	public interface IPowerAmp
		: IOutput
	{
		/// <summary>
		/// This attribute contains the value of the Polarity.
		/// </summary>
		Byte Polarity { get; set; }
		/// <summary>
		/// This attribute contains the value of the Impedance.
		/// </summary>
		Byte Impedance { get; set; }
		/// <summary>
		/// This attribute contains the value of the SoftClipEnable.
		/// </summary>
		Byte SoftClipEnable { get; set; }
		/// <summary>
		/// This attribute contains the Compressor attribute of the PowerAmp object.
		/// </summary>
		CCompressor Compressor { get; set; }
		/// <summary>
		/// These processing blocks extend the inherited output, and the amp holds them as nested
		/// objects.
		/// </summary>
		CAdaptiveVolume AdaptiveVolume { get; set; }
		CFeedbackElimination FeedbackElimination { get; set; }
		CNoiseGate NoiseGate { get; set; }
		CSoundMask SoundMask { get; set; }
		/// <summary>
		/// This attribute is the CDelay attribute of the PowerAmp object.
		/// It holds the Byte data of the CDelay.
		/// </summary>
		CDelay Delay { get; set; }
		CGraphicEqualizer GEQ { get; set; }
		CLimiter Limiter { get; set; }
		/// <summary>
		/// IsValid here hides the inherited version without using the new keyword, so the compiler
		/// will warn about it.
		/// </summary>
		Boolean IsValid();
		new void SetDefaultValues();
		new Boolean Equals(Object other);
		new int GetHashCode();
		new Boolean GetPayloadData(out C1Packet.SPayload payload);
		new Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		/// <summary>
		/// SetValues takes a CPowerAmp, so the nested blocks are copied together with the output
		/// fields.
		/// </summary>
		new void SetValues(CPowerAmp poweramp);
	}
	#endregion Interface
}

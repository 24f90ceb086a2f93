using System;

namespace IxteLix
{
	#region Interface
	/// <summary>
	/// IMicrophone is the interface that is inherited by the CMicrophone class.
	/// </summary>
	public interface IMicrophone
		: IBasicMicrophone
	{
		/// <summary>
		/// This attribute holds the OffAttenuation for the microphone.
		/// </summary>
		Decimal OffAttenuation { get; set; }
		/// <summary>
		/// This attribute holds the DecayRate for the microphone.
		/// </summary>
		Byte DecayRate { get; set; }
		/// <summary>
		/// This attribute holds the MixerSelection for the microphone.
		/// </summary>
		Byte MixerSelection { get; set; }
		/// <summary>
		/// This attribute holds the AmbientLevel for the microphone.
		/// </summary>
		Decimal AmbientLevel { get; set; }
		/// <summary>
		/// This attribute holds the ReferenceSelectionChannel for the microphone.
		/// </summary>
		Byte ReferenceSelectionChannel { get; set; }
		/// <summary>
		/// This attribute holds the ReferenceSelectedObject for the microphone.
		/// </summary>
		Byte ReferenceSelectionObject { get; set; }
		/// <summary>
		/// This attribute holds the NonLinearProcessing state for the microphone.
		/// </summary>
		Byte NonLinearProcessing { get; set; }
		/// <summary>
		/// This attribute is the AdaptiveAmbientEnable attribute of the Microphone object.
		/// It holds the Byte data of the AdaptiveAmbientEnable.
		/// </summary>
		Byte AdaptiveAmbientEnable { get; set; }
		/// <summary>
		/// This attribute is the ChairmanOverrideEnable attribute of the Microphone object.
		/// It holds the Byte data of the ChairmanOverrideEnable.
		/// </summary>
		Byte ChairmanOverrideEnable { get; set; }
		/// <summary>
		/// This attribute is the EchoCancelEnable attribute of the Microphone object.
		/// It holds the Byte data of the EchoCancelEnable.
		/// </summary>
		Byte EchoCancelEnable { get; set; }
		/// <summary>
		/// This attribute is the PowerAmpAdaptiveModeEnable attribute of the Microphone object.
		/// It holds the Byte data of the PowerAmpAdaptiveModeEnable.
		/// </summary>
		Byte PowerAmpAdaptiveModeEnable { get; set; }
		/// <summary>
		/// This attribute is the PushToTalkEnable attribute of the Microphone object.
		/// It holds the Byte data of the PushToTalkEnable.
		/// </summary>
		Byte PushToTalkEnable { get; set; }
		/// <summary>
		/// This attribute is the PushToTalkThreshold attribute of the Microphone object.
		/// It holds the Decimal data of the PushToTalkThreshold.
		/// </summary>
		Decimal PushToTalkThreshold { get; set; }

		/// <summary>
		/// The new members hide the IBasicMicrophone versions. The concrete CMicrophone copy covers
		/// the extra gating and echo settings.
		/// </summary>
		Boolean IsValid();
		new void SetDefaultValues();
		new Boolean Equals(Object other);
		new int GetHashCode();
		/// <summary>
		/// The payload has to include the inherited basic-microphone fields as well as those
		/// declared here.
		/// </summary>
		new Boolean GetPayloadData(out C1Packet.SPayload payload);
		new Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true);
		new void SetValues(CMicrophone microphone);
	}
	#endregion Interface
}

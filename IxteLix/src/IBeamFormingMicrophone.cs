/*
 * Sets out a beam-forming microphone channel on top of IChannel, adding tuning, echo-cancel,
 * reference-selection, mute-command and version fields plus a Gate and a NoiseCancellation object.
 * The channel methods are declared again here. One public method of each signature in the
 * implementing class satisfies both this interface and IChannel. Data enters and leaves as a
 * C1Packet.SPayload.
 */
using IxteLix;


namespace IxteLix
{
    public interface IBeamFormingMicrophone : IChannel
    {
        #region Properties

        /**************.  BeamFormingMicrophone Properties *****************/
        decimal OffAttenuation { get; set; }
        byte DecayRate { get; set; }
        byte MixerSelection { get; set; }
        decimal AmbientLevel { get; set; }
        byte NonLinearProcessing { get; set; }
        byte HDEchoCancelMode { get; set; }
        byte BFMode { get; set; }
        /// <summary>
        /// No length is fixed for the zone array, and the setter allows a whole new array, or null,
        /// to be assigned.
        /// </summary>
        byte[] BFZoneEnabled { get; set; }
        byte NotchSuccess { get; set; }
        byte NotchUse { get; set; }
        string SerialNumber { get; set; }
        byte AdaptiveAmbientEnable { get; set; }
        byte ChairmanOverrideEnable { get; set; }
        byte SpeechLevelEnable { get; set; }
        byte HDEchoCancelEnable { get; set; }
        /// <summary>
        /// The reference selections come as three numbered byte pairs of channel and object,
        /// declared in the order 3, 1, 2; declaration order has no effect on the contract.
        /// </summary>
        byte HDReferenceSelectionChannel_3 { get; set; }
        byte HDReferenceSelectionChannel_1 { get; set; }
        byte HDReferenceSelectionChannel_2 { get; set; }
        byte HDReferenceSelectionObject_3 { get; set; }
        byte HDReferenceSelectionObject_1 { get; set; }
        byte HDReferenceSelectionObject_2 { get; set; }
        byte MuteCommandDeviceID { get; set; }
        uint DeviceID { get; set; }
        byte MuteCommandDeviceTypeID { get; set; }
        string MuteOffCommand { get; set; }
        string MuteOnCommand { get; set; }
        string DeviceVersion { get; set; }
        string SatDSPVersion { get; set; }
        string FpgaVersion { get; set; }
        string BlackfinVersion { get; set; }
        string HostDSPVersion { get; set; }
        CGate Gate { get; set; }
        CNoiseCancellation NoiseCancellation { get; set; }
        #endregion
        #region Methods

        /**************.  BeamFormingMicrophone Methods *****************/

        bool IsValid();
        void SetDefaultValues();
        bool Equals(object other);

        int GetHashCode();
        bool GetPayloadData(out C1Packet.SPayload payload);
        /// <summary>
        /// These defaults apply when the call goes through an IBeamFormingMicrophone reference. A
        /// call through the class uses the class's own defaults, so if the two differ, the same
        /// call acts differently depending on its static type.
        /// </summary>
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);

        /// <summary>
        /// The parameter type is CBeamFormingMicrophone, not CChannel, so an implementer needs this
        /// overload as well as IChannel's SetValues(CChannel).
        /// </summary>
        void SetValues(CBeamFormingMicrophone beamformingmicrophone);
        #endregion
    }
}

namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose properties necessary to for a class WAcousticEchoCanceller 
    /// </summary>
    public interface IHaveWEchoCanceller
    {
        /// <summary>
        /// This sets the AECLink test.  Use it to turn feedback on and off for testing
        /// </summary>
        bool AECMetersEnable { set; }
        /// <summary>
        /// This returns an object of type WMeter, that can be used to bind to
        /// In class WPreGainMeter
        /// </summary>
        WMeter PreGainMeter { get; }
        /// <summary>
        /// This turnes enables the acoustic echo canceller
        /// </summary>
        byte EchoCancelEnable { get; set; }
        /// <summary>
        /// This will enable a hysterysis effect on the gate to capture delieral speech
        /// i.e. the gate will not close between syllables.
        /// </summary>
        byte PushToTalkEnable { get; set; }
        /// <summary>
        /// This value is the threshold in dB that trip the push-to-talk functionality.
        /// </summary>
        decimal PushToTalkThreshold { get; set; }
        /// <summary>
        /// This sets how much post processing to to remodle the residual echo "ENonLinearProcessing"
        /// </summary>
        byte NonLinearProcessing { get; set; }
        /// <summary>
        /// This returns an object of type WMeter, that can be used to bind to
        /// </summary>
        WMeter PTTPreGainMeter { get; }
        /// <summary>
        /// Meter for echo return loss enhancement.
        /// </summary>
        WMeter ERLEMeter { get; }
        /// <summary>
        /// Meter for echo return loss.
        /// </summary>
        WMeter ERLMeter { get; }
    }
}

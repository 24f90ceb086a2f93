using System.ComponentModel;
namespace RoomRWrappers.Interfaces
{
    /// <summary>
    /// Interface to expose properties necessary to for a class WAcousticEchoCanceller 
    /// </summary>
    public interface IHaveWHDAcousticEchoCanceller
    {
        /// <summary>
        /// This sets the AECLink test.  Use it to turn feedback on and off for testing
        /// </summary>
        bool AECMetersEnable { set; }
        /// <summary>
        /// This turnes enables the acoustic echo canceller
        /// </summary>
        byte HDEchoCancelEnable { get; set; }
        /// <summary>
        /// Id used to assign the the echo canceller the the microphone.
        /// </summary>
        uint GroupID { get; set; }

        /// <summary>
        /// Name used to assign the the echo canceller the the microphone.
        /// </summary>
        string GroupName { get; set; }
        /// <summary>
        /// This sets how much post processing to to remodle the residual echo "ENonLinearProcessing"
        /// </summary>
        byte NonLinearProcessing { get; set; }
        /// <summary>
        /// Mono or Stereo mode
        /// </summary>
        byte HDEchoCancelMode { get; set; }
        /// <summary>
        /// Echo return loss enhancement meter
        /// </summary>
        WMeter ERLEMeter { get; }
        /// <summary>
        /// Echo return loss meter
        /// </summary>
        WMeter ERLMeter { get; }

        /// <summary>
        /// Declared here so callers holding only this interface can subscribe to change
        /// notifications.
        /// </summary>
        event PropertyChangedEventHandler PropertyChanged;
    }
}

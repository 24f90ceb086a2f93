using System;
using System.ComponentModel;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A beamforming microphone with an HD acoustic echo canceller; the HD echo canceller panel
    /// reads and writes it.
    /// </summary>
    public interface IHaveRHDAcousticEchoCanceller
    {
        Byte HDEchoCancelEnable { get; set; }
        Byte NonLinearProcessing { get; set; }
        Byte HDEchoCancelMode { get; set; }
        Decimal RefGain { get; set; }

        // the channel's meters, which every protocol object carries (ChannelMeters.cs)
        bool MetersEnable { get; set; }
        CMeter ERLEMeter { get; }
        CMeter ERLMeter { get; }

        event PropertyChangedEventHandler PropertyChanged;
    }

    public partial class CBeamFormingMicrophone : IHaveRHDAcousticEchoCanceller { }
    public partial class CCT2BeamFormingMicrophone : IHaveRHDAcousticEchoCanceller { }
    public partial class CCTHBeamFormingMicrophone : IHaveRHDAcousticEchoCanceller { }
}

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

        event PropertyChangedEventHandler PropertyChanged;
    }

    public partial class CBeamFormingMicrophone : IHaveRHDAcousticEchoCanceller { }
    public partial class CCT2BeamFormingMicrophone : IHaveRHDAcousticEchoCanceller { }
    public partial class CCTHBeamFormingMicrophone : IHaveRHDAcousticEchoCanceller { }
}

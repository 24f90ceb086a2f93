using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A microphone whose gate can follow the power amplifier (adaptive mode).
    /// </summary>
    public interface IHaveRPowerAmpAdaptiveMode
    {
        Byte PowerAmpAdaptiveModeEnable { get; set; }
    }

    public partial class CHuddleMicrophone : IHaveRPowerAmpAdaptiveMode { }
    public partial class CMicrophone : IHaveRPowerAmpAdaptiveMode { }
    public partial class CStandardMicrophone : IHaveRPowerAmpAdaptiveMode { }
}

using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A standard microphone's coarse gain and phantom power.
    /// </summary>
    public interface IRStandardMicrophone
    {
        Byte CoarseGain { get; set; }
        Byte PhantomPowerEnable { get; set; }
    }

    public partial class CStandardMicrophone : IRStandardMicrophone { }
}

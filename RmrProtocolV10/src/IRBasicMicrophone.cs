using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A basic microphone's coarse gain and phantom power.
    /// </summary>
    public interface IRBasicMicrophone
    {
        Byte CoarseGain { get; set; }
        Byte PhantomPowerEnable { get; set; }
    }

    public partial class CBasicMicrophone : IRBasicMicrophone { }
}

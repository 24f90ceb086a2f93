using System;

namespace RmrProtocol_V10
{
    /// <summary>
    /// A microphone channel with a coarse gain and phantom power.
    /// </summary>
    public interface IRMicrophone
    {
        Byte CoarseGain { get; set; }
        Byte PhantomPowerEnable { get; set; }
    }

    public partial class CHuddleMicrophone : IRMicrophone { }
    public partial class CMicrophone : IRMicrophone { }
}

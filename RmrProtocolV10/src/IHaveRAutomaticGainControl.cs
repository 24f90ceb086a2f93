namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel with an automatic gain control block.
    /// </summary>
    public interface IHaveRAutomaticGainControl
    {
        CAutomaticGainControl AGC { get; }
    }

    public partial class CBasicMicrophone : IHaveRAutomaticGainControl { }
    public partial class CHuddleMicrophone : IHaveRAutomaticGainControl { }
    public partial class CMicrophone : IHaveRAutomaticGainControl { }
    public partial class CStandardMicrophone : IHaveRAutomaticGainControl { }
}

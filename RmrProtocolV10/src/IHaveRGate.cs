namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel with a gate block; the channel panels reach the block through it.
    /// </summary>
    public interface IHaveRGate
    {
        CGate Gate { get; }
    }

    public partial class CBasicMicrophone : IHaveRGate { }
    public partial class CDialogMicrophone : IHaveRGate { }
    public partial class CHuddleMicrophone : IHaveRGate { }
    public partial class CMicrophone : IHaveRGate { }
    public partial class CStandardMicrophone : IHaveRGate { }
}

namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel with a signal generator block.
    /// </summary>
    public interface IHaveRSignalGenerator
    {
        CSignalGenerator SignalGenerator { get; }
    }

    public partial class CHuddleLineInput : IHaveRSignalGenerator { }
    public partial class CHuddleMicrophone : IHaveRSignalGenerator { }
    public partial class CMicrophone : IHaveRSignalGenerator { }
    public partial class CStandardMicrophone : IHaveRSignalGenerator { }
}

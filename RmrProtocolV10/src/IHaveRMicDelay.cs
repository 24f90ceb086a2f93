namespace RmrProtocol_V10
{
    /// <summary>
    /// A microphone with a mic delay block.
    /// </summary>
    public interface IHaveRMicDelay
    {
        CMicDelay MicDelay { get; }
    }

    public partial class CMicrophone : IHaveRMicDelay { }
    public partial class CStandardMicrophone : IHaveRMicDelay { }
}

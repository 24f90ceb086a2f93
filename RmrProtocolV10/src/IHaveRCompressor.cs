namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel that carries its compressor, as the property panels read it.
    /// </summary>
    public interface IHaveRCompressor
    {
        CCompressor Compressor { get; }
    }

    public partial class CMicrophone : IHaveRCompressor { }
    public partial class COutput : IHaveRCompressor { }
    public partial class COutputGR : IHaveRCompressor { }
    public partial class CSpeakerOutput : IHaveRCompressor { }
}

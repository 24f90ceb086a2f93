namespace RmrProtocol_V10
{
    /// <summary>
    /// A huddle processing block with a compressor; the huddle compressor panel reaches it
    /// through this.
    /// </summary>
    public interface IHaveRHuddleCompressor
    {
        CHuddleCompressor HuddleCompressor { get; }
    }

    public partial class CHuddleProcBlock : IHaveRHuddleCompressor { }
}

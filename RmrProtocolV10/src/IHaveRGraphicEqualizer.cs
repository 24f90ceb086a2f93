namespace RmrProtocol_V10
{
    /// <summary>
    /// A channel that carries its graphic equalizer, as the property panels read it.
    /// </summary>
    public interface IHaveRGraphicEqualizer
    {
        CGraphicEqualizer GraphicEqualizer { get; }
    }

    public partial class CHuddleOutput : IHaveRGraphicEqualizer { }
    public partial class CHuddleSpeakerOutput : IHaveRGraphicEqualizer { }
    public partial class COutput : IHaveRGraphicEqualizer { }
    public partial class COutputGR : IHaveRGraphicEqualizer { }
    public partial class CSpeakerOutput : IHaveRGraphicEqualizer { }
}

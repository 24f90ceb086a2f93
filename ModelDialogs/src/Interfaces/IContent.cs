
/*
 * Contract pairing a header and a controller under a model ID, with group flags and an
 * intersection test against other content.
 */
namespace ModelDialogs.Interfaces {
    public interface IContent {
        uint ModelID { get; }
        IHeader Header { get; }
        ICameraController Controller { get; }
        bool IsInputAGroup { get; }
        bool IsOutputAGroup { get; }
        object Content { get; }
        bool IsTrueGroup { get; }
        bool IsPartialGroup { get; }
        bool IsIntersecting(IContent content);
    }
}

namespace IxteLix
{
    /// <summary>
    /// The filter commands' common contract, which ICrossoverFilterCmd extends; nothing calls a
    /// member through it.
    /// </summary>
    public interface ISetFilterCmd
    {
    }
}

using RmrProtocol_V10;

namespace VelreNex
{
    /// <summary>
    /// A locator as the locator service drives it: each discovery a client sends turns a search
    /// on or off, and a client that goes away ends the searches it asked for.
    /// </summary>
    public interface ILocatorBase
    {
        void ConfigureFromDiscovery(CDiscovery discovery);

        void ConnectionClosed();
    }
}

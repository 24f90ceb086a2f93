using System.Collections.Generic;
using System.Net;
using RmrProtocol_V10;

namespace CalsaFen
{
    /// <summary>
    /// A locator that takes discovery commands: the addresses to ask directly (StaticRequest) are
    /// added and removed with CDiscovery commands.
    /// </summary>
    public interface IDiscoveryMessage
    {
        Dictionary<IPAddress, CVTableDevice> StaticRequest { get; }

        void SendToLocator(IRCommand irobj);
    }
}

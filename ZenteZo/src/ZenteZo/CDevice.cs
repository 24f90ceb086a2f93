using System;

namespace ZenteZo
{
    /// <summary>
    /// A device as a location's first node names it. C1Packet's zipped-XML reader creates it by its
    /// element name; nothing else in this version's converter names it, so it holds no members of
    /// its own.
    /// </summary>
    public class CDevice
    {
    }
}

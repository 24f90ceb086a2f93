using RmrProtocol_V10;
using System.Collections.Generic;

namespace Common.Interfaces
{
    /// <summary>
    /// Contract for objects that receive commands
    /// </summary>
    public interface ICommandConsumer
    {

        /// <summary>
        /// Despite the parameter name, both methods take an SPacket, not a byte array. The two
        /// methods are separate entry points.
        /// </summary>
        bool SendCommand( C1Packet.SPacket commandByteArray );
        bool SendCommandToStack( C1Packet.SPacket commandByteArray );

        /// <summary>
        /// Returns the list of LD firmware versions that this handler supports
        /// </summary>
        IEnumerable<string> FirmwareVersions();
    }
}

/*
 * Contract for command objects: a payload type, XML save and load, value equality, and building a
 * packet from the command.
 */
using System;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public interface IRCommand
    {
        Constants.EPayloadType PayloadType { get; }

        // xml serialization
        bool ToXml(ref XElement rootNode, String name = "", UInt32 index = 0);
        bool FromXml(XElement rootNode, String name = "", bool isCopy = false, bool sendNotifications = true);

        bool Equals(object other);

        C1Packet.SPacket GetPacketData();
    }
}

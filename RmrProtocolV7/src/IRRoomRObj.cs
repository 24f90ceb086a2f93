using System;

namespace RmrProtocol_V7
{
   /****
    * This file declares interfaces used by the RoomR Objs defined in this
    * assembly.
    *
    ***/

    //______________________________________________________
    //
    // IRRoomRObj - attributes common to RoomR architecture objects (serialization)
    //______________________________________________________

    public interface IRRoomRObj
    {
        // payload serialization
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);
    }

    //______________________________________________________
    //
    // IRCommand - a command, which travels as a whole packet
    //______________________________________________________

    public interface IRCommand
    {
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);
    }
}

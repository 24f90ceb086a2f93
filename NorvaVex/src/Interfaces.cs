using System;

namespace NorvaVex
{
    /// <summary>
    /// What every RoomR object of version 6 does: it travels as a payload, and reads itself back
    /// from one. Version 6 has no XML form.
    /// </summary>
    public interface IRRoomRObj
    {
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);
    }

    /// <summary>
    /// A command travels as a whole packet.
    /// </summary>
    public interface IRCommand
    {
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);
    }

    /// <summary>
    /// A channel of a device, addressed by its location.
    /// </summary>
    public interface IRChannel
    {
        CLocationID LocationID { get; }
        UInt32 ID { get; set; }
        UInt32 ModelID { get; set; }
        String ChannelName { get; set; }
    }

    /// <summary>
    /// A channel that takes audio into the device.
    /// </summary>
    public interface IRInput
    {
    }

    /// <summary>
    /// A device model, which hands out its parts with their locations.
    /// </summary>
    public interface IRDevice
    {
    }
}

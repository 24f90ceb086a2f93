using System;

namespace SellaLin
{
    /// <summary>
    /// What every object of this version does: defaults, validation and its payload.
    /// </summary>
    public interface IRRoomRObj
    {
        void SetDefaultValues();
        bool IsValid();
        bool GetPayloadData(out C1Packet.SPayload payload);
        bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true);
    }

    /// <summary>
    /// What every command of this version does: defaults, validation and its packet.
    /// </summary>
    public interface IRCommand
    {
        void SetDefaultValues();
        bool IsValid();
        C1Packet.SPacket GetPacketData();
        bool SetPacketData(C1Packet.SPacket packet);
    }

    /// <summary>
    /// A device model, which hands out its channels stamped with the device's location.
    /// </summary>
    public interface IRDevice
    {
    }

    /// <summary>
    /// The payload types CVoipDialPlan names: its own object code and the future-data blob.
    /// </summary>
    public enum PayloadType
    {
        ARRAY_BYTE = (int)Constants.EDataType.BinaryBlob,
        IR_ROOMR_VOIP_DIAL_PLAN = (int)Constants.EDataType.VoipDialPlan,
    }

    /// <summary>
    /// The packet type and version CCrossoverFilterCmd sends with.
    /// </summary>
    public enum EPacketTypes
    {
        CrossoverFilter = (int)Constants.EPayloadType.CrossoverFilterCmd,
    }

    public enum EPacketVersions
    {
        CrossoverFilter = C1Packet.PacketVersion,
    }
}

using System;

namespace RmrProtocol_V4
{
    /// <summary>
    /// One step of a CLocationID: the object's type and its ID, as in RmrProtocol_V10.
    /// </summary>
    public class CIDNode
    {
        public const UInt16 PayloadType = (UInt16)Constants.EDataType.Obj_CIDNode;

        public UInt32 Type { get; set; }

        public UInt32 ObjectID { get; set; }

        public override bool Equals(object other)
        {
            CIDNode o = other as CIDNode;
            return o != null && Type == o.Type && ObjectID == o.ObjectID;
        }

        public override int GetHashCode()
        {
            return (int)(Type * 397 ^ ObjectID);
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.InitPayload(out payload, PayloadType, C1Packet.PacketVersion);
            payload.Payload = new byte[8];
            BitConverter.GetBytes(Type).CopyTo(payload.Payload, 0);
            BitConverter.GetBytes(ObjectID).CopyTo(payload.Payload, 4);
            C1Packet.CalculatePayloadLength(ref payload);
            return true;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != PayloadType || payload.Payload.Length < 8)
            {
                return false;
            }
            Type = BitConverter.ToUInt32(payload.Payload, 0);
            ObjectID = BitConverter.ToUInt32(payload.Payload, 4);
            return true;
        }
    }
}

using System;
using System.Linq;

namespace RmrProtocol_V4
{
    /// <summary>
    /// The path of IDNodes from the top of the model down to an object, laid out as in
    /// RmrProtocol_V10: TotalSize, Count, VersionNumber, then the node count and each node's payload.
    /// </summary>
    public class CLocationID
    {
        public const UInt16 PayloadType = (UInt16)Constants.EDataType.Obj_CLocationID;

        private CIDNode[] _IDNode = new CIDNode[0];

        public UInt32 TotalSize { get; set; }

        public UInt16 Count { get; set; }

        public Byte VersionNumber { get; set; } = 1;

        public CIDNode[] IDNode
        {
            get { return _IDNode; }
            set { _IDNode = value ?? new CIDNode[0]; }
        }

        public override bool Equals(object other)
        {
            CLocationID o = other as CLocationID;
            return o != null && TotalSize == o.TotalSize && Count == o.Count && VersionNumber == o.VersionNumber
                && _IDNode.SequenceEqual(o._IDNode);
        }

        public override int GetHashCode()
        {
            return (int)TotalSize ^ Count;
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, PayloadType, C1Packet.PacketVersion);
            try
            {
                byte[][] nodes = _IDNode.Select(node =>
                {
                    C1Packet.SPayload p;
                    node.GetPayloadData(out p);
                    return C1Packet.PayloadToByteArray(p);
                }).ToArray();
                payload.Payload = BitConverter.GetBytes(TotalSize)
                    .Concat(BitConverter.GetBytes(Count))
                    .Concat(new[] { VersionNumber })
                    .Concat(BitConverter.GetBytes((UInt32)nodes.Length))
                    .Concat(nodes.SelectMany(n => n)).ToArray();
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != PayloadType)
            {
                return false;
            }
            bool ret = true;
            try
            {
                byte[] data = payload.Payload;
                TotalSize = BitConverter.ToUInt32(data, 0);
                Count = BitConverter.ToUInt16(data, 4);
                VersionNumber = data[6];
                UInt32 count = BitConverter.ToUInt32(data, 7);
                uint index = 11;
                if (count > data.Length - index)
                {
                    return false;
                }
                CIDNode[] nodes = new CIDNode[count];
                for (int i = 0; i < count; i++)
                {
                    nodes[i] = new CIDNode();
                    ret &= nodes[i].SetPayloadData(C1Packet.ByteArrayToPayload(data, ref index), isCopy, sendNotifications);
                }
                _IDNode = nodes;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
    }
}

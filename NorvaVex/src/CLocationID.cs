using System;

namespace NorvaVex
{
    /// <summary>
    /// The path of an object: one CIDNode for each object from the device down to it. TotalSize
    /// holds the length of the path's own payload, set by whoever builds the path.
    /// </summary>
    public class CLocationID : IRRoomRObj
    {
        private CIDNode[] _IDNode = new CIDNode[0];

        public CLocationID()
        {
            SetDefaultValues();
        }

        public CLocationID(CLocationID locationid) : this()
        {
            SetValues(locationid);
        }

        public UInt32 TotalSize { get; set; }

        public UInt16 Count { get; set; }

        public Byte VersionNumber { get; set; }

        public CIDNode[] IDNode
        {
            get { return _IDNode; }
            set { _IDNode = value; }
        }

        public virtual void SetDefaultValues()
        {
            TotalSize = 0;
            Count = 0;
            VersionNumber = 0;
            IDNode = new CIDNode[0];
        }

        /// <summary>
        /// Copies the nodes too, so the two paths share no node.
        /// </summary>
        public void SetValues(CLocationID locationid)
        {
            TotalSize = locationid.TotalSize;
            Count = locationid.Count;
            VersionNumber = locationid.VersionNumber;
            IDNode = new CIDNode[locationid.IDNode.Length];
            for (Int32 i = 0; i < IDNode.Length; i++)
            {
                IDNode[i] = new CIDNode(locationid.IDNode[i]);
            }
        }

        public override bool Equals(object other)
        {
            CLocationID o = other as CLocationID;
            return o != null && TotalSize == o.TotalSize && Count == o.Count && VersionNumber == o.VersionNumber && IDNodeEquals(o._IDNode);
        }

        public override int GetHashCode()
        {
            return (int)TotalSize ^ Count;
        }

        public Boolean IDNodeEquals(CIDNode[] other)
        {
            if (_IDNode.Length != other.Length)
            {
                return false;
            }
            for (int i = 0; i < other.Length; i++)
            {
                if (!_IDNode[i].Equals(other[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// TotalSize 4 bytes, Count 2, VersionNumber 1, the number of nodes 4, then each node's
        /// payload.
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean ret = true;
            C1Packet.InitPayload(out payload, (uint)Constants.EDataType.sdtCLocationID, 6);
            try
            {
                C1Packet.SPayload[] nodes = new C1Packet.SPayload[_IDNode.Length];
                UInt32 nodesSize = 0;
                for (Int32 i = 0; i < _IDNode.Length; i++)
                {
                    _IDNode[i].GetPayloadData(out nodes[i]);
                    nodesSize += nodes[i].Header.PayloadLength;
                }
                UInt32 index = 0;
                payload.Payload = new Byte[4 + 2 + 1 + 4 + nodesSize];
                BitConverter.GetBytes(TotalSize).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(Count).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);
                payload.Payload[index++] = VersionNumber;
                BitConverter.GetBytes((UInt32)_IDNode.Length).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                foreach (C1Packet.SPayload node in nodes)
                {
                    C1Packet.PayloadToByteArray(node).CopyTo(payload.Payload, index);
                    index += node.Header.PayloadLength;
                }
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        public virtual Boolean SetPayloadData(C1Packet.SPayload payload, Boolean isCopy = false, Boolean sendNotifications = true)
        {
            if (payload.Header.PayloadType != (ushort)Constants.EDataType.sdtCLocationID)
            {
                return false;
            }
            Boolean ret = true;
            try
            {
                UInt32 index = 0;
                TotalSize = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                index += sizeof(UInt32);
                Count = BitConverter.ToUInt16(payload.Payload, (Int32)index);
                index += sizeof(UInt16);
                VersionNumber = payload.Payload[index++];
                UInt32 nodeCount = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                index += sizeof(UInt32);
                if (nodeCount > (UInt32)payload.Payload.Length - index)
                {
                    return false;
                }
                CIDNode[] nodes = new CIDNode[nodeCount];
                for (Int32 i = 0; i < nodeCount; i++)
                {
                    nodes[i] = new CIDNode();
                    ret &= nodes[i].SetPayloadData(C1Packet.ByteArrayToPayload(payload.Payload, ref index), isCopy, sendNotifications);
                }
                IDNode = nodes;
            }
            catch
            {
                ret = false;
            }
            return ret;
        }
    }
}

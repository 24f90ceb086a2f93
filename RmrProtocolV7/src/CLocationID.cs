using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V7
{
    /// <summary>
    /// The place of an object: the path of CIDNodes from the top object down to it.
    /// </summary>
    public class CLocationID : IRRoomRObj, INotifyPropertyChanged
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SLocationID
        {
            public UInt32 TotalSize;
            public UInt16 Count;
            public Byte VersionNumber;
        }

        private SLocationID _LocationID;
        private CIDNode[] _IDNode;

        private bool _SendNotification = true;

        public CLocationID()
        {
            _IDNode = new CIDNode[0];
            SetDefaultValues();
        }

        public CLocationID(CLocationID locationid)
            : this()
        {
            SetValues(locationid);
        }

        public UInt32 TotalSize
        {
            get { return _LocationID.TotalSize; }
            set { _LocationID.TotalSize = value; OnPropertyChanged("TotalSize"); }
        }

        public UInt16 Count
        {
            get { return _LocationID.Count; }
            set { _LocationID.Count = value; OnPropertyChanged("Count"); }
        }

        public Byte VersionNumber
        {
            get { return _LocationID.VersionNumber; }
            set { _LocationID.VersionNumber = value; OnPropertyChanged("VersionNumber"); }
        }

        public CIDNode[] IDNode
        {
            get { return _IDNode; }
            set { _IDNode = value; OnPropertyChanged("IDNode"); }
        }

        public virtual void SetDefaultValues()
        {
            TotalSize = 0;
            Count = 0;
            VersionNumber = 0;
            IDNode = new CIDNode[0];
        }

        /// <summary>
        /// Copies the nodes as well, so the two locations share none.
        /// </summary>
        public void SetValues(CLocationID locationid)
        {
            TotalSize = locationid.TotalSize;
            Count = locationid.Count;
            VersionNumber = locationid.VersionNumber;
            CIDNode[] nodes = new CIDNode[locationid.IDNode.Length];
            for (Int32 i = 0; i < nodes.Length; i++)
            {
                nodes[i] = new CIDNode(locationid.IDNode[i]);
            }
            IDNode = nodes;
        }

        public override bool Equals(object other)
        {
            CLocationID o = other as CLocationID;
            return o != null &&
                _LocationID.TotalSize == o._LocationID.TotalSize &&
                _LocationID.Count == o._LocationID.Count &&
                _LocationID.VersionNumber == o._LocationID.VersionNumber &&
                IDNodeEquals(o._IDNode);
        }

        public override int GetHashCode()
        {
            return (int)_LocationID.TotalSize ^ _LocationID.Count;
        }

        /// <summary>
        /// Layout: TotalSize (4), Count (2), VersionNumber (1), the number of nodes (4) and each
        /// node's payload.
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean ret = true;
            C1Packet.InitPayload(out payload, (UInt16)Constants.EDataType.LocationID, 7);
            try
            {
                byte[][] nodes = new byte[_IDNode.Length][];
                UInt32 nodesLength = 0;
                for (Int32 i = 0; i < _IDNode.Length; i++)
                {
                    C1Packet.SPayload nodePayload;
                    _IDNode[i].GetPayloadData(out nodePayload);
                    nodes[i] = C1Packet.PayloadToByteArray(nodePayload);
                    nodesLength += (UInt32)nodes[i].Length;
                }
                UInt32 index = 0;
                payload.Payload = new Byte[4 + 2 + 1 + 4 + nodesLength];

                BitConverter.GetBytes(_LocationID.TotalSize).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                BitConverter.GetBytes(_LocationID.Count).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);
                payload.Payload[index++] = _LocationID.VersionNumber;
                BitConverter.GetBytes((UInt32)_IDNode.Length).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                foreach (byte[] node in nodes)
                {
                    node.CopyTo(payload.Payload, index);
                    index += (UInt32)node.Length;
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
            if (payload.Header.PayloadType != (UInt16)Constants.EDataType.LocationID)
            {
                return false;
            }
            Boolean ret = true;
            if (!sendNotifications) { _SendNotification = false; }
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
                    ret = false;
                }
                else
                {
                    CIDNode[] nodes = new CIDNode[nodeCount];
                    for (Int32 i = 0; i < nodeCount && ret; i++)
                    {
                        nodes[i] = new CIDNode();
                        ret = nodes[i].SetPayloadData(C1Packet.ByteArrayToPayload(payload.Payload, ref index), isCopy, sendNotifications);
                    }
                    IDNode = nodes;
                }
            }
            catch
            {
                ret = false;
            }
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("LocationID");
            }
            return ret;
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

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}

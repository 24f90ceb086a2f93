using System;
using System.ComponentModel;

namespace SellaLin
{
    /// <summary>
    /// The path to an object: its TotalSize, the Count of nodes, a VersionNumber and the nodes
    /// themselves, from the device down to the object.
    /// </summary>
    public class CLocationID : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// The node types of the objects whose files name them through CLocationID.
        /// </summary>
        public enum eLocationID
        {
            VOIP_DIAL_PLAN = (int)Constants.EObjects.VoipDialPlan,
        }

        private UInt32 _TotalSize;
        private UInt16 _Count;
        private Byte _VersionNumber;
        private CIDNode[] _IDNode = new CIDNode[0];
        private bool _SendNotification = true;

        public CLocationID()
        {
            SetDefaultValues();
        }

        public CLocationID(CLocationID locationid)
            : this()
        {
            SetValues(locationid);
        }

        public static UInt32 TotalSize_Max { get { return UInt32.MaxValue; } }
        public static UInt32 TotalSize_Min { get { return 0; } }
        public static UInt16 Count_Max { get { return 10; } }
        public static UInt16 Count_Min { get { return 0; } }
        public static Byte VersionNumber_Max { get { return 255; } }
        public static Byte VersionNumber_Min { get { return 0; } }
        public static Byte VersionNumber_Default { get { return 1; } }

        public UInt32 TotalSize
        {
            get { return _TotalSize; }
            set
            {
                if (IsValidTotalSize(value))
                {
                    _TotalSize = value;
                    OnPropertyChanged("TotalSize");
                }
            }
        }

        /// <summary>
        /// Clamped to 0..10.
        /// </summary>
        public UInt16 Count
        {
            get { return _Count; }
            set
            {
                UInt16 t = value;
                if (t > Count_Max) { t = Count_Max; }
                if (t < Count_Min) { t = Count_Min; }
                _Count = t;
                OnPropertyChanged("Count");
            }
        }

        public Byte VersionNumber
        {
            get { return _VersionNumber; }
            set
            {
                if (IsValidVersionNumber(value))
                {
                    _VersionNumber = value;
                    OnPropertyChanged("VersionNumber");
                }
            }
        }

        public CIDNode[] IDNode
        {
            get { return _IDNode; }
            set { _IDNode = value; }
        }

        public virtual void SetDefaultValues()
        {
            TotalSize = TotalSize_Min;
            Count = Count_Min;
            VersionNumber = VersionNumber_Default;
            IDNode = new CIDNode[0];
        }

        /// <summary>
        /// Copies the nodes too, so the two paths share none.
        /// </summary>
        public void SetValues(CLocationID locationid)
        {
            TotalSize = locationid.TotalSize;
            Count = locationid.Count;
            VersionNumber = locationid.VersionNumber;
            IDNode = new CIDNode[locationid.IDNode.Length];
            for (int i = 0; i < IDNode.Length; i++)
            {
                IDNode[i] = new CIDNode(locationid.IDNode[i]);
            }
        }

        public override bool Equals(object other)
        {
            return (other is CLocationID) &&
                (_TotalSize == ((CLocationID)other)._TotalSize) &&
                (_Count == ((CLocationID)other)._Count) &&
                (_VersionNumber == ((CLocationID)other)._VersionNumber) &&
                IDNodeEquals(((CLocationID)other)._IDNode);
        }

        public override int GetHashCode()
        {
            return _TotalSize.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return IsValidTotalSize(_TotalSize) &&
                IsValidCount(_Count) &&
                IsValidVersionNumber(_VersionNumber);
        }

        /// <summary>
        /// Layout: TotalSize (4), Count (2), VersionNumber (1), the number of nodes (4), then each
        /// node's payload.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, (UInt16)Constants.EDataType.LocationID, C1Packet.PacketVersion);
            try
            {
                C1Packet.SPayload[] nodes = new C1Packet.SPayload[_IDNode.Length];
                uint nodesLength = 0;
                for (int i = 0; i < _IDNode.Length; i++)
                {
                    _IDNode[i].GetPayloadData(out nodes[i]);
                    nodesLength += nodes[i].Header.PayloadLength;
                }
                uint index = 0;
                payload.Payload = new byte[4 + 2 + 1 + 4 + nodesLength];
                BitConverter.GetBytes(_TotalSize).CopyTo(payload.Payload, index);
                index += 4;
                BitConverter.GetBytes(_Count).CopyTo(payload.Payload, index);
                index += 2;
                payload.Payload[index++] = _VersionNumber;
                BitConverter.GetBytes((UInt32)_IDNode.Length).CopyTo(payload.Payload, index);
                index += 4;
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

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != (UInt16)Constants.EDataType.LocationID)
            {
                return false;
            }
            bool ret = true;
            if (!sendNotifications) { _SendNotification = false; }
            try
            {
                uint index = 0;
                TotalSize = BitConverter.ToUInt32(payload.Payload, (int)index);
                index += 4;
                Count = BitConverter.ToUInt16(payload.Payload, (int)index);
                index += 2;
                VersionNumber = payload.Payload[index++];
                UInt32 nodeCount = BitConverter.ToUInt32(payload.Payload, (int)index);
                index += 4;
                if (nodeCount > (uint)payload.Payload.Length - index)
                {
                    ret = false;
                }
                else
                {
                    _IDNode = new CIDNode[nodeCount];
                    for (int i = 0; i < nodeCount && ret; i++)
                    {
                        _IDNode[i] = new CIDNode();
                        ret = _IDNode[i].SetPayloadData(C1Packet.ByteArrayToPayload(payload.Payload, ref index), isCopy, sendNotifications);
                    }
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

        protected bool IsValidTotalSize(UInt32 totalsize)
        {
            return totalsize >= TotalSize_Min && totalsize <= TotalSize_Max;
        }

        protected bool IsValidCount(UInt16 count)
        {
            return count >= Count_Min && count <= Count_Max;
        }

        protected bool IsValidVersionNumber(Byte versionnumber)
        {
            return versionnumber >= VersionNumber_Min && versionnumber <= VersionNumber_Max;
        }

        public bool IDNodeEquals(CIDNode[] other)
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

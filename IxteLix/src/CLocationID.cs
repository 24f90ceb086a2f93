using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IxteLix
{
    /// <summary>
    /// The path of an object: the nodes from the kernel down to the object itself.
    /// </summary>
    public class CLocationID : ILocationID, INotifyPropertyChanged
    {
        public enum EVersion : byte
        {
            Version1 = 1,
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SLocationID
        {
            public UInt32 TotalSize;
            public Byte Count;
            public Byte VersionNumber;
        }

        private SLocationID _LocationID;
        private CIDNode[] _IDNode;
        private UInt32 _IDNodeCount;

        private bool _SendNotification = true;

        public CLocationID()
        {
            _IDNodeCount = (UInt32)0;
            _IDNode = new CIDNode[_IDNodeCount];
            SetDefaultValues();
        }

        public CLocationID(CLocationID locationid)
            : this()
        {
            SetValues(locationid);
        }

        public CLocationID(C1Packet.SPayload payload)
            : this()
        {
            SetPayloadData(payload, false, true);
        }

        public UInt32 TotalSize
        {
            get { return _LocationID.TotalSize; }
            set
            {
                _LocationID.TotalSize = value;
                OnPropertyChanged("TotalSize");
            }
        }

        public Byte Count
        {
            get { return _LocationID.Count; }
            set
            {
                Byte t = value;
                if (t > Count_Max) { t = Count_Max; }
                _LocationID.Count = t;
                OnPropertyChanged("Count");
            }
        }

        public Byte VersionNumber
        {
            get { return _LocationID.VersionNumber; }
            set
            {
                _LocationID.VersionNumber = value;
                OnPropertyChanged("VersionNumber");
            }
        }

        public CIDNode[] IDNode
        {
            get { return _IDNode; }
            set { _IDNode = value; _IDNodeCount = (UInt32)value.Length; }
        }

        public static Byte Count_Max
        {
            get { return 10; }
        }

        public static Byte VersionNumber_Default
        {
            get { return 1; }
        }

        public virtual void SetDefaultValues()
        {
            TotalSize = 0;
            Count = 0;
            VersionNumber = VersionNumber_Default;
            IDNode = new CIDNode[0];
        }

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
            return (other is CLocationID) &&
                (_LocationID.TotalSize == ((CLocationID)other)._LocationID.TotalSize) &&
                (_LocationID.Count == ((CLocationID)other)._LocationID.Count) &&
                (_LocationID.VersionNumber == ((CLocationID)other)._LocationID.VersionNumber) &&
                IDNodeEquals(((CLocationID)other)._IDNode);
        }

        public override int GetHashCode()
        {
            return _LocationID.TotalSize.GetHashCode();
        }

        /// <summary>
        /// A path holds at most Count_Max nodes.
        /// </summary>
        public virtual Boolean IsValid()
        {
            return _LocationID.Count <= Count_Max;
        }

        /// <summary>
        /// Layout: TotalSize (4), Count (1), VersionNumber (1), the node count (4), then each node's
        /// payload.
        /// </summary>
        public virtual Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            Boolean ret = true;
            C1Packet.InitPayload(out payload, (UInt16)Constants.EDataType.LocationID, 3);
            try
            {
                UInt32 arrayPayLoadSize = 0;
                C1Packet.SPayload[] tempPayLoad = new C1Packet.SPayload[_IDNode.Length];
                for (Int32 i = 0; i < _IDNode.Length; i++)
                {
                    _IDNode[i].GetPayloadData(out tempPayLoad[i]);
                    arrayPayLoadSize += tempPayLoad[i].Header.PayloadLength;
                }
                UInt32 index = 0;
                payload.Payload = new Byte[4 + 1 + 1 + 4 + arrayPayLoadSize];

                BitConverter.GetBytes(_LocationID.TotalSize).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                payload.Payload[index++] = _LocationID.Count;
                payload.Payload[index++] = _LocationID.VersionNumber;
                BitConverter.GetBytes(_IDNodeCount).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);

                for (Int32 i = 0; i < tempPayLoad.Length; i++)
                {
                    C1Packet.PayloadToByteArray(tempPayLoad[i]).CopyTo(payload.Payload, index);
                    index += tempPayLoad[i].Header.PayloadLength;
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
            Boolean ret = true;
            if (payload.Header.PayloadType == (UInt16)Constants.EDataType.LocationID)
            {
                try
                {
                    if (!sendNotifications) { _SendNotification = false; }
                    UInt32 index = 0;
                    TotalSize = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    Count = payload.Payload[index++];
                    VersionNumber = payload.Payload[index++];
                    UInt32 idNodeCount = BitConverter.ToUInt32(payload.Payload, (Int32)index);
                    index += 4;
                    if (idNodeCount > (UInt32)payload.Payload.Length - index)
                    {
                        ret = false;
                    }
                    else
                    {
                        CIDNode[] nodes = new CIDNode[idNodeCount];
                        for (Int32 i = 0; i < idNodeCount && ret; i++)
                        {
                            C1Packet.SPayload tempPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                            nodes[i] = new CIDNode();
                            ret = nodes[i].SetPayloadData(tempPayload, isCopy, sendNotifications);
                        }
                        IDNode = nodes;
                    }
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("LocationID");
                    }
                }
                catch
                {
                    if (!sendNotifications) { _SendNotification = true; }
                    ret = false;
                }
            }
            else
            {
                ret = false;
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

        #region INotifyPropertyChanged Impliments
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}

using System;
using System.ComponentModel;

namespace IxteLix
{
    /// <summary>
    /// One step of a CLocationID: the object's node type and its ID.
    /// </summary>
    public class CIDNode : IIDNode, INotifyPropertyChanged
    {
        /// <summary>
        /// Node types that the classes name; the others write their number as is (a class's node
        /// type is its payload type less 10).
        /// </summary>
        public enum ENodeId : ushort
        {
            Channel = 1,
        }

        private UInt32 _ObjectID;
        private UInt16 _Type;

        public CIDNode()
        {
            SetDefaultValues();
        }

        public CIDNode(CIDNode idnode) : this()
        {
            SetValues(idnode);
        }

        public UInt32 ObjectID
        {
            get { return _ObjectID; }
            set { _ObjectID = value; OnPropertyChanged("ObjectID"); }
        }

        public UInt16 Type
        {
            get { return _Type; }
            set { _Type = value; OnPropertyChanged("Type"); }
        }

        public virtual void SetDefaultValues()
        {
            ObjectID = 0;
            Type = 0;
        }

        public void SetValues(CIDNode idnode)
        {
            ObjectID = idnode.ObjectID;
            Type = idnode.Type;
        }

        public override bool Equals(object other)
        {
            return (other is CIDNode) && (_Type == ((CIDNode)other)._Type) && (_ObjectID == ((CIDNode)other)._ObjectID);
        }

        public override int GetHashCode()
        {
            return (int)(_Type * 397 ^ _ObjectID);
        }

        public virtual bool IsValid()
        {
            return true;
        }

        /// <summary>
        /// Layout: Type (2 bytes), ObjectID (4 bytes).
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.InitPayload(out payload, (UInt16)Constants.EDataType.IDNode, 3);
            payload.Payload = new byte[6];
            BitConverter.GetBytes(_Type).CopyTo(payload.Payload, 0);
            BitConverter.GetBytes(_ObjectID).CopyTo(payload.Payload, 2);
            C1Packet.CalculatePayloadLength(ref payload);
            return true;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != (UInt16)Constants.EDataType.IDNode || payload.Payload.Length < 6)
            {
                return false;
            }
            _Type = BitConverter.ToUInt16(payload.Payload, 0);
            _ObjectID = BitConverter.ToUInt32(payload.Payload, 2);
            if (sendNotifications) { OnPropertyChanged("IDNode"); }
            return true;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}

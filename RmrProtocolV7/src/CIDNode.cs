using System;
using System.ComponentModel;

namespace RmrProtocol_V7
{
    /// <summary>
    /// One step of a CLocationID: the object's type (its EDataType) and its ID.
    /// </summary>
    public class CIDNode : IRRoomRObj, INotifyPropertyChanged
    {
        private UInt16 _Type;
        private UInt32 _ObjectID;
        private bool _SendNotification = true;

        public CIDNode()
        {
            SetDefaultValues();
        }

        public CIDNode(CIDNode idnode) : this()
        {
            SetValues(idnode);
        }

        public UInt16 Type
        {
            get { return _Type; }
            set { _Type = value; OnPropertyChanged("Type"); }
        }

        public UInt32 ObjectID
        {
            get { return _ObjectID; }
            set { _ObjectID = value; OnPropertyChanged("ObjectID"); }
        }

        public virtual void SetDefaultValues()
        {
            Type = 0;
            ObjectID = 0;
        }

        public void SetValues(CIDNode idnode)
        {
            Type = idnode.Type;
            ObjectID = idnode.ObjectID;
        }

        public override bool Equals(object other)
        {
            return (other is CIDNode) && (_Type == ((CIDNode)other)._Type) && (_ObjectID == ((CIDNode)other)._ObjectID);
        }

        public override int GetHashCode()
        {
            return (int)(_Type * 397 ^ _ObjectID);
        }

        /// <summary>
        /// Layout: Type (2 bytes), then ObjectID (4 bytes).
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.InitPayload(out payload, (UInt16)Constants.EDataType.IDNode, 7);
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
            if (_SendNotification && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}

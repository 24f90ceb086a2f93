using System;
using System.ComponentModel;

namespace SellaLin
{
    /// <summary>
    /// One step of a CLocationID: the object's type (its EObjects code) and its ID.
    /// </summary>
    public class CIDNode : IRRoomRObj, INotifyPropertyChanged
    {
        private UInt32 _Type;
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

        public UInt32 Type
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

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.InitPayload(out payload, (UInt16)Constants.EDataType.IDNode, C1Packet.PacketVersion);
            payload.Payload = new byte[8];
            BitConverter.GetBytes(_Type).CopyTo(payload.Payload, 0);
            BitConverter.GetBytes(_ObjectID).CopyTo(payload.Payload, 4);
            C1Packet.CalculatePayloadLength(ref payload);
            return true;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != (UInt16)Constants.EDataType.IDNode || payload.Payload.Length < 8)
            {
                return false;
            }
            _Type = BitConverter.ToUInt32(payload.Payload, 0);
            _ObjectID = BitConverter.ToUInt32(payload.Payload, 4);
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

using System;
using System.ComponentModel;
using System.Xml.Linq;

namespace BradeTia
{
    /// <summary>
    /// One step of a location: the type of an object and its ID among the objects of that type.
    /// </summary>
    public class CIDNode : IRRoomRObj, INotifyPropertyChanged
    {
        private UInt32 _Type;
        private UInt32 _ObjectID;

        public CIDNode()
        {
        }

        public CIDNode(CIDNode idnode)
        {
            _Type = idnode.Type;
            _ObjectID = idnode.ObjectID;
        }

        public UInt32 Type
        {
            get
            {
                return _Type;
            }
            set
            {
                _Type = value;
                OnPropertyChanged("Type");
            }
        }

        public UInt32 ObjectID
        {
            get
            {
                return _ObjectID;
            }
            set
            {
                _ObjectID = value;
                OnPropertyChanged("ObjectID");
            }
        }

        public override bool Equals(object other)
        {
            CIDNode node = other as CIDNode;
            return node != null && node._Type == _Type && node._ObjectID == _ObjectID;
        }

        public override int GetHashCode()
        {
            return (int)(_Type * 397 ^ _ObjectID);
        }

        /// <summary>
        /// Layout: Type, then ObjectID, four bytes each.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            C1Packet.InitPayload(out payload, (UInt16)Constants.EDataType.eCIDNode);
            payload.Payload = new byte[8];
            BitConverter.GetBytes(_Type).CopyTo(payload.Payload, 0);
            BitConverter.GetBytes(_ObjectID).CopyTo(payload.Payload, 4);
            C1Packet.CalculatePayloadLength(ref payload);
            return true;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            if (payload.Header.PayloadType != (UInt16)Constants.EDataType.eCIDNode || payload.Payload.Length < 8)
            {
                return false;
            }
            _Type = BitConverter.ToUInt32(payload.Payload, 0);
            _ObjectID = BitConverter.ToUInt32(payload.Payload, 4);
            if (sendNotifications)
            {
                OnPropertyChanged("IDNode");
            }
            return true;
        }

        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            XElement node = new XElement(name == "" ? "IDNode" : name + "_IDNode");
            node.SetAttributeValue("XmlArrayIndex", index);
            node.SetAttributeValue("Type", _Type);
            node.SetAttributeValue("ObjectID", _ObjectID);
            rootNode.Add(node);
            return true;
        }

        public virtual bool FromXml(XElement rootNode, string name = "")
        {
            bool ret = true;
            try
            {
                XAttribute type = rootNode.Attribute("Type");
                XAttribute objectID = rootNode.Attribute("ObjectID");
                if (type != null)
                {
                    _Type = Convert.ToUInt32(type.Value);
                }
                if (objectID != null)
                {
                    _ObjectID = Convert.ToUInt32(objectID.Value);
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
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

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Linq;

namespace BradeTia
{
    /// <summary>
    /// Where an object stands: the path of IDNodes from its device or room down to it.
    /// </summary>
    public class CLocationID : IRRoomRObj, INotifyPropertyChanged
    {
        private UInt32 _TotalSize;
        private UInt16 _Count;
        private Byte _VersionNumber = 1;
        private CIDNode[] _IDNode = new CIDNode[0];

        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        public CLocationID()
        {
        }

        public CLocationID(CLocationID locationid)
        {
            _TotalSize = locationid.TotalSize;
            _Count = locationid.Count;
            _VersionNumber = locationid.VersionNumber;
            _IDNode = locationid.IDNode.Select(node => new CIDNode(node)).ToArray();
        }

        public CLocationID(C1Packet.SPayload payload) : this()
        {
            SetPayloadData(payload, false, true);
        }

        /// <summary>
        /// The length of this location's payload.
        /// </summary>
        public UInt32 TotalSize
        {
            get
            {
                return _TotalSize;
            }
            set
            {
                _TotalSize = value;
                OnPropertyChanged("TotalSize");
            }
        }

        /// <summary>
        /// The number of nodes the location uses.
        /// </summary>
        public UInt16 Count
        {
            get
            {
                return _Count;
            }
            set
            {
                _Count = value;
                OnPropertyChanged("Count");
            }
        }

        public Byte VersionNumber
        {
            get
            {
                return _VersionNumber;
            }
            set
            {
                _VersionNumber = value;
                OnPropertyChanged("VersionNumber");
            }
        }

        public CIDNode[] IDNode
        {
            get
            {
                return _IDNode;
            }
            set
            {
                _IDNode = value;
                OnPropertyChanged("IDNode");
            }
        }

        public override bool Equals(object other)
        {
            CLocationID location = other as CLocationID;
            return location != null &&
                location._TotalSize == _TotalSize &&
                location._Count == _Count &&
                location._VersionNumber == _VersionNumber &&
                location._IDNode.SequenceEqual(_IDNode);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Layout: TotalSize (4 bytes), Count (2), VersionNumber (1), the number of nodes (4), then
        /// each node's payload.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, (UInt16)Constants.EDataType.eCLocationID);
            try
            {
                List<byte> data = new List<byte>();
                data.AddRange(BitConverter.GetBytes(_TotalSize));
                data.AddRange(BitConverter.GetBytes(_Count));
                data.Add(_VersionNumber);
                data.AddRange(BitConverter.GetBytes((UInt32)_IDNode.Length));
                foreach (CIDNode node in _IDNode)
                {
                    C1Packet.SPayload nodePayload;
                    node.GetPayloadData(out nodePayload);
                    data.AddRange(C1Packet.PayloadToByteArray(nodePayload));
                }
                payload.Payload = data.ToArray();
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
            if (payload.Header.PayloadType != (UInt16)Constants.EDataType.eCLocationID)
            {
                return false;
            }
            bool ret = true;
            try
            {
                uint index = 0;
                _TotalSize = BitConverter.ToUInt32(payload.Payload, (int)index);
                index += 4;
                _Count = BitConverter.ToUInt16(payload.Payload, (int)index);
                index += 2;
                _VersionNumber = payload.Payload[index++];
                UInt32 nodeCount = BitConverter.ToUInt32(payload.Payload, (int)index);
                index += 4;
                if (nodeCount > payload.Payload.Length - index)
                {
                    return false;
                }
                CIDNode[] nodes = new CIDNode[nodeCount];
                for (int i = 0; i < nodeCount && ret; i++)
                {
                    nodes[i] = new CIDNode();
                    ret = nodes[i].SetPayloadData(C1Packet.ByteArrayToPayload(payload.Payload, ref index), isCopy, sendNotifications);
                }
                _IDNode = nodes;
                if (sendNotifications)
                {
                    OnPropertyChanged("LocationID");
                }
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool ret = true;
            try
            {
                XElement node = new XElement(name == "" ? "LocationID" : name + "_LocationID");
                node.SetAttributeValue("XmlArrayIndex", index);
                node.SetAttributeValue("TotalSize", _TotalSize);
                node.SetAttributeValue("Count", _Count);
                node.SetAttributeValue("VersionNumber", _VersionNumber);
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    node.SetAttributeValue(attr.Name, attr.Value);
                }
                node.SetAttributeValue("_IDNodeCount", _IDNode.Length);
                XElement nodes = new XElement("IDNode");
                for (uint i = 0; i < _IDNode.Length && ret; i++)
                {
                    ret = _IDNode[i].ToXml(ref nodes, "IDNode", i);
                }
                node.Add(nodes);
                foreach (XElement unknown in _UnknownNodes)
                {
                    node.Add(unknown);
                }
                rootNode.Add(node);
            }
            catch
            {
                ret = false;
            }
            return ret;
        }

        public virtual bool FromXml(XElement rootNode, string name = "")
        {
            bool ret = true;
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            try
            {
                UInt32 nodeCount = 0;
                foreach (XAttribute attr in rootNode.Attributes())
                {
                    switch (attr.Name.LocalName)
                    {
                        case "TotalSize":
                            _TotalSize = Convert.ToUInt32(attr.Value);
                            break;
                        case "Count":
                            _Count = Convert.ToUInt16(attr.Value);
                            break;
                        case "VersionNumber":
                            _VersionNumber = Convert.ToByte(attr.Value);
                            break;
                        case "_IDNodeCount":
                            nodeCount = Convert.ToUInt32(attr.Value);
                            break;
                        case "XmlArrayIndex":
                            break;
                        default:
                            _UnknownAttributes.Add(attr);
                            break;
                    }
                }
                CIDNode[] nodes = new CIDNode[nodeCount];
                foreach (XElement element in rootNode.Elements())
                {
                    if (element.Name.LocalName == "IDNode" || element.Name.LocalName == "IDNode_IDNode")
                    {
                        foreach (XElement child in element.Elements())
                        {
                            uint i = Convert.ToUInt32(child.Attribute("XmlArrayIndex").Value);
                            nodes[i] = new CIDNode();
                            ret &= nodes[i].FromXml(child);
                        }
                    }
                    else
                    {
                        _UnknownNodes.Add(element);
                    }
                }
                _IDNode = nodes;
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

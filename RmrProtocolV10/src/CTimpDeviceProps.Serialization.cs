using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public partial class CTimpDeviceProps : IDeviceProps, IHaveCommunicationTestProps, IDisposable, IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// The payload type of a CTimpDeviceProps, as C1Packet names it for a kernel's device list.
        /// </summary>
        private const UInt16 TimpDevicePropsPayloadType = 1099;

        /// <summary>
        /// Writes the attributes and child sections that FromXml reads: every field of
        /// STimpDeviceProps as an attribute (IPMask as IPMask_0 to IPMask_7), then LocationID,
        /// the EthernetValues and GPIOPin slots and the single child objects.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool ret = true;
            try
            {
                XElement node = new XElement(name == "" ? "TimpDeviceProps" : name + "_TimpDeviceProps");
                node.SetAttributeValue("XmlArrayIndex", index);
                foreach (FieldInfo field in typeof(STimpDeviceProps).GetFields())
                {
                    object value = field.GetValue(_TimpDeviceProps);
                    if (field.Name == "IPMask")
                    {
                        for (int i = 0; i < IPMask.Length; i++)
                        {
                            node.SetAttributeValue("IPMask_" + i, IPMask[i] ?? "");
                        }
                    }
                    else
                    {
                        node.SetAttributeValue(field.Name, value ?? "");
                    }
                }
                foreach (XAttribute attribute in _UnknownAttributes)
                {
                    node.SetAttributeValue(attribute.Name, attribute.Value);
                }
                ret &= LocationID.ToXml(ref node);
                for (uint i = 0; i < _EthernetValues.Length; i++)
                {
                    ret &= _EthernetValues[i].ToXml(ref node, "EthernetValues", i);
                }
                for (uint i = 0; i < _GPIOPin.Length; i++)
                {
                    ret &= _GPIOPin[i].ToXml(ref node, "GPIOPin", i);
                }
                foreach (KeyValuePair<string, IRRoomRObj> child in Children())
                {
                    ret &= child.Value.ToXml(ref node, child.Key, 0);
                }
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

        /// <summary>
        /// Layout: the fields of STimpDeviceProps in declaration order (strings and each IPMask
        /// entry as string payloads, numbers as their bytes), then LocationID, the EthernetValues
        /// and GPIOPin slots and the single child objects, each as a payload.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool ret = true;
            C1Packet.InitPayload(out payload, TimpDevicePropsPayloadType, 9);
            try
            {
                List<byte> data = new List<byte>();
                foreach (FieldInfo field in typeof(STimpDeviceProps).GetFields())
                {
                    object value = field.GetValue(_TimpDeviceProps);
                    if (field.FieldType == typeof(string[]))
                    {
                        foreach (string s in (string[])value)
                        {
                            data.AddRange(C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload(s ?? "", 0)));
                        }
                    }
                    else if (field.FieldType == typeof(string))
                    {
                        data.AddRange(C1Packet.PayloadToByteArray(C1Packet.CreateStringPayload((string)value ?? "", 0)));
                    }
                    else
                    {
                        data.AddRange(C1Packet.ObjectToBytes(C1Packet.CLRTypeToRoomRTypeID.ContainsKey(field.FieldType) ? C1Packet.CLRTypeToRoomRTypeID[field.FieldType] : Constants.EDataType.Int_32, value));
                    }
                }
                foreach (IRRoomRObj child in PayloadChildren())
                {
                    C1Packet.SPayload childPayload;
                    ret &= ((dynamic)child).GetPayloadData(out childPayload);
                    data.AddRange(C1Packet.PayloadToByteArray(childPayload));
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
            if (payload.Header.PayloadType != TimpDevicePropsPayloadType)
            {
                return false;
            }
            bool ret = true;
            if (!sendNotifications)
            {
                _SendNotification = false;
            }
            try
            {
                uint index = 0;
                byte[] data = payload.Payload;
                object props = _TimpDeviceProps;
                foreach (FieldInfo field in typeof(STimpDeviceProps).GetFields())
                {
                    object value;
                    if (field.FieldType == typeof(string[]))
                    {
                        string[] masks = new string[IPMask.Length];
                        for (int i = 0; i < masks.Length; i++)
                        {
                            masks[i] = System.Text.Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(data, ref index).Payload);
                        }
                        value = masks;
                    }
                    else if (field.FieldType == typeof(string))
                    {
                        value = System.Text.Encoding.UTF8.GetString(C1Packet.ByteArrayToPayload(data, ref index).Payload);
                    }
                    else
                    {
                        int size = System.Runtime.InteropServices.Marshal.SizeOf(field.FieldType == typeof(bool) ? typeof(byte) : field.FieldType);
                        byte[] bytes = new byte[size];
                        Array.Copy(data, index, bytes, 0, size);
                        index += (uint)size;
                        value = Convert.ChangeType(C1Packet.BytesToObject(C1Packet.CLRTypeToRoomRTypeID.ContainsKey(field.FieldType) ? C1Packet.CLRTypeToRoomRTypeID[field.FieldType] : Constants.EDataType.Int_32, bytes), field.FieldType);
                    }
                    if (!(isCopy && (field.Name == "ID" || field.Name == "Name")))
                    {
                        field.SetValue(props, value);
                    }
                }
                _TimpDeviceProps = (STimpDeviceProps)props;
                foreach (IRRoomRObj child in PayloadChildren())
                {
                    C1Packet.SPayload childPayload = C1Packet.ByteArrayToPayload(data, ref index);
                    if (!(isCopy && child == LocationID))
                    {
                        ret &= ((dynamic)child).SetPayloadData(childPayload, isCopy, sendNotifications);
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
                OnPropertyChanged("TimpDeviceProps");
            }
            return ret;
        }

        /// <summary>
        /// The single child objects with the names their XML sections carry.
        /// </summary>
        private IEnumerable<KeyValuePair<string, IRRoomRObj>> Children()
        {
            yield return new KeyValuePair<string, IRRoomRObj>("SerialPort", _SerialPort);
            yield return new KeyValuePair<string, IRRoomRObj>("DanteCardInfo", _DanteCardInfo);
            yield return new KeyValuePair<string, IRRoomRObj>("VoipBase", _VoipBase);
            yield return new KeyValuePair<string, IRRoomRObj>("TelcoConfig", _TelcoConfig);
            yield return new KeyValuePair<string, IRRoomRObj>("VoipSkypeBase", _VoipSkypeBase);
            yield return new KeyValuePair<string, IRRoomRObj>("VoipVlan", _VoipVlan);
            yield return new KeyValuePair<string, IRRoomRObj>("CommunicationTestProps", _CommunicationTestProps);
            yield return new KeyValuePair<string, IRRoomRObj>("CameraProps", _CameraProps);
        }

        private IEnumerable<IRRoomRObj> PayloadChildren()
        {
            yield return LocationID;
            foreach (CEthernetValues ethernetValues in _EthernetValues)
            {
                yield return ethernetValues;
            }
            foreach (CGPIOPin pin in _GPIOPin)
            {
                yield return pin;
            }
            foreach (KeyValuePair<string, IRRoomRObj> child in Children())
            {
                yield return child.Value;
            }
        }

        #region LocationID

        /// <summary>
        /// Places this device under nodes (with its own node when addNode is set) and its
        /// Ethernet values, GPIO pins and child objects under it.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = TimpDevicePropsPayloadType;

                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                nodes.CopyTo(newnodes, 0);
                newnodes[newnodes.Length - 1] = node;

                LocationID.VersionNumber = 1;
                LocationID.Count = (UInt16)newnodes.Length;
                LocationID.IDNode = newnodes;

                C1Packet.SPayload payload;
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
            foreach (IRRoomRObj child in PayloadChildren())
            {
                if (child != LocationID)
                {
                    ((dynamic)child).SetLocationNodes(LocationID.IDNode, true);
                }
            }
        }

        private bool LeadsTo(CLocationID locationid)
        {
            if (LocationID.Count > locationid.Count)
            {
                return false;
            }
            for (ushort i = 0; i < LocationID.Count; i++)
            {
                if (!LocationID.IDNode[i].Equals(locationid.IDNode[i]))
                {
                    return false;
                }
            }
            return true;
        }

        public virtual object GetLocalObject(CLocationID locationid)
        {
            if (!LeadsTo(locationid))
            {
                return null;
            }
            if (locationid.Count == LocationID.Count)
            {
                return this;
            }
            foreach (IRRoomRObj child in PayloadChildren())
            {
                if (child != LocationID)
                {
                    object ret = ((dynamic)child).GetLocalObject(locationid);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }
            return null;
        }

        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            if (!LeadsTo(locationid))
            {
                return false;
            }
            if (locationid.Count == LocationID.Count)
            {
                if (obj is CTimpDeviceProps)
                {
                    SetValues((CTimpDeviceProps)obj);
                    return true;
                }
                return false;
            }
            foreach (IRRoomRObj child in PayloadChildren())
            {
                if (child != LocationID && ((dynamic)child).SetLocalObject(locationid, obj))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Writes and reads the collections that the newer layout of a kernel or configuration adds
    /// after the sections its older pieces handle: in a payload each collection is a count and its
    /// items' payloads, in XML an element holding its items.
    /// </summary>
    internal static class CNewerSections
    {
        public static void AppendArray(List<byte> data, Array items)
        {
            data.AddRange(BitConverter.GetBytes((UInt32)items.Length));
            foreach (object item in items)
            {
                C1Packet.SPayload payload;
                if (!((dynamic)item).GetPayloadData(out payload)) throw new InvalidOperationException();
                data.AddRange(C1Packet.PayloadToByteArray(payload));
            }
        }

        public static Array ReadArray(byte[] data, ref uint index, Type elementType, bool isCopy, bool sendNotifications, ref bool ok)
        {
            UInt32 count = BitConverter.ToUInt32(data, (int)index);
            index += 4;
            if (count > data.Length - index)
            {
                throw new FormatException();
            }
            Array items = Array.CreateInstance(elementType, count);
            for (int i = 0; i < count; i++)
            {
                C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
                dynamic item = Activator.CreateInstance(elementType);
                ok &= item.SetPayloadData(payload, isCopy, sendNotifications);
                items.SetValue(item, i);
            }
            return items;
        }

        public static bool AddArray(XElement node, string name, Array items)
        {
            bool ok = true;
            node.SetAttributeValue("_" + name + "Count", items.Length);
            XElement element = new XElement(name);
            for (UInt32 i = 0; i < items.Length; i++)
            {
                ok &= ((IRRoomRObj)items.GetValue(i)).ToXml(ref element, name, i);
            }
            node.Add(element);
            return ok;
        }

        /// <summary>
        /// Takes the collection named name out of the nodes and attributes an older FromXml kept
        /// as unknown; null when the XML has none.
        /// </summary>
        public static Array TakeArray(List<XElement> unknownNodes, List<XAttribute> unknownAttributes, string name, Type elementType, bool isCopy, bool sendNotifications, ref bool ok)
        {
            unknownAttributes.RemoveAll(a => a.Name.LocalName == "_" + name + "Count");
            XElement element = unknownNodes.FirstOrDefault(n => n.Name.LocalName == name);
            if (element == null)
            {
                return null;
            }
            unknownNodes.Remove(element);
            List<XElement> itemNodes = element.Elements().ToList();
            Array items = Array.CreateInstance(elementType, itemNodes.Count);
            foreach (XElement itemNode in itemNodes)
            {
                IRRoomRObj item = (IRRoomRObj)Activator.CreateInstance(elementType);
                ok &= item.FromXml(itemNode, "", isCopy, sendNotifications);
                items.SetValue(item, Convert.ToInt32(itemNode.Attribute("XmlArrayIndex").Value));
            }
            return items;
        }

        public static string TakeAttribute(List<XAttribute> unknownAttributes, string name)
        {
            XAttribute attribute = unknownAttributes.FirstOrDefault(a => a.Name.LocalName == name);
            if (attribute == null)
            {
                return null;
            }
            unknownAttributes.Remove(attribute);
            return attribute.Value;
        }

        public static bool ArraysEqual(Array a, Array b)
        {
            if (a.Length != b.Length)
            {
                return false;
            }
            for (int i = 0; i < a.Length; i++)
            {
                if (!a.GetValue(i).Equals(b.GetValue(i)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A copy of each item through its copy constructor.
        /// </summary>
        public static Array CopyArray(Array items)
        {
            Type elementType = items.GetType().GetElementType();
            Array copy = Array.CreateInstance(elementType, items.Length);
            for (int i = 0; i < items.Length; i++)
            {
                copy.SetValue(Activator.CreateInstance(elementType, items.GetValue(i)), i);
            }
            return copy;
        }

        public static void SetLocationNodes(Array items, CIDNode[] nodes)
        {
            foreach (object item in items)
            {
                if (CRoomRObj.IsLocated(item))
                {
                    ((dynamic)item).SetLocationNodes(nodes, true);
                }
            }
        }
    }
}

/*
 * Holds an ordered set of channel templates and converts it to and from a binary payload and an
 * XML element. The template array and its count field are kept in step by the ChannelTemplate
 * setter and by the parsers. The payload form is a 4-byte count followed by each template's own
 * serialized payload. The XML form keeps any attributes or child elements it does not recognize
 * and writes them back out unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public class CChannelTemplateLibrary : IRRoomRObj
    {
        /// <summary>
        /// Template entries in wire and XML order; the constructor leaves it empty rather than
        /// null, so Length can always be read.
        /// </summary>
        private CChannelTemplate[] _ChannelTemplate;

        /// <summary>
        /// Copy of the entry count that is written to the payload and to XML; it matches the array
        /// length except while FromXml is reading.
        /// </summary>
        private uint _ChannelTemplateCount;

        /// <summary>
        /// Child elements that FromXml did not recognize; ToXml appends them after the known
        /// content so they survive a round trip.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// Attributes that FromXml did not recognize; ToXml writes them back onto the library's
        /// element.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        public CChannelTemplateLibrary()
        {
            _ChannelTemplateCount = 0;
            // An empty array is allocated here so later code never finds the field null.
            _ChannelTemplate = new CChannelTemplate[_ChannelTemplateCount];

            SetDefaultValues();
        }

        ~CChannelTemplateLibrary()
        {
        }

        public CChannelTemplateLibrary(CChannelTemplateLibrary channeltemplatelibrary) : this()
        {
            // Builds a deep copy, since SetValues clones each template rather than sharing the
            // source objects.
            SetValues(channeltemplatelibrary);
        }

        public CChannelTemplateLibrary(C1Packet.SPayload payload) : this()
        {
			SetPayloadData(payload);
		}

        public CChannelTemplateLibrary(byte[] data) : this()
        {
            // Parsing starts at byte 0 of data; the parsed payload's header decides whether
            // SetPayloadData accepts it.
            uint uiStart = 0;
            C1Packet.SPayload packet = C1Packet.ByteArrayToPayload(data, ref uiStart);
			SetPayloadData(packet);
        }

        public CChannelTemplate[] ChannelTemplate
        {
            get
            {
                return _ChannelTemplate;
            }
            set
            {
                _ChannelTemplate = value;
                // Setting the array also resets the count, so every assignment keeps the two
                // fields in step.
                _ChannelTemplateCount = (uint)value.Length;
            }
        }

        public virtual void SetDefaultValues()
        {
            _ChannelTemplateCount = 0;
            ChannelTemplate = new CChannelTemplate[_ChannelTemplateCount];
            // The count is zero here, so the loop never runs and the library starts empty.
            for (int ui = 0; ui < _ChannelTemplate.Length; ui++)
            {
                ChannelTemplate[ui] = new CChannelTemplate();
            }
        }

        public void SetValues(CChannelTemplateLibrary channeltemplatelibrary)
        {
            ChannelTemplate = new CChannelTemplate[channeltemplatelibrary.ChannelTemplate.Length];
            for (int ui = 0; ui < ChannelTemplate.Length; ui++)
            {
                // Each entry is built with the template copy constructor, so editing this library
                // does not change the source.
                ChannelTemplate[ui] = new CChannelTemplate(channeltemplatelibrary.ChannelTemplate[ui]);
            }
        }

        public override bool Equals(object other)
        {
            return (other is CChannelTemplateLibrary
                && ChannelTemplateEquals(((CChannelTemplateLibrary)other)._ChannelTemplate));
        }

        public override int GetHashCode()
        {
            // Only the array length is hashed; equal libraries always have equal lengths, so the
            // hash stays consistent with Equals.
            return _ChannelTemplate.Length.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool bSuccess = true;
            C1Packet.InitPayload(out payload, (uint)Constants.EPayloadType.ChannelTemplateLibrary, (uint)Constants.EPayloadProtocol.RoomR);
            try
            {
                UInt32 uiPayloadLength = 0;
                // The first pass serializes every template so that their lengths can be added up
                // before the output buffer is sized.
                C1Packet.SPayload[] _payload = new C1Packet.SPayload[_ChannelTemplate.Length];
                for (int ui = 0; ui < _ChannelTemplate.Length; ui++)
                {
                    _ChannelTemplate[ui].GetPayloadData(out _payload[ui]);
                    uiPayloadLength += _payload[ui].Header.PayloadLength;
                }

                uint uiStart = 0;
                // The buffer size is the 4-byte count plus the sum of the child payload lengths.
                // With two templates of 10 and 14 bytes it is 28 bytes: the count at 0 to 3, the
                // first child at 4 and the second at 14.
                UInt32 uiSize = 4 + uiPayloadLength;
                payload.Payload = new Byte[uiSize];

                BitConverter.GetBytes(_ChannelTemplateCount).CopyTo(payload.Payload, uiStart);
                uiStart += 4;
                for (int ui = 0; ui < _payload.Length; ui++)
                {
                    C1Packet.PayloadToByteArray(_payload[ui]).CopyTo(payload.Payload, uiStart);
                    // The write offset moves forward by the child's header length, the same value
                    // that was used to size the buffer.
                    uiStart += _payload[ui].Header.PayloadLength;
                }

                // The payload header is filled in only after the body exists; any exception before
                // this point returns false, leaving the payload initialised but incomplete.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                bSuccess = false;
            }
            return bSuccess;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool bSuccess = true;
            // A payload of any other type is rejected, and the current templates are left
            // untouched.
            if (payload.Header.PayloadType == (uint)Constants.EPayloadType.ChannelTemplateLibrary)
            {
                try
                {
                    uint uiStart = 0;
                    uint uiCount = BitConverter.ToUInt32(payload.Payload, (Int32)uiStart);
                    uiStart += 4;
                    // Every entry needs at least one byte, so a count larger than the bytes left
                    // is rejected before allocating. For example, a 12-byte body allows a count of
                    // at most 8. A body shorter than 4 bytes makes the count read throw, and the
                    // catch then returns false.
                    if (uiCount > (uint)payload.Payload.Length - uiStart)
                    {
                        bSuccess = false;
                    }
                    else
                    {
                        _ChannelTemplateCount = uiCount;
                        _ChannelTemplate = new CChannelTemplate[_ChannelTemplateCount];
                        for (int ui = 0; ui < _ChannelTemplateCount; ui++)
                        {
                            // ByteArrayToPayload moves uiStart forward through the ref argument,
                            // so each pass reads the next child payload.
                            C1Packet.SPayload _payload = C1Packet.ByteArrayToPayload(payload.Payload, ref uiStart);
                            ChannelTemplate[ui] = new CChannelTemplate();
                            if (!ChannelTemplate[ui].SetPayloadData(_payload, isCopy, sendNotifications))
                            {
                                bSuccess = false;
                                // Parsing stops at the first failing template; entries after it
                                // stay null and the count still holds the declared value.
                                break;
                            }
                        }
                    }
                }
                catch
                {
                    bSuccess = false;
                }
            }
            else
            {
                bSuccess = false;
            }
            return bSuccess;
        }

        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool bSuccess = true;
            try
            {
                // When a name is given, the element name gets that name as a prefix, so several
                // libraries can sit under the same parent.
                XElement node = new XElement(name == "" ? "ChannelTemplateLibrary" : name + "_ChannelTemplateLibrary");
                node.SetAttributeValue("XmlArrayIndex", index);
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    node.SetAttributeValue(attr.Name, attr.Value);
                }

                node.SetAttributeValue("_ChannelTemplateCount", _ChannelTemplateCount);
                // All templates are wrapped in one ChannelTemplate element, and each child records
                // its position in an XmlArrayIndex attribute.
                XElement childNode = new XElement("ChannelTemplate");
                for (uint ui = 0; ui < _ChannelTemplateCount; ui++)
                {
                    bSuccess = ChannelTemplate[ui].ToXml(ref childNode, "ChannelTemplate", ui);
                    // If a child fails, the method returns before anything is added to rootNode.
                    if (!bSuccess) return bSuccess;
                }
                node.Add(childNode);
                foreach (XElement childNode2 in _UnknownNodes)
                {
                    node.Add(childNode2);
                }

                rootNode.Add(node);
            }
            catch
            {
                bSuccess = false;
            }

            return bSuccess;
        }

        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool bSuccess = true;
            uint uiXmlArrayIndex = 0;
            // The unknown lists are cleared first so that repeated calls do not collect
            // duplicates.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // Attributes are read before child elements, so the count is known before the array is
            // sized below.
            foreach (XAttribute attr in rootNode.Attributes())
            {
                string strElementName = attr.Name.LocalName;
                switch (strElementName)
                {
                    case "_ChannelTemplateCount":
                        _ChannelTemplateCount = Convert.ToUInt32(attr.Value);
                        break;
                    case "XmlArrayIndex":
                        uiXmlArrayIndex = Convert.ToUInt32(attr.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(attr);
                        break;
                }
            }

            foreach (XElement node in rootNode.Elements())
            {
                string strElementName = node.Name.LocalName;
                switch (strElementName)
                {
                    case "ChannelTemplate":
                    case "ChannelTemplate_ChannelTemplate":
                        // The array is reallocated only when its length differs from the count;
                        // otherwise existing entries are kept and updated in place.
                        if (ChannelTemplate.Length != _ChannelTemplateCount)
                            ChannelTemplate = new CChannelTemplate[_ChannelTemplateCount];

                        foreach (XElement node2 in node.Elements())
                        {
                            strElementName = node2.Name.LocalName;
                            switch (strElementName)
                            {
                                case "ChannelTemplate":
                                case "ChannelTemplate_ChannelTemplate":
                                    // Each template goes to the slot named by its XmlArrayIndex
                                    // attribute, not to its position in the document, so the order
                                    // of elements does not matter.
                                    uiXmlArrayIndex = Convert.ToUInt32(node2.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    if (ChannelTemplate[uiXmlArrayIndex] == null)
                                        ChannelTemplate[uiXmlArrayIndex] = new CChannelTemplate();
                                    bSuccess = ChannelTemplate[uiXmlArrayIndex].FromXml(node2, "", isCopy, sendNotifications);
                                    if (!bSuccess)
                                        return bSuccess;
                                    break;
                                default:
                                    _UnknownNodes.Add(node2);
                                    break;
                            }
                        }
                        break;
                    default:
                        _UnknownNodes.Add(node);
                        break;
                }
            }
            return bSuccess;
        }

        private void SetChannelTemplateArray()
        {
            // Allocates count entries and fills each one with a default template, in contrast to
            // SetPayloadData, which fills entries from parsed data.
            _ChannelTemplate = new CChannelTemplate[_ChannelTemplateCount];
            for (uint ui = 0; ui < _ChannelTemplateCount; ui++)
            {
                _ChannelTemplate[ui] = new CChannelTemplate();
            }
        }

        public bool ChannelTemplateEquals(CChannelTemplate[] other)
        {
            bool bEqual = true;
            // Arrays of different lengths are unequal without any element being compared; two
            // empty arrays count as equal.
            if (_ChannelTemplate.Length != other.Length)
            {
                return false;
            }
            else
            {
                for (int ui = 0; ui < other.Length; ui++)
                {
                    // Elements are compared in the same positions with CChannelTemplate.Equals,
                    // and the loop stops at the first mismatch.
                    bEqual = _ChannelTemplate[ui].Equals(other[ui]);
                    if (!bEqual)
                        break;
                }
            }
            return bEqual;
        }
    }
}

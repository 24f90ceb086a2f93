/*
 * Holds one device's ethernet values and moves them between an in-memory object, a binary payload
 * and an XML element. Every constructor first applies the defaults, then optionally copies from
 * another instance or decodes a payload. The binary form nests the ethernet values' own serialized
 * payload inside a REDUNDNATDEVINFO payload. FromXml keeps any XML it does not recognise, and
 * ToXml writes it back, so content this class does not parse survives a read–write round trip.
 */
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public class CRedundantDevInfo : IRRoomRObj
    {
        #region Declarations
        /// <summary>
        /// The only protocol data held; Equals and GetHashCode depend on it alone.
        /// </summary>
        CEthernetValues _EthernetValues = new CEthernetValues();                      //!< Holds the ethernet data of the device
        /// <summary>
        /// Cleared at the start of each FromXml call, so repeated loads do not accumulate entries.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();                //!< Stores unknown XML elements, filled by FromXml
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();       //!< Stores unknown XML attributes, filled by FromXml
        #endregion

        #region Constructor, Destructor
        public CRedundantDevInfo()
            : base()
        {
            SetDefaultValues();
        }

        public CRedundantDevInfo(CRedundantDevInfo redundantdevinfo)
            : this()
        {
            SetValues(redundantdevinfo);
        }

        /// <summary>
        /// The bool result is discarded, so a payload of another type leaves the default values in
        /// place.
        /// </summary>
        public CRedundantDevInfo(C1Packet.SPayload payload) : this() 
        {
            SetPayloadData(payload);
        }

        public CRedundantDevInfo(byte[] data) : this()
        {
            UInt32 offset = 0;
            // Decoding starts at the first byte; the offset value after the call is not used.
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref offset);
            SetPayloadData(payload);
        }

        ~CRedundantDevInfo()
        {
        }
        #endregion

        #region Setter/Getters
        public CEthernetValues EthernetValues
        {
            get { return _EthernetValues; }
            set { _EthernetValues = value; }
        }
        #endregion

        #region Methodes
        public virtual void SetDefaultValues()
        {
            EthernetValues.SetDefaultValues();
            // Overrides whatever ID the ethernet defaults chose, so a fresh instance always has ID
            // 1.
            EthernetValues.ID = 1;
        }

        public void SetValues(CRedundantDevInfo redundantdevinfo)
        {
            // Builds a new CEthernetValues from the source's values instead of assigning its
            // reference; a null argument throws.
            EthernetValues = new CEthernetValues(redundantdevinfo.EthernetValues);
        }

        public override bool Equals(object other)
        {
            // Unknown XML attributes and nodes are ignored, so instances loaded from different XML
            // can still be equal.
            return other is CRedundantDevInfo && _EthernetValues.Equals(((CRedundantDevInfo)other)._EthernetValues);
        }

        public override int GetHashCode()
        {
            // Only the ID feeds the hash, so instances that differ in other ethernet fields may
            // share a hash.
            return _EthernetValues.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return true;
        }

        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool bRet = true;
            // SetPayloadData accepts only payloads carrying this type.
            C1Packet.InitPayload(out payload, (uint)C1Packet.MsgInfoType.REDUNDNATDEVINFO, 9);

            try
            {
                C1Packet.SPayload ethernetValuesPayload;
                // A false result here is returned, but the bytes are still copied.
                bRet = EthernetValues.GetPayloadData(out ethernetValuesPayload);
                UInt32 offset = 0;
                UInt32 length = ethernetValuesPayload.Header.PayloadLength;
                payload.Payload = new byte[length];
                C1Packet.PayloadToByteArray(ethernetValuesPayload).CopyTo(payload.Payload, offset);
                offset += ethernetValuesPayload.Header.PayloadLength;

                // Recomputed once the payload bytes are filled in.
                C1Packet.CalculatePayloadLength (ref payload);
            }
            catch
            {
                bRet = false;
            }

            return bRet;
        }

        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool bRet = true;

            // Any other type returns false without touching the current values.
            if (payload.Header.PayloadType == (uint)C1Packet.MsgInfoType.REDUNDNATDEVINFO)
            {
                try
                {
                    UInt32 ethernetValuesOffset = 0;
                    // The outer payload's bytes are themselves a complete serialized payload for
                    // the ethernet values.
                    C1Packet.SPayload ethernetValuesPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref ethernetValuesOffset);
                    bRet = EthernetValues.SetPayloadData(ethernetValuesPayload, isCopy, sendNotifications);
                }
                catch
                {
                    bRet = false;
                }
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Fills an XML node with the content of the CRedundantDevInfo instance
        /// </summary>
        /// <param name="rootNode">Node the informations of the instance should be added to as child node</param>
        /// <param name="name">Name which separates different instances of this kind (1 class can contain multiple instances of a property)</param>
        /// <returns>True if the content was set successfully, false otherwise</returns>
        public virtual bool ToXml(ref XElement rootNode, string name = "", UInt32 index = 0)
        {
            bool bRet = true;
            try
            {
                // With name "" the element is "RedundantDevInfo"; with name "Dev2" it becomes
                // "Dev2_RedundantDevInfo".
                XElement redundantDevInfoNode = new XElement(name == "" ? "RedundantDevInfo" : name + "_RedundantDevInfo");
                // FromXml parses this attribute but does not store it.
                redundantDevInfoNode.SetAttributeValue("XmlArrayIndex", index);

                foreach (XAttribute unknownAttribute in _UnknownAttributes)
                {
                    // FromXml never stores XmlArrayIndex among the unknown attributes, so the
                    // index set above is not overwritten here.
                    redundantDevInfoNode.SetAttributeValue(unknownAttribute.Name, unknownAttribute.Value);
                }

                // FromXml accepts this child under either "EthernetValues" or
                // "EthernetValues_EthernetValues".
                bRet = EthernetValues.ToXml(ref redundantDevInfoNode, "EthernetValues");
                // Returning here leaves rootNode unchanged, because the new element is added only
                // at the end.
                if (!bRet) return bRet;

                foreach (XNode unknownNode in _UnknownNodes)
                {
                    // LINQ to XML clones a node that already has a parent, so nodes kept from a
                    // previous document stay attached there.
                    redundantDevInfoNode.Add (unknownNode);
                }

                rootNode.Add(redundantDevInfoNode);
            }
            catch
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// Sets the content of the CRedundantDevInfo instance to the one of an XML node
        /// </summary>
        /// <param name="rootNode">Node of the XML file which shoud contain the needed informations</param>
        /// <param name="name">Name which separates different instances of this kind (1 class can contain multiple instances of a property)</param>
        /// <returns>True if content was set successfully, false otherwise</returns>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool bRet = true;

            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            foreach (XAttribute attribute in rootNode.Attributes())
            {
                string attributeName = attribute.Name.LocalName;
                switch (attributeName)
                {
                    case "XmlArrayIndex":
                        // The converted value is thrown away; a non-numeric value throws, and the
                        // exception is not caught in this method.
                        Convert.ToUInt32(attribute.Value);
                        break;
                    default:
                        _UnknownAttributes.Add(attribute);
                        break;
                }
            }

            foreach (XElement node in rootNode.Elements())
            {
                switch (node.Name.LocalName)
                {
                    case "EthernetValues":
                    case "EthernetValues_EthernetValues":
                        bRet = EthernetValues.FromXml(node, "", isCopy, sendNotifications);
                        // Stops at the first failing child, so later unknown elements are not
                        // collected.
                        if (!bRet) return bRet;
                        break;
                    default:
                        _UnknownNodes.Add(node);
                        break;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Compares against a standalone CEthernetValues rather than another CRedundantDevInfo.
        /// </summary>
        public bool EthernetValuesEquals(CEthernetValues other)
        {
            return _EthernetValues.Equals(other);
        }
        #endregion
    }
}

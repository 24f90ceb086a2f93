/*
 * Holds a variable-length list of CDeviceNetworkInfo entries and converts it to and from a binary
 * packet and an XML element. The array and its count are kept together. The DeviceNetworkInfo
 * setter recomputes the count from the array length, the packet writes the count as a UInt32 ahead
 * of the entries' own payloads, and both readers size the array from the count they read back.
 * Encoding and decoding of each entry is left to CDeviceNetworkInfo's GetPayloadData,
 * SetPayloadData, ToXml and FromXml. Unrecognized XML items are kept for a later write.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Linq;
using System.Text;

namespace RmrProtocol_V10
{
    public class CGetStackNetworkInfo : IRCommand
    {
        #region Structure
         
        #endregion /*Structure*/        

        #region Data
        /// <summary>
        /// Entries in order. The readers can leave slots null when they stop early or when the XML
        /// does not fill every index.
        /// </summary>
        private CDeviceNetworkInfo[] _DeviceNetworkInfo;
        /// <summary>
        /// Entry count written to the packet and to XML. The DeviceNetworkInfo setter resets it,
        /// but SetPacketData, FromXml and SetDefaultValues also assign it directly.
        /// </summary>
        private UInt32 _DeviceNetworkInfoCount;
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        #endregion

        #region Constructor
        public CGetStackNetworkInfo()
        {
            // Count and array are set before SetDefaultValues, so the field is never null.
            _DeviceNetworkInfoCount = 0;
            _DeviceNetworkInfo = new CDeviceNetworkInfo[_DeviceNetworkInfoCount];

            SetDefaultValues();
            return;
        }

        public CGetStackNetworkInfo(CGetStackNetworkInfo getstacknetworkinfo) : this()
        {
            SetValues(getstacknetworkinfo);
            return;
        }

        public CGetStackNetworkInfo(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
            return;
        }

        public CGetStackNetworkInfo(Byte[] data) : this()
        {
            // Parsing starts at offset 0. The result of SetPacketData is not checked, so a failed
            // parse leaves whatever was read before the failure.
            UInt32 index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
            return;
        }

        ~CGetStackNetworkInfo()
        {
            return;
        }
        #endregion

        #region Properties
        
        //Structure Get Set
        public CDeviceNetworkInfo[] DeviceNetworkInfo
        {
            get
            {
                return this._DeviceNetworkInfo;
            }
            set
            {
                // The array is stored as given, not copied, so the caller and this object share
                // it. A null value throws on value.Length after the field has already been
                // replaced.
                _DeviceNetworkInfo = value;
                _DeviceNetworkInfoCount = (UInt32)value.Length;
            }
        }

                     
        #endregion /*Properties*/

        #region Methods
        public virtual void SetDefaultValues()
        {
            //Default values assume CGetStackNetworkInfo is reset before being configured by user for other values
            _DeviceNetworkInfoCount = 0;
            // With the count at 0 this leaves an empty array, and the fill loop does nothing.
            DeviceNetworkInfo = new CDeviceNetworkInfo[_DeviceNetworkInfoCount];
            for (Int32 i = 0; i < _DeviceNetworkInfo.Length; i++)
            {
                DeviceNetworkInfo[i] = new CDeviceNetworkInfo();
            }


        }

        public void SetValues(CGetStackNetworkInfo getstacknetworkinfo)
        {
            // Deep copy: each entry is built with the CDeviceNetworkInfo constructor that takes
            // the source entry, so the two objects share no entries. Assigning through the
            // property also updates the count.
            DeviceNetworkInfo = new CDeviceNetworkInfo[getstacknetworkinfo.DeviceNetworkInfo.Length];
            for (Int32 i = 0; i < DeviceNetworkInfo.Length; i++)
            {
                DeviceNetworkInfo[i] = new CDeviceNetworkInfo(getstacknetworkinfo.DeviceNetworkInfo[i]);
            }

        }

        public override bool Equals(Object other)
        {
            Boolean equals = false;

            if (other is CGetStackNetworkInfo)
            {
                // Entries are compared one by one, in order, through DeviceNetworkInfoEquals.
                equals = DeviceNetworkInfoEquals(((CGetStackNetworkInfo)other)._DeviceNetworkInfo);
            }

            return equals;
        }

        public override Int32 GetHashCode()
        {
            // Only the length is hashed. This stays consistent with Equals, because equal objects
            // have arrays of equal length, but every object of the same length shares one hash.
            return _DeviceNetworkInfo.Length.GetHashCode();
        }

        
        public virtual Boolean IsValid()
        {
            Boolean valid = true;

            
            return valid;
        }

        public Constants.EPayloadType PayloadType
        {
            get
            {
                return Constants.EPayloadType.GetStackNetworkInfo;
            }
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (Byte)Constants.EPayloadType.GetStackNetworkInfo, (Byte)Constants.EPayloadVersion.GetStackNetworkInfo);

            //Infer that we have a structure we can loop through
            UInt32 DeviceNetworkInfoPayloadLength = 0;
           
            // Each entry serializes itself first, so its Header.PayloadLength can be summed before
            // the buffer is allocated. For example, three 12-byte entries give 4 + 36 = 40 bytes.
            C1Packet.SPayload[] DeviceNetworkInfoPayload = new C1Packet.SPayload[_DeviceNetworkInfo.Length];
            for(Int32 i = 0; i < _DeviceNetworkInfo.Length; i++)
            {
                _DeviceNetworkInfo[i].GetPayloadData(out DeviceNetworkInfoPayload[i]);
                DeviceNetworkInfoPayloadLength = DeviceNetworkInfoPayloadLength + DeviceNetworkInfoPayload[i].Header.PayloadLength;
            }
            
            UInt32 index = 0;
            UInt32 totalLength = 0;
            totalLength = sizeof(UInt32) +
                                DeviceNetworkInfoPayloadLength;
                                
            
            packet.Payload.Payload = new Byte[totalLength];

            // The count goes first. It comes from _DeviceNetworkInfoCount while the loops use the
            // array length; the two match as long as the array is set through the property.
            System.BitConverter.GetBytes(_DeviceNetworkInfoCount).CopyTo(packet.Payload.Payload, index);
            index = index + sizeof(UInt32);
            
            for(Int32 i = 0; i < DeviceNetworkInfoPayload.Length; i++)
            {
                C1Packet.PayloadToByteArray(DeviceNetworkInfoPayload[i]).CopyTo(packet.Payload.Payload, index);
                index = index + DeviceNetworkInfoPayload[i].Header.PayloadLength;
            }
            
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        public virtual Boolean SetPacketData(C1Packet.SPacket packet)
        {
            Boolean success = true;
            if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.GetStackNetworkInfo)
            {
                try
                {
                    UInt32 index = 0;
                    // The count is read from the first four bytes. A payload shorter than that
                    // throws, and the throw is caught as a failure.
                    UInt32 deviceNetworkInfoCount = System.BitConverter.ToUInt32(packet.Payload.Payload, (Int32)index);
                    index = index + sizeof(UInt32);
                    
                    //Each repeated element occupies at least one byte of the remaining payload
                    if (deviceNetworkInfoCount > (UInt32)packet.Payload.Payload.Length - index)
                    {
                        // For example, a 20-byte payload leaves 16 bytes after the count, so any
                        // count above 16 is refused before allocating, and the old array stays.
                        success = false;
                    }
                    else
                    {
                        // The old array is replaced before any entry is parsed. A failure part way
                        // leaves later slots null while the count still holds the full value.
                        _DeviceNetworkInfoCount = deviceNetworkInfoCount;
                        _DeviceNetworkInfo = new CDeviceNetworkInfo[_DeviceNetworkInfoCount];
                        //Repeating Element
                        for (Int32 i = 0; i < _DeviceNetworkInfoCount; i++)
                        {
                            // ByteArrayToPayload moves index past each entry, so entries are read
                            // back to back in the order GetPacketData wrote them.
                            C1Packet.SPayload DeviceNetworkInfoPayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                        
                            DeviceNetworkInfo[i] = new CDeviceNetworkInfo();
                            //Setting of structures do not assume reset of default values, so tell them not to set defaults
                            if (DeviceNetworkInfo[i].SetPayloadData(DeviceNetworkInfoPayload, false, true) == false)
                            {
                                success = false;
                                break;
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception, such as a read past the end, returns false. Entries parsed
                    // before it stay in place.
                    success = false;
                }
            }
            else
            {
                // Packets of other payload types are refused without changes.
                success = false;
            }
            
            return success;
        }
        
        public virtual Boolean ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            Boolean success = true;
            try
            {
                //XML element for class uses name "GetStackNetworkInfo" unless custom name is provided.
                XElement GetStackNetworkInfoXML = new XElement((name == "") ? "GetStackNetworkInfo" : (name + "_" + "GetStackNetworkInfo"));
                
                //Array index attribute identifies the index within a repeated element sequence
                GetStackNetworkInfoXML.SetAttributeValue("XmlArrayIndex", index);
                
                //Place unknown attributes back into XML
                foreach (XAttribute attrib in _UnknownAttributes)
                {
                    GetStackNetworkInfoXML.SetAttributeValue((attrib.Name), attrib.Value);
                }
   

                //Child Plugin
                GetStackNetworkInfoXML.SetAttributeValue("_DeviceNetworkInfoCount", _DeviceNetworkInfoCount);

                //XML data for structure is wrapped into a child tag  
                XElement DeviceNetworkInfoXML = new XElement("DeviceNetworkInfo");

                // A count attribute is written just above so FromXml can size the array before
                // reading entries. This loop runs to that count, so every slot below it must hold
                // an entry.
                for (UInt32 i = 0; i < _DeviceNetworkInfoCount; i++)
                {
                    // Each entry writes itself into the DeviceNetworkInfo wrapper with its
                    // position as XmlArrayIndex, which FromXml uses to put it back. On failure the
                    // method returns early and rootNode gets nothing.
                    success = DeviceNetworkInfo[i].ToXml(ref DeviceNetworkInfoXML, "DeviceNetworkInfo", i);
                    if(success == false)
                    {
                        return success;
                    }
        
                }
                
                //Place the child tag onto the top level array tag
                GetStackNetworkInfoXML.Add(DeviceNetworkInfoXML);
                
                //Place unknown nodes back into XML
                foreach (XElement node in _UnknownNodes)
                {
                    GetStackNetworkInfoXML.Add(node);
                }

                //Place this XML data into root
                rootNode.Add(GetStackNetworkInfoXML);

            }
            catch
            {
                success = false;
            }
            return success;
        }

        public virtual Boolean FromXml(XElement rootNode, String name = "", Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean success = true;
            UInt32 oldIndex = 0;
            String nodeName;

            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            //If these are simple values, we can read them from attributes
            foreach (XAttribute attrib in rootNode.Attributes())
            {
                nodeName = attrib.Name.LocalName;
                switch (nodeName)
                {  
                    //Dynamic size self referencing repeated element
                    case ("_DeviceNetworkInfoCount"):
                        // All attributes are handled before any child element, so the count is
                        // known when the wrapper is read. If the count attribute is missing, the
                        // previous count stays.
                        _DeviceNetworkInfoCount = Convert.ToUInt32(attrib.Value);    
                    break;
              
                    case ("XmlArrayIndex"):
                    {
                        oldIndex = Convert.ToUInt32(attrib.Value);  
                    }
                    break;
                    default:
                        _UnknownAttributes.Add(attrib);
                    break;
                }
            }

            //If these are substructures, we can read them from child elements
            foreach (XElement node in rootNode.Elements())
            {
                nodeName = node.Name.LocalName;
                switch (nodeName)
                {    
                    //Process structures enclsoed in array wrapper
                    case ("DeviceNetworkInfo"):
                    case ("DeviceNetworkInfo_DeviceNetworkInfo"):
                        //Check if existing array needs to be resized.
                        if(DeviceNetworkInfo.Length != _DeviceNetworkInfoCount)
                        {
                            // A new array starts with null slots, which the loop below fills on
                            // demand. When the length already matches, the existing entries are
                            // kept and updated in place.
                            DeviceNetworkInfo = new CDeviceNetworkInfo[_DeviceNetworkInfoCount];
                        }
          
                        //For all repeated nodes, the array index is determined from the nodes order. 
                        //First node of XML is position 0 of structure array, second node is position 1, etc.
                        foreach (XElement child in node.Elements())
                        {
                            nodeName = child.Name.LocalName;
                            switch (nodeName)
                            {
                                //Process repeated structure elements
                                case ("DeviceNetworkInfo"):
                                case ("DeviceNetworkInfo_DeviceNetworkInfo"):
                                    // The slot comes from each child's XmlArrayIndex attribute,
                                    // not from its position. A child without that attribute throws
                                    // on the null attribute, and an index at or above the count
                                    // throws IndexOutOfRangeException. No catch is present here,
                                    // so these reach the caller.
                                    XAttribute indexAttrib = child.Attributes("XmlArrayIndex").FirstOrDefault();
                                    UInt32 index = Convert.ToUInt32(indexAttrib.Value);
  
                                    //Allocate memory for the structure if it has not been allocated already
                                    if (DeviceNetworkInfo[index] == null)
                                    {
                                        DeviceNetworkInfo[index] = new CDeviceNetworkInfo();
                                    }
                                    
                                    //Allow structure itself to set values based on the XElement node
                                    success = DeviceNetworkInfo[index].FromXml(child, "", isCopy, sendNotifications);
                                    // A failing entry ends the load at once, leaving later entries
                                    // unread and the unknown items only partly collected.
                                    if (success == false)
                                    {
                                        return success;
                                    }
                                break;
                                default:
                                    // Unrecognized children of the wrapper are kept as well, but
                                    // ToXml writes them beside the wrapper rather than inside it.
                                    _UnknownNodes.Add(child);
                                break;
                            }//End Child Loop
                        }//End Child Foreach
                    break;
                    
                    default:
                    _UnknownNodes.Add(node);
                    break;
                }
            }

            return success;
        }

         
        //Structure memory allocation
        private void SetDeviceNetworkInfoArray()
        {
            int i;
            // Replaces the array with count fresh entries. It writes the field directly, so the
            // count is left as it is.
            _DeviceNetworkInfo = new CDeviceNetworkInfo[_DeviceNetworkInfoCount];
            for(i = 0; i < _DeviceNetworkInfoCount; i++)
            {
                DeviceNetworkInfo[i] = new CDeviceNetworkInfo();
            }
        }

        public Boolean DeviceNetworkInfoEquals(CDeviceNetworkInfo[] other)
        {
            Boolean equals = true;
            
            // A null other throws here. Arrays of different lengths are unequal without any entry
            // being compared.
            if(_DeviceNetworkInfo.Length != other.Length)
            {
                return false;
            }
            
            for (Int32 i = 0; i < other.Length; i++)
            {
                // Each entry is compared with its own Equals, and a null entry in this array
                // throws. The first mismatch ends the loop.
                equals = _DeviceNetworkInfo[i].Equals(other[i]);
                if (equals == false)
                {
                    break;
                }
            }

            return equals;
        }

        #endregion /*Methods*/
        
    }
}

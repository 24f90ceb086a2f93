/*
 * Holds the four fields of a get-live-values command or reply (a name, a success flag, a 32-bit ID
 * and a message) and converts them to and from a binary packet and an XML element. Every property
 * setter validates before storing and raises PropertyChanged, so defaults, copies, packet decoding
 * and XML loading all pass through the same checks. GetPacketData and SetPacketData must agree on
 * field order: name payload, one boolean byte, four ID bytes, then message payload. XML loading
 * keeps attributes and child elements it doesn't recognise so that ToXml can write them back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Linq;
using System.Text;

namespace RmrProtocol_V10
{
    public class CGetLiveValues : IRCommand, INotifyPropertyChanged
    {
        #region Structure
        /// <summary>
        /// In-memory holder for the field values only; packet bytes are built by hand in
        /// GetPacketData, not marshalled from this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SGetLiveValues
        {
          public String Name;
          public Boolean SuccessStatus;
          public UInt32 ID;
          public String Message;
        }
        #endregion /*Structure*/        

        #region Data
        private SGetLiveValues _GetLiveValues;
        /// <summary>
        /// Child elements from the last FromXml that matched no known field, kept so ToXml can
        /// re-emit them; cleared at the start of each FromXml.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// When false, OnPropertyChanged stays silent; FromXml turns it off while loading and turns
        /// it back on afterwards, including when loading throws.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructor
        public CGetLiveValues()
        {
            // Gives the strings a non-null value first, so they stay non-null even if an override
            // of SetDefaultValues doesn't assign them.
            _GetLiveValues.Name = String.Empty;
            _GetLiveValues.Message = String.Empty;

            SetDefaultValues();
            return;
        }

        public CGetLiveValues(CGetLiveValues getlivevalues) : this()
        {
            SetValues(getlivevalues);
            return;
        }

        public CGetLiveValues(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
            return;
        }

        /// <summary>
        /// Decodes a packet from the start of the array. The result of SetPacketData is ignored, so
        /// a packet of another type leaves the defaults, and a packet that fails partway keeps the
        /// fields read before the failure.
        /// </summary>
        public CGetLiveValues(Byte[] data) : this()
        {
            UInt32 index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
            return;
        }

        ~CGetLiveValues()
        {
            return;
        }
        #endregion

        #region Properties

        public String Name
        {
            get
            {
                return this._GetLiveValues.Name;
            }

            set
            {
                // A value that fails IsValidName is dropped silently: the old name stays and no
                // event is raised.
                String tempName = value;
                if (IsValidName(tempName) == true)
                {
                    _GetLiveValues.Name = tempName;
                    OnPropertyChanged("Name");
                }
            }
        }
        
        public Boolean SuccessStatus
        {
            get
            {
                return this._GetLiveValues.SuccessStatus;
            }

            set
            {
                Boolean tempSuccessStatus = value;
                if (IsValidSuccessStatus(tempSuccessStatus) == true)
                {
                    _GetLiveValues.SuccessStatus = tempSuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        
        public UInt32 ID
        {
            get
            {
                return this._GetLiveValues.ID;
            }

            set
            {
                UInt32 tempID = value;
                if(tempID > 0xFFFFFFFF)
                {
                    tempID = 0xFFFFFFFF;
                }
                if(tempID < 0)
                {
                    tempID = 0;
                }
                if (IsValidID(tempID) == true)
                {
                    _GetLiveValues.ID = tempID;
                    OnPropertyChanged("ID");
                }
            }
        }
        
        public String Message
        {
            get
            {
                return this._GetLiveValues.Message;
            }

            set
            {
                String tempMessage = value;
                if (IsValidMessage(tempMessage) == true)
                {
                    _GetLiveValues.Message = tempMessage;
                    OnPropertyChanged("Message");
                }
            }
        }
                     
        #endregion /*Properties*/

        #region Methods
        /// <summary>
        /// Assigns through the properties, so the usual checks and change events apply.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            //Default values assume CGetLiveValues is reset before being configured by user for other values
            Name = "";
            SuccessStatus = false;
            ID = 0;
            Message = "";

        }

        /// <summary>
        /// Copies through the setters, so each copied value is checked again and raises its own
        /// change event; unknown XML data and BinaryFilename are not copied.
        /// </summary>
        public void SetValues(CGetLiveValues getlivevalues)
        {
            this.Name = getlivevalues.Name;
            this.SuccessStatus = getlivevalues.SuccessStatus;
            this.ID = getlivevalues.ID;
            this.Message = getlivevalues.Message;

        }

        /// <summary>
        /// Compares only the four field values; unknown XML data and BinaryFilename play no part,
        /// and an object of another type is never equal.
        /// </summary>
        public override bool Equals(Object other)
        {
            Boolean equals = false;

            if (other is CGetLiveValues)
            {
                equals = (this._GetLiveValues.Name == ((CGetLiveValues)other)._GetLiveValues.Name);
                equals = equals && (this._GetLiveValues.SuccessStatus == ((CGetLiveValues)other)._GetLiveValues.SuccessStatus);
                equals = equals && (this._GetLiveValues.ID == ((CGetLiveValues)other)._GetLiveValues.ID);
                equals = equals && (this._GetLiveValues.Message == ((CGetLiveValues)other)._GetLiveValues.Message);
            }

            return equals;
        }

        /// <summary>
        /// Hashes the ID alone, which stays consistent with Equals because equal objects always
        /// share the same ID.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return _GetLiveValues.ID.GetHashCode();
        }

        /// <summary>
        /// Falls back to the type name from base.ToString when Name is empty.
        /// </summary>
        public override String ToString()
        {
            String str;
            str = Name;
            if(str == String.Empty)
            {
              str = base.ToString();
            }
            return str;
        }

        public virtual Boolean IsValid()
        {
            Boolean valid = true;

            valid = IsValidName(_GetLiveValues.Name) &&
                    IsValidSuccessStatus(_GetLiveValues.SuccessStatus) &&
                    IsValidID(_GetLiveValues.ID) &&
                    IsValidMessage(_GetLiveValues.Message);
            
            return valid;
        }

        public Constants.EPayloadType PayloadType
        {
            get
            {
                return Constants.EPayloadType.GetLiveValues;
            }
        }

        /// <summary>
        /// Lays the payload out as name payload, success byte, ID, then message payload; the buffer
        /// size is the sum of those parts, and index advances by the same amounts. Example: with a
        /// name payload length of 10 and a message payload length of 5, the buffer is 10 + 1 + 4 +
        /// 5 = 20 bytes, SuccessStatus sits at offset 10, ID fills offsets 11 to 14, and the
        /// message starts at 15.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (Byte)Constants.EPayloadType.GetLiveValues, (Byte)Constants.EPayloadVersion.GetLiveValues);

            
            C1Packet.SPayload name = C1Packet.CreateStringPayload(_GetLiveValues.Name, 0);

            C1Packet.SPayload message = C1Packet.CreateStringPayload(_GetLiveValues.Message, 0);
            
            UInt32 index = 0;
            UInt32 totalLength = 0;
            totalLength = name.Header.PayloadLength +
                                1 +
                                sizeof(UInt32) +
                                message.Header.PayloadLength;
                                
            
            packet.Payload.Payload = new Byte[totalLength];

            C1Packet.PayloadToByteArray(name).CopyTo(packet.Payload.Payload, index);;
            index = index + name.Header.PayloadLength;

           
            // BitConverter writes a bool as one byte and the ID in the machine's byte order, so
            // SetPacketData must read them with BitConverter in the same order.
            System.BitConverter.GetBytes(_GetLiveValues.SuccessStatus).CopyTo(packet.Payload.Payload, index);
            index = index + sizeof(Boolean);
           
            System.BitConverter.GetBytes(_GetLiveValues.ID).CopyTo(packet.Payload.Payload, index);
            index = index + sizeof(UInt32);
           
            C1Packet.PayloadToByteArray(message).CopyTo(packet.Payload.Payload, index);;
            index = index + message.Header.PayloadLength;
            
            // Runs only after the payload buffer is filled, so the packet length it records can
            // take the final payload into account.
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        /// <summary>
        /// Returns false for a packet of another payload type or when decoding throws (for example,
        /// reading past the end of the buffer). Fields already assigned before an exception keep
        /// their new values. A value the setters reject, such as a name over 256 characters, is
        /// skipped while success stays true.
        /// </summary>
        public virtual Boolean SetPacketData(C1Packet.SPacket packet)
        {
            Boolean success = true;
            if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.GetLiveValues)
            {
                try
                {
                    UInt32 index = 0;
                    // ByteArrayToPayload moves index past the name payload, which is why the
                    // boolean is read at index next.
                    C1Packet.SPayload name = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    Name = Encoding.UTF8.GetString(name.Payload);
                   
                    SuccessStatus = System.BitConverter.ToBoolean(packet.Payload.Payload, (Int32)index);
                    index = index + sizeof(Boolean);

                    ID = System.BitConverter.ToUInt32(packet.Payload.Payload, (Int32)index);
                    index = index + sizeof(UInt32);
 
                    C1Packet.SPayload message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    Message = Encoding.UTF8.GetString(message.Payload);
                }
                catch
                {
                    success = false;
                }
            }
            else
            {
                success = false;
            }
            
            return success;
        }
        
        /// <summary>
        /// Appends one element to rootNode. Example: name "Reply" and index 2 give
        /// &lt;Reply_GetLiveValues XmlArrayIndex="2" Name=... SuccessStatus=... ID=... Message=...
        /// /&gt;. Returns false only if building the element throws.
        /// </summary>
        public virtual Boolean ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            Boolean success = true;
            try
            {
                //XML element for class uses name "GetLiveValues" unless custom name is provided.
                XElement GetLiveValuesXML = new XElement((name == "") ? "GetLiveValues" : (name + "_" + "GetLiveValues"));
                
                //Array index attribute identifies the index within a repeated element sequence
                GetLiveValuesXML.SetAttributeValue("XmlArrayIndex", index);
                
                GetLiveValuesXML.SetAttributeValue("Name", _GetLiveValues.Name);

                 
                    
                GetLiveValuesXML.SetAttributeValue("SuccessStatus", _GetLiveValues.SuccessStatus);

                GetLiveValuesXML.SetAttributeValue("ID", _GetLiveValues.ID);

                GetLiveValuesXML.SetAttributeValue("Message", _GetLiveValues.Message);

                
                
                //Place unknown attributes back into XML
                foreach (XAttribute attrib in _UnknownAttributes)
                {
                    // SetAttributeValue replaces an attribute of the same name, so a kept unknown
                    // attribute can never appear twice.
                    GetLiveValuesXML.SetAttributeValue((attrib.Name), attrib.Value);
                }

                //Place unknown nodes back into XML
                foreach (XElement node in _UnknownNodes)
                {
                    // An element that already has a parent is copied by Add, so the kept nodes
                    // stay in their source tree.
                    GetLiveValuesXML.Add(node);
                }

                //Place this XML data into root
                rootNode.Add(GetLiveValuesXML);

            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Matches attributes by local name and sends each value through its property setter. Any
        /// conversion error, such as a non-numeric ID, is rethrown rather than returned as false,
        /// so a normal finish always returns true.
        /// </summary>
        public virtual Boolean FromXml(XElement rootNode, String name = "", Boolean isCopy = false, Boolean sendNotifications = true)
        {
            Boolean success = true;
            String nodeName;

            // Clearing first means unknown data from an earlier load is never carried into this
            // one.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            if(sendNotifications == false)
            {
                _SendNotification = false;
            }

            try
            {
            //If these are simple values, we can read them from attributes
            foreach (XAttribute attrib in rootNode.Attributes())
            {
                switch (attrib.Name.LocalName)
                {    
                                           
                    case ("Name"):
                        Name = Convert.ToString(attrib.Value);    
                    break;
                                        
                    case ("SuccessStatus"):
                        // Convert.ToBoolean accepts "true" or "false" in any letter case, which
                        // covers the lowercase form ToXml writes.
                        SuccessStatus = Convert.ToBoolean(attrib.Value);    
                    break;
                                        
                    case ("ID"):
                        ID = Convert.ToUInt32(attrib.Value);    
                    break;
                                        
                    case ("Message"):
                        Message = Convert.ToString(attrib.Value);    
                    break;
                    case ("XmlArrayIndex"):
                    {
                        // Reading the array index here keeps it out of _UnknownAttributes; the
                        // value itself is not stored.
                        UInt32 index = Convert.ToUInt32(attrib.Value);  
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
                    
                    // No child elements are recognised, so every child is kept as unknown data.
                    default:
                    _UnknownNodes.Add(node);
                    break;
                }
            }

            }
            catch
            {
                if (sendNotifications == false)
                {
                    _SendNotification = true;
                }
                throw;
            }
            if (sendNotifications == false)
            {
                _SendNotification = true;
                // One summary event replaces the per-property events that were held back during
                // the load.
                this.OnPropertyChanged("GetLiveValues");
            }

            return success;
        }

        
                
        //String Validation
        protected Boolean IsValidName(String name)
        {
            Boolean valid = true;
            
            // Null is rejected, so the name can never become null through the setter.
            if ((name == null) || (name.Length < 0))
            {
                valid = false;
            }
            //Invalid Range
            else if ((name.Length > 256))
            {
                valid = false;
            }

            return valid;
        }
        protected Boolean IsValidSuccessStatus(Boolean successstatus)
        {
            Boolean valid = true;
                      
            return valid;
        }
        
        //Value Validation
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean valid = true;
            
            //MinValue and MaxValue check
            if ((id < 0) || (id > 4294967295))
            {
                valid = false;
            }
            //Resolution check
            else if (((id % 1) != 0)
                     && ( id != 4294967295 ))
            {
                valid = false;
            }
            
            return valid;
        }
        //String Validation
        protected Boolean IsValidMessage(String message)
        {
            Boolean valid = true;
            
            if ((message == null) || (message.Length < 0))
            {
                valid = false;
            }
            //Invalid Range
            else if ((message.Length > 256))
            {
                valid = false;
            }

            return valid;
        }
        
        #endregion /*Methods*/


        #region Events
        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(String name)
        {
            // Raised only when there is a subscriber and notifications haven't been turned off by
            // FromXml.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
            return;
        }
        #endregion

        /// <summary>
        /// The file the command names, as the converters and the device handler pass it.
        /// </summary>
        public String BinaryFilename { get; set; } = String.Empty;
    }
}

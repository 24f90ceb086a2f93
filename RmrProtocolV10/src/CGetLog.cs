/*
 * Holds one log record (a name, a success flag, raw log bytes with a declared length, an optional
 * XML form of the log and a message) and converts it to and from a binary packet and an XML
 * element. Every property setter runs a validator and silently drops any value it rejects, raising
 * PropertyChanged only for accepted values. The constructors, SetDefaultValues, SetPacketData and
 * FromXml all pass through those same checks. The SystemLog check compares the array with the
 * current SystemLogLength, so every loader sets the length before the bytes. Attributes and child
 * elements that the XML reader does not recognize are kept, and ToXml writes them back.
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
    public class CGetLog : IRCommand, INotifyPropertyChanged
    {
        #region Structure
        /// <summary>
        /// Backing store for every property: setters write into it only after validation, while
        /// Equals, GetHashCode, GetPacketData and ToXml read it directly.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SGetLog
        {
          public String Name;
          public Boolean SuccessStatus; 
          /// <summary>
          /// Raw log bytes: IsValidSystemLog accepts an array only when its length does not exceed
          /// the stored SystemLogLength.
          /// </summary>
          public Byte[] SystemLog;
          /// <summary>
          /// Optional XML form of the log. Null means ToXml writes no XSystemLog child, and it is
          /// not part of the binary packet, Equals or GetHashCode.
          /// </summary>
          public XElement XSystemLog;
          /// <summary>
          /// Declared size of the log, kept within 0 to 20971520 (20 × 1024 × 1024). It travels in
          /// the packet as its own UInt32 field, separate from the array payload.
          /// </summary>
          public UInt32 SystemLogLength;
          public String Message;
        }
        #endregion /*Structure*/        

        #region Data
        private SGetLog _GetLog;
        /// <summary>
        /// Child elements FromXml did not recognize; ToXml adds them again, so a read-then-write
        /// round trip keeps them.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Attributes FromXml did not recognize, written back by ToXml after the known ones.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();
        /// <summary>
        /// Gate checked by OnPropertyChanged. FromXml clears it during a quiet load and always sets
        /// it back, even when the load throws.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructor
        public CGetLog()
        {
            // The fields get non-null values before SetDefaultValues runs, so the struct never
            // holds a null Name, Message or SystemLog. SetDefaultValues then sends the same values
            // through the validating setters.
            _GetLog.Name = String.Empty;
            _GetLog.SystemLogLength = 0;
            _GetLog.SystemLog = new Byte[_GetLog.SystemLogLength];
            _GetLog.Message = String.Empty;

            SetDefaultValues();
            return;
        }

        public CGetLog(CGetLog getlog) : this()
        {
            SetValues(getlog);
            return;
        }

        public CGetLog(C1Packet.SPacket packet) : this()
        {
            SetPacketData(packet);
            return;
        }

        public CGetLog(Byte[] data) : this()
        {
            // Parsing starts at offset 0 of data. The result of SetPacketData is not checked, so a
            // buffer of another payload type, or one that fails to parse, leaves the defaults or
            // whatever fields were read before the failure.
            UInt32 index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
            return;
        }

        ~CGetLog()
        {
            return;
        }
        #endregion

        #region Properties

        public String Name
        {
            get
            {
                return this._GetLog.Name;
            }

            set
            {
                String tempName = value;
                // A null name, or one longer than 256 characters, is dropped with no exception and
                // no notification, and the old name stays.
                if (IsValidName(tempName) == true)
                {
                    _GetLog.Name = tempName;
                    OnPropertyChanged("Name");
                }
            }
        }
        
        public Boolean SuccessStatus
        {
            get
            {
                return this._GetLog.SuccessStatus;
            }

            set
            {
                Boolean tempSuccessStatus = value;
                if (IsValidSuccessStatus(tempSuccessStatus) == true)
                {
                    _GetLog.SuccessStatus = tempSuccessStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        
        //Byte Array
        public Byte[] SystemLog
        {
            get
            {
                return this._GetLog.SystemLog;
            }

            set
            {
                Byte[] tempSystemLog = value;
                // A null array throws inside IsValidSystemLog. An array longer than the current
                // SystemLogLength is dropped, so set the length first: with a length of 0, a
                // 5-byte array is ignored.
                if (IsValidSystemLog(tempSystemLog) == true)
                {
                    _GetLog.SystemLog = tempSystemLog;
                    OnPropertyChanged("SystemLog");
                }
            }
        }
        //XML
        public XElement XSystemLog
        {
            get
            {
                return this._GetLog.XSystemLog;
            }

            set
            {
                XElement tempXSystemLog = value;
                // No validation here: any element, null included, is stored and announced.
                _GetLog.XSystemLog = tempXSystemLog;
                OnPropertyChanged("XSystemLog");
            }
        }
        
        public UInt32 SystemLogLength
        {
            get
            {
                return this._GetLog.SystemLogLength;
            }

            set
            {
                UInt32 tempSystemLogLength = value;
                // Values above 20971520 are clamped rather than rejected, so setting 30000000
                // stores 20971520.
                if(tempSystemLogLength > 20971520)
                {
                    tempSystemLogLength = 20971520;
                }
                if(tempSystemLogLength < 0)
                {
                    tempSystemLogLength = 0;
                }
                // Lowering the length does not trim SystemLog, so the stored array can end up
                // longer than the declared length.
                if (IsValidSystemLogLength(tempSystemLogLength) == true)
                {
                    _GetLog.SystemLogLength = tempSystemLogLength;
                    OnPropertyChanged("SystemLogLength");
                }
            }
        }
        
        public String Message
        {
            get
            {
                return this._GetLog.Message;
            }

            set
            {
                String tempMessage = value;
                // The same 256-character rule as Name applies: a null or longer message is dropped
                // silently.
                if (IsValidMessage(tempMessage) == true)
                {
                    _GetLog.Message = tempMessage;
                    OnPropertyChanged("Message");
                }
            }
        }
                     
        #endregion /*Properties*/

        #region Methods
        public virtual void SetDefaultValues()
        {
            //Default values assume CGetLog is reset before being configured by user for other values
            Name = "";
            SuccessStatus = false;
            // An empty array passes IsValidSystemLog whatever SystemLogLength holds, so this works
            // before the length is reset on the next line.
            SystemLog = new Byte[0];
            SystemLogLength = 0;
            Message = "";

        }

        public void SetValues(CGetLog getlog)
        {
            this.Name = getlog.Name;
            this.SuccessStatus = getlog.SuccessStatus;
            // The array is assigned to the field directly, skipping IsValidSystemLog, because the
            // source's bytes may exceed this object's current SystemLogLength. This raises no
            // SystemLog notification. The copy gives this object its own array, so later edits to
            // the source bytes do not show here. XSystemLog and the unknown XML items are not
            // copied.
            this._GetLog.SystemLog = new Byte[getlog.SystemLog.Length];
            getlog.SystemLog.CopyTo(this.SystemLog, 0);
            // The length is copied after the bytes, through its setter, which clamps it to
            // 20971520.
            this.SystemLogLength = getlog.SystemLogLength;
            this.Message = getlog.Message;

        }

        public override bool Equals(Object other)
        {
            Boolean equals = false;

            // Only Name, SuccessStatus, SystemLogLength and Message are compared, so two logs with
            // different bytes or XML but the same declared length count as equal. GetHashCode
            // hashes the same four fields, which keeps the two consistent.
            if (other is CGetLog)
            {
                equals = (this._GetLog.Name == ((CGetLog)other)._GetLog.Name);
                equals = equals && (this._GetLog.SuccessStatus == ((CGetLog)other)._GetLog.SuccessStatus);
                equals = equals && (this._GetLog.SystemLogLength == ((CGetLog)other)._GetLog.SystemLogLength);
                equals = equals && (this._GetLog.Message == ((CGetLog)other)._GetLog.Message);
            }

            return equals;
        }

        public override Int32 GetHashCode()
        {
            unchecked
            {
                // The usual 17/31 combination. unchecked lets the multiplications wrap instead of
                // throwing in a checked build.
                Int32 hash = 17;
                hash = hash * 31 + ((_GetLog.Name == null) ? 0 : _GetLog.Name.GetHashCode());
                hash = hash * 31 + _GetLog.SuccessStatus.GetHashCode();
                hash = hash * 31 + _GetLog.SystemLogLength.GetHashCode();
                hash = hash * 31 + ((_GetLog.Message == null) ? 0 : _GetLog.Message.GetHashCode());
                return hash;
            }
        }

        public override String ToString()
        {
            String str;
            str = Name;
            // An empty name falls back to the base ToString result.
            if(str == String.Empty)
            {
              str = base.ToString();
            }
            return str;
        }

        public virtual Boolean IsValid()
        {
            Boolean valid = true;

            // Rechecks the stored fields with the setters' own validators. This can return false,
            // for example after SetPacketData reads a declared length smaller than the log array
            // it just stored.
            valid = IsValidName(_GetLog.Name) &&
                    IsValidSuccessStatus(_GetLog.SuccessStatus) &&
                    IsValidSystemLog(_GetLog.SystemLog) &&
                    IsValidSystemLogLength(_GetLog.SystemLogLength) &&
                    IsValidMessage(_GetLog.Message);
            
            return valid;
        }

        public Constants.EPayloadType PayloadType
        {
            get
            {
                return Constants.EPayloadType.GetLog;
            }
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (Byte)Constants.EPayloadType.GetLog, (Byte)Constants.EPayloadVersion.GetLog);

            
            // Payload layout, in order: the name string payload, one Boolean byte, the log bytes
            // wrapped in an array payload, the declared length as a UInt32, then the message
            // string payload. SetPacketData reads the same order.
            C1Packet.SPayload name = C1Packet.CreateStringPayload(_GetLog.Name, 0);

            C1Packet.SPayload systemlog;
            C1Packet.InitPayload(out systemlog, (Byte)Constants.EPayloadType.ArrayPayload, (Byte)Constants.EPayloadVersion.ArrayPayload);
            systemlog.Payload = _GetLog.SystemLog;
            C1Packet.CalculatePayloadLength(ref systemlog);

            C1Packet.SPayload message = C1Packet.CreateStringPayload(_GetLog.Message, 0);
            
            UInt32 index = 0;
            UInt32 totalLength = 0;
            // Each embedded payload is counted by its Header.PayloadLength, the same amount the
            // cursor moves after copying its PayloadToByteArray bytes, so the buffer is filled
            // exactly. For example, name 10, Boolean 1, log 20, length 4 and message 8 give 43
            // bytes.
            totalLength = name.Header.PayloadLength +
                                1 +
                                systemlog.Header.PayloadLength +
                                sizeof(UInt32) +
                                message.Header.PayloadLength;
                                
            
            packet.Payload.Payload = new Byte[totalLength];

            C1Packet.PayloadToByteArray(name).CopyTo(packet.Payload.Payload, index);;
            index = index + name.Header.PayloadLength;

           
            // BitConverter writes one byte for a Boolean and four for a UInt32, in the machine's
            // byte order.
            System.BitConverter.GetBytes(_GetLog.SuccessStatus).CopyTo(packet.Payload.Payload, index);
            index = index + sizeof(Boolean);
           
            C1Packet.PayloadToByteArray(systemlog).CopyTo(packet.Payload.Payload, index);;
            index = index + systemlog.Header.PayloadLength;
           
            System.BitConverter.GetBytes(_GetLog.SystemLogLength).CopyTo(packet.Payload.Payload, index);
            index = index + sizeof(UInt32);
           
            C1Packet.PayloadToByteArray(message).CopyTo(packet.Payload.Payload, index);;
            index = index + message.Header.PayloadLength;
            
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        public virtual Boolean SetPacketData(C1Packet.SPacket packet)
        {
            Boolean success = true;
            // A packet of any other payload type is refused without touching the fields.
            if (packet.Payload.Header.PayloadType == (byte)Constants.EPayloadType.GetLog)
            {
                try
                {
                    UInt32 index = 0;
                    C1Packet.SPayload name = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // Strings are decoded as UTF-8. ByteArrayToPayload has already moved index
                    // past the name, so the Boolean is read from the byte right after it.
                    Name = Encoding.UTF8.GetString(name.Payload);
                   
                    SuccessStatus = System.BitConverter.ToBoolean(packet.Payload.Payload, (Int32)index);
                    index = index + sizeof(Boolean);

                    C1Packet.SPayload systemlog = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    // The length is raised to the array size before the array is assigned, so
                    // IsValidSystemLog accepts the bytes. The UInt32 read next then replaces that
                    // length with the value sent on the wire, which may differ from the array
                    // size.
                    SystemLogLength = (UInt32)systemlog.Payload.Length;
                    SystemLog = systemlog.Payload;
 
                    SystemLogLength = System.BitConverter.ToUInt32(packet.Payload.Payload, (Int32)index);
                    index = index + sizeof(UInt32);
 
                    C1Packet.SPayload message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);
                    Message = Encoding.UTF8.GetString(message.Payload);
                }
                catch
                {
                    // Any exception, such as a read past the end of a short payload, only returns
                    // false. Fields assigned before it keep their new values.
                    success = false;
                }
            }
            else
            {
                success = false;
            }
            
            return success;
        }
        
        public virtual Boolean ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            Boolean success = true;
            try
            {
                //XML element for class uses name "GetLog" unless custom name is provided.
                XElement GetLogXML = new XElement((name == "") ? "GetLog" : (name + "_" + "GetLog"));
                
                //Array index attribute identifies the index within a repeated element sequence
                GetLogXML.SetAttributeValue("XmlArrayIndex", index);
                
                // Simple fields are written as attributes. The element is added to rootNode only
                // at the very end, so a failure leaves rootNode unchanged.
                GetLogXML.SetAttributeValue("Name", _GetLog.Name);

                 
                    
                GetLogXML.SetAttributeValue("SuccessStatus", _GetLog.SuccessStatus);

                // The bytes are written as Base64, which FromXml decodes. SystemLog comes before
                // SystemLogLength, so a reader that applies attributes in order ends with the
                // declared length.
                GetLogXML.SetAttributeValue("SystemLog", System.Convert.ToBase64String(_GetLog.SystemLog));
                
                if (_GetLog.XSystemLog != null)
                {
                    // The log XML is wrapped in an XSystemLog child. FromXml takes the first
                    // descendant of that wrapper as the value.
                    XElement SystemLogXML = new XElement("XSystemLog");
                    SystemLogXML.Add(_GetLog.XSystemLog);
                    GetLogXML.Add(SystemLogXML);
                }
                
                GetLogXML.SetAttributeValue("SystemLogLength", _GetLog.SystemLogLength);

                GetLogXML.SetAttributeValue("Message", _GetLog.Message);

                
                
                //Place unknown attributes back into XML
                foreach (XAttribute attrib in _UnknownAttributes)
                {
                    GetLogXML.SetAttributeValue((attrib.Name), attrib.Value);
                }

                //Place unknown nodes back into XML
                foreach (XElement node in _UnknownNodes)
                {
                    // An element that still belongs to the XML it was read from is cloned by Add
                    // rather than moved.
                    GetLogXML.Add(node);
                }

                //Place this XML data into root
                rootNode.Add(GetLogXML);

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
            String nodeName;

            // The unknown lists are cleared first, so a repeated load does not pile up items from
            // earlier XML.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // With sendNotifications false the setters stay quiet during the load, and a single
            // PropertyChanged named GetLog is raised at the end instead.
            if(sendNotifications == false)
            {
                _SendNotification = false;
            }

            try
            {
            //If these are simple values, we can read them from attributes
            foreach (XAttribute attrib in rootNode.Attributes())
            {
                nodeName = attrib.Name.LocalName;
                switch (nodeName)
                {    
                                           
                    case ("Name"):
                        // Setter rules still apply, so a 300-character Name is dropped and the
                        // previous name stays.
                        Name = Convert.ToString(attrib.Value);    
                    break;
                                        
                    case ("SuccessStatus"):
                        SuccessStatus = Convert.ToBoolean(attrib.Value);    
                    break;
                                        
                    //Byte Array
                    case ("SystemLog"):
                        Byte[] byteArraySystemLog;
                        byteArraySystemLog = Convert.FromBase64String(attrib.Value);

                        // The length is raised to the array size before assignment so the bytes
                        // pass IsValidSystemLog. A later SystemLogLength attribute overrides it,
                        // and ToXml writes that attribute after this one.
                        SystemLogLength = (UInt32)byteArraySystemLog.Length;
                        SystemLog = byteArraySystemLog;
                    break;
                    case ("SystemLogLength"):
                        SystemLogLength = Convert.ToUInt32(attrib.Value);    
                    break;
                                        
                    case ("Message"):
                        Message = Convert.ToString(attrib.Value);    
                    break;
                    case ("XmlArrayIndex"):
                    {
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
                        
                    //XML
                    //XSystemLog is for XML Structures wrapped as DataSource type xml
                    case ("XSystemLog"):
                        // Takes the first descendant in document order, which is the first element
                        // inside the wrapper. An empty wrapper makes First throw.
                        XSystemLog = node.Descendants().First();
                    break;
                    default:
                    _UnknownNodes.Add(node);
                    break;
                }
            }

            }
            catch
            {
                // Unlike SetPacketData, errors such as bad Base64 or a non-Boolean SuccessStatus
                // reach the caller. The notification flag is restored before rethrowing.
                if (sendNotifications == false)
                {
                    _SendNotification = true;
                }
                throw;
            }
            if (sendNotifications == false)
            {
                _SendNotification = true;
                this.OnPropertyChanged("GetLog");
            }

            return success;
        }

        
                
        //String Validation
        protected Boolean IsValidName(String name)
        {
            Boolean valid = true;
            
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
        //Array Validation
        protected Boolean IsValidSystemLog(Byte[] systemlog)
        {
            Boolean valid = true;
            
            // This is why every loader sets SystemLogLength before SystemLog: the array may not be
            // longer than the stored length.
            if (systemlog.Length > _GetLog.SystemLogLength)
            {
                valid = false;
            }
            else if((systemlog.Length > 20971520))
            {
                valid = false;
            }
            
            return valid;
        }
        
        //Value Validation
        protected Boolean IsValidSystemLogLength(UInt32 systemloglength)
        {
            Boolean valid = true;
            
            //MinValue and MaxValue check
            if ((systemloglength < 0) || (systemloglength > 20971520))
            {
                valid = false;
            }
            //Resolution check
            else if (((systemloglength % 1) != 0)
                     && ( systemloglength != 20971520 ))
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
            // Nothing is raised while a quiet FromXml load is running or when no handler is
            // attached.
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

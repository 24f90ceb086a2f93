/*
 * Holds one set-value command record (serial number, status, identifiers, message and group
 * fields, a raw value byte array and a location) and moves it between three forms: public
 * properties, a binary C1Packet, and an XElement. Every property setter runs its value through a
 * matching IsValid check. It keeps the old value without an exception when the check fails, and
 * raises PropertyChanged otherwise. GetPacketData writes the fields in a fixed order and
 * SetPacketData reads them back in that same order, so the two must change together. ToXml and
 * FromXml round-trip attributes and keep unrecognised attributes and child elements in lists so
 * they are written out again. ValueArrayLength must be set before ValueArray, because the array
 * setter rejects an array longer than the stored length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    /// <summary>
    /// Field state sits in the private SSetValue struct plus a separate CLocationID object, while
    /// the two unknown-item lists hold XML content this class does not interpret.
    /// </summary>
    public class CSetValue : ISingleOperandGroupCommand, IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// HDLModelWrappers: a value's bytes as the object of its data type, as C1Packet reads
        /// them.
        /// </summary>
        public static object BytesToObject(Byte datatype, byte[] data)
        {
            // Static pass-through to C1Packet.BytesToObject; it uses no instance state, so it can
            // be called without a CSetValue.
            return C1Packet.BytesToObject(datatype, data);
        }

        //Constructors

        // Public Constructors
        public CSetValue()
        {
            // The struct fields get non-null values directly, without setters, so the strings and
            // the array exist before the virtual SetDefaultValues runs, even when a derived class
            // overrides it.
            _SetValue.SerialNumber = String.Empty;               // Initialize structure
            _SetValue.Message = String.Empty;
            _SetValue.GroupName = String.Empty;
            _SetValue.ValueArrayLength = 0;
            _SetValue.ValueArray = new Byte[_SetValue.ValueArrayLength];
            SetDefaultValues();                     // Initialized to defaults
         }

        /// <summary>
        /// Starts from defaults, then copies every field through SetValues, which allocates a fresh
        /// value array.
        /// </summary>
        public CSetValue(CSetValue setvalue)
            : this()
        {
            SetValues(setvalue);                // Initialize from CSetValue
        }

        /// <summary>
        /// The bool that SetPacketData returns is discarded, so a packet of the wrong type or a
        /// malformed one leaves defaults or a partly filled object.
        /// </summary>
        public CSetValue(C1Packet.SPacket packet)
            : this()
        {
            SetPacketData(packet);                   // Initialize from packet
        }

        public CSetValue(Byte[] data)
            : this()
        {
            UInt32 index = 0;                       // Initialize by deserializing
            // index starts at 0, so data must begin with a whole packet; ByteArrayToPacket
            // advances index past what it consumed, and the parse result is again not checked.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
        }


        // Destructor
        ~CSetValue()
        {
        }


        // Variables and Properties

        // Variables
         private SSetValue _SetValue;            
         /// <summary>
         /// Kept outside SSetValue; it is serialized as its own sub-payload and XML child and
         /// compared separately in Equals.
         /// </summary>
         private CLocationID _LocationID = new CLocationID();


        // Properties
        public string   SerialNumber    { 
            get 
            {
                return _SetValue.SerialNumber; 
            }
            set 
            {
                // A null or a string longer than 20 characters fails IsValidSerialNumber and is
                // dropped with no exception or event; for example, a 21-character value leaves the
                // previous serial number in place.
                string serialnumber = value;                             // valid range checking
                if (IsValidSerialNumber(serialnumber))
                {
                    _SetValue.SerialNumber = serialnumber;
                    OnPropertyChanged("SerialNumber");
                }
            }
        }
        public bool     SuccessStatus 	{ 
            get 
            {
                return _SetValue.SuccessStatus; 
            }
            set 
            {
                // IsValidSuccessStatus accepts both values, so every assignment is stored and
                // notifies.
                bool successstatus = value;                             // valid range checking
                if (IsValidSuccessStatus(successstatus))
                {
                    _SetValue.SuccessStatus = successstatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        public UInt32   ID              { 
            get 
            {
                return _SetValue.ID; 
            }
            set 
            {
                UInt32 id = value;                             // valid range checking
                if (id > UInt32.MaxValue) { id = UInt32.MaxValue; }
                if (id < 0) { id = 0; }
                // As in the other setters, an accepted value raises PropertyChanged even when it
                // equals the value already stored.
                if (IsValidID(id))
                {
                    _SetValue.ID = id;
                    OnPropertyChanged("ID");
                }
            }
         }
        public UInt32   PropertyID      { 
            get 
            {
                return _SetValue.PropertyID; 
            }
            set 
            {
                UInt32 propertyid = value;                             // valid range checking
                if (propertyid > UInt32.MaxValue) { propertyid = UInt32.MaxValue; }
                if (propertyid < 0) { propertyid = 0; }
                if (IsValidPropertyID(propertyid))
                {
                    _SetValue.PropertyID = propertyid;
                    OnPropertyChanged("PropertyID");
                }
            }
         }
        public Byte     PropertyTypeID  { 
            get 
            {
                return _SetValue.PropertyTypeID; 
            }
            set 
            {
                Byte propertytypeid = value;                             // valid range checking
                if (propertytypeid > 255) { propertytypeid = 255; }
                if (propertytypeid < 0) { propertytypeid = 0; }
                if (IsValidPropertyTypeID(propertytypeid))
                {
                    _SetValue.PropertyTypeID = propertytypeid;
                    OnPropertyChanged("PropertyTypeID");
                }
            }
         }
        public string   Message         { 
            get 
            {
                return _SetValue.Message; 
            }
            set 
            {
                string message = value;                             // valid range checking
                // Messages may be up to 256 characters; null or longer text is ignored.
                if (IsValidMessage(message))
                {
                    _SetValue.Message = message;
                    OnPropertyChanged("Message");
                }
            }
         }
        public string   GroupName       { 
            get 
            {
                return _SetValue.GroupName; 
            }
            set 
            {
                string groupname = value;                             // valid range checking
                // Same 256-character limit and null rejection as Message.
                if (IsValidGroupName(groupname))
                {
                    _SetValue.GroupName = groupname;
                    OnPropertyChanged("GroupName");
                }
            }
         }
        public UInt32   GroupID         { 
            get 
            {
                return _SetValue.GroupID; 
            }
            set 
            {
                UInt32 groupid = value;                             // valid range checking
                if (groupid > UInt32.MaxValue) { groupid = UInt32.MaxValue; }
                if (groupid < 0) { groupid = 0; }
                if (IsValidGroupID(groupid))
                {
                    _SetValue.GroupID = groupid;
                    OnPropertyChanged("GroupID");
                }
            }
         }
        public UInt32   GroupType       { 
            get 
            {
                return _SetValue.GroupType; 
            }
            set 
            {
                UInt32 grouptype = value;                             // valid range checking
                if (grouptype > UInt32.MaxValue) { grouptype = UInt32.MaxValue; }
                if (grouptype < 0) { grouptype = 0; }
                if (IsValidGroupType(grouptype))
                {
                    _SetValue.GroupType = grouptype;
                    OnPropertyChanged("GroupType");
                }
            }
         }
        public UInt16   PropertyIndex   { 
            get 
            {
                return _SetValue.PropertyIndex; 
            }
            set 
            {
                UInt16 propertyindex = value;                             // valid range checking
                if (propertyindex > UInt16.MaxValue) { propertyindex = UInt16.MaxValue; }
                if (propertyindex < 0) { propertyindex = 0; }
                if (IsValidPropertyIndex(propertyindex))
                {
                    _SetValue.PropertyIndex = propertyindex;
                    OnPropertyChanged("PropertyIndex");
                }
            }
         }
        public UInt32	ValueArrayLength { 
            get 
            {
                return _SetValue.ValueArrayLength; 
            }
            set 
            {
                UInt32 valuearraylength = value;                             // valid range checking
                // Lengths above 20971520 (20 × 1024 × 1024) are clamped rather than rejected, so
                // assigning 30,000,000 stores 20971520. Lowering the length does not shrink the
                // current ValueArray; it only limits which arrays the ValueArray setter accepts
                // next.
                if (valuearraylength > 20971520) { valuearraylength = 20971520; }
                if (valuearraylength < 0) { valuearraylength = 0; }
                if (IsValidValueArrayLength(valuearraylength))
                {
                    _SetValue.ValueArrayLength = valuearraylength;
                    OnPropertyChanged("ValueArrayLength");
                }
            }
        }
        public Byte[]	ValueArray	    { 
            get 
            {
                return _SetValue.ValueArray; 
            }
            set 
            {
                Byte[] valuearray = value;                             // valid range checking
                // IsValidValueArray compares against the length already stored, so assign
                // ValueArrayLength first: with a length of 4, a 3-byte array is accepted and a
                // 5-byte array is ignored. The array reference is stored as given.
                if (IsValidValueArray(valuearray))
                {
                    _SetValue.ValueArray = valuearray;
                    OnPropertyChanged("ValueArray");
                }
            }
        }
        public XElement	XValueArray	    { 
            get 
            {
                return _SetValue.XValueArray; 
            }
            set 
            {
                // No validation; XValueArray is not part of the packet, Equals or IsValid, and
                // only ToXml writes it, as a wrapped child element.
                _SetValue.XValueArray = value;
                OnPropertyChanged("XValueArray");
            }
        }

        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                // Replaced without validation and without a PropertyChanged event.
                _LocationID = value;
            }
        }

    	
        // Methods

        //Data methods

        // Local methods

        public virtual void SetDefaultValues()
        {
            // Defaults go through the setters, so each raises PropertyChanged when notifications
            // are on; ValueArrayLength is reset before ValueArray so the empty array passes the
            // length check.
            SerialNumber = "";
            SuccessStatus = false;
            ID = 0;
            PropertyID = 0;
            PropertyTypeID = 0;
            Message = "";
            GroupName = "";
            GroupID = 0;
            GroupType = 0;
            PropertyIndex = 0;
            ValueArrayLength = 0;
            ValueArray = new Byte[0];
            // The existing LocationID object is reset in place rather than replaced.
            LocationID.SetDefaultValues();
        }

        public void SetValues(CSetValue setvalue)
        {
            // Fields are copied through the validating setters; because the source passed the same
            // checks, each value is normally accepted.
            SerialNumber = setvalue.SerialNumber;        
            SuccessStatus = setvalue.SuccessStatus;
            ID = setvalue.ID;
            PropertyID = setvalue.PropertyID;
            PropertyTypeID = setvalue.PropertyTypeID;
            Message = setvalue.Message;
            GroupName = setvalue.GroupName;
            GroupID = setvalue.GroupID;
            GroupType = setvalue.GroupType;
            PropertyIndex = setvalue.PropertyIndex;
            ValueArrayLength = setvalue.ValueArrayLength;
            // The array is written to the struct directly, bypassing IsValidValueArray and raising
            // no ValueArray event, and the bytes are copied into it so the two objects do not
            // share one buffer.
            _SetValue.ValueArray = new Byte[setvalue.ValueArray.Length];
            setvalue.ValueArray.CopyTo(ValueArray, 0);
            // LocationID is rebuilt from the source through CLocationID's constructor; XValueArray
            // and the unknown XML lists are not carried over.
            LocationID = new CLocationID(setvalue.LocationID);
        }


        public override bool Equals(Object other)
        {
            // The value bytes take part in equality; XValueArray is not compared.
            return (other is CSetValue
                && this._SetValue.SerialNumber == ((CSetValue)other)._SetValue.SerialNumber
                && this._SetValue.SuccessStatus == ((CSetValue)other)._SetValue.SuccessStatus
                && this._SetValue.ID == ((CSetValue)other)._SetValue.ID
                && this._SetValue.PropertyID == ((CSetValue)other)._SetValue.PropertyID
                && this._SetValue.PropertyTypeID == ((CSetValue)other)._SetValue.PropertyTypeID
                && this._SetValue.Message == ((CSetValue)other)._SetValue.Message
                && this._SetValue.GroupName == ((CSetValue)other)._SetValue.GroupName
                && this._SetValue.GroupID == ((CSetValue)other)._SetValue.GroupID
                && this._SetValue.GroupType == ((CSetValue)other)._SetValue.GroupType
                && this._SetValue.PropertyIndex == ((CSetValue)other)._SetValue.PropertyIndex
                && this._SetValue.ValueArrayLength == ((CSetValue)other)._SetValue.ValueArrayLength
                && System.Linq.Enumerable.SequenceEqual(this._SetValue.ValueArray, ((CSetValue)other)._SetValue.ValueArray)
                && this._LocationID.Equals(((CSetValue)other)._LocationID)
                );
        }

        public override int GetHashCode()
        {
            // Only ID feeds the hash. Objects that are Equal always share an ID and so hash alike,
            // while objects that differ only in other fields collide.
            return _SetValue.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
           // Re-runs every field check on the stored values; LocationID and XValueArray are not
           // checked.
           return (
               IsValidSerialNumber(_SetValue.SerialNumber)
            && IsValidSuccessStatus(_SetValue.SuccessStatus)
            && IsValidID(_SetValue.ID)
            && IsValidPropertyID(_SetValue.PropertyID)
            && IsValidPropertyTypeID(_SetValue.PropertyTypeID)
            && IsValidMessage(_SetValue.Message)
            && IsValidGroupName(_SetValue.GroupName)
            && IsValidGroupID(_SetValue.GroupID)
            && IsValidGroupType(_SetValue.GroupType)
            && IsValidPropertyIndex(_SetValue.PropertyIndex)
            && IsValidValueArrayLength(_SetValue.ValueArrayLength)
            && IsValidValueArray(_SetValue.ValueArray)
            );
        }

        // IRCommand Interface methods

        // Packet methods
        public RmrProtocol_V10.Constants.EPayloadType PayloadType
        {
            get
            {
                // Fixed for this class, whatever the field values are.
                return Constants.EPayloadType.SetValue;
            }
        }

        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;

            // The header is set up first; Payload.Payload is assigned below and the overall length
            // is computed only at the end.
            C1Packet.InitPacket(out packet, 8, 9);       // Packet Header

            // Variable-length fields are built as their own sub-payloads first, so their
            // serialized sizes are known before the buffer is allocated.
            C1Packet.SPayload serialnumber = C1Packet.CreateStringPayload(_SetValue.SerialNumber, 0);    // SerialNumber
            C1Packet.SPayload message = C1Packet.CreateStringPayload(_SetValue.Message, 0);                 // Message
            C1Packet.SPayload groupname = C1Packet.CreateStringPayload(_SetValue.GroupName, 0);           // GroupName

            C1Packet.SPayload valuearray;                                                             // ValueArray
            // The value bytes are wrapped in a sub-payload; CalculatePayloadLength sets its
            // Header.PayloadLength, which the size sum and offsets below rely on.
            C1Packet.InitPayload(out valuearray, 9, 1);
            valuearray.Payload = _SetValue.ValueArray;                      
            C1Packet.CalculatePayloadLength(ref valuearray);

            C1Packet.SPayload locationid;                                                           // LocationID
            LocationID.GetPayloadData(out locationid);

            UInt32 index = 0;
            // Buffer size is the five sub-payload lengths plus 24 fixed bytes: 1 for status, 4 ID,
            // 4 property ID, 1 type, 4 group ID, 4 group type, 2 index and 4 length. With
            // sub-payloads of 10, 6, 6, 12 and 20 bytes, the buffer is 54 + 24 = 78 bytes.
            UInt32 packetlength = serialnumber.Header.PayloadLength +  1 +                              //SerialNumber + SuccessStatus + 
                4 + 4 + 1 +                                                                             //ID + PropertyID + PropertyTypeID + 
                message.Header.PayloadLength + groupname.Header.PayloadLength +                         //Message + GroupName + 
                4 + 4 + 2 + 
                                                                                                        //GroupID + GroupType + PropertyIndex + 
                4 +
                valuearray.Header.PayloadLength + 
                locationid.Header.PayloadLength;                                                        //ValueArrayLength + ValueArray + LocationID

            packet.Payload.Payload = new Byte[packetlength];

            // Each write advances index by the sub-payload's Header.PayloadLength, so the layout
            // depends on that value matching the number of bytes PayloadToByteArray returns.
            C1Packet.PayloadToByteArray(serialnumber).CopyTo(packet.Payload.Payload, (Int32)index);      // SerialNumber
            index += serialnumber.Header.PayloadLength;

            // BitConverter writes in the machine's byte order and a Boolean takes one byte;
            // SetPacketData also reads with BitConverter, so writer and reader must share a byte
            // order.
            BitConverter.GetBytes(_SetValue.SuccessStatus).CopyTo(packet.Payload.Payload, (Int32)index); // SuccessStatus
            index += 1;                                                                                 

            BitConverter.GetBytes(_SetValue.ID).CopyTo(packet.Payload.Payload, (Int32)index);           // ID
            index += 4;

            BitConverter.GetBytes(_SetValue.PropertyID).CopyTo(packet.Payload.Payload, (Int32)index);   // PropertyID
            index += 4;

            packet.Payload.Payload[index++] = _SetValue.PropertyTypeID;       // PropertyTypeID

            C1Packet.PayloadToByteArray(message).CopyTo(packet.Payload.Payload, (Int32)index);          // Message
            index += (UInt32)message.Header.PayloadLength;
                
            C1Packet.PayloadToByteArray(groupname).CopyTo(packet.Payload.Payload, (Int32)index);        // GroupName
            index += (UInt32)groupname.Header.PayloadLength;

            BitConverter.GetBytes(_SetValue.GroupID).CopyTo(packet.Payload.Payload, (Int32)index);      // GroupID
            index += 4;

            BitConverter.GetBytes(_SetValue.GroupType).CopyTo(packet.Payload.Payload, (Int32)index);    // GroupType
            index += 4;

            BitConverter.GetBytes(_SetValue.PropertyIndex).CopyTo(packet.Payload.Payload, (Int32)index);// PropertyIndex
            index += 2;

            // The stored length is sent alongside the array's own sub-payload; the reader replaces
            // it with the array's actual size.
            BitConverter.GetBytes(_SetValue.ValueArrayLength).CopyTo(packet.Payload.Payload, (Int32)index);// ValueArrayLength
            index += 4;

            C1Packet.PayloadToByteArray(valuearray).CopyTo(packet.Payload.Payload, (Int32)index);       // ValueArray
            index += (UInt32)valuearray.Header.PayloadLength;
            
            C1Packet.PayloadToByteArray(locationid).CopyTo(packet.Payload.Payload, (Int32)index);       // LocationID
            index += (UInt32)locationid.Header.PayloadLength;


            // Runs last, after the payload buffer is filled, so the header reflects the final
            // size.
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }


        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool result = true;

            // Only payload type 8 is parsed; any other type returns false and leaves every field
            // unchanged.
            if (packet.Payload.Header.PayloadType == 8)
            {
                // Un-packetize SetValue Operands
                try
                {
                    // Fields are read in exactly the order GetPacketData writes them.
                    // ByteArrayToPayload advances index by ref, while fixed-width fields advance
                    // it by hand.
                    UInt32 index = 0;                                       

                    C1Packet.SPayload serialnumber = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index); // SerialNumber 
                    // Sub-payload bytes are decoded as UTF-8; a decoded string that fails its
                    // setter check is dropped and parsing continues.
                    SerialNumber = System.Text.Encoding.UTF8.GetString(serialnumber.Payload);

                    // A read past the end of the buffer throws from BitConverter and is caught
                    // below; fields assigned before that point keep their new values.
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (Int32)index);   // Success                
                    index++;

                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)index);               // ID
                    index += 4;

                    PropertyID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)index);       // PropertyID
                    index += 4;

                    PropertyTypeID = packet.Payload.Payload[index++];    // PropertyTypeID

                    C1Packet.SPayload message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index); // Message 
                    Message = System.Text.Encoding.UTF8.GetString(message.Payload);

                    C1Packet.SPayload groupname = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index); // GroupName 
                    GroupName = System.Text.Encoding.UTF8.GetString(groupname.Payload);

                    
                    // GroupID
                    GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)index);
                    index += 4;

                    // GroupType
                    GroupType = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)index);
                    index += 4;

                    // PropertyIndex
                    PropertyIndex = BitConverter.ToUInt16(packet.Payload.Payload, (Int32)index);
                    index += 2;

                    // This wire value is replaced two steps later by the decoded array's length.
                    ValueArrayLength = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)index);        // ValueArrayLength
                    index += 4;

                    C1Packet.SPayload valuearray = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index); // ValueArray 
                    // Storing the actual byte count before assigning the array lets it pass
                    // IsValidValueArray. A 12-byte array sets the length to 12 whatever the wire
                    // said, but an array over 20971520 bytes gets a clamped length and is then
                    // rejected.
                    ValueArrayLength =  (UInt32)valuearray.Payload.Length;
                    ValueArray = valuearray.Payload;

                    C1Packet.SPayload locationid = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref index);  // LocationID
                    // The location sub-payload is handed to CLocationID for its own parsing.
                    LocationID.SetPayloadData(locationid, false, true);                
                }
                catch
                {
                    // Any exception during parsing becomes a false result instead of propagating.
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }
        
        
        // XML Elements methods
        virtual public bool ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            bool result = true;
            try
            {
                // With no name the element is SetValue; a name becomes a prefix, so the name Cmd
                // gives Cmd_SetValue.
                XElement node = new XElement((name == "" ? "SetValue" : name + "_SetValue"));

                // FromXml only checks that this attribute converts to a UInt32 and then discards
                // it.
                node.SetAttributeValue("XmlArrayIndex", index);

                node.SetAttributeValue("SerialNumber", _SetValue.SerialNumber);
                node.SetAttributeValue("SuccessStatus", _SetValue.SuccessStatus);
                node.SetAttributeValue("ID", _SetValue.ID);
                node.SetAttributeValue("PropertyID", _SetValue.PropertyID);
                node.SetAttributeValue("PropertyTypeID", _SetValue.PropertyTypeID);
                node.SetAttributeValue("Message", _SetValue.Message);
                node.SetAttributeValue("GroupName", _SetValue.GroupName);
                node.SetAttributeValue("GroupID", _SetValue.GroupID);
                node.SetAttributeValue("GroupType", _SetValue.GroupType);
                node.SetAttributeValue("PropertyIndex", _SetValue.PropertyIndex);
                node.SetAttributeValue("ValueArrayLength", _SetValue.ValueArrayLength);

                // Bytes are stored as Base64 after ValueArrayLength, so FromXml reading this
                // output sets the length before the array.
                node.SetAttributeValue("ValueArray", Convert.ToBase64String(_SetValue.ValueArray));
               
                // Add XValueArray XNode child
                if (_SetValue.XValueArray != null)
                {
                    // FromXml has no case for an XValueArray element, so on reading it goes into
                    // the unknown-node list and is written back from there rather than restored to
                    // XValueArray.
                    XElement xvaluearray = new XElement("XValueArray");
                    xvaluearray.Add(_SetValue.XValueArray);
                    node.Add(xvaluearray);
                }

                // Unknown attributes come after the known ones and never share a name with them,
                // since FromXml keeps only unmatched names.
                foreach (XAttribute xa in _UnknownAttributes)                   // restore Unkown Attributes
                {
                    node.SetAttributeValue(xa.Name, xa.Value);
                }
                
                // If LocationID cannot be written, false is returned before node is attached,
                // leaving rootNode untouched.
                result = LocationID.ToXml(ref node, "LocationID", 0);                  // add LocationID
                if (result == false)
                {
                    return result;
                }

                // Preserved unknown children follow LocationID, in the order FromXml found them.
                foreach(XElement xe in _UnknownNodes)                         // restore Unknown Nodes
                {
                    node.Add(xe);
                }

                rootNode.Add(node);
            }
            catch
            {
                // Exceptions become a false result; rootNode changes only when node is added at
                // the end.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Reads known attributes through the validating setters and keeps unknown attributes and
        /// nodes for the next ToXml. Convert errors propagate to the caller.
        /// </summary>
        virtual public bool FromXml(XElement rootNode, String name = "", bool isCopy = false, Boolean sendNotifications = true)
        {
            bool result = true;

            // Cleared first so the lists hold only what this call finds; nothing from an earlier
            // read is merged in.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();

            // With notifications off, the setters' individual events are suppressed and one
            // SetValue event is raised at the end instead.
            if (sendNotifications == false)                        // First turn off notifications
            {
                _SendNotification = false;
            }
            try
            {

            String attribName, nodeName;
            foreach (XAttribute xe in rootNode.Attributes())           // Build Attributes
            {
                attribName = xe.Name.LocalName;
                switch (attribName)
                {
                    // Values go through the setters, so an out-of-range value is ignored without
                    // an error, while a malformed one throws from Convert.
                    case "SerialNumber":        SerialNumber = Convert.ToString(xe.Value); break;
                    case "SuccessStatus":       SuccessStatus = Convert.ToBoolean(xe.Value); break;
                    case "ID":                  ID = Convert.ToUInt32(xe.Value); break;
                    case "PropertyID":          PropertyID = Convert.ToUInt32(xe.Value); break;
                    case "PropertyTypeID":      PropertyTypeID = Convert.ToByte(xe.Value); break;
                    case "Message":             Message = Convert.ToString(xe.Value); break;
                    case "GroupName":           GroupName = Convert.ToString(xe.Value); break;
                    case "GroupID":             GroupID = Convert.ToUInt32(xe.Value); break;
                    case "GroupType":           GroupType = Convert.ToUInt32(xe.Value); break;
                    case "PropertyIndex":       PropertyIndex = Convert.ToUInt16(xe.Value); break;
                    // In ToXml output this attribute comes before ValueArray, whose case then
                    // replaces it with the decoded byte count.
                    case "ValueArrayLength":    ValueArrayLength = Convert.ToUInt32(xe.Value); break;
                    case "ValueArray":          
                        Byte[] vbarray = Convert.FromBase64String(xe.Value);
                        // Length is set from the decoded bytes before the array, so the array
                        // passes the setter's length check whatever the ValueArrayLength attribute
                        // said. Invalid Base64 throws FormatException, which reaches the caller.
                        ValueArrayLength = (UInt32)vbarray.Length;
                        ValueArray = vbarray;
                        break;

                    // Converted only so that a non-numeric or out-of-range index throws; the value
                    // is neither stored nor kept as unknown.
                    case "XmlArrayIndex":       Convert.ToUInt32(xe.Value); break;
                                                
                    // Any other attribute is kept unchanged for ToXml to write back.
                    default:                    _UnknownAttributes.Add(xe); break;
                }
            }

            // Only rootNode's element children are read; a text or comment node is skipped.
            foreach (XElement xe in rootNode.Elements())                  // Build Nodes
            {
                nodeName = xe.Name.LocalName;
                switch (nodeName)
                {
                    case "LocationID":
                    case "LocationID_LocationID": 
                        // LocationID may appear under either name. A failure restores
                        // notifications and returns false at once, leaving later children unread
                        // and raising no SetValue event.
                        result = LocationID.FromXml(xe, "", false, true); if (result == false) { _SendNotification = true; return result; }
                        break;

                    default:                    _UnknownNodes.Add(xe); break; // Save unknown Node for later
                }
            }
            }
            catch
            {
                // Notifications are turned back on before the exception is rethrown, so a failed
                // read never leaves events disabled; fields set before the failure stay changed.
                if (sendNotifications == false)
                {
                    _SendNotification = true;
                }
                throw;
            }

            if (sendNotifications == false)                                 // Turn on notifications and send full SetValue Notification change
            {
                _SendNotification = true;
                // A single event named SetValue stands for all changes made during the read.
                OnPropertyChanged("SetValue");
            }

            return result;
        }


        // Local support methods (used only within RmrProtocol)

        // Local support methods
        protected Boolean IsValidSerialNumber(String serialnumber)
        {
            bool result = true;
            // Accepts 0 to 20 characters; null is rejected before Length is read.
            if (serialnumber == null || serialnumber.Length < 0 || serialnumber.Length > 20)
            {
                result = false;
            }          
            return result; 
        }

        protected Boolean IsValidSuccessStatus(Boolean successstatus)
        {
            return true;
        }

        protected Boolean IsValidID(UInt32 id)
        {
            bool result = true;
            if (id < 0 || id > UInt32.MaxValue)
            {
                result = false;
            }
            else if ((id % 1) != 0 && id != UInt32.MaxValue)
            {
                result = false;
            }
            return result;
        }

        protected Boolean IsValidPropertyID(UInt32 propertyid)
        {
            bool result = true;
            if (propertyid < 0 || propertyid > UInt32.MaxValue)
            {
                result = false;
            }
            else if ((propertyid % 1) != 0 && propertyid != UInt32.MaxValue)
            {
                result = false;
            }
            return result;
        }

        protected Boolean IsValidPropertyTypeID(Byte propertytypeid)
        {
            bool result = true;
            if (propertytypeid < 0 || propertytypeid > 255)
            {
                result = false;
            }
            else if ((propertytypeid % 1) != 0 && propertytypeid != 255)
            {
                result = false;
            }
            return result;
        }

        protected Boolean IsValidMessage(String message)
        {
            bool result = true;
            // Empty text is valid; the upper bound is 256 characters.
            if (message == null || message.Length < 0 || message.Length > 256)
            {
                result = false;
            }          
            return result; 
        }

        protected Boolean IsValidGroupName(String groupname)
        {
            bool result = true;
            if (groupname == null || groupname.Length < 0 || groupname.Length > 256)
            {
                result = false;
            }          
            return result; 
        }

        protected Boolean IsValidGroupID(UInt32 groupid)
        {
            bool result = true;
            if (groupid < 0 || groupid > UInt32.MaxValue)
            {
                result = false;
            }
            else if ((groupid % 1) != 0 && groupid != UInt32.MaxValue)
            {
                result = false;
            }
            return result;
        }

        protected Boolean IsValidGroupType(UInt32 grouptype)
        {
            bool result = true;
            if (grouptype < 0 || grouptype > UInt32.MaxValue)
            {
                result = false;
            }
            else if ((grouptype % 1) != 0 && grouptype != UInt32.MaxValue)
            {
                result = false;
            }
            return result;
        }

        protected Boolean IsValidPropertyIndex(UInt16 propertyindex)
        {
            bool result = true;
            if (propertyindex < 0 || propertyindex > UInt16.MaxValue)
            {
                result = false;
            }
            else if ((propertyindex % 1) != 0 && propertyindex != UInt16.MaxValue)
            {
                result = false;
            }
            return result;
        }

        protected Boolean IsValidValueArrayLength(UInt32 valuearraylength)	  
        {
            bool result = true;
            if (valuearraylength < 0 || valuearraylength > 20971520)
            {
                result = false;
            }
            else if ((valuearraylength % 1) != 0 && valuearraylength != 20971520)
            {
                result = false;
            }
            return result;
        }

        protected Boolean IsValidValueArray(Byte[] valuearray)
        {
            bool result = true;
            // Rejects an array longer than the stored ValueArrayLength or longer than 20971520
            // bytes, and accepts shorter arrays. A null array throws NullReferenceException here
            // instead of returning false.
            if (valuearray.Length > _SetValue.ValueArrayLength || valuearray.Length > 20971520)
	        {
                result = false;
	        }          
            return result; 
        }

        /// <summary>
        /// Backing store for every scalar and array field; Equals, IsValid, GetPacketData and ToXml
        /// read it directly, bypassing the property getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack=1)]        // Structure for CSetValue data
        private struct SSetValue
        {
            public String SerialNumber;         // SerialNumber
            public Boolean SuccessStatus;       // SuccessStatus 
            public UInt32 ID;	                // ID
            public UInt32 PropertyID;           // PropertyID
            public Byte   PropertyTypeID;       // PropertyTypeID
            public String Message;              // Message
            public String GroupName;            // GroupName
            public UInt32 GroupID;              // GroupID
            public UInt32 GroupType;            // GroupType
            public UInt16 PropertyIndex;        // PropertyIndex
            public UInt32 ValueArrayLength;		// ValueArrayLength
            public Byte[] ValueArray;           // ValueArray
            public XElement XValueArray;	    // XValueArray
        }

        // Unknown Nodes (preserved for Round Trip XML Serialization/Deserialization)
        protected List<XElement> _UnknownNodes = new List<XElement>();

        // Unknown Attributes (preserved for Round Trip XML Serialization/Deserialization)
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        #region Other logic
        /// <summary>
        /// Compares only the location, using CLocationID's Equals.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        #endregion

        /* INotifyPropertyChanged Methods */

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Cleared only while a FromXml call made with sendNotifications false is running, and set
        /// again on every exit from that call.
        /// </summary>
        private Boolean _SendNotification = true;

        protected virtual void OnPropertyChanged(string name)
        {
            // Events fire only when there is a subscriber and notifications are not suspended.
            if (PropertyChanged != null && _SendNotification == true)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

    }
}

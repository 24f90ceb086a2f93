/*
 * Holds one flow line record (a string FlowID, four UInt32 values and an array of CFVPosition
 * elbow points) and converts it between objects, a binary payload of type 1170, and XML. Property
 * setters validate a value, store it in the private SFVLine struct and raise PropertyChanged. The
 * bulk loaders SetPayloadData and FromXml can mute those per-property events through
 * _SendNotification and raise one "FVLine" event at the end. GetPayloadData and SetPayloadData
 * must share one field order: FlowID sub-payload, four UInt32 values, elbow count, then one
 * sub-payload per elbow. ToXml writes the elbow count as an attribute, which FromXml reads before
 * the child elements so it can size the array, and unrecognised XML is kept and written back.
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
    public partial class CFVLine : IRRoomRObj, INotifyPropertyChanged
    {
        #region Constructors

        //Contructor
        public CFVLine()
        {
            //Set the string length to 0 to show that the object is uninitialized
            _FVLine.FlowID = String.Empty;
            // Count and array start at zero and empty, so Equals, GetPayloadData and ToXml never
            // meet a null array. SetDefaultValues then rebuilds them the same way, so a new line
            // has no elbow positions.
            _ElbowPositionsCount = 0;
            _ElbowPositions = new CFVPosition[_ElbowPositionsCount];
            //Initialize the object with default values
            SetDefaultValues();
        }
        //Copy Constructor
        public CFVLine (CFVLine fvline)
            :this()
        {
            // this() has already applied defaults, so every field here overwrites a default.
            // SetValues copies the elbow positions deeply rather than sharing the source array.
            SetValues(fvline);
        }
        //Payload Constructor
        public CFVLine (C1Packet.SPayload payload)
            : this()
        {
            //call our manual copy function that sends notifications
            SetPayloadData(payload);
        }
        //Buffer Constructor
        public CFVLine (byte[] data)
            : this()
        {
            //call our manual copy function that sends notifications
            UInt32 index = 0;
            // index starts at 0 and ByteArrayToPayload advances it by reference; it is not used
            // afterwards.
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
            // The bool result is discarded. On a type other than 1170 the object keeps its
            // defaults, and on a parse failure it keeps whatever fields were assigned before the
            // failure.
            SetPayloadData(payload);
        }
        //Deconstructor
        ~CFVLine()
        {

        }
		#endregion	//Constructors

        //Public Members
		public String FlowID
        {
            get
            {
                return _FVLine.FlowID;
            }
            set
            {
                // IsValidFlowID rejects null and strings longer than 1000 characters. A rejected
                // value leaves the stored FlowID unchanged and raises no event, so callers cannot
                // tell from the setter that it was refused.
                String newValue = value;
                //Make sure that the value is in range
                if(IsValidFlowID(newValue))
                {
                    _FVLine.FlowID = newValue;
                    //Notify that we changed
                    OnPropertyChanged("FlowID");
                }
            }
        }
		public UInt32 InputRoutableType
        {
            get
            {
                return _FVLine.InputRoutableType;
            }
            set
            {
                // As with the other UInt32 properties, the value is stored only if its IsValid
                // check passes. A stored value raises PropertyChanged under the property's own
                // name unless _SendNotification is false.
                UInt32 newValue = value;
                //Make sure that the value is in range
                if (newValue > 0xFFFFFFFF)
                {
                    newValue = 0xFFFFFFFF;
                }
                if (newValue < 0x0)
                {
                    newValue = 0x0;
                }
                if(IsValidInputRoutableType(newValue))
                {
                    _FVLine.InputRoutableType = newValue;
                    //Notify that we changed
                    OnPropertyChanged("InputRoutableType");
                }
            }
        }
		public UInt32 OutputRoutableType
        {
            get
            {
                return _FVLine.OutputRoutableType;
            }
            set
            {
                UInt32 newValue = value;
                //Make sure that the value is in range
                if (newValue > 0xFFFFFFFF)
                {
                    newValue = 0xFFFFFFFF;
                }
                if (newValue < 0x0)
                {
                    newValue = 0x0;
                }
                if(IsValidOutputRoutableType(newValue))
                {
                    _FVLine.OutputRoutableType = newValue;
                    //Notify that we changed
                    OnPropertyChanged("OutputRoutableType");
                }
            }
        }
		public UInt32 InputChannelID
        {
            get
            {
                return _FVLine.InputChannelID;
            }
            set
            {
                UInt32 newValue = value;
                //Make sure that the value is in range
                if (newValue > 0xFFFFFFFF)
                {
                    newValue = 0xFFFFFFFF;
                }
                if (newValue < 0x0)
                {
                    newValue = 0x0;
                }
                if(IsValidInputChannelID(newValue))
                {
                    _FVLine.InputChannelID = newValue;
                    //Notify that we changed
                    OnPropertyChanged("InputChannelID");
                }
            }
        }
		public UInt32 OutputChannelID
        {
            get
            {
                return _FVLine.OutputChannelID;
            }
            set
            {
                UInt32 newValue = value;
                //Make sure that the value is in range
                if (newValue > 0xFFFFFFFF)
                {
                    newValue = 0xFFFFFFFF;
                }
                if (newValue < 0x0)
                {
                    newValue = 0x0;
                }
                if(IsValidOutputChannelID(newValue))
                {
                    _FVLine.OutputChannelID = newValue;
                    //Notify that we changed
                    OnPropertyChanged("OutputChannelID");
                }
            }
        }
		public CFVPosition[] ElbowPositions
        {
            get
            {
                return _ElbowPositions;
            }
            set
            {
                // The caller's array is stored by reference, not copied, so later changes to its
                // elements show through this object. The value must not be null because its Length
                // is read next.
                _ElbowPositions = value;
                // Keeps _ElbowPositionsCount in step with the array, since GetPayloadData writes
                // the count while iterating the array itself.
                _ElbowPositionsCount = (UInt32)value.Length;
            }
        }
        /// <summary>
        /// FlowID limits are stated as a string length: the maximum of 1000 matches the
        /// 1000-character cap in IsValidFlowID.
        /// </summary>
        public static UInt32 FlowID_Max
        {
            get
            {
                return  1000 ;
            }
        }
        public static UInt32 FlowID_Min
        {
            get
            {
                return  0 ;
            }
        }
        public static String FlowID_Default
        {
            get
            {
                return "0";
            }
        }
        public static UInt32 FlowID_Increment
        {
            get
            {
                return  1 ;
            }
        }
        public static byte FlowID_Precision
        {
            get
            {
                return  1 ;
            }
        }
        public static bool FlowID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 FlowID_ArrayCount
        {
            get
            {
                return  0 ;
            }
        }
        public static String FlowID_Description
        {
            get
            {
                return "FlowID will help identify a custom flow line";
            }
        }
        public static UInt32 FlowID_PropertyID
        {
            get
            {
                return  276 ;
            }
        }
        /// <summary>
        /// The four UInt32 properties share the same metadata (range 0 to 4294967295, step 1,
        /// default 0, precision 1, writable, not an array) and differ only in PropertyID and
        /// Description.
        /// </summary>
        public static UInt32 InputRoutableType_Max
        {
            get
            {
                return  4294967295 ;
            }
        }
        public static UInt32 InputRoutableType_Min
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 InputRoutableType_Default
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 InputRoutableType_Increment
        {
            get
            {
                return  1 ;
            }
        }
        public static byte InputRoutableType_Precision
        {
            get
            {
                return  1 ;
            }
        }
        public static bool InputRoutableType_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 InputRoutableType_ArrayCount
        {
            get
            {
                return  0 ;
            }
        }
        public static String InputRoutableType_Description
        {
            get
            {
                return "Enumeration";
            }
        }
        public static UInt32 InputRoutableType_PropertyID
        {
            get
            {
                return  66316 ;
            }
        }
        public static UInt32 OutputRoutableType_Max
        {
            get
            {
                return  4294967295 ;
            }
        }
        public static UInt32 OutputRoutableType_Min
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 OutputRoutableType_Default
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 OutputRoutableType_Increment
        {
            get
            {
                return  1 ;
            }
        }
        public static byte OutputRoutableType_Precision
        {
            get
            {
                return  1 ;
            }
        }
        public static bool OutputRoutableType_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 OutputRoutableType_ArrayCount
        {
            get
            {
                return  0 ;
            }
        }
        public static String OutputRoutableType_Description
        {
            get
            {
                return "Enumeration";
            }
        }
        public static UInt32 OutputRoutableType_PropertyID
        {
            get
            {
                return  66317 ;
            }
        }
        public static UInt32 InputChannelID_Max
        {
            get
            {
                return  4294967295 ;
            }
        }
        public static UInt32 InputChannelID_Min
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 InputChannelID_Default
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 InputChannelID_Increment
        {
            get
            {
                return  1 ;
            }
        }
        public static byte InputChannelID_Precision
        {
            get
            {
                return  1 ;
            }
        }
        public static bool InputChannelID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 InputChannelID_ArrayCount
        {
            get
            {
                return  0 ;
            }
        }
        public static String InputChannelID_Description
        {
            get
            {
                return "ID of input";
            }
        }
        public static UInt32 InputChannelID_PropertyID
        {
            get
            {
                return  66318 ;
            }
        }
        public static UInt32 OutputChannelID_Max
        {
            get
            {
                return  4294967295 ;
            }
        }
        public static UInt32 OutputChannelID_Min
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 OutputChannelID_Default
        {
            get
            {
                return  0 ;
            }
        }
        public static UInt32 OutputChannelID_Increment
        {
            get
            {
                return  1 ;
            }
        }
        public static byte OutputChannelID_Precision
        {
            get
            {
                return  1 ;
            }
        }
        public static bool OutputChannelID_ReadOnly
        {
            get
            {
                return false;
            }
        }
        public static UInt32 OutputChannelID_ArrayCount
        {
            get
            {
                return  0 ;
            }
        }
        public static String OutputChannelID_Description
        {
            get
            {
                return "ID of Output";
            }
        }
        public static UInt32 OutputChannelID_PropertyID
        {
            get
            {
                return  66319 ;
            }
        }

		//IRRoomRObj Functions
        //Override this function to set default values
        public virtual void SetDefaultValues()
        {
        	// Assignment goes through the public setters, so each value passes its validator and
        	// raises PropertyChanged when a handler is attached and notifications are on.
        	this.FlowID = "";
            this.InputRoutableType = 0;
            this.OutputRoutableType = 0;
            this.InputChannelID = 0;
            this.OutputChannelID = 0;
            _ElbowPositionsCount = 0;
            // Assigning through the setter also resets the count from the new array's length.
            this.ElbowPositions = new CFVPosition[_ElbowPositionsCount]; 
            
            for (int i = 0; i < _ElbowPositions.Length; ++i)
            {

                this.ElbowPositions[i] = new CFVPosition();
            }
		}
		//Override this copy function to duplicate your own type.
        public void SetValues(CFVLine fvline)
        {
            // Values pass through this object's setters, so validation applies to the copy.
            // _UnknownAttributes and _UnknownNodes are not copied.
            this.FlowID = fvline.FlowID;
            this.InputRoutableType = fvline.InputRoutableType;
            this.OutputRoutableType = fvline.OutputRoutableType;
            this.InputChannelID = fvline.InputChannelID;
            this.OutputChannelID = fvline.OutputChannelID;
            // A new array of the source's length is built, and the setter updates
            // _ElbowPositionsCount to match.
            this.ElbowPositions = new CFVPosition[fvline.ElbowPositions.Length];       
            for (int i = 0; i < this.ElbowPositions.Length; ++i)
            {

                // Each entry is built with the CFVPosition copy constructor, so the two lines
                // share no elbow objects afterwards.
                this.ElbowPositions[i] = new CFVPosition(fvline.ElbowPositions[i]);
            }
        }

		//Override this equals function to replace .net version
        public override bool Equals (object other)
        {
            bool result = false;
            // The private struct fields of both objects are compared directly, bypassing the
            // getters. Elbow arrays are compared element by element, and unknown XML content is
            // ignored.
            if(other is CFVLine &&
            this._FVLine.FlowID == ((CFVLine)other)._FVLine.FlowID &&
            this._FVLine.InputRoutableType == ((CFVLine)other)._FVLine.InputRoutableType &&
            this._FVLine.OutputRoutableType == ((CFVLine)other)._FVLine.OutputRoutableType &&
            this._FVLine.InputChannelID == ((CFVLine)other)._FVLine.InputChannelID &&
            this._FVLine.OutputChannelID == ((CFVLine)other)._FVLine.OutputChannelID &&
            this.ElbowPositionsEquals(((CFVLine)other)._ElbowPositions) 
            )
            {
                result =  true;
            }
            return result;
        }

        public override int GetHashCode()
        {
            // Equals also compares InputChannelID, so equal lines always get equal hash codes.
            // Lines that differ only in other fields share a hash.
            return this._FVLine.InputChannelID.GetHashCode();
        }

		//Check to make sure all values are valid.
        public virtual bool IsValid()
        {
            // Checks only the five scalar fields; elbow positions are not validated here.
            bool result = false;   
            if (IsValidFlowID(_FVLine.FlowID) &&
            IsValidInputRoutableType(_FVLine.InputRoutableType) &&
            IsValidOutputRoutableType(_FVLine.OutputRoutableType) &&
            IsValidInputChannelID(_FVLine.InputChannelID) &&
            IsValidOutputChannelID(_FVLine.OutputChannelID))
            {
                result = true; 
            }
            return result;
        }
		//Override this function to create custom payload structures if you do not want the one created by the XML file.
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {            
            // The out payload is initialised before the try, so the caller receives a header of
            // type 1170 even when building the body fails.
            bool result = true;
            //Init new payload.
            C1Packet.InitPayload (out payload, 1170, 9);
            try
            {
                // FlowID is embedded as a nested payload whose own header carries its length,
                // which lets SetPayloadData find where the fixed fields begin.
                C1Packet.SPayload FlowIDPayload = C1Packet.CreateStringPayload(this._FVLine.FlowID, 0);
                UInt32 ElbowPositionsPayloadLength = 0;
                C1Packet.SPayload[] ElbowPositionsPayload = new C1Packet.SPayload[this._ElbowPositions.Length];
                for(int i = 0; i < this._ElbowPositions.Length; ++i)
                {
                    this._ElbowPositions[i].GetPayloadData(out ElbowPositionsPayload[i]);
                    // Sums each elbow sub-payload's header length to size the final buffer.
                    // Example: two elbows of 16 bytes each give 32.
                    ElbowPositionsPayloadLength += ElbowPositionsPayload[i].Header.PayloadLength;
                }
                UInt32 index = 0;
                // The five sizeof(UInt32) terms are the four UInt32 fields plus the elbow count.
                // Example: a 12-byte FlowID sub-payload and two 16-byte elbows give 12 + 20 + 32 =
                // 64 bytes.
                UInt32 PayloadLength = FlowIDPayload.Header.PayloadLength + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + sizeof(UInt32) + ElbowPositionsPayloadLength;
                //Copy data into payload
                payload.Payload = new byte[PayloadLength];

                //Copy FlowIDPayload
                C1Packet.PayloadToByteArray(FlowIDPayload).CopyTo(payload.Payload, index);
                // The index moves by the header's PayloadLength, so the layout assumes the bytes
                // from PayloadToByteArray occupy exactly that many bytes. In the 64-byte example
                // the integers then land at offsets 12, 16, 20, 24 and the count at 28.
                index += FlowIDPayload.Header.PayloadLength;

                //Copy InputRoutableTypePayload
			    BitConverter.GetBytes(this._FVLine.InputRoutableType).CopyTo(payload.Payload, index);
			    // BitConverter uses the machine's byte order; SetPayloadData reads with
			    // BitConverter too, so both ends agree on the same architecture.
			    index += sizeof(UInt32);

                //Copy OutputRoutableTypePayload
			    BitConverter.GetBytes(this._FVLine.OutputRoutableType).CopyTo(payload.Payload, index);
			    index += sizeof(UInt32);

                //Copy InputChannelIDPayload
			    BitConverter.GetBytes(this._FVLine.InputChannelID).CopyTo(payload.Payload, index);
			    index += sizeof(UInt32);

                //Copy OutputChannelIDPayload
			    BitConverter.GetBytes(this._FVLine.OutputChannelID).CopyTo(payload.Payload, index);
			    index += sizeof(UInt32);

			    //Copy  _ElbowPositionsCount
			    BitConverter.GetBytes( this._ElbowPositionsCount ).CopyTo(payload.Payload, index);
			    // Elbow sub-payloads follow the count back to back; in the 64-byte example they
			    // start at 32 and 48.
			    index += sizeof(UInt32);

			    //Copy each array payload into the big buffer
			    for(int i = 0; i < ElbowPositionsPayload.Length; ++i)
			    {
                    C1Packet.PayloadToByteArray(ElbowPositionsPayload[i]).CopyTo(payload.Payload, index);
                    index += ElbowPositionsPayload[i].Header.PayloadLength;
			    }

                //Set Payload Length
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception during building, such as a null elbow entry, turns into a false
                // result instead of propagating.
                result = false;
            }
        
    		return result;
    	}
		
		//Override this function to set data into your own type structure
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            // When sendNotifications is false, setters run silently and one "FVLine" event is
            // raised after a successful parse. When it is true, each setter raises its own event
            // as it runs.
            bool result = true;
            //Verify that we are copying the right payload type
            if(payload.Header.PayloadType == 1170)
            {
                try
                {
                    if(sendNotifications == false)
                    {
                        _SendNotification = false;
                    }         
                    UInt32 index = 0;
                    //Read FlowID
                    C1Packet.SPayload flowidPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The nested FlowID payload's bytes are decoded as UTF-8, and its header
                    // length has moved index past it onto the first UInt32.
                    this.FlowID = (System.Text.Encoding.UTF8.GetString(flowidPayload.Payload));

                    // The fields are read in the same order GetPayloadData writes them. A setter
                    // that rejects a value keeps the old value, and parsing continues.
                    this.InputRoutableType = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof(UInt32);
                    this.OutputRoutableType = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof(UInt32);
                    this.InputChannelID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof(UInt32);
                    this.OutputChannelID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof(UInt32);
                    //Read array count and initialize the size of the array
                    UInt32 elbowPositionsCount = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof(UInt32);
                    //Each array entry takes at least one byte of the remaining payload
                    if (elbowPositionsCount > (UInt32)payload.Payload.Length - index)
                    {
                        throw new ArgumentOutOfRangeException("payload");
                    }
                    // The count is stored before the array is built. The array is then assigned to
                    // the field directly, not through the setter, so both end up with the same
                    // size.
                    _ElbowPositionsCount = elbowPositionsCount;
                    _ElbowPositions = new CFVPosition[_ElbowPositionsCount];
                    //Parse array payloads and send them to their own structure
				    for(int i = 0; i < _ElbowPositionsCount; ++i)
				    {
				        // ByteArrayToPayload advances index past each elbow sub-payload, so the
				        // elbows are read strictly in sequence.
				        C1Packet.SPayload ElbowPositionsPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
				        this.ElbowPositions[i] = new CFVPosition();
                        // The isCopy and sendNotifications flags are passed through, so elbow
                        // objects mute or raise their own events the same way. If one fails,
                        // result becomes false and the entries after it remain null.
                        if(this.ElbowPositions[i].SetPayloadData(ElbowPositionsPayload, isCopy, sendNotifications) == false)
                        {
			        	    //Fail to parse some array data so bail
                            result = false;
                            break;
                        }
			        }
                
                    if(sendNotifications == false)
                    {
                        _SendNotification = true;
                        // The flag is restored before the event is raised, otherwise
                        // OnPropertyChanged would drop the aggregated "FVLine" event.
                        OnPropertyChanged("FVLine");
                    }
                }
                catch
                {
                    // Covers the ArgumentOutOfRangeException above and any read past the buffer's
                    // end. Fields assigned before the failure keep their new values, and no
                    // aggregated event is raised.
                    result = false;
                    if(sendNotifications == false)
                    {
                        _SendNotification = true;
                    }
                }
            }
            else
            {
                // A payload of the wrong type is refused without touching any field.
                result = false;
            }
        
		    return result;
		}

        //Override this function to set data opposite of FromXml that is sent to external devices.
        public virtual bool ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            bool result = true;
            try
            {
                // Example: name "" gives element FVLine, and name "Route" gives Route_FVLine.
                XElement xmlNode = new XElement(name == ""? "FVLine" : name + "_FVLine");
                xmlNode.SetAttributeValue("XmlArrayIndex", index);
                xmlNode.SetAttributeValue("FlowID", this._FVLine.FlowID);
                xmlNode.SetAttributeValue("InputRoutableType", this._FVLine.InputRoutableType);
                xmlNode.SetAttributeValue("OutputRoutableType", this._FVLine.OutputRoutableType);
                xmlNode.SetAttributeValue("InputChannelID", this._FVLine.InputChannelID);
                xmlNode.SetAttributeValue("OutputChannelID", this._FVLine.OutputChannelID);
                //Add all custom attributes last
                foreach(XAttribute node in this._UnknownAttributes)
                {
                    // SetAttributeValue replaces an attribute of the same name, so unknown
                    // attributes are replayed alongside the known ones without creating
                    // duplicates.
                    xmlNode.SetAttributeValue(node.Name, node.Value);
                }
                // Written as an attribute so FromXml, which processes every attribute before any
                // child element, knows the array size before it reads the elbow children.
                xmlNode.SetAttributeValue("_ElbowPositionsCount", this._ElbowPositionsCount);
                XElement arrayNode = new XElement("ElbowPositions");
                for (int x = 0; x < _ElbowPositionsCount; ++x)
                {
                    // Each elbow gets its position as XmlArrayIndex, which FromXml uses to put it
                    // back into the same slot.
                    result = ElbowPositions[x].ToXml(ref arrayNode, "ElbowPositions", (UInt32)x);
                    if (result == false)
                    {
                        // Returning here leaves rootNode untouched, because xmlNode has not been
                        // added to it yet.
                        return result;
                    }
                }
                xmlNode.Add(arrayNode);
                
                //Add all custom nodes last
                foreach(XElement node in this._UnknownNodes)
                {
                    xmlNode.Add(node);
                }
                // rootNode is passed by ref, but only Add is called on it; the caller's reference
                // is never replaced.
                rootNode.Add(xmlNode);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        //Override this function to get unknown attributes and nodes from external devices.
        public virtual bool FromXml(XElement rootNode, String name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool result = true;
            UInt32 arrayIndex = 0;
            // Cleared first so the lists hold only what this element contains and nothing left
            // over from an earlier load.
            this._UnknownAttributes.Clear();
            this._UnknownNodes.Clear();
            
            if(sendNotifications == false)
            {
                _SendNotification = false;
            }
            
            try
            {
            String vName;
            foreach (XAttribute node in rootNode.Attributes())
            {
                vName = node.Name.LocalName;
                switch(vName)
                {
                    case "FlowID":
                        this.FlowID = Convert.ToString(node.Value);
                        break;
                    case "InputRoutableType":
                        this.InputRoutableType = Convert.ToUInt32(node.Value);
                        break;
                    case "OutputRoutableType":
                        this.OutputRoutableType = Convert.ToUInt32(node.Value);
                        break;
                    case "InputChannelID":
                        this.InputChannelID = Convert.ToUInt32(node.Value);
                        break;
                    case "OutputChannelID":
                        this.OutputChannelID = Convert.ToUInt32(node.Value);
                        break;
                    case "_ElbowPositionsCount":
                        // Written straight to the field, with no validation and no event; the
                        // array is resized later only if an elbow container element appears.
                        this._ElbowPositionsCount = Convert.ToUInt32(node.Value);
                        break;
                    case "XmlArrayIndex":
                        // Kept for this node only. It is overwritten for every elbow child read
                        // below.
                        arrayIndex = Convert.ToUInt32(node.Value);
                        break; 
                    default:
                    {
                        this._UnknownAttributes.Add(node);
                        break;
                    }
                }
            }

            foreach (XElement node in rootNode.Elements())
            {
                vName = node.Name.LocalName;
                switch(vName)
                {
                    case "ElbowPositions":
                    case "ElbowPositions_FVPosition":
                    {
                    // Example: _ElbowPositionsCount of 3 and an empty array give a new array of
                    // three null slots. If the lengths already match, the existing entries are
                    // reused and updated in place.
                    if (this.ElbowPositions.Length != _ElbowPositionsCount)
                    {
                        ElbowPositions = new CFVPosition[_ElbowPositionsCount];
                    }
                    foreach (XElement arrayNode in node.Elements())
                    {
                        vName = arrayNode.Name.LocalName;
                        switch(vName)
                        {
                            case "ElbowPositions":
                            case "ElbowPositions_FVPosition":
                                {
                                    // A child with no XmlArrayIndex attribute causes a
                                    // NullReferenceException, and an index at or beyond the array
                                    // length causes IndexOutOfRangeException. Both reach the catch
                                    // below, which restores notifications and rethrows.
                                    arrayIndex = Convert.ToUInt32(arrayNode.Attributes("XmlArrayIndex").FirstOrDefault().Value);
                                    // Slots are created on demand, so a freshly resized array gets
                                    // a new CFVPosition only for each index that actually appears
                                    // in the XML.
                                    if (this.ElbowPositions[arrayIndex] == null)
                                    {
                                        ElbowPositions[arrayIndex] = new CFVPosition();
                                    }
                                    result = ElbowPositions[arrayIndex].FromXml(arrayNode, "", isCopy, sendNotifications);
                                    if (result == false)
                                    {
                                        if(sendNotifications == false)
                                        {
                                            _SendNotification = true;
                                        }
                                        // Returns false with notifications restored but no
                                        // aggregated "FVLine" event.
                                        return result;
                                    }
                                    break;
                                }
                            default:
                            {
                                this._UnknownNodes.Add(arrayNode);
                                break;
                            }
                        }
                    }
                        break;
                    }
                    default:
                    {
                        // Unrecognised child elements are kept so ToXml can write them back after
                        // the known content.
                        this._UnknownNodes.Add(node);
                        break;
                    }
                }
            }
            }
            catch
            {
                if(sendNotifications == false)
                {
                    _SendNotification = true;
                }
                // Unlike SetPayloadData, failures here propagate to the caller, for example
                // FormatException or OverflowException from Convert. Fields already assigned keep
                // their new values.
                throw;
            }
            if(sendNotifications == false)
            {
                _SendNotification = true;
                // One aggregated event is raised after the flag is restored, so listeners see the
                // whole load as a single change.
                OnPropertyChanged("FVLine");
            }
        
            return result;
        }
		//Valid Functions	
		//Localized value funcions
        protected bool IsValidFlowID(String flowid)
        {
            //assume the value is valid until we find out otherwise
            bool result = true;
            //check to see if flowid is within range
            if ((flowid == null) ||
                (flowid.Length < 0) ||
                (flowid.Length > 1000))
            {
                // Null, or more than 1000 characters, fails. An empty string passes, which is the
                // value SetDefaultValues stores.
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Both the setter and IsValid call this, so changing what it accepts changes assignment
        /// and the whole-object check together.
        /// </summary>
        protected bool IsValidInputRoutableType(UInt32 inputroutabletype)
        {
            //assume the value is valid until we find out otherwise
            bool result = true;
            //check to see if inputroutabletype is within range
            if ((inputroutabletype < 0) ||
                (inputroutabletype > 0xFFFFFFFF))
            {
                result = false;
            }
            //check to see if inputroutabletype is a increment of 1
            //and not disabled
            else if ((inputroutabletype % 1 != 0) && 
                     (inputroutabletype != 0xFFFFFFFF))
            {
                result = false;
            }
            return result;
        }
        protected bool IsValidOutputRoutableType(UInt32 outputroutabletype)
        {
            //assume the value is valid until we find out otherwise
            bool result = true;
            //check to see if outputroutabletype is within range
            if ((outputroutabletype < 0) ||
                (outputroutabletype > 0xFFFFFFFF))
            {
                result = false;
            }
            //check to see if outputroutabletype is a increment of 1
            //and not disabled
            else if ((outputroutabletype % 1 != 0) && 
                     (outputroutabletype != 0xFFFFFFFF))
            {
                result = false;
            }
            return result;
        }
        protected bool IsValidInputChannelID(UInt32 inputchannelid)
        {
            //assume the value is valid until we find out otherwise
            bool result = true;
            //check to see if inputchannelid is within range
            if ((inputchannelid < 0) ||
                (inputchannelid > 0xFFFFFFFF))
            {
                result = false;
            }
            //check to see if inputchannelid is a increment of 1
            //and not disabled
            else if ((inputchannelid % 1 != 0) && 
                     (inputchannelid != 0xFFFFFFFF))
            {
                result = false;
            }
            return result;
        }
        protected bool IsValidOutputChannelID(UInt32 outputchannelid)
        {
            //assume the value is valid until we find out otherwise
            bool result = true;
            //check to see if outputchannelid is within range
            if ((outputchannelid < 0) ||
                (outputchannelid > 0xFFFFFFFF))
            {
                result = false;
            }
            //check to see if outputchannelid is a increment of 1
            //and not disabled
            else if ((outputchannelid % 1 != 0) && 
                     (outputchannelid != 0xFFFFFFFF))
            {
                result = false;
            }
            return result;
        }

        //Array Functions

        private void SetElbowPositionsArray()
        {
            // Rebuilds the array at the current _ElbowPositionsCount with a fresh CFVPosition in
            // every slot, discarding the previous entries.
            _ElbowPositions = new CFVPosition[_ElbowPositionsCount];
        
            for (int i = 0; i < _ElbowPositionsCount; ++i)
            {
                this._ElbowPositions[i] = new CFVPosition();
            }
        
        }

		/// <summary>
		/// Lengths are compared first. Example: two empty arrays give true because the loop never
		/// runs, while arrays of length 2 and 3 give false at once. The other array must not be
		/// null.
		/// </summary>
		public bool ElbowPositionsEquals(CFVPosition[] other)
        {
			bool result = true;
            if(this._ElbowPositions.Length != other.Length)
            {
                return false;
            }
   		    for(int i = 0; i < other.Length; ++i)
    		{
   		        // Each comparison calls Equals on this object's entry, so a null slot on this side
   		        // throws. The loop stops at the first mismatch.
   		        result = (this._ElbowPositions[i].Equals(other[i]));
   		        if(result == false)
   		        {
   		            break;   
   		        }
		    }
		    return result;
		}

        //Private Members
		private SFVLine _FVLine;
		private CFVPosition[] _ElbowPositions;
		private UInt32 _ElbowPositionsCount;

        //Protected Members
        protected List<XElement> _UnknownNodes = new List<XElement>();
        /// <summary>
        /// Filled by FromXml with attributes it does not recognise, and written back by ToXml after
        /// the known attributes.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        //Private send notification flag
        private bool _SendNotification = true;

        /// <summary>
        /// The payload code writes each field with BitConverter rather than marshalling this
        /// struct, so the layout attribute does not decide the byte order on the wire.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SFVLine
        {
            /// <summary>
            /// Stored as a .NET string; GetPayloadData and SetPayloadData carry it as a nested
            /// payload, decoded as UTF-8 on read.
            /// </summary>
            public String FlowID;
            public UInt32 InputRoutableType;
            public UInt32 OutputRoutableType;
            public UInt32 InputChannelID;
            public UInt32 OutputChannelID;

        }

        //!Event handler for when some of our properties change
        public virtual event PropertyChangedEventHandler PropertyChanged;

        //!Function to call our event handler when we need to change the property
        protected virtual void OnPropertyChanged(String name)
        {
            //quickly verify that we aren't sending notifications
            if (PropertyChanged != null && _SendNotification)
                PropertyChanged(this, new PropertyChangedEventArgs(name));   
        }
    }
}

/*
 * Holds a ramp command: a success flag, an ID, a message, group name, ID and type, a ramp rate, a
 * target gain and a nested CLocationID. It converts this between validated properties, a binary
 * packet of payload type 46, and XML. The decimal setters clamp first and then validate: RampRate
 * to 0..50 and TargetGain to -65..20, each on a 0.5 step, and values off that step are silently
 * refused. GetPacketData and SetPacketData share one fixed field order, in which each decimal
 * fills a 16-byte slot that holds a 4-byte float. The nested location is serialised by calling
 * CLocationID's own payload and XML methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public class CRamp : IRCommand, INotifyPropertyChanged
    {
        #region Members
        /// <summary>
        /// Backing store for the eight scalar properties; the location is kept separately in
        /// _LocationID. The packet and XML code write fields one by one, so this layout does not
        /// fix the wire order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)] private struct	SRamp
        {
		
            public bool SuccessStatus;

            public uint ID;

            public string Message;

            public string GroupName;

            public uint GroupID;

            public uint GroupType;

            public decimal RampRate;

            public decimal TargetGain;

	    }
        #endregion

        #region Property Members
        /// <summary>
        /// Read directly by Equals, IsValid, GetHashCode and the serializers, bypassing the
        /// getters.
        /// </summary>
        private	SRamp	_Ramp;
        /// <summary>
        /// Created together with the object and reset in place by SetDefaultValues. The LocationID
        /// setter and SetValues replace the reference.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        #endregion

        #region Unknown Item Lists
        /// <summary>
        /// Attributes and child elements that FromXml did not recognise. ToXml writes them back, so
        /// an XML round trip keeps them.
        /// </summary>
        protected List<XElement>	_UnknownNodes		= new List<XElement>();
		protected List<XAttribute>	_UnknownAttributes	= new List<XAttribute>();
        #endregion

        /// <summary>
        /// While false, OnPropertyChanged raises nothing. Only FromXml mutes it, and it sets it
        /// back before every return and throw.
        /// </summary>
        private bool _SendNotification = true;

        // MacroCommandCompiler: the IDs its ramp compiler reads the two values by
        public const UInt32 RampRate_PropertyID = 0x00083005;
        public const UInt32 TargetGain_PropertyID = 0x00083006;

        #region Constructors
        /// <summary>
        /// String fields in a fresh struct are null, so they are set to empty before the validated
        /// defaults are applied.
        /// </summary>
        public CRamp()
        {
            _Ramp.Message = string.Empty;
            _Ramp.GroupName = string.Empty;

            SetDefaultValues();
        }

        public CRamp(CRamp ramp)
            : this()
        {
            SetValues(ramp);
        }

        /// <summary>
        /// The result of SetPacketData is discarded. A packet of another type, or one that fails
        /// partway through, leaves the defaults for any field not yet reached.
        /// </summary>
        public CRamp(C1Packet.SPacket packet)
            : this()
        {
            SetPacketData(packet);
        }

        public CRamp(byte[] data)
            : this()
        {
            // Decodes one packet starting at byte 0. The advanced index is not used afterwards.
            UInt32 index = 0;
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref index);
            SetPacketData(packet);
        }

        ~CRamp()
        {
        }
        #endregion

        #region Property Accessors
        public bool SuccessStatus 
        { 
            get { return this._Ramp.SuccessStatus; }
            set 
            { 
                bool prev = value;
                // IsValidSuccessStatus accepts both values, so this setter always stores the value
                // and notifies.
                if (IsValidSuccessStatus(prev)) 
                {
                    _Ramp.SuccessStatus = prev;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }
        
        public uint ID 
        { 
            get { return this._Ramp.ID; }
            set 
            { 
                uint prev = value;
                if (prev > UInt32.MaxValue) prev = UInt32.MaxValue;
                if (prev < 0) prev = 0;
                // IsValidID accepts every uint, so any ID is stored.
                if (IsValidID(prev)) 
                {
                    _Ramp.ID = prev;
                    OnPropertyChanged("ID");
                }
            }
        }
        
        public string Message 
        { 
            get { return this._Ramp.Message; }
            set 
            { 
                string prev = value;
                // Refused silently if null or longer than 256 characters; the old message stays.
                if (IsValidMessage(prev)) 
                {
                    _Ramp.Message = prev;
                    OnPropertyChanged("Message");
                }
            }
        }
        
        public string GroupName 
        { 
            get { return this._Ramp.GroupName; }
            set 
            { 
                string prev = value;
                // Follows the same rule as Message: null or more than 256 characters is dropped
                // without an event.
                if (IsValidGroupName(prev)) 
                {
                    _Ramp.GroupName = prev;
                    OnPropertyChanged("GroupName");
                }
            }
        }
        
        public uint GroupID 
        { 
            get { return this._Ramp.GroupID; }
            set 
            { 
                uint prev = value;
                if (prev > UInt32.MaxValue) prev = UInt32.MaxValue;
                if (prev < 0) prev = 0;
                // IsValidGroupID accepts every uint.
                if (IsValidGroupID(prev)) 
                {
                    _Ramp.GroupID = prev;
                    OnPropertyChanged("GroupID");
                }
            }
        }
        
        public uint GroupType 
        { 
            get { return this._Ramp.GroupType; }
            set 
            { 
                uint prev = value;
                if (prev > UInt32.MaxValue) prev = UInt32.MaxValue;
                if (prev < 0) prev = 0;
                // IsValidGroupType accepts every uint.
                if (IsValidGroupType(prev)) 
                {
                    _Ramp.GroupType = prev;
                    OnPropertyChanged("GroupType");
                }
            }
        }
        
        public decimal RampRate 
        { 
            get { return this._Ramp.RampRate; }
            set 
            { 
                decimal prev = value;
                // Clamps into 0..50 first, so out-of-range input becomes the nearest bound: for
                // example, 70 becomes 50. IsValidRampRate then requires a multiple of 0.5, so 1.25
                // is dropped and the old rate kept, while 1.5 is stored.
                if (prev > 50.0000M) prev = 50.0000M;
                if (prev < 0.0000M) prev = 0.0000M;
                if (IsValidRampRate(prev)) 
                {
                    _Ramp.RampRate = prev;
                    OnPropertyChanged("RampRate");
                }
            }
        }
        
        public decimal TargetGain 
        { 
            get { return this._Ramp.TargetGain; }
            set 
            { 
                decimal prev = value;
                // Clamps into -65..20 first: for example, -80 becomes -65. The value must then lie
                // on the 0.5 step, so -3.5 is stored, while -3.7 is dropped and the old gain kept.
                if (prev > 20.0000M) prev = 20.0000M;
                if (prev < -65.0000M) prev = -65.0000M;
                if (IsValidTargetGain(prev)) 
                {
                    _Ramp.TargetGain = prev;
                    OnPropertyChanged("TargetGain");
                }
            }
        }
        
		/// <summary>
		/// Replaces the reference directly, with no validation and no PropertyChanged event.
		/// </summary>
		public CLocationID LocationID
        {
            get { return this._LocationID; }
            set
            {
                _LocationID = value;
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Every scalar default goes through its setter. RampRate 1.0 lies on the 0.5 grid, so it
        /// is accepted. The location is reset in place rather than replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
#pragma warning disable 0642
            ;
            this.SuccessStatus = false;
            ;
#pragma warning disable 0642
            ;
            this.ID = 0;
            ;
#pragma warning disable 0642
            ;
            this.Message = "";
            ;
#pragma warning disable 0642
            ;
            this.GroupName = "";
            ;
#pragma warning disable 0642
            ;
            this.GroupID = 0;
            ;
#pragma warning disable 0642
            ;
            this.GroupType = 0;
            ;
#pragma warning disable 0642
            ;
            this.RampRate = 1.000M;
            ;
#pragma warning disable 0642
            ;
            this.TargetGain = 0.000M;
            ;


            this.LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Scalars go through the setters and are validated again. The location becomes a new
        /// CLocationID built from the other ramp's, so the two ramps do not hold the same instance.
        /// </summary>
        public void SetValues(CRamp ramp)
        {
            this.SuccessStatus = ramp.SuccessStatus;
            this.ID = ramp.ID;
            this.Message = ramp.Message;
            this.GroupName = ramp.GroupName;
            this.GroupID = ramp.GroupID;
            this.GroupType = ramp.GroupType;
            this.RampRate = ramp.RampRate;
            this.TargetGain = ramp.TargetGain;
            this.LocationID = new CLocationID(ramp.LocationID);
        }

        public override bool Equals(object other)
        {
            // Compares every struct field and the location, using CLocationID.Equals. The lists of
            // unknown XML items are not part of equality.
            return other is CRamp
                && _Ramp.SuccessStatus == ((CRamp)other)._Ramp.SuccessStatus
                && _Ramp.ID == ((CRamp)other)._Ramp.ID
                && _Ramp.Message == ((CRamp)other)._Ramp.Message
                && _Ramp.GroupName == ((CRamp)other)._Ramp.GroupName
                && _Ramp.GroupID == ((CRamp)other)._Ramp.GroupID
                && _Ramp.GroupType == ((CRamp)other)._Ramp.GroupType
                && _Ramp.RampRate == ((CRamp)other)._Ramp.RampRate
                && _Ramp.TargetGain == ((CRamp)other)._Ramp.TargetGain
                && _LocationID.Equals(((CRamp)other)._LocationID);
        }

        public override int GetHashCode()
        {
            // Hashes only the ID. Ramps that are equal under Equals share their ID, so equal ramps
            // still hash equally.
            return _Ramp.ID.GetHashCode();
        }

        public virtual bool IsValid()
        {
            return IsValidSuccessStatus(_Ramp .SuccessStatus)
                && IsValidID(_Ramp .ID)
                && IsValidMessage(_Ramp .Message)
                && IsValidGroupName(_Ramp .GroupName)
                && IsValidGroupID(_Ramp .GroupID)
                && IsValidGroupType(_Ramp .GroupType)
                && IsValidRampRate(_Ramp .RampRate)
                && IsValidTargetGain(_Ramp .TargetGain);
        }

        public Constants.EPayloadType PayloadType { get { return Constants.EPayloadType.Ramp; } }

        /// <summary>
        /// Builds a packet with payload type 46. The body holds, in order: 1 byte for
        /// SuccessStatus, a 4-byte ID, nested Message and GroupName string payloads, a 4-byte
        /// GroupID, a 4-byte GroupType, RampRate and TargetGain in 16-byte slots, and then the
        /// nested location payload. There is no try/catch, so exceptions from the helpers propagate
        /// to the caller.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
    
            C1Packet.InitPacket(out packet, 46, 9);

            C1Packet.SPayload MessagePayload = C1Packet.CreateStringPayload(_Ramp.Message,0);
            C1Packet.SPayload GroupNamePayload = C1Packet.CreateStringPayload(_Ramp.GroupName,0);

            C1Packet.SPayload LocationID;
            // The location encodes itself through its own GetPayloadData, and the result is
            // embedded whole at the end of the body.
            _LocationID.GetPayloadData(out LocationID);

            UInt32 offset = 0;
            // The fixed part is 1 + 4 + 4 + 4 + 16 + 16 = 45 bytes, plus the three nested payload
            // lengths. sizeof(Decimal) is 16, which sets the width of each decimal slot.
            UInt32 payloadLength = sizeof(Byte)+sizeof(UInt32)+MessagePayload.Header.PayloadLength+GroupNamePayload.Header.PayloadLength+sizeof(UInt32)+sizeof(UInt32)+(sizeof(Decimal))+(sizeof(Decimal))+LocationID.Header.PayloadLength;
            packet.Payload.Payload = new byte[payloadLength];

            BitConverter.GetBytes((_Ramp.SuccessStatus)).CopyTo(packet.Payload.Payload, offset);
            offset += sizeof(Byte);

            BitConverter.GetBytes(_Ramp.ID).CopyTo(packet.Payload.Payload, offset);
            offset += sizeof(UInt32);

            C1Packet.PayloadToByteArray(MessagePayload).CopyTo(packet.Payload.Payload, offset);
            offset += MessagePayload.Header.PayloadLength;

            C1Packet.PayloadToByteArray(GroupNamePayload).CopyTo(packet.Payload.Payload, offset);
            offset += GroupNamePayload.Header.PayloadLength;

            BitConverter.GetBytes(_Ramp.GroupID).CopyTo(packet.Payload.Payload, offset);
            offset += sizeof(UInt32);

            BitConverter.GetBytes(_Ramp.GroupType).CopyTo(packet.Payload.Payload, offset);
            offset += sizeof(UInt32);

            // The decimal is narrowed to a Single, for which GetBytes yields 4 bytes, but the
            // offset moves by 16, leaving the other 12 bytes zero. SetPacketData reads with the
            // same 16-byte stride. A value on the 0.5 grid, such as 1.5, survives the float round
            // trip exactly.
            BitConverter.GetBytes((Single)_Ramp.RampRate).CopyTo(packet.Payload.Payload, offset);
            offset += sizeof(Decimal);

            BitConverter.GetBytes((Single)_Ramp.TargetGain).CopyTo(packet.Payload.Payload, offset);
            offset += sizeof(Decimal);

            C1Packet.PayloadToByteArray(LocationID).CopyTo(packet.Payload.Payload, offset);
            offset += LocationID.Header.PayloadLength;
    
            // Runs last, once the body is complete, to set the packet's length fields.
            C1Packet.CalculatePacketLength(ref packet);

            return packet;
        }

        /// <summary>
        /// Reads the fields in exactly the order and strides that GetPacketData writes. Any payload
        /// type other than 46 returns false and leaves every field untouched. Each value goes
        /// through its setter, so a rate read back off the grid is clamped and then silently
        /// refused. Notifications are not muted, so each field raises its own event. An exception
        /// returns false and keeps the fields already set.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet) 
        {
            bool retVal = true;

            if (packet.Payload.Header.PayloadType == 46)
            {
                try
                {
                    UInt32 offset = 0;

                    this.SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (int)offset);
                    offset += sizeof(Byte);

                    this.ID = BitConverter.ToUInt32(packet.Payload.Payload, (int)offset);
                    offset += sizeof(UInt32);

                    C1Packet.SPayload MessagePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    this.Message = Encoding.UTF8.GetString(MessagePayload.Payload);

                    C1Packet.SPayload GroupNamePayload = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    this.GroupName = Encoding.UTF8.GetString(GroupNamePayload.Payload);

                    this.GroupID = BitConverter.ToUInt32(packet.Payload.Payload, (int)offset);
                    offset += sizeof(UInt32);

                    this.GroupType = BitConverter.ToUInt32(packet.Payload.Payload, (int)offset);
                    offset += sizeof(UInt32);

                    // The float is widened back to decimal before the setter clamps and checks it.
                    this.RampRate = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)offset);
                    offset += sizeof(Decimal);

                    this.TargetGain = (decimal)BitConverter.ToSingle(packet.Payload.Payload, (int)offset);
                    offset += sizeof(Decimal);

                    C1Packet.SPayload LocationID = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref offset);
                    // The location decodes its own nested payload. Its result does not change the
                    // value returned here.
                    this.LocationID.SetPayloadData(LocationID);
                }
                catch
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }

            return retVal;
        }

		/// <summary>
		/// Appends one element to rootNode, named Ramp or name + "_Ramp": for example, "Main" gives
		/// Main_Ramp. Known fields become attributes, followed by preserved unknown attributes,
		/// then the location's child element, then preserved unknown children. SuccessStatus is
		/// written as lowercase true or false, which Convert.ToBoolean accepts when reading back.
		/// </summary>
		public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool retVal = true;

            try
            {
			    XElement node = new XElement(name == "" ? "Ramp" : name + "_Ramp");
                node.SetAttributeValue("XmlArrayIndex", index);
			        node.SetAttributeValue("SuccessStatus", _Ramp.SuccessStatus);
			        node.SetAttributeValue("ID", _Ramp.ID);
			        node.SetAttributeValue("Message", _Ramp.Message);
			        node.SetAttributeValue("GroupName", _Ramp.GroupName);
			        node.SetAttributeValue("GroupID", _Ramp.GroupID);
			        node.SetAttributeValue("GroupType", _Ramp.GroupType);
			        node.SetAttributeValue("RampRate", _Ramp.RampRate);
			        node.SetAttributeValue("TargetGain", _Ramp.TargetGain);

                for (int i = 0; i < _UnknownAttributes.Count; i++)
                    node.SetAttributeValue(_UnknownAttributes[i].Name, _UnknownAttributes[i].Value);

                // If the location reports failure, the method returns false before rootNode.Add,
                // so nothing is appended.
                retVal = this.LocationID.ToXml(ref node, "LocationID");
                if (!retVal)
                    return retVal;

                for (int i = 0; i < _UnknownNodes.Count; i++)
                    node.Add(_UnknownNodes[i]);

                rootNode.Add(node);
            }
            catch
            {
                retVal = false;
            }


            return retVal;
        }

		/// <summary>
		/// rootNode is the ramp's own element. A malformed number, bool or decimal
		/// throws out of this method.
		/// </summary>
		public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;

            this._UnknownAttributes.Clear();
            this._UnknownNodes.Clear();

            if (!sendNotifications)
                this._SendNotification = false; 
            try
            {

            // Attributes are matched by local name, and an absent attribute leaves the current
            // value. ID is applied whatever isCopy is, and each value passes through its clamping,
            // validating setter.
            foreach (XAttribute xa in rootNode.Attributes())
            {
                switch (xa.Name.LocalName)
                {
                    
                    case "SuccessStatus":
                            this.SuccessStatus = Convert.ToBoolean(xa.Value);
                        break;
                    case "ID":
                            this.ID = Convert.ToUInt32(xa.Value);
                        break;
                    case "Message":
                            this.Message = Convert.ToString(xa.Value);
                        break;
                    case "GroupName":
                            this.GroupName = Convert.ToString(xa.Value);
                        break;
                    case "GroupID":
                            this.GroupID = Convert.ToUInt32(xa.Value);
                        break;
                    case "GroupType":
                            this.GroupType = Convert.ToUInt32(xa.Value);
                        break;
                    case "RampRate":
                            // The decimals are parsed with en-US number rules, so a file written
                            // with a dot as the decimal separator reads the same under any current
                            // culture.
                            this.RampRate = Convert.ToDecimal(xa.Value, new System.Globalization.CultureInfo("en-US"));
                        break;
                    case "TargetGain":
                            this.TargetGain = Convert.ToDecimal(xa.Value, new System.Globalization.CultureInfo("en-US"));
                        break;
                    case "XmlArrayIndex":
                        // Parsed only so that a non-numeric index throws; the value itself is
                        // discarded.
                        Convert.ToUInt32(xa.Value);
                        break;
                    default:
                        this._UnknownAttributes.Add(xa);
                        break;
                }
            }

            
            // Either element name is handed to LocationID.FromXml. If that returns false,
            // notifications are turned back on and the method returns false at once: later
            // children go unread and no summary event is raised.
            foreach (XElement node in rootNode.Elements())
            {
                switch (node.Name.LocalName)
                {
                    case "LocationID":
                    case "LocationID_LocationID":
                        retVal = this.LocationID.FromXml(node);
                        if (!retVal)
                        {
                            if (!sendNotifications)
                                this._SendNotification = true;
                            return retVal;
                        }
                        break;
                    default:
                        this._UnknownNodes.Add(node);
                        break;
                }
            }

            }
            catch
            {
                // Turns notifications back on before rethrowing. No summary event is raised, and
                // attributes already applied stay set.
                if (!sendNotifications)
                    this._SendNotification = true;
                throw;
            }
            // After a muted load, one "Ramp" event replaces the per-field events.
            if (!sendNotifications)
            {
                this._SendNotification = true;
                this.OnPropertyChanged("Ramp");
            }

            return retVal;
        }

        #endregion

        #region Property Validation Methods
        /// <summary>
        /// Always true, because both bool values are valid.
        /// </summary>
        protected bool IsValidSuccessStatus(bool successstatus)
        {
            bool retVal = true;

            return retVal;
        }

        /// <summary>
        /// Every uint passes all three tests, so any ID is valid.
        /// </summary>
        protected bool IsValidID(uint id)
        {
            bool retVal = true;

            if (id < 0)
            {
                retVal = false;
            }
            else if (id > UInt32.MaxValue)
            {
                retVal = false;
            }
            else if ((id % 1 != 0) && (id != UInt32.MaxValue))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects only null and strings longer than 256 characters; the empty string is valid.
        /// </summary>
        protected bool IsValidMessage(string message)
        {
            bool retVal = true;

            if (message == null)
            {
                retVal = false;
            }
            else if (message.Length < 0)
            {
                retVal = false;
            }
            else if (message.Length > 256)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects only null and strings longer than 256 characters.
        /// </summary>
        protected bool IsValidGroupName(string groupname)
        {
            bool retVal = true;

            if (groupname == null)
            {
                retVal = false;
            }
            else if (groupname.Length < 0)
            {
                retVal = false;
            }
            else if (groupname.Length > 256)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Every uint passes these tests.
        /// </summary>
        protected bool IsValidGroupID(uint groupid)
        {
            bool retVal = true;

            if (groupid < 0)
            {
                retVal = false;
            }
            else if (groupid > UInt32.MaxValue)
            {
                retVal = false;
            }
            else if ((groupid % 1 != 0) && (groupid != UInt32.MaxValue))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Every uint passes these tests.
        /// </summary>
        protected bool IsValidGroupType(uint grouptype)
        {
            bool retVal = true;

            if (grouptype < 0)
            {
                retVal = false;
            }
            else if (grouptype > UInt32.MaxValue)
            {
                retVal = false;
            }
            else if ((grouptype % 1 != 0) && (grouptype != UInt32.MaxValue))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Scales the rate by 1000 and rounds it to an Int64 (Convert.ToInt64 rounds halves to
        /// even), so the grid test works in thousandths. For example, 1.5 gives 1500 and 1500 % 500
        /// = 0, so it is valid, while 1.25 gives 1250 with remainder 250, so it is rejected.
        /// Because of the rounding, a value within half a thousandth of the grid, such as 1.0004,
        /// rounds to 1000 and is accepted and stored unchanged.
        /// </summary>
        protected bool IsValidRampRate(decimal ramprate)
        {
            bool retVal = true;

            if (Convert.ToInt64(ramprate * 1000.0M) < Convert.ToInt64(0.0000M))
            {
                retVal = false;
            }
            else if (Convert.ToInt64(ramprate * 1000.0M) > Convert.ToInt64(50000.0000M))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(ramprate * 1000.0M) % Convert.ToInt64(500.0000M) != 0) && (ramprate != 50.0000M))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Uses the same thousandths test over -65..20. The C# remainder keeps the sign of the
        /// dividend, so -3.7 gives -3700 % 500 = -200 and is rejected, while -3.5 gives -3500 % 500
        /// = 0 and is accepted.
        /// </summary>
        protected bool IsValidTargetGain(decimal targetgain)
        {
            bool retVal = true;

            if (Convert.ToInt64(targetgain * 1000.0M) < Convert.ToInt64(-65000.0000M))
            {
                retVal = false;
            }
            else if (Convert.ToInt64(targetgain * 1000.0M) > Convert.ToInt64(20000.0000M))
            {
                retVal = false;
            }
            else if ((Convert.ToInt64(targetgain * 1000.0M) % Convert.ToInt64(500.0000M) != 0) && (targetgain != 20.0000M))
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Compares the current location with other, using CLocationID.Equals.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }


        #endregion

        #region Event Implementation
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached and notifications are not muted.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && this._SendNotification == true)
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }
#endregion
    }
}

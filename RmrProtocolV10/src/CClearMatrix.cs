/*
 * Holds a ClearMatrix command (a success flag, an ID, a message and a nested CLocationID) and
 * converts it to and from a binary packet and an XML element. Every scalar write goes through a
 * property setter that validates the value and then raises PropertyChanged, so construction,
 * copying, packet decoding and XML loading share one path. GetPacketData and SetPacketData depend
 * on the same field order. FromXml stores unrecognised attributes and child elements for ToXml to
 * emit again, and it can switch off notifications through _SendNotification and raise one
 * ClearMatrix event afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public class CClearMatrix : IRCommand, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields read and written by the properties and compared by Equals. The binary
        /// form is written by hand in GetPacketData, not by marshalling this layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SClearMatrix
        {
            public bool SuccessStatus;
            public UInt32 ID;
            public string Message;
        }

        private SClearMatrix _ClearMatrix;

        /// <summary>
        /// Initialised with the field, before any constructor body runs, because SetDefaultValues
        /// calls into it.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Child elements FromXml did not recognise, re-added by ToXml and cleared at each load.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();

        /// <summary>
        /// Attributes FromXml did not recognise, written back by ToXml and cleared at each load.
        /// </summary>
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// Gates OnPropertyChanged; FromXml turns it off for a silent load and back on when the
        /// load ends, however it ends.
        /// </summary>
        private bool _SendNotification = true;

        #region Constructor
        public CClearMatrix()
        {
            // Message is made non-null before the virtual SetDefaultValues runs, which a derived
            // class may override.
            _ClearMatrix.Message = string.Empty;

            SetDefaultValues();
        }

        ~CClearMatrix()
        {
        }

        /// <summary>
        /// Starts from defaults, then copies each field through SetValues; a null source throws
        /// NullReferenceException there.
        /// </summary>
        public CClearMatrix(CClearMatrix clearmatrix) : this()
        {
            SetValues(clearmatrix);
        }

        /// <summary>
        /// A wrong payload type or a short buffer is not reported: fields not yet decoded keep
        /// their defaults.
        /// </summary>
        public CClearMatrix(C1Packet.SPacket packet) : this()
        {
			SetPacketData(packet);
		}

        public CClearMatrix(byte[] data) : this()
        {
            uint uiStart = 0;
            // ByteArrayToPacket may move uiStart by ref; the value is not used afterwards.
            C1Packet.SPacket packet = C1Packet.ByteArrayToPacket(data, ref uiStart);
			SetPacketData(packet);
        }
        #endregion

        #region Properties
        public Boolean SuccessStatus
        {
            get
            {
                return _ClearMatrix.SuccessStatus;
            }
            set
            {
                Boolean successStatus = value;
                if (IsValidSuccessStatus(successStatus))
                {
                    _ClearMatrix.SuccessStatus = successStatus;
                    OnPropertyChanged("SuccessStatus");
                }
            }
        }

        public UInt32 ID
        {
            get
            {
                return _ClearMatrix.ID;
            }
            set
            {
                UInt32 id = value;
                if (id > UInt32.MaxValue) id = UInt32.MaxValue;
                if (id < 0) id = 0;
                if (IsValidID(id))
                {
                    _ClearMatrix.ID = id;
                    OnPropertyChanged("ID");
                }
            }
        }

        public String Message
        {
            get
            {
                return _ClearMatrix.Message;
            }
            set
            {
                String message = value;
                // A null message or one over 256 characters is dropped silently: the old text
                // stays and no event fires.
                if (IsValidMessage(message))
                {
                    _ClearMatrix.Message = message;
                    OnPropertyChanged("Message");
                }
            }
        }

        /// <summary>
        /// Exposes the live instance; the setter keeps the given reference without checks or an
        /// event.
        /// </summary>
        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            set
            {
                _LocationID = value;
            }
        }
        #endregion

        #region Equals, Values, Validation
        /// <summary>
        /// Resets the scalars through their setters, firing events while enabled, and resets
        /// LocationID in place.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SuccessStatus = false;
            ID = 0;
            Message = "";

            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies through the setters and gives this object its own new CLocationID built from the
        /// source's, rather than sharing the source's instance.
        /// </summary>
        public void SetValues(CClearMatrix clearmatrix)
        {
            SuccessStatus = clearmatrix.SuccessStatus;
            ID = clearmatrix.ID;
            Message = clearmatrix.Message;

            LocationID = new CLocationID(clearmatrix.LocationID);
        }

        /// <summary>
        /// Equal when SuccessStatus, ID, Message (by content) and LocationID all match; null or
        /// another type gives false.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CClearMatrix
                 && (_ClearMatrix.SuccessStatus == ((CClearMatrix)other)._ClearMatrix.SuccessStatus
                 && _ClearMatrix.ID == ((CClearMatrix)other)._ClearMatrix.ID
                 && _ClearMatrix.Message == ((CClearMatrix)other)._ClearMatrix.Message
                 && _LocationID.Equals(((CClearMatrix)other)._LocationID)));
        }

        /// <summary>
        /// Uses only ID, which any two equal objects share.
        /// </summary>
        public override int GetHashCode()
        {
            return _ClearMatrix.ID.GetHashCode();
        }

        /// <summary>
        /// Covers the three scalar fields only; LocationID is not checked.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidSuccessStatus(_ClearMatrix.SuccessStatus)
            && IsValidID(_ClearMatrix.ID)
            && IsValidMessage(_ClearMatrix.Message));
        }

        /// <summary>
        /// Type tag written by GetPacketData and required by SetPacketData.
        /// </summary>
        public Constants.EPayloadType PayloadType { get { return Constants.EPayloadType.ClearMatrix; } }
        #endregion

        #region CalcSize, SetData, GetData, ToXml, FromXml
        /// <summary>
        /// Layout: SuccessStatus (1 byte), ID (4), the Message payload, then the LocationID
        /// payload. With a message payload of 8 bytes and a LocationID payload of 20, uiSize is 5 +
        /// 8 + 20 = 33, and the fields start at offsets 0, 1, 5 and 13.
        /// </summary>
        public virtual C1Packet.SPacket GetPacketData()
        {
            C1Packet.SPacket packet;
            C1Packet.InitPacket(out packet, (uint)Constants.EPayloadType.ClearMatrix, (uint)Constants.EPayloadProtocol.RoomR);

            C1Packet.SPayload _Message = C1Packet.CreateStringPayload(_ClearMatrix.Message);
            C1Packet.SPayload _LocationID;
            this._LocationID.GetPayloadData(out _LocationID);

            uint uiStart = 0;
            UInt32 uiSize = 5 //SuccessStatus, ID
                + _Message.Header.PayloadLength 
                + _LocationID.Header.PayloadLength;
            packet.Payload.Payload = new Byte[uiSize];

            // GetBytes(bool) gives one byte; GetBytes(UInt32) gives four, in host byte order.
            BitConverter.GetBytes(_ClearMatrix.SuccessStatus).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += 1;
            BitConverter.GetBytes(_ClearMatrix.ID).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += 4;
            C1Packet.PayloadToByteArray(_Message).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += _Message.Header.PayloadLength;
            C1Packet.PayloadToByteArray(_LocationID).CopyTo(packet.Payload.Payload, uiStart);
            uiStart += _LocationID.Header.PayloadLength;

            // Runs after the payload is filled, so it sees the finished array.
            C1Packet.CalculatePacketLength(ref packet);
            return packet;
        }

        /// <summary>
        /// Reads the fields back in GetPacketData's order through the setters. It returns false for
        /// another payload type, with nothing changed, or when an exception occurs, in which case
        /// fields decoded before the exception keep their new values.
        /// </summary>
        public virtual bool SetPacketData(C1Packet.SPacket packet)
        {
            bool bSuccess = true;
            if (packet.Payload.Header.PayloadType == (uint)Constants.EPayloadType.ClearMatrix)
            {
                try
                {
                    uint uiStart = 0;
                    SuccessStatus = BitConverter.ToBoolean(packet.Payload.Payload, (Int32)uiStart);
                    uiStart += 1;
                    ID = BitConverter.ToUInt32(packet.Payload.Payload, (Int32)uiStart);
                    uiStart += 4;
                    // uiStart is not advanced here, so the LocationID read relies on
                    // ByteArrayToPayload moving it by ref past the message.
                    C1Packet.SPayload _Message = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiStart);
                    // The text is UTF-8; one over 256 characters is refused by the setter while
                    // the method still returns true.
                    Message = Encoding.UTF8.GetString(_Message.Payload);
                    C1Packet.SPayload _LocationID = C1Packet.ByteArrayToPayload(packet.Payload.Payload, ref uiStart);
                    this.LocationID.SetPayloadData(_LocationID);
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

        /// <summary>
        /// Appends an element named ClearMatrix, or name plus "_ClearMatrix" (name "Alt" gives
        /// Alt_ClearMatrix). rootNode gets nothing when an exception occurs or LocationID.ToXml
        /// fails, and false is returned.
        /// </summary>
        public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool bSuccess = true;
            try
            {
                XElement node = new XElement(name == "" ? "ClearMatrix" : name + "_ClearMatrix");
                node.SetAttributeValue("XmlArrayIndex", index);
                node.SetAttributeValue("SuccessStatus", _ClearMatrix.SuccessStatus);
                node.SetAttributeValue("ID", _ClearMatrix.ID);
                node.SetAttributeValue("Message", _ClearMatrix.Message);
                // SetAttributeValue overwrites an attribute of the same name instead of
                // duplicating it.
                foreach (XAttribute attr in _UnknownAttributes)
                {
                    node.SetAttributeValue(attr.Name, attr.Value);
                }

                bSuccess = LocationID.ToXml(ref node, "LocationID");
                if (!bSuccess) return bSuccess;
                // LINQ to XML copies an element that already has a parent, so the source tree
                // stays unchanged.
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

        /// <summary>
        /// Sets the known attributes through the setters, passes the LocationID child on, and
        /// stores the rest. With sendNotifications false it raises one ClearMatrix event after a
        /// successful load instead of per-property events.
        /// </summary>
        public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool bSuccess = true;
            // Only items from the most recent load are replayed by ToXml.
            _UnknownAttributes.Clear();
            _UnknownNodes.Clear();
            if (!sendNotifications)
                _SendNotification = false;
            try
            {

            foreach (XAttribute attr in rootNode.Attributes())
            {
                string strElementName = attr.Name.LocalName;
                switch (strElementName)
                {
                    case "SuccessStatus":
                        // Accepts "true" or "false" in any case; any other text throws
                        // FormatException.
                        SuccessStatus = Convert.ToBoolean(attr.Value);
                        break;
                    case "ID":
                        // "-1" or non-numeric text throws, and the exception reaches the caller
                        // after earlier fields have already changed.
                        ID = Convert.ToUInt32(attr.Value);
                        break;
                    case "Message":
                        Message = Convert.ToString(attr.Value);
                        break;
                    case "XmlArrayIndex":
                        // The value is discarded, but non-numeric text still throws.
                        Convert.ToUInt32(attr.Value);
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
                    case "LocationID":
                    case "LocationID_LocationID":
                        bSuccess = LocationID.FromXml(node, "", false, true);
                        // Returns false at once with notifications back on; later children are
                        // skipped and no summary event is raised.
                        if (bSuccess == false) { _SendNotification = true; return bSuccess; }
                        break;
                    default:
                        _UnknownNodes.Add(node);
                        break;
                }
            }
            }
            catch
            {
                // Restores notifications before rethrowing the parse or load error.
                if (!sendNotifications)
                {
                    _SendNotification = true;
                }
                throw;
            }

            // Replaces the suppressed per-property events with one ClearMatrix event.
            if (!sendNotifications)
            {
                _SendNotification = true;
                OnPropertyChanged("ClearMatrix");
            }

            return bSuccess;
        }
        #endregion

        #region IsValid(params)
        /// <summary>
        /// Accepts both values.
        /// </summary>
        protected bool IsValidSuccessStatus(Boolean successstatus)
        {
            return true;
        }

        protected bool IsValidID(UInt32 id)
        {
            bool bValid = true;
            if (id < 0 || id > UInt32.MaxValue) { bValid = false; }
            else if (id % 1 != 0 && id != UInt32.MaxValue) { bValid = false; }
            return bValid;
        }

        /// <summary>
        /// Non-null and at most 256 characters: an empty string passes and a 257-character one
        /// fails.
        /// </summary>
        protected bool IsValidMessage(String message)
        {
            bool bValid = true;
            if (message == null || message.Length < 0 || message.Length > 256) { bValid = false; }
            return bValid;
        }

        /// <summary>
        /// Compares only the nested LocationID, using CLocationID's Equals.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return this._LocationID.Equals(other);
        }
        #endregion

        #region PropertyChanged
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires only with a subscriber and while FromXml is not suppressing events.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}

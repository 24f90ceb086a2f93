/*
 * Holds a project note made of a numeric ID and author, text and timestamp strings, and converts
 * it between three forms: validated properties, a binary payload of type 1118, and an XML element.
 * After the constructor sets the strings to empty, every property write goes through the setters,
 * including writes made while decoding. The setters run the IsValid* checks and quietly keep the
 * old value when a check fails. GetPayloadData and SetPayloadData must agree on field order: a
 * 4-byte ID, then three nested string payloads. The XML methods carry unrecognised attributes and
 * child elements through unchanged, and bulk loads can mute per-field change events in favour of
 * one summary event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml.Linq;

namespace RmrProtocol_V10
{
    public partial class CProjectNote : IRRoomRObj, INotifyPropertyChanged
    {
        #region Members
        /// <summary>
        /// Backing store for all four properties. Getters read it directly, and setters write it
        /// only after validation. The serializers write each field explicitly, so the field order
        /// here does not decide the wire layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)] private struct	SProjectNote
        {
		
            public uint ID;

            public string Author;

            public string NoteText;

            public string NoteDateTime;

	    }
        #endregion

        #region Property Members
        /// <summary>
        /// The single value instance. Equals, GetHashCode, IsValid and the serializers read its
        /// fields directly and bypass the getters.
        /// </summary>
        private	SProjectNote	_ProjectNote;
        #endregion

        #region Unknown Item Lists
        /// <summary>
        /// Attributes and child elements that FromXml did not recognise. FromXml clears and refills
        /// these lists, and ToXml writes them back, so an XML round trip keeps them.
        /// </summary>
        protected List<XElement>	_UnknownNodes		= new List<XElement>();
		protected List<XAttribute>	_UnknownAttributes	= new List<XAttribute>();
        #endregion

        /// <summary>
        /// While false, OnPropertyChanged raises nothing. SetPayloadData and FromXml clear it for a
        /// muted bulk load and set it back afterwards, on failure as well as on success.
        /// </summary>
        private bool _SendNotification = true;

        #region Constructors
        /// <summary>
        /// String fields in a fresh struct are null, so they are set to empty before the validated
        /// defaults are applied. This means a new object never holds null strings.
        /// </summary>
        public CProjectNote()
        {
            _ProjectNote.Author = string.Empty;
            _ProjectNote.NoteText = string.Empty;
            _ProjectNote.NoteDateTime = string.Empty;

            SetDefaultValues();
        }

        /// <summary>
        /// Defaults are built first and then overwritten through SetValues, so every copied value
        /// is checked again by the setters.
        /// </summary>
        public CProjectNote(CProjectNote projectnote)
            : this()
        {
            SetValues(projectnote);
        }

        /// <summary>
        /// The result of SetPayloadData is discarded. A payload of another type, or one that fails
        /// partway through decoding, leaves the defaults in place for any field not yet reached.
        /// </summary>
        public CProjectNote(C1Packet.SPayload payload)
            : this()
        {
            SetPayloadData(payload);
        }

        public CProjectNote(byte[] data)
            : this()
        {
            // Decodes one payload starting at byte 0 of data. The advanced index is not used
            // afterwards, so any bytes after that payload are ignored.
            UInt32 index = 0;
            C1Packet.SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
            SetPayloadData(payload);
        }

        ~CProjectNote()
        {
        }
        #endregion

        #region Property Accessors
        public uint ID 
        { 
            get { return this._ProjectNote.ID; }
            set 
            { 
                uint prev = value;
                if (prev > UInt32.MaxValue) prev = UInt32.MaxValue;
                if (prev < 0) prev = 0;
                // IsValidID accepts every uint, so any ID is stored and raises a change event.
                if (IsValidID(prev)) 
                {
                    _ProjectNote.ID = prev;
                    OnPropertyChanged("ID");
                }
            }
        }
        
        public string Author 
        { 
            get { return this._ProjectNote.Author; }
            set 
            { 
                string prev = value;
                // If IsValidAuthor rejects the value (null, or longer than 64 characters), the
                // assignment is silently ignored. There is no exception and no PropertyChanged,
                // and the old author stays.
                if (IsValidAuthor(prev)) 
                {
                    _ProjectNote.Author = prev;
                    OnPropertyChanged("Author");
                }
            }
        }
        
        public string NoteText 
        { 
            get { return this._ProjectNote.NoteText; }
            set 
            { 
                string prev = value;
                // Follows the same silent-reject rule as Author, with the limit at 1,000,000
                // characters.
                if (IsValidNoteText(prev)) 
                {
                    _ProjectNote.NoteText = prev;
                    OnPropertyChanged("NoteText");
                }
            }
        }
        
        public string NoteDateTime 
        { 
            get { return this._ProjectNote.NoteDateTime; }
            set 
            { 
                string prev = value;
                // Follows the same silent-reject rule, with the limit at 64 characters.
                if (IsValidNoteDateTime(prev)) 
                {
                    _ProjectNote.NoteDateTime = prev;
                    OnPropertyChanged("NoteDateTime");
                }
            }
        }
        
        #endregion

        #region Static Property Accessors
        /// <summary>
        /// Descriptive metadata for each property: range, step, default, description and a numeric
        /// property ID. The IsValid* methods repeat these limits as literals instead of reading
        /// them, so a change to one must be copied to the other.
        /// </summary>
        public static uint ID_Max { get { return UInt32.MaxValue; } }
        public static uint ID_Min { get { return 0; } }
        public static uint ID_Default { get { return 0; } } 
        public static uint ID_Increment{ get { return 1; } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static uint ID_ArrayCount { get { return 0; } }
        public static string ID_Description { get { return "ID is a value that will uniquely identify an object."; } } 
        public static uint ID_PropertyID { get { return 154; } }
        
        public static uint Author_Max { get { return 64; } }
        public static uint Author_Min { get { return 0; } }
        /// <summary>
        /// SetDefaultValues assigns empty strings to Author, NoteText and NoteDateTime, not this
        /// value.
        /// </summary>
        public static string Author_Default { get { return "0"; } } 
        public static uint Author_Increment{ get { return 1; } }
        public static byte Author_Precision { get { return 1; } }
        public static bool Author_ReadOnly { get { return false; } }
        public static uint Author_ArrayCount { get { return 0; } }
        public static string Author_Description { get { return "Author of the note"; } } 
        public static uint Author_PropertyID { get { return 66051; } }
        
        public static uint NoteText_Max { get { return 1000000; } }
        public static uint NoteText_Min { get { return 0; } }
        public static string NoteText_Default { get { return "0"; } } 
        public static uint NoteText_Increment{ get { return 1; } }
        public static byte NoteText_Precision { get { return 1; } }
        public static bool NoteText_ReadOnly { get { return false; } }
        public static uint NoteText_ArrayCount { get { return 0; } }
        public static string NoteText_Description { get { return "Text of the note"; } } 
        public static uint NoteText_PropertyID { get { return 66052; } }
        
        public static uint NoteDateTime_Max { get { return 64; } }
        public static uint NoteDateTime_Min { get { return 0; } }
        public static string NoteDateTime_Default { get { return "0"; } } 
        public static uint NoteDateTime_Increment{ get { return 1; } }
        public static byte NoteDateTime_Precision { get { return 1; } }
        public static bool NoteDateTime_ReadOnly { get { return false; } }
        public static uint NoteDateTime_ArrayCount { get { return 0; } }
        public static string NoteDateTime_Description { get { return ""; } } 
        public static uint NoteDateTime_PropertyID { get { return 66054; } }
        
        #endregion

        #region Public Methods
        /// <summary>
        /// Each default goes through its public setter, so validation applies and PropertyChanged
        /// fires for each property when a handler is attached.
        /// </summary>
        public virtual void SetDefaultValues()
        {
#pragma warning disable 0642
            ;
            this.ID = CProjectNote.ID_Default;
            ;
#pragma warning disable 0642
            ;
            this.Author = "";
            ;
#pragma warning disable 0642
            ;
            this.NoteText = "";
            ;
#pragma warning disable 0642
            ;
            this.NoteDateTime = "";
            ;
        }

        /// <summary>
        /// Copies field by field through the setters, so the values are validated again. A null
        /// projectnote throws NullReferenceException at the first read.
        /// </summary>
        public void SetValues(CProjectNote projectnote)
        {
            this.ID = projectnote.ID;
            this.Author = projectnote.Author;
            this.NoteText = projectnote.NoteText;
            this.NoteDateTime = projectnote.NoteDateTime;
        }

        public override bool Equals(object other)
        {
            // Compares the struct fields directly, using ordinal string equality. The lists of
            // unknown XML items are not part of equality.
            return other is CProjectNote
                && _ProjectNote.ID == ((CProjectNote)other)._ProjectNote.ID
                && _ProjectNote.Author == ((CProjectNote)other)._ProjectNote.Author
                && _ProjectNote.NoteText == ((CProjectNote)other)._ProjectNote.NoteText
                && _ProjectNote.NoteDateTime == ((CProjectNote)other)._ProjectNote.NoteDateTime;
        }

        public override int GetHashCode()
        {
            // Mixes the same four fields that Equals compares, so equal notes always hash equally.
            // unchecked lets the multiplications wrap instead of throwing, and ?? keeps a null
            // string from throwing. Example: ID 2 contributes 2 * 397 = 794 before the XORs.
            return unchecked(((int)_ProjectNote.ID * 397) ^ (_ProjectNote.Author ?? "").GetHashCode() ^ ((_ProjectNote.NoteText ?? "").GetHashCode() * 31) ^ ((_ProjectNote.NoteDateTime ?? "").GetHashCode() * 17));
        }

        /// <summary>
        /// Rechecks the stored values against the same rules the setters enforce. For an object
        /// changed only through this class's setters, the result is therefore true.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidID(_ProjectNote .ID)
                && IsValidAuthor(_ProjectNote .Author)
                && IsValidNoteText(_ProjectNote .NoteText)
                && IsValidNoteDateTime(_ProjectNote .NoteDateTime);
        }

		/// <summary>
		/// Builds a payload of type 1118 in this order: a 4-byte ID from BitConverter (host byte
		/// order), then Author, NoteText and NoteDateTime, each written as a complete nested string
		/// payload. Any exception is caught and reported as false, and payload may then be only
		/// partly filled.
		/// </summary>
		public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retVal = true;
    
            C1Packet.InitPayload(out payload, 1118, 9);

            try
            {
                C1Packet.SPayload AuthorPayload = C1Packet.CreateStringPayload(_ProjectNote.Author,0);
                C1Packet.SPayload NoteTextPayload = C1Packet.CreateStringPayload(_ProjectNote.NoteText,0);
                C1Packet.SPayload NoteDateTimePayload = C1Packet.CreateStringPayload(_ProjectNote.NoteDateTime,0);

                UInt32 offset = 0;
                // The buffer size is the 4 ID bytes plus each nested payload's PayloadLength. The
                // copy offsets below advance by the same amounts, so the last copy ends exactly at
                // the end of the buffer.
                UInt32 payloadLength = sizeof(UInt32)+AuthorPayload.Header.PayloadLength+NoteTextPayload.Header.PayloadLength+NoteDateTimePayload.Header.PayloadLength;
                payload.Payload = new byte[payloadLength];

                BitConverter.GetBytes(_ProjectNote.ID).CopyTo(payload.Payload, offset);
                offset += sizeof(UInt32);

                C1Packet.PayloadToByteArray(AuthorPayload).CopyTo(payload.Payload, offset);
                offset += AuthorPayload.Header.PayloadLength;

                C1Packet.PayloadToByteArray(NoteTextPayload).CopyTo(payload.Payload, offset);
                offset += NoteTextPayload.Header.PayloadLength;

                C1Packet.PayloadToByteArray(NoteDateTimePayload).CopyTo(payload.Payload, offset);
                offset += NoteDateTimePayload.Header.PayloadLength;

                // Runs last, once the body is complete, to set the outer payload's length.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

		/// <summary>
		/// Decodes the layout written by GetPayloadData. Any payload type other than 1118 returns
		/// false and leaves the fields and the notification flag untouched. With isCopy set, the ID
		/// is not stored, but its 4 bytes are still skipped so the strings stay aligned. Decoded
		/// strings go through the setters, so an over-long one is silently not stored while
		/// decoding carries on.
		/// </summary>
		public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true) 
        {
            bool retVal = true;

            if (payload.Header.PayloadType == 1118)
            {
                try
                {
                    // With notifications muted, the four setters raise nothing. A single
                    // "ProjectNote" event is raised at the end instead, and only if decoding
                    // succeeds.
                    if (!sendNotifications)
                        this._SendNotification = false; 

                    UInt32 offset = 0;

                    if (!isCopy)
                        this.ID = BitConverter.ToUInt32(payload.Payload, (int)offset);
                    offset += sizeof(UInt32);

                    // ByteArrayToPayload moves offset past each nested payload by ref, so the
                    // three reads must stay in the order the strings were written.
                    C1Packet.SPayload AuthorPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.Author = Encoding.UTF8.GetString(AuthorPayload.Payload);

                    C1Packet.SPayload NoteTextPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.NoteText = Encoding.UTF8.GetString(NoteTextPayload.Payload);

                    C1Packet.SPayload NoteDateTimePayload = C1Packet.ByteArrayToPayload(payload.Payload, ref offset);
                    this.NoteDateTime = Encoding.UTF8.GetString(NoteDateTimePayload.Payload);

                    if (!sendNotifications)
                    {
                        this._SendNotification = true;
                        this.OnPropertyChanged("ProjectNote");
                    }
                }
                catch
                {
                    // Turns notifications back on but raises no summary event. Fields decoded
                    // before the failure keep their new values.
                    if (!sendNotifications)
                        this._SendNotification = true;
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
		/// Appends one element to rootNode. It is named ProjectNote, or name + "_ProjectNote" when
		/// a prefix is given: for example, "Main" gives Main_ProjectNote. Known fields become
		/// attributes, followed by the preserved unknown attributes and child elements. Any
		/// exception returns false, and in that case nothing has been appended.
		/// </summary>
		public virtual bool ToXml(ref XElement rootNode, string name = "", uint index = 0)
        {
            bool retVal = true;

            try
            {
			    XElement node = new XElement(name == "" ? "ProjectNote" : name + "_ProjectNote");
                // The index is only written out. FromXml parses it but drops the value.
                node.SetAttributeValue("XmlArrayIndex", index);
			        node.SetAttributeValue("ID", _ProjectNote.ID);
			        node.SetAttributeValue("Author", _ProjectNote.Author);
			        node.SetAttributeValue("NoteText", _ProjectNote.NoteText);
			        node.SetAttributeValue("NoteDateTime", _ProjectNote.NoteDateTime);

                for (int i = 0; i < _UnknownAttributes.Count; i++)
                    node.SetAttributeValue(_UnknownAttributes[i].Name, _UnknownAttributes[i].Value);

                // LINQ to XML clones an element that already has a parent when it is added.
                // Elements kept from a source document are therefore copied, not moved out of it.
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
		/// Unlike ToXml, rootNode here is the note's own element. A non-numeric ID or
		/// XmlArrayIndex throws out of this method.
		/// </summary>
		public virtual bool FromXml(XElement rootNode, string name = "", bool isCopy = false, bool sendNotifications = true)
        {
            bool retVal = true;

            // Cleared first so that unknown items from an earlier load do not pile up.
            this._UnknownAttributes.Clear();
            this._UnknownNodes.Clear();

            if (!sendNotifications)
                this._SendNotification = false; 
            try
            {

            // Attributes are matched by local name in document order, and an absent attribute
            // leaves the current value. Each known attribute goes through its setter, so an
            // invalid string, such as an Author longer than 64 characters, is silently not stored.
            foreach (XAttribute xa in rootNode.Attributes())
            {
                switch (xa.Name.LocalName)
                {
                    
                    case "ID":
                        // With isCopy set, the ID attribute is skipped, as it is in
                        // SetPayloadData.
                        if (!isCopy)
                            this.ID = Convert.ToUInt32(xa.Value);
                        break;
                    case "Author":
                            this.Author = Convert.ToString(xa.Value);
                        break;
                    case "NoteText":
                            this.NoteText = Convert.ToString(xa.Value);
                        break;
                    case "NoteDateTime":
                            this.NoteDateTime = Convert.ToString(xa.Value);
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

            
            // No child element name is recognised here, so every child is kept for ToXml to write
            // back.
            foreach (XElement node in rootNode.Elements())
            {
                switch (node.Name.LocalName)
                {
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
            // After a muted load, one aggregate event replaces the per-field events.
            if (!sendNotifications)
            {
                this._SendNotification = true;
                this.OnPropertyChanged("ProjectNote");
            }

            return retVal;
        }

        #endregion

        #region Property Validation Methods
        /// <summary>
        /// Every uint passes all three tests, so this returns true for any ID.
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
        /// Rejects only null and strings longer than 64 characters; the empty string is valid.
        /// </summary>
        protected bool IsValidAuthor(string author)
        {
            bool retVal = true;

            if (author == null)
            {
                retVal = false;
            }
            else if (author.Length < 0)
            {
                retVal = false;
            }
            else if (author.Length > 64)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects only null and strings longer than 1,000,000 characters.
        /// </summary>
        protected bool IsValidNoteText(string notetext)
        {
            bool retVal = true;

            if (notetext == null)
            {
                retVal = false;
            }
            else if (notetext.Length < 0)
            {
                retVal = false;
            }
            else if (notetext.Length > 1000000)
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Rejects only null and strings longer than 64 characters.
        /// </summary>
        protected bool IsValidNoteDateTime(string notedatetime)
        {
            bool retVal = true;

            if (notedatetime == null)
            {
                retVal = false;
            }
            else if (notedatetime.Length < 0)
            {
                retVal = false;
            }
            else if (notedatetime.Length > 64)
            {
                retVal = false;
            }
            return retVal;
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

/*
 * Holds one phone record made of a name, a numeric ID, an auto-answer byte, four login strings and
 * a location path, and moves it between property access, a binary payload and an XML element.
 * Every property setter checks its value, writes it into the private struct and raises
 * PropertyChanged, so each read path (copy constructor, SetPayloadData, FromXml, SetValue) goes
 * through the same checks. GetPayloadData and SetPayloadData must keep the same field order: Name,
 * ID, AutoAnswerEnable, Email, Password, UserName, DomainName, then LocationID. The location
 * methods compare a requested CLocationID path with this object's own path and hand longer paths
 * to overridable child hooks. During bulk loads the shared _SendNotification flag holds back the
 * per-property events, and a single "VoipSkypePhone" event is raised once the load succeeds.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace RmrProtocol_V10
{
    using SPayload = C1Packet.SPayload;

    public partial class CVoipSkypePhone : IRRoomRObj, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing storage for every scalar and string property. The setters keep each field within
        /// its limits, and Equals, IsValid, ToXml and GetPayloadData read these fields directly
        /// rather than going through the getters.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SVoipSkypePhone
        {
            public String Name;
            public UInt32 ID;
            /// <summary>
            /// Kept between 0 and 2 by the AutoAnswerEnable setter, which clamps larger values down
            /// to 2.
            /// </summary>
            public byte AutoAnswerEnable;
            public String Email;
            public String Password;
            public String UserName;
            public String DomainName;
        };

        /// <summary>
        /// This is a struct field and not a local copy, so writing _VoipSkypePhone.Name and the
        /// others changes the stored instance in place.
        /// </summary>
        private SVoipSkypePhone _VoipSkypePhone;

        #region Constructors

        /// <summary>
        /// The strings are set to empty before SetDefaultValues runs, so no getter ever returns
        /// null, even though the setters reject null and leave the old value. _LocationID already
        /// exists here because field initializers run before the constructor body.
        /// </summary>
        public CVoipSkypePhone()
            : base()
        {
            _VoipSkypePhone.Name = string.Empty;
            _VoipSkypePhone.Email = string.Empty;
            _VoipSkypePhone.Password = string.Empty;
            _VoipSkypePhone.UserName = string.Empty;
            _VoipSkypePhone.DomainName = string.Empty;

            // No handler can be attached yet, so the change events raised by these setter calls
            // reach nobody.
            this.SetDefaultValues();
        }

        /// <summary>
        /// Defaults are applied first and then overwritten field by field through the setters.
        /// LocationID is rebuilt from the source's path, so the two objects do not hold the same
        /// CLocationID instance.
        /// </summary>
        public CVoipSkypePhone(CVoipSkypePhone voipskypephone)
            : this()
        {
            this.SetValues(voipskypephone);
        }

        /// <summary>
        /// The success flag from SetPayloadData is discarded. If the payload type does not match,
        /// the object keeps its defaults; if parsing fails partway, it keeps whatever fields were
        /// read before the failure.
        /// </summary>
        public CVoipSkypePhone(SPayload payload)
            : this()
        {
            this.SetPayloadData(payload);
        }

        /// <summary>
        /// Reading starts at offset 0, and the index that ByteArrayToPayload advances is not used
        /// afterwards, so only the first payload in data is turned into this object.
        /// </summary>
        public CVoipSkypePhone(byte[] data)
            : this()
        {
            UInt32 index = 0;
            SPayload payload = C1Packet.ByteArrayToPayload(data, ref index);
            this.SetPayloadData(payload);
        }

        ~CVoipSkypePhone()
        {
        }

        #endregion Constructors

        #region Get/Sets


        /// <summary>
        /// An empty string is accepted. Null, or text longer than 256 characters, is rejected
        /// silently: the old value stays and no event is raised. Assigning the current value again
        /// still raises "Name".
        /// </summary>
        public String Name
        {
            get { return _VoipSkypePhone.Name; }
            set
            {
                String tempValue = value;

                //Limit Value
                if (IsValidName(tempValue) == true)
                {
                    _VoipSkypePhone.Name = tempValue;
                    this.OnPropertyChanged("Name");
                }
                else
                {
                    //Leave as it was.
                }
            }
        }

        public UInt32 ID
        {
            get { return _VoipSkypePhone.ID; }
            set
            {
                UInt32 tempValue = value;

                //Limit Value
                if (tempValue > UInt32.MaxValue)
                {
                    tempValue = UInt32.MaxValue;
                }
                if (tempValue < 0)
                {
                    tempValue = 0;
                }

                // IsValidID accepts every UInt32, so each assignment is stored and raises an "ID"
                // change.
                if (IsValidID(tempValue) == true)
                {
                    _VoipSkypePhone.ID = tempValue;
                    this.OnPropertyChanged("ID");
                }
                else
                {
                    //Leave as it was.
                }
            }
        }

        public byte AutoAnswerEnable
        {
            get { return _VoipSkypePhone.AutoAnswerEnable; }
            set
            {
                byte tempValue = value;

                //Limit Value
                if (tempValue > 2)
                {
                    tempValue = 2;
                }
                if (tempValue < (byte)0)
                {
                    tempValue = (byte)0;
                }

                if (IsValidAutoAnswerEnable(tempValue) == true)
                {
                    _VoipSkypePhone.AutoAnswerEnable = tempValue;
                    this.OnPropertyChanged("AutoAnswerEnable");
                }
                else
                {
                    //Leave as it was.
                }
            }
        }

        /// <summary>
        /// Uses the same rule as Name: null or more than 256 characters keeps the previous value
        /// without raising an event, while an empty string is allowed.
        /// </summary>
        public String Email
        {
            get { return _VoipSkypePhone.Email; }
            set
            {
                String tempValue = value;

                //Limit Value
                if (IsValidEmail(tempValue) == true)
                {
                    _VoipSkypePhone.Email = tempValue;
                    this.OnPropertyChanged("Email");
                }
                else
                {
                    //Leave as it was.
                }
            }
        }

        /// <summary>
        /// Stored and later written to the payload and to the XML attributes exactly as given, with
        /// the same null and 256-character limits as the other strings.
        /// </summary>
        public String Password
        {
            get { return _VoipSkypePhone.Password; }
            set
            {
                String tempValue = value;

                //Limit Value
                if (IsValidPassword(tempValue) == true)
                {
                    _VoipSkypePhone.Password = tempValue;
                    this.OnPropertyChanged("Password");
                }
                else
                {
                    //Leave as it was.
                }
            }
        }

        /// <summary>
        /// Follows the same null and 256-character rule as Email.
        /// </summary>
        public String UserName
        {
            get { return _VoipSkypePhone.UserName; }
            set
            {
                String tempValue = value;

                //Limit Value
                if (IsValidUserName(tempValue) == true)
                {
                    _VoipSkypePhone.UserName = tempValue;
                    this.OnPropertyChanged("UserName");
                }
                else
                {
                    //Leave as it was.
                }
            }
        }

        /// <summary>
        /// Follows the same null and 256-character rule as Email.
        /// </summary>
        public String DomainName
        {
            get { return _VoipSkypePhone.DomainName; }
            set
            {
                String tempValue = value;

                //Limit Value
                if (IsValidDomainName(tempValue) == true)
                {
                    _VoipSkypePhone.DomainName = tempValue;
                    this.OnPropertyChanged("DomainName");
                }
                else
                {
                    //Leave as it was.
                }
            }
        }

        /// <summary>
        /// Replacing the path does no validation and raises no change event. The object keeps
        /// whichever reference it is handed, and later calls such as SetDefaultValues,
        /// GetLocalObject and ToXml use it directly.
        /// </summary>
        public CLocationID LocationID
        {
            get { return _LocationID; }
            set
            {
                _LocationID = value;
            }
        }
        /// <summary>
        /// Each instance starts with its own CLocationID. SetValues replaces it with a newly built
        /// one rather than sharing the source's instance.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        #endregion Get/Sets

        #region Property Attributes

        /// <summary>
        /// Static metadata for each property: limits, default, step, precision, read-only flag,
        /// array count, description and a numeric property ID. Name_Max matches the 256-character
        /// check in IsValidName, but the setters and SetDefaultValues use their own literals and
        /// never read these getters.
        /// </summary>
        public static UInt32 Name_Max
        {
            get
            {
                UInt32 tempValue = (UInt32)256;
                return tempValue;
            }
        }
        public static UInt32 Name_Min
        {
            get
            {
                UInt32 tempValue = (UInt32)0;
                return tempValue;
            }
        }
        /// <summary>
        /// SetDefaultValues assigns an empty name, not this value, so a new object's Name is empty.
        /// </summary>
        public static String Name_Default
        {
            get
            {
                String tempValue = "1";
                return tempValue;
            }
        }
        public static UInt32 Name_Increment
        {
            get
            {
                UInt32 tempValue = (UInt32)1;
                return tempValue;
            }
        }
        public static byte Name_Precision
        {
            get
            {
                byte tempValue = (byte)1;
                return tempValue;
            }
        }
        public static Boolean Name_ReadOnly
        {
            get
            {
                Boolean tempValue = (Boolean)(false);
                return tempValue;
            }
        }
        public static UInt32 Name_ArrayCount
        {
            get
            {
                UInt32 tempValue = (UInt32)0;
                return tempValue;
            }
        }
        public static String Name_Description
        {
            get
            {
                String tempValue = (String)("Name is the user defined name that will be given to an object.");
                return tempValue;
            }
        }
        /// <summary>
        /// GetValue and SetValue switch on EPropertyID members, not on these PropertyID getters.
        /// </summary>
        public static UInt32 Name_PropertyID
        {
            get
            {
                UInt32 tempValue = (UInt32)0;
                return tempValue;
            }
        }
        /// <summary>
        /// ID_Max and ID_Min cover the whole UInt32 range, which matches IsValidID accepting every
        /// value.
        /// </summary>
        public static UInt32 ID_Max
        {
            get
            {
                UInt32 tempValue = (UInt32)UInt32.MaxValue;
                return tempValue;
            }
        }
        public static UInt32 ID_Min
        {
            get
            {
                UInt32 tempValue = (UInt32)0;
                return tempValue;
            }
        }
        public static UInt32 ID_Default
        {
            get
            {
                UInt32 tempValue = (UInt32)0;
                return tempValue;
            }
        }
        public static UInt32 ID_Increment
        {
            get
            {
                UInt32 tempValue = (UInt32)1;
                return tempValue;
            }
        }
        public static byte ID_Precision
        {
            get
            {
                byte tempValue = (byte)1;
                return tempValue;
            }
        }
        public static Boolean ID_ReadOnly
        {
            get
            {
                Boolean tempValue = (Boolean)(false);
                return tempValue;
            }
        }
        public static UInt32 ID_ArrayCount
        {
            get
            {
                UInt32 tempValue = (UInt32)0;
                return tempValue;
            }
        }
        public static String ID_Description
        {
            get
            {
                String tempValue = (String)("ID is a value that will uniquely identify an object.");
                return tempValue;
            }
        }
        public static UInt32 ID_PropertyID
        {
            get
            {
                UInt32 tempValue = (UInt32)154;
                return tempValue;
            }
        }
        /// <summary>
        /// The bound 2 is the same one the AutoAnswerEnable setter clamps to and
        /// IsValidAutoAnswerEnable checks.
        /// </summary>
        public static byte AutoAnswerEnable_Max
        {
            get
            {
                byte tempValue = (byte)2;
                return tempValue;
            }
        }
        public static byte AutoAnswerEnable_Min
        {
            get
            {
                byte tempValue = (byte)0;
                return tempValue;
            }
        }
        /// <summary>
        /// Matches the 0 that SetDefaultValues assigns.
        /// </summary>
        public static byte AutoAnswerEnable_Default
        {
            get
            {
                byte tempValue = (byte)0;
                return tempValue;
            }
        }
        public static byte AutoAnswerEnable_Increment
        {
            get
            {
                byte tempValue = (byte)1;
                return tempValue;
            }
        }
        public static byte AutoAnswerEnable_Precision
        {
            get
            {
                byte tempValue = (byte)1;
                return tempValue;
            }
        }
        public static Boolean AutoAnswerEnable_ReadOnly
        {
            get
            {
                Boolean tempValue = (Boolean)(false);
                return tempValue;
            }
        }
        public static UInt32 AutoAnswerEnable_ArrayCount
        {
            get
            {
                UInt32 tempValue = (UInt32)0;
                return tempValue;
            }
        }
        public static String AutoAnswerEnable_Description
        {
            get
            {
                String tempValue = (String)("AutoAnswerEnable will turn on or off the auto answer feature.");
                return tempValue;
            }
        }
        public static UInt32 AutoAnswerEnable_PropertyID
        {
            get
            {
                UInt32 tempValue = (UInt32)234;
                return tempValue;
            }
        }
        /// <summary>
        /// The 256 limit is the same one IsValidEmail applies to the string's character count.
        /// </summary>
        public static UInt32 Email_Max
        {
            get
            {
                UInt32 tempValue = (UInt32)(256);
                return tempValue;
            }
        }
        public static UInt32 Email_Min
        {
            get
            {
                UInt32 tempValue = (UInt32)(0);
                return tempValue;
            }
        }
        /// <summary>
        /// SetDefaultValues gives Email an empty string instead of this value.
        /// </summary>
        public static String Email_Default
        {
            get
            {
                String tempValue = (String)("0");
                return tempValue;
            }
        }
        public static UInt32 Email_Increment
        {
            get
            {
                UInt32 tempValue = (UInt32)(1);
                return tempValue;
            }
        }
        public static byte Email_Precision
        {
            get
            {
                byte tempValue = (byte)(1);
                return tempValue;
            }
        }
        public static Boolean Email_ReadOnly
        {
            get
            {
                Boolean tempValue = (Boolean)(false);
                return tempValue;
            }
        }
        public static UInt32 Email_ArrayCount
        {
            get
            {
                UInt32 tempValue = (UInt32)(0);
                return tempValue;
            }
        }
        public static String Email_Description
        {
            get
            {
                String tempValue = (String)("Used to login to Skype (required)");
                return tempValue;
            }
        }
        public static UInt32 Email_PropertyID
        {
            get
            {
                UInt32 tempValue = (UInt32)66171;
                return tempValue;
            }
        }
        /// <summary>
        /// The 256 limit is the same one IsValidPassword applies.
        /// </summary>
        public static UInt32 Password_Max
        {
            get
            {
                UInt32 tempValue = (UInt32)(256);
                return tempValue;
            }
        }
        public static UInt32 Password_Min
        {
            get
            {
                UInt32 tempValue = (UInt32)(0);
                return tempValue;
            }
        }
        public static String Password_Default
        {
            get
            {
                String tempValue = (String)("0");
                return tempValue;
            }
        }
        public static UInt32 Password_Increment
        {
            get
            {
                UInt32 tempValue = (UInt32)(1);
                return tempValue;
            }
        }
        public static byte Password_Precision
        {
            get
            {
                byte tempValue = (byte)(1);
                return tempValue;
            }
        }
        public static Boolean Password_ReadOnly
        {
            get
            {
                Boolean tempValue = (Boolean)(false);
                return tempValue;
            }
        }
        public static UInt32 Password_ArrayCount
        {
            get
            {
                UInt32 tempValue = (UInt32)(0);
                return tempValue;
            }
        }
        public static String Password_Description
        {
            get
            {
                String tempValue = (String)("Used to login to Skype (required)");
                return tempValue;
            }
        }
        public static UInt32 Password_PropertyID
        {
            get
            {
                UInt32 tempValue = (UInt32)66172;
                return tempValue;
            }
        }
        /// <summary>
        /// The 256 limit is the same one IsValidUserName applies.
        /// </summary>
        public static UInt32 UserName_Max
        {
            get
            {
                UInt32 tempValue = (UInt32)(256);
                return tempValue;
            }
        }
        public static UInt32 UserName_Min
        {
            get
            {
                UInt32 tempValue = (UInt32)(0);
                return tempValue;
            }
        }
        public static String UserName_Default
        {
            get
            {
                String tempValue = (String)("0");
                return tempValue;
            }
        }
        public static UInt32 UserName_Increment
        {
            get
            {
                UInt32 tempValue = (UInt32)(1);
                return tempValue;
            }
        }
        public static byte UserName_Precision
        {
            get
            {
                byte tempValue = (byte)(1);
                return tempValue;
            }
        }
        public static Boolean UserName_ReadOnly
        {
            get
            {
                Boolean tempValue = (Boolean)(false);
                return tempValue;
            }
        }
        public static UInt32 UserName_ArrayCount
        {
            get
            {
                UInt32 tempValue = (UInt32)(0);
                return tempValue;
            }
        }
        public static String UserName_Description
        {
            get
            {
                String tempValue = (String)("Alternate way to login to Skype (not required)");
                return tempValue;
            }
        }
        public static UInt32 UserName_PropertyID
        {
            get
            {
                UInt32 tempValue = (UInt32)66173;
                return tempValue;
            }
        }
        /// <summary>
        /// The 256 limit is the same one IsValidDomainName applies.
        /// </summary>
        public static UInt32 DomainName_Max
        {
            get
            {
                UInt32 tempValue = (UInt32)(256);
                return tempValue;
            }
        }
        public static UInt32 DomainName_Min
        {
            get
            {
                UInt32 tempValue = (UInt32)(0);
                return tempValue;
            }
        }
        public static String DomainName_Default
        {
            get
            {
                String tempValue = (String)("0");
                return tempValue;
            }
        }
        public static UInt32 DomainName_Increment
        {
            get
            {
                UInt32 tempValue = (UInt32)(1);
                return tempValue;
            }
        }
        public static byte DomainName_Precision
        {
            get
            {
                byte tempValue = (byte)(1);
                return tempValue;
            }
        }
        public static Boolean DomainName_ReadOnly
        {
            get
            {
                Boolean tempValue = (Boolean)(false);
                return tempValue;
            }
        }
        public static UInt32 DomainName_ArrayCount
        {
            get
            {
                UInt32 tempValue = (UInt32)(0);
                return tempValue;
            }
        }
        public static String DomainName_Description
        {
            get
            {
                String tempValue = (String)("Alternate way to login to Skype (not required)");
                return tempValue;
            }
        }
        public static UInt32 DomainName_PropertyID
        {
            get
            {
                UInt32 tempValue = (UInt32)66174;
                return tempValue;
            }
        }
        #endregion Property Attributes

        #region Functional Methods

        /// <summary>
        /// Each value goes through its setter, so attached handlers get one event per property.
        /// Because the method is virtual and the constructor calls it, an override runs before the
        /// derived constructor's body. LocationID is reset in place rather than replaced.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.Name = "";
            this.ID = 0;
            this.AutoAnswerEnable = 0;
            this.Email = "";
            this.Password = "";
            this.UserName = "";
            this.DomainName = "";
            this.LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies through the setters, so the limits apply and change events fire. A null argument
        /// throws NullReferenceException on the first read. The location path is rebuilt from the
        /// source's path, which gives this object the source's location.
        /// </summary>
        public void SetValues(CVoipSkypePhone voipskypephone)
        {
            this.Name = voipskypephone.Name;
            this.ID = voipskypephone.ID;
            this.AutoAnswerEnable = voipskypephone.AutoAnswerEnable;
            this.Email = voipskypephone.Email;
            this.Password = voipskypephone.Password;
            this.UserName = voipskypephone.UserName;
            this.DomainName = voipskypephone.DomainName;
            this.LocationID = new CLocationID(voipskypephone.LocationID);
        }

        /// <summary>
        /// A null or differently typed argument fails the is test and returns false. Strings are
        /// compared by value with ==, and the path is compared through CLocationID.Equals.
        /// </summary>
        public override Boolean Equals(object other)
        {
            return other is CVoipSkypePhone &&
                this._VoipSkypePhone.Name == ((CVoipSkypePhone)other)._VoipSkypePhone.Name &&
                this._VoipSkypePhone.ID == ((CVoipSkypePhone)other)._VoipSkypePhone.ID &&
                this._VoipSkypePhone.AutoAnswerEnable == ((CVoipSkypePhone)other)._VoipSkypePhone.AutoAnswerEnable &&
                this._VoipSkypePhone.Email == ((CVoipSkypePhone)other)._VoipSkypePhone.Email &&
                this._VoipSkypePhone.Password == ((CVoipSkypePhone)other)._VoipSkypePhone.Password &&
                this._VoipSkypePhone.UserName == ((CVoipSkypePhone)other)._VoipSkypePhone.UserName &&
                this._VoipSkypePhone.DomainName == ((CVoipSkypePhone)other)._VoipSkypePhone.DomainName &&
                this._LocationID.Equals(((CVoipSkypePhone)other)._LocationID);
        }

        /// <summary>
        /// Only ID feeds the hash. Objects that are Equal always share an ID, so the result agrees
        /// with Equals, but different records with the same ID collide. Changing ID while the
        /// object is a key in a hash-based collection leaves it under the old hash.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return this._VoipSkypePhone.ID.GetHashCode();
        }

        /// <summary>
        /// An empty Name falls back to base.ToString(), so lists and debuggers never show a blank
        /// entry.
        /// </summary>
        public override String ToString()
        {
            string tempResults = Name;
            if (tempResults == string.Empty)
            {
                tempResults = base.ToString();
            }
            return tempResults;
        }

        /// <summary>
        /// Checks the raw struct fields with the same validators the setters use, stopping at the
        /// first failure. Since every setter keeps its field valid, this normally returns true.
        /// </summary>
        public virtual Boolean IsValid()
        {
            Boolean isValid = true;

            isValid = isValid && this.IsValidName(this._VoipSkypePhone.Name);
            isValid = isValid && this.IsValidID(this._VoipSkypePhone.ID);
            isValid = isValid && this.IsValidAutoAnswerEnable(this._VoipSkypePhone.AutoAnswerEnable);
            isValid = isValid && this.IsValidEmail(this._VoipSkypePhone.Email);
            isValid = isValid && this.IsValidPassword(this._VoipSkypePhone.Password);
            isValid = isValid && this.IsValidUserName(this._VoipSkypePhone.UserName);
            isValid = isValid && this.IsValidDomainName(this._VoipSkypePhone.DomainName);

            return isValid;
        }

        /// <summary>
        /// Serializes the fields in a fixed order: the Name string payload, 4 ID bytes, 1
        /// auto-answer byte, the Email, Password, UserName and DomainName string payloads, then the
        /// LocationID payload. SetPayloadData reads them back in that same order, so both methods
        /// must change together.
        /// </summary>
        public virtual Boolean GetPayloadData(out SPayload payload)
        {
            Boolean isSuccess = true;

            // Runs before the try so that the out parameter is always assigned with the type and
            // parser, even when the method then returns false.
            C1Packet.InitPayload(out payload, (UInt32)CDataTypes_Base_Enum.VoipSkypePhone, (UInt32)EPayloadParserType.XmlEncode_Rev1);

            try
            {
                SPayload tempPayload1;
                tempPayload1 = C1Packet.CreateStringPayload(_VoipSkypePhone.Name, 0);
                SPayload tempPayload2;
                tempPayload2 = C1Packet.CreateStringPayload(_VoipSkypePhone.Email, 0);
                SPayload tempPayload3;
                tempPayload3 = C1Packet.CreateStringPayload(_VoipSkypePhone.Password, 0);
                SPayload tempPayload4;
                tempPayload4 = C1Packet.CreateStringPayload(_VoipSkypePhone.UserName, 0);
                SPayload tempPayload5;
                tempPayload5 = C1Packet.CreateStringPayload(_VoipSkypePhone.DomainName, 0);
                SPayload tempPayload6;
                this._LocationID.GetPayloadData(out tempPayload6);

                UInt32 dynamicArrayIndex = 0;
                // The buffer size is the six sub-payload lengths plus 5 fixed bytes for ID and
                // AutoAnswerEnable. For example, sub-payloads of 12, 9, 9, 9, 9 and 20 bytes give
                // 68 + 4 + 1 = 73 bytes.
                UInt32 payloadDataLength = tempPayload1.Header.PayloadLength + sizeof(UInt32) + sizeof(byte) + tempPayload2.Header.PayloadLength + tempPayload3.Header.PayloadLength + tempPayload4.Header.PayloadLength + tempPayload5.Header.PayloadLength + tempPayload6.Header.PayloadLength;

                payload.Payload = new byte[payloadDataLength];

                #region Payload Name

                // This assumes that PayloadToByteArray returns exactly Header.PayloadLength bytes.
                // A longer array makes CopyTo throw ArgumentException, which the catch turns into
                // a false result.
                C1Packet.PayloadToByteArray(tempPayload1).CopyTo(payload.Payload, dynamicArrayIndex);
                dynamicArrayIndex += tempPayload1.Header.PayloadLength;

                #endregion Payload Name

                #region Payload ID

                // BitConverter.GetBytes writes the value in the host's byte order, and
                // SetPayloadData reads it back with BitConverter.ToUInt32 in the same order.
                BitConverter.GetBytes(this._VoipSkypePhone.ID).CopyTo(payload.Payload, dynamicArrayIndex);
                dynamicArrayIndex += sizeof(UInt32);

                #endregion Payload ID

                #region Payload AutoAnswerEnable

                // The post-increment writes the flag at the current offset and then moves the
                // offset one byte past it.
                payload.Payload[dynamicArrayIndex++] = this._VoipSkypePhone.AutoAnswerEnable;

                #endregion Payload AutoAnswerEnable

                #region Payload Email

                C1Packet.PayloadToByteArray(tempPayload2).CopyTo(payload.Payload, dynamicArrayIndex);
                dynamicArrayIndex += tempPayload2.Header.PayloadLength;

                #endregion Payload Email

                #region Payload Password

                C1Packet.PayloadToByteArray(tempPayload3).CopyTo(payload.Payload, dynamicArrayIndex);
                dynamicArrayIndex += tempPayload3.Header.PayloadLength;

                #endregion Payload Password

                #region Payload UserName

                C1Packet.PayloadToByteArray(tempPayload4).CopyTo(payload.Payload, dynamicArrayIndex);
                dynamicArrayIndex += tempPayload4.Header.PayloadLength;

                #endregion Payload UserName

                #region Payload DomainName

                C1Packet.PayloadToByteArray(tempPayload5).CopyTo(payload.Payload, dynamicArrayIndex);
                dynamicArrayIndex += tempPayload5.Header.PayloadLength;

                #endregion Payload DomainName

                #region Payload LocationID

                C1Packet.PayloadToByteArray(tempPayload6).CopyTo(payload.Payload, dynamicArrayIndex);
                dynamicArrayIndex += tempPayload6.Header.PayloadLength;

                #endregion Payload LocationID

                // Runs only after the whole body has been written, so it sees the complete buffer.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception gives false, and the out payload may then hold a buffer that was
                // only partly filled.
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Parses a payload of the VoipSkypePhone type in the same order that GetPayloadData writes
        /// it. With isCopy set, Name, ID and LocationID are skipped so the object keeps its
        /// identity and location but takes the other settings. With sendNotifications false, the
        /// per-property events are held back and one "VoipSkypePhone" event is raised at the end.
        /// </summary>
        public virtual Boolean SetPayloadData(SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            Boolean isSuccess = true;

            if (payload.Header.PayloadType == (UInt32)CDataTypes_Base_Enum.VoipSkypePhone)
            {
                try
                {
                    // Turning the flag off makes OnPropertyChanged drop each setter's event until
                    // the flag is restored below or in the catch.
                    if (sendNotifications == false) { this._SendNotification = false; }

                    UInt32 dynamicArrayIndex = 0;

                    #region Payload Name

                    // The Name sub-payload is parsed even when isCopy is set, because the offset
                    // has to move past it before the ID can be read.
                    SPayload tempPayload1 = C1Packet.ByteArrayToPayload(payload.Payload, ref dynamicArrayIndex);

                    // Bytes are decoded as UTF-8. Text longer than 256 characters is rejected by
                    // the setter, which leaves the old name in place without an error.
                    if (isCopy == false) { this.Name = System.Text.Encoding.UTF8.GetString(tempPayload1.Payload); }

                    #endregion Payload Name

                    #region Payload ID

                    if (isCopy == false) { this.ID = BitConverter.ToUInt32(payload.Payload, (Int32)dynamicArrayIndex); }
                    // The offset advances outside the isCopy test. Otherwise every later field
                    // would be read 4 bytes too early.
                    dynamicArrayIndex += sizeof(UInt32);

                    #endregion Payload ID

                    #region Payload AutoAnswerEnable

                    // This is applied even when isCopy is set. A stored byte of 5 is clamped to 2
                    // by the setter.
                    this.AutoAnswerEnable = payload.Payload[dynamicArrayIndex++];

                    #endregion Payload AutoAnswerEnable

                    #region Payload Email

                    SPayload tempPayload2 = C1Packet.ByteArrayToPayload(payload.Payload, ref dynamicArrayIndex);

                    this.Email = System.Text.Encoding.UTF8.GetString(tempPayload2.Payload);

                    #endregion Payload Email

                    #region Payload Password

                    SPayload tempPayload3 = C1Packet.ByteArrayToPayload(payload.Payload, ref dynamicArrayIndex);

                    this.Password = System.Text.Encoding.UTF8.GetString(tempPayload3.Payload);

                    #endregion Payload Password

                    #region Payload UserName

                    SPayload tempPayload4 = C1Packet.ByteArrayToPayload(payload.Payload, ref dynamicArrayIndex);

                    this.UserName = System.Text.Encoding.UTF8.GetString(tempPayload4.Payload);

                    #endregion Payload UserName

                    #region Payload DomainName

                    SPayload tempPayload5 = C1Packet.ByteArrayToPayload(payload.Payload, ref dynamicArrayIndex);

                    this.DomainName = System.Text.Encoding.UTF8.GetString(tempPayload5.Payload);

                    #endregion Payload DomainName

                    #region Payload LocationID

                    // Parsed in both modes so that the offset stays consistent, although only the
                    // non-copy mode uses the result.
                    SPayload tempPayload6 = C1Packet.ByteArrayToPayload(payload.Payload, ref dynamicArrayIndex);

                    // isCopy and sendNotifications are passed down so that the path follows the
                    // same event rules.
                    if (isCopy == false) { this.LocationID.SetPayloadData(tempPayload6, isCopy, sendNotifications); }

                    #endregion Payload LocationID

                    // The aggregate event goes out only when individual events were suppressed,
                    // and only after the flag is back on so that OnPropertyChanged delivers it.
                    if (sendNotifications == false)
                    {
                        this._SendNotification = true;
                        this.OnPropertyChanged("VoipSkypePhone");
                    }
                }
                catch
                {
                    // Fields read before the failure stay changed. Events are switched back on,
                    // but no aggregate event is raised.
                    isSuccess = false;
                    if (sendNotifications == false) { this._SendNotification = true; }
                }
            }
            else
            {
                // A payload of any other type changes nothing and reports failure.
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Builds this object's location by appending a node holding its own ID and type to the
        /// caller's path. It then serializes the path to record its total size. When addNode is
        /// false, nothing changes.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode == true)
            {
                //Add node.
                CIDNode newNode = new CIDNode();
                newNode.ObjectID = this.ID;
                newNode.Type = (UInt32)RmrProtocol_V10.CDataTypes_Base_Enum.VoipSkypePhone;

                // The caller's array is copied into a new one that is one slot longer, so the
                // caller's array is not modified. For example, 2 incoming nodes give 3, with this
                // object last.
                CIDNode[] dataNodes = new CIDNode[nodes.Length + 1];
                for (Int32 index = 0; index < nodes.Length; ++index)
                {
                    dataNodes[index] = nodes[index];
                }
                dataNodes[dataNodes.Length - 1] = newNode;

                this.LocationID.VersionNumber = 1;
                // The cast keeps only the low 8 bits of the length, so a path of 256 nodes would
                // store a Count of 0.
                this.LocationID.Count = (byte)dataNodes.Length;
                this.LocationID.IDNode = dataNodes;
                SPayload tempPayload;
                // Serialization happens after Count and IDNode are set, so the measured length
                // includes the new node.
                this.LocationID.GetPayloadData(out tempPayload);
                this.LocationID.TotalSize = tempPayload.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Returns this object when the requested path equals its own, and passes a longer path
        /// with a matching prefix to GetLocalObjectFromChild. For example, with a local path [A,B],
        /// the request [A,B] gives this, [A,B,C] goes to the child hook (null here), and [A,X] or
        /// [A] gives null.
        /// </summary>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object tempObject = null;

            CLocationID localLocationID = this.LocationID;
            if (localLocationID.Count <= locationid.Count)
            {
                Boolean matches = true;
                for (UInt16 index = 0; index < localLocationID.Count; ++index)
                {
                    // Calls Equals on the local node, so a null entry in this object's own path
                    // throws NullReferenceException. SetLocalObject uses the static Object.Equals
                    // instead.
                    if (localLocationID.IDNode[index].Equals(locationid.IDNode[index]) == false)
                    {
                        matches = false;
                        break;
                    }
                }
                if (matches == true)
                {
                    if (locationid.Count > localLocationID.Count)
                    {
                        tempObject = this.GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        tempObject = this;
                    }
                }
            }

            return tempObject;
        }

        /// <summary>
        /// Uses the same prefix matching as GetLocalObject. On an exact match it copies the values
        /// from obj, provided obj is a CVoipSkypePhone; any other type returns false.
        /// </summary>
        public virtual Boolean SetLocalObject(CLocationID locationid, object obj)
        {
            Boolean tempBoolean = false;

            CLocationID localLocationID = this.LocationID;
            if (localLocationID.Count <= locationid.Count)
            {
                Boolean matches = true;
                for (UInt16 index = 0; index < localLocationID.Count; ++index)
                {
                    if (Object.Equals(localLocationID.IDNode[index], locationid.IDNode[index]) == false)
                    {
                        matches = false;
                        break;
                    }
                }
                if (matches == true)
                {
                    if (locationid.Count > localLocationID.Count)
                    {
                        tempBoolean = this.SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        CVoipSkypePhone tempVoipSkypePhone = obj as CVoipSkypePhone;

                        if (tempVoipSkypePhone != null)
                        {
                            // SetValues also copies obj's LocationID, so after the copy this
                            // object carries obj's path.
                            this.SetValues(tempVoipSkypePhone);

                            tempBoolean = true;
                        }
                    }
                }
            }

            return tempBoolean;
        }

        /// <summary>
        /// Resolves the path first. An unknown propertyid, or a path that does not match, returns
        /// null.
        /// </summary>
        public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            Object tempValue = null;

            dynamic tempObject = this.GetLocalObject(locationid);

            if (tempObject != null)
            {
                CVoipSkypePhone tempVoipSkypePhone = tempObject as CVoipSkypePhone;

                if (tempVoipSkypePhone != null)
                {
                    switch (propertyid)
                    {
                        case (UInt32)EPropertyID.Name:
                            {
                                // When the resolved object is a CVoipSkypePhone, the values are
                                // read from this instance's properties.
                                tempValue = this.Name;
                            }
                            break;
                        case (UInt32)EPropertyID.ID:
                            {
                                tempValue = this.ID;
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_AutoAnswerEnable:
                            {
                                tempValue = this.AutoAnswerEnable;
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_Email:
                            {
                                tempValue = this.Email;
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_Password:
                            {
                                tempValue = this.Password;
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_UserName:
                            {
                                tempValue = this.UserName;
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_DomainName:
                            {
                                tempValue = this.DomainName;
                            }
                            break;
                    }
                }
                else
                {
                    // tempObject is declared dynamic, so the GetValue call is bound at run time on
                    // whatever object the child hook returned.
                    tempValue = tempObject.GetValue(locationid, propertyid);
                }
            }

            return tempValue;
        }

        /// <summary>
        /// Returns true once the target resolves to a CVoipSkypePhone, even if propertyid is
        /// unknown or the setter rejects the value.
        /// </summary>
        public virtual Boolean SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            Boolean tempValue = false;

            dynamic tempObject = this.GetLocalObject(locationid);

            if (tempObject != null)
            {
                CVoipSkypePhone tempVoipSkypePhone = tempObject as CVoipSkypePhone;

                if (tempVoipSkypePhone != null)
                {
                    switch (propertyid)
                    {
                        case (UInt32)EPropertyID.Name:
                            {
                                // Convert.ToString of a null object gives an empty string, so
                                // passing null clears the name instead of being ignored.
                                this.Name = Convert.ToString(value);
                            }
                            break;
                        case (UInt32)EPropertyID.ID:
                            {
                                this.ID = Convert.ToUInt32(value);
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_AutoAnswerEnable:
                            {
                                // Convert.ToByte throws OverflowException for 300 and
                                // FormatException for non-numeric text, and neither is caught
                                // here. An input of "7" becomes 7 and is then clamped to 2.
                                this.AutoAnswerEnable = Convert.ToByte(value);
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_Email:
                            {
                                this.Email = Convert.ToString(value);
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_Password:
                            {
                                this.Password = Convert.ToString(value);
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_UserName:
                            {
                                this.UserName = Convert.ToString(value);
                            }
                            break;
                        case (UInt32)EPropertyID.VoipSkypePhone_DomainName:
                            {
                                this.DomainName = Convert.ToString(value);
                            }
                            break;
                    }
                    tempValue = true;
                }
                else
                {
                    // Bound at run time, like the GetValue fallback. The child's result is
                    // returned unchanged.
                    tempValue = tempObject.SetValue(locationid, propertyid, value);
                }
            }

            return tempValue;
        }

        /// <summary>
        /// Appends one element holding every field as an attribute, with the path as a child
        /// element. If LocationID fails to serialize, the method returns before adding anything to
        /// rootNode, so a failure never leaves half an element behind.
        /// </summary>
        public virtual Boolean ToXml(ref XElement rootNode, String name = "", UInt32 index = 0)
        {
            Boolean isSuccess = true;

            try
            {
                // A name prefix is joined with an underscore. For example, name "Phone1" gives the
                // element "Phone1_VoipSkypePhone", and an empty name gives "VoipSkypePhone".
                XElement classNode = new XElement(name == "" ? "VoipSkypePhone" : name + "_" + "VoipSkypePhone");

                classNode.SetAttributeValue("XmlArrayIndex", index);

                classNode.SetAttributeValue("Name", _VoipSkypePhone.Name);
                classNode.SetAttributeValue("ID", _VoipSkypePhone.ID);
                classNode.SetAttributeValue("AutoAnswerEnable", _VoipSkypePhone.AutoAnswerEnable);
                classNode.SetAttributeValue("Email", _VoipSkypePhone.Email);
                classNode.SetAttributeValue("Password", _VoipSkypePhone.Password);
                classNode.SetAttributeValue("UserName", _VoipSkypePhone.UserName);
                classNode.SetAttributeValue("DomainName", _VoipSkypePhone.DomainName);

                // Attributes that FromXml did not recognize are written back, so a read followed
                // by a write keeps them.
                foreach (var attribute in this._UnknownAttributes)
                {
                    classNode.SetAttributeValue(attribute.Name, attribute.Value);
                }

                isSuccess = this.LocationID.ToXml(ref classNode, "LocationID", 0);
                if (isSuccess == false) { return isSuccess; }

                // Unknown child elements are re-added after LocationID. LINQ to XML clones an
                // element that already has a parent, so the originals stay where they are.
                foreach (var node in this._UnknownNodes)
                {
                    classNode.Add(node);
                }

                rootNode.Add(classNode);
            }
            catch
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// Reads the element's attributes by local name and its child elements for the path, and
        /// keeps everything else in the unknown lists for ToXml. With isCopy set, only Name and ID
        /// are skipped; unlike SetPayloadData, LocationID is still read. Any exception is rethrown
        /// after events are switched back on.
        /// </summary>
        public virtual Boolean FromXml(XElement rootNode, String name = "", Boolean isCopy = false, bool sendNotifications = true)
        {
            Boolean isSuccess = true;

            // The lists are cleared first so they hold only what this read found, not what earlier
            // reads found.
            this._UnknownAttributes.Clear();
            this._UnknownNodes.Clear();

            if (sendNotifications == false) { this._SendNotification = false; }
            try
            {

            foreach (XAttribute attribute in rootNode.Attributes())
            {
                switch (attribute.Name.LocalName)
                {
                    case "Name":
                        {
                            if (isCopy == true) { break; }
                            this.Name = Convert.ToString(attribute.Value);
                        }
                        break;

                    case "ID":
                        {
                            if (isCopy == true) { break; }
                            // Convert.ToUInt32 throws for text such as "-1" or "abc", and the
                            // catch below rethrows the exception to the caller.
                            this.ID = Convert.ToUInt32(attribute.Value);
                        }
                        break;

                    case "AutoAnswerEnable":
                        {
                            // An attribute value of "5" is clamped to 2, while "300" throws
                            // OverflowException.
                            this.AutoAnswerEnable = Convert.ToByte(attribute.Value);
                        }
                        break;

                    case "Email":
                        {
                            this.Email = Convert.ToString(attribute.Value);
                        }
                        break;

                    case "Password":
                        {
                            this.Password = Convert.ToString(attribute.Value);
                        }
                        break;

                    case "UserName":
                        {
                            this.UserName = Convert.ToString(attribute.Value);
                        }
                        break;

                    case "DomainName":
                        {
                            this.DomainName = Convert.ToString(attribute.Value);
                        }
                        break;

                    case "XmlArrayIndex":
                        {
                            // The index is parsed but not stored. A non-numeric value still
                            // throws.
                            Convert.ToUInt32(attribute.Value);
                        }
                        break;

                    default:
                        {
                            // Attributes are matched by local name alone, so an unrecognized
                            // namespaced attribute ends up here and is written back by ToXml.
                            this._UnknownAttributes.Add(attribute);
                        }
                        break;
                }
            }

            foreach (XElement node in rootNode.Elements())
            {
                switch (node.Name.LocalName)
                {
                    case "LocationID":
                    case "LocationID_LocationID":
                        {
                            isSuccess = this.LocationID.FromXml(node);
                            // An early return switches events back on but skips the aggregate
                            // "VoipSkypePhone" event. Attributes already applied remain.
                            if (isSuccess == false) { if (sendNotifications == false) { this._SendNotification = true; } return isSuccess; }
                        }
                        break;

                    default:
                        {
                            this._UnknownNodes.Add(node);
                        }
                        break;
                }
            }

            }
            catch
            {
                if (sendNotifications == false) { this._SendNotification = true; }
                // A bare throw keeps the original stack trace. The flag is restored first so that
                // later edits raise events again.
                throw;
            }
            // Runs only when the try finished without an exception.
            if (sendNotifications == false)
            {
                this._SendNotification = true;
                this.OnPropertyChanged("VoipSkypePhone");
            }

            return isSuccess;
        }

        /// <summary>
        /// Accepts any non-null string of up to 256 characters, including an empty one.
        /// </summary>
        protected Boolean IsValidName(String name)
        {
            Boolean isValid = true;

            if (name == null || name.Length < 0 || name.Length > 256)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Every UInt32 value passes these tests, so the ID setter never rejects a value.
        /// </summary>
        protected Boolean IsValidID(UInt32 id)
        {
            Boolean isValid = true;

            if (id < 0 || id > UInt32.MaxValue)
            {
                isValid = false;
            }
            else if (((id % 1) != 0) && id != UInt32.MaxValue)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Accepts 0, 1 or 2 and rejects anything larger. The setter clamps before calling this, so
        /// the rejection never happens there.
        /// </summary>
        protected Boolean IsValidAutoAnswerEnable(byte autoanswerenable)
        {
            Boolean isValid = true;

            if (autoanswerenable < 0 || autoanswerenable > 2)
            {
                isValid = false;
            }
            else if (((autoanswerenable % 1) != 0) && autoanswerenable != 2)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Uses the same non-null, at-most-256-characters rule as IsValidName.
        /// </summary>
        protected Boolean IsValidEmail(String email)
        {
            Boolean isValid = true;

            if (email == null || email.Length < 0 || email.Length > 256)
            {
                isValid = false;
            }

            return isValid;
        }

        protected Boolean IsValidPassword(String password)
        {
            Boolean isValid = true;

            if (password == null || password.Length < 0 || password.Length > 256)
            {
                isValid = false;
            }

            return isValid;
        }

        protected Boolean IsValidUserName(String username)
        {
            Boolean isValid = true;

            if (username == null || username.Length < 0 || username.Length > 256)
            {
                isValid = false;
            }

            return isValid;
        }

        protected Boolean IsValidDomainName(String domainname)
        {
            Boolean isValid = true;

            if (domainname == null || domainname.Length < 0 || domainname.Length > 256)
            {
                isValid = false;
            }

            return isValid;
        }

        /// <summary>
        /// Compares paths with CLocationID.Equals, as the last clause of Equals does.
        /// </summary>
        public Boolean LocationIDEquals(CLocationID other)
        {
            return this._LocationID.Equals(other);
        }

        /// <summary>
        /// This is the hook GetLocalObject calls for a path longer than this object's own. Here it
        /// always returns null; a subclass can override it to resolve deeper objects.
        /// </summary>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// This is the hook SetLocalObject calls for a longer path. Here it always returns false.
        /// </summary>
        protected virtual Boolean SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }

        #endregion Functional Methods

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Unknown elements and attributes from the last FromXml are held here and written back by
        /// ToXml, so unrecognized content survives a round trip.
        /// </summary>
        protected List<XElement> _UnknownNodes = new List<XElement>();
        protected List<XAttribute> _UnknownAttributes = new List<XAttribute>();

        /// <summary>
        /// An event is raised only when at least one handler is attached and notifications are
        /// switched on.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if ((this.PropertyChanged != null) && (this._SendNotification == true))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        /// <summary>
        /// This plain flag is shared by SetPayloadData and FromXml. It is not a counter, so the
        /// first call that restores it turns events back on even if another load is still running.
        /// </summary>
        private Boolean _SendNotification = true;
    }
};

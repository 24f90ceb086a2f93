/*
 * Holds one VoIP dial-plan record (send key, dial and inter-digit timers, a dial-plan rule string,
 * a domain name, an ID, opaque future data and two location identifiers) and keeps the stored
 * values inside per-field ranges published as static Max, Min, Default and PropertyID metadata.
 * The value setters clamp numeric input to its range, run the matching IsValid check, store into a
 * private packed struct and raise PropertyChanged. GetPayloadData flattens the record into a
 * binary payload of single bytes, 4-byte integers and nested sub-payloads, and SetPayloadData
 * reads that layout back in the same order through the same setters. A CLocationID chain places
 * the object in a tree, and GetLocalObject, SetLocalObject, GetValue and SetValue route requests
 * to it by prefix-matching that chain and by numeric property ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace SellaLin
{
    /// <summary>
    /// Field access from outside goes through the properties, so the struct is only changed by
    /// validating setters, SetValues, the constructor or SetPayloadData; subscribers to
    /// PropertyChanged hear about each accepted change unless notifications are suspended during a
    /// payload load.
    /// </summary>
    public class CVoipDialPlan : IRRoomRObj, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing store for every scalar, string and array property; LocationID and RoomLocationID
        /// live in separate fields and are not part of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Auto)]
        private struct SVoipDialPlan
        {
            public Byte SendKey;
            public Byte DialTimeout;
            public Byte InterDigitShortTimer;
            public Byte InterDigitLongTimer;
            /// <summary>
            /// Kept non-null from construction onward; Equals calls Equals on this string and on
            /// DomainName and would throw on null.
            /// </summary>
            public String DialPlanString;
            public String DomainName;
            public UInt32 ID;
            /// <summary>
            /// Raw bytes carried through unchanged; its length may not exceed FutureDataLength,
            /// which IsValidFutureData checks against the current struct value.
            /// </summary>
            public Byte[] FutureData;
            /// <summary>
            /// Stored separately from FutureData.Length and written to the wire as its own 4-byte
            /// field after the FutureData sub-payload.
            /// </summary>
            public UInt32 FutureDataLength;
        }

        /// <summary>
        /// Single mutable struct instance; because it is a value type, assignments such as
        /// _VoipDialPlan.SendKey = val change this field in place rather than a copy.
        /// </summary>
        private SVoipDialPlan _VoipDialPlan = new SVoipDialPlan();

        private CLocationID _LocationID = new CLocationID();

        private CRoomLocationID _RoomLocationID = new CRoomLocationID();

        /// <summary>
        /// When false, OnPropertyChanged raises nothing; SetPayloadData clears it while loading so
        /// a single "VoipDialPlan" notification can replace one event per property.
        /// </summary>
        private bool _SendNotification = true;

        #region Initialization

        /// <summary>
        /// The direct field writes give the struct non-null strings and a zero-length array before
        /// SetDefaultValues runs the validating setters; IsValidFutureData reads FutureData's
        /// length and the current FutureDataLength, so both must exist first.
        /// </summary>
        public CVoipDialPlan()
        {
            _VoipDialPlan.DialPlanString = String.Empty;
            _VoipDialPlan.DomainName = String.Empty;
            _VoipDialPlan.FutureDataLength = 0;
            _VoipDialPlan.FutureData = new Byte[_VoipDialPlan.FutureDataLength];
            SetDefaultValues();
        }

        /// <summary>
        /// Chains to the default constructor so every field is initialized and defaulted, then
        /// overwrites them from the source; the source's LocationID and RoomLocationID are copied
        /// into new instances rather than shared.
        /// </summary>
        public CVoipDialPlan(CVoipDialPlan voipdialplan)
            : this()
        {
            SetValues(voipdialplan);
        }

        ~CVoipDialPlan()
        {
        }

        #endregion

        #region Properties

        public Byte SendKey
        {
            get { return this._VoipDialPlan.SendKey; }

            // Out-of-range input is pinned to the nearest bound before validation, so 7 is stored
            // as 2 rather than rejected; the notification only fires when IsValidSendKey accepts
            // the clamped value.
            set 
            {
                Byte val = value;
                if (val > CVoipDialPlan.SendKey_Max) val = CVoipDialPlan.SendKey_Max;
                if (val < CVoipDialPlan.SendKey_Min) val = CVoipDialPlan.SendKey_Min;

                if (IsValidSendKey(val)) 
                {
                    this._VoipDialPlan.SendKey = val; 
                    OnPropertyChanged("SendKey"); 
                }
            }
        }

        public Byte DialTimeout
        {
            get { return this._VoipDialPlan.DialTimeout; }

            // Clamping maps 0 to 1 and 45 to 30 before IsValidDialTimeout runs, so any byte ends
            // up stored; values never exceed 255 here, since callers passing larger numbers
            // through Convert.ToByte fail before reaching this setter.
            set 
            {
                Byte val = value;
                if (val > CVoipDialPlan.DialTimeout_Max) val = CVoipDialPlan.DialTimeout_Max;
                if (val < CVoipDialPlan.DialTimeout_Min) val = CVoipDialPlan.DialTimeout_Min;

                if (IsValidDialTimeout(val)) 
                {
                    this._VoipDialPlan.DialTimeout = val; 
                    OnPropertyChanged("DialTimeout"); 
                }
            }
        }

        public Byte InterDigitShortTimer
        {
            get { return this._VoipDialPlan.InterDigitShortTimer; }

            // Range is 1 to 20 with default 4; a value of 0 is stored as 1 and 25 as 20.
            set 
            {
                Byte val = value;
                if (val > CVoipDialPlan.InterDigitShortTimer_Max) val = CVoipDialPlan.InterDigitShortTimer_Max;
                if (val < CVoipDialPlan.InterDigitShortTimer_Min) val = CVoipDialPlan.InterDigitShortTimer_Min;

                if (IsValidInterDigitShortTimer(val)) 
                {
                    this._VoipDialPlan.InterDigitShortTimer = val; 
                    OnPropertyChanged("InterDigitShortTimer"); 
                }
            }
        }

        public Byte InterDigitLongTimer
        {
            get { return this._VoipDialPlan.InterDigitLongTimer; }

            // Range is 1 to 20 with default 16; clamping makes every byte value storable.
            set 
            {
                Byte val = value;
                if (val > CVoipDialPlan.InterDigitLongTimer_Max) val = CVoipDialPlan.InterDigitLongTimer_Max;
                if (val < CVoipDialPlan.InterDigitLongTimer_Min) val = CVoipDialPlan.InterDigitLongTimer_Min;

                if (IsValidInterDigitLongTimer(val)) 
                {
                    this._VoipDialPlan.InterDigitLongTimer = val; 
                    OnPropertyChanged("InterDigitLongTimer"); 
                }
            }
        }

        public String DialPlanString
        {
            get { return this._VoipDialPlan.DialPlanString; }

            // Strings are not truncated: null or anything longer than DialPlanString_Max
            // characters fails IsValidDialPlanString and leaves the old value in place with no
            // notification.
            set 
            {
                String val = value;

                if (IsValidDialPlanString(val)) 
                {
                    this._VoipDialPlan.DialPlanString = val; 
                    OnPropertyChanged("DialPlanString"); 
                }
            }
        }

        public String DomainName
        {
            get { return this._VoipDialPlan.DomainName; }

            // A null value or one longer than 255 characters is silently ignored and the previous
            // domain name stays.
            set 
            {
                String val = value;

                if (IsValidDomainName(val)) 
                {
                    this._VoipDialPlan.DomainName = val; 
                    OnPropertyChanged("DomainName"); 
                }
            }
        }

        public UInt32 ID
        {
            get { return this._VoipDialPlan.ID; }

            // ID_Min and ID_Max span the whole UInt32 range, so the clamp and validation accept
            // every value.
            set 
            {
                UInt32 val = value;
                if (val > CVoipDialPlan.ID_Max) val = CVoipDialPlan.ID_Max;
                if (val < CVoipDialPlan.ID_Min) val = CVoipDialPlan.ID_Min;

                if (IsValidID(val)) 
                {
                    this._VoipDialPlan.ID = val; 
                    OnPropertyChanged("ID"); 
                }
            }
        }

        public Byte[] FutureData
        {
            get { return this._VoipDialPlan.FutureData; }

            // Accepted only when the new array is no longer than the current FutureDataLength, so
            // callers must raise FutureDataLength first; a null array throws from
            // IsValidFutureData.
            set 
            {
                Byte[] val = value;

                if (IsValidFutureData(val)) 
                {
                    this._VoipDialPlan.FutureData = val; 
                    OnPropertyChanged("FutureData"); 
                }
            }
        }

        public UInt32 FutureDataLength
        {
            get { return this._VoipDialPlan.FutureDataLength; }

            // The clamp bounds are 0 and 20971520 (20 × 1024 × 1024), matching the cap on the
            // FutureData array size.
            set 
            {
                UInt32 val = value;
                if (val > CVoipDialPlan.FutureDataLength_Max) val = CVoipDialPlan.FutureDataLength_Max;
                if (val < CVoipDialPlan.FutureDataLength_Min) val = CVoipDialPlan.FutureDataLength_Min;

                if (IsValidFutureDataLength(val)) 
                {
                    this._VoipDialPlan.FutureDataLength = val; 
                    OnPropertyChanged("FutureDataLength"); 
                }
            }
        }

        public CLocationID LocationID
        {
            get { return this._LocationID; }

            // Stores the reference as given, with no copy, validation or notification;
            // SetLocationNodes and GetLocalObject later read and mutate this instance.
            set
            {
                this._LocationID = value;
            }
        }

        public CRoomLocationID RoomLocationID
        {
            get { return this._RoomLocationID; }

            // Stores the reference as given, with no validation or change notification.
            set
            {
                this._RoomLocationID = value;
            }
        }

        #endregion

        #region Property Characteristics

        /// <summary>
        /// Static metadata for the editable fields: range, default, step, precision and the
        /// PropertyID that GetValue and SetValue switch on by literal, so changing an ID here also
        /// requires changing those case labels.
        /// </summary>
        public static Byte SendKey_Max
        {
            get { return 2; }
        }

        public static Byte SendKey_Min
        {
            get { return 0; }
        }

        public static Byte SendKey_Default
        {
            get { return 0; }
        }

        public static Byte SendKey_Increment
        {
            get { return 1; }
        }

        public static Byte SendKey_Precision
        {
            get { return 1; }
        }

        public static bool SendKey_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 SendKey_ArrayCount
        {
            get { return 0; }
        }

        public static String SendKey_Description
        {
            // The description text is the only place the meaning of 0, 1 and 2 is given; nothing
            // in this class maps the values to keys.
            get { return "SendKey will set the key that will send the number to dial. 0 = pound, 1 = star, 2 = none."; }
        }

        public static UInt32 SendKey_PropertyID
        {
            get { return 64; }
        }

        public static Byte DialTimeout_Max
        {
            get { return 30; }
        }

        public static Byte DialTimeout_Min
        {
            get { return 1; }
        }

        public static Byte DialTimeout_Default
        {
            get { return 20; }
        }

        public static Byte DialTimeout_Increment
        {
            get { return 1; }
        }

        public static Byte DialTimeout_Precision
        {
            get { return 1; }
        }

        public static bool DialTimeout_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 DialTimeout_ArrayCount
        {
            get { return 0; }
        }

        public static String DialTimeout_Description
        {
            get { return "DialTimeout will set the total dial timeout value in seconds."; }
        }

        public static UInt32 DialTimeout_PropertyID
        {
            get { return 65; }
        }

        public static Byte InterDigitShortTimer_Max
        {
            get { return 20; }
        }

        public static Byte InterDigitShortTimer_Min
        {
            get { return 1; }
        }

        public static Byte InterDigitShortTimer_Default
        {
            get { return 4; }
        }

        public static Byte InterDigitShortTimer_Increment
        {
            get { return 1; }
        }

        public static Byte InterDigitShortTimer_Precision
        {
            get { return 1; }
        }

        public static bool InterDigitShortTimer_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 InterDigitShortTimer_ArrayCount
        {
            get { return 0; }
        }

        public static String InterDigitShortTimer_Description
        {
            get { return "InterDigitShortTimer will set the total inter-digit timer delay allowable prior to the entire dial string being sent to the proxy. 1 = 15 seconds, 2 = 30 seconds, 3 = 45 seconds."; }
        }

        public static UInt32 InterDigitShortTimer_PropertyID
        {
            get { return 66; }
        }

        public static Byte InterDigitLongTimer_Max
        {
            get { return 20; }
        }

        public static Byte InterDigitLongTimer_Min
        {
            get { return 1; }
        }

        public static Byte InterDigitLongTimer_Default
        {
            get { return 16; }
        }

        public static Byte InterDigitLongTimer_Increment
        {
            get { return 1; }
        }

        public static Byte InterDigitLongTimer_Precision
        {
            get { return 1; }
        }

        public static bool InterDigitLongTimer_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 InterDigitLongTimer_ArrayCount
        {
            get { return 0; }
        }

        public static String InterDigitLongTimer_Description
        {
            get { return "InterDigitLongTimer will set the allowable time interval after the channel has gone off-hook and the first key is pressed before the re-order tone is played. 1 = 15 seconds, 2 = 30 seconds, 3 = 45 seconds."; }
        }

        public static UInt32 InterDigitLongTimer_PropertyID
        {
            get { return 67; }
        }

        /// <summary>
        /// For the string properties Max and Min bound the character count checked by the
        /// validators, not a numeric value.
        /// </summary>
        public static UInt32 DialPlanString_Max
        {
            get { return 1000; }
        }

        public static UInt32 DialPlanString_Min
        {
            get { return 0; }
        }

        /// <summary>
        /// Setters never read this; SetDefaultValues assigns String.Empty directly, which has this
        /// length.
        /// </summary>
        public static UInt32 DialPlanString_Default
        {
            get { return 0; }
        }

        public static UInt32 DialPlanString_Increment
        {
            get { return 1; }
        }

        public static Byte DialPlanString_Precision
        {
            get { return 1; }
        }

        public static bool DialPlanString_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 DialPlanString_ArrayCount
        {
            get { return 0; }
        }

        public static String DialPlanString_Description
        {
            get { return "DialPlanString will set the dial plan rules."; }
        }

        public static UInt32 DialPlanString_PropertyID
        {
            get { return 68; }
        }

        public static UInt32 DomainName_Max
        {
            get { return 255; }
        }

        public static UInt32 DomainName_Min
        {
            get { return 0; }
        }

        public static UInt32 DomainName_Default
        {
            get { return 0; }
        }

        public static UInt32 DomainName_Increment
        {
            get { return 1; }
        }

        public static Byte DomainName_Precision
        {
            get { return 1; }
        }

        public static bool DomainName_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 DomainName_ArrayCount
        {
            get { return 0; }
        }

        public static String DomainName_Description
        {
            get { return "DomainName will set the Domain Name that is used in the dial plan."; }
        }

        public static UInt32 DomainName_PropertyID
        {
            get { return 79; }
        }

        public static UInt32 ID_Max
        {
            get { return 4294967295; }
        }

        public static UInt32 ID_Min
        {
            get { return 0; }
        }

        public static UInt32 ID_Default
        {
            get { return 0; }
        }

        public static UInt32 ID_Increment
        {
            get { return 1; }
        }

        public static Byte ID_Precision
        {
            get { return 1; }
        }

        public static bool ID_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 ID_ArrayCount
        {
            get { return 0; }
        }

        public static String ID_Description
        {
            get { return "ID is a value that will uniquely identify an object."; }
        }

        public static UInt32 ID_PropertyID
        {
            get { return 154; }
        }

        /// <summary>
        /// Caps the FutureData array length in bytes.
        /// </summary>
        public static UInt32 FutureData_Max
        {
            get { return 20971520; }
        }

        public static UInt32 FutureData_Min
        {
            get { return 0; }
        }

        public static UInt32 FutureData_Default
        {
            get { return 0; }
        }

        public static UInt32 FutureData_Increment
        {
            get { return 1; }
        }

        public static Byte FutureData_Precision
        {
            get { return 1; }
        }

        public static bool FutureData_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 FutureData_ArrayCount
        {
            get { return 0; }
        }

        public static String FutureData_Description
        {
            get { return "FutureData will hold envelopes of a version newer than the current version of object that contains this data so there is no data loss"; }
        }

        public static UInt32 FutureData_PropertyID
        {
            get { return 203; }
        }

        public static UInt32 FutureDataLength_Max
        {
            get { return 20971520; }
        }

        public static UInt32 FutureDataLength_Min
        {
            get { return 0; }
        }

        public static UInt32 FutureDataLength_Default
        {
            get { return 0; }
        }

        public static UInt32 FutureDataLength_Increment
        {
            get { return 1; }
        }

        public static Byte FutureDataLength_Precision
        {
            get { return 1; }
        }

        public static bool FutureDataLength_ReadOnly
        {
            get { return false; }
        }

        public static UInt32 FutureDataLength_ArrayCount
        {
            get { return 0; }
        }

        public static String FutureDataLength_Description
        {
            get { return "FutureDataLength is the length of the data that is contained within FutureData."; }
        }

        public static UInt32 FutureDataLength_PropertyID
        {
            get { return 204; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Runs every default through the public setters, so each one fires a PropertyChanged event
        /// and passes validation; FutureData gets a zero-length array, which is valid against any
        /// FutureDataLength, before the length itself is reset to 0.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            this.SendKey = CVoipDialPlan.SendKey_Default;
            this.DialTimeout = CVoipDialPlan.DialTimeout_Default;
            this.InterDigitShortTimer = CVoipDialPlan.InterDigitShortTimer_Default;
            this.InterDigitLongTimer = CVoipDialPlan.InterDigitLongTimer_Default;
            this.DialPlanString = String.Empty;
            this.DomainName = String.Empty;
            this.ID = CVoipDialPlan.ID_Default;
            this.FutureData = new Byte[CVoipDialPlan.FutureData_Default];
            this.FutureDataLength = CVoipDialPlan.FutureDataLength_Default;
            this.LocationID.SetDefaultValues();
            this.RoomLocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies field by field through the setters, so values are re-validated and each raises
        /// its own notification; a null source throws on the first line.
        /// </summary>
        public void SetValues(CVoipDialPlan voipdialplan)
        {
            this.SendKey = voipdialplan.SendKey;
            this.DialTimeout = voipdialplan.DialTimeout;
            this.InterDigitShortTimer = voipdialplan.InterDigitShortTimer;
            this.InterDigitLongTimer = voipdialplan.InterDigitLongTimer;
            this.DialPlanString = voipdialplan.DialPlanString;
            this.DomainName = voipdialplan.DomainName;
            this.ID = voipdialplan.ID;
            // Written straight to the struct, bypassing the FutureData setter, because that setter
            // would reject the source array whenever it is longer than this object's current
            // FutureDataLength, which is only copied on the following lines.
            this._VoipDialPlan.FutureData = new Byte[voipdialplan.FutureData.Length];
            voipdialplan.FutureData.CopyTo(this.FutureData, 0);
            this.FutureDataLength = voipdialplan.FutureDataLength;
            // New copies are made so later edits to either object's location do not affect the
            // other.
            this.LocationID = new CLocationID(voipdialplan.LocationID);
            this.RoomLocationID = new CRoomLocationID(voipdialplan.RoomLocationID);
        }

        /// <summary>
        /// Compares FutureDataLength but not the bytes of FutureData, so two records whose future
        /// data differ only in content compare equal; the location objects are compared with their
        /// own Equals.
        /// </summary>
        public override bool Equals(object other)
        {
            return (other is CVoipDialPlan &&
                    this._VoipDialPlan.SendKey == ((CVoipDialPlan)other)._VoipDialPlan.SendKey &&
                    this._VoipDialPlan.DialTimeout == ((CVoipDialPlan)other)._VoipDialPlan.DialTimeout &&
                    this._VoipDialPlan.InterDigitShortTimer == ((CVoipDialPlan)other)._VoipDialPlan.InterDigitShortTimer &&
                    this._VoipDialPlan.InterDigitLongTimer == ((CVoipDialPlan)other)._VoipDialPlan.InterDigitLongTimer &&
                    this._VoipDialPlan.DialPlanString.Equals(((CVoipDialPlan)other)._VoipDialPlan.DialPlanString) &&
                    this._VoipDialPlan.DomainName.Equals(((CVoipDialPlan)other)._VoipDialPlan.DomainName) &&
                    this._VoipDialPlan.ID == ((CVoipDialPlan)other)._VoipDialPlan.ID &&
                    this._VoipDialPlan.FutureDataLength == ((CVoipDialPlan)other)._VoipDialPlan.FutureDataLength &&
                    this._LocationID.Equals(((CVoipDialPlan)other)._LocationID) &&
                    this._RoomLocationID.Equals(((CVoipDialPlan)other)._RoomLocationID));
        }

        /// <summary>
        /// Equal records always share an ID, so hashing on ID alone stays consistent with Equals;
        /// changing ID changes the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this._VoipDialPlan.ID.GetHashCode();
        }

        /// <summary>
        /// Re-checks the stored struct values with the same validators the setters use;
        /// IsValidFutureData compares the array against the stored FutureDataLength.
        /// </summary>
        public virtual bool IsValid()
        {
            return (IsValidSendKey(this._VoipDialPlan.SendKey) &&
                    IsValidDialTimeout(this._VoipDialPlan.DialTimeout) &&
                    IsValidInterDigitShortTimer(this._VoipDialPlan.InterDigitShortTimer) &&
                    IsValidInterDigitLongTimer(this._VoipDialPlan.InterDigitLongTimer) &&
                    IsValidDialPlanString(this._VoipDialPlan.DialPlanString) &&
                    IsValidDomainName(this._VoipDialPlan.DomainName) &&
                    IsValidID(this._VoipDialPlan.ID) &&
                    IsValidFutureData(this._VoipDialPlan.FutureData) &&
                    IsValidFutureDataLength(this._VoipDialPlan.FutureDataLength));
        }

        /// <summary>
        /// Layout in order: SendKey, DialTimeout, InterDigitShortTimer and InterDigitLongTimer as
        /// one byte each, DialPlanString and DomainName as nested string payloads, ID as 4 bytes,
        /// FutureData as a nested byte-array payload, FutureDataLength as 4 bytes, then the
        /// LocationID and RoomLocationID payloads; SetPayloadData depends on this exact order.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool success = true;

            // The outer payload gets this record's type tag so SetPayloadData can reject payloads
            // of any other type.
            C1Packet.InitPayload(out payload, (byte)PayloadType.IR_ROOMR_VOIP_DIAL_PLAN, 5);

            try
            {
                C1Packet.SPayload DialPlanString_payload = C1Packet.CreateStringPayload(this._VoipDialPlan.DialPlanString, 0);
                C1Packet.SPayload DomainName_payload = C1Packet.CreateStringPayload(this._VoipDialPlan.DomainName, 0);

                C1Packet.SPayload FutureData_payload;
                // FutureData is wrapped in its own typed sub-payload so the reader can recover its
                // length from the header.
                C1Packet.InitPayload(out FutureData_payload, (byte)PayloadType.ARRAY_BYTE, 1);
                FutureData_payload.Payload = this._VoipDialPlan.FutureData;
                C1Packet.CalculatePayloadLength(ref FutureData_payload);

                C1Packet.SPayload LocationID_payload;
                this._LocationID.GetPayloadData(out LocationID_payload);

                C1Packet.SPayload RoomLocationID_payload;
                this._RoomLocationID.GetPayloadData(out RoomLocationID_payload);

                UInt32 j = 0;
                // Three fixed parts of 4 bytes each (the four single-byte fields, ID and
                // FutureDataLength) plus every nested payload's length; for example two 10-byte
                // string payloads, an 8-byte future-data payload and location payloads of 12 and 6
                // bytes give 4 + 10 + 10 + 4 + 8 + 4 + 12 + 6 = 58 bytes. The sum and the offsets
                // below assume PayloadToByteArray yields exactly Header.PayloadLength bytes.
                UInt32 totalsize = 4 + DialPlanString_payload.Header.PayloadLength + DomainName_payload.Header.PayloadLength + 4 + FutureData_payload.Header.PayloadLength + 4 + LocationID_payload.Header.PayloadLength + RoomLocationID_payload.Header.PayloadLength;
                payload.Payload = new Byte[totalsize];

                //property SendKey
                payload.Payload[j++] = this._VoipDialPlan.SendKey;
                //property DialTimeout
                payload.Payload[j++] = this._VoipDialPlan.DialTimeout;
                //property InterDigitShortTimer
                payload.Payload[j++] = this._VoipDialPlan.InterDigitShortTimer;
                //property InterDigitLongTimer
                payload.Payload[j++] = this._VoipDialPlan.InterDigitLongTimer;
                //property DialPlanString
                C1Packet.PayloadToByteArray(DialPlanString_payload).CopyTo(payload.Payload, j);
                // Each nested copy advances the cursor by that sub-payload's header length so the
                // next field starts right after it.
                j += DialPlanString_payload.Header.PayloadLength;
                //property DomainName
                C1Packet.PayloadToByteArray(DomainName_payload).CopyTo(payload.Payload, j);
                j += DomainName_payload.Header.PayloadLength;
                //property ID
                BitConverter.GetBytes(this._VoipDialPlan.ID).CopyTo(payload.Payload, j);
                // BitConverter writes the integer in the machine's byte order, and SetPayloadData
                // reads it back the same way.
                j += 4;
                //property FutureData
                C1Packet.PayloadToByteArray(FutureData_payload).CopyTo(payload.Payload, j);
                j += FutureData_payload.Header.PayloadLength;
                //property FutureDataLength
                BitConverter.GetBytes(this._VoipDialPlan.FutureDataLength).CopyTo(payload.Payload, j);
                j += 4;
                //property LocationID
                C1Packet.PayloadToByteArray(LocationID_payload).CopyTo(payload.Payload, j);
                j += LocationID_payload.Header.PayloadLength;
                //property RoomLocationID
                C1Packet.PayloadToByteArray(RoomLocationID_payload).CopyTo(payload.Payload, j);
                j += RoomLocationID_payload.Header.PayloadLength;

                // Updates the outer header's length from the finished buffer.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception from building or copying a sub-payload is turned into a false
                // result; the out payload may then hold a partly filled buffer.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// isCopy keeps this object's own ID and LocationID while taking every other field;
        /// sendNotifications false suppresses per-property events and raises one combined event at
        /// the end.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool success = true;

            // Payloads of any other type return false without touching the object.
            if (payload.Header.PayloadType == (byte)PayloadType.IR_ROOMR_VOIP_DIAL_PLAN)
            {
                try
                {
                    if (sendNotifications == false)
                    {
                        this._SendNotification = false;
                    }

                    // Reads the same order GetPayloadData writes; each value passes through its
                    // setter, so a wire DialTimeout of 0 is stored as 1 and an over-long string is
                    // ignored while parsing continues.
                    UInt32 j = 0;

                    this.SendKey = payload.Payload[j++];
                    this.DialTimeout = payload.Payload[j++];
                    this.InterDigitShortTimer = payload.Payload[j++];
                    this.InterDigitLongTimer = payload.Payload[j++];

                    // ByteArrayToPayload reads one nested payload starting at j and advances j
                    // past it, which moves the cursor to the next field.
                    C1Packet.SPayload DialPlanString_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref j);
                    this.DialPlanString = (System.Text.UTF8Encoding.UTF8.GetString(DialPlanString_payload.Payload));

                    C1Packet.SPayload DomainName_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref j);
                    this.DomainName = (System.Text.UTF8Encoding.UTF8.GetString(DomainName_payload.Payload));

                    // With isCopy the wire ID is skipped, but the cursor still moves 4 bytes so
                    // later fields stay aligned.
                    if (isCopy == false)
                    {
                        this.ID = BitConverter.ToUInt32(payload.Payload, (int)j);
                    }
                    j += 4;

                    C1Packet.SPayload FutureData_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref j);
                    // FutureDataLength is first raised to the incoming array's length so the
                    // FutureData setter's length check accepts the array; for a 3-byte array the
                    // length becomes 3 before the array is set.
                    this.FutureDataLength = (UInt32)FutureData_payload.Payload.Length;
                    this.FutureData = (Byte[])FutureData_payload.Payload;

                    // Then replaced by the explicit length field from the wire, which may differ
                    // from the array length just used.
                    this.FutureDataLength = BitConverter.ToUInt32(payload.Payload, (int)j);
                    j += 4;

                    // The LocationID sub-payload is always parsed so the cursor moves past it,
                    // even when isCopy discards it.
                    C1Packet.SPayload LocationID_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref j);
                    if (isCopy == false)
                    {
                        this.LocationID.SetPayloadData(LocationID_payload, isCopy, sendNotifications);
                    }

                    C1Packet.SPayload RoomLocationID_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref j);
                    this.RoomLocationID.SetPayloadData(RoomLocationID_payload, isCopy, sendNotifications);

                    // Restores notifications and raises a single "VoipDialPlan" event covering all
                    // the properties loaded silently above.
                    if (sendNotifications == false)
                    {
                        this._SendNotification = true;
                        OnPropertyChanged("VoipDialPlan");
                    }
                }
                catch
                {
                    // Notifications are re-enabled on failure, but fields assigned before the
                    // exception keep their new values.
                    if (sendNotifications == false) { this._SendNotification = true; }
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
        /// Builds this object's location chain as the parent chain plus one node for this object,
        /// tagged as a VoIP dial plan; ID must already be set because the node captures it. For a
        /// two-node parent chain the result has Count 3 with this object last.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode node = new CIDNode();
                node.ObjectID = this.ID;
                node.Type = (byte)CLocationID.eLocationID.VOIP_DIAL_PLAN;

                // A new array is built, so the caller's nodes array is not modified.
                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];

                for (int i = 0; i < nodes.Length; i++)
                {
                    newnodes[i] = nodes[i];
                }

                newnodes[newnodes.Length - 1] = node;

                this.LocationID.VersionNumber = 1;
                this.LocationID.Count = (byte)(nodes.Length + 1);
                this.LocationID.IDNode = newnodes;

                // Serializes the updated LocationID only to learn its encoded size and store it in
                // TotalSize.
                C1Packet.SPayload idlistpayload;
                this.LocationID.GetPayloadData(out idlistpayload);
                this.LocationID.TotalSize = idlistpayload.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Returns this object when the requested chain equals its own, defers to
        /// GetLocalObjectFromChild when its own chain is a strict prefix of the request, and
        /// returns null otherwise. With a local chain [A,B], a request [A,B] yields this, [A,B,C]
        /// goes to the child hook, and [A,X] or [A] yields null.
        /// </summary>
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            Object obj = null;
            CLocationID localid = this.LocationID;
            // A request shorter than the local chain cannot point at this object or below, so it
            // is rejected before any node comparison.
            if (localid.Count <= locationid.Count)
            {
                bool match = true;
                for (UInt16 i = 0; i < localid.Count; i++)
                {
                    if (localid.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    if (locationid.Count > localid.Count)
                    {
                        // The base hook returns null, so without an override deeper requests find
                        // nothing.
                        obj = this.GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        obj = this;
                    }
                }
            }

            return obj;
        }

        /// <summary>
        /// Uses the same prefix match as GetLocalObject; on an exact match it copies all values
        /// from obj, including replacing LocationID with a copy of obj's, and only when obj is a
        /// CVoipDialPlan.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, Object obj)
        {
            bool bSuccess = false;
            CLocationID localid = this.LocationID;
            if (localid.Count <= locationid.Count)
            {
                bool match = true;
                for (UInt16 i = 0; i < localid.Count; i++)
                {
                    if (localid.IDNode[i].Equals(locationid.IDNode[i]) == false)
                    {
                        match = false;
                        break;
                    }
                }

                if (match)
                {
                    if (locationid.Count > localid.Count)
                    {
                        bSuccess = this.SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CVoipDialPlan)
                    {
                        this.SetValues((CVoipDialPlan)obj);
                        bSuccess = true;
                    }
                }
            }
            return bSuccess;
        }

        /// <summary>
        /// Resolves the location first; an unmatched location or an unknown property ID returns
        /// null. FutureData is returned as the stored array itself.
        /// </summary>
        public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            Object value = null;
            Object obj = this.GetLocalObject(locationid);
            if (obj != null && obj is CVoipDialPlan)
            {
                // The case labels are the literal PropertyID values published above.
                switch (propertyid)
                {
                    case 64:
                        value = this.SendKey;
                        break;
                    case 65:
                        value = this.DialTimeout;
                        break;
                    case 66:
                        value = this.InterDigitShortTimer;
                        break;
                    case 67:
                        value = this.InterDigitLongTimer;
                        break;
                    case 68:
                        value = this.DialPlanString;
                        break;
                    case 79:
                        value = this.DomainName;
                        break;
                    case 154:
                        value = this.ID;
                        break;
                    case 203:
                        value = this.FutureData;
                        break;
                    case 204:
                        value = this.FutureDataLength;
                        break;
                }
            }

            return value;
        }

        /// <summary>
        /// Conversion is done with System.Convert, which throws for values it cannot convert, for
        /// example 300 to a byte; those exceptions are not caught here.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            bool bSuccess = false;

            Object obj = this.GetLocalObject(locationid);
            if (obj != null && obj is CVoipDialPlan)
            {
                switch (propertyid)
                {
                    case 64:
                        this.SendKey = System.Convert.ToByte(value);
                        break;
                    case 65:
                        this.DialTimeout = System.Convert.ToByte(value);
                        break;
                    case 66:
                        this.InterDigitShortTimer = System.Convert.ToByte(value);
                        break;
                    case 67:
                        this.InterDigitLongTimer = System.Convert.ToByte(value);
                        break;
                    case 68:
                        this.DialPlanString = System.Convert.ToString(value);
                        break;
                    case 79:
                        this.DomainName = System.Convert.ToString(value);
                        break;
                    case 154:
                        this.ID = System.Convert.ToUInt32(value);
                        break;
                    case 203:
                        // A value that is not a byte array throws InvalidCastException.
                        this.FutureData = (Byte[])value;
                        break;
                    case 204:
                        this.FutureDataLength = System.Convert.ToUInt32(value);
                        break;
                }
                // True means only that the location matched: unknown property IDs and values
                // rejected by a setter still return true.
                bSuccess = true;
            }

            return bSuccess;
        }

        #region Validate

        /// <summary>
        /// The step test can only fail when the value is not on the Increment grid; with an
        /// Increment of 1 every value from 0 to 2 passes, so only the range matters.
        /// </summary>
        protected bool IsValidSendKey(Byte sendkey)
        {
            bool valid = true;

            if ((sendkey < CVoipDialPlan.SendKey_Min) || (sendkey > CVoipDialPlan.SendKey_Max))
            {
                valid = false;
            }
            else if (((sendkey % CVoipDialPlan.SendKey_Increment) != CVoipDialPlan.SendKey_Min) && (sendkey != CVoipDialPlan.SendKey_Max))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Steps are counted from Min, so the grid is 1, 2, …, 30 with Increment 1; Max is allowed
        /// even if it falls off the grid.
        /// </summary>
        protected bool IsValidDialTimeout(Byte dialtimeout)
        {
            bool valid = true;

            if ((dialtimeout < CVoipDialPlan.DialTimeout_Min) || (dialtimeout > CVoipDialPlan.DialTimeout_Max))
            {
                valid = false;
            }
            else if ((((dialtimeout - CVoipDialPlan.DialTimeout_Min) % CVoipDialPlan.DialTimeout_Increment) != 0) && (dialtimeout != CVoipDialPlan.DialTimeout_Max))
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidInterDigitShortTimer(Byte interdigitshorttimer)
        {
            bool valid = true;

            if ((interdigitshorttimer < CVoipDialPlan.InterDigitShortTimer_Min) || (interdigitshorttimer > CVoipDialPlan.InterDigitShortTimer_Max))
            {
                valid = false;
            }
            else if ((((interdigitshorttimer - CVoipDialPlan.InterDigitShortTimer_Min) % CVoipDialPlan.InterDigitShortTimer_Increment) != 0) && (interdigitshorttimer != CVoipDialPlan.InterDigitShortTimer_Max))
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidInterDigitLongTimer(Byte interdigitlongtimer)
        {
            bool valid = true;

            if ((interdigitlongtimer < CVoipDialPlan.InterDigitLongTimer_Min) || (interdigitlongtimer > CVoipDialPlan.InterDigitLongTimer_Max))
            {
                valid = false;
            }
            else if ((((interdigitlongtimer - CVoipDialPlan.InterDigitLongTimer_Min) % CVoipDialPlan.InterDigitLongTimer_Increment) != 0) && (interdigitlongtimer != CVoipDialPlan.InterDigitLongTimer_Max))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Checks only null and character count; the content of the rule string is not parsed.
        /// </summary>
        protected bool IsValidDialPlanString(String dialplanstring)
        {
            bool valid = true;

            if ((dialplanstring == null) || (dialplanstring.Length < CVoipDialPlan.DialPlanString_Min) || (dialplanstring.Length > CVoipDialPlan.DialPlanString_Max))
            {
                valid = false;
            }

            return valid;
        }

        protected bool IsValidDomainName(String domainname)
        {
            bool valid = true;

            if ((domainname == null) || (domainname.Length < CVoipDialPlan.DomainName_Min) || (domainname.Length > CVoipDialPlan.DomainName_Max))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// The grid test compares the remainder with ID_Min, which is 0, and both bounds cover all
        /// UInt32 values, so every ID is valid.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;

            if ((id < CVoipDialPlan.ID_Min) || (id > CVoipDialPlan.ID_Max))
            {
                valid = false;
            }
            else if ((((id - CVoipDialPlan.ID_Min) % CVoipDialPlan.ID_Increment) != CVoipDialPlan.ID_Min) && (id != CVoipDialPlan.ID_Max))
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Depends on the current stored FutureDataLength rather than on a value passed in, which
        /// is why callers set the length before the array; a zero-length array is always valid.
        /// </summary>
        protected bool IsValidFutureData(Byte[] futuredata)
        {
            bool valid = true;

            if (futuredata.Length > this._VoipDialPlan.FutureDataLength || futuredata.Length > CVoipDialPlan.FutureData_Max)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// With Min 0 and Increment 1 only the upper bound of 20971520 can reject a length.
        /// </summary>
        protected bool IsValidFutureDataLength(UInt32 futuredatalength)
        {
            bool valid = true;

            if ((futuredatalength < CVoipDialPlan.FutureDataLength_Min) || (futuredatalength > CVoipDialPlan.FutureDataLength_Max))
            {
                valid = false;
            }
            else if ((((futuredatalength - CVoipDialPlan.FutureDataLength_Min) % CVoipDialPlan.FutureDataLength_Increment) != CVoipDialPlan.FutureDataLength_Min) && (futuredatalength != CVoipDialPlan.FutureDataLength_Max))
            {
                valid = false;
            }

            return valid;
        }

        #endregion

        /// <summary>
        /// Delegates to CLocationID.Equals on the held instance.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return this._LocationID.Equals(other);
        }

        public bool RoomLocationIDEquals(CRoomLocationID other)
        {
            return this._RoomLocationID.Equals(other);
        }

        /// <summary>
        /// Extension point for types that hold child objects addressed by longer location chains;
        /// this class has none.
        /// </summary>
        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Counterpart hook for SetLocalObject; returning false reports that no child took the
        /// object.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            return false;
        }

        #endregion

        #region INotifyPropertyChanged

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when there are subscribers and notifications are not suspended by
        /// SetPayloadData.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            if ((this.PropertyChanged != null) && (this._SendNotification))
            {
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}

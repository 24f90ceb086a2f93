/*
 * Holds one VoIP dial-plan record: a send key, a total dial timeout, two inter-digit timers, a
 * dial-plan rule string, a domain name, a numeric ID and a location path. Every property setter
 * clamps or checks its value, stores it in one private struct and raises PropertyChanged.
 * GetPayloadData and SetPayloadData convert the record to and from a type-29 C1Packet payload with
 * a fixed field order, and SetPayloadData can hold back the per-field events and raise one
 * combined event at the end. The location path lets GetValue and SetValue find this object and
 * read or write a field by the numeric property IDs published in the static metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
namespace IxteLix
{
    public class CVoipDialPlan : IVoipDialPlan, INotifyPropertyChanged
    {
        #region Private Member Variables

        /// <summary>
        /// The fields are kept in a sequential, 1-byte-packed struct, but GetPayloadData writes the
        /// bytes one field at a time instead of marshalling this struct.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Auto, Pack = 1)]
        struct SVoipDialPlan
        {
            public byte SendKey;
            public byte DialTimeout;
            public byte InterDigitShortTimer;
            public byte InterDigitLongTimer;
            public String DialPlanString;
            public String DomainName;
            public UInt32 ID;
        }

        /// <summary>
        /// Single backing store for every scalar and string property; the getters read it directly
        /// and the setters write it only after validation.
        /// </summary>
        private SVoipDialPlan _VoipDialPlan;
        /// <summary>
        /// Path of ID nodes that places this record in the object tree; GetLocalObject and
        /// SetLocalObject compare it against requested paths.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();
        /// <summary>
        /// When false, OnPropertyChanged raises nothing; SetPayloadData turns it off for a bulk
        /// load and back on afterwards.
        /// </summary>
        private bool _SendNotification = true;

        #endregion

        #region Constructor(s) / Deconstructor

        /// <summary>
        /// The strings are set to empty before SetDefaultValues runs, so they are never null, even
        /// if an override of the virtual SetDefaultValues leaves them alone.
        /// </summary>
        public CVoipDialPlan()
        {
            _VoipDialPlan.DialPlanString = String.Empty;
            _VoipDialPlan.DomainName = String.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Chains to the default constructor first, so any field that SetValues cannot set is left
        /// at its default and not unset.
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

        #region Public Properties

        public byte SendKey
        {
            get
            {
                return _VoipDialPlan.SendKey;
            }
            set
            {
                // Out-of-range values are clamped, not rejected. For example, 7 is stored as 2,
                // the largest send key.
                var tempValue = value;
                if (tempValue > 2)
                    tempValue = 2;
                if (tempValue < 0)
                    tempValue = 0;
                // The event fires after every accepted assignment, even when the new value equals
                // the old one.
                if (IsValidSendKey(tempValue))
                {
                    _VoipDialPlan.SendKey = tempValue;
                    OnPropertyChanged("SendKey");
                }
            }
        }

        public byte DialTimeout
        {
            get
            {
                return _VoipDialPlan.DialTimeout;
            }
            set
            {
                // Clamps into 1..30 before validating. For example, 0 becomes 1 and 200 becomes
                // 30, so no byte input is ever dropped.
                var tempValue = value;
                if (tempValue > 30)
                    tempValue = 30;
                if (tempValue < 1)
                    tempValue = 1;
                if (IsValidDialTimeout(tempValue))
                {
                    _VoipDialPlan.DialTimeout = tempValue;
                    OnPropertyChanged("DialTimeout");
                }
            }
        }

        public byte InterDigitShortTimer
        {
            get
            {
                return _VoipDialPlan.InterDigitShortTimer;
            }
            set
            {
                var tempValue = value;
                // Same clamp-then-validate pattern, with a range of 1..20. For example, 25 is
                // stored as 20.
                if (tempValue > 20)
                    tempValue = 20;
                if (tempValue < 1)
                    tempValue = 1;
                if (IsValidInterDigitShortTimer(tempValue))
                {
                    _VoipDialPlan.InterDigitShortTimer = tempValue;
                    OnPropertyChanged("InterDigitShortTimer");
                }
            }
        }

        public byte InterDigitLongTimer
        {
            get
            {
                return _VoipDialPlan.InterDigitLongTimer;
            }
            set
            {
                var tempValue = value;
                if (tempValue > 20)
                    tempValue = 20;
                if (tempValue < 1)
                    tempValue = 1;
                if (IsValidInterDigitLongTimer(tempValue))
                {
                    _VoipDialPlan.InterDigitLongTimer = tempValue;
                    OnPropertyChanged("InterDigitLongTimer");
                }
            }
        }

        public String DialPlanString
        {
            get
            {
                return _VoipDialPlan.DialPlanString;
            }
            set
            {
                // Strings are not clamped. A null value or one longer than 1000 characters is
                // ignored without an error, the old value stays, and no event is raised.
                var tempValue = value;
                if (IsValidDialPlanString(tempValue))
                {
                    _VoipDialPlan.DialPlanString = tempValue;
                    OnPropertyChanged("DialPlanString");
                }
            }
        }

        public String DomainName
        {
            get
            {
                return _VoipDialPlan.DomainName;
            }
            set
            {
                // A null value or one longer than 255 characters is ignored and the previous
                // domain name is kept.
                var tempValue = value;
                if (IsValidDomainName(tempValue))
                {
                    _VoipDialPlan.DomainName = tempValue;
                    OnPropertyChanged("DomainName");
                }
            }
        }

        public UInt32 ID
        {
            get
            {
                return _VoipDialPlan.ID;
            }
            set
            {
                // Values above 4294967000 are clamped down. For example, UInt32.MaxValue
                // (4294967295) is stored as 4294967000.
                var tempValue = value;
                if (tempValue > 4294967000)
                    tempValue = 4294967000;
                if (tempValue < 0)
                    tempValue = 0;
                if (IsValidID(tempValue))
                {
                    _VoipDialPlan.ID = tempValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        public CLocationID LocationID
        {
            get
            {
                return _LocationID;
            }
            // Replaces the reference directly, with no validation and no PropertyChanged event.
            set
            {
                _LocationID = value;
            }
        }
        #endregion

        #region Public Static Members / Constants

        /// <summary>
        /// The Max/Min/Default values below match the clamps in the setters and the values used in
        /// SetDefaultValues, so a UI built from them stays within what the setters accept.
        /// </summary>
        public static byte SendKey_Max { get { return 2; } }
        public static byte SendKey_Min { get { return 0; } }
        public static byte SendKey_Default { get { return 0; } }
        public static byte SendKey_Increment { get { return 1; } }
        public static byte SendKey_Precision { get { return 1; } }
        public static bool SendKey_ReadOnly { get { return false; } }
        public static UInt32 SendKey_ArrayCount { get { return 0; } }
        public static String SendKey_Description
        {
            get
            {
                return "SendKey will set the key that will send the number to dial. 0 = pound, 1 = star, 2 = none.";
            }
        }
        /// <summary>
        /// Each _PropertyID is the key that GetValue and SetValue switch on; here 64 selects
        /// SendKey.
        /// </summary>
        public static UInt32 SendKey_PropertyID { get { return 64; } }

        public static byte DialTimeout_Max { get { return 30; } }
        public static byte DialTimeout_Min { get { return 1; } }
        public static byte DialTimeout_Default { get { return 20; } }
        public static byte DialTimeout_Increment { get { return 1; } }
        public static byte DialTimeout_Precision { get { return 1; } }
        public static bool DialTimeout_ReadOnly { get { return false; } }
        public static UInt32 DialTimeout_ArrayCount { get { return 0; } }
        public static String DialTimeout_Description
        {
            get
            {
                return "DialTimeout will set the total dial timeout value in seconds.";
            }
        }
        public static UInt32 DialTimeout_PropertyID { get { return 65; } }

        public static byte InterDigitShortTimer_Max { get { return 20; } }
        public static byte InterDigitShortTimer_Min { get { return 1; } }
        public static byte InterDigitShortTimer_Default { get { return 4; } }
        public static byte InterDigitShortTimer_Increment { get { return 1; } }
        public static byte InterDigitShortTimer_Precision { get { return 1; } }
        public static bool InterDigitShortTimer_ReadOnly { get { return false; } }
        public static UInt32 InterDigitShortTimer_ArrayCount { get { return 0; } }
        public static String InterDigitShortTimer_Description
        {
            get
            {
                return "InterDigitShortTimer will set the total inter-digit timer delay allowable prior to the entire dial string being sent to the proxy. 1 = 15 seconds, 2 = 30 seconds, 3 = 45 seconds.";
            }
        }
        public static UInt32 InterDigitShortTimer_PropertyID { get { return 66; } }

        public static byte InterDigitLongTimer_Max { get { return 20; } }
        public static byte InterDigitLongTimer_Min { get { return 1; } }
        public static byte InterDigitLongTimer_Default { get { return 16; } }
        public static byte InterDigitLongTimer_Increment { get { return 1; } }
        public static byte InterDigitLongTimer_Precision { get { return 1; } }
        public static bool InterDigitLongTimer_ReadOnly { get { return false; } }
        public static UInt32 InterDigitLongTimer_ArrayCount { get { return 0; } }
        public static String InterDigitLongTimer_Description
        {
            get
            {
                return "InterDigitLongTimer will set the allowable time interval after the channel has gone off-hook and the first key is pressed before the re-order tone is played. 1 = 15 seconds, 2 = 30 seconds, 3 = 45 seconds.";
            }
        }
        public static UInt32 InterDigitLongTimer_PropertyID { get { return 67; } }

        /// <summary>
        /// For the string properties, Max and Min are character-count limits; 1000 matches the
        /// limit in IsValidDialPlanString.
        /// </summary>
        public static UInt32 DialPlanString_Max { get { return 1000; } }
        public static UInt32 DialPlanString_Min { get { return 0; } }
        public static UInt32 DialPlanString_Default { get { return 0; } }
        public static UInt32 DialPlanString_Increment { get { return 1; } }
        public static byte DialPlanString_Precision { get { return 1; } }
        public static bool DialPlanString_ReadOnly { get { return false; } }
        public static UInt32 DialPlanString_ArrayCount { get { return 0; } }
        public static String DialPlanString_Description
        {
            get
            {
                return "DialPlanString will set the dial plan rules.";
            }
        }
        public static UInt32 DialPlanString_PropertyID { get { return 68; } }

        /// <summary>
        /// 255 matches the length limit in IsValidDomainName.
        /// </summary>
        public static UInt32 DomainName_Max { get { return 255; } }
        public static UInt32 DomainName_Min { get { return 0; } }
        public static UInt32 DomainName_Default { get { return 0; } }
        public static UInt32 DomainName_Increment { get { return 1; } }
        public static byte DomainName_Precision { get { return 1; } }
        public static bool DomainName_ReadOnly { get { return false; } }
        public static UInt32 DomainName_ArrayCount { get { return 0; } }
        public static String DomainName_Description
        {
            get
            {
                return "DomainName will set the Domain Name that is used in the dial plan.";
            }
        }
        public static UInt32 DomainName_PropertyID { get { return 79; } }

        /// <summary>
        /// Matches the clamp ceiling in the ID setter, not UInt32.MaxValue.
        /// </summary>
        public static UInt32 ID_Max { get { return 4294967000; } }
        public static UInt32 ID_Min { get { return 0; } }
        public static UInt32 ID_Default { get { return 0; } }
        public static UInt32 ID_Increment { get { return 1; } }
        public static byte ID_Precision { get { return 1; } }
        public static bool ID_ReadOnly { get { return false; } }
        public static UInt32 ID_ArrayCount { get { return 0; } }
        public static String ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }
        public static UInt32 ID_PropertyID { get { return 154; } }
        #endregion

        #region Public Member Functions

        /// <summary>
        /// Assigns through the property setters, so each default is validated and raises
        /// PropertyChanged unless notifications are turned off.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            SendKey = 0;
            DialTimeout = 20;
            InterDigitShortTimer = 4;
            InterDigitLongTimer = 16;
            DialPlanString = "";
            DomainName = "";
            ID = 0;
            // Resets the existing location object in place instead of replacing it.
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// Copies through the setters, so each value is checked again. The source must not be null,
        /// or the first read throws.
        /// </summary>
        public void SetValues(CVoipDialPlan voipdialplan)
        {
            SendKey = voipdialplan.SendKey;
            DialTimeout = voipdialplan.DialTimeout;
            InterDigitShortTimer = voipdialplan.InterDigitShortTimer;
            InterDigitLongTimer = voipdialplan.InterDigitLongTimer;
            DialPlanString = voipdialplan.DialPlanString;
            DomainName = voipdialplan.DomainName;
            ID = voipdialplan.ID;
            // A new CLocationID instance is built from the source's, so the two records do not
            // share the same LocationID object.
            LocationID = new CLocationID(voipdialplan.LocationID);
        }

        /// <summary>
        /// Equal only when the other object is a CVoipDialPlan and all seven stored fields and the
        /// location path match. The strings are compared by value with the string == operator.
        /// </summary>
        public override bool Equals(Object other)
        {
            bool result;
            if (other is CVoipDialPlan)
            {
                result = _VoipDialPlan.SendKey == ((CVoipDialPlan)other)._VoipDialPlan.SendKey &&
                         _VoipDialPlan.DialTimeout == ((CVoipDialPlan)other)._VoipDialPlan.DialTimeout &&
                         _VoipDialPlan.InterDigitShortTimer == ((CVoipDialPlan)other)._VoipDialPlan.InterDigitShortTimer &&
                         _VoipDialPlan.InterDigitLongTimer == ((CVoipDialPlan)other)._VoipDialPlan.InterDigitLongTimer &&
                         _VoipDialPlan.DialPlanString == ((CVoipDialPlan)other)._VoipDialPlan.DialPlanString &&
                         _VoipDialPlan.DomainName == ((CVoipDialPlan)other)._VoipDialPlan.DomainName &&
                         _VoipDialPlan.ID == ((CVoipDialPlan)other)._VoipDialPlan.ID &&
                         _LocationID.Equals(((CVoipDialPlan)other)._LocationID);
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Hashes only the ID. Records that are equal always share an ID, so the hash stays
        /// consistent with Equals. Changing ID while the record is a key in a hash-based collection
        /// changes its hash.
        /// </summary>
        public override int GetHashCode()
        {
            return _VoipDialPlan.ID.GetHashCode();
        }

        /// <summary>
        /// Checks the stored values again with the same validators the setters use.
        /// </summary>
        public virtual bool IsValid()
        {
            return IsValidSendKey(_VoipDialPlan.SendKey) &&
                IsValidDialTimeout(_VoipDialPlan.DialTimeout) &&
                IsValidInterDigitShortTimer(_VoipDialPlan.InterDigitShortTimer) &&
                IsValidInterDigitLongTimer(_VoipDialPlan.InterDigitLongTimer) &&
                IsValidDialPlanString(_VoipDialPlan.DialPlanString) &&
                IsValidDomainName(_VoipDialPlan.DomainName) &&
                IsValidID(_VoipDialPlan.ID);
        }

        /// <summary>
        /// Wire layout, in order: four single bytes (SendKey, DialTimeout, InterDigitShortTimer,
        /// InterDigitLongTimer), a dial-plan string sub-payload, a domain-name sub-payload, the
        /// 4-byte ID, and a location sub-payload. SetPayloadData reads the same order.
        /// </summary>
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool result = true;
            // Payload type 29 is the value that SetPayloadData requires before it parses anything.
            C1Packet.InitPayload(out payload, 29, 3);
            try
            {
                C1Packet.SPayload dialplanstring, domainname, locationid;
                dialplanstring = C1Packet.CreateStringPayload(_VoipDialPlan.DialPlanString, 0);
                domainname = C1Packet.CreateStringPayload(_VoipDialPlan.DomainName, 0);
                _LocationID.GetPayloadData(out locationid);
                UInt32 index = 0;
                // The buffer size is the sum of the pieces. For example, with a 10-byte dial-plan
                // block, a 6-byte domain block and a 20-byte location block, the size is
                // 4+10+6+4+20 = 44, and the ID is written at offset 4+10+6 = 20.
                UInt32 payloadlength = (uint)(4 + dialplanstring.Header.PayloadLength + domainname.Header.PayloadLength + 4 + locationid.Header.PayloadLength);
                payload.Payload = new byte[payloadlength];
                payload.Payload[index++] = _VoipDialPlan.SendKey;
                payload.Payload[index++] = _VoipDialPlan.DialTimeout;
                payload.Payload[index++] = _VoipDialPlan.InterDigitShortTimer;
                payload.Payload[index++] = _VoipDialPlan.InterDigitLongTimer;
                C1Packet.PayloadToByteArray(dialplanstring).CopyTo(payload.Payload, index);
                index += dialplanstring.Header.PayloadLength;
                C1Packet.PayloadToByteArray(domainname).CopyTo(payload.Payload, index);
                index += domainname.Header.PayloadLength;
                // BitConverter uses the machine's byte order, and SetPayloadData reads the ID back
                // with BitConverter too.
                BitConverter.GetBytes(_VoipDialPlan.ID).CopyTo(payload.Payload,index);
                index += 4;
                C1Packet.PayloadToByteArray(locationid).CopyTo(payload.Payload, index);
                index += locationid.Header.PayloadLength;
                // Called only after every byte is written, so the header reflects the filled
                // buffer.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                // Any exception during the build returns false. The payload may then be partly
                // filled, so callers should check the result.
                result = false;
            }
            return result;
        }

        /// <summary>
        /// isCopy keeps this record's own ID and LocationID and takes only the settings.
        /// sendNotifications=false replaces the per-field events with one "VoipDialPlan" event at
        /// the end.
        /// </summary>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            Boolean result = true;
            // Any other payload type is refused with false and changes nothing.
            if (payload.Header.PayloadType == 29)
            {
                try
                {
                    // Only turns notifications off. A caller that passes true keeps whatever state
                    // the flag already has.
                    if (!sendNotifications)
                        _SendNotification = false;
                    UInt32 index = 0;
                    SendKey = payload.Payload[index++];
                    DialTimeout = payload.Payload[index++];
                    InterDigitShortTimer = payload.Payload[index++];
                    InterDigitLongTimer = payload.Payload[index++];
                    // ByteArrayToPayload advances index by ref past each sub-payload it reads, so
                    // the calls must stay in wire order.
                    C1Packet.SPayload dialplanstring = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    DialPlanString = Encoding.UTF8.GetString(dialplanstring.Payload);
                    C1Packet.SPayload domainname = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    DomainName = Encoding.UTF8.GetString(domainname.Payload);
                    // With isCopy, the ID is skipped, but index still advances by 4 on the next
                    // line, so the location block is read from the right offset.
                    if (!isCopy)
                        ID = BitConverter.ToUInt32(payload.Payload,(int)index);
                    index += 4;
                    C1Packet.SPayload locationid = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The location block is still parsed when isCopy is set, so a truncated
                    // payload fails even if it is not applied.
                    if (!isCopy)
                        LocationID.SetPayloadData(locationid, isCopy, sendNotifications);
                    // The flag is restored before the combined event is raised. Otherwise
                    // OnPropertyChanged would suppress that event too.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("VoipDialPlan");
                    }
                }
                catch
                {
                    // Restores notifications on failure, but the fields set before the exception
                    // keep their new values, so a failed load can leave the record partly updated.
                    if (!sendNotifications) { _SendNotification = true; }
                    result = false;
                }
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Appends a node for this record (its ID, type 19) to the caller's path and stores the
        /// result as this record's LocationID. With addNode false, nothing changes. A null nodes
        /// array throws.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                CIDNode idnode = new CIDNode();
                idnode.ObjectID = ID;
                idnode.Type = 19;
                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                for (int index = 0; index < nodes.Length; index++)
                {
                    newnodes[index] = nodes[index];
                }
                // Parent nodes keep their order, and this record's own node always goes last.
                newnodes[newnodes.Length - 1] = idnode;
                LocationID.VersionNumber = 1;
                // The cast keeps only the low 8 bits. For example, 255 parent nodes give 256
                // entries, which is stored as a count of 0.
                LocationID.Count = (byte)newnodes.Length;
                LocationID.IDNode = newnodes;
                C1Packet.SPayload payload;
                LocationID.GetPayloadData(out payload);
                // TotalSize is taken from the serialized location, so it must be computed after
                // Count and IDNode are set.
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }
        #region ILocationSearchable implementation

        /// <summary>
        /// Matches when this record's path is a prefix of the requested path. For example, with
        /// this path [A,B], a request for [A,B] returns this, [A,B,C] goes to
        /// GetLocalObjectFromChild, and [A] or [A,X] return null.
        /// </summary>
        public virtual Object GetLocalObject(CLocationID locationid)
        {
            Object result = null;
            CLocationID thislocationid = LocationID;
            // A request shorter than this record's own path can never point to it.
            if (thislocationid.Count <= locationid.Count)
            {
                bool match = true;
                for (UInt16 index = 0; index < thislocationid.Count; index++)
                {
                    if (!thislocationid.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    // A longer matching path points below this record, so the child hook decides
                    // the result.
                    if (locationid.Count > thislocationid.Count)
                    {
                        result = GetLocalObjectFromChild(locationid);
                    }
                    else
                    {
                        result = this;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same prefix match as GetLocalObject. An exact match copies the given record's
        /// values into this one; a longer path goes to the child hook.
        /// </summary>
        public virtual bool SetLocalObject(CLocationID locationid, Object obj)
        {
            bool result = false;
            CLocationID thislocationid = LocationID;
            if (thislocationid.Count <= locationid.Count)
            {
                bool match = true;
                for (UInt16 index = 0; index < thislocationid.Count; index++)
                {
                    if (!thislocationid.IDNode[index].Equals(locationid.IDNode[index]))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    if (locationid.Count > thislocationid.Count)
                    {
                        result = SetLocalObjectToChild(locationid, obj);
                    }
                    else
                    {
                        // Objects of any other type are not applied, and the result stays false.
                        if (obj is CVoipDialPlan)
                        {
                            SetValues((CVoipDialPlan)obj);
                            result = true;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Reads one field by its PropertyID, after checking that the path resolves. An unknown ID,
        /// or a path that does not resolve, returns null. Numbers come back boxed.
        /// </summary>
        public virtual Object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            Object result = null;
            Object localobject = GetLocalObject(locationid);
            if (localobject != null)
            {
                if (localobject is CVoipDialPlan)
                {
                    // The case labels are the _PropertyID values from the metadata above, and they
                    // must stay in step with them.
                    switch (propertyid)
                    {
                        case 64:
                            result = SendKey;
                            break;
                        case 65:
                            result = DialTimeout;
                            break;
                        case 66:
                            result = InterDigitShortTimer;
                            break;
                        case 67:
                            result = InterDigitLongTimer;
                            break;
                        case 68:
                            result = DialPlanString;
                            break;
                        case 79:
                            result = DomainName;
                            break;
                        case 154:
                            result = ID;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes one field by PropertyID through the normal setter, so clamping, validation and
        /// events all apply. An ID with no case changes nothing.
        /// </summary>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, Object value)
        {
            bool result = false;
            Object localobject = GetLocalObject(locationid);
            if (localobject != null)
            {
                if (localobject is CVoipDialPlan)
                {
                    switch (propertyid)
                    {
                        case 64:
                            // Convert.ToByte throws on values outside 0..255 or text that is not
                            // numeric. The exception is not caught here. A value in range is
                            // clamped afterwards, so 31 for DialTimeout is stored as 30.
                            SendKey = Convert.ToByte(value);
                            break;
                        case 65:
                            DialTimeout = Convert.ToByte(value);
                            break;
                        case 66:
                            InterDigitShortTimer = Convert.ToByte(value);
                            break;
                        case 67:
                            InterDigitLongTimer = Convert.ToByte(value);
                            break;
                        case 68:
                            DialPlanString = Convert.ToString(value);
                            break;
                        case 79:
                            DomainName = Convert.ToString(value);
                            break;
                        case 154:
                            ID = Convert.ToUInt32(value);
                            break;
                    }
                    result = true;
                }
            }
            return result;
        }
        #endregion
        #endregion

        #region Protected Member Functions

        /// <summary>
        /// Accepts 0 through 2. The setter clamps before it calls this check.
        /// </summary>
        protected bool IsValidSendKey(byte sendkey)
        {
            bool valid = true;
            if (sendkey < 0 || sendkey > 2)
                valid = false;
            else if (sendkey % 1 != 0 && sendkey != 2)
                valid = false;
            return valid;
        }
        protected bool IsValidDialTimeout(byte dialtimeout)
        {
            bool valid = true;
            if (dialtimeout < 1 || dialtimeout > 30)
                valid = false;
            else if ((dialtimeout-1) % 1 != 0 && dialtimeout != 30)
                valid = false;
            return valid;
        }
        protected bool IsValidInterDigitShortTimer(byte interdigitshorttimer)
        {
            bool valid = true;
            if (interdigitshorttimer < 1 || interdigitshorttimer > 20)
                valid = false;
            else if ((interdigitshorttimer-1) % 1 != 0 && interdigitshorttimer != 20)
                valid = false;
            return valid;
        }
        protected bool IsValidInterDigitLongTimer(byte interdigitlongtimer)
        {
            bool valid = true;
            if (interdigitlongtimer < 1 || interdigitlongtimer > 20)
                valid = false;
            else if ((interdigitlongtimer-1) % 1 != 0 && interdigitlongtimer != 20)
                valid = false;
            return valid;
        }
        /// <summary>
        /// Rejects null and lengths over 1000, and accepts an empty string. Length counts UTF-16
        /// characters, not the UTF-8 bytes that the payload carries.
        /// </summary>
        protected bool IsValidDialPlanString(String dialplanstring)
        {
            bool valid = true;
            if (dialplanstring == null || dialplanstring.Length < 0 || dialplanstring.Length > 1000)
                valid = false;
            return valid;
        }
        protected bool IsValidDomainName(String domainname)
        {
            bool valid = true;
            if (domainname == null || domainname.Length < 0 || domainname.Length > 255)
                valid = false;
            return valid;
        }
        /// <summary>
        /// Accepts 0 through 4294967000, the same ceiling as the ID setter clamp.
        /// </summary>
        protected bool IsValidID(UInt32 id)
        {
            bool valid = true;
            if (id < 0 || id > 4294967000)
                valid = false;
            else if (id % 1 != 0 && id != 4294967000)
                valid = false;
            return valid;
        }

        /// <summary>
        /// Delegates to CLocationID.Equals for the stored path.
        /// </summary>
        public bool LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }
        /// <summary>
        /// Has no children in this form. Derived records can override it to resolve paths longer
        /// than their own. Here every deeper path returns null.
        /// </summary>
        protected virtual Object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }
        /// <summary>
        /// Matching hook for SetLocalObject. It refuses every deeper path unless it is overridden.
        /// </summary>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            return false;
        }

        #endregion

        #region INotifyPropertyChanged

        public virtual event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises the event only when there is a subscriber and notifications are not suppressed by
        /// _SendNotification.
        /// </summary>
        protected virtual void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }
        #endregion
    }
}

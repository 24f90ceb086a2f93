/*
 * Models a VoIP outbound proxy setting with a port, a fully qualified domain name, an ID and an
 * enable flag, plus a location ID that places the object in a tree of addressable objects. Every
 * property setter clamps or validates its value before storing it into a private packed struct,
 * and raises a change event unless notifications are suppressed. GetPayloadData and SetPayloadData
 * convert the four fields and the location to and from a C1Packet payload of type 0x30, always in
 * the same order. GetLocalObject, SetLocalObject, GetValue and SetValue resolve a location ID
 * against this object's own location, and then read or write a property chosen by its numeric
 * property ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace IxteLix
{
    public class CVoipOutboundProxy : IVoipOutboundProxy, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Holds the four serialized values together; the attributes fix a sequential field order
        /// with one-byte packing.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SVoipOutboundProxy
        {
            public System.UInt16 Port;

            public System.String FQDN;

            public System.UInt32 ID;

            public System.Byte Enable;

        }

        /// <summary>
        /// Backing store for all four public properties; Equals, IsValid and the payload methods
        /// read these fields directly rather than going through the getters.
        /// </summary>
        private CVoipOutboundProxy.SVoipOutboundProxy _VoipOutboundProxy;

        /// <summary>
        /// Path of ID nodes identifying this object; SetLocationNodes builds it and GetLocalObject
        /// and SetLocalObject match against it.
        /// </summary>
        private CLocationID _LocationID = new CLocationID();

        /// <summary>
        /// Gate checked by OnPropertyChanged; SetPayloadData clears it to batch many field writes
        /// into a single event and always sets it back afterwards, including on failure.
        /// </summary>
        private System.Boolean _SendNotification = true;

        #endregion


        #region Constructors

        public CVoipOutboundProxy()
        {
            // Starts the string field non-null before SetDefaultValues sends every value through
            // its validating setter.
            _VoipOutboundProxy.FQDN = System.String.Empty;
            SetDefaultValues();
        }

        /// <summary>
        /// Runs the default constructor first, so the object is fully initialised before the
        /// source's values are copied over.
        /// </summary>
        public CVoipOutboundProxy(CVoipOutboundProxy voipoutboundproxy) : this()
        {
            SetValues(voipoutboundproxy);
        }

        ~CVoipOutboundProxy()
        {
        }

        #endregion

        #region ISelfLocatingProperty Properties

        /// <summary>
        /// Setting a value clamps it to Port_Min..Port_Max and then stores it only if IsValidPort
        /// accepts it; a rejected value leaves the old port and raises no event.
        /// </summary>
        public System.UInt16 Port
        {
            get
            {
                return _VoipOutboundProxy.Port;
            }
            set
            {
                System.UInt16 newValue = value;
                if (newValue > Port_Max)
                {
                    newValue = Port_Max;
                }
                if (newValue < Port_Min)
                {
                    newValue = Port_Min;
                }
                if (IsValidPort(newValue))
                {
                    _VoipOutboundProxy.Port = newValue;
                    OnPropertyChanged("Port");
                }
            }
        }

        /// <summary>
        /// Unlike the numeric properties, the name is not trimmed: a null or over-long string fails
        /// IsValidFQDN and is ignored, so an 81-character name leaves the previous value in place.
        /// </summary>
        public System.String FQDN
        {
            get
            {
                return _VoipOutboundProxy.FQDN;
            }
            set
            {
                System.String newValue = value;
                if (IsValidFQDN(newValue))
                {
                    _VoipOutboundProxy.FQDN = newValue;
                    OnPropertyChanged("FQDN");
                }
            }
        }

        /// <summary>
        /// Values above ID_Max are clamped down to it, so assigning 4294967295 stores 4294967000.
        /// </summary>
        public System.UInt32 ID
        {
            get
            {
                return _VoipOutboundProxy.ID;
            }
            set
            {
                System.UInt32 newValue = value;
                if (newValue > ID_Max)
                {
                    newValue = ID_Max;
                }
                if (newValue < ID_Min)
                {
                    newValue = ID_Min;
                }
                if (IsValidID(newValue))
                {
                    _VoipOutboundProxy.ID = newValue;
                    OnPropertyChanged("ID");
                }
            }
        }

        /// <summary>
        /// Values 0 and 1 are stored as given, while 2 acts as a toggle command and is never
        /// stored: from 0 the field becomes 1, and from 1 it becomes 0. Values above Enable_Max
        /// fail validation and are ignored without an event.
        /// </summary>
        public System.Byte Enable
        {
            get
            {
                return _VoipOutboundProxy.Enable;
            }
            set
            {
                if (IsValidEnable(value))
                {
                    // The change event is raised after either branch, even when the toggle is the
                    // only thing that happened.
                    if (value == 2)
                    {
                        if (_VoipOutboundProxy.Enable == 0)
                        {
                            _VoipOutboundProxy.Enable++;
                        }
                        else
                        {
                            _VoipOutboundProxy.Enable--;
                        }
                    }
                    else
                    {
                        _VoipOutboundProxy.Enable = value;
                    }
                    OnPropertyChanged("Enable");
                }
            }
        }

        #endregion

        #region IPropertyObject Properties

        /// <summary>
        /// The setter replaces the reference without validation or a change event, unlike the value
        /// properties above.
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

        #region  Constant Properties

        #region Port

        /// <summary>
        /// The *_Max, *_Min and *_Increment constants below feed the clamping in the setters and
        /// the IsValid* checks; the *_PropertyID values are the same numbers used as case labels in
        /// GetValue and SetValue.
        /// </summary>
        public static System.UInt16 Port_Max
        {
            get
            {
                return 65535;
            }
        }

        public static System.UInt16 Port_Min
        {
            get
            {
                return 0;
            }
        }

        public static System.UInt16 Port_Default
        {
            get
            {
                return 0;
            }
        }

        public static System.UInt16 Port_Increment
        {
            get
            {
                return 1;
            }
        }

        public static System.Byte Port_Precision
        {
            get
            {
                return 1;
            }
        }

        public static System.Boolean Port_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static System.UInt32 Port_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static System.String Port_Description
        {
            get
            {
                return "Port will set the ethernet port for ethernet communication.";
            }
        }

        /// <summary>
        /// Selects Port in GetValue and SetValue.
        /// </summary>
        public static System.UInt32 Port_PropertyID
        {
            get
            {
                return 3;
            }
        }

        #endregion

        #region FQDN

        /// <summary>
        /// For the name, Max and Min are limits on the string length in characters rather than on a
        /// value.
        /// </summary>
        public static System.UInt32 FQDN_Max
        {
            get
            {
                return 80;
            }
        }

        public static System.UInt32 FQDN_Min
        {
            get
            {
                return 0;
            }
        }

        public static System.UInt32 FQDN_Default
        {
            get
            {
                return 0;
            }
        }

        public static System.UInt32 FQDN_Increment
        {
            get
            {
                return 1;
            }
        }

        public static System.Byte FQDN_Precision
        {
            get
            {
                return 1;
            }
        }

        public static System.Boolean FQDN_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static System.UInt32 FQDN_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static System.String FQDN_Description
        {
            get
            {
                return "FQDN will set the fully qualified domain name.";
            }
        }

        /// <summary>
        /// Selects FQDN in GetValue and SetValue.
        /// </summary>
        public static System.UInt32 FQDN_PropertyID
        {
            get
            {
                return 25;
            }
        }

        #endregion

        #region ID

        /// <summary>
        /// Upper clamp for ID, a little below the uint maximum of 4294967295.
        /// </summary>
        public static System.UInt32 ID_Max
        {
            get
            {
                return 4294967000;
            }
        }

        public static System.UInt32 ID_Min
        {
            get
            {
                return 0;
            }
        }

        public static System.UInt32 ID_Default
        {
            get
            {
                return 0;
            }
        }

        public static System.UInt32 ID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static System.Byte ID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static System.Boolean ID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static System.UInt32 ID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static System.String ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }

        /// <summary>
        /// Selects ID in GetValue and SetValue.
        /// </summary>
        public static System.UInt32 ID_PropertyID
        {
            get
            {
                return 154;
            }
        }

        #endregion

        #region Enable

        /// <summary>
        /// The top of the range, 2, is accepted by IsValidEnable but handled by the Enable setter
        /// as a toggle rather than as a stored state.
        /// </summary>
        public static System.Byte Enable_Max
        {
            get
            {
                return 2;
            }
        }

        public static System.Byte Enable_Min
        {
            get
            {
                return 0;
            }
        }

        public static System.Byte Enable_Default
        {
            get
            {
                return 0;
            }
        }

        public static System.Byte Enable_Increment
        {
            get
            {
                return 1;
            }
        }

        public static System.Byte Enable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static System.Boolean Enable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static System.UInt32 Enable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static System.String Enable_Description
        {
            get
            {
                return "OutboundProxyEnable will enable the outbound proxy to use with VoIP.";
            }
        }

        /// <summary>
        /// Selects Enable in GetValue and SetValue.
        /// </summary>
        public static System.UInt32 Enable_PropertyID
        {
            get
            {
                return 65688;
            }
        }

        #endregion

        #endregion

        #region IPropertyObject Methods

        /// <summary>
        /// Assigns through the public setters, so each reset value is validated and raises its own
        /// change event when notifications are on.
        /// </summary>
        public virtual void SetDefaultValues()
        {
            Port = 0;
            FQDN = "";
            ID = 0;
            Enable = 0;
            LocationID.SetDefaultValues();
        }

        /// <summary>
        /// The source must be non-null; its values pass through this object's setters, and
        /// LocationID becomes a new CLocationID constructed from the source's rather than the
        /// source's instance itself.
        /// </summary>
        public void SetValues(CVoipOutboundProxy voipoutboundproxy)
        {
            Port = voipoutboundproxy.Port;
            FQDN = voipoutboundproxy.FQDN;
            ID = voipoutboundproxy.ID;
            Enable = voipoutboundproxy.Enable;
            LocationID = new CLocationID(voipoutboundproxy.LocationID);
        }

        /// <summary>
        /// Compares the raw stored fields and the location; the string comparison is by value, so
        /// two distinct objects with the same name, port, ID, flag and location are equal.
        /// </summary>
        public override bool Equals(System.Object other)
        {
            return
            (
                other is CVoipOutboundProxy &&
                (_VoipOutboundProxy.Port == ((CVoipOutboundProxy)other)._VoipOutboundProxy.Port) &&
                (_VoipOutboundProxy.FQDN == ((CVoipOutboundProxy)other)._VoipOutboundProxy.FQDN) &&
                (_VoipOutboundProxy.ID == ((CVoipOutboundProxy)other)._VoipOutboundProxy.ID) &&
                (_VoipOutboundProxy.Enable == ((CVoipOutboundProxy)other)._VoipOutboundProxy.Enable) &&
                _LocationID.Equals(((CVoipOutboundProxy)other)._LocationID)
            );
        }

        /// <summary>
        /// Hashes only the ID, which is consistent with Equals because equal objects always share
        /// an ID.
        /// </summary>
        public override int GetHashCode()
        {
            return _VoipOutboundProxy.ID.GetHashCode();
        }

        #endregion

        #region ISelfLocatingProperty Methods

        /// <summary>
        /// Reports whether every stored field passes its range check; it does not look at
        /// LocationID.
        /// </summary>
        public virtual System.Boolean IsValid()
        {
            return
            (
                IsValidPort(_VoipOutboundProxy.Port) &&
                IsValidFQDN(_VoipOutboundProxy.FQDN) &&
                IsValidID(_VoipOutboundProxy.ID) &&
                IsValidEnable(_VoipOutboundProxy.Enable)
            );
        }

        /// <summary>
        /// Serializes the object as Port (2 bytes), the name as a nested string payload, ID (4
        /// bytes), Enable (1 byte) and the location as a nested payload, in that order. Any
        /// exception is caught and turned into a false result.
        /// </summary>
        public virtual System.Boolean GetPayloadData(out C1Packet.SPayload payload)
        {
            System.Boolean success = true;

            // Creates the outer payload with type 0x30, the same type that SetPayloadData requires
            // before it will parse anything.
            C1Packet.InitPayload(out payload, 0x00000030, 0x00000003);

            try
            {
                C1Packet.SPayload fqdn_payload = C1Packet.CreateStringPayload(_VoipOutboundProxy.FQDN, 0);

                C1Packet.SPayload locationid_payload;
                _LocationID.GetPayloadData(out locationid_payload);

                System.UInt32 index = 0;
                // The buffer size is the sum of the five parts. For example, a name payload of 20
                // bytes and a location payload of 30 bytes give 2 + 20 + 4 + 1 + 30 = 57 bytes.
                System.UInt32 size = 2 + fqdn_payload.Header.PayloadLength + 4 + 1 + locationid_payload.Header.PayloadLength;

                payload.Payload = new System.Byte[size];

                // BitConverter writes the bytes in the machine's byte order, and SetPayloadData
                // reads them back the same way.
                System.BitConverter.GetBytes(_VoipOutboundProxy.Port).CopyTo(payload.Payload, index);
                index += 2;

                C1Packet.PayloadToByteArray(fqdn_payload).CopyTo(payload.Payload, index);
                index += fqdn_payload.Header.PayloadLength;

                System.BitConverter.GetBytes(_VoipOutboundProxy.ID).CopyTo(payload.Payload, index);
                index += 4;

                payload.Payload[index++] = _VoipOutboundProxy.Enable;

                C1Packet.PayloadToByteArray(locationid_payload).CopyTo(payload.Payload, index);
                index += locationid_payload.Header.PayloadLength;

                // Runs after the buffer is filled, so the header length it computes reflects the
                // final content.
                C1Packet.CalculatePayloadLength(ref payload);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Parses the layout written by GetPayloadData, assigning each field through its setter so
        /// clamping and validation still apply. isCopy skips ID and LocationID while still stepping
        /// over their bytes, and sendNotifications false replaces the per-field events with one
        /// "VoipOutboundProxy" event at the end.
        /// </summary>
        public virtual System.Boolean SetPayloadData(C1Packet.SPayload payload, System.Boolean isCopy = false, System.Boolean sendNotifications = true)
        {
            System.Boolean success = true;

            // A payload of any other type is rejected without touching the object.
            if (payload.Header.PayloadType == 0x00000030)
            {
                try
                {
                    if (!sendNotifications)
                    {
                        _SendNotification = false;
                    }
                    System.UInt32 index = 0;

                    Port = System.BitConverter.ToUInt16(payload.Payload, (System.Int32)index);
                    index += 2;

                    // index is passed by ref, so the ID read that follows starts at the position
                    // this call leaves it.
                    C1Packet.SPayload fqdn_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The nested name bytes are decoded as UTF-8; a decoded string longer than 80
                    // characters is dropped by the FQDN setter.
                    FQDN = System.Text.Encoding.UTF8.GetString(fqdn_payload.Payload);

                    if (!(isCopy))
                    {
                        ID = System.BitConverter.ToUInt32(payload.Payload, (System.Int32)index);
                    }
                    // The cursor advances past the ID even when the value is skipped, so the
                    // Enable and location reads stay aligned.
                    index += 4;

                    // A byte of 2 here goes through the Enable setter and toggles the current flag
                    // instead of storing 2.
                    Enable = payload.Payload[index++];

                    C1Packet.SPayload locationid_payload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (!(isCopy))
                    {
                        LocationID.SetPayloadData(locationid_payload, isCopy, sendNotifications);
                    }
                    // Notifications are switched back on before raising the single summary event;
                    // otherwise OnPropertyChanged would suppress that event too.
                    if (!sendNotifications)
                    {
                        _SendNotification = true;
                        OnPropertyChanged("VoipOutboundProxy");
                    }
                }
                catch
                {
                    // Restores the flag on failure so later property changes are not silenced;
                    // fields assigned before the exception keep their new values.
                    if (!sendNotifications) { _SendNotification = true; }
                    success = false;
                }
            }
            else
            {
                success = false;
            }

            return success;
        }
        #endregion

        #region IPropertyObject Methods

        /// <summary>
        /// Builds this object's location from its parent's node path by appending one node carrying
        /// this ID and type 0x26. For example, a parent path of 2 nodes produces a Count of 3. When
        /// addNode is false, the location is left untouched.
        /// </summary>
        public virtual void SetLocationNodes(CIDNode[] nodes, System.Boolean addNode = true)
        {
            if (addNode)
            {
                IxteLix.CIDNode idnode = new CIDNode();
                idnode.ObjectID = ID;
                idnode.Type = 0x00000026;

                CIDNode[] nodes_temp = new CIDNode[nodes.Length + 1];

                // The parent's array is copied into a new, longer array rather than extended, so
                // the caller's array itself is not modified.
                for (System.Int32 i = 0; i < nodes.Length; ++i)
                {
                    nodes_temp[i] = nodes[i];
                }
                nodes_temp[nodes_temp.Length - 1] = idnode;

                LocationID.VersionNumber = 1;
                LocationID.Count = (System.Byte)nodes_temp.Length;
                LocationID.IDNode = nodes_temp;

                // TotalSize is taken from a trial serialization of the location, so it is set
                // last, after the version, count and nodes are in place.
                C1Packet.SPayload payload;
                LocationID.GetPayloadData(out payload);
                LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Treats this object's location as a prefix of the requested one: every one of its nodes
        /// must equal the node at the same position. For example, with 3 own nodes, a matching
        /// 3-node request returns this, a matching 4-node request is passed to
        /// GetLocalObjectFromChild, and a 2-node request returns null.
        /// </summary>
        public virtual System.Object GetLocalObject(CLocationID locationid)
        {
            System.Object obj = null;
            CLocationID locationid_temp = LocationID;

            if (locationid_temp.Count <= locationid.Count)
            {
                System.Boolean found = true;

                for (System.UInt16 i = 0; i < locationid_temp.Count; ++i)
                {
                    if (!locationid_temp.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                }

                if (found)
                {
                    if (locationid.Count > locationid_temp.Count)
                    {
                        obj = GetLocalObjectFromChild(locationid);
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
        /// Uses the same prefix match as GetLocalObject. On an exact match, it copies values from
        /// obj only when obj is a CVoipOutboundProxy; any other object returns false.
        /// </summary>
        public virtual System.Boolean SetLocalObject(CLocationID locationid, System.Object obj)
        {
            System.Boolean success = false;
            CLocationID locationid_temp = LocationID;

            if (locationid_temp.Count <= locationid.Count)
            {
                System.Boolean found = true;

                for (System.UInt16 i = 0; i < locationid_temp.Count; ++i)
                {
                    if (!locationid_temp.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        found = false;
                        break;
                    }
                }

                if (found)
                {
                    if (locationid.Count > locationid_temp.Count)
                    {
                        success = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CVoipOutboundProxy)
                    {
                        SetValues((CVoipOutboundProxy)obj);
                        success = true;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Returns the boxed property value for a known property ID, or null when the location does
        /// not resolve or the ID matches no case.
        /// </summary>
        public virtual System.Object GetValue(CLocationID locationid, System.UInt32 propertyid)
        {
            System.Object value = null;
            System.Object obj = GetLocalObject(locationid);

            if ((obj != null) && (obj is CVoipOutboundProxy))
            {
                switch (propertyid)
                {
                    case 3:
                        value = Port;
                        break;
                    case 25:
                        value = FQDN;
                        break;
                    case 154:
                        value = ID;
                        break;
                    case 65688:
                        value = Enable;
                        break;
                }
            }

            return value;
        }

        /// <summary>
        /// Returns true whenever the location resolves, even when propertyid matches no case.
        /// Conversion uses System.Convert, so an unconvertible value throws out of this method, and
        /// converted values are still clamped and validated by the setters.
        /// </summary>
        public virtual System.Boolean SetValue(CLocationID locationid, System.UInt32 propertyid, System.Object value)
        {
            System.Boolean success = false;
            System.Object obj = GetLocalObject(locationid);

            if ((obj != null) && (obj is CVoipOutboundProxy))
            {
                switch (propertyid)
                {
                    case 3:
                        Port = System.Convert.ToUInt16(value);
                        break;
                    case 25:
                        FQDN = System.Convert.ToString(value);
                        break;
                    case 154:
                        ID = System.Convert.ToUInt32(value);
                        break;
                    case 65688:
                        Enable = System.Convert.ToByte(value);
                        break;
                }
                success = true;
            }

            return success;
        }

        #endregion

        #region Methods

        /// <summary>
        /// A value passes when it lies within Min..Max and is a multiple of the increment, or
        /// equals Max; with an increment of 1, only the range matters.
        /// </summary>
        protected System.Boolean IsValidPort(System.UInt16 port)
        {
            System.Boolean isvalid = true;

            if ((port < Port_Min) || (port > Port_Max))
            {
                isvalid = false;
            }
            else if ((port % Port_Increment != 0) && (port != Port_Max))
            {
                isvalid = false;
            }

            return isvalid;
        }

        /// <summary>
        /// Null fails, and the length in UTF-16 characters must be between 0 and 80 inclusive, so
        /// an empty string is valid.
        /// </summary>
        protected System.Boolean IsValidFQDN(System.String fqdn)
        {
            System.Boolean isvalid = true;

            if ((fqdn == null) || (fqdn.Length < FQDN_Min) || (fqdn.Length > FQDN_Max))
            {
                isvalid = false;
            }

            return isvalid;
        }

        /// <summary>
        /// With ID_Max at 4294967000, any larger uint fails, which is why the ID setter clamps
        /// before it calls this check.
        /// </summary>
        protected System.Boolean IsValidID(System.UInt32 id)
        {
            System.Boolean isvalid = true;

            if ((id < ID_Min) || (id > ID_Max))
            {
                isvalid = false;
            }
            else if ((id % ID_Increment != 0) && (id != ID_Max))
            {
                isvalid = false;
            }

            return isvalid;
        }

        /// <summary>
        /// Accepts 0, 1 and 2, the full range the Enable setter recognises.
        /// </summary>
        protected System.Boolean IsValidEnable(System.Byte enable)
        {
            System.Boolean isvalid = true;

            if ((enable < Enable_Min) || (enable > Enable_Max))
            {
                isvalid = false;
            }
            else if ((enable % Enable_Increment != 0) && (enable != Enable_Max))
            {
                isvalid = false;
            }

            return isvalid;
        }

        #endregion


        #region Extra Methods

        /// <summary>
        /// Compares only the location, ignoring the property values that Equals also checks.
        /// </summary>
        public System.Boolean LocationIDEquals(CLocationID other)
        {
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Hook for location requests longer than this object's own path; here it returns null, so
        /// such requests find nothing unless a subclass overrides it.
        /// </summary>
        protected virtual System.Object GetLocalObjectFromChild(CLocationID locationid)
        {
            System.Object obj = null;

            return obj;
        }

        /// <summary>
        /// Counterpart hook for SetLocalObject; here it returns false, so writes aimed below this
        /// object fail unless a subclass overrides it.
        /// </summary>
        protected virtual System.Boolean SetLocalObjectToChild(CLocationID locationid, Object obj)
        {
            System.Boolean success = false;

            return success;
        }
        #endregion


        #region INotifyPropertyChanged Methods

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is a subscriber and _SendNotification is set, which
        /// lets SetPayloadData silence individual field events during parsing.
        /// </summary>
        protected virtual void OnPropertyChanged(System.String name)
        {
            if ((PropertyChanged != null) && (_SendNotification))
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion

    }
}

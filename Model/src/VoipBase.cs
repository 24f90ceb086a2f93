/*
 * Holds the settings of one VoIP line, its RTP ports, DSCP and VLAN tags, SIP registration and
 * session timers, digit-map timers and debug level, along with connection slots. The data can come
 * from constructor arguments, from attributes of an XML element or from a CVoipBase protocol
 * object. GetRmrObject converts it back to a CVoipBase. Only the CVoipBase constructor, the
 * VoipConnections setter and SetVoipConnections create the slot array, and each makes it two
 * entries long. Most setters store the value and then raise a notification through
 * OnPropertyChanged, so bound views refresh.
 */
using Common;
using RmrProtocol_V10;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Model
{
    /// <summary>
    /// Holds the VoIP line settings together with a fixed set of two connection slots, and converts
    /// them to and from the protocol object and XML.
    /// </summary>
    public class VoipBase : ModelNotifyChanged
    {
        /// <summary>
        /// Readonly and set once by each constructor. The ID property has no setter, so a line
        /// keeps its ID for its whole life.
        /// </summary>
        private readonly UInt32 _ID;
        /// <summary>
        /// Held as int here but sent as a byte by GetRmrObject. The setter accepts any int without
        /// a range check, and the same holds for the two DSCP fields and _DebugLevel.
        /// </summary>
        private int _DtmfRelay;
        private Boolean _AutoAnswer;
        private UInt32 _RtpStartPort;
        private UInt32 _RtpRange;
        private int _SipDscpPacketTagging;
        private int _RtpDscpPacketTagging;
        private UInt32 _RtpVLanPriority;
        private UInt32 _RegistrationExpire_inSec;
        private UInt32 _UnRegistrationExpire_inSec;
        private UInt32 _DialToneDuration_inMSec;
        private Boolean _SessionTimerRefreshByUpdate;
        private UInt32 _SessionTimerMinimumAllowed;
        private UInt32 _SessionTimerSessionExpires;
        private UInt32 _DigitMapShortTimer;
        private UInt32 _DigitMapLongTimer;
        private UInt32 _DigitMapStartTimeout;
        private int _DebugLevel;
        private Boolean _Secondary_Enable;
        /// <summary>
        /// Null until one of the slot-allocating members runs. Once set, it has two entries, and
        /// either entry may be null.
        /// </summary>
        private VoipConnection[] _VoipConnections;
        /// <summary>
        /// Voip Base constructor.
        /// </summary>
        public VoipBase(uint id,
            int dtmfRelay,
            bool autoAnswer,
            UInt32 rtpStartPort,
            UInt32 rtpRange,
            int sipDscpPacketTagging,
            int sipVlanPriority,
            int rtpDscpPacketTagging,
            UInt32 rtpVLanPriority,
            UInt32 voipVlanId,
            UInt32 registrationExpire_inSec,
            UInt32 unRegistrationExpire_inSec,
            UInt32 dialToneDuration_inMSec,
            Boolean sessionTimerRefreshByUpdate,
            UInt32 sessionTimerMinimumAllowed,
            UInt32 sessionTimerSessionExpires,
            UInt32 digitMapShortTimer,
            UInt32 digitMapLongTimer,
            UInt32 digitMapStartTimeout,
            int debugLevel,
            bool secondary_enable)
        {
            // Connection slots are not allocated by this constructor.
            this._ID = id;
            // The fields are written directly rather than through the properties, so building the
            // object raises no change notifications and checks no ranges.
            this._DtmfRelay = dtmfRelay;
            this._AutoAnswer = autoAnswer;
            this._RtpStartPort = rtpStartPort;
            this._RtpRange = rtpRange;
            this._SipDscpPacketTagging = sipDscpPacketTagging;
            this._RtpDscpPacketTagging = rtpDscpPacketTagging;
            this._RtpVLanPriority = rtpVLanPriority;
            this._RegistrationExpire_inSec = registrationExpire_inSec;
            this._UnRegistrationExpire_inSec = unRegistrationExpire_inSec;
            this._DialToneDuration_inMSec = dialToneDuration_inMSec;
            this._SessionTimerRefreshByUpdate = sessionTimerRefreshByUpdate;
            this._SessionTimerMinimumAllowed = sessionTimerMinimumAllowed;
            this._SessionTimerSessionExpires = sessionTimerSessionExpires;
            this._DigitMapShortTimer = digitMapShortTimer;
            this._DigitMapLongTimer = digitMapLongTimer;
            this._DigitMapStartTimeout = digitMapStartTimeout;
            this._DebugLevel = debugLevel;
            this._Secondary_Enable = secondary_enable;
        }

        /// <summary>
        /// Each cast to uint, int or bool throws if its attribute is missing or unparsable. The
        /// attribute name "RtpVlanPriority" differs in case from the property name, so the XML must
        /// use it as written. Connections are not read here.
        /// </summary>
        public VoipBase(XElement element)
        {
            // The ID read here is readonly from then on. As with every attribute below, a missing
            // attribute makes the explicit cast throw before the object exists.
            this._ID = (uint)element.Attribute("ID");
            this._DtmfRelay = (int)element.Attribute("DtmfRelay");
            // The explicit bool conversion of an XAttribute parses the text as an XML boolean, so
            // "true", "false", "1" and "0" are accepted and anything else throws.
            this._AutoAnswer = (bool)element.Attribute("AutoAnswer");
            this._RtpStartPort = (uint)element.Attribute("RtpStartPort");
            this._RtpRange = (uint)element.Attribute("RtpRange");
            this._SipDscpPacketTagging = (int)element.Attribute("SipDscpPacketTagging");
            this._RtpDscpPacketTagging = (int)element.Attribute("RtpDscpPacketTagging");
            this._RtpVLanPriority = (uint)element.Attribute("RtpVlanPriority");
            this._RegistrationExpire_inSec = (uint)element.Attribute("RegistrationExpire_inSec");
            this._UnRegistrationExpire_inSec = (uint)element.Attribute("UnRegistrationExpire_inSec");
            this._DialToneDuration_inMSec = (uint)element.Attribute("DialToneDuration_inMSec");
            this._SessionTimerRefreshByUpdate = (bool)element.Attribute("SessionTimerRefreshByUpdate");
            this._SessionTimerMinimumAllowed = (uint)element.Attribute("SessionTimerMinimumAllowed");
            this._SessionTimerSessionExpires = (uint)element.Attribute("SessionTimerSessionExpires");
            this._DigitMapShortTimer = (uint)element.Attribute("DigitMapShortTimer");
            this._DigitMapLongTimer = (uint)element.Attribute("DigitMapLongTimer");
            this._DigitMapStartTimeout = (uint)element.Attribute("DigitMapStartTimeout");
            this._DebugLevel = (int)element.Attribute("DebugLevel");
            this._Secondary_Enable = (bool)element.Attribute("Secondary_Enable");
        }

        /// <summary>
        /// Builds the model from a protocol object. Connections are wrapped one by one into the two
        /// slots.
        /// </summary>
        public VoipBase(CVoipBase rmr)
        {
            // Values are copied field by field from the protocol object. The protocol object is
            // not kept, so later changes to it do not reach this model.
            this._ID = rmr.ID;
            this._DtmfRelay = rmr.DtmfRelay;
            this._RtpStartPort = rmr.RtpStartPort;
            this._RtpRange = rmr.RtpRange;
            this._SipDscpPacketTagging = rmr.SipDscpPacketTagging;
            this._RtpDscpPacketTagging = rmr.RtpDscpPacketTagging;
            this._RtpVLanPriority = rmr.RtpVLanPriority;
            this._RegistrationExpire_inSec = rmr.RegistrationExpire_inSec;
            this._UnRegistrationExpire_inSec = rmr.UnRegistrationExpire_inSec;
            this._DialToneDuration_inMSec = rmr.DialToneDuration_inMSec;
            this._SessionTimerRefreshByUpdate = rmr.SessionTimerRefreshByUpdate;
            this._SessionTimerMinimumAllowed = rmr.SessionTimerMinimumAllowed;
            this._SessionTimerSessionExpires = rmr.SessionTimerSessionExpires;
            this._DigitMapShortTimer = rmr.DigitMapShortTimer;
            this._DigitMapLongTimer = rmr.DigitMapLongTimer;
            this._DigitMapStartTimeout = rmr.DigitMapStartTimeout;
            this._DebugLevel = rmr.DebugLevel;
            this._Secondary_Enable = rmr.Secondary_Enable;
            // Always two slots. Extra protocol connections are ignored, and if there are fewer,
            // the remaining slots stay null.
            this._VoipConnections = new VoipConnection[2];

            // Copies at most two connections. For example, with three protocol connections i runs
            // over 0 and 1. With one, only slot 0 is filled and slot 1 stays null.
            // rmr.VoipConnections must not be null, because its Length is read.
            for (int i = 0; i < rmr.VoipConnections.Length && i < this._VoipConnections.Length; i++)
            {
                // Each protocol connection is wrapped in a new VoipConnection, so the slots never
                // share instances with the protocol array.
                this._VoipConnections[i] = new VoipConnection(rmr.VoipConnections[i]);
            }
        }

        /// <summary>
        /// Read-only, with no notification, because the value is fixed by whichever constructor
        /// ran.
        /// </summary>
        public UInt32 ID
        {
            get
            {
                return this._ID;
            }
        }

        public int DtmfRelay
        {
            get
            {
                return this._DtmfRelay;
            }

            // Stores the value and only then notifies, so a listener that reads DtmfRelay inside
            // its handler sees the new value. There is no equality check, so assigning the current
            // value still raises the event, and this holds for every notifying setter below.
            set
            {
                this._DtmfRelay = value;
                OnPropertyChanged("DtmfRelay");
            }
        }

        public bool AutoAnswer
        {
            get
            {
                return this._AutoAnswer;
            }

            set
            {
                this._AutoAnswer = value;
                OnPropertyChanged("AutoAnswer");
            }
        }

        public UInt32 RtpStartPort
        {
            get
            {
                return this._RtpStartPort;
            }

            set
            {
                this._RtpStartPort = value;
                OnPropertyChanged("RtpStartPort");
            }
        }

        public UInt32 RtpRange
        {
            get
            {
                return this._RtpRange;
            }

            set
            {
                this._RtpRange = value;
                OnPropertyChanged("RtpRange");
            }
        }

        public int SipDscpPacketTagging
        {
            get
            {
                return this._SipDscpPacketTagging;
            }

            set
            {
                this._SipDscpPacketTagging = value;
                OnPropertyChanged("SipDscpPacketTagging");
            }
        }

        public int RtpDscpPacketTagging
        {
            get
            {
                return this._RtpDscpPacketTagging;
            }

            set
            {
                this._RtpDscpPacketTagging = value;
                OnPropertyChanged("RtpDscpPacketTagging");
            }
        }

        public UInt32 RtpVLanPriority
        {
            get
            {
                return this._RtpVLanPriority;
            }

            set
            {
                this._RtpVLanPriority = value;
                OnPropertyChanged("RtpVLanPriority");
            }
        }

        public UInt32 RegistrationExpire_inSec
        {
            get
            {
                return this._RegistrationExpire_inSec;
            }

            set
            {
                this._RegistrationExpire_inSec = value;
                OnPropertyChanged("registrationExpire_inSec");
            }
        }

        public UInt32 UnRegistrationExpire_inSec
        {
            get
            {
                return this._UnRegistrationExpire_inSec;
            }

            set
            {
                this._UnRegistrationExpire_inSec = value;
                OnPropertyChanged("UnRegistrationExpire_inSec");
            }
        }

        public UInt32 DialToneDuration_inMSec
        {
            get
            {
                return this._DialToneDuration_inMSec;
            }

            set
            {
                this._DialToneDuration_inMSec = value;
                OnPropertyChanged("DialToneDuration_inMSec");
            }
        }

        public Boolean SessionTimerRefreshByUpdate
        {
            get
            {
                return this._SessionTimerRefreshByUpdate;
            }

            set
            {
                this._SessionTimerRefreshByUpdate = value;
                OnPropertyChanged("SessionTimerRefreshByUpdate");
            }
        }

        public UInt32 SessionTimerMinimumAllowed
        {
            get
            {
                return this._SessionTimerMinimumAllowed;
            }

            set
            {
                this._SessionTimerMinimumAllowed = value;
                OnPropertyChanged("SessionTimerMinimumAllowed");
            }
        }

        public UInt32 SessionTimerSessionExpires
        {
            get
            {
                return this._SessionTimerSessionExpires;
            }

            set
            {
                this._SessionTimerSessionExpires = value;
                OnPropertyChanged("SessionTimerSessionExpires");
            }
        }

        public UInt32 DigitMapShortTimer
        {
            get
            {
                return this._DigitMapShortTimer;
            }

            set
            {
                this._DigitMapShortTimer = value;
                OnPropertyChanged("DigitMapShortTimer");
            }
        }

        public UInt32 DigitMapLongTimer
        {
            get
            {
                return this._DigitMapLongTimer;
            }

            set
            {
                this._DigitMapLongTimer = value;
                OnPropertyChanged("DigitMapLongTimer");
            }
        }

        public UInt32 DigitMapStartTimeout
        {
            get
            {
                return this._DigitMapStartTimeout;
            }

            set
            {
                this._DigitMapStartTimeout = value;
                OnPropertyChanged("DigitMapStartTimeout");
            }
        }

        public int DebugLevel
        {
            get
            {
                return this._DebugLevel;
            }

            set
            {
                this._DebugLevel = value;
                OnPropertyChanged("DebugLevel");
            }
        }

        /// <summary>
        /// The setter below stores the value without raising a change notification.
        /// </summary>
        public Boolean Secondary_Enable
        {
            get
            {
                return this._Secondary_Enable;
            }

            set
            {
                this._Secondary_Enable = value;
            }
        }

        /// <summary>
        /// The getter hands out the internal array itself. A caller that writes an element changes
        /// this model's slot directly, with no notification. The result can be null before any slot
        /// is allocated.
        /// </summary>
        public VoipConnection[] VoipConnections
        {
            get
            {
                return this._VoipConnections;
            }

            set
            {
                // Always reallocates two slots. A longer array makes CopyTo throw
                // ArgumentException, a shorter one leaves trailing slots null, and a null value
                // throws.
                this._VoipConnections = new VoipConnection[2];
                // The elements are copied into a fresh array, so later writes to the caller's
                // array do not affect this model. For example, an array of length 1 fills slot 0
                // and leaves slot 1 null.
                value.CopyTo(this._VoipConnections, 0);
            }
        }

        /// <summary>
        /// Null slots are skipped. If both slots carry the same id, the one at index 0 is returned.
        /// The slot array must already be allocated, because Where throws on a null source.
        /// </summary>
        public VoipConnection GetVoipConnections (UInt32 id)
        {
            // Returns null when no connection has the id.
            return this.VoipConnections.Where(r => r != null && r.ID == id).FirstOrDefault();
        }

        /// <summary>
        /// Sets the VoipConnections
        /// </summary>
        /// <param name="index">current index is 0 to 1</param>
        /// <param name="voipconnections">voipconnection contains the state of network and saved address lists</param>
        public bool SetVoipConnections(UInt32 index, VoipConnection voipconnections)
        {
            // Stays false unless the index passes the range check.
            bool found = false;

            // index is unsigned, so only the upper bound matters. Out-of-range indexes return
            // false and leave the slots unchanged.
            if (index >= 0 && index < 2)
            {
                // Allocates the two-slot array on first use and otherwise keeps the existing one.
                // Setting one slot therefore never clears the other one. Passing null for
                // voipconnections empties the chosen slot.
                this._VoipConnections = this._VoipConnections ?? new VoipConnection[2];
                // The instance is stored by reference, not copied, so later changes to it show
                // through this model and through GetRmrObject.
                this._VoipConnections[index] = voipconnections;
                found = true;
            }

            // Tells the caller whether the slot was written. For example, index 1 returns true and
            // index 2 returns false.
            return found;
        }

        /// <summary>
        /// Convert model to an rmr object.
        /// </summary>
        /// <returns>the rmr object</returns>
        internal CVoipBase GetRmrObject()
        {
            // The int fields are cast to byte and keep only the low 8 bits, so a DtmfRelay of 300
            // is sent as 44. The protocol array always has two slots.
            CVoipBase rmr = new CVoipBase 
            { 
                ID = this._ID, 
                DtmfRelay = (byte)this._DtmfRelay, 
                RtpStartPort = this._RtpStartPort,
                RtpRange = this._RtpRange,
                SipDscpPacketTagging = (byte)this._SipDscpPacketTagging,
                RtpDscpPacketTagging = (byte)this._RtpDscpPacketTagging,
                RtpVLanPriority = this._RtpVLanPriority,
                RegistrationExpire_inSec = this._RegistrationExpire_inSec,
                UnRegistrationExpire_inSec = this._UnRegistrationExpire_inSec,
                DialToneDuration_inMSec = this._DialToneDuration_inMSec,
                SessionTimerRefreshByUpdate = this._SessionTimerRefreshByUpdate,
                SessionTimerMinimumAllowed = this._SessionTimerMinimumAllowed,
                SessionTimerSessionExpires = this._SessionTimerSessionExpires,
                DigitMapShortTimer = this._DigitMapShortTimer,
                DigitMapLongTimer = this._DigitMapLongTimer,
                DigitMapStartTimeout = this._DigitMapStartTimeout,
                DebugLevel = (byte)this._DebugLevel,
                Secondary_Enable = this._Secondary_Enable,
                VoipConnections = new CVoipConnection[2]
            };

            // Both arrays have two entries, so index runs over 0 and 1. Each slot must hold a
            // connection at this point, and _VoipConnections must be allocated, because
            // GetRmrObject is called on every slot. An object built from XML or from the first
            // constructor has no slots until they are assigned.
            for (int index = 0; index < this._VoipConnections.Length && index < rmr.VoipConnections.Length; index++)
            {
                // Each connection builds its own protocol object, so the returned CVoipBase is
                // filled from the current slot contents at the time of the call.
                rmr.VoipConnections[index] = this._VoipConnections[index].GetRmrObject();
            }

            // A new CVoipBase is built on each call and nothing is cached. Changes made to the
            // returned object do not flow back into this model.
            return rmr;
        }
    }
}

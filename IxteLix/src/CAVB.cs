/*
 * Models an AVB channel built on CChannel, holding five scalar settings, four CVersion records,
 * and four listener and four talker CAVBStream slots. Scalar values pass through property setters
 * that clamp, validate and raise PropertyChanged, and SetValues, SetDefaultValues and
 * SetPayloadData all go through those setters, so a value that fails validation is dropped rather
 * than stored. GetPayloadData and SetPayloadData write and read the same fixed order of parts
 * (base, two strings, three raw bytes, versions, listeners, talkers), so the two must change
 * together. SetLocationNodes gives this object and every child a location path, which
 * GetLocalObject, SetLocalObject, GetValue and SetValue match by prefix to route a request to this
 * object or to the child that owns it.
 */
namespace IxteLix
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Adds the scalar settings, version records and stream slots to CChannel, and overrides the
    /// property-change plumbing so that notifications can be held back while a whole payload is
    /// applied.
    /// </summary>
    public class CAVB : CChannel, IAVB, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only through OnPropertyChanged below, which checks _SendNotification before
        /// invoking it.
        /// </summary>
        public override event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #region Data Members
        /// <summary>
        /// Holds the five scalar settings together. Equals, IsValid and GetPayloadData read these
        /// fields directly rather than through the properties.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private struct SAVB
        {
            public string SerialNumber;
            public string MacAddress;
            public byte NumberTalkers;
            public byte NumberListeners;
            public byte Linked;
        }
        /// <summary>
        /// As a struct field, its strings start out null. The constructor assigns empty strings
        /// before any other code reads them.
        /// </summary>
        private SAVB _AVB;
        /// <summary>
        /// Version records are created with the instance. SetValues replaces each one with a new
        /// object, and SetDefaultValues resets each one in place.
        /// </summary>
        private CVersion _BlackfinVersion = new CVersion();
        private CVersion _FpgaVersion = new CVersion();
        private CVersion _Version = new CVersion();
        private CVersion _XMOSVersion = new CVersion();
        /// <summary>
        /// Both arrays have a fixed size of 4, which matches the index bound in
        /// GetListeners/SetListeners and the maximum of the count properties. All four slots are
        /// serialized whatever NumberTalkers or NumberListeners say.
        /// </summary>
        private CAVBStream[] _Listeners = new CAVBStream[4];
        private CAVBStream[] _Talkers = new CAVBStream[4];
        /// <summary>
        /// When false, OnPropertyChanged raises nothing. SetPayloadData clears it for the length of
        /// a quiet load and sets it again afterwards.
        /// </summary>
        private bool _SendNotification = true;
        #endregion

        #region Constructor
        /// <summary>
        /// Fills every stream slot and both strings before SetDefaultValues runs, because
        /// SetDefaultValues dereferences the slots and the string setters need valid values.
        /// </summary>
        public CAVB()
            : base()
        {
            // Sets the struct strings directly, without validation or notification, so they are
            // non-null before any getter is used.
            _AVB.SerialNumber = string.Empty;	
            _AVB.MacAddress = string.Empty;	
            _Listeners[0] = new CAVBStream();
            _Listeners[1] = new CAVBStream();
            _Listeners[2] = new CAVBStream();
            _Listeners[3] = new CAVBStream();
            _Talkers[0] = new CAVBStream();
            _Talkers[1] = new CAVBStream();
            _Talkers[2] = new CAVBStream();
            _Talkers[3] = new CAVBStream();
            // Runs the same reset path that callers can use later, which also assigns IDs 0 to 3
            // to the stream slots.
            SetDefaultValues();
        }

        /// <summary>
        /// Starts from a fully defaulted object through this(), then copies avb's values over it.
        /// Any of avb's values that fail validation therefore leave the defaults in place.
        /// </summary>
        public CAVB(CAVB avb)
            : this()
        {
            SetValues(avb);
        }
        #endregion

        #region Destructor
        ~CAVB()
        {
        }
        #endregion

        #region Accessors
        /// <summary>
        /// Accepts only strings that pass IsValidSerialNumber (non-null and at most 20 characters).
        /// Any other value is silently ignored, and no event is raised.
        /// </summary>
        public string SerialNumber
        {
            get { return _AVB.SerialNumber; }
            set
            {
                string newValue = value;
                if (IsValidSerialNumber(newValue))
                {
                    _AVB.SerialNumber = newValue;
                    OnPropertyChanged("SerialNumber");
                }
            }
        }

        /// <summary>
        /// Uses the same rule as SerialNumber: null or longer than 20 characters is ignored, and
        /// the empty string is accepted.
        /// </summary>
        public string MacAddress
        {
            get { return _AVB.MacAddress; }
            set
            {
                string newValue = value;
                if (IsValidMacAddress(newValue))
                {
                    _AVB.MacAddress = newValue;
                    OnPropertyChanged("MacAddress");
                }
            }
        }

        /// <summary>
        /// Clamps before validating, so out-of-range input is capped instead of rejected. Setting 7
        /// stores 4 and setting 3 stores 3, and either way PropertyChanged("NumberTalkers") is
        /// raised.
        /// </summary>
        public byte NumberTalkers
        {
            get { return _AVB.NumberTalkers; }
            set
            {
                byte newValue = value;
                if (newValue > 4)
                {
                    newValue = 4;
                }
                if (newValue < (byte)0)
                {
                    newValue = 0;
                }
                if (IsValidNumberTalkers(newValue))
                {
                    _AVB.NumberTalkers = newValue;
                    OnPropertyChanged("NumberTalkers");
                }
            }
        }

        /// <summary>
        /// Clamps like NumberTalkers: values above 4 are stored as 4 and then raise
        /// PropertyChanged("NumberListeners").
        /// </summary>
        public byte NumberListeners
        {
            get { return _AVB.NumberListeners; }
            set
            {
                byte newValue = value;
                if (newValue > 4)
                {
                    newValue = 4;
                }
                if (newValue < (byte)0)
                {
                    newValue = 0;
                }
                if (IsValidNumberListeners(newValue))
                {
                    _AVB.NumberListeners = newValue;
                    OnPropertyChanged("NumberListeners");
                }
            }
        }

        /// <summary>
        /// Any nonzero input is stored as 1. For example, 2 or 200 becomes 1, while 0 stays 0.
        /// </summary>
        public byte Linked
        {
            get { return _AVB.Linked; }
            set
            {
                byte newValue = value;
                if (newValue > (byte)1)
                {
                    newValue = (byte)1;
                }
                if (newValue < (byte)0)
                {
                    newValue = (byte)0;
                }
                if (IsValidLinked(newValue))
                {
                    _AVB.Linked = newValue;
                    OnPropertyChanged("Linked");
                }
            }
        }

        /// <summary>
        /// The version properties replace the reference with no validation and no notification.
        /// </summary>
        public CVersion BlackfinVersion
        {
            get { return _BlackfinVersion; }
            set { _BlackfinVersion = value; }
        }

        
        public CVersion FpgaVersion
        {
            get { return _FpgaVersion; }
            set { _FpgaVersion = value; }
        }

        
        public CVersion Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        
        public CVersion XMOSVersion
        {
            get { return _XMOSVersion; }
            set { _XMOSVersion = value; }
        }

        
        /// <summary>
        /// The getter returns the live array, so writing Listeners[i] changes this object directly,
        /// as SetValues and SetDefaultValues do. The setter copies into a fresh array of the
        /// current length: a longer array makes CopyTo throw, and a shorter one leaves the trailing
        /// slots null.
        /// </summary>
        public CAVBStream[] Listeners
        {
            get { return _Listeners; }
            set 
            {
                _Listeners = new CAVBStream[_Listeners.Length];
                value.CopyTo(_Listeners, 0); 
            }
        }
        /// <summary>
        /// The index is unsigned, so only the upper bound matters. Indexes 0 to 3 return the stored
        /// stream, and anything else returns null.
        /// </summary>
        public CAVBStream GetListeners(uint index)
        {
            CAVBStream retValue = null;
            if ((index >= 0) && (index < 4))
            {
                retValue = _Listeners[index];
            }
            return retValue;
        }
        /// <summary>
        /// Stores the reference as given, including null, for indexes 0 to 3 and returns true. Any
        /// larger index changes nothing and returns false.
        /// </summary>
        public bool SetListeners(uint index, CAVBStream listeners)
        {
            bool retValue = false;
            if ((index >= 0) && (index < 4))
            {
                _Listeners[index] = listeners;
                retValue = true;
            }
            return retValue;
        }

        
        /// <summary>
        /// Behaves like Listeners: the getter exposes the live array, and the setter copies into a
        /// new array of the same length.
        /// </summary>
        public CAVBStream[] Talkers
        {
            get { return _Talkers; }
            set 
            {
                _Talkers = new CAVBStream[_Talkers.Length];
                value.CopyTo(_Talkers, 0); 
            }
        }
        /// <summary>
        /// Returns null for any index of 4 or more.
        /// </summary>
        public CAVBStream GetTalkers(uint index)
        {
            CAVBStream retValue = null;
            if ((index >= 0) && (index < 4))
            {
                retValue = _Talkers[index];
            }
            return retValue;
        }
        /// <summary>
        /// Returns false without storing anything when the index is 4 or more.
        /// </summary>
        public bool SetTalkers(uint index, CAVBStream talkers)
        {
            bool retValue = false;
            if ((index >= 0) && (index < 4))
            {
                _Talkers[index] = talkers;
                retValue = true;
            }
            return retValue;
        }
        #endregion

        #region Static Accessors
        /// <summary>
        /// Static metadata that describes each property's range, step, default, read-only flag and
        /// wire ID. The instance setters enforce their own limits in code and do not read these
        /// values.
        /// </summary>
        public static uint SerialNumber_Max { get { return 20; } }
        public static uint SerialNumber_Min { get { return 0; } }
        public static uint SerialNumber_Default { get { return 0; } }
        public static uint SerialNumber_Increment { get { return 1; } }
        public static byte SerialNumber_Precision { get { return 1; } }
        /// <summary>
        /// SerialNumber is flagged read-only here, but the instance setter and SetValue do not
        /// consult this flag.
        /// </summary>
        public static bool SerialNumber_ReadOnly { get { return true; } }
        public static uint SerialNumber_ArrayCount { get { return 0; } }
        public static string SerialNumber_Description 
        {
            get { return "SerialNumber returns the serial number of the object."; }
        }
        /// <summary>
        /// The PropertyID values 108, 118, 139, 140 and 141 are the keys that GetValue and SetValue
        /// switch on, so changing one here means changing those switch cases as well.
        /// </summary>
        public static uint SerialNumber_PropertyID
        {
            get { return 108; }
        }

        public static uint MacAddress_Max { get { return 20; } }
        public static uint MacAddress_Min { get { return 0; } }
        public static uint MacAddress_Default { get { return 0; } }
        public static uint MacAddress_Increment { get { return 1; } }
        public static byte MacAddress_Precision { get { return 1; } }
        public static bool MacAddress_ReadOnly { get { return false; } }
        public static uint MacAddress_ArrayCount { get { return 0; } }
        public static string MacAddress_Description 
        {
            get { return "MacAddress will hold the Mac address of the ethernet port of the device."; }
        }
        public static uint MacAddress_PropertyID
        {
            get { return 118; }
        }

        public static byte NumberTalkers_Max { get { return 4; } }
        public static byte NumberTalkers_Min { get { return 0; } }
        public static byte NumberTalkers_Default { get { return 0; } }
        public static byte NumberTalkers_Increment { get { return 1; } }
        public static byte NumberTalkers_Precision { get { return 1; } }
        public static bool NumberTalkers_ReadOnly { get { return false; } }
        public static uint NumberTalkers_ArrayCount { get { return 0; } }
        public static string NumberTalkers_Description
        {
            get { return "NumberTalkers is the number of AVB transmission streams"; }
        }
        public static uint NumberTalkers_PropertyID
        {
            get { return 139; }
        }

        public static byte NumberListeners_Max { get { return 4; } }
        public static byte NumberListeners_Min { get { return 0; } }
        public static byte NumberListeners_Default { get { return 0; } }
        public static byte NumberListeners_Increment { get { return 1; } }
        public static byte NumberListeners_Precision { get { return 1; } }
        public static bool NumberListeners_ReadOnly { get { return false; } }
        public static uint NumberListeners_ArrayCount { get { return 0; } }
        public static string NumberListeners_Description
        {
            get { return "NumberListeners is the number of AVB stream receivers"; }
        }
        public static uint NumberListeners_PropertyID
        {
            get { return 140; }
        }

        public static byte Linked_Max { get { return 1; } }
        public static byte Linked_Min { get { return 0; } }
        public static byte Linked_Default { get { return 0; } }
        public static byte Linked_Increment { get { return 1; } }
        public static byte Linked_Precision { get { return 1; } }
        public static bool Linked_ReadOnly { get { return false; } }
        public static uint Linked_ArrayCount { get { return 0; } }
        public static string Linked_Description
        {
            get { return "Linked will state whether there are AVB streams flowing or not. 0 = no linked streams, 1 = linked streams."; }
        }
        public static uint Linked_PropertyID
        {
            get { return 141; }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Resets the base, then every setting, version and stream. Each version gets ID 1, and the
        /// stream slots get IDs 0 to 3 in each array.
        /// </summary>
        public override void SetDefaultValues()
        {
            base.SetDefaultValues();
            // Goes through the setters, so each reset raises PropertyChanged. The empty strings
            // pass validation because only null or more than 20 characters is rejected.
            SerialNumber = "";
            MacAddress = "";
            NumberTalkers = 0;
            NumberListeners = 0;
            Linked = 0;
            // Each version record is reset in place and then given ID 1.
            BlackfinVersion.SetDefaultValues();
            BlackfinVersion.ID = 1;
            FpgaVersion.SetDefaultValues();
            FpgaVersion.ID = 1;
            Version.SetDefaultValues();
            Version.ID = 1;
            XMOSVersion.SetDefaultValues();
            XMOSVersion.ID = 1;
            // Recreates any slot that SetListeners or SetTalkers left null before resetting it, so
            // the element ID writes that follow cannot hit a null.
            if (_Listeners[0] == null) { _Listeners[0] = new CAVBStream(); }
            _Listeners[0].SetDefaultValues();
            Listeners[0].ID = 0;
            if (_Listeners[1] == null) { _Listeners[1] = new CAVBStream(); }
            _Listeners[1].SetDefaultValues();
            Listeners[1].ID = 1;
            if (_Listeners[2] == null) { _Listeners[2] = new CAVBStream(); }
            _Listeners[2].SetDefaultValues();
            Listeners[2].ID = 2;
            if (_Listeners[3] == null) { _Listeners[3] = new CAVBStream(); }
            _Listeners[3].SetDefaultValues();
            Listeners[3].ID = 3;
            if (_Talkers[0] == null) { _Talkers[0] = new CAVBStream(); }
            _Talkers[0].SetDefaultValues();
            Talkers[0].ID = 0;
            if (_Talkers[1] == null) { _Talkers[1] = new CAVBStream(); }
            _Talkers[1].SetDefaultValues();
            Talkers[1].ID = 1;
            if (_Talkers[2] == null) { _Talkers[2] = new CAVBStream(); }
            _Talkers[2].SetDefaultValues();
            Talkers[2].ID = 2;
            if (_Talkers[3] == null) { _Talkers[3] = new CAVBStream(); }
            _Talkers[3].SetDefaultValues();
            Talkers[3].ID = 3;
        }
        
        /// <summary>
        /// Copies avb into this object. The scalars go through the setters, so they are validated
        /// and raise notifications, while every version and stream is rebuilt from avb's
        /// counterpart.
        /// </summary>
        public void SetValues(CAVB avb)
        {
            base.SetValues(avb);
            // An avb value that fails this object's validation leaves the current value unchanged.
            SerialNumber = avb.SerialNumber;
            MacAddress = avb.MacAddress;
            NumberTalkers = avb.NumberTalkers;
            NumberListeners = avb.NumberListeners;
            Linked = avb.Linked;
            // Constructs new CVersion objects from avb's, so this object does not keep avb's
            // version references.
            BlackfinVersion = new CVersion(avb.BlackfinVersion);
            FpgaVersion = new CVersion(avb.FpgaVersion);
            Version = new CVersion(avb.Version);
            XMOSVersion = new CVersion(avb.XMOSVersion);
            // Writes through the Listeners getter into the live array. Each slot gets a new
            // CAVBStream built from avb's slot at the same index.
            Listeners[0] = new CAVBStream(avb.Listeners[0]);
            Listeners[1] = new CAVBStream(avb.Listeners[1]);
            Listeners[2] = new CAVBStream(avb.Listeners[2]);
            Listeners[3] = new CAVBStream(avb.Listeners[3]);
            Talkers[0] = new CAVBStream(avb.Talkers[0]);
            Talkers[1] = new CAVBStream(avb.Talkers[1]);
            Talkers[2] = new CAVBStream(avb.Talkers[2]);
            Talkers[3] = new CAVBStream(avb.Talkers[3]);
        }

        /// <summary>
        /// True only for another CAVB whose base part, five scalars, four versions and all eight
        /// stream slots compare equal. The &amp;&amp; chain stops at the first difference.
        /// </summary>
        public override bool Equals(object other)
        {
            bool	retValue = false;
	        if (other is CAVB)
	        {
		        retValue = (base.Equals(other) &&
                		   (_AVB.SerialNumber == ((CAVB)other)._AVB.SerialNumber) && 
		                   (_AVB.MacAddress == ((CAVB)other)._AVB.MacAddress) && 
		                   (_AVB.NumberTalkers == ((CAVB)other)._AVB.NumberTalkers) && 
		                   (_AVB.NumberListeners == ((CAVB)other)._AVB.NumberListeners) && 
		                   (_AVB.Linked == ((CAVB)other)._AVB.Linked) && 
		                   (_BlackfinVersion.Equals(((CAVB)other)._BlackfinVersion)) && 
		                   (_FpgaVersion.Equals(((CAVB)other)._FpgaVersion)) && 
		                   (_Version.Equals(((CAVB)other)._Version)) && 
		                   (_XMOSVersion.Equals(((CAVB)other)._XMOSVersion)) && 
		                   (_Listeners[0].Equals(((CAVB)other)._Listeners[0])) && 
		                   (_Listeners[1].Equals(((CAVB)other)._Listeners[1])) && 
		                   (_Listeners[2].Equals(((CAVB)other)._Listeners[2])) && 
		                   (_Listeners[3].Equals(((CAVB)other)._Listeners[3])) && 
		                   (_Talkers[0].Equals(((CAVB)other)._Talkers[0])) && 
		                   (_Talkers[1].Equals(((CAVB)other)._Talkers[1])) && 
		                   (_Talkers[2].Equals(((CAVB)other)._Talkers[2])) && 
		                   (_Talkers[3].Equals(((CAVB)other)._Talkers[3])));
	        }
            return retValue;
        }

        /// <summary>
        /// Uses only the base part, so instances that differ only in fields declared in this class
        /// share a hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Checks the base and the five scalar settings. The versions and streams are not checked
        /// here.
        /// </summary>
        public override bool IsValid()
        {
            return (base.IsValid() &&
		            IsValidSerialNumber(_AVB.SerialNumber) &&
		            IsValidMacAddress(_AVB.MacAddress) &&
		            IsValidNumberTalkers(_AVB.NumberTalkers) &&
		            IsValidNumberListeners(_AVB.NumberListeners) &&
		            IsValidLinked(_AVB.Linked));
        }

        /// <summary>
        /// Serializes the whole object into one payload of type 57. It returns false if building
        /// any part throws.
        /// </summary>
        public override bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool retValue = true;
            // 57 is the payload type that SetPayloadData requires before it parses anything.
            C1Packet.InitPayload(out payload, 57, 3);
            
            try
            {
                C1Packet.SPayload avb;
                // Every child payload is built before the buffer is sized, because the total
                // length depends on all of them.
                base.GetPayloadData(out avb);
                C1Packet.SPayload serialNumber = C1Packet.CreateStringPayload(_AVB.SerialNumber);
                C1Packet.SPayload macAddress = C1Packet.CreateStringPayload(_AVB.MacAddress);
                C1Packet.SPayload blackfinVersion;
                _BlackfinVersion.GetPayloadData(out blackfinVersion);
                C1Packet.SPayload fpgaVersion;
                _FpgaVersion.GetPayloadData(out fpgaVersion);
                C1Packet.SPayload version;
                _Version.GetPayloadData(out version);
                C1Packet.SPayload xmosVersion;
                _XMOSVersion.GetPayloadData(out xmosVersion);
                C1Packet.SPayload listeners0;
                _Listeners[0].GetPayloadData(out listeners0);
                C1Packet.SPayload listeners1;
                _Listeners[1].GetPayloadData(out listeners1);
                C1Packet.SPayload listeners2;
                _Listeners[2].GetPayloadData(out listeners2);
                C1Packet.SPayload listeners3;
                _Listeners[3].GetPayloadData(out listeners3);
                C1Packet.SPayload talkers0;
                _Talkers[0].GetPayloadData(out talkers0);
                C1Packet.SPayload talkers1;
                _Talkers[1].GetPayloadData(out talkers1);
                C1Packet.SPayload talkers2;
                _Talkers[2].GetPayloadData(out talkers2);
                C1Packet.SPayload talkers3;
                _Talkers[3].GetPayloadData(out talkers3);

                uint index = 0;
		        // The total is each part's Header.PayloadLength plus three single bytes for the
		        // two counts and Linked. The copy steps below advance the offset by exactly these
		        // amounts, so the buffer is filled end to end.
		        uint PayloadLength = avb.Header.PayloadLength +
				                     serialNumber.Header.PayloadLength + 
				                     macAddress.Header.PayloadLength + 
				                     (UInt32)sizeof(byte) +
				                     (UInt32)sizeof(byte) +
				                     (UInt32)sizeof(byte) + 
				                     blackfinVersion.Header.PayloadLength + 
				                     fpgaVersion.Header.PayloadLength + 
				                     version.Header.PayloadLength + 
				                     xmosVersion.Header.PayloadLength + 
				                     listeners0.Header.PayloadLength + 
				                     listeners1.Header.PayloadLength + 
				                     listeners2.Header.PayloadLength + 
				                     listeners3.Header.PayloadLength + 
				                     talkers0.Header.PayloadLength + 
				                     talkers1.Header.PayloadLength + 
				                     talkers2.Header.PayloadLength + 
				                     talkers3.Header.PayloadLength;
		        // Parts are copied in order, and the offset advances after each one.
		        payload.Payload = new byte[PayloadLength];
		        C1Packet.PayloadToByteArray(avb).CopyTo(payload.Payload, index);
		        index += avb.Header.PayloadLength;
                C1Packet.PayloadToByteArray(serialNumber).CopyTo(payload.Payload, index);
		        index += serialNumber.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(macAddress).CopyTo(payload.Payload, index);
		        index += macAddress.Header.PayloadLength;
		        // Three raw bytes follow the two strings. If the base part were 40 bytes and the
		        // string parts 12 and 20, these bytes would land at offsets 72, 73 and 74, and the
		        // Blackfin version would start at 75.
		        payload.Payload[index++] = _AVB.NumberTalkers;
		        payload.Payload[index++] = _AVB.NumberListeners;
		        payload.Payload[index++] = _AVB.Linked;
		        C1Packet.PayloadToByteArray(blackfinVersion).CopyTo(payload.Payload, index);
		        index += blackfinVersion.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(fpgaVersion).CopyTo(payload.Payload, index);
		        index += fpgaVersion.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(version).CopyTo(payload.Payload, index);
		        index += version.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(xmosVersion).CopyTo(payload.Payload, index);
		        index += xmosVersion.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(listeners0).CopyTo(payload.Payload, index);
		        index += listeners0.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(listeners1).CopyTo(payload.Payload, index);
		        index += listeners1.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(listeners2).CopyTo(payload.Payload, index);
		        index += listeners2.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(listeners3).CopyTo(payload.Payload, index);
		        index += listeners3.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(talkers0).CopyTo(payload.Payload, index);
		        index += talkers0.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(talkers1).CopyTo(payload.Payload, index);
		        index += talkers1.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(talkers2).CopyTo(payload.Payload, index);
		        index += talkers2.Header.PayloadLength;
		        C1Packet.PayloadToByteArray(talkers3).CopyTo(payload.Payload, index);
		        index += talkers3.Header.PayloadLength;

		        // Called only after every part has been copied into the buffer.
		        C1Packet.CalculatePayloadLength(ref payload);
             }
            catch
            {
                // On any exception the method reports failure, and payload may hold a partly
                // filled buffer.
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Parses a type-57 payload in the same order GetPayloadData writes it. When
        /// sendNotifications is false, this object's own events are held back and a single "AVB"
        /// notification is raised at the end.
        /// </summary>
        public override bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false, bool sendNotifications = true)
        {
            bool retValue = true;
            // Any other payload type returns false without touching state.
            if (payload.Header.PayloadType == 57)
            {
                try
                {
			        // Clearing the flag affects only this object's OnPropertyChanged. The children
			        // get the sendNotifications argument directly.
			        if (!sendNotifications)
			        {
				        _SendNotification = false;
			        }
                    uint index = 0;

                    // ByteArrayToPayload advances index past each part it reads, so every
                    // following read starts where the previous one ended.
                    C1Packet.SPayload avb = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The base part comes first, matching the first part GetPayloadData writes.
                    base.SetPayloadData(avb, isCopy, sendNotifications);
                    C1Packet.SPayload serialNumber = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // The strings are decoded as UTF-8 and go through the setters, so a string
                    // over 20 characters is read but not stored.
                    SerialNumber = Encoding.UTF8.GetString(serialNumber.Payload);
                    C1Packet.SPayload macAddress = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    MacAddress = Encoding.UTF8.GetString(macAddress.Payload);
                    // The three raw bytes go through the clamping setters. For example, a talker
                    // count of 9 on the wire is stored as 4.
                    NumberTalkers = payload.Payload[index++];
                    NumberListeners = payload.Payload[index++];
                    Linked = payload.Payload[index++];
                    // Each version and stream is updated in place from its own sub-payload, in the
                    // same order as serialization.
                    C1Packet.SPayload blackfinVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    BlackfinVersion.SetPayloadData(blackfinVersion, isCopy, sendNotifications);
                    C1Packet.SPayload fpgaVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    FpgaVersion.SetPayloadData(fpgaVersion, isCopy, sendNotifications);
                    C1Packet.SPayload version = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Version.SetPayloadData(version, isCopy, sendNotifications);
                    C1Packet.SPayload xmosVersion = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    XMOSVersion.SetPayloadData(xmosVersion, isCopy, sendNotifications);
                    C1Packet.SPayload listeners0 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Listeners[0].SetPayloadData(listeners0, isCopy, sendNotifications);
                    C1Packet.SPayload listeners1 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Listeners[1].SetPayloadData(listeners1, isCopy, sendNotifications);
                    C1Packet.SPayload listeners2 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Listeners[2].SetPayloadData(listeners2, isCopy, sendNotifications);
                    C1Packet.SPayload listeners3 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Listeners[3].SetPayloadData(listeners3, isCopy, sendNotifications);
                    C1Packet.SPayload talkers0 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Talkers[0].SetPayloadData(talkers0, isCopy, sendNotifications);
                    C1Packet.SPayload talkers1 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Talkers[1].SetPayloadData(talkers1, isCopy, sendNotifications);
                    C1Packet.SPayload talkers2 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Talkers[2].SetPayloadData(talkers2, isCopy, sendNotifications);
                    C1Packet.SPayload talkers3 = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    Talkers[3].SetPayloadData(talkers3, isCopy, sendNotifications);

			        // Restores notifications and raises one combined "AVB" change in place of the
			        // per-property events that were held back.
			        if (!sendNotifications)
			        {
				        _SendNotification = true;
				        OnPropertyChanged("AVB");
			        }
                }
                catch
                {
                    // Restores notifications after a failed parse, without raising an event.
                    // Fields read before the failure keep their new values.
                    if (!sendNotifications) { _SendNotification = true; }
                    retValue = false;
                }
            }
            else
            {
                // Rejects a payload of a different type.
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// When addNode is true, it extends the given parent path with a node for this object, and
        /// in every case passes the resulting path down to the base and all children. For example,
        /// a parent path of 2 nodes gives this object a 3-node path and each child a 4-node path.
        /// </summary>
        public override void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            if (addNode)
            {
                // The new node holds this object's ID and type 47 and goes after a copy of the
                // parent nodes.
                CIDNode node = new CIDNode();
                node.ObjectID = ID;
                node.Type = 47;
                CIDNode[] newNodes = new CIDNode[nodes.Length + 1];
                for (int x = 0; x < nodes.Length; x++)
                {
                    newNodes[x] = nodes[x];
                }
                newNodes[(newNodes.Length - 1)] = node;
                // LocationID must be fully updated before the calls below, because they all read
                // LocationID.IDNode.
                LocationID.VersionNumber = 1;
		        LocationID.Count = (byte)newNodes.Length;
		        LocationID.IDNode = newNodes;
		        C1Packet.SPayload payload;
		        // TotalSize is taken from the serialized length of the updated LocationID.
		        LocationID.GetPayloadData(out payload);
		        LocationID.TotalSize = payload.Header.PayloadLength;
            }
            // Passes false so the base uses this path as it is and does not add another node for
            // the same object.
            base.SetLocationNodes(LocationID.IDNode, false);
            // Passes true so each child adds its own node below this object's path.
            _BlackfinVersion.SetLocationNodes(LocationID.IDNode, true);
            _FpgaVersion.SetLocationNodes(LocationID.IDNode, true);
            _Version.SetLocationNodes(LocationID.IDNode, true);
            _XMOSVersion.SetLocationNodes(LocationID.IDNode, true);
            foreach (CAVBStream Stream in _Listeners)
            {
                Stream.SetLocationNodes(LocationID.IDNode, true);
            }
            foreach (CAVBStream Stream in _Talkers)
            {
                Stream.SetLocationNodes(LocationID.IDNode, true);
            }
        }

        /// <summary>
        /// Returns this object when locationid matches its path exactly, asks the children when
        /// locationid extends the path, and otherwise returns null.
        /// </summary>
        public override object GetLocalObject(CLocationID locationid)
        {
            object retValue = null;
            CLocationID localId = LocationID;
	        // If this path has 3 nodes, a request with 3 matching nodes returns this object, a
	        // request with 5 nodes whose first 3 match goes to the children, and a request with 2
	        // nodes returns null.
	        if (localId.Count <= locationid.Count)
	        {
		        bool match = true;
                for (ushort x = 0; x < localId.Count; x++)
		        {
			        // Stops at the first node that differs, so a request from a different branch
			        // fails without reaching any child.
			        if (!localId.IDNode[x].Equals(locationid.IDNode[x]))
			        {
				        match = false;
				        break;
			        }
		        }
		        if (match)
		        {
			        // A longer request means the target lies below this object, so the children
			        // are searched in a fixed order.
			        if (locationid.Count > localId.Count)
			        {
                        retValue = GetLocalObjectFromChild(locationid);
			        }
			        else
			        {
				        retValue = this;
			        }
		        }
	        }
            return retValue;
        }

        /// <summary>
        /// Uses the same prefix matching as GetLocalObject. On an exact match it copies obj into
        /// this object, but only when obj is a CAVB.
        /// </summary>
        public override bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool retValue = false;
            CLocationID localId = LocationID;
            if (localId.Count <= locationid.Count)
            {
                bool match = true;
                for (ushort x = 0; x < localId.Count; x++)
                {
                    if (!localId.IDNode[x].Equals(locationid.IDNode[x]))
                    {
                        match = false;
                        break;
                    }
                }
                if (match)
                {
                    if (locationid.Count > localId.Count)
                    {
                        retValue = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CAVB)
                    {
                        // Copies obj's values into this object instead of storing the reference. A
                        // non-CAVB obj on an exact match returns false.
                        SetValues((CAVB)obj);
                        retValue = true;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Looks up the object at locationid. If it is a CAVB, it answers from this instance's
        /// properties by ID; if it is a version or stream, it passes the request to that child. It
        /// returns null when nothing matches.
        /// </summary>
        public override object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object value = GetLocalObject(locationid);
            object retValue = null;
	        if (value != null)
	        {
		        if (value is CAVB)
		        {
			        // The IDs are the PropertyID values declared above. The counts and Linked come
			        // back as boxed bytes.
			        switch(propertyid)
			        {
				        case 108:
					        retValue = SerialNumber;
					        break;
				        case 118:
					        retValue = MacAddress;
					        break;
				        case 139:
					        retValue = NumberTalkers;
					        break;
				        case 140:
					        retValue = NumberListeners;
					        break;
				        case 141:
					        retValue = Linked;
					        break;

				        // Any other ID is passed to CChannel.
				        default:
					        retValue = base.GetValue(locationid, propertyid);
					        break;
			        }
		        }
		        // Child objects resolve their own property IDs.
		        if (value is CVersion)
		        {
			        retValue = ((CVersion)value).GetValue(locationid, propertyid);
		        }
		        if (value is CVersion)
		        {
			        retValue = ((CVersion)value).GetValue(locationid, propertyid);
		        }
		        if (value is CVersion)
		        {
			        retValue = ((CVersion)value).GetValue(locationid, propertyid);
		        }
		        if (value is CVersion)
		        {
			        retValue = ((CVersion)value).GetValue(locationid, propertyid);
		        }
		        if (value is CAVBStream)
		        {
			        retValue = ((CAVBStream)value).GetValue(locationid, propertyid);
		        }
		        if (value is CAVBStream)
		        {
			        retValue = ((CAVBStream)value).GetValue(locationid, propertyid);
		        }
	        }
            return retValue;
        }

        /// <summary>
        /// Routes a write the same way GetValue routes a read. It returns false when locationid
        /// matches nothing.
        /// </summary>
        public override bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool	retValue = false;
            object	localValue = GetLocalObject(locationid);
	        if (localValue != null)
	        {
		        if (localValue is CAVB)
		        {
			        switch(propertyid)
			        {
				        case 108:
					        // Values go through the validating setters, so an invalid string is
					        // silently ignored.
					        SerialNumber = Convert.ToString(value);
					        break;
				        case 118:
					        MacAddress = Convert.ToString(value);
					        break;
				        case 139:
					        // Values from 5 to 255 are clamped to 4 by the setter. A value that
					        // cannot convert to a byte makes Convert.ToByte throw, and this method
					        // does not catch it.
					        NumberTalkers = Convert.ToByte(value);
					        break;
				        case 140:
					        NumberListeners = Convert.ToByte(value);
					        break;
				        case 141:
					        Linked = Convert.ToByte(value);
					        break;

				        default:
					        // Any other ID is passed to CChannel.
					        retValue = base.SetValue(locationid, propertyid, value);
					        break;
			        }
			        retValue = true;
		        }
		        else
		        {
			        // Non-CAVB targets are passed to the matching child type's own SetValue.
			        if (localValue is CVersion)
			        {
				        retValue = ((CVersion)localValue).SetValue(locationid, propertyid, value);
			        }
			        if (localValue is CVersion)
			        {
				        retValue = ((CVersion)localValue).SetValue(locationid, propertyid, value);
			        }
			        if (localValue is CVersion)
			        {
				        retValue = ((CVersion)localValue).SetValue(locationid, propertyid, value);
			        }
			        if (localValue is CVersion)
			        {
				        retValue = ((CVersion)localValue).SetValue(locationid, propertyid, value);
			        }
			        if (localValue is CAVBStream)
			        {
				        retValue = ((CAVBStream)localValue).SetValue(locationid, propertyid, value);
			        }
			        if (localValue is CAVBStream)
			        {
				        retValue = ((CAVBStream)localValue).SetValue(locationid, propertyid, value);
			        }
			        else
			        {
				        retValue = base.SetValue(locationid, propertyid, value);
			        }
		        }
	        }
            return retValue;
        }

        /// <summary>
        /// Rejects null and strings longer than 20 characters, the same limit as SerialNumber_Max.
        /// The empty string is valid.
        /// </summary>
        protected bool IsValidSerialNumber(string serialnumber)
        {
            bool retValue = true;
            if (serialnumber == null || serialnumber.Length < 0 || serialnumber.Length > 20)
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Uses the same rule as the serial number: non-null and at most 20 characters.
        /// </summary>
        protected bool IsValidMacAddress(string macaddress)
        {
            bool retValue = true;
            if (macaddress == null || macaddress.Length < 0 || macaddress.Length > 20)
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Accepts 0 to 4. The setter clamps first, so a value that reaches this check through the
        /// property is always accepted.
        /// </summary>
        protected bool IsValidNumberTalkers(byte numbertalkers)
        {
            bool retValue = true;
            if ((numbertalkers < 0) || (numbertalkers > 4))
            {
                retValue = false;
            }
            else if (((numbertalkers % 1) != 0) && (numbertalkers != 4))
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Accepts 0 to 4, the same range as NumberListeners_Min and NumberListeners_Max.
        /// </summary>
        protected bool IsValidNumberListeners(byte numberlisteners)
        {
            bool retValue = true;
            if ((numberlisteners < 0) || (numberlisteners > 4))
            {
                retValue = false;
            }
            else if (((numberlisteners % 1) != 0) && (numberlisteners != 4))
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Accepts only 0 or 1. The Linked setter caps the value at 1 before calling this.
        /// </summary>
        protected bool IsValidLinked(byte linked)
        {
            bool retValue = true;
            if ((linked < 0) || (linked > 1))
            {
                retValue = false;
            }
            else if (((linked % 1) != 0) && (linked != 1))
            {
                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// The four version comparisons delegate to CVersion.Equals on the stored record.
        /// </summary>
        public bool BlackfinVersionEquals(CVersion other)
        {
            return _BlackfinVersion.Equals(other);
        }

        public bool FpgaVersionEquals(CVersion other)
        {
            return _FpgaVersion.Equals(other);
        }

        public bool VersionEquals(CVersion other)
        {
            return _Version.Equals(other);
        }

        public bool XMOSVersionEquals(CVersion other)
        {
            return _XMOSVersion.Equals(other);
        }

        /// <summary>
        /// Compares slot by slot up to other's length and stops at the first mismatch. An empty
        /// array returns true.
        /// </summary>
        public bool ListenersEquals(CAVBStream[] other)
        {
            bool retValue = true;
            for(int x = 0; x < other.Length; x++)
            {
                retValue = _Listeners[x].Equals(other[x]);
                if (!retValue)
                {
                    break;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Behaves like ListenersEquals for the talker slots: the first mismatch ends the loop and
        /// returns false.
        /// </summary>
        public bool TalkersEquals(CAVBStream[] other)
        {
            bool retValue = true;
            for(int x = 0; x < other.Length; x++)
            {
                retValue = _Talkers[x].Equals(other[x]);
                if (!retValue)
                {
                    break;
                }
            }
            return retValue;
        }

        /// <summary>
        /// Searches the children for the object at locationid in a fixed order: base children
        /// first, then the four versions, then listener slots 0 to 3, then talker slots 0 to 3. The
        /// first non-null result wins. Each child matches against the path that SetLocationNodes
        /// gave it.
        /// </summary>
        protected object GetLocalObjectFromChild(CLocationID locationid)
        {
            object retValue = null;
            
            retValue = base.GetLocalObjectFromChild(locationid);
            if (retValue == null)
            {
                retValue = _BlackfinVersion.GetLocalObject(locationid);   
            }
            if (retValue == null)
            {
                retValue = _FpgaVersion.GetLocalObject(locationid);   
            }
            if (retValue == null)
            {
                retValue = _Version.GetLocalObject(locationid);   
            }
            if (retValue == null)
            {
                retValue = _XMOSVersion.GetLocalObject(locationid);   
            }
            if (retValue == null)
            {
                // Stops at the first stream that claims the location, so later slots are not
                // searched.
                for(int x = 0; x < _Listeners.Length; x++)
                {
                    retValue = _Listeners[x].GetLocalObject(locationid);
                    if (retValue != null)
                    {
                        break;
                    }
                }
            }
            if (retValue == null)
            {
                for (int x = 0; x < _Talkers.Length; x++)
                {
                    retValue = _Talkers[x].GetLocalObject(locationid);
                    if (retValue != null)
                    {
                        break;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Offers obj to the children in the same order as GetLocalObjectFromChild and stops at the
        /// first one that reports success.
        /// </summary>
        protected bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            bool retValue = false;
            retValue = base.SetLocalObjectToChild(locationid, obj);
            if (!retValue)
            {
                retValue = _BlackfinVersion.SetLocalObject(locationid, obj); 
            }
            if (!retValue)
            {
                retValue = _FpgaVersion.SetLocalObject(locationid, obj); 
            }
            if (!retValue)
            {
                retValue = _Version.SetLocalObject(locationid, obj); 
            }
            if (!retValue)
            {
                retValue = _XMOSVersion.SetLocalObject(locationid, obj); 
            }
            if (!retValue)
            {
                // Each stream's SetLocalObject returns false unless the location matches that
                // stream's path.
                for (int x = 0; x < _Listeners.Length; x++)
                {
                    retValue = _Listeners[x].SetLocalObject(locationid, obj);
                    if (retValue)
                    {
                        break;
                    }
                }
            }
            if (!retValue)
            {
                for (int x = 0; x < _Talkers.Length; x++)
                {
                    retValue = _Talkers[x].SetLocalObject(locationid, obj);
                    if (retValue)
                    {
                        break;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Raises PropertyChanged only when there are subscribers and _SendNotification is true.
        /// SetPayloadData uses the flag to hold events back during a quiet load.
        /// </summary>
        protected override void OnPropertyChanged(string name)
        {
            if (this.PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
            }
        }
        #endregion
    };
}

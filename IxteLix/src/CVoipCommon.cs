using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace IxteLix
{
    /// <summary>
    /// Holds one set of VoIP settings. Every property setter clamps the value, validates it, stores
    /// it and then raises PropertyChanged. The static members publish each property's limits,
    /// default, step and property ID.
    /// </summary>
    public class CVoipCommon : IVoipCommon, INotifyPropertyChanged
    {
        // struct containing variables
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
        private struct SVoipCommon
        {
            /// <summary>
            /// GetPayloadData builds the packet field by field, so this struct's layout does not
            /// decide the wire format.
            /// </summary>
            public ushort SipNoAnswerTimeout;
            public ushort SipRetransTimer;
            public byte RTPRTCPLog;
            public byte SipSRTPEnable;
            public byte SipSRTPCipher;
            public byte SipSRTCPEnable;
            public byte DTMFRelayEnable;
            public byte DTMFPayload;
            /// <summary>
            /// Always 17 slots; every index loop and the payload size assume that length.
            /// </summary>
            public byte[] CodecPriority;
            /// <summary>
            /// Kept as a decimal here, but sent and received as a 4-byte float.
            /// </summary>
            public decimal VADThreshold;
            public byte VADNoiseMatching;
            public ushort SipSessionTimer;
            public ushort SipMinSETimer;
            public ushort SipRegistrationTimer;
            public byte VLanPriority;
            public ushort VLanID;
            public byte QosPrecedence;
            public byte QosCustomDSCP;
            /// <summary>
            /// The same ID tags this object's node in SetLocationNodes. SetPayloadData leaves it
            /// alone when isCopy is set.
            /// </summary>
            public UInt32 ID;
            /// <summary>
            /// After any setter call these three hold 0 or 1, because 2 is a toggle command.
            /// </summary>
            public byte SipRTCPEnable;
            public byte VADEnable;
            public byte VLanEnabled;
            /// <summary>
            /// Int32 here and four bytes on the wire, while the setter limits it to 1024..65535.
            /// </summary>
            public Int32 SipRTPBasePort;
            /// <summary>
            /// Never null after construction, since the validators reject null.
            /// </summary>
            public string LocalNumber;
            public string LastNumberDialed;
            public string CallControlLog;
            public string SIPLog;
        }

        // Variables

        // structure _VoipCommon -  Stores all the Common datamembers
        private SVoipCommon _VoipCommon;
        // Defines the location ID
        private CLocationID _LocationID;
        // Turns on or off notification
        private bool _SendNotification = true;

        // constructors
        public CVoipCommon()
        {
            // The storage must exist before SetDefaultValues, which writes through the properties.
            _VoipCommon.CodecPriority = new byte[17];
            _VoipCommon.LocalNumber = String.Empty;
            _VoipCommon.LastNumberDialed = String.Empty;
            _VoipCommon.CallControlLog = String.Empty;
            _VoipCommon.SIPLog = String.Empty;
            // Must come before SetDefaultValues, which ends by resetting _LocationID.
            _LocationID = new CLocationID();
            // SetDefaultValues is virtual, so an override runs here before a derived constructor's
            // own body.
            SetDefaultValues();
        }

        public CVoipCommon(CVoipCommon voipcommon) : this()
        {
            // this() has already installed the defaults, and every field is now overwritten from
            // the source. A null source throws.
            SetValues(voipcommon);
        }


        // destructor
        ~CVoipCommon()
        {

        }

        //   Properties

        //    Get and Set the SipNoAnswerTimeout value

        //SipNoAnswerTimeout
        //Max = 18000
        //Min = 0
        //Default = 18000
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipNoAnswerTimeout will set the no answer timeout in ms.
        //PropertyID = 37
        public UInt16 SipNoAnswerTimeout
        {
            get
            {
                return _VoipCommon.SipNoAnswerTimeout;
            }
            set
            {
                UInt16 newSipNoAnswerTimeout = value;
                // Values above the limit are clamped, not rejected. Example: 20000 is stored as
                // 18000.
                if (newSipNoAnswerTimeout > 18000)
                {
                    newSipNoAnswerTimeout = 18000;
                }
                if (newSipNoAnswerTimeout < 0)
                {
                    newSipNoAnswerTimeout = 0;
                }
                // Validation runs after the clamp. With an increment of 1, every clamped value
                // passes.
                if (IsValidSipNoAnswerTimeout(newSipNoAnswerTimeout))
                {
                    _VoipCommon.SipNoAnswerTimeout = newSipNoAnswerTimeout;
                    // Raised even when the value did not change.
                    OnPropertyChanged("SipNoAnswerTimeout");
                }
            }
        }

        //    Get and Set the SipRetransTimer value

        //SipRetransTimer
        //Max = 65535
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipRetransTimer will set the retransmission timer T1 in ms.
        //PropertyID = 38
        public UInt16 SipRetransTimer
        {
            get
            {
                return _VoipCommon.SipRetransTimer;
            }
            set
            {
                UInt16 newSipRetransTimer = value;
                if (newSipRetransTimer > 65535)
                {
                    newSipRetransTimer = 65535;
                }
                if (newSipRetransTimer < 0)
                {
                    newSipRetransTimer = 0;
                }
                if (IsValidSipRetransTimer(newSipRetransTimer))
                {
                    _VoipCommon.SipRetransTimer = newSipRetransTimer;
                    OnPropertyChanged("SipRetransTimer");
                }
            }
        }

        //    Get and Set the RTPRTCPLog value

        //RTPRTCPLog
        //Max = 15
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //RTPRTCPLog will set the types of events to log.  0 = none, 1 = warning, 2 = information, 3 = warning & information, 4 = error, 5 = warning & error, 6 = information & error, 7 = warning, information, & error, 8 = exception, 9 = warning & exception, 10 = information & exception, 11 = warning, information, & exception, 12 = error & exception, 13 = wanring, error, & exception, 14 = information, error, & exception, 15 = warning, information, error, & exception
        //PropertyID = 39
        public byte RTPRTCPLog
        {
            get
            {
                return _VoipCommon.RTPRTCPLog;
            }
            set
            {
                byte newRTPRTCPLog = value;
                // Example: 20 is stored as 15.
                if (newRTPRTCPLog > 15)
                {
                    newRTPRTCPLog = 15;
                }
                if (newRTPRTCPLog < 0)
                {
                    newRTPRTCPLog = 0;
                }
                if (IsValidRTPRTCPLog(newRTPRTCPLog))
                {
                    _VoipCommon.RTPRTCPLog = newRTPRTCPLog;
                    OnPropertyChanged("RTPRTCPLog");
                }
            }
        }

        //    Get and Set the SipSRTPEnable value

        //SipSRTPEnable
        //Max = 2
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipSRTPEnable will enable, disable, or tell the Voip system to negotiate the SIP SRTP.  0 = disable, 1 = enable, 2 = negotiate.
        //PropertyID = 41
        public byte SipSRTPEnable
        {
            get
            {
                return _VoipCommon.SipSRTPEnable;
            }
            set
            {
                byte newSipSRTPEnable = value;
                // Example: 9 is stored as 2.
                if (newSipSRTPEnable > 2)
                {
                    newSipSRTPEnable = 2;
                }
                if (newSipSRTPEnable < 0)
                {
                    newSipSRTPEnable = 0;
                }
                if (IsValidSipSRTPEnable(newSipSRTPEnable))
                {
                    _VoipCommon.SipSRTPEnable = newSipSRTPEnable;
                    OnPropertyChanged("SipSRTPEnable");
                }
            }
        }

        //    Get and Set the SipSRTPCipher value

        //SipSRTPCipher
        //Max = 2
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipSRTPCipher will set the cipher type of the SIP SRTP.  0 = AES, 1 = DES, 2 = DES3.
        //PropertyID = 42
        public byte SipSRTPCipher
        {
            get
            {
                return _VoipCommon.SipSRTPCipher;
            }
            set
            {
                byte newSipSRTPCipher = value;
                // Example: 5 is stored as 2.
                if (newSipSRTPCipher > 2)
                {
                    newSipSRTPCipher = 2;
                }
                if (newSipSRTPCipher < 0)
                {
                    newSipSRTPCipher = 0;
                }
                if (IsValidSipSRTPCipher(newSipSRTPCipher))
                {
                    _VoipCommon.SipSRTPCipher = newSipSRTPCipher;
                    OnPropertyChanged("SipSRTPCipher");
                }
            }
        }

        //    Get and Set the SipSRTCPEnable value

        //SipSRTCPEnable
        //Max = 2
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipSRTCPEnable will enable the SIP SRTCP.  0 = disable, 1 = enable, 2 = negotiate.
        //PropertyID = 45
        public byte SipSRTCPEnable
        {
            get
            {
                return _VoipCommon.SipSRTCPEnable;
            }
            set
            {
                byte newSipSRTCPEnable = value;
                // Example: 3 is stored as 2.
                if (newSipSRTCPEnable > 2)
                {
                    newSipSRTCPEnable = 2;
                }
                if (newSipSRTCPEnable < 0)
                {
                    newSipSRTCPEnable = 0;
                }
                if (IsValidSipSRTCPEnable(newSipSRTCPEnable))
                {
                    _VoipCommon.SipSRTCPEnable = newSipSRTCPEnable;
                    OnPropertyChanged("SipSRTCPEnable");
                }
            }
        }

        //    Get and Set the DTMFRelayEnable value

        //DTMFRelayEnable
        //Max = 2
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //DTMFRelayEnable will enable the DTMF relay.  0 = in band, 1 = out of band, 2 = not enabled.
        //PropertyID = 46
        public byte DTMFRelayEnable
        {
            get
            {
                return _VoipCommon.DTMFRelayEnable;
            }
            set
            {
                byte newDTMFRelayEnable = value;
                // Example: 200 is stored as 2.
                if (newDTMFRelayEnable > 2)
                {
                    newDTMFRelayEnable = 2;
                }
                if (newDTMFRelayEnable < 0)
                {
                    newDTMFRelayEnable = 0;
                }
                if (IsValidDTMFRelayEnable(newDTMFRelayEnable))
                {
                    _VoipCommon.DTMFRelayEnable = newDTMFRelayEnable;
                    OnPropertyChanged("DTMFRelayEnable");
                }
            }
        }

        //    Get and Set the DTMFPayload value

        //DTMFPayload
        //Max = 127
        //Min = 96
        //Default = 96
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //DTMFPayload will set the payload for DTMF.
        //PropertyID = 47
        public byte DTMFPayload
        {
            get
            {
                return _VoipCommon.DTMFPayload;
            }
            set
            {
                byte newDTMFPayload = value;
                // Values outside 96..127 are pulled to the nearer edge. Example: 50 becomes 96 and
                // 200 becomes 127.
                if (newDTMFPayload > 127)
                {
                    newDTMFPayload = 127;
                }
                if (newDTMFPayload < 96)
                {
                    newDTMFPayload = 96;
                }
                if (IsValidDTMFPayload(newDTMFPayload))
                {
                    _VoipCommon.DTMFPayload = newDTMFPayload;
                    OnPropertyChanged("DTMFPayload");
                }
            }
        }

        //    Get and Set the CodecPriority value

        //CodecPriority
        //Max = 255
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 17
        //CodecPriority will set the priority on each of the codecs.  The codecs are in the following order:  Codec 0: G.722 ? 64 Kbps, Codec 1: G.722 ? 56 Kbps, Codec 2: G.722 ? 48 Kbps, Codec 3: G.711 uLaw, Codec 4: G.711 ALaw, Codec 5: G.729AB, Codec 6: G.723.1 6.3 Kbps, Codec 7: G.723.1 5.3 Kbps. Codecs 8 through 17 are not used.
        //PropertyID = 48             
        public byte[] CodecPriority
        {
            get
            {
                // Returns the stored array itself, not a copy. Writes through it change this
                // instance directly.
                return _VoipCommon.CodecPriority;
            }
            set
            {
                byte[] newCodecPriority = value;
                // A null array throws NullReferenceException here.
                for (int i = 0; i < value.Length; i++)
                {
                    if (!IsValidCodecPriority(newCodecPriority[i]))
                        throw new ArgumentOutOfRangeException("value[" + i + "]", "value is out of range");
                }
                // A fresh 17-slot array is installed before copying. A shorter input leaves
                // trailing zeros. A longer input makes CopyTo throw ArgumentException, leaving the
                // fresh array in place.
                _VoipCommon.CodecPriority = new byte[17];
                // The caller's array is copied, not kept, so later changes to it do not reach this
                // instance.
                newCodecPriority.CopyTo(_VoipCommon.CodecPriority, 0);
            }
        }

        // Method to get a value from the CodecPriority array.
        public byte GetCodecPriority(int index)
        {
            // Invalid index?
            if ((index < 0) || (index >= 17))
                throw new ArgumentOutOfRangeException("index", "index is out of range");
            return _VoipCommon.CodecPriority[index];
        }

        // Method to set a value in the CodecPriority array.
        public bool SetCodecPriority(int index, byte codecpriority)
        {
            bool rv = false;
            // Invalid index, value?
            if ((index >= 0) && (index < 17) && IsValidCodecPriority(codecpriority))
            {
                // Returns false and changes nothing when the index is outside 0..16 or the value
                // fails validation.
                _VoipCommon.CodecPriority[index] = codecpriority;
                rv = true;
            }
            return rv;
        }

        //    Get and Set the VADThreshold value

        //VADThreshold
        //Max = 10
        //Min = -20
        //Default = 0
        //Increment = 0.5
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //VADThreshold will set the threshold at which voice activity detection will begin.
        //PropertyID = 49
        public decimal VADThreshold
        {
            get
            {
                return _VoipCommon.VADThreshold;
            }
            set
            {
                decimal newVADThreshold = value;
                // Example: 12.5 becomes 10 and -30 becomes -20.
                if (newVADThreshold > 10.00m)
                {
                    newVADThreshold = 10.00m;
                }
                if (newVADThreshold < -20.00m)
                {
                    newVADThreshold = -20.00m;
                }
                // In-range values off the 0.5 grid fail here and are ignored without an error.
                // Example: 3.25 leaves the old value in place, while 3.5 is stored.
                if (IsValidVADThreshold(newVADThreshold))
                {
                    _VoipCommon.VADThreshold = newVADThreshold;
                    OnPropertyChanged("VADThreshold");
                }
            }
        }

        //    Get and Set the VADNoiseMatching value

        //VADNoiseMatching
        //Max = 2
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //VADNoiseMatching will set the voice activity detection noise matching algorithm.  0 = none, 1 = level, 2 = G711.
        //PropertyID = 51
        public byte VADNoiseMatching
        {
            get
            {
                return _VoipCommon.VADNoiseMatching;
            }
            set
            {
                byte newVADNoiseMatching = value;
                if (newVADNoiseMatching > 2)
                {
                    newVADNoiseMatching = 2;
                }
                if (newVADNoiseMatching < 0)
                {
                    newVADNoiseMatching = 0;
                }
                if (IsValidVADNoiseMatching(newVADNoiseMatching))
                {
                    _VoipCommon.VADNoiseMatching = newVADNoiseMatching;
                    OnPropertyChanged("VADNoiseMatching");
                }
            }
        }

        //    Get and Set the SipSessionTimer value

        //SipSessionTimer
        //Max = 65535
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipSessionTimer will set the SIP session timer in seconds.
        //PropertyID = 52
        public UInt16 SipSessionTimer
        {
            get
            {
                return _VoipCommon.SipSessionTimer;
            }
            set
            {
                UInt16 newSipSessionTimer = value;
                if (newSipSessionTimer > 65535)
                {
                    newSipSessionTimer = 65535;
                }
                if (newSipSessionTimer < 0)
                {
                    newSipSessionTimer = 0;
                }
                if (IsValidSipSessionTimer(newSipSessionTimer))
                {
                    _VoipCommon.SipSessionTimer = newSipSessionTimer;
                    OnPropertyChanged("SipSessionTimer");
                }
            }
        }

        //    Get and Set the SipMinSETimer value

        //SipMinSETimer
        //Max = 65535
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipMinSETimer will set the minimum value allowed for the session timer in seconds.
        //PropertyID = 53
        public UInt16 SipMinSETimer
        {
            get
            {
                return _VoipCommon.SipMinSETimer;
            }
            set
            {
                UInt16 newSipMinSETimer = value;
                if (newSipMinSETimer > 65535)
                {
                    newSipMinSETimer = 65535;
                }
                if (newSipMinSETimer < 0)
                {
                    newSipMinSETimer = 0;
                }
                if (IsValidSipMinSETimer(newSipMinSETimer))
                {
                    _VoipCommon.SipMinSETimer = newSipMinSETimer;
                    OnPropertyChanged("SipMinSETimer");
                }
            }
        }

        //    Get and Set the SipRegistrationTimer value

        //SipRegistrationTimer
        //Max = 65535
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipRegistrationTimer will set the SIP registration timer in seconds.
        //PropertyID = 54
        public UInt16 SipRegistrationTimer
        {
            get
            {
                return _VoipCommon.SipRegistrationTimer;
            }
            set
            {
                UInt16 newSipRegistrationTimer = value;
                if (newSipRegistrationTimer > 65535)
                {
                    newSipRegistrationTimer = 65535;
                }
                if (newSipRegistrationTimer < 0)
                {
                    newSipRegistrationTimer = 0;
                }
                if (IsValidSipRegistrationTimer(newSipRegistrationTimer))
                {
                    _VoipCommon.SipRegistrationTimer = newSipRegistrationTimer;
                    OnPropertyChanged("SipRegistrationTimer");
                }
            }
        }

        //    Get and Set the VLanPriority value

        //VLanPriority
        //Max = 7
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //VLanPriority sets the VLAN tagging priority for all IP packets.
        //PropertyID = 104
        public byte VLanPriority
        {
            get
            {
                return _VoipCommon.VLanPriority;
            }
            set
            {
                byte newVLanPriority = value;
                // Example: 9 is stored as 7.
                if (newVLanPriority > 7)
                {
                    newVLanPriority = 7;
                }
                if (newVLanPriority < 0)
                {
                    newVLanPriority = 0;
                }
                if (IsValidVLanPriority(newVLanPriority))
                {
                    _VoipCommon.VLanPriority = newVLanPriority;
                    OnPropertyChanged("VLanPriority");
                }
            }
        }

        //    Get and Set the VLanID value

        //VLanID
        //Max = 4094
        //Min = 1
        //Default = 1
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //VLanID sets the VLAN tag ID for all IP packets including SIP.
        //PropertyID = 105
        public UInt16 VLanID
        {
            get
            {
                return _VoipCommon.VLanID;
            }
            set
            {
                UInt16 newVLanID = value;
                // Example: 0 becomes 1 and 5000 becomes 4094.
                if (newVLanID > 4094)
                {
                    newVLanID = 4094;
                }
                if (newVLanID < 1)
                {
                    newVLanID = 1;
                }
                if (IsValidVLanID(newVLanID))
                {
                    _VoipCommon.VLanID = newVLanID;
                    OnPropertyChanged("VLanID");
                }
            }
        }

        //    Get and Set the QosPrecedence value

        //QosPrecedence
        //Max = 8
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //QosPrecedence sets the precedence value for Qos tags on outgoing packets.  0 = best effort, 1 = class 1, 2 = class 2, 3 = class 3, 4 = class 4, 5 - express forwarding, 6 = control 6, 7 = control 7, 8 = custom
        //PropertyID = 106
        public byte QosPrecedence
        {
            get
            {
                return _VoipCommon.QosPrecedence;
            }
            set
            {
                byte newQosPrecedence = value;
                // 8 is the highest value accepted. Example: 12 is stored as 8.
                if (newQosPrecedence > 8)
                {
                    newQosPrecedence = 8;
                }
                if (newQosPrecedence < 0)
                {
                    newQosPrecedence = 0;
                }
                if (IsValidQosPrecedence(newQosPrecedence))
                {
                    _VoipCommon.QosPrecedence = newQosPrecedence;
                    OnPropertyChanged("QosPrecedence");
                }
            }
        }

        //    Get and Set the QosCustomDSCP value

        //QosCustomDSCP
        //Max = 63
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //QosCustomDSCP sets the custom DSCP value.
        //PropertyID = 107
        public byte QosCustomDSCP
        {
            get
            {
                return _VoipCommon.QosCustomDSCP;
            }
            set
            {
                byte newQosCustomDSCP = value;
                // Example: 100 is stored as 63.
                if (newQosCustomDSCP > 63)
                {
                    newQosCustomDSCP = 63;
                }
                if (newQosCustomDSCP < 0)
                {
                    newQosCustomDSCP = 0;
                }
                if (IsValidQosCustomDSCP(newQosCustomDSCP))
                {
                    _VoipCommon.QosCustomDSCP = newQosCustomDSCP;
                    OnPropertyChanged("QosCustomDSCP");
                }
            }
        }

        //    Get and Set the ID value

        //ID
        //Max = 4294967000
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //ID is a value that will uniquely identify an object.
        //PropertyID = 154
        public UInt32 ID
        {
            get
            {
                return _VoipCommon.ID;
            }
            set
            {
                UInt32 newID = value;
                // The limit sits below UInt32.MaxValue. Example: 4294967295 is stored as
                // 4294967000.
                if (newID > 4294967000)
                {
                    newID = 4294967000;
                }
                if (newID < 0)
                {
                    newID = 0;
                }
                if (IsValidID(newID))
                {
                    _VoipCommon.ID = newID;
                    OnPropertyChanged("ID");
                }
            }
        }

        //    Get and Set the SipRTCPEnable value

        //SipRTCPEnable
        //Max = 2
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipRTCPEnable will enable or disable the SIP RTCP.
        //PropertyID = 65598
        public byte SipRTCPEnable
        {
            get
            {
                return _VoipCommon.SipRTCPEnable;
            }
            set
            {
                if (IsValidSipRTCPEnable(value))
                {
                    // Max (2) is a command, not a state. It turns 0 into 1 and lowers any other
                    // stored value by one, so after a toggle the field holds 0 or 1. Example:
                    // stored 1, set 2, result 0.
                    if (value == CVoipCommon.SipRTCPEnable_Max)
                    {
                        if (_VoipCommon.SipRTCPEnable == CVoipCommon.SipRTCPEnable_Min)
                        {
                            _VoipCommon.SipRTCPEnable++;
                        }
                        else
                        {
                            _VoipCommon.SipRTCPEnable--;
                        }
                    }
                    else
                    {
                        _VoipCommon.SipRTCPEnable = value;
                    }
                    // Raised for every accepted value, including one equal to what is already
                    // stored.
                    OnPropertyChanged("SipRTCPEnable");
                }
            }
        }

        //    Get and Set the VADEnable value

        //VADEnable
        //Max = 2
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //VADEnable will enable the voice activity detection.
        //PropertyID = 65599
        public byte VADEnable
        {
            get
            {
                return _VoipCommon.VADEnable;
            }
            set
            {
                if (IsValidVADEnable(value))
                {
                    // As with SipRTCPEnable, 2 toggles between 0 and 1 instead of being stored.
                    // Example: stored 0, set 2, result 1.
                    if (value == CVoipCommon.VADEnable_Max)
                    {
                        if (_VoipCommon.VADEnable == CVoipCommon.VADEnable_Min)
                        {
                            _VoipCommon.VADEnable++;
                        }
                        else
                        {
                            _VoipCommon.VADEnable--;
                        }
                    }
                    else
                    {
                        _VoipCommon.VADEnable = value;
                    }
                    OnPropertyChanged("VADEnable");
                }
            }
        }

        //    Get and Set the VLanEnabled value

        //VLanEnabled
        //Max = 2
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //VLanEnabled will turn on or off the VLAN tagging.  0 = off, 1 = on, 2 = toggle (used in commands only).
        //PropertyID = 65600
        public byte VLanEnabled
        {
            get
            {
                return _VoipCommon.VLanEnabled;
            }
            set
            {
                if (IsValidVLanEnabled(value))
                {
                    // The description calls 2 a toggle used in commands. It flips the stored 0/1
                    // state, and 2 itself is never kept.
                    if (value == CVoipCommon.VLanEnabled_Max)
                    {
                        if (_VoipCommon.VLanEnabled == CVoipCommon.VLanEnabled_Min)
                        {
                            _VoipCommon.VLanEnabled++;
                        }
                        else
                        {
                            _VoipCommon.VLanEnabled--;
                        }
                    }
                    else
                    {
                        _VoipCommon.VLanEnabled = value;
                    }
                    OnPropertyChanged("VLanEnabled");
                }
            }
        }

        //    Get and Set the SipRTPBasePort value

        //SipRTPBasePort
        //Max = 65535
        //Min = 1024
        //Default = 1024
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SipRTPBasePort will set the base port of the SIP RTP.
        //PropertyID = 65601
        public Int32 SipRTPBasePort
        {
            get
            {
                return _VoipCommon.SipRTPBasePort;
            }
            set
            {
                Int32 newSipRTPBasePort = value;
                // Example: 80 becomes 1024 and 70000 becomes 65535. Because the type is Int32,
                // negative input also arrives here and lands at 1024.
                if (newSipRTPBasePort > 65535)
                {
                    newSipRTPBasePort = 65535;
                }
                if (newSipRTPBasePort < 1024)
                {
                    newSipRTPBasePort = 1024;
                }
                if (IsValidSipRTPBasePort(newSipRTPBasePort))
                {
                    _VoipCommon.SipRTPBasePort = newSipRTPBasePort;
                    OnPropertyChanged("SipRTPBasePort");
                }
            }
        }

        //    Get and Set the LocalNumber value

        //LocalNumber
        //Max = 16
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //PhoneNumber will store the local phone number.
        //PropertyID = 65602
        public string LocalNumber
        {
            get
            {
                return _VoipCommon.LocalNumber;
            }
            set
            {
                string newLocalNumber = value;
                // Null or text longer than 16 characters is ignored silently, and the old value
                // stays.
                if (IsValidLocalNumber(newLocalNumber))
                {
                    _VoipCommon.LocalNumber = newLocalNumber;
                    OnPropertyChanged("LocalNumber");
                }
            }
        }

        //    Get and Set the LastNumberDialed value

        //LastNumberDialed
        //Max = 45
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //PhoneNumber will store the last phone number dialed.
        //PropertyID = 65603
        public string LastNumberDialed
        {
            get
            {
                return _VoipCommon.LastNumberDialed;
            }
            set
            {
                string newLastNumberDialed = value;
                // Null or text longer than 45 characters is ignored silently, and the old value
                // stays.
                if (IsValidLastNumberDialed(newLastNumberDialed))
                {
                    _VoipCommon.LastNumberDialed = newLastNumberDialed;
                    OnPropertyChanged("LastNumberDialed");
                }
            }
        }

        //    Get and Set the CallControlLog value

        //CallControlLog
        //Max = 5000
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //CallControlLog will hold the log for the call control.
        //PropertyID = 65604
        public string CallControlLog
        {
            get
            {
                return _VoipCommon.CallControlLog;
            }
            set
            {
                string newCallControlLog = value;
                // Null or text longer than 5000 characters is ignored silently, and the old value
                // stays.
                if (IsValidCallControlLog(newCallControlLog))
                {
                    _VoipCommon.CallControlLog = newCallControlLog;
                    OnPropertyChanged("CallControlLog");
                }
            }
        }

        //    Get and Set the SIPLog value

        //SIPLog
        //Max = 5000
        //Min = 0
        //Default = 0
        //Increment = 1
        //Precision = 1
        //ReadOnly = false
        //ArrayCount = 0
        //SIPLog will hold the log for the SIP.
        //PropertyID = 65605
        public string SIPLog
        {
            get
            {
                return _VoipCommon.SIPLog;
            }
            set
            {
                string newSIPLog = value;
                // Null or text longer than 5000 characters is ignored silently, and the old value
                // stays.
                if (IsValidSIPLog(newSIPLog))
                {
                    _VoipCommon.SIPLog = newSIPLog;
                    OnPropertyChanged("SIPLog");
                }
            }
        }

        /// <summary>
        /// Stores the given reference, so the instance shares it with the caller. Raises no change
        /// notification.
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

        //    Get Specific Information about the SipNoAnswerTimeout value

        public static UInt16 SipNoAnswerTimeout_Max
        {
            // The setter clamps with the literal 18000, not this property. A new limit must be
            // changed in both places, and the same holds for every _Max and _Min below.
            get
            {
                return 18000;
            }
        }

        public static UInt16 SipNoAnswerTimeout_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 SipNoAnswerTimeout_Default
        {
            get
            {
                return 18000;
            }
        }

        public static UInt16 SipNoAnswerTimeout_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipNoAnswerTimeout_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipNoAnswerTimeout_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipNoAnswerTimeout_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipNoAnswerTimeout_Description
        {
            get
            {
                return "SipNoAnswerTimeout will set the no answer timeout in ms.";
            }
        }

        public static UInt32 SipNoAnswerTimeout_PropertyID
        {
            get
            {
                // GetValue and SetValue switch on the literal 37, so a new ID must be changed
                // there as well. The same holds for every _PropertyID below.
                return 37;
            }
        }

        //    Get Specific Information about the SipRetransTimer value

        public static UInt16 SipRetransTimer_Max
        {
            get
            {
                return 65535;
            }
        }

        public static UInt16 SipRetransTimer_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 SipRetransTimer_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 SipRetransTimer_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipRetransTimer_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipRetransTimer_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipRetransTimer_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipRetransTimer_Description
        {
            get
            {
                return "SipRetransTimer will set the retransmission timer T1 in ms.";
            }
        }

        public static UInt32 SipRetransTimer_PropertyID
        {
            get
            {
                return 38;
            }
        }

        //	  Get Specific Information about the RTPRTCPLog value

        public static byte RTPRTCPLog_Max
        {
            get
            {
                return 15;
            }
        }

        public static byte RTPRTCPLog_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte RTPRTCPLog_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte RTPRTCPLog_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte RTPRTCPLog_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool RTPRTCPLog_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 RTPRTCPLog_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string RTPRTCPLog_Description
        {
            get
            {
                return "RTPRTCPLog will set the types of events to log. 0 = none, 1 = warning, 2 = information, 3 = warning & information, 4 = error, 5 = warning & error, 6 = information & error, 7 = warning, information, & error, 8 = exception, 9 = warning & exception, 10 = information & exception, 11 = warning, information, & exception, 12 = error & exception, 13 = wanring, error, & exception, 14 = information, error, & exception, 15 = warning, information, error, & exception";
            }
        }

        public static UInt32 RTPRTCPLog_PropertyID
        {
            get
            {
                return 39;
            }
        }

        //	  Get Specific Information about the SipSRTPEnable value

        public static byte SipSRTPEnable_Max
        {
            get
            {
                return 2;
            }
        }

        public static byte SipSRTPEnable_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte SipSRTPEnable_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte SipSRTPEnable_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipSRTPEnable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipSRTPEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipSRTPEnable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipSRTPEnable_Description
        {
            get
            {
                return "SipSRTPEnable will enable, disable, or tell the Voip system to negotiate the SIP SRTP. 0 = disable, 1 = enable, 2 = negotiate.";
            }
        }

        public static UInt32 SipSRTPEnable_PropertyID
        {
            get
            {
                return 41;
            }
        }

        //	  Get Specific Information about the SipSRTPCipher value

        public static byte SipSRTPCipher_Max
        {
            get
            {
                return 2;
            }
        }

        public static byte SipSRTPCipher_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte SipSRTPCipher_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte SipSRTPCipher_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipSRTPCipher_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipSRTPCipher_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipSRTPCipher_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipSRTPCipher_Description
        {
            get
            {
                return "SipSRTPCipher will set the cipher type of the SIP SRTP. 0 = AES, 1 = DES, 2 = DES3.";
            }
        }

        public static UInt32 SipSRTPCipher_PropertyID
        {
            get
            {
                return 42;
            }
        }

        //	  Get Specific Information about the SipSRTCPEnable value

        public static byte SipSRTCPEnable_Max
        {
            get
            {
                return 2;
            }
        }

        public static byte SipSRTCPEnable_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte SipSRTCPEnable_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte SipSRTCPEnable_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipSRTCPEnable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipSRTCPEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipSRTCPEnable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipSRTCPEnable_Description
        {
            get
            {
                return "SipSRTCPEnable will enable the SIP SRTCP. 0 = disable, 1 = enable, 2 = negotiate.";
            }
        }

        public static UInt32 SipSRTCPEnable_PropertyID
        {
            get
            {
                return 45;
            }
        }

        //	  Get Specific Information about the DTMFRelayEnable value

        public static byte DTMFRelayEnable_Max
        {
            get
            {
                return 2;
            }
        }

        public static byte DTMFRelayEnable_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte DTMFRelayEnable_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte DTMFRelayEnable_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte DTMFRelayEnable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool DTMFRelayEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 DTMFRelayEnable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string DTMFRelayEnable_Description
        {
            get
            {
                return "DTMFRelayEnable will enable the DTMF relay. 0 = in band, 1 = out of band, 2 = not enabled.";
            }
        }

        public static UInt32 DTMFRelayEnable_PropertyID
        {
            get
            {
                return 46;
            }
        }

        //	  Get Specific Information about the DTMFPayload value

        public static byte DTMFPayload_Max
        {
            get
            {
                return 127;
            }
        }

        public static byte DTMFPayload_Min
        {
            get
            {
                return 96;
            }
        }

        public static byte DTMFPayload_Default
        {
            get
            {
                return 96;
            }
        }

        public static byte DTMFPayload_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte DTMFPayload_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool DTMFPayload_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 DTMFPayload_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string DTMFPayload_Description
        {
            get
            {
                return "DTMFPayload will set the payload for DTMF.";
            }
        }

        public static UInt32 DTMFPayload_PropertyID
        {
            get
            {
                return 47;
            }
        }

        //	  Get Specific Information about the CodecPriority value

        public static byte CodecPriority_Max
        {
            get
            {
                return 255;
            }
        }

        public static byte CodecPriority_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte CodecPriority_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte CodecPriority_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte CodecPriority_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool CodecPriority_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 CodecPriority_ArrayCount
        {
            get
            {
                return 17;
            }
        }

        public static string CodecPriority_Description
        {
            get
            {
                return "CodecPriority will set the priority on each of the codecs. The codecs are in the following order: Codec 0: G.722 ? 64 Kbps, Codec 1: G.722 ? 56 Kbps, Codec 2: G.722 ? 48 Kbps, Codec 3: G.711 uLaw, Codec 4: G.711 ALaw, Codec 5: G.729AB, Codec 6: G.723.1 6.3 Kbps, Codec 7: G.723.1 5.3 Kbps. Codecs 8 through 17 are not used.";
            }
        }

        public static UInt32 CodecPriority_PropertyID
        {
            get
            {
                return 48;
            }
        }

        //	  Get Specific Information about the VADThreshold value

        public static decimal VADThreshold_Max
        {
            get
            {
                return 10.00m;
            }
        }

        public static decimal VADThreshold_Min
        {
            get
            {
                return -20.00m;
            }
        }

        public static decimal VADThreshold_Default
        {
            get
            {
                return 0.00m;
            }
        }

        public static decimal VADThreshold_Increment
        {
            get
            {
                return 0.50m;
            }
        }

        public static byte VADThreshold_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VADThreshold_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 VADThreshold_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string VADThreshold_Description
        {
            get
            {
                return "VADThreshold will set the threshold at which voice activity detection will begin.";
            }
        }

        public static UInt32 VADThreshold_PropertyID
        {
            get
            {
                return 49;
            }
        }

        //	  Get Specific Information about the VADNoiseMatching value

        public static byte VADNoiseMatching_Max
        {
            get
            {
                return 2;
            }
        }

        public static byte VADNoiseMatching_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte VADNoiseMatching_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte VADNoiseMatching_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte VADNoiseMatching_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VADNoiseMatching_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 VADNoiseMatching_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string VADNoiseMatching_Description
        {
            get
            {
                return "VADNoiseMatching will set the voice activity detection noise matching algorithm. 0 = none, 1 = level, 2 = G711.";
            }
        }

        public static UInt32 VADNoiseMatching_PropertyID
        {
            get
            {
                return 51;
            }
        }

        //	  Get Specific Information about the SipSessionTimer value

        public static UInt16 SipSessionTimer_Max
        {
            get
            {
                return 65535;
            }
        }

        public static UInt16 SipSessionTimer_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 SipSessionTimer_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 SipSessionTimer_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipSessionTimer_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipSessionTimer_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipSessionTimer_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipSessionTimer_Description
        {
            get
            {
                return "SipSessionTimer will set the SIP session timer in seconds.";
            }
        }

        public static UInt32 SipSessionTimer_PropertyID
        {
            get
            {
                return 52;
            }
        }

        //	  Get Specific Information about the SipMinSETimer value

        public static UInt16 SipMinSETimer_Max
        {
            get
            {
                return 65535;
            }
        }

        public static UInt16 SipMinSETimer_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 SipMinSETimer_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 SipMinSETimer_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipMinSETimer_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipMinSETimer_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipMinSETimer_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipMinSETimer_Description
        {
            get
            {
                return "SipMinSETimer will set the minimum value allowed for the session timer in seconds.";
            }
        }

        public static UInt32 SipMinSETimer_PropertyID
        {
            get
            {
                return 53;
            }
        }

        //	  Get Specific Information about the SipRegistrationTimer value

        public static UInt16 SipRegistrationTimer_Max
        {
            get
            {
                return 65535;
            }
        }

        public static UInt16 SipRegistrationTimer_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 SipRegistrationTimer_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt16 SipRegistrationTimer_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipRegistrationTimer_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipRegistrationTimer_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipRegistrationTimer_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipRegistrationTimer_Description
        {
            get
            {
                return "SipRegistrationTimer will set the SIP registration timer in seconds.";
            }
        }

        public static UInt32 SipRegistrationTimer_PropertyID
        {
            get
            {
                return 54;
            }
        }

        //	  Get Specific Information about the VLanPriority value

        public static byte VLanPriority_Max
        {
            get
            {
                return 7;
            }
        }

        public static byte VLanPriority_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte VLanPriority_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte VLanPriority_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte VLanPriority_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VLanPriority_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 VLanPriority_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string VLanPriority_Description
        {
            get
            {
                return "VLanPriority sets the VLAN tagging priority for all IP packets.";
            }
        }

        public static UInt32 VLanPriority_PropertyID
        {
            get
            {
                return 104;
            }
        }

        //	  Get Specific Information about the VLanID value

        public static UInt16 VLanID_Max
        {
            get
            {
                return 4094;
            }
        }

        public static UInt16 VLanID_Min
        {
            get
            {
                return 1;
            }
        }

        public static UInt16 VLanID_Default
        {
            get
            {
                return 1;
            }
        }

        public static UInt16 VLanID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte VLanID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VLanID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 VLanID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string VLanID_Description
        {
            get
            {
                return "VLanID sets the VLAN tag ID for all IP packets including SIP.";
            }
        }

        public static UInt32 VLanID_PropertyID
        {
            get
            {
                return 105;
            }
        }

        //	  Get Specific Information about the QosPrecedence value

        public static byte QosPrecedence_Max
        {
            get
            {
                return 8;
            }
        }

        public static byte QosPrecedence_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte QosPrecedence_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte QosPrecedence_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte QosPrecedence_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool QosPrecedence_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 QosPrecedence_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string QosPrecedence_Description
        {
            get
            {
                return "QosPrecedence sets the precedence value for Qos tags on outgoing packets. 0 = best effort, 1 = class 1, 2 = class 2, 3 = class 3, 4 = class 4, 5 - express forwarding, 6 = control 6, 7 = control 7, 8 = custom";
            }
        }

        public static UInt32 QosPrecedence_PropertyID
        {
            get
            {
                return 106;
            }
        }

        //	  Get Specific Information about the QosCustomDSCP value

        public static byte QosCustomDSCP_Max
        {
            get
            {
                return 63;
            }
        }

        public static byte QosCustomDSCP_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte QosCustomDSCP_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte QosCustomDSCP_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte QosCustomDSCP_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool QosCustomDSCP_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 QosCustomDSCP_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string QosCustomDSCP_Description
        {
            get
            {
                return "QosCustomDSCP sets the custom DSCP value.";
            }
        }

        public static UInt32 QosCustomDSCP_PropertyID
        {
            get
            {
                return 107;
            }
        }

        //	  Get Specific Information about the ID value

        public static UInt32 ID_Max
        {
            get
            {
                return 4294967000;
            }
        }

        public static UInt32 ID_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 ID_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 ID_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte ID_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool ID_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 ID_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string ID_Description
        {
            get
            {
                return "ID is a value that will uniquely identify an object.";
            }
        }

        public static UInt32 ID_PropertyID
        {
            get
            {
                return 154;
            }
        }

        //	  Get Specific Information about the SipRTCPEnable value

        public static byte SipRTCPEnable_Max
        {
            get
            {
                return 2;
            }
        }

        public static byte SipRTCPEnable_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte SipRTCPEnable_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte SipRTCPEnable_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipRTCPEnable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipRTCPEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipRTCPEnable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipRTCPEnable_Description
        {
            get
            {
                return "SipRTCPEnable will enable or disable the SIP RTCP.";
            }
        }

        public static UInt32 SipRTCPEnable_PropertyID
        {
            get
            {
                return 65598;
            }
        }

        //	  Get Specific Information about the VADEnable value

        public static byte VADEnable_Max
        {
            get
            {
                return 2;
            }
        }

        public static byte VADEnable_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte VADEnable_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte VADEnable_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte VADEnable_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VADEnable_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 VADEnable_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string VADEnable_Description
        {
            get
            {
                return "VADEnable will enable the voice activity detection.";
            }
        }

        public static UInt32 VADEnable_PropertyID
        {
            get
            {
                return 65599;
            }
        }

        //	  Get Specific Information about the VLanEnabled value

        public static byte VLanEnabled_Max
        {
            get
            {
                return 2;
            }
        }

        public static byte VLanEnabled_Min
        {
            get
            {
                return 0;
            }
        }

        public static byte VLanEnabled_Default
        {
            get
            {
                return 0;
            }
        }

        public static byte VLanEnabled_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte VLanEnabled_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool VLanEnabled_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 VLanEnabled_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string VLanEnabled_Description
        {
            get
            {
                return "VLanEnabled will turn on or off the VLAN tagging. 0 = off, 1 = on, 2 = toggle (used in commands only).";
            }
        }

        public static UInt32 VLanEnabled_PropertyID
        {
            get
            {
                return 65600;
            }
        }

        //	  Get Specific Information about the SipRTPBasePort value

        public static Int32 SipRTPBasePort_Max
        {
            get
            {
                return 65535;
            }
        }

        public static Int32 SipRTPBasePort_Min
        {
            get
            {
                return 1024;
            }
        }

        public static Int32 SipRTPBasePort_Default
        {
            get
            {
                return 1024;
            }
        }

        public static Int32 SipRTPBasePort_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SipRTPBasePort_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SipRTPBasePort_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SipRTPBasePort_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SipRTPBasePort_Description
        {
            get
            {
                return "SipRTPBasePort will set the base port of the SIP RTP.";
            }
        }

        public static UInt32 SipRTPBasePort_PropertyID
        {
            get
            {
                return 65601;
            }
        }

        //	  Get Specific Information about the LocalNumber value

        public static UInt32 LocalNumber_Max
        {
            get
            {
                return 16;
            }
        }

        public static UInt32 LocalNumber_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 LocalNumber_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 LocalNumber_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte LocalNumber_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool LocalNumber_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 LocalNumber_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string LocalNumber_Description
        {
            get
            {
                return "PhoneNumber will store the local phone number.";
            }
        }

        public static UInt32 LocalNumber_PropertyID
        {
            get
            {
                return 65602;
            }
        }

        //	  Get Specific Information about the LastNumberDialed value

        public static UInt32 LastNumberDialed_Max
        {
            get
            {
                return 45;
            }
        }

        public static UInt32 LastNumberDialed_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 LastNumberDialed_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 LastNumberDialed_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte LastNumberDialed_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool LastNumberDialed_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 LastNumberDialed_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string LastNumberDialed_Description
        {
            get
            {
                return "PhoneNumber will store the last phone number dialed.";
            }
        }

        public static UInt32 LastNumberDialed_PropertyID
        {
            get
            {
                return 65603;
            }
        }

        //	  Get Specific Information about the CallControlLog value

        public static UInt32 CallControlLog_Max
        {
            get
            {
                return 5000;
            }
        }

        public static UInt32 CallControlLog_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 CallControlLog_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 CallControlLog_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte CallControlLog_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool CallControlLog_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 CallControlLog_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string CallControlLog_Description
        {
            get
            {
                return "CallControlLog will hold the log for the call control.";
            }
        }

        public static UInt32 CallControlLog_PropertyID
        {
            get
            {
                return 65604;
            }
        }

        //	  Get Specific Information about the SIPLog value

        public static UInt32 SIPLog_Max
        {
            get
            {
                return 5000;
            }
        }

        public static UInt32 SIPLog_Min
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 SIPLog_Default
        {
            get
            {
                return 0;
            }
        }

        public static UInt32 SIPLog_Increment
        {
            get
            {
                return 1;
            }
        }

        public static byte SIPLog_Precision
        {
            get
            {
                return 1;
            }
        }

        public static bool SIPLog_ReadOnly
        {
            get
            {
                return false;
            }
        }

        public static UInt32 SIPLog_ArrayCount
        {
            get
            {
                return 0;
            }
        }

        public static string SIPLog_Description
        {
            get
            {
                return "SIPLog will hold the log for the SIP.";
            }
        }

        public static UInt32 SIPLog_PropertyID
        {
            get
            {
                return 65605;
            }
        }


        //    Methods

        //    Initialization Methods
        //	  Sets all the datamembers to the default values

        public virtual void SetDefaultValues()
        {
            // Defaults go through the setters, so each one is checked and raises its own
            // notification.
            this.SipNoAnswerTimeout = CVoipCommon.SipNoAnswerTimeout_Default;
            this.SipRetransTimer = CVoipCommon.SipRetransTimer_Default;
            this.RTPRTCPLog = CVoipCommon.RTPRTCPLog_Default;
            this.SipSRTPEnable = CVoipCommon.SipSRTPEnable_Default;
            this.SipSRTPCipher = CVoipCommon.SipSRTPCipher_Default;
            this.SipSRTCPEnable = CVoipCommon.SipSRTCPEnable_Default;
            this.DTMFRelayEnable = CVoipCommon.DTMFRelayEnable_Default;
            this.DTMFPayload = CVoipCommon.DTMFPayload_Default;
            // This replaces the array, so an array handed out earlier by the getter no longer
            // reflects this instance.
            _VoipCommon.CodecPriority = new byte[17] {CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default,
		CVoipCommon.CodecPriority_Default};
            this.VADThreshold = CVoipCommon.VADThreshold_Default;
            this.VADNoiseMatching = CVoipCommon.VADNoiseMatching_Default;
            this.SipSessionTimer = CVoipCommon.SipSessionTimer_Default;
            this.SipMinSETimer = CVoipCommon.SipMinSETimer_Default;
            this.SipRegistrationTimer = CVoipCommon.SipRegistrationTimer_Default;
            this.VLanPriority = CVoipCommon.VLanPriority_Default;
            this.VLanID = CVoipCommon.VLanID_Default;
            this.QosPrecedence = CVoipCommon.QosPrecedence_Default;
            this.QosCustomDSCP = CVoipCommon.QosCustomDSCP_Default;
            this.ID = CVoipCommon.ID_Default;
            // 0 is stored directly; only 2 takes the toggle path.
            this.SipRTCPEnable = CVoipCommon.SipRTCPEnable_Default;
            this.VADEnable = CVoipCommon.VADEnable_Default;
            this.VLanEnabled = CVoipCommon.VLanEnabled_Default;
            this.SipRTPBasePort = CVoipCommon.SipRTPBasePort_Default;
            // Empty strings pass validation because every minimum length is 0.
            this.LocalNumber = "";
            this.LastNumberDialed = "";
            this.CallControlLog = "";
            this.SIPLog = "";
            this._LocationID.SetDefaultValues();
        }

        //    Copies the values of another instance to this one.

        /// <summary>
        /// Set the instance's datamembers to the values of another instance.
        /// </summary>
        /// <param name="voipcommon">Instance from which to get the values.</param>
        public void SetValues(CVoipCommon voipcommon)
        {
            // Goes through the setters, so each copied value is checked again and notifies on its
            // own.
            this.SipNoAnswerTimeout = voipcommon.SipNoAnswerTimeout;
            this.SipRetransTimer = voipcommon.SipRetransTimer;
            this.RTPRTCPLog = voipcommon.RTPRTCPLog;
            this.SipSRTPEnable = voipcommon.SipSRTPEnable;
            this.SipSRTPCipher = voipcommon.SipSRTPCipher;
            this.SipSRTCPEnable = voipcommon.SipSRTCPEnable;
            this.DTMFRelayEnable = voipcommon.DTMFRelayEnable;
            this.DTMFPayload = voipcommon.DTMFPayload;
            // Copied element by element into this instance's own array, so the two instances never
            // share it.
            this.CodecPriority[0] = voipcommon.CodecPriority[0];
            this.CodecPriority[1] = voipcommon.CodecPriority[1];
            this.CodecPriority[2] = voipcommon.CodecPriority[2];
            this.CodecPriority[3] = voipcommon.CodecPriority[3];
            this.CodecPriority[4] = voipcommon.CodecPriority[4];
            this.CodecPriority[5] = voipcommon.CodecPriority[5];
            this.CodecPriority[6] = voipcommon.CodecPriority[6];
            this.CodecPriority[7] = voipcommon.CodecPriority[7];
            this.CodecPriority[8] = voipcommon.CodecPriority[8];
            this.CodecPriority[9] = voipcommon.CodecPriority[9];
            this.CodecPriority[10] = voipcommon.CodecPriority[10];
            this.CodecPriority[11] = voipcommon.CodecPriority[11];
            this.CodecPriority[12] = voipcommon.CodecPriority[12];
            this.CodecPriority[13] = voipcommon.CodecPriority[13];
            this.CodecPriority[14] = voipcommon.CodecPriority[14];
            this.CodecPriority[15] = voipcommon.CodecPriority[15];
            this.CodecPriority[16] = voipcommon.CodecPriority[16];
            this.VADThreshold = voipcommon.VADThreshold;
            this.VADNoiseMatching = voipcommon.VADNoiseMatching;
            this.SipSessionTimer = voipcommon.SipSessionTimer;
            this.SipMinSETimer = voipcommon.SipMinSETimer;
            this.SipRegistrationTimer = voipcommon.SipRegistrationTimer;
            this.VLanPriority = voipcommon.VLanPriority;
            this.VLanID = voipcommon.VLanID;
            this.QosPrecedence = voipcommon.QosPrecedence;
            this.QosCustomDSCP = voipcommon.QosCustomDSCP;
            this.ID = voipcommon.ID;
            // The source holds 0 or 1 after any setter call, so these copy straight across without
            // toggling.
            this.SipRTCPEnable = voipcommon.SipRTCPEnable;
            this.VADEnable = voipcommon.VADEnable;
            this.VLanEnabled = voipcommon.VLanEnabled;
            this.SipRTPBasePort = voipcommon.SipRTPBasePort;
            this.LocalNumber = voipcommon.LocalNumber;
            this.LastNumberDialed = voipcommon.LastNumberDialed;
            this.CallControlLog = voipcommon.CallControlLog;
            this.SIPLog = voipcommon.SIPLog;
            // Builds a new CLocationID from the source's, so the two instances do not share one.
            // Assigning it raises no change notification.
            this.LocationID = new CLocationID(voipcommon.LocationID);
        }

        //     uses the System.Object methods

        public override bool Equals(object other)
        {
            bool rv = false;
            // Any object that is not a CVoipCommon, null included, gives false.
            if (other is CVoipCommon)
            {
                // Compares every stored field, all 17 codec slots and the location ID. Strings
                // compare exactly, character by character.
                rv = (_VoipCommon.SipNoAnswerTimeout == ((CVoipCommon)other)._VoipCommon.SipNoAnswerTimeout)
                && (_VoipCommon.SipRetransTimer == ((CVoipCommon)other)._VoipCommon.SipRetransTimer)
                && (_VoipCommon.RTPRTCPLog == ((CVoipCommon)other)._VoipCommon.RTPRTCPLog)
                && (_VoipCommon.SipSRTPEnable == ((CVoipCommon)other)._VoipCommon.SipSRTPEnable)
                && (_VoipCommon.SipSRTPCipher == ((CVoipCommon)other)._VoipCommon.SipSRTPCipher)
                && (_VoipCommon.SipSRTCPEnable == ((CVoipCommon)other)._VoipCommon.SipSRTCPEnable)
                && (_VoipCommon.DTMFRelayEnable == ((CVoipCommon)other)._VoipCommon.DTMFRelayEnable)
                && (_VoipCommon.DTMFPayload == ((CVoipCommon)other)._VoipCommon.DTMFPayload)
                && (_VoipCommon.CodecPriority[0] == ((CVoipCommon)other)._VoipCommon.CodecPriority[0])
                && (_VoipCommon.CodecPriority[1] == ((CVoipCommon)other)._VoipCommon.CodecPriority[1])
                && (_VoipCommon.CodecPriority[2] == ((CVoipCommon)other)._VoipCommon.CodecPriority[2])
                && (_VoipCommon.CodecPriority[3] == ((CVoipCommon)other)._VoipCommon.CodecPriority[3])
                && (_VoipCommon.CodecPriority[4] == ((CVoipCommon)other)._VoipCommon.CodecPriority[4])
                && (_VoipCommon.CodecPriority[5] == ((CVoipCommon)other)._VoipCommon.CodecPriority[5])
                && (_VoipCommon.CodecPriority[6] == ((CVoipCommon)other)._VoipCommon.CodecPriority[6])
                && (_VoipCommon.CodecPriority[7] == ((CVoipCommon)other)._VoipCommon.CodecPriority[7])
                && (_VoipCommon.CodecPriority[8] == ((CVoipCommon)other)._VoipCommon.CodecPriority[8])
                && (_VoipCommon.CodecPriority[9] == ((CVoipCommon)other)._VoipCommon.CodecPriority[9])
                && (_VoipCommon.CodecPriority[10] == ((CVoipCommon)other)._VoipCommon.CodecPriority[10])
                && (_VoipCommon.CodecPriority[11] == ((CVoipCommon)other)._VoipCommon.CodecPriority[11])
                && (_VoipCommon.CodecPriority[12] == ((CVoipCommon)other)._VoipCommon.CodecPriority[12])
                && (_VoipCommon.CodecPriority[13] == ((CVoipCommon)other)._VoipCommon.CodecPriority[13])
                && (_VoipCommon.CodecPriority[14] == ((CVoipCommon)other)._VoipCommon.CodecPriority[14])
                && (_VoipCommon.CodecPriority[15] == ((CVoipCommon)other)._VoipCommon.CodecPriority[15])
                && (_VoipCommon.CodecPriority[16] == ((CVoipCommon)other)._VoipCommon.CodecPriority[16])
                && (_VoipCommon.VADThreshold == ((CVoipCommon)other)._VoipCommon.VADThreshold)
                && (_VoipCommon.VADNoiseMatching == ((CVoipCommon)other)._VoipCommon.VADNoiseMatching)
                && (_VoipCommon.SipSessionTimer == ((CVoipCommon)other)._VoipCommon.SipSessionTimer)
                && (_VoipCommon.SipMinSETimer == ((CVoipCommon)other)._VoipCommon.SipMinSETimer)
                && (_VoipCommon.SipRegistrationTimer == ((CVoipCommon)other)._VoipCommon.SipRegistrationTimer)
                && (_VoipCommon.VLanPriority == ((CVoipCommon)other)._VoipCommon.VLanPriority)
                && (_VoipCommon.VLanID == ((CVoipCommon)other)._VoipCommon.VLanID)
                && (_VoipCommon.QosPrecedence == ((CVoipCommon)other)._VoipCommon.QosPrecedence)
                && (_VoipCommon.QosCustomDSCP == ((CVoipCommon)other)._VoipCommon.QosCustomDSCP)
                && (_VoipCommon.ID == ((CVoipCommon)other)._VoipCommon.ID)
                && (_VoipCommon.SipRTCPEnable == ((CVoipCommon)other)._VoipCommon.SipRTCPEnable)
                && (_VoipCommon.VADEnable == ((CVoipCommon)other)._VoipCommon.VADEnable)
                && (_VoipCommon.VLanEnabled == ((CVoipCommon)other)._VoipCommon.VLanEnabled)
                && (_VoipCommon.SipRTPBasePort == ((CVoipCommon)other)._VoipCommon.SipRTPBasePort)
                && (_VoipCommon.LocalNumber == ((CVoipCommon)other)._VoipCommon.LocalNumber)
                && (_VoipCommon.LastNumberDialed == ((CVoipCommon)other)._VoipCommon.LastNumberDialed)
                && (_VoipCommon.CallControlLog == ((CVoipCommon)other)._VoipCommon.CallControlLog)
                && (_VoipCommon.SIPLog == ((CVoipCommon)other)._VoipCommon.SIPLog)
                && (_LocationID.Equals(((CVoipCommon)other)._LocationID));
            }
            return rv;
        }

        public override int GetHashCode()
        {
            return _VoipCommon.ID.GetHashCode();
        }

        //    Checks to whether this instance had been initialized with legal values.

        /// <summary>
        /// Checks to see whether this instance had been initialized with legal values.
        /// </summary>
        /// <returns>True if the instance has legal values, false if not.</returns>
        public virtual bool IsValid()
        {
            return IsValidSipNoAnswerTimeout(_VoipCommon.SipNoAnswerTimeout)
            && IsValidSipRetransTimer(_VoipCommon.SipRetransTimer)
            && IsValidRTPRTCPLog(_VoipCommon.RTPRTCPLog)
            && IsValidSipSRTPEnable(_VoipCommon.SipSRTPEnable)
            && IsValidSipSRTPCipher(_VoipCommon.SipSRTPCipher)
            && IsValidSipSRTCPEnable(_VoipCommon.SipSRTCPEnable)
            && IsValidDTMFRelayEnable(_VoipCommon.DTMFRelayEnable)
            && IsValidDTMFPayload(_VoipCommon.DTMFPayload)
            && IsValidCodecPriority(_VoipCommon.CodecPriority[0])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[1])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[2])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[3])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[4])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[5])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[6])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[7])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[8])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[9])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[10])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[11])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[12])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[13])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[14])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[15])
            && IsValidCodecPriority(_VoipCommon.CodecPriority[16])
            && IsValidVADThreshold(_VoipCommon.VADThreshold)
            && IsValidVADNoiseMatching(_VoipCommon.VADNoiseMatching)
            && IsValidSipSessionTimer(_VoipCommon.SipSessionTimer)
            && IsValidSipMinSETimer(_VoipCommon.SipMinSETimer)
            && IsValidSipRegistrationTimer(_VoipCommon.SipRegistrationTimer)
            && IsValidVLanPriority(_VoipCommon.VLanPriority)
            && IsValidVLanID(_VoipCommon.VLanID)
            && IsValidQosPrecedence(_VoipCommon.QosPrecedence)
            && IsValidQosCustomDSCP(_VoipCommon.QosCustomDSCP)
            && IsValidID(_VoipCommon.ID)
            && IsValidSipRTCPEnable(_VoipCommon.SipRTCPEnable)
            && IsValidVADEnable(_VoipCommon.VADEnable)
            && IsValidVLanEnabled(_VoipCommon.VLanEnabled)
            && IsValidSipRTPBasePort(_VoipCommon.SipRTPBasePort)
            && IsValidLocalNumber(_VoipCommon.LocalNumber)
            && IsValidLastNumberDialed(_VoipCommon.LastNumberDialed)
            && IsValidCallControlLog(_VoipCommon.CallControlLog)
            && IsValidSIPLog(_VoipCommon.SIPLog);
        }

        // software can call GetPayload() to get the data in a payload
        //   to put in a packet
        public virtual bool GetPayloadData(out C1Packet.SPayload payload)
        {
            bool rv = true;
            // 27 is the payload type that SetPayloadData checks before it reads anything.
            C1Packet.InitPayload(out payload, 27, 3);
            try
            {
                // Convert datamembers to payload byte array
                C1Packet.SPayload LocalNumberPayload = C1Packet.CreateStringPayload(_VoipCommon.LocalNumber, 0);
                C1Packet.SPayload LastNumberDialedPayload = C1Packet.CreateStringPayload(_VoipCommon.LastNumberDialed, 0);
                C1Packet.SPayload CallControlLogPayload = C1Packet.CreateStringPayload(_VoipCommon.CallControlLog, 0);
                C1Packet.SPayload SIPLogPayload = C1Packet.CreateStringPayload(_VoipCommon.SIPLog, 0);
                C1Packet.SPayload LocationIDPayload;
                // The location ID is serialized first so that its length can join the size total
                // before the array is allocated.
                _LocationID.GetPayloadData(out LocationIDPayload);
                UInt32 index = 0;

                // Calculate packet size
                UInt32 size = 49 +
                     CVoipCommon.CodecPriority_ArrayCount * sizeof(byte) +
                     LocalNumberPayload.Header.PayloadLength +
                     LastNumberDialedPayload.Header.PayloadLength +
                     CallControlLogPayload.Header.PayloadLength +
                     SIPLogPayload.Header.PayloadLength +
                     LocationIDPayload.Header.PayloadLength;

                // The fixed part adds up to 49 bytes: 2 + 2 for the first two timers, 6 one-byte
                // settings, 16 for the threshold slot, 1 for noise matching, 6 for three timers, 1
                // for VLAN priority, 2 for the VLAN ID, 2 for the QoS bytes, 4 for ID, 3 for the
                // enable bytes and 4 for the base port. The 17 codec bytes bring it to 66, and the
                // five nested payloads follow.
                payload.Payload = new byte[size];

                // Copy the bytes to the payload
                BitConverter.GetBytes(_VoipCommon.SipNoAnswerTimeout).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);
                BitConverter.GetBytes(_VoipCommon.SipRetransTimer).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);
                payload.Payload[index++] = _VoipCommon.RTPRTCPLog;
                payload.Payload[index++] = _VoipCommon.SipSRTPEnable;
                payload.Payload[index++] = _VoipCommon.SipSRTPCipher;
                payload.Payload[index++] = _VoipCommon.SipSRTCPEnable;
                payload.Payload[index++] = _VoipCommon.DTMFRelayEnable;
                payload.Payload[index++] = _VoipCommon.DTMFPayload;
                payload.Payload[index++] = _VoipCommon.CodecPriority[0];
                payload.Payload[index++] = _VoipCommon.CodecPriority[1];
                payload.Payload[index++] = _VoipCommon.CodecPriority[2];
                payload.Payload[index++] = _VoipCommon.CodecPriority[3];
                payload.Payload[index++] = _VoipCommon.CodecPriority[4];
                payload.Payload[index++] = _VoipCommon.CodecPriority[5];
                payload.Payload[index++] = _VoipCommon.CodecPriority[6];
                payload.Payload[index++] = _VoipCommon.CodecPriority[7];
                payload.Payload[index++] = _VoipCommon.CodecPriority[8];
                payload.Payload[index++] = _VoipCommon.CodecPriority[9];
                payload.Payload[index++] = _VoipCommon.CodecPriority[10];
                payload.Payload[index++] = _VoipCommon.CodecPriority[11];
                payload.Payload[index++] = _VoipCommon.CodecPriority[12];
                payload.Payload[index++] = _VoipCommon.CodecPriority[13];
                payload.Payload[index++] = _VoipCommon.CodecPriority[14];
                payload.Payload[index++] = _VoipCommon.CodecPriority[15];
                payload.Payload[index++] = _VoipCommon.CodecPriority[16];
                // VADThreshold goes out as a 4-byte float inside a 16-byte slot. The other 12
                // bytes stay zero because the array is freshly allocated. SetPayloadData reads the
                // float and then skips the same 16 bytes, so both sides must change together.
                // Example: -3.5m is written as the float -3.5 and read back as -3.5m.
                BitConverter.GetBytes((float)_VoipCommon.VADThreshold).CopyTo(payload.Payload, index);
                index += sizeof(decimal);
                payload.Payload[index++] = _VoipCommon.VADNoiseMatching;
                BitConverter.GetBytes(_VoipCommon.SipSessionTimer).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);
                BitConverter.GetBytes(_VoipCommon.SipMinSETimer).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);
                BitConverter.GetBytes(_VoipCommon.SipRegistrationTimer).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);
                payload.Payload[index++] = _VoipCommon.VLanPriority;
                BitConverter.GetBytes(_VoipCommon.VLanID).CopyTo(payload.Payload, index);
                index += sizeof(UInt16);
                payload.Payload[index++] = _VoipCommon.QosPrecedence;
                payload.Payload[index++] = _VoipCommon.QosCustomDSCP;
                BitConverter.GetBytes(_VoipCommon.ID).CopyTo(payload.Payload, index);
                index += sizeof(UInt32);
                payload.Payload[index++] = _VoipCommon.SipRTCPEnable;
                payload.Payload[index++] = _VoipCommon.VADEnable;
                payload.Payload[index++] = _VoipCommon.VLanEnabled;
                BitConverter.GetBytes(_VoipCommon.SipRTPBasePort).CopyTo(payload.Payload, index);
                index += sizeof(Int32);
                // The index advances by the nested header's PayloadLength. That length must equal
                // the byte count PayloadToByteArray produces, or the following parts land at the
                // wrong offset and the size total is off.
                C1Packet.PayloadToByteArray(LocalNumberPayload).CopyTo(payload.Payload, index);
                index += LocalNumberPayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(LastNumberDialedPayload).CopyTo(payload.Payload, index);
                index += LastNumberDialedPayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(CallControlLogPayload).CopyTo(payload.Payload, index);
                index += CallControlLogPayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(SIPLogPayload).CopyTo(payload.Payload, index);
                index += SIPLogPayload.Header.PayloadLength;
                C1Packet.PayloadToByteArray(LocationIDPayload).CopyTo(payload.Payload, index);
                index += LocationIDPayload.Header.PayloadLength;
                
                // Calculate the Payload length;
                C1Packet.CalculatePayloadLength(ref payload);
                
            }
            catch
            {
                // Any exception while building ends here with false. The payload may then hold a
                // partly filled array.
                rv = false;
            }

            return rv;
        }

        // software can call SetPayload() to set the data
        //   using the data in a payload
        /// <summary>
        /// Sets the datamembers to the values in the byte array in the packet payload.
        /// Notification is sent when the datamembers change value.
        /// </summary>
        /// <param name="payload">The payload containing the values.</param>
        /// <param name="isCopy">Flag to determine whether the ID and location data is set
        /// or not.</param>
        /// <param name="sendNotifications">Flag to determine whether to send notifications
        /// immediately(true) or once when it is complete(false).</param>
        /// <returns>True if successful, false if not.</returns>
        public virtual bool SetPayloadData(C1Packet.SPayload payload, bool isCopy = false,
           bool sendNotifications = true)
        {
            bool rv = true;
            // Payloads of any other type are refused before any field is touched.
            if (payload.Header.PayloadType == 27)
            {
                try
                {
                    // In batched mode, per-field events are muted here. One event named
                    // "VoipCommon" is raised after the last field.
                    if (!sendNotifications)
                        _SendNotification = false;

                    // Convert Payload to Datamembers
                    UInt32 index = 0;
                    // Each value passes through its property setter. Bytes outside a range are
                    // clamped or ignored rather than stored raw.
                    this.SipNoAnswerTimeout = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += sizeof(UInt16);
                    this.SipRetransTimer = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += sizeof(UInt16);
                    this.RTPRTCPLog = payload.Payload[index++];
                    this.SipSRTPEnable = payload.Payload[index++];
                    this.SipSRTPCipher = payload.Payload[index++];
                    this.SipSRTCPEnable = payload.Payload[index++];
                    this.DTMFRelayEnable = payload.Payload[index++];
                    this.DTMFPayload = payload.Payload[index++];
                    // These writes go straight into the array the getter returns. They skip the
                    // range check and raise no change notification.
                    this.CodecPriority[0] = payload.Payload[index++];
                    this.CodecPriority[1] = payload.Payload[index++];
                    this.CodecPriority[2] = payload.Payload[index++];
                    this.CodecPriority[3] = payload.Payload[index++];
                    this.CodecPriority[4] = payload.Payload[index++];
                    this.CodecPriority[5] = payload.Payload[index++];
                    this.CodecPriority[6] = payload.Payload[index++];
                    this.CodecPriority[7] = payload.Payload[index++];
                    this.CodecPriority[8] = payload.Payload[index++];
                    this.CodecPriority[9] = payload.Payload[index++];
                    this.CodecPriority[10] = payload.Payload[index++];
                    this.CodecPriority[11] = payload.Payload[index++];
                    this.CodecPriority[12] = payload.Payload[index++];
                    this.CodecPriority[13] = payload.Payload[index++];
                    this.CodecPriority[14] = payload.Payload[index++];
                    this.CodecPriority[15] = payload.Payload[index++];
                    this.CodecPriority[16] = payload.Payload[index++];
                    // Reads only the 4-byte float, then skips the whole 16-byte slot, matching the
                    // writer.
                    this.VADThreshold = (decimal)BitConverter.ToSingle(payload.Payload, (int)index);
                    index += sizeof(decimal);
                    this.VADNoiseMatching = payload.Payload[index++];
                    this.SipSessionTimer = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += sizeof(UInt16);
                    this.SipMinSETimer = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += sizeof(UInt16);
                    this.SipRegistrationTimer = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += sizeof(UInt16);
                    this.VLanPriority = payload.Payload[index++];
                    this.VLanID = BitConverter.ToUInt16(payload.Payload, (int)index);
                    index += sizeof(UInt16);
                    this.QosPrecedence = payload.Payload[index++];
                    this.QosCustomDSCP = payload.Payload[index++];
                    // With isCopy the stored ID is kept. The index still moves past the four ID
                    // bytes so the later fields stay aligned.
                    if (!isCopy)
                        this.ID = BitConverter.ToUInt32(payload.Payload, (int)index);
                    index += sizeof(UInt32);
                    // A 2 in any of these three bytes is taken by the setter as a toggle of the
                    // current state, not stored as 2.
                    this.SipRTCPEnable = payload.Payload[index++];
                    this.VADEnable = payload.Payload[index++];
                    this.VLanEnabled = payload.Payload[index++];
                    this.SipRTPBasePort = BitConverter.ToInt32(payload.Payload, (int)index);
                    index += sizeof(Int32);
                    C1Packet.SPayload LocalNumberPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    // Decoded as UTF-8. Text longer than the setter's character limit is dropped,
                    // and the previous value stays.
                    this.LocalNumber = System.Text.Encoding.UTF8.GetString(LocalNumberPayload.Payload);
                    C1Packet.SPayload LastNumberDialedPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    this.LastNumberDialed = System.Text.Encoding.UTF8.GetString(LastNumberDialedPayload.Payload);
                    C1Packet.SPayload CallControlLogPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    this.CallControlLog = System.Text.Encoding.UTF8.GetString(CallControlLogPayload.Payload);
                    C1Packet.SPayload SIPLogPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    this.SIPLog = System.Text.Encoding.UTF8.GetString(SIPLogPayload.Payload);
                    // The location ID is parsed even with isCopy, so the index moves past it the
                    // same way in both cases.
                    C1Packet.SPayload LocationIDPayload = C1Packet.ByteArrayToPayload(payload.Payload, ref index);
                    if (!isCopy)
                        this.LocationID.SetPayloadData(LocationIDPayload, isCopy, sendNotifications);

                    if (!sendNotifications)
                    {
                        // "VoipCommon" is not a property name, so listeners must treat it as "any
                        // field may have changed".
                        _SendNotification = true;
                        // Send a notification when they are all set
                        OnPropertyChanged("VoipCommon");
                    }
                }
                catch
                {
                    // A short or malformed payload ends here with false. Fields read before the
                    // failure keep their new values.
                    if (!sendNotifications) { _SendNotification = true; }
                    rv = false;
                }

            }
            else
                rv = false;

            return rv;
        }

        ///<summary>
        /// Sets the location nodes
        ///</summary>
        /// <param name="nodes">The array of CIDNodes to use.</param>
        /// <param name="addNode">Flag to determine whether to add this object to the end
        /// of the array or not.</param>
        /// <remarks>This method is used in conjunction with the
        /// framework library which provides the list the software reads from.</remarks>
        public virtual void SetLocationNodes(CIDNode[] nodes, bool addNode = true)
        {
            // With addNode false, nothing changes.
            if (addNode)
            {
                CIDNode instance = new CIDNode();
                // The node carries the current ID, so ID must be set before this call to appear in
                // the path.
                instance.ObjectID = ID;
                // Type 17 marks the node added for this object.
                instance.Type = 17;
                // A null nodes array throws here. The caller's array is copied, not changed.
                CIDNode[] newnodes = new CIDNode[nodes.Length + 1];
                for (int ctr = 0; ctr < nodes.Length; ctr++)
                {
                    newnodes[ctr] = nodes[ctr];
                }
                newnodes[newnodes.Length - 1] = instance;

                this.LocationID.VersionNumber = 1;
                // Count is a byte, so 256 or more nodes wrap around. Example: 256 nodes give a
                // Count of 0.
                this.LocationID.Count = (byte)newnodes.Length;
                this.LocationID.IDNode = newnodes;
                // Get the total size
                C1Packet.SPayload payload;
                // Must follow the IDNode and Count assignments, because TotalSize is the length of
                // the serialized result.
                this.LocationID.GetPayloadData(out payload);
                this.LocationID.TotalSize = payload.Header.PayloadLength;
            }
        }

        /// <summary>
        /// Checks the Location ID to see if it is local and returns a local known object.
        /// </summary>
        /// <param name="locationid">The location ID being requested.</param>
        /// <returns>If this class owns the ID, return a reference to the object of
        /// the ID, if not return null.</returns>
        public virtual object GetLocalObject(CLocationID locationid)
        {
            object retobject = null;

            CLocationID ourid = this.LocationID;
            // Our path must be a prefix of the requested one. Example: ours has 2 nodes; a request
            // of 3 whose first 2 match goes to the child lookup, a matching request of 2 returns
            // this object, and a request of 1 returns null.
            if (ourid.Count <= locationid.Count)
            {
                bool isequal = true;
                // Compare IDs to see if the ID is owned by of one of this class's children
                for (ushort i = 0; i < ourid.Count; i++)
                {
                    if (!ourid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        isequal = false;
                        break;
                    }
                }
                if (isequal)
                {
                    // In this class the child lookup always returns null.
                    if (locationid.Count > ourid.Count)
                    {
                        // Give the child a chance to get an object reference
                        retobject = GetLocalObjectFromChild(locationid);
                    }
                    else
                        retobject = this;
                }
            }
            // return null if we don't own the id
            return retobject;
        }

        /// <summary>
        /// Sets the local object if the object is this class and returns true.
        /// </summary>
        /// <param name="locationid">The location ID got get data from.</param>
        /// <param name="obj">The object set the information from.</param>
        /// <returns>If this class knows the object, return true and set the datamembers
        /// to the object values, if not return false.</returns>
        public virtual bool SetLocalObject(CLocationID locationid, object obj)
        {
            bool rv = false;
            CLocationID ourid = this.LocationID;
            // Uses the same prefix rule as GetLocalObject.
            if (ourid.Count <= locationid.Count)
            {
                bool isequal = true;
                // Compare IDs to see if the ID is owned by of one of this class's 
                //  children
                for (ushort i = 0; i < ourid.Count; i++)
                {
                    if (!ourid.IDNode[i].Equals(locationid.IDNode[i]))
                    {
                        isequal = false;
                        break;
                    }
                }
                if (isequal)
                {
                    if (locationid.Count > ourid.Count)
                    {
                        // Give the child a chance to set the object
                        rv = SetLocalObjectToChild(locationid, obj);
                    }
                    else if (obj is CVoipCommon)
                    {
                        // A matching path with an object of another type returns false and leaves
                        // this object unchanged.
                        this.SetValues((CVoipCommon)obj);
                        rv = true;
                    }
                }
            }
            return rv;
        }

        /// <summary>
        /// Gets a value from the object.
        /// </summary>
        /// <param name="locationid">The location ID to get the value from.</param>
        /// <param name="propertyid">The property ID to get the value from.</param>
        /// <returns>An object instance containing the value.</returns>
        public virtual object GetValue(CLocationID locationid, UInt32 propertyid)
        {
            object returnValue = null;

            // Null unless the requested location is this object's ID or one below it.
            object retobject = GetLocalObject(locationid);
            if (retobject != null)
            {
                if (retobject is CVoipCommon)
                {
                    // An unknown property ID falls through and returns null.
                    switch (propertyid)
                    {
                        case 37:
                            returnValue = SipNoAnswerTimeout;
                            break;
                        case 38:
                            returnValue = SipRetransTimer;
                            break;
                        case 39:
                            returnValue = RTPRTCPLog;
                            break;
                        case 41:
                            returnValue = SipSRTPEnable;
                            break;
                        case 42:
                            returnValue = SipSRTPCipher;
                            break;
                        case 45:
                            returnValue = SipSRTCPEnable;
                            break;
                        case 46:
                            returnValue = DTMFRelayEnable;
                            break;
                        case 47:
                            returnValue = DTMFPayload;
                            break;
                        case 48:
                            // Returns the stored array, so a caller can change it without
                            // validation.
                            returnValue = CodecPriority;
                            break;
                        case 49:
                            returnValue = VADThreshold;
                            break;
                        case 51:
                            returnValue = VADNoiseMatching;
                            break;
                        case 52:
                            returnValue = SipSessionTimer;
                            break;
                        case 53:
                            returnValue = SipMinSETimer;
                            break;
                        case 54:
                            returnValue = SipRegistrationTimer;
                            break;
                        case 104:
                            returnValue = VLanPriority;
                            break;
                        case 105:
                            returnValue = VLanID;
                            break;
                        case 106:
                            returnValue = QosPrecedence;
                            break;
                        case 107:
                            returnValue = QosCustomDSCP;
                            break;
                        case 154:
                            returnValue = ID;
                            break;
                        case 65598:
                            returnValue = SipRTCPEnable;
                            break;
                        case 65599:
                            returnValue = VADEnable;
                            break;
                        case 65600:
                            returnValue = VLanEnabled;
                            break;
                        case 65601:
                            returnValue = SipRTPBasePort;
                            break;
                        case 65602:
                            returnValue = LocalNumber;
                            break;
                        case 65603:
                            returnValue = LastNumberDialed;
                            break;
                        case 65604:
                            returnValue = CallControlLog;
                            break;
                        case 65605:
                            returnValue = SIPLog;
                            break;
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Sets a value in this property list.
        /// </summary>
        /// <param name="locationid">The location ID to set the value in.</param>
        /// <param name="propertyid">The property ID to set the value in.</param>
        /// <param name="value">The object containing the value to be set.</param>
        /// <returns>True if successful, false if not.</returns>
        public virtual bool SetValue(CLocationID locationid, UInt32 propertyid, object value)
        {
            bool rv = false;
            object retobject = GetLocalObject(locationid);
            if (retobject != null)
            {
                if (retobject is CVoipCommon)
                {
                    // Convert throws when a value does not fit the target type. For example,
                    // Convert.ToByte(300) raises OverflowException before the setter's clamp can
                    // act, and nothing here catches it.
                    switch (propertyid)
                    {
                        case 37:
                            this.SipNoAnswerTimeout = Convert.ToUInt16(value);
                            break;
                        case 38:
                            this.SipRetransTimer = Convert.ToUInt16(value);
                            break;
                        case 39:
                            this.RTPRTCPLog = Convert.ToByte(value);
                            break;
                        case 41:
                            this.SipSRTPEnable = Convert.ToByte(value);
                            break;
                        case 42:
                            this.SipSRTPCipher = Convert.ToByte(value);
                            break;
                        case 45:
                            this.SipSRTCPEnable = Convert.ToByte(value);
                            break;
                        case 46:
                            this.DTMFRelayEnable = Convert.ToByte(value);
                            break;
                        case 47:
                            this.DTMFPayload = Convert.ToByte(value);
                            break;
                        case 48:
                            // Anything other than a byte array throws InvalidCastException.
                            this.CodecPriority = (byte[])value;
                            break;
                        case 49:
                            this.VADThreshold = Convert.ToDecimal(value);
                            break;
                        case 51:
                            this.VADNoiseMatching = Convert.ToByte(value);
                            break;
                        case 52:
                            this.SipSessionTimer = Convert.ToUInt16(value);
                            break;
                        case 53:
                            this.SipMinSETimer = Convert.ToUInt16(value);
                            break;
                        case 54:
                            this.SipRegistrationTimer = Convert.ToUInt16(value);
                            break;
                        case 104:
                            this.VLanPriority = Convert.ToByte(value);
                            break;
                        case 105:
                            this.VLanID = Convert.ToUInt16(value);
                            break;
                        case 106:
                            this.QosPrecedence = Convert.ToByte(value);
                            break;
                        case 107:
                            this.QosCustomDSCP = Convert.ToByte(value);
                            break;
                        case 154:
                            this.ID = Convert.ToUInt32(value);
                            break;
                        case 65598:
                            this.SipRTCPEnable = Convert.ToByte(value);
                            break;
                        case 65599:
                            this.VADEnable = Convert.ToByte(value);
                            break;
                        case 65600:
                            this.VLanEnabled = Convert.ToByte(value);
                            break;
                        case 65601:
                            this.SipRTPBasePort = Convert.ToInt32(value);
                            break;
                        case 65602:
                            // Convert.ToString turns null into an empty string, so passing null
                            // clears the field.
                            this.LocalNumber = Convert.ToString(value);
                            break;
                        case 65603:
                            this.LastNumberDialed = Convert.ToString(value);
                            break;
                        case 65604:
                            this.CallControlLog = Convert.ToString(value);
                            break;
                        case 65605:
                            this.SIPLog = Convert.ToString(value);
                            break;
                    }
                    // Returns true once the location matches, even for an unknown property ID or a
                    // value the setter ignored.
                    rv = true;
                }
            }
            // we don't own the ID
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="sipnoanswertimeout">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipNoAnswerTimeout(UInt16 sipnoanswertimeout)
        {
            bool rv = true;
            // Accepts Min..Max inclusive, and then only values on the increment grid counted from
            // zero. Max is accepted even when it is off the grid. With an increment of 1, every
            // in-range integer passes.
            if (sipnoanswertimeout < CVoipCommon.SipNoAnswerTimeout_Min ||
                     sipnoanswertimeout > CVoipCommon.SipNoAnswerTimeout_Max)
                rv = false;
            else if ((sipnoanswertimeout % CVoipCommon.SipNoAnswerTimeout_Increment) != 0 &&
                    sipnoanswertimeout != CVoipCommon.SipNoAnswerTimeout_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="sipretranstimer">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipRetransTimer(UInt16 sipretranstimer)
        {
            bool rv = true;
            if (sipretranstimer < CVoipCommon.SipRetransTimer_Min ||
                     sipretranstimer > CVoipCommon.SipRetransTimer_Max)
                rv = false;
            else if ((sipretranstimer % CVoipCommon.SipRetransTimer_Increment) != 0 &&
                    sipretranstimer != CVoipCommon.SipRetransTimer_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="rtprtcplog">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidRTPRTCPLog(byte rtprtcplog)
        {
            bool rv = true;
            if (rtprtcplog < CVoipCommon.RTPRTCPLog_Min ||
                     rtprtcplog > CVoipCommon.RTPRTCPLog_Max)
                rv = false;
            else if ((rtprtcplog % CVoipCommon.RTPRTCPLog_Increment) != 0 &&
                    rtprtcplog != CVoipCommon.RTPRTCPLog_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="sipsrtpenable">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipSRTPEnable(byte sipsrtpenable)
        {
            bool rv = true;
            if (sipsrtpenable < CVoipCommon.SipSRTPEnable_Min ||
                     sipsrtpenable > CVoipCommon.SipSRTPEnable_Max)
                rv = false;
            else if ((sipsrtpenable % CVoipCommon.SipSRTPEnable_Increment) != 0 &&
                    sipsrtpenable != CVoipCommon.SipSRTPEnable_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="sipsrtpcipher">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipSRTPCipher(byte sipsrtpcipher)
        {
            bool rv = true;
            if (sipsrtpcipher < CVoipCommon.SipSRTPCipher_Min ||
                     sipsrtpcipher > CVoipCommon.SipSRTPCipher_Max)
                rv = false;
            else if ((sipsrtpcipher % CVoipCommon.SipSRTPCipher_Increment) != 0 &&
                    sipsrtpcipher != CVoipCommon.SipSRTPCipher_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="sipsrtcpenable">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipSRTCPEnable(byte sipsrtcpenable)
        {
            bool rv = true;
            if (sipsrtcpenable < CVoipCommon.SipSRTCPEnable_Min ||
                     sipsrtcpenable > CVoipCommon.SipSRTCPEnable_Max)
                rv = false;
            else if ((sipsrtcpenable % CVoipCommon.SipSRTCPEnable_Increment) != 0 &&
                    sipsrtcpenable != CVoipCommon.SipSRTCPEnable_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="dtmfrelayenable">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidDTMFRelayEnable(byte dtmfrelayenable)
        {
            bool rv = true;
            if (dtmfrelayenable < CVoipCommon.DTMFRelayEnable_Min ||
                     dtmfrelayenable > CVoipCommon.DTMFRelayEnable_Max)
                rv = false;
            else if ((dtmfrelayenable % CVoipCommon.DTMFRelayEnable_Increment) != 0 &&
                    dtmfrelayenable != CVoipCommon.DTMFRelayEnable_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="dtmfpayload">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidDTMFPayload(byte dtmfpayload)
        {
            bool rv = true;
            if (dtmfpayload < CVoipCommon.DTMFPayload_Min ||
                     dtmfpayload > CVoipCommon.DTMFPayload_Max)
                rv = false;
            else if (((dtmfpayload - CVoipCommon.DTMFPayload_Min) % CVoipCommon.DTMFPayload_Increment) != 0 &&
                    dtmfpayload != CVoipCommon.DTMFPayload_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="codecpriority">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidCodecPriority(byte codecpriority)
        {
            bool rv = true;
            if (codecpriority < CVoipCommon.CodecPriority_Min ||
                     codecpriority > CVoipCommon.CodecPriority_Max)
                rv = false;
            else if ((codecpriority % CVoipCommon.CodecPriority_Increment) != 0 &&
                    codecpriority != CVoipCommon.CodecPriority_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="vadthreshold">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidVADThreshold(decimal vadthreshold)
        {
            bool rv = true;
            // Values are scaled by 1000 to whole milli-units so the 0.5 step can be tested with
            // integer modulo. Example: 2.5 gives 2500, and 2500 % 500 = 0, so it is valid; 2.3
            // gives 2300 % 500 = 300, so it is not. Convert.ToInt64 rounds any remaining fraction
            // to the nearest whole number, with ties going to the even one.
            if ((Convert.ToInt64(vadthreshold * 1000.0m) < Convert.ToInt64(CVoipCommon.VADThreshold_Min * 1000.0m) ||
                     Convert.ToInt64(vadthreshold * 1000.0m) > Convert.ToInt64(CVoipCommon.VADThreshold_Max * 1000.0m)))
                rv = false;
            else
                // Check the increment
                if (((Convert.ToInt64(vadthreshold * 1000.0m) %
                        Convert.ToInt64(CVoipCommon.VADThreshold_Increment * 1000.0m) != 0)) &&
                    vadthreshold != CVoipCommon.VADThreshold_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="vadnoisematching">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidVADNoiseMatching(byte vadnoisematching)
        {
            bool rv = true;
            if (vadnoisematching < CVoipCommon.VADNoiseMatching_Min ||
                     vadnoisematching > CVoipCommon.VADNoiseMatching_Max)
                rv = false;
            else if ((vadnoisematching % CVoipCommon.VADNoiseMatching_Increment) != 0 &&
                    vadnoisematching != CVoipCommon.VADNoiseMatching_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="sipsessiontimer">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipSessionTimer(UInt16 sipsessiontimer)
        {
            bool rv = true;
            if (sipsessiontimer < CVoipCommon.SipSessionTimer_Min ||
                     sipsessiontimer > CVoipCommon.SipSessionTimer_Max)
                rv = false;
            else if ((sipsessiontimer % CVoipCommon.SipSessionTimer_Increment) != 0 &&
                    sipsessiontimer != CVoipCommon.SipSessionTimer_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="sipminsetimer">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipMinSETimer(UInt16 sipminsetimer)
        {
            bool rv = true;
            if (sipminsetimer < CVoipCommon.SipMinSETimer_Min ||
                     sipminsetimer > CVoipCommon.SipMinSETimer_Max)
                rv = false;
            else if ((sipminsetimer % CVoipCommon.SipMinSETimer_Increment) != 0 &&
                    sipminsetimer != CVoipCommon.SipMinSETimer_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="sipregistrationtimer">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipRegistrationTimer(UInt16 sipregistrationtimer)
        {
            bool rv = true;
            if (sipregistrationtimer < CVoipCommon.SipRegistrationTimer_Min ||
                     sipregistrationtimer > CVoipCommon.SipRegistrationTimer_Max)
                rv = false;
            else if ((sipregistrationtimer % CVoipCommon.SipRegistrationTimer_Increment) != 0 &&
                    sipregistrationtimer != CVoipCommon.SipRegistrationTimer_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="vlanpriority">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidVLanPriority(byte vlanpriority)
        {
            bool rv = true;
            if (vlanpriority < CVoipCommon.VLanPriority_Min ||
                     vlanpriority > CVoipCommon.VLanPriority_Max)
                rv = false;
            else if ((vlanpriority % CVoipCommon.VLanPriority_Increment) != 0 &&
                    vlanpriority != CVoipCommon.VLanPriority_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="vlanid">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidVLanID(UInt16 vlanid)
        {
            bool rv = true;
            if (vlanid < CVoipCommon.VLanID_Min ||
                     vlanid > CVoipCommon.VLanID_Max)
                rv = false;
            else if (((vlanid - CVoipCommon.VLanID_Min) % CVoipCommon.VLanID_Increment) != 0 &&
                    vlanid != CVoipCommon.VLanID_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="qosprecedence">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidQosPrecedence(byte qosprecedence)
        {
            bool rv = true;
            if (qosprecedence < CVoipCommon.QosPrecedence_Min ||
                     qosprecedence > CVoipCommon.QosPrecedence_Max)
                rv = false;
            else if ((qosprecedence % CVoipCommon.QosPrecedence_Increment) != 0 &&
                    qosprecedence != CVoipCommon.QosPrecedence_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="qoscustomdscp">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidQosCustomDSCP(byte qoscustomdscp)
        {
            bool rv = true;
            if (qoscustomdscp < CVoipCommon.QosCustomDSCP_Min ||
                     qoscustomdscp > CVoipCommon.QosCustomDSCP_Max)
                rv = false;
            else if ((qoscustomdscp % CVoipCommon.QosCustomDSCP_Increment) != 0 &&
                    qoscustomdscp != CVoipCommon.QosCustomDSCP_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="id">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidID(UInt32 id)
        {
            bool rv = true;
            if (id < CVoipCommon.ID_Min ||
                     id > CVoipCommon.ID_Max)
                rv = false;
            else if ((id % CVoipCommon.ID_Increment) != 0 &&
                    id != CVoipCommon.ID_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="siprtcpenable">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipRTCPEnable(byte siprtcpenable)
        {
            bool rv = true;
            if (siprtcpenable < CVoipCommon.SipRTCPEnable_Min ||
                     siprtcpenable > CVoipCommon.SipRTCPEnable_Max)
                rv = false;
            else if ((siprtcpenable % CVoipCommon.SipRTCPEnable_Increment) != 0 &&
                    siprtcpenable != CVoipCommon.SipRTCPEnable_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="vadenable">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidVADEnable(byte vadenable)
        {
            bool rv = true;
            if (vadenable < CVoipCommon.VADEnable_Min ||
                     vadenable > CVoipCommon.VADEnable_Max)
                rv = false;
            else if ((vadenable % CVoipCommon.VADEnable_Increment) != 0 &&
                    vadenable != CVoipCommon.VADEnable_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="vlanenabled">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidVLanEnabled(byte vlanenabled)
        {
            bool rv = true;
            if (vlanenabled < CVoipCommon.VLanEnabled_Min ||
                     vlanenabled > CVoipCommon.VLanEnabled_Max)
                rv = false;
            else if ((vlanenabled % CVoipCommon.VLanEnabled_Increment) != 0 &&
                    vlanenabled != CVoipCommon.VLanEnabled_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="siprtpbaseport">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSipRTPBasePort(Int32 siprtpbaseport)
        {
            bool rv = true;
            if (siprtpbaseport < CVoipCommon.SipRTPBasePort_Min ||
                     siprtpbaseport > CVoipCommon.SipRTPBasePort_Max)
                rv = false;
            else if (((siprtpbaseport - CVoipCommon.SipRTPBasePort_Min) % CVoipCommon.SipRTPBasePort_Increment) != 0 &&
                    siprtpbaseport != CVoipCommon.SipRTPBasePort_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="localnumber">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidLocalNumber(string localnumber)
        {
            bool rv = true;
            // Null is rejected and empty text is accepted. Length counts UTF-16 characters, not
            // the UTF-8 bytes that go into the packet, so 16 non-ASCII characters can take more
            // than 16 bytes.
            if (localnumber == null ||
                     localnumber.Length < CVoipCommon.LocalNumber_Min ||
                     localnumber.Length > CVoipCommon.LocalNumber_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="lastnumberdialed">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidLastNumberDialed(string lastnumberdialed)
        {
            bool rv = true;
            if (lastnumberdialed == null ||
                     lastnumberdialed.Length < CVoipCommon.LastNumberDialed_Min ||
                     lastnumberdialed.Length > CVoipCommon.LastNumberDialed_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="callcontrollog">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidCallControlLog(string callcontrollog)
        {
            bool rv = true;
            if (callcontrollog == null ||
                     callcontrollog.Length < CVoipCommon.CallControlLog_Min ||
                     callcontrollog.Length > CVoipCommon.CallControlLog_Max)
                rv = false;
            return rv;
        }

        //  Checks whether a value is legal given precision, range and increment.

        /// <summary>
        /// Checks to see if a value is legal.
        /// </summary>
        /// <param name="siplog">The value to check.</param>
        /// <returns>True if it is a legal value, false if not.</returns>
        protected bool IsValidSIPLog(string siplog)
        {
            bool rv = true;
            if (siplog == null ||
                     siplog.Length < CVoipCommon.SIPLog_Min ||
                     siplog.Length > CVoipCommon.SIPLog_Max)
                rv = false;
            return rv;
        }

        /// <summary>
        /// Checks to see whether the location ID is a match
        /// </summary>
        /// <param name="other">Other location ID to compare</param>
        /// <returns>True if it is a match, false if not.</returns>
        public bool LocationIDEquals(CLocationID other)
        {
            // Delegates to CLocationID.Equals with the stored location, which is compared against
            // the argument.
            return _LocationID.Equals(other);
        }

        /// <summary>
        /// Checks the Location ID that is further along in the ID chain, and return
        /// reference to the object
        /// </summary>
        /// <param name="locationid">The location ID being requested.</param>
        /// <returns>A reference to the object that the child owns.</returns>
        protected virtual object GetLocalObjectFromChild(CLocationID locationid)
        {
            return null;
        }

        /// <summary>
        /// Set the local object that is owned by a child.
        /// </summary>
        /// <param name="locationid">The ID that might be known to the child.</param>
        /// <param name="obj">A reference to the object that is to be set to the child.</param>
        /// <returns>True if set is successful.</returns>
        protected virtual bool SetLocalObjectToChild(CLocationID locationid, object obj)
        {
            return false;
        }

        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string name)
        {
            // Muted while _SendNotification is false, which is during a batched SetPayloadData.
            // Handlers run on the caller's thread.
            if (PropertyChanged != null && _SendNotification)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}

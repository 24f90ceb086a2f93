using System;
using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        public static RmrProtocol_V7.CVoipBase ConvertUp(this NorvaVex.CVoipBase obj)
        {
            RmrProtocol_V7.CVoipBase newObj = new RmrProtocol_V7.CVoipBase()
            {
                Codec722Priority = obj.Codec722Priority,
                CodecALawPriority = obj.CodecALawPriority,
                CodecPriority = obj.CodecPriority,
                CodecULawPriority = obj.CodecULawPriority,
                CurrentVLanIPAddress = obj.CurrentVLanIPAddress,
                DebugLevel = obj.DebugLevel,
                DialPlan = obj.DialPlan,
                DialToneDuration_inMSec = obj.DialToneDuration_inMSec,
                DigitMapLongTimer = obj.DigitMapLongTimer,
                DigitMapShortTimer = obj.DigitMapShortTimer,
                DigitMapStartTimeout = obj.DigitMapStartTimeout,
                DtmfRelay = obj.DtmfRelay,
                DtmfRelayDynamicPayload = obj.DtmfRelayDynamicPayload,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RegistrationExpire_inSec = obj.RegistrationExpire_inSec,
                RtpDscpPacketTagging = obj.RtpDscpPacketTagging,
                RtpRange = obj.RtpRange,
                RtpStartPort = obj.RtpStartPort,
                RtpVLanPriority = obj.RtpVLanPriority,
                Secondary_Enable = obj.Secondary_Enable,
                SessionTimerMinimumAllowed = obj.SessionTimerMinimumAllowed,
                SessionTimerRefreshByUpdate = obj.SessionTimerRefreshByUpdate,
                SessionTimerSessionExpires = obj.SessionTimerSessionExpires,
                SipDscpPacketTagging = obj.SipDscpPacketTagging,
                UnRegistrationExpire_inSec = obj.UnRegistrationExpire_inSec,
                VoipConnections = new RmrProtocol_V7.CVoipConnection[obj.VoipConnections.Length]
            };

            for (int j = 0; j < newObj.VoipConnections.Length; j++)
            {
                newObj.VoipConnections[j] = obj.VoipConnections[j].ConvertUp();
            }


            // The V7 phone array keeps the V6 length; only the first two entries carry V6 data and
            // the rest are generated below.
            newObj.VoipPhone = new RmrProtocol_V7.CVoipPhone[obj.VoipPhone.Length];
            int i = 0;
            // The source must hold at least two phones, or indexing obj.VoipPhone[i] throws
            // IndexOutOfRangeException; a source with fewer than two entries cannot be converted.
            for (; i < 2; i++)
            {
                newObj.VoipPhone[i] = obj.VoipPhone[i].ConvertUp();
            }
            // Entries from index 2 up to the array length get freshly built disabled phones
            // instead of converting the V6 entries at those positions. With a length of 4, entries
            // 0 and 1 are converted and entries 2 and 3 are synthesized.
            for (; i < newObj.VoipPhone.Length; i++)
            {
                // Each generated phone takes its ID from its array index and starts with UAEnable
                // false, so it stays inactive until it is configured.
                newObj.VoipPhone[i] = new RmrProtocol_V7.CVoipPhone()
                {
                    ID = (uint)i,
                    UAEnable = false,
                    LocationID = new RmrProtocol_V7.CLocationID(newObj.VoipPhone[1].LocationID)
                };
                // An empty IDNode path is left as copied; otherwise indexing Count - 1 would fail.
                // The check is on IDNode.Length while the index uses Count, so the two are
                // expected to agree.
                if (newObj.VoipPhone[i].LocationID.IDNode.Length > 0)
                {
                    // The last node of the copied path is redirected to this phone's index, so
                    // phone 3 (i = 2) gets ObjectID 2 rather than phone 1's own value.
                    newObj.VoipPhone[i].LocationID.IDNode[newObj.VoipPhone[i].LocationID.Count - 1].ObjectID = (uint)i;
                }
                // The name combines the first six characters of a new GUID with the 1-based
                // position, e.g. "VoIP1a2b3c_Phone_3" for i = 2. The prefix differs on every call,
                // so repeated conversions of the same input give different names.
                newObj.VoipPhone[i].Name = string.Format("VoIP{0}_Phone_{1}", Guid.NewGuid().ToString().Substring(0, 6), i + 1);
            }
            // The returned object shares reference-typed field values such as arrays and strings
            // with the source wherever they were assigned directly above.
            return newObj;
        }
        /// <summary>
        /// Copies the shared base fields down to V6 and converts connections and phones one by one.
        /// </summary>
        public static NorvaVex.CVoipBase ConvertDown(this RmrProtocol_V7.CVoipBase obj)
        {
            NorvaVex.CVoipBase newObj = new NorvaVex.CVoipBase()
            {
                Codec722Priority = obj.Codec722Priority,
                CodecALawPriority = obj.CodecALawPriority,
                CodecPriority = obj.CodecPriority,
                CodecULawPriority = obj.CodecULawPriority,
                CurrentVLanIPAddress = obj.CurrentVLanIPAddress,
                DebugLevel = obj.DebugLevel,
                DialPlan = obj.DialPlan,
                DialToneDuration_inMSec = obj.DialToneDuration_inMSec,
                DigitMapLongTimer = obj.DigitMapLongTimer,
                DigitMapShortTimer = obj.DigitMapShortTimer,
                DigitMapStartTimeout = obj.DigitMapStartTimeout,
                DtmfRelay = obj.DtmfRelay,
                DtmfRelayDynamicPayload = obj.DtmfRelayDynamicPayload,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RegistrationExpire_inSec = obj.RegistrationExpire_inSec,
                RtpDscpPacketTagging = obj.RtpDscpPacketTagging,
                RtpRange = obj.RtpRange,
                RtpStartPort = obj.RtpStartPort,
                RtpVLanPriority = obj.RtpVLanPriority,
                Secondary_Enable = obj.Secondary_Enable,
                SessionTimerMinimumAllowed = obj.SessionTimerMinimumAllowed,
                SessionTimerRefreshByUpdate = obj.SessionTimerRefreshByUpdate,
                SessionTimerSessionExpires = obj.SessionTimerSessionExpires,
                SipDscpPacketTagging = obj.SipDscpPacketTagging,
                UnRegistrationExpire_inSec = obj.UnRegistrationExpire_inSec,
                VoipConnections = new NorvaVex.CVoipConnection[obj.VoipConnections.Length]
            };

            // Each connection is converted by the per-version ConvertDown overload, so the V7 and
            // V6 arrays have the same length.
            for (int j = 0; j < newObj.VoipConnections.Length; j++)
            {
                newObj.VoipConnections[j] = obj.VoipConnections[j].ConvertDown();
            }
            // Unlike the other directions, this loop does not allocate newObj.VoipPhone; it uses
            // whatever array the V6 constructor provides. Its length decides how many V7 phones
            // are read, so the V7 array must be at least that long.
            for (int j = 0; j < newObj.VoipPhone.Length; j++)
            {
                newObj.VoipPhone[j] = obj.VoipPhone[j].ConvertDown();
            }
            return newObj;
        }

        /// <summary>
        /// Going from V7 to V8 is a straight field-by-field copy. Every phone and connection is
        /// converted one-to-one and array lengths are kept.
        /// </summary>
        public static BradeTia.CVoipBase ConvertUp(this RmrProtocol_V7.CVoipBase obj)
        {
            BradeTia.CVoipBase newObj = new BradeTia.CVoipBase()
            {
                Codec722Priority = obj.Codec722Priority,
                CodecALawPriority = obj.CodecALawPriority,
                CodecPriority = obj.CodecPriority,
                CodecULawPriority = obj.CodecULawPriority,
                CurrentVLanIPAddress = obj.CurrentVLanIPAddress,
                DebugLevel = obj.DebugLevel,
                DialPlan = obj.DialPlan,
                DialToneDuration_inMSec = obj.DialToneDuration_inMSec,
                DigitMapLongTimer = obj.DigitMapLongTimer,
                DigitMapShortTimer = obj.DigitMapShortTimer,
                DigitMapStartTimeout = obj.DigitMapStartTimeout,
                DtmfRelay = obj.DtmfRelay,
                DtmfRelayDynamicPayload = obj.DtmfRelayDynamicPayload,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                RegistrationExpire_inSec = obj.RegistrationExpire_inSec,
                RtpDscpPacketTagging = obj.RtpDscpPacketTagging,
                RtpRange = obj.RtpRange,
                RtpStartPort = obj.RtpStartPort,
                RtpVLanPriority = obj.RtpVLanPriority,
                Secondary_Enable = obj.Secondary_Enable,
                SessionTimerMinimumAllowed = obj.SessionTimerMinimumAllowed,
                SessionTimerRefreshByUpdate = obj.SessionTimerRefreshByUpdate,
                SessionTimerSessionExpires = obj.SessionTimerSessionExpires,
                SipDscpPacketTagging = obj.SipDscpPacketTagging,
                UnRegistrationExpire_inSec = obj.UnRegistrationExpire_inSec,
                VoipConnections = new BradeTia.CVoipConnection[obj.VoipConnections.Length]
            };

            for (int j = 0; j < newObj.VoipConnections.Length; j++)
            {
                newObj.VoipConnections[j] = obj.VoipConnections[j].ConvertUp();
            }

            newObj.VoipPhone = new BradeTia.CVoipPhone[obj.VoipPhone.Length];
            for (int j = 0; j < obj.VoipPhone.Length; j++)
            {
                newObj.VoipPhone[j] = obj.VoipPhone[j].ConvertUp();
            }
            return newObj;
        }
        /// <summary>
        /// Going from V8 to V7 mirrors the upward conversion: the lengths of the phone and
        /// connection arrays are kept.
        /// </summary>
        public static RmrProtocol_V7.CVoipBase ConvertDown(this BradeTia.CVoipBase obj)
        {
            RmrProtocol_V7.CVoipBase newObj = new RmrProtocol_V7.CVoipBase()
            {
                Codec722Priority = obj.Codec722Priority,
                CodecALawPriority = obj.CodecALawPriority,
                CodecPriority = obj.CodecPriority,
                CodecULawPriority = obj.CodecULawPriority,
                CurrentVLanIPAddress = obj.CurrentVLanIPAddress,
                DebugLevel = obj.DebugLevel,
                DialPlan = obj.DialPlan,
                DialToneDuration_inMSec = obj.DialToneDuration_inMSec,
                DigitMapLongTimer = obj.DigitMapLongTimer,
                DigitMapShortTimer = obj.DigitMapShortTimer,
                DigitMapStartTimeout = obj.DigitMapStartTimeout,
                DtmfRelay = obj.DtmfRelay,
                DtmfRelayDynamicPayload = obj.DtmfRelayDynamicPayload,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                RegistrationExpire_inSec = obj.RegistrationExpire_inSec,
                RtpDscpPacketTagging = obj.RtpDscpPacketTagging,
                RtpRange = obj.RtpRange,
                RtpStartPort = obj.RtpStartPort,
                RtpVLanPriority = obj.RtpVLanPriority,
                Secondary_Enable = obj.Secondary_Enable,
                SessionTimerMinimumAllowed = obj.SessionTimerMinimumAllowed,
                SessionTimerRefreshByUpdate = obj.SessionTimerRefreshByUpdate,
                SessionTimerSessionExpires = obj.SessionTimerSessionExpires,
                SipDscpPacketTagging = obj.SipDscpPacketTagging,
                UnRegistrationExpire_inSec = obj.UnRegistrationExpire_inSec,
                VoipConnections = new RmrProtocol_V7.CVoipConnection[obj.VoipConnections.Length]
            };

            for (int j = 0; j < newObj.VoipConnections.Length; j++)
            {
                newObj.VoipConnections[j] = obj.VoipConnections[j].ConvertDown();
            }
            newObj.VoipPhone = new RmrProtocol_V7.CVoipPhone[obj.VoipPhone.Length];
            for (int j = 0; j < obj.VoipPhone.Length; j++)
            {
                newObj.VoipPhone[j] = obj.VoipPhone[j].ConvertDown();
            }
            return newObj;
        }

        /// <summary>
        /// From V9 onward, conversion round-trips through XML. The source writes itself under a
        /// wrapper element and the target reads back the first child, so fields are matched by
        /// element name. Fields the target lacks are ignored, and missing ones are left to
        /// FromXml's handling.
        /// </summary>
        public static RmrProtocol_V10.CVoipBase ConvertUp(this WelsaTro.CVoipBase obj)
        {
            RmrProtocol_V10.CVoipBase newObj = new RmrProtocol_V10.CVoipBase();
            // The wrapper element only gives ToXml a parent to append to. The element read back is
            // its first child, not the wrapper itself.
            XElement root = new XElement("CVoipBase");
            obj.ToXml(ref root, "", 0u);
            // If ToXml wrote nothing, or the first node is not an element (for example text),
            // FirstNode as XElement yields null and FromXml receives null.
            newObj.FromXml(root.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Same XML round trip as the upward conversion, with the V9 reader applying its own schema
        /// to the V10 output.
        /// </summary>
        public static WelsaTro.CVoipBase ConvertDown(this RmrProtocol_V10.CVoipBase obj)
        {
            WelsaTro.CVoipBase newObj = new WelsaTro.CVoipBase();
            XElement root = new XElement("CVoipBase");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// This overload takes and returns the same V9 type. It converts the location and every
        /// child in place, so the argument itself is changed, and the returned reference is that
        /// same object.
        /// </summary>
        public static WelsaTro.CVoipBase ConvertDown(this WelsaTro.CVoipBase newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            // Each slot is replaced by the result of its own converter; since the element type
            // stays V9, the array can be reused.
            for (int j = 0; j < newObj.VoipConnections.Length; j++)
            {
                newObj.VoipConnections[j] = newObj.VoipConnections[j].ConvertDown();
            }
            for (int j = 0; j < newObj.VoipPhone.Length; j++)
            {
                newObj.VoipPhone[j] = newObj.VoipPhone[j].ConvertDown();
            }
            return newObj;
        }

        /// <summary>
        /// Going from V3 to V4 is a one-to-one copy of the common settings, and only LocationID
        /// passes through its own converter.
        /// </summary>
        public static RmrProtocol_V4.CVoipCommon ConvertUp(this IxteLix.CVoipCommon obj)
        {
            RmrProtocol_V4.CVoipCommon newObj = new RmrProtocol_V4.CVoipCommon()
            {
                CallControlLog = obj.CallControlLog,
                CodecPriority = obj.CodecPriority,
                DTMFPayload = obj.DTMFPayload,
                DTMFRelayEnable = obj.DTMFRelayEnable,
                ID = obj.ID,
                LastNumberDialed = obj.LastNumberDialed,
                LocalNumber = obj.LocalNumber,
                LocationID = obj.LocationID.ConvertUp(),
                QosCustomDSCP = obj.QosCustomDSCP,
                QosPrecedence = obj.QosPrecedence,
                RTPRTCPLog = obj.RTPRTCPLog,
                SIPLog = obj.SIPLog,
                SipMinSETimer = obj.SipMinSETimer,
                SipNoAnswerTimeout = obj.SipNoAnswerTimeout,
                SipRegistrationTimer = obj.SipRegistrationTimer,
                SipRetransTimer = obj.SipRetransTimer,
                SipRTCPEnable = obj.SipRTCPEnable,
                SipRTPBasePort = obj.SipRTPBasePort,
                SipSessionTimer = obj.SipSessionTimer,
                SipSRTCPEnable = obj.SipSRTCPEnable,
                SipSRTPCipher = obj.SipSRTPCipher,
                SipSRTPEnable = obj.SipSRTPEnable,
                VADEnable = obj.VADEnable,
                VADNoiseMatching = obj.VADNoiseMatching,
                VADThreshold = obj.VADThreshold,
                VLanEnabled = obj.VLanEnabled,
                VLanID = obj.VLanID,
                VLanPriority = obj.VLanPriority
            };
            return newObj;
        }

        /// <summary>
        /// Going from V4 to V3 copies the same field set as the upward conversion, assigning each
        /// field separately.
        /// </summary>
        public static IxteLix.CVoipCommon ConvertDown(this RmrProtocol_V4.CVoipCommon obj)
        {
            IxteLix.CVoipCommon newObj = new IxteLix.CVoipCommon();
            newObj.CallControlLog = obj.CallControlLog;
            // The fresh 17-byte array is replaced at once by the source's array, so the result has
            // the source's length and shares the source's instance.
            newObj.CodecPriority = new byte[17]; newObj.CodecPriority = obj.CodecPriority;
            newObj.DTMFPayload = obj.DTMFPayload;
            newObj.DTMFRelayEnable = obj.DTMFRelayEnable;
            newObj.ID = obj.ID;
            newObj.LastNumberDialed = obj.LastNumberDialed;
            newObj.LocalNumber = obj.LocalNumber;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.QosCustomDSCP = obj.QosCustomDSCP;
            newObj.QosPrecedence = obj.QosPrecedence;
            newObj.RTPRTCPLog = obj.RTPRTCPLog;
            newObj.SIPLog = obj.SIPLog;
            newObj.SipMinSETimer = obj.SipMinSETimer;
            newObj.SipNoAnswerTimeout = obj.SipNoAnswerTimeout;
            newObj.SipRegistrationTimer = obj.SipRegistrationTimer;
            newObj.SipRetransTimer = obj.SipRetransTimer;
            newObj.SipRTCPEnable = obj.SipRTCPEnable;
            newObj.SipRTPBasePort = obj.SipRTPBasePort;
            newObj.SipSessionTimer = obj.SipSessionTimer;
            newObj.SipSRTCPEnable = obj.SipSRTCPEnable;
            newObj.SipSRTPCipher = obj.SipSRTPCipher;
            newObj.SipSRTPEnable = obj.SipSRTPEnable;
            newObj.VADEnable = obj.VADEnable;
            newObj.VADNoiseMatching = obj.VADNoiseMatching;
            newObj.VADThreshold = obj.VADThreshold;
            newObj.VLanEnabled = obj.VLanEnabled;
            newObj.VLanID = obj.VLanID;
            newObj.VLanPriority = obj.VLanPriority;

            return newObj;
        }

        /// <summary>
        /// V5 adds RoomLocationID, which is taken from the V4 source through its converter. The
        /// source value must therefore be non-null, or the extension call fails on null.
        /// </summary>
        public static SellaLin.CVoipCommon ConvertUp(this RmrProtocol_V4.CVoipCommon obj)
        {
            SellaLin.CVoipCommon newObj = new SellaLin.CVoipCommon()
            {
                CallControlLog = obj.CallControlLog,
                CodecPriority = obj.CodecPriority,
                DTMFPayload = obj.DTMFPayload,
                DTMFRelayEnable = obj.DTMFRelayEnable,
                ID = obj.ID,
                LastNumberDialed = obj.LastNumberDialed,
                LocalNumber = obj.LocalNumber,
                LocationID = obj.LocationID.ConvertUp(),
                QosCustomDSCP = obj.QosCustomDSCP,
                QosPrecedence = obj.QosPrecedence,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                RTPRTCPLog = obj.RTPRTCPLog,
                SIPLog = obj.SIPLog,
                SipMinSETimer = obj.SipMinSETimer,
                SipNoAnswerTimeout = obj.SipNoAnswerTimeout,
                SipRegistrationTimer = obj.SipRegistrationTimer,
                SipRetransTimer = obj.SipRetransTimer,
                SipRTCPEnable = obj.SipRTCPEnable,
                SipRTPBasePort = obj.SipRTPBasePort,
                SipSessionTimer = obj.SipSessionTimer,
                SipSRTCPEnable = obj.SipSRTCPEnable,
                SipSRTPCipher = obj.SipSRTPCipher,
                SipSRTPEnable = obj.SipSRTPEnable,
                VADEnable = obj.VADEnable,
                VADNoiseMatching = obj.VADNoiseMatching,
                VADThreshold = obj.VADThreshold,
                VLanEnabled = obj.VLanEnabled,
                VLanID = obj.VLanID,
                VLanPriority = obj.VLanPriority,
            };
            return newObj;
        }

        /// <summary>
        /// Going from V5 to V4 keeps RoomLocationID because V4 also carries it; only V3 lacks it.
        /// </summary>
        public static RmrProtocol_V4.CVoipCommon ConvertDown(this SellaLin.CVoipCommon obj)
        {
            RmrProtocol_V4.CVoipCommon newObj = new RmrProtocol_V4.CVoipCommon();
            newObj.CallControlLog = obj.CallControlLog;
            // As in the V4-to-V3 conversion, the allocated array is discarded and the source's
            // CodecPriority array is shared.
            newObj.CodecPriority = new byte[17]; newObj.CodecPriority = obj.CodecPriority;
            newObj.DTMFPayload = obj.DTMFPayload;
            newObj.DTMFRelayEnable = obj.DTMFRelayEnable;
            newObj.ID = obj.ID;
            newObj.LastNumberDialed = obj.LastNumberDialed;
            newObj.LocalNumber = obj.LocalNumber;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.QosCustomDSCP = obj.QosCustomDSCP;
            newObj.QosPrecedence = obj.QosPrecedence;
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
            newObj.RTPRTCPLog = obj.RTPRTCPLog;
            newObj.SIPLog = obj.SIPLog;
            newObj.SipMinSETimer = obj.SipMinSETimer;
            newObj.SipNoAnswerTimeout = obj.SipNoAnswerTimeout;
            newObj.SipRegistrationTimer = obj.SipRegistrationTimer;
            newObj.SipRetransTimer = obj.SipRetransTimer;
            newObj.SipRTCPEnable = obj.SipRTCPEnable;
            newObj.SipRTPBasePort = obj.SipRTPBasePort;
            newObj.SipSessionTimer = obj.SipSessionTimer;
            newObj.SipSRTCPEnable = obj.SipSRTCPEnable;
            newObj.SipSRTPCipher = obj.SipSRTPCipher;
            newObj.SipSRTPEnable = obj.SipSRTPEnable;
            newObj.VADEnable = obj.VADEnable;
            newObj.VADNoiseMatching = obj.VADNoiseMatching;
            newObj.VADThreshold = obj.VADThreshold;
            newObj.VLanEnabled = obj.VLanEnabled;
            newObj.VLanID = obj.VLanID;
            newObj.VLanPriority = obj.VLanPriority;

            return newObj;
        }

        /// <summary>
        /// Connections from V4 through V8 have an identical field set, so each step changes only
        /// the version of the location path.
        /// </summary>
        public static SellaLin.CVoipConnection ConvertUp(this RmrProtocol_V4.CVoipConnection obj)
        {
            SellaLin.CVoipConnection newObj = new SellaLin.CVoipConnection()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ObpEnable = obj.ObpEnable,
                OutboundProxyAddress = obj.OutboundProxyAddress,
                OutboundProxyPort = obj.OutboundProxyPort,
                RegistarAddress = obj.RegistarAddress,
                RegistarPort = obj.RegistarPort,
                StackTcpPort = obj.StackTcpPort,
                StackUdpPort = obj.StackUdpPort,
                TransportType = obj.TransportType,
                UserDomain = obj.UserDomain,
            };
            return newObj;
        }

        public static RmrProtocol_V4.CVoipConnection ConvertDown(this SellaLin.CVoipConnection obj)
        {
            RmrProtocol_V4.CVoipConnection newObj = new RmrProtocol_V4.CVoipConnection()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ObpEnable = obj.ObpEnable,
                OutboundProxyAddress = obj.OutboundProxyAddress,
                OutboundProxyPort = obj.OutboundProxyPort,
                RegistarAddress = obj.RegistarAddress,
                RegistarPort = obj.RegistarPort,
                StackTcpPort = obj.StackTcpPort,
                StackUdpPort = obj.StackUdpPort,
                TransportType = obj.TransportType,
                UserDomain = obj.UserDomain,
            };
            return newObj;
        }

        public static NorvaVex.CVoipConnection ConvertUp(this SellaLin.CVoipConnection obj)
        {
            NorvaVex.CVoipConnection newObj = new NorvaVex.CVoipConnection()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ObpEnable = obj.ObpEnable,
                OutboundProxyAddress = obj.OutboundProxyAddress,
                OutboundProxyPort = obj.OutboundProxyPort,
                RegistarAddress = obj.RegistarAddress,
                RegistarPort = obj.RegistarPort,
                StackTcpPort = obj.StackTcpPort,
                StackUdpPort = obj.StackUdpPort,
                TransportType = obj.TransportType,
                UserDomain = obj.UserDomain,
            };
            return newObj;
        }

        public static SellaLin.CVoipConnection ConvertDown(this NorvaVex.CVoipConnection obj)
        {
            SellaLin.CVoipConnection newObj = new SellaLin.CVoipConnection()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ObpEnable = obj.ObpEnable,
                OutboundProxyAddress = obj.OutboundProxyAddress,
                OutboundProxyPort = obj.OutboundProxyPort,
                RegistarAddress = obj.RegistarAddress,
                RegistarPort = obj.RegistarPort,
                StackTcpPort = obj.StackTcpPort,
                StackUdpPort = obj.StackUdpPort,
                TransportType = obj.TransportType,
                UserDomain = obj.UserDomain,
            };
            return newObj;
        }

        public static RmrProtocol_V7.CVoipConnection ConvertUp(this NorvaVex.CVoipConnection obj)
        {
            RmrProtocol_V7.CVoipConnection newObj = new RmrProtocol_V7.CVoipConnection()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ObpEnable = obj.ObpEnable,
                OutboundProxyAddress = obj.OutboundProxyAddress,
                OutboundProxyPort = obj.OutboundProxyPort,
                RegistarAddress = obj.RegistarAddress,
                RegistarPort = obj.RegistarPort,
                StackTcpPort = obj.StackTcpPort,
                StackUdpPort = obj.StackUdpPort,
                TransportType = obj.TransportType,
                UserDomain = obj.UserDomain,
            };
            return newObj;
        }

        public static NorvaVex.CVoipConnection ConvertDown(this RmrProtocol_V7.CVoipConnection obj)
        {
            NorvaVex.CVoipConnection newObj = new NorvaVex.CVoipConnection()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ObpEnable = obj.ObpEnable,
                OutboundProxyAddress = obj.OutboundProxyAddress,
                OutboundProxyPort = obj.OutboundProxyPort,
                RegistarAddress = obj.RegistarAddress,
                RegistarPort = obj.RegistarPort,
                StackTcpPort = obj.StackTcpPort,
                StackUdpPort = obj.StackUdpPort,
                TransportType = obj.TransportType,
                UserDomain = obj.UserDomain,
            };
            return newObj;
        }

        public static BradeTia.CVoipConnection ConvertUp(this RmrProtocol_V7.CVoipConnection obj)
        {
            BradeTia.CVoipConnection newObj = new BradeTia.CVoipConnection()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ObpEnable = obj.ObpEnable,
                OutboundProxyAddress = obj.OutboundProxyAddress,
                OutboundProxyPort = obj.OutboundProxyPort,
                RegistarAddress = obj.RegistarAddress,
                RegistarPort = obj.RegistarPort,
                StackTcpPort = obj.StackTcpPort,
                StackUdpPort = obj.StackUdpPort,
                TransportType = obj.TransportType,
                UserDomain = obj.UserDomain,
            };
            return newObj;
        }

        public static RmrProtocol_V7.CVoipConnection ConvertDown(this BradeTia.CVoipConnection obj)
        {
            RmrProtocol_V7.CVoipConnection newObj = new RmrProtocol_V7.CVoipConnection()
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ObpEnable = obj.ObpEnable,
                OutboundProxyAddress = obj.OutboundProxyAddress,
                OutboundProxyPort = obj.OutboundProxyPort,
                RegistarAddress = obj.RegistarAddress,
                RegistarPort = obj.RegistarPort,
                StackTcpPort = obj.StackTcpPort,
                StackUdpPort = obj.StackUdpPort,
                TransportType = obj.TransportType,
                UserDomain = obj.UserDomain,
            };
            return newObj;
        }

        /// <summary>
        /// Connection conversion from V9 to V10 uses the same XML round trip as the base, matching
        /// fields by element name.
        /// </summary>
        public static RmrProtocol_V10.CVoipConnection ConvertUp(this WelsaTro.CVoipConnection obj)
        {
            RmrProtocol_V10.CVoipConnection newObj = new RmrProtocol_V10.CVoipConnection();
            XElement root = new XElement("CVoipConnection");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CVoipConnection ConvertDown(this RmrProtocol_V10.CVoipConnection obj)
        {
            WelsaTro.CVoipConnection newObj = new WelsaTro.CVoipConnection();
            XElement root = new XElement("CVoipConnection");
            obj.ToXml(ref root, "", 0u);
            newObj.FromXml(root.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// This is the in-place V9 overload used by the base-level same-version ConvertDown; it
        /// rewrites only the location path and returns the argument.
        /// </summary>
        public static WelsaTro.CVoipConnection ConvertDown(this WelsaTro.CVoipConnection newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        /// <summary>
        /// Dial plans from V3 to V4 copy every field and convert only the location path.
        /// </summary>
        public static RmrProtocol_V4.CVoipDialPlan ConvertUp(this IxteLix.CVoipDialPlan obj)
        {
            RmrProtocol_V4.CVoipDialPlan newObj = new RmrProtocol_V4.CVoipDialPlan()
            {
                DialPlanString = obj.DialPlanString,
                DialTimeout = obj.DialTimeout,
                DomainName = obj.DomainName,
                ID = obj.ID,
                InterDigitLongTimer = obj.InterDigitLongTimer,
                InterDigitShortTimer = obj.InterDigitShortTimer,
                LocationID = obj.LocationID.ConvertUp(),
                SendKey = obj.SendKey
            };
            return newObj;
        }

        public static IxteLix.CVoipDialPlan ConvertDown(this RmrProtocol_V4.CVoipDialPlan obj)
        {
            IxteLix.CVoipDialPlan newObj = new IxteLix.CVoipDialPlan()
            {
                DialPlanString = obj.DialPlanString,
                DialTimeout = obj.DialTimeout,
                DomainName = obj.DomainName,
                ID = obj.ID,
                InterDigitLongTimer = obj.InterDigitLongTimer,
                InterDigitShortTimer = obj.InterDigitShortTimer,
                LocationID = obj.LocationID.ConvertDown(),
                SendKey = obj.SendKey
            };
            return newObj;
        }

        /// <summary>
        /// V5 dial plans add RoomLocationID, taken from the V4 source, which must therefore be
        /// non-null.
        /// </summary>
        public static SellaLin.CVoipDialPlan ConvertUp(this RmrProtocol_V4.CVoipDialPlan obj)
        {
            SellaLin.CVoipDialPlan newObj = new SellaLin.CVoipDialPlan()
            {
                DialPlanString = obj.DialPlanString,
                DialTimeout = obj.DialTimeout,
                DomainName = obj.DomainName,
                ID = obj.ID,
                InterDigitLongTimer = obj.InterDigitLongTimer,
                InterDigitShortTimer = obj.InterDigitShortTimer,
                LocationID = obj.LocationID.ConvertUp(),
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SendKey = obj.SendKey
            };
            return newObj;
        }

        public static RmrProtocol_V4.CVoipDialPlan ConvertDown(this SellaLin.CVoipDialPlan obj)
        {
            RmrProtocol_V4.CVoipDialPlan newObj = new RmrProtocol_V4.CVoipDialPlan()
            {
                DialPlanString = obj.DialPlanString,
                DialTimeout = obj.DialTimeout,
                DomainName = obj.DomainName,
                ID = obj.ID,
                InterDigitLongTimer = obj.InterDigitLongTimer,
                InterDigitShortTimer = obj.InterDigitShortTimer,
                LocationID = obj.LocationID.ConvertDown(),
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SendKey = obj.SendKey
            };
            return newObj;
        }

        /// <summary>
        /// Outbound proxy settings from V3 to V4 copy every field and convert only the location
        /// path.
        /// </summary>
        public static RmrProtocol_V4.CVoipOutboundProxy ConvertUp(this IxteLix.CVoipOutboundProxy obj)
        {
            RmrProtocol_V4.CVoipOutboundProxy newObj = new RmrProtocol_V4.CVoipOutboundProxy()
            {
                Enable = obj.Enable,
                FQDN = obj.FQDN,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Port = obj.Port,
            };
            return newObj;
        }
        public static IxteLix.CVoipOutboundProxy ConvertDown(this RmrProtocol_V4.CVoipOutboundProxy obj)
        {
            IxteLix.CVoipOutboundProxy newObj = new IxteLix.CVoipOutboundProxy()
            {
                Enable = obj.Enable,
                FQDN = obj.FQDN,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Port = obj.Port,
            };
            return newObj;
        }

        /// <summary>
        /// RoomLocationID first appears on the V4-to-V5 step, so it must be present on the V4
        /// source.
        /// </summary>
        public static SellaLin.CVoipOutboundProxy ConvertUp(this RmrProtocol_V4.CVoipOutboundProxy obj)
        {
            SellaLin.CVoipOutboundProxy newObj = new SellaLin.CVoipOutboundProxy()
            {
                Enable = obj.Enable,
                FQDN = obj.FQDN,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Port = obj.Port,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };
            return newObj;
        }
        public static RmrProtocol_V4.CVoipOutboundProxy ConvertDown(this SellaLin.CVoipOutboundProxy obj)
        {
            RmrProtocol_V4.CVoipOutboundProxy newObj = new RmrProtocol_V4.CVoipOutboundProxy()
            {
                Enable = obj.Enable,
                FQDN = obj.FQDN,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Port = obj.Port,
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };
            return newObj;
        }

        /// <summary>
        /// Phones carry nested transports; each transport is converted by its own overload and the
        /// array length is kept.
        /// </summary>
        public static SellaLin.CVoipPhone ConvertUp(this RmrProtocol_V4.CVoipPhone obj)
        {
            SellaLin.CVoipPhone newObj = new SellaLin.CVoipPhone()
            {
                DisplayName = obj.DisplayName,
                DoNotDistrub = obj.DoNotDistrub,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                UAEnable = obj.UAEnable,
                VoipTransport = new SellaLin.CVoipTransport[obj.VoipTransport.Length]
            };
            for (int j = 0; j < newObj.VoipTransport.Length; j++)
            {
                newObj.VoipTransport[j] = obj.VoipTransport[j].ConvertUp();
            }
            return newObj;
        }

        public static RmrProtocol_V4.CVoipPhone ConvertDown(this SellaLin.CVoipPhone obj)
        {
            RmrProtocol_V4.CVoipPhone newObj = new RmrProtocol_V4.CVoipPhone()
            {
                DisplayName = obj.DisplayName,
                DoNotDistrub = obj.DoNotDistrub,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                UAEnable = obj.UAEnable,
                VoipTransport = new RmrProtocol_V4.CVoipTransport[obj.VoipTransport.Length]
            };
            for (int j = 0; j < newObj.VoipTransport.Length; j++)
            {
                newObj.VoipTransport[j] = obj.VoipTransport[j].ConvertDown();
            }
            return newObj;
        }
        /// <summary>
        /// V6 adds Name, which is derived from DisplayName. UAEnable and the transports are
        /// assigned after Name but do not depend on it.
        /// </summary>
        public static NorvaVex.CVoipPhone ConvertUp(this SellaLin.CVoipPhone obj)
        {
            NorvaVex.CVoipPhone newObj = new NorvaVex.CVoipPhone()
            {
                DisplayName = obj.DisplayName,
                DoNotDistrub = obj.DoNotDistrub,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp()
            };
            // A name may not begin with a digit, so "2001" becomes "V2001" while "Lobby" is kept
            // as is. An empty DisplayName skips the prefix and gives an empty Name; a null
            // DisplayName would throw at the indexer, since null != string.Empty.
            if (newObj.DisplayName != string.Empty && Char.IsDigit(newObj.DisplayName[0]))
            {
                newObj.Name = "V" + newObj.DisplayName;
            }
            else
            {
                newObj.Name = newObj.DisplayName;
            }
            newObj.UAEnable = obj.UAEnable;
            newObj.VoipTransport = new NorvaVex.CVoipTransport[obj.VoipTransport.Length];
            for (int j = 0; j < newObj.VoipTransport.Length; j++)
            {
                newObj.VoipTransport[j] = obj.VoipTransport[j].ConvertUp();
            }
            return newObj;
        }

        /// <summary>
        /// Going from V6 to V5 drops Name, because V5 has only DisplayName; a name changed
        /// separately from DisplayName is lost.
        /// </summary>
        public static SellaLin.CVoipPhone ConvertDown(this NorvaVex.CVoipPhone obj)
        {
            SellaLin.CVoipPhone newObj = new SellaLin.CVoipPhone()
            {
                DisplayName = obj.DisplayName,
                DoNotDistrub = obj.DoNotDistrub,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                UAEnable = obj.UAEnable,
                VoipTransport = new SellaLin.CVoipTransport[obj.VoipTransport.Length]
            };
            for (int j = 0; j < newObj.VoipTransport.Length; j++)
            {
                newObj.VoipTransport[j] = obj.VoipTransport[j].ConvertDown();
            }
            return newObj;
        }
    }
}

using System;
using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region Conversion methods for RmrProtocol_V7 -> CVoipPhone

        /// <summary>
        /// Builds a V7 phone from V6. Apart from the name default and the transport flattening,
        /// values are copied field by field.
        /// </summary>
        public static RmrProtocol_V7.CVoipPhone ConvertUp(this NorvaVex.CVoipPhone obj)
        {
            var newObj = new RmrProtocol_V7.CVoipPhone
            {
                DisplayName = obj.DisplayName,
                DoNotDistrub = obj.DoNotDistrub,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name
            };

            // Only an exactly empty Name is replaced. A null Name fails this test and stays null.
            if (newObj.Name == String.Empty)
            {
                // When Name is empty, DisplayName must not be null: a null passes the first test
                // and then throws on the index read. The empty check keeps DisplayName[0] from
                // throwing on "".
                if (newObj.DisplayName != String.Empty && Char.IsDigit(newObj.DisplayName[0]))
                {
                    // A display name that starts with a digit gets a letter prefix, so "1234"
                    // becomes "V1234". Other display names are not used.
                    newObj.Name = "V" + newObj.DisplayName;
                }
                else
                {
                    // Fallback built from the ID, so ID 5 gives "Voip_5". Two phones can end up
                    // with the same name only if they share an ID.
                    newObj.Name = "Voip_" + newObj.ID.ToString();
                }
            }

            #region VoipTransport

            // V7 flattens the transport array into primary and secondary fields. The source must
            // hold at least two VoipTransport entries, or these reads throw
            // IndexOutOfRangeException. Entry 0 maps to Primary and entry 1 to Secondary. Any
            // entries after index 1 are not carried over.
            newObj.PrimaryPassword = obj.VoipTransport[0].Password;
            newObj.PrimaryTransportType = obj.VoipTransport[0].TransportType;
            newObj.PrimaryUserName = obj.VoipTransport[0].UserName;

            newObj.SecondaryPassword = obj.VoipTransport[1].Password;
            newObj.SecondaryTransportType = obj.VoipTransport[1].TransportType;
            newObj.SecondaryUserName = obj.VoipTransport[1].UserName;

            #endregion

            newObj.UAEnable = obj.UAEnable;

            return newObj;
        }

        /// <summary>
        /// Reverses the V6 to V7 step by spreading the primary and secondary fields back into the
        /// two-entry transport array. A Name that was filled in on the way up stays filled in on
        /// the way down.
        /// </summary>
        public static NorvaVex.CVoipPhone ConvertDown(this RmrProtocol_V7.CVoipPhone obj)
        {
            var newObj = new NorvaVex.CVoipPhone
            {
                DisplayName = obj.DisplayName,
                DoNotDistrub = obj.DoNotDistrub,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                UAEnable = obj.UAEnable
            };

            // This relies on the V6 object having created at least two VoipTransport entries.
            // Nothing here allocates the array.
            newObj.VoipTransport[0].Password = obj.PrimaryPassword;
            newObj.VoipTransport[0].TransportType = obj.PrimaryTransportType;
            newObj.VoipTransport[0].UserName = obj.PrimaryUserName;
            // This uses the already converted LocationID of newObj, so it must run after the
            // object initializer has assigned LocationID.
            newObj.VoipTransport[0].SetLocationNodes(newObj.LocationID.IDNode, true);
            newObj.VoipTransport[1].Password = obj.SecondaryPassword;
            newObj.VoipTransport[1].TransportType = obj.SecondaryTransportType;
            newObj.VoipTransport[1].UserName = obj.SecondaryUserName;
            // The second entry gets the same location node as the first.
            newObj.VoipTransport[1].SetLocationNodes(newObj.LocationID.IDNode, true);

            return newObj;
        }

        #endregion

        #region Conversion methods for BradeTia -> CVoipPhone

        /// <summary>
        /// V7 and V8 phones expose the same fields here, so this and the method below are plain
        /// copies. Only LocationID goes through its own conversion.
        /// </summary>
        public static BradeTia.CVoipPhone ConvertUp(this RmrProtocol_V7.CVoipPhone obj)
        {
            var newObj = new BradeTia.CVoipPhone
            {
                ActiveRingtone = obj.ActiveRingtone,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                DisplayName = obj.DisplayName,
                DoNotDistrub = obj.DoNotDistrub,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                PrimaryPassword = obj.PrimaryPassword,
                PrimaryTransportType = obj.PrimaryTransportType,
                PrimaryUserName = obj.PrimaryUserName,
                SecondaryPassword = obj.SecondaryPassword,
                SecondaryTransportType = obj.SecondaryTransportType,
                SecondaryUserName = obj.SecondaryUserName,
                UAEnable = obj.UAEnable
            };

            return newObj;
        }

        public static RmrProtocol_V7.CVoipPhone ConvertDown(this BradeTia.CVoipPhone obj)
        {
            var newObj = new RmrProtocol_V7.CVoipPhone
            {
                ActiveRingtone = obj.ActiveRingtone,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                DisplayName = obj.DisplayName,
                DoNotDistrub = obj.DoNotDistrub,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                PrimaryPassword = obj.PrimaryPassword,
                PrimaryTransportType = obj.PrimaryTransportType,
                PrimaryUserName = obj.PrimaryUserName,
                SecondaryPassword = obj.SecondaryPassword,
                SecondaryTransportType = obj.SecondaryTransportType,
                SecondaryUserName = obj.SecondaryUserName,
                UAEnable = obj.UAEnable
            };

            return newObj;
        }

        #endregion

        #region Conversion methods for RmrProtocol_V10 -> CVoipPhone

        /// <summary>
        /// Converts by serialising V9 to XML and reading the result as V10, so every field that
        /// both versions name the same way is carried without being listed here. A field renamed
        /// between the versions would not be carried.
        /// </summary>
        public static RmrProtocol_V10.CVoipPhone ConvertUp(this WelsaTro.CVoipPhone obj)
        {
            var newObj = new RmrProtocol_V10.CVoipPhone();
            // The element name only labels a temporary wrapper. ToXml adds the object's own
            // element as a child of it.
            var node = new XElement("CVoipPhone");
            obj.ToXml(ref node, "", 0u);
            // FirstNode is the child that ToXml wrote. If ToXml adds nothing, or adds non-element
            // content first, the "as" cast yields null and FromXml receives null.
            newObj.FromXml(node.FirstNode as XElement, "", false, true);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Same XML round trip in the opposite direction. LocationID is not converted here. It is
        /// handled by the same-version ConvertDown below.
        /// </summary>
        public static WelsaTro.CVoipPhone ConvertDown(this RmrProtocol_V10.CVoipPhone obj)
        {
            var newObj = new WelsaTro.CVoipPhone();
            var node = new XElement("CVoipPhone");
            obj.ToXml(ref node, "", 0u);
            newObj.FromXml(node.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// Takes and returns V9, so it changes the passed instance in place instead of building a
        /// copy. Only LocationID is converted down, and the caller's object is changed too.
        /// </summary>
        public static WelsaTro.CVoipPhone ConvertDown(this WelsaTro.CVoipPhone newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }


        #endregion

        #region Conversion methods for RmrProtocol_V4 -> CVoipProxy

        /// <summary>
        /// Nested parts (location, outbound proxy, TLS) each go through their own one-step
        /// conversion. The scalar settings are copied as they are.
        /// </summary>
        public static RmrProtocol_V4.CVoipProxy ConvertUp(this IxteLix.CVoipProxy obj)
        {
            var newObj = new RmrProtocol_V4.CVoipProxy
            {
                FQDN = obj.FQDN,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Port = obj.Port,
                SipAuthenticationEnable = obj.SipAuthenticationEnable,
                SipAuthenticationPassword = obj.SipAuthenticationPassword,
                SipAuthenticationUser = obj.SipAuthenticationUser,
                SipPortType = obj.SipPortType,
                SipTransportMethod = obj.SipTransportMethod,
                VoipOutboundProxy = obj.VoipOutboundProxy.ConvertUp(),
                VoipTLS = obj.VoipTLS.ConvertUp()
            };

            return newObj;
        }

        public static IxteLix.CVoipProxy ConvertDown(this RmrProtocol_V4.CVoipProxy obj)
        {
            var newObj = new IxteLix.CVoipProxy
            {
                FQDN = obj.FQDN,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Port = obj.Port,
                SipAuthenticationEnable = obj.SipAuthenticationEnable,
                SipAuthenticationPassword = obj.SipAuthenticationPassword,
                SipAuthenticationUser = obj.SipAuthenticationUser,
                SipPortType = obj.SipPortType,
                SipTransportMethod = obj.SipTransportMethod,
                VoipOutboundProxy = obj.VoipOutboundProxy.ConvertDown(),
                VoipTLS = obj.VoipTLS.ConvertDown()
            };

            return newObj;
        }

        /// <summary>
        /// V5 adds RoomLocationID, which is converted in step with LocationID.
        /// </summary>
        public static SellaLin.CVoipProxy ConvertUp(this RmrProtocol_V4.CVoipProxy obj)
        {
            var newObj = new SellaLin.CVoipProxy
            {
                FQDN = obj.FQDN,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Port = obj.Port,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SipAuthenticationEnable = obj.SipAuthenticationEnable,
                SipAuthenticationPassword = obj.SipAuthenticationPassword,
                SipAuthenticationUser = obj.SipAuthenticationUser,
                SipPortType = obj.SipPortType,
                SipTransportMethod = obj.SipTransportMethod,
                VoipOutboundProxy = obj.VoipOutboundProxy.ConvertUp(),
                VoipTLS = obj.VoipTLS.ConvertUp()
            };

            return newObj;
        }

        public static RmrProtocol_V4.CVoipProxy ConvertDown(this SellaLin.CVoipProxy obj)
        {
            var newObj = new RmrProtocol_V4.CVoipProxy
            {
                FQDN = obj.FQDN,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Port = obj.Port,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SipAuthenticationEnable = obj.SipAuthenticationEnable,
                SipAuthenticationPassword = obj.SipAuthenticationPassword,
                SipAuthenticationUser = obj.SipAuthenticationUser,
                SipPortType = obj.SipPortType,
                SipTransportMethod = obj.SipTransportMethod,
                VoipOutboundProxy = obj.VoipOutboundProxy.ConvertDown(),
                VoipTLS = obj.VoipTLS.ConvertDown()
            };

            return newObj;
        }

        #endregion
        
        #region Conversion methods for RmrProtocol_V4 -> CVoipReceive

        /// <summary>
        /// V3 stores the channel names as Name and SecondaryName, while V4 calls them ChannelName
        /// and ChannelSecondaryName. Every other field keeps its name.
        /// </summary>
        public static RmrProtocol_V4.CVoipReceive ConvertUp(this IxteLix.CVoipReceive obj)
        {
            var newObj = new RmrProtocol_V4.CVoipReceive
            {
                AGC = obj.AGC.ConvertUp(),
                AudibleConnectEnable = obj.AudibleConnectEnable,
                AudibleConnectLevel = obj.AudibleConnectLevel,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                AutoAnswerRings = obj.AutoAnswerRings,
                CallWaitingEnable = obj.CallWaitingEnable,
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                ClearEffectEnable = obj.ClearEffectEnable,
                DialToneLevel = obj.DialToneLevel,
                DTMFLevel = obj.DTMFLevel,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute,
                NoiseCancellation = obj.NoiseCancellation.ConvertUp(),
                PriorityAnswerEnable = obj.PriorityAnswerEnable,
                PriorityNumbers = obj.PriorityNumbers,
                RingerEnable = obj.RingerEnable,
                RingerLevel = obj.RingerLevel,
                RingerSelection = obj.RingerSelection
            };

            return newObj;
        }

        /// <summary>
        /// Reverses the name mapping above: ChannelName goes back to Name and ChannelSecondaryName
        /// to SecondaryName.
        /// </summary>
        public static IxteLix.CVoipReceive ConvertDown(this RmrProtocol_V4.CVoipReceive obj)
        {
            var newObj = new IxteLix.CVoipReceive
            {
                AGC = obj.AGC.ConvertDown(),
                AudibleConnectEnable = obj.AudibleConnectEnable,
                AudibleConnectLevel = obj.AudibleConnectLevel,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                AutoAnswerRings = obj.AutoAnswerRings,
                CallWaitingEnable = obj.CallWaitingEnable,
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                ClearEffectEnable = obj.ClearEffectEnable,
                DialToneLevel = obj.DialToneLevel,
                DTMFLevel = obj.DTMFLevel,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute,
                NoiseCancellation = obj.NoiseCancellation.ConvertDown(),
                PriorityAnswerEnable = obj.PriorityAnswerEnable,
                PriorityNumbers = obj.PriorityNumbers,
                RingerEnable = obj.RingerEnable,
                RingerLevel = obj.RingerLevel,
                RingerSelection = obj.RingerSelection
            };

            return newObj;
        }

        /// <summary>
        /// V5 adds ModelID and RoomLocationID. Both are copied or converted alongside the V4
        /// fields.
        /// </summary>
        public static SellaLin.CVoipReceive ConvertUp(this RmrProtocol_V4.CVoipReceive obj)
        {
            var newObj = new SellaLin.CVoipReceive
            {
                AGC = obj.AGC.ConvertUp(),
                AudibleConnectEnable = obj.AudibleConnectEnable,
                AudibleConnectLevel = obj.AudibleConnectLevel,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                AutoAnswerRings = obj.AutoAnswerRings,
                CallWaitingEnable = obj.CallWaitingEnable,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ClearEffectEnable = obj.ClearEffectEnable,
                DialToneLevel = obj.DialToneLevel,
                DTMFLevel = obj.DTMFLevel,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                NoiseCancellation = obj.NoiseCancellation.ConvertUp(),
                PriorityAnswerEnable = obj.PriorityAnswerEnable,
                PriorityNumbers = obj.PriorityNumbers,
                RingerEnable = obj.RingerEnable,
                RingerLevel = obj.RingerLevel,
                RingerSelection = obj.RingerSelection,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };

            return newObj;
        }

        public static RmrProtocol_V4.CVoipReceive ConvertDown(this SellaLin.CVoipReceive obj)
        {
            var newObj = new RmrProtocol_V4.CVoipReceive
            {
                AGC = obj.AGC.ConvertDown(),
                AudibleConnectEnable = obj.AudibleConnectEnable,
                AudibleConnectLevel = obj.AudibleConnectLevel,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                AutoAnswerRings = obj.AutoAnswerRings,
                CallWaitingEnable = obj.CallWaitingEnable,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ClearEffectEnable = obj.ClearEffectEnable,
                DialToneLevel = obj.DialToneLevel,
                DTMFLevel = obj.DTMFLevel,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                NoiseCancellation = obj.NoiseCancellation.ConvertDown(),
                PriorityAnswerEnable = obj.PriorityAnswerEnable,
                PriorityNumbers = obj.PriorityNumbers,
                RingerEnable = obj.RingerEnable,
                RingerLevel = obj.RingerLevel,
                RingerSelection = obj.RingerSelection,
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };

            return newObj;
        }

        /// <summary>
        /// V6 has no RoomLocationID, so that value is not carried when moving up from V5.
        /// </summary>
        public static NorvaVex.CVoipReceive ConvertUp(this SellaLin.CVoipReceive obj)
        {
            var newObj = new NorvaVex.CVoipReceive
            {
                AGC = obj.AGC.ConvertUp(),
                AudibleConnectEnable = obj.AudibleConnectEnable,
                AudibleConnectLevel = obj.AudibleConnectLevel,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                AutoAnswerRings = obj.AutoAnswerRings,
                CallWaitingEnable = obj.CallWaitingEnable,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ClearEffectEnable = obj.ClearEffectEnable,
                DialToneLevel = obj.DialToneLevel,
                DTMFLevel = obj.DTMFLevel,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                NoiseCancellation = obj.NoiseCancellation.ConvertUp(),
                PriorityAnswerEnable = obj.PriorityAnswerEnable,
                PriorityNumbers = obj.PriorityNumbers,
                RingerEnable = obj.RingerEnable,
                RingerLevel = obj.RingerLevel,
                RingerSelection = obj.RingerSelection
            };

            return newObj;
        }

        /// <summary>
        /// Going down, RoomLocationID is not set, so the V5 object keeps whatever default its
        /// constructor gives.
        /// </summary>
        public static SellaLin.CVoipReceive ConvertDown(this NorvaVex.CVoipReceive obj)
        {
            var newObj = new SellaLin.CVoipReceive
            {
                AGC = obj.AGC.ConvertDown(),
                AudibleConnectEnable = obj.AudibleConnectEnable,
                AudibleConnectLevel = obj.AudibleConnectLevel,
                AutoAnswerEnable = obj.AutoAnswerEnable,
                AutoAnswerRings = obj.AutoAnswerRings,
                CallWaitingEnable = obj.CallWaitingEnable,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ClearEffectEnable = obj.ClearEffectEnable,
                DialToneLevel = obj.DialToneLevel,
                DTMFLevel = obj.DTMFLevel,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                NoiseCancellation = obj.NoiseCancellation.ConvertDown(),
                PriorityAnswerEnable = obj.PriorityAnswerEnable,
                PriorityNumbers = obj.PriorityNumbers,
                RingerEnable = obj.RingerEnable,
                RingerLevel = obj.RingerLevel,
                RingerSelection = obj.RingerSelection
            };

            return newObj;
        }

        /// <summary>
        /// Only names, gain, ID, location, model and mute are carried into V7. AGC, ringer,
        /// auto-answer, call waiting, tone levels, noise cancellation and priority settings of V6
        /// are not copied.
        /// </summary>
        public static RmrProtocol_V7.CVoipReceive ConvertUp(this NorvaVex.CVoipReceive obj)
        {
            var newObj = new RmrProtocol_V7.CVoipReceive
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };

            return newObj;
        }

        /// <summary>
        /// The same reduced field set is copied back. The V6-only settings take the defaults of the
        /// new V6 object.
        /// </summary>
        public static NorvaVex.CVoipReceive ConvertDown(this RmrProtocol_V7.CVoipReceive obj)
        {
            var newObj = new NorvaVex.CVoipReceive
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };

            return newObj;
        }

        public static BradeTia.CVoipReceive ConvertUp(this RmrProtocol_V7.CVoipReceive obj)
        {
            var newObj = new BradeTia.CVoipReceive
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };

            return newObj;
        }

        public static RmrProtocol_V7.CVoipReceive ConvertDown(this BradeTia.CVoipReceive obj)
        {
            var newObj = new RmrProtocol_V7.CVoipReceive
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };

            return newObj;
        }

        /// <summary>
        /// XML round trip, as for CVoipPhone. The same rules about FirstNode and matching field
        /// names apply.
        /// </summary>
        public static RmrProtocol_V10.CVoipReceive ConvertUp(this WelsaTro.CVoipReceive obj)
        {
            var newObj = new RmrProtocol_V10.CVoipReceive();
            var node = new XElement("CVoipReceive");
            obj.ToXml(ref node, "", 0u);
            newObj.FromXml(node.FirstNode as XElement, "", false, true);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CVoipReceive ConvertDown(this RmrProtocol_V10.CVoipReceive obj)
        {
            var newObj = new WelsaTro.CVoipReceive();
            var node = new XElement("CVoipReceive");
            obj.ToXml(ref node, "", 0u);
            newObj.FromXml(node.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// Changes and returns the instance that was passed in. Only LocationID is converted.
        /// </summary>
        public static WelsaTro.CVoipReceive ConvertDown(this WelsaTro.CVoipReceive newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        #endregion

        #region Conversion methods for BradeTia -> CVoipSkypeBase

        /// <summary>
        /// The phone array is sized from the source, so an empty source gives an empty array. A
        /// null source array throws when its Length is read.
        /// </summary>
        public static BradeTia.CVoipSkypeBase ConvertUp(this RmrProtocol_V7.CVoipSkypeBase obj)
        {
            var newObj = new BradeTia.CVoipSkypeBase
            {
                AutoDetectServer = obj.AutoDetectServer,
                EnableLogging = obj.EnableLogging,
                ExternalAddress = obj.ExternalAddress,
                ExternalPort = obj.ExternalPort,
                ID = obj.ID,
                InternalAddress = obj.InternalAddress,
                InternalPort = obj.InternalPort,
                LocationID = obj.LocationID.ConvertUp(),
                LogLevel = obj.LogLevel,
                VoipSkypePhone = new BradeTia.CVoipSkypePhone[obj.VoipSkypePhone.Length]
            };

            // Each element is converted one step. A null element throws, because ConvertUp reads
            // its fields.
            for (int i = 0; i < newObj.VoipSkypePhone.Length; i++)
            {
                newObj.VoipSkypePhone[i] = obj.VoipSkypePhone[i].ConvertUp();
            }

            return newObj;
        }

        /// <summary>
        /// Mirror of the method above. Array length and element order are kept.
        /// </summary>
        public static RmrProtocol_V7.CVoipSkypeBase ConvertDown(this BradeTia.CVoipSkypeBase obj)
        {
            var newObj = new RmrProtocol_V7.CVoipSkypeBase
            {
                AutoDetectServer = obj.AutoDetectServer,
                EnableLogging = obj.EnableLogging,
                ExternalAddress = obj.ExternalAddress,
                ExternalPort = obj.ExternalPort,
                ID = obj.ID,
                InternalAddress = obj.InternalAddress,
                InternalPort = obj.InternalPort,
                LocationID = obj.LocationID.ConvertDown(),
                LogLevel = obj.LogLevel,
                VoipSkypePhone = new RmrProtocol_V7.CVoipSkypePhone[obj.VoipSkypePhone.Length]
            };

            for (int i = 0; i < newObj.VoipSkypePhone.Length; i++)
            {
                newObj.VoipSkypePhone[i] = obj.VoipSkypePhone[i].ConvertDown();
            }

            return newObj;
        }

        /// <summary>
        /// XML round trip. The nested phones are carried through the serialised form instead of
        /// through the loop used for V7 and V8.
        /// </summary>
        public static RmrProtocol_V10.CVoipSkypeBase ConvertUp(this WelsaTro.CVoipSkypeBase obj)
        {
            var newObj = new RmrProtocol_V10.CVoipSkypeBase();
            var node = new XElement("CVoipSkypeBase");
            obj.ToXml(ref node, "", 0u);
            newObj.FromXml(node.FirstNode as XElement, "", false, true);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CVoipSkypeBase ConvertDown(this RmrProtocol_V10.CVoipSkypeBase obj)
        {
            var newObj = new WelsaTro.CVoipSkypeBase();
            var node = new XElement("CVoipSkypeBase");
            obj.ToXml(ref node, "", 0u);
            newObj.FromXml(node.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// Changes the passed instance in place. LocationID and every phone element are converted,
        /// and each phone is replaced by the result of its own same-version ConvertDown, which also
        /// updates its LocationID.
        /// </summary>
        public static WelsaTro.CVoipSkypeBase ConvertDown(this WelsaTro.CVoipSkypeBase newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            for (int i = 0; i < newObj.VoipSkypePhone.Length; i++)
            {
                newObj.VoipSkypePhone[i] = newObj.VoipSkypePhone[i].ConvertDown();
            }

            return newObj;
        }

        #endregion

        #region Conversion methods for BradeTia -> CVoipSkypePhone

        public static BradeTia.CVoipSkypePhone ConvertUp(this RmrProtocol_V7.CVoipSkypePhone obj)
        {
            var newObj = new BradeTia.CVoipSkypePhone
            {
                AutoAnswerEnable = obj.AutoAnswerEnable,
                DomainName = obj.DomainName,
                Email = obj.Email,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Name = obj.Name,
                Password = obj.Password,
                UserName = obj.UserName
            };

            return newObj;
        }

        public static RmrProtocol_V7.CVoipSkypePhone ConvertDown(this BradeTia.CVoipSkypePhone obj)
        {
            var newObj = new RmrProtocol_V7.CVoipSkypePhone
            {
                AutoAnswerEnable = obj.AutoAnswerEnable,
                DomainName = obj.DomainName,
                Email = obj.Email,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                Password = obj.Password,
                UserName = obj.UserName
            };

            return newObj;
        }

        /// <summary>
        /// XML round trip, as for the other V9 and V10 types.
        /// </summary>
        public static RmrProtocol_V10.CVoipSkypePhone ConvertUp(this WelsaTro.CVoipSkypePhone obj)
        {
            var newObj = new RmrProtocol_V10.CVoipSkypePhone();
            var node = new XElement("CVoipSkypePhone");
            obj.ToXml(ref node, "", 0u);
            newObj.FromXml(node.FirstNode as XElement, "", false, true);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CVoipSkypePhone ConvertDown(this RmrProtocol_V10.CVoipSkypePhone obj)
        {
            var newObj = new WelsaTro.CVoipSkypePhone();
            var node = new XElement("CVoipSkypePhone");
            obj.ToXml(ref node, "", 0u);
            newObj.FromXml(node.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// Changes and returns the passed instance. Only LocationID is converted.
        /// </summary>
        public static WelsaTro.CVoipSkypePhone ConvertDown(this WelsaTro.CVoipSkypePhone newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        #endregion

        #region Conversion methods for IxteLix, V4, V5 -> CVoipTLS

        /// <summary>
        /// ZippedCertsLength sets the size of the new buffer, so the source array must hold at
        /// least that many bytes or Array.Copy throws ArgumentException. A length of 0 yields an
        /// empty buffer and copies nothing.
        /// </summary>
        public static RmrProtocol_V4.CVoipTLS ConvertUp(this IxteLix.CVoipTLS obj)
        {
            var newObj = new RmrProtocol_V4.CVoipTLS
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                NumCACerts = obj.NumCACerts,
                SipCACerts = obj.SipCACerts,
                SipLocalCert = obj.SipLocalCert,
                SipPrivateCert = obj.SipPrivateCert,
                ZippedCertsLength = obj.ZippedCertsLength,
                ZippedCerts = new byte[obj.ZippedCertsLength]
            };
            // Copies into a fresh array, so later changes to the source buffer do not reach the
            // converted object. With a length of 3 and a source of 10 bytes, only the first 3
            // bytes are kept.
            Array.Copy(obj.ZippedCerts, newObj.ZippedCerts, newObj.ZippedCertsLength);

            return newObj;
        }

        public static IxteLix.CVoipTLS ConvertDown(this RmrProtocol_V4.CVoipTLS obj)
        {
            var newObj = new IxteLix.CVoipTLS
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NumCACerts = obj.NumCACerts,
                SipCACerts = obj.SipCACerts,
                SipLocalCert = obj.SipLocalCert,
                SipPrivateCert = obj.SipPrivateCert,
                ZippedCertsLength = obj.ZippedCertsLength,
                ZippedCerts = new byte[obj.ZippedCertsLength]
            };
            // Same length rule as on the way up: the copy never reads past ZippedCertsLength.
            Array.Copy(obj.ZippedCerts, newObj.ZippedCerts, newObj.ZippedCertsLength);

            return newObj;
        }

        /// <summary>
        /// V5 adds RoomLocationID. The certificate buffer is copied under the same length rule.
        /// </summary>
        public static SellaLin.CVoipTLS ConvertUp(this RmrProtocol_V4.CVoipTLS obj)
        {
            var newObj = new SellaLin.CVoipTLS
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                NumCACerts = obj.NumCACerts,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SipCACerts = obj.SipCACerts,
                SipLocalCert = obj.SipLocalCert,
                SipPrivateCert = obj.SipPrivateCert,
                ZippedCertsLength = obj.ZippedCertsLength,
                ZippedCerts = new byte[obj.ZippedCertsLength]
            };
            Array.Copy(obj.ZippedCerts, newObj.ZippedCerts, newObj.ZippedCertsLength);

            return newObj;
        }

        /// <summary>
        /// The same length rule applies to the copy below.
        /// </summary>
        public static RmrProtocol_V4.CVoipTLS ConvertDown(this SellaLin.CVoipTLS obj)
        {
            var newObj = new RmrProtocol_V4.CVoipTLS
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NumCACerts = obj.NumCACerts,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SipCACerts = obj.SipCACerts,
                SipLocalCert = obj.SipLocalCert,
                SipPrivateCert = obj.SipPrivateCert,
                ZippedCertsLength = obj.ZippedCertsLength,
                ZippedCerts = new byte[obj.ZippedCertsLength]
            };
            Array.Copy(obj.ZippedCerts, newObj.ZippedCerts, newObj.ZippedCertsLength);

            return newObj;
        }

        #endregion
        
        #region Conversion methods for IxteLix/V4/V5 -> CVoipTransmit

        /// <summary>
        /// Same rename as for CVoipReceive: Name and SecondaryName become ChannelName and
        /// ChannelSecondaryName.
        /// </summary>
        public static RmrProtocol_V4.CVoipTransmit ConvertUp(this IxteLix.CVoipTransmit obj)
        {
            var newObj = new RmrProtocol_V4.CVoipTransmit
            {
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute
            };

            return newObj;
        }

        public static IxteLix.CVoipTransmit ConvertDown(this RmrProtocol_V4.CVoipTransmit obj)
        {
            var newObj = new IxteLix.CVoipTransmit
            {
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute
            };

            return newObj;
        }

        /// <summary>
        /// ModelID and RoomLocationID appear from V4 onward and are carried here.
        /// </summary>
        public static SellaLin.CVoipTransmit ConvertUp(this RmrProtocol_V4.CVoipTransmit obj)
        {
            var newObj = new SellaLin.CVoipTransmit
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };

            return newObj;
        }

        public static RmrProtocol_V4.CVoipTransmit ConvertDown(this SellaLin.CVoipTransmit obj)
        {
            var newObj = new RmrProtocol_V4.CVoipTransmit
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
            };

            return newObj;
        }

        /// <summary>
        /// V6 has no RoomLocationID, so that value is not carried upward.
        /// </summary>
        public static NorvaVex.CVoipTransmit ConvertUp(this SellaLin.CVoipTransmit obj)
        {
            var newObj = new NorvaVex.CVoipTransmit
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                Mute = obj.Mute
            };

            return newObj;
        }

        /// <summary>
        /// RoomLocationID stays at the default of the new V5 object.
        /// </summary>
        public static SellaLin.CVoipTransmit ConvertDown(this NorvaVex.CVoipTransmit obj)
        {
            var newObj = new SellaLin.CVoipTransmit
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMin = obj.GainMin,
                GainMax = obj.GainMax,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                Mute = obj.Mute,
            };

            return newObj;
        }

        #endregion
    }
}

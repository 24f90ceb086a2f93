using System;
using System.Xml.Linq;
using RmrProtocol_V10;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        #region CSMTP

        /// <summary>
        /// Convert V5 CSMTP item to V6 CSMTP item
        /// </summary>
        public static NorvaVex.CSMTP ConvertUp(this SellaLin.CSMTP obj)
        {
            // Mail alert settings have the same three fields across V5 to V8, so each step is a
            // straight copy. Any field added to one version must be added to both directions.
            return new NorvaVex.CSMTP()
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP,
            };
        }

        /// <summary>
        /// Convert V6 CSMTP item to V5 CSMTP item
        /// </summary>
        public static SellaLin.CSMTP ConvertDown(this NorvaVex.CSMTP obj)
        {
            return new SellaLin.CSMTP()
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP,
            };
        }

        public static RmrProtocol_V7.CSMTP ConvertUp(this NorvaVex.CSMTP obj)
        {
            return new RmrProtocol_V7.CSMTP()
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP
            };
        }

        public static NorvaVex.CSMTP ConvertDown(this RmrProtocol_V7.CSMTP obj)
        {
            return new NorvaVex.CSMTP()
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP
            };
        }

        /// <summary>
        /// There is no V8 to V9 step in this file for mail settings; the chain shown goes from V8
        /// straight to the V9/V10 XML pair.
        /// </summary>
        public static BradeTia.CSMTP ConvertUp(this RmrProtocol_V7.CSMTP obj)
        {
            return new BradeTia.CSMTP()
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP
            };
        }

        public static RmrProtocol_V7.CSMTP ConvertDown(this BradeTia.CSMTP obj)
        {
            return new RmrProtocol_V7.CSMTP()
            {
                EmailGroup = obj.EmailGroup,
                EmailRoute = obj.EmailRoute,
                UseSMTP = obj.UseSMTP
            };
        }

        /// <summary>
        /// V9 and V10 mail settings use the XML round trip. The result holds only what ToXml wrote
        /// and FromXml accepted.
        /// </summary>
        public static RmrProtocol_V10.CSMTP ConvertUp(this WelsaTro.CSMTP obj)
        {
            var newObj = new RmrProtocol_V10.CSMTP();
            var doc = new XElement("CSMTP");
            obj.ToXml(ref doc, "", 0);
            // A null reaches FromXml when the first child of the wrapper is not an element.
            newObj.FromXml(doc.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// Going down from V10 to V9 uses the same XML route as going up, so both directions depend
        /// on the two versions agreeing on element names.
        /// </summary>
        public static WelsaTro.CSMTP ConvertDown(this RmrProtocol_V10.CSMTP obj)
        {
            var newObj = new WelsaTro.CSMTP();
            var doc = new XElement("CSMTP");
            obj.ToXml(ref doc, "", 0);
            newObj.FromXml(doc.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// This overload takes and returns the same V9 type. It returns its argument unchanged, so
        /// nothing is copied and the result is the caller's own object.
        /// </summary>
        public static WelsaTro.CSMTP ConvertDown(this WelsaTro.CSMTP newObj)
        {
            return newObj;
        }

        #endregion

        #region CSNMPSettings

        /// <summary>
        /// Convert V3 CSNMPSettings item to V4 CSNMPSettings item
        /// </summary>
        public static RmrProtocol_V4.CSNMPSettings ConvertUp(this IxteLix.CSNMPSettings obj)
        {
            // Every field except LocationID is copied by reference or value as is. LocationID
            // alone goes through its own version converter, because its type differs between
            // versions.
            return new RmrProtocol_V4.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        /// <summary>
        /// Convert V4 CSNMPSettings item to V3 CSNMPSettings item
        /// </summary>
        public static IxteLix.CSNMPSettings ConvertDown(this RmrProtocol_V4.CSNMPSettings obj)
        {
            return new IxteLix.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        /// <summary>
        /// V5 is the step that carries RoomLocationID across, converting it through its own
        /// ConvertUp like LocationID.
        /// </summary>
        public static SellaLin.CSNMPSettings ConvertUp(this RmrProtocol_V4.CSNMPSettings obj)
        {
            return new SellaLin.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        public static RmrProtocol_V4.CSNMPSettings ConvertDown(this SellaLin.CSNMPSettings obj)
        {
            return new RmrProtocol_V4.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        /// <summary>
        /// RoomLocationID from V5 is not copied into V6. Only LocationID is converted, so a V5 to
        /// V6 to V5 round trip loses the room location.
        /// </summary>
        public static NorvaVex.CSNMPSettings ConvertUp(this SellaLin.CSNMPSettings obj)
        {
            return new NorvaVex.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        public static SellaLin.CSNMPSettings ConvertDown(this NorvaVex.CSNMPSettings obj)
        {
            // The V5 result gets no RoomLocationID from the V6 source and keeps its constructor
            // value.
            return new SellaLin.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        public static RmrProtocol_V7.CSNMPSettings ConvertUp(this NorvaVex.CSNMPSettings obj)
        {
            return new RmrProtocol_V7.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        public static NorvaVex.CSNMPSettings ConvertDown(this RmrProtocol_V7.CSNMPSettings obj)
        {
            return new NorvaVex.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        public static BradeTia.CSNMPSettings ConvertUp(this RmrProtocol_V7.CSNMPSettings obj)
        {
            return new BradeTia.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        public static RmrProtocol_V7.CSNMPSettings ConvertDown(this BradeTia.CSNMPSettings obj)
        {
            return new RmrProtocol_V7.CSNMPSettings()
            {
                AuthenticationEnable = obj.AuthenticationEnable,
                Context = obj.Context,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ManagerIP = obj.ManagerIP,
                ManagerPort = obj.ManagerPort,
                PrivacyEnable = obj.PrivacyEnable,
                PrivateCommunity = obj.PrivateCommunity,
                PublicCommunity = obj.PublicCommunity,
                SNMPPrivacyKey = obj.SNMPPrivacyKey,
                SNMPUserAuthorizationKey = obj.SNMPUserAuthorizationKey,
                SNMPUserId = obj.SNMPUserId,
                UserName = obj.UserName,
            };
        }

        /// <summary>
        /// V9 and V10 SNMP settings are converted through an XML round trip, not field by field.
        /// Any field one version writes and the other does not read is lost.
        /// </summary>
        public static RmrProtocol_V10.CSNMPSettings ConvertUp(this WelsaTro.CSNMPSettings obj)
        {
            var newObj = new RmrProtocol_V10.CSNMPSettings();
            var doc = new XElement("CSNMPSettings");
            obj.ToXml(ref doc, "", 0);
            // Only the first child of the wrapper element is read back; the wrapper itself carries
            // no data.
            newObj.FromXml(doc.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CSNMPSettings ConvertDown(this RmrProtocol_V10.CSNMPSettings obj)
        {
            var newObj = new WelsaTro.CSNMPSettings();
            var doc = new XElement("CSNMPSettings");
            obj.ToXml(ref doc, "", 0);
            newObj.FromXml(doc.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// This overload takes and returns the same V9 type. It changes LocationID on the object
        /// passed in and returns that instance, not a copy.
        /// </summary>
        public static WelsaTro.CSNMPSettings ConvertDown(this WelsaTro.CSNMPSettings newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }
        #endregion

        #region CSoundMask

        /// <summary>
        /// Convert V3 CSoundMask item to V4 CSoundMask item
        /// </summary>
        public static RmrProtocol_V4.CSoundMask ConvertUp(this IxteLix.CSoundMask obj)
        {
            // LocationID is the only member converted per version; Enable, Level, mode and timer
            // are copied directly.
            return new RmrProtocol_V4.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertUp(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        /// <summary>
        /// Convert V4 CSoundMask item to V3 CSoundMask item
        /// </summary>
        public static IxteLix.CSoundMask ConvertDown(this RmrProtocol_V4.CSoundMask obj)
        {
            return new IxteLix.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertDown(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        /// <summary>
        /// RoomLocationID is copied only on the V4/V5 pair of sound mask conversions.
        /// </summary>
        public static SellaLin.CSoundMask ConvertUp(this RmrProtocol_V4.CSoundMask obj)
        {
            return new SellaLin.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertUp(),
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        public static RmrProtocol_V4.CSoundMask ConvertDown(this SellaLin.CSoundMask obj)
        {
            return new RmrProtocol_V4.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertDown(),
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        /// <summary>
        /// As with the SNMP settings, RoomLocationID is not copied from V5 to V6 sound mask
        /// settings.
        /// </summary>
        public static NorvaVex.CSoundMask ConvertUp(this SellaLin.CSoundMask obj)
        {
            return new NorvaVex.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertUp(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        public static SellaLin.CSoundMask ConvertDown(this NorvaVex.CSoundMask obj)
        {
            return new SellaLin.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertDown(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        public static RmrProtocol_V7.CSoundMask ConvertUp(this NorvaVex.CSoundMask obj)
        {
            return new RmrProtocol_V7.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertUp(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        public static NorvaVex.CSoundMask ConvertDown(this RmrProtocol_V7.CSoundMask obj)
        {
            return new NorvaVex.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertDown(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        public static BradeTia.CSoundMask ConvertUp(this RmrProtocol_V7.CSoundMask obj)
        {
            return new BradeTia.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertUp(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        public static RmrProtocol_V7.CSoundMask ConvertDown(this BradeTia.CSoundMask obj)
        {
            return new RmrProtocol_V7.CSoundMask()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                Level = obj.Level,
                LocationID = obj.LocationID.ConvertDown(),
                SoundMaskMode = obj.SoundMaskMode,
                SoundMaskTimer = obj.SoundMaskTimer,
            };
        }

        /// <summary>
        /// V9 and V10 sound mask settings are converted by writing the source to XML and reading
        /// that XML back into a new object. No field is copied by hand, so a field added to either
        /// version crosses over only if both versions' ToXml and FromXml handle it under the same
        /// name.
        /// </summary>
        public static RmrProtocol_V10.CSoundMask ConvertUp(this WelsaTro.CSoundMask obj)
        {
            var newObj = new RmrProtocol_V10.CSoundMask();
            // The wrapper element exists only to hold what ToXml writes. Its name is not what
            // FromXml reads; FromXml gets the first child node.
            var doc = new XElement("CSoundMask");
            obj.ToXml(ref doc, "", 0);
            // If the first child node is not an element, the "as" cast yields null and that null
            // is what FromXml receives.
            newObj.FromXml(doc.FirstNode as XElement, "", false, true);
            return newObj;
        }

        public static WelsaTro.CSoundMask ConvertDown(this RmrProtocol_V10.CSoundMask obj)
        {
            var newObj = new WelsaTro.CSoundMask();
            var doc = new XElement("CSoundMask");
            obj.ToXml(ref doc, "", 0);
            newObj.FromXml(doc.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endregion

        #region CSpeakerOutput
        /// <summary>
        /// Convert V3 CPowerAmp item to V4 CSpeakerOutput item
        /// </summary>
        public static RmrProtocol_V4.CSpeakerOutput ConvertUp(this IxteLix.CPowerAmp obj)
        {
            // V3 names differ from V4: Name becomes ChannelName, SecondaryName becomes
            // ChannelSecondaryName, and GEQ becomes GraphicEqualizer. Filter, ModelID and
            // RoomLocationID are not set from V3, so they keep whatever the V4 constructor gives
            // them.
            return new RmrProtocol_V4.CSpeakerOutput()
            {
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp(),
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                GraphicEqualizer = obj.GEQ.ConvertUp(),
                ID = obj.ID,
                Limiter = obj.Limiter.ConvertUp(),
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute,
                Polarity = obj.Polarity,
            };
        }

        /// <summary>
        /// Convert V4 CSpeakerOutput item to V3 CPowerAmp item
        /// </summary>
        public static IxteLix.CPowerAmp ConvertDown(this RmrProtocol_V4.CSpeakerOutput obj)
        {
            // The reverse mapping keeps the same renames. V4's Filter, ModelID and RoomLocationID
            // have no V3 counterpart here and are dropped.
            return new IxteLix.CPowerAmp()
            {
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown(),
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                GEQ = obj.GraphicEqualizer.ConvertDown(),
                ID = obj.ID,
                Limiter = obj.Limiter.ConvertDown(),
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute,
                Name = obj.ChannelName,
                Polarity = obj.Polarity,
                SecondaryName = obj.ChannelSecondaryName,
            };
        }

        public static SellaLin.CSpeakerOutput ConvertUp(this RmrProtocol_V4.CSpeakerOutput obj)
        {
            // Only the first four members are set in the initializer. The rest are assigned after
            // the filter loop; the order between them has no effect here, because each is copied
            // independently.
            var newObj = new SellaLin.CSpeakerOutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp(),
            };
            // The loop count comes from the new object's Filter array, not the source's. The
            // source array must hold at least that many entries, or the index throws. The target
            // array must already exist once the object is constructed, since nothing here
            // allocates it.
            for (var i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = obj.Filter[i].ConvertUp();
            }
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertUp();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertUp();
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            // RoomLocationID is carried from V4 to V5 here. The V5 to V6 step below does not copy
            // it.
            newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
            return newObj;
        }

        public static RmrProtocol_V4.CSpeakerOutput ConvertDown(this SellaLin.CSpeakerOutput obj)
        {
            var newObj = new RmrProtocol_V4.CSpeakerOutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown(),
            };
            // The loop is bounded by the V4 target's Filter length. A V5 source with more entries
            // has the extra ones dropped, and one with fewer makes the index throw.
            for (var i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = obj.Filter[i].ConvertDown();
            }
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertDown();
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
            return newObj;
        }

        /// <summary>
        /// Unlike the V4 to V5 step, this copies no RoomLocationID, so a value set on the V5 output
        /// does not appear on the V6 output.
        /// </summary>
        public static NorvaVex.CSpeakerOutput ConvertUp(this SellaLin.CSpeakerOutput obj)
        {
            var newObj = new NorvaVex.CSpeakerOutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp(),
            };
            for (var i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = obj.Filter[i].ConvertUp();
            }
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertUp();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertUp();
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            return newObj;
        }

        /// <summary>
        /// RoomLocationID on the V5 result is left as the V5 constructor sets it, since the V6
        /// source supplies none here.
        /// </summary>
        public static SellaLin.CSpeakerOutput ConvertDown(this NorvaVex.CSpeakerOutput obj)
        {
            var newObj = new SellaLin.CSpeakerOutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown(),
            };
            for (var i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = obj.Filter[i].ConvertDown();
            }
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertDown();
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            return newObj;
        }

        public static RmrProtocol_V7.CSpeakerOutput ConvertUp(this NorvaVex.CSpeakerOutput obj)
        {
            var newObj = new RmrProtocol_V7.CSpeakerOutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp(),
            };
            for (var i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = obj.Filter[i].ConvertUp();
            }
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertUp();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertUp();
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            return newObj;
        }

        public static NorvaVex.CSpeakerOutput ConvertDown(this RmrProtocol_V7.CSpeakerOutput obj)
        {
            var newObj = new NorvaVex.CSpeakerOutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown(),
            };
            for (var i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = obj.Filter[i].ConvertDown();
            }
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertDown();
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            return newObj;
        }

        public static BradeTia.CSpeakerOutput ConvertUp(this RmrProtocol_V7.CSpeakerOutput obj)
        {
            var newObj = new BradeTia.CSpeakerOutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp(),
            };
            for (var i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = obj.Filter[i].ConvertUp();
            }
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertUp();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertUp();
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            return newObj;
        }

        public static RmrProtocol_V7.CSpeakerOutput ConvertDown(this BradeTia.CSpeakerOutput obj)
        {
            var newObj = new RmrProtocol_V7.CSpeakerOutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown(),
            };
            for (var i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = obj.Filter[i].ConvertDown();
            }
            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertDown();
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            return newObj;
        }

        /// <summary>
        /// V9 and V10 speaker outputs go through the same XML round trip as the other V9/V10 pairs.
        /// Nested compressor, delay, filter, equalizer and limiter settings are covered only as far
        /// as ToXml and FromXml cover them.
        /// </summary>
        public static RmrProtocol_V10.CSpeakerOutput ConvertUp(this WelsaTro.CSpeakerOutput obj)
        {
            var newObj = new RmrProtocol_V10.CSpeakerOutput();
            var doc = new XElement("CSpeakerOutput");
            obj.ToXml(ref doc, "", 0);
            // The wrapper element is discarded. Only its first child is read into the new object.
            newObj.FromXml(doc.FirstNode as XElement, "", false, true);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CSpeakerOutput ConvertDown(this RmrProtocol_V10.CSpeakerOutput obj)
        {
            var newObj = new WelsaTro.CSpeakerOutput();
            var doc = new XElement("CSpeakerOutput");
            obj.ToXml(ref doc, "", 0);
            newObj.FromXml(doc.FirstNode as XElement, "", false, true);
            return newObj;
        }
        #endif

        /// <summary>
        /// This overload takes and returns the same V9 type. It rewrites the nested parts of the
        /// object in place and returns that same instance, so the caller's object is changed too.
        /// Callers must not expect an untouched copy.
        /// </summary>
        public static WelsaTro.CSpeakerOutput ConvertDown(this WelsaTro.CSpeakerOutput newObj)
        {
            // Each nested part below is passed through its own ConvertDown and stored back on the
            // same object. Adding a nested field to V9 CSpeakerOutput means adding a line here as
            // well.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            newObj.Compressor = newObj.Compressor.ConvertDown();
            newObj.Delay = newObj.Delay.ConvertDown();
            // The loop is bounded by this object's own Filter array, so every existing entry is
            // replaced in place and nothing is resized.
            for (var i = 0; i < newObj.Filter.Length; i++)
            {
                newObj.Filter[i] = newObj.Filter[i].ConvertDown();
            }
            newObj.GraphicEqualizer = newObj.GraphicEqualizer.ConvertDown();
            newObj.Limiter = newObj.Limiter.ConvertDown();
            return newObj;
        }

        #endregion

        #region CStackChanged

        /// <summary>
        /// Convert V4 CStackChanged item to V5 CStackChanged item
        /// </summary>
        public static SellaLin.CStackChanged ConvertUp(this RmrProtocol_V4.CStackChanged obj)
        {
            // Stack change events keep the same fields from V4 to V7. Only LocationID is converted
            // per version; DeviceType, Message, event and status are copied directly.
            return new SellaLin.CStackChanged()
            {
                DeviceType = obj.DeviceType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                StackChangedEvent = obj.StackChangedEvent,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Convert V5 CStackChanged item to V4 CStackChanged item
        /// </summary>
        public static RmrProtocol_V4.CStackChanged ConvertDown(this SellaLin.CStackChanged obj)
        {
            return new RmrProtocol_V4.CStackChanged()
            {
                DeviceType = obj.DeviceType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                StackChangedEvent = obj.StackChangedEvent,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// Like the other V5 to V6 steps, only LocationID needs conversion; stack change events
        /// have no RoomLocationID to drop.
        /// </summary>
        public static NorvaVex.CStackChanged ConvertUp(this SellaLin.CStackChanged obj)
        {
            return new NorvaVex.CStackChanged()
            {
                DeviceType = obj.DeviceType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                StackChangedEvent = obj.StackChangedEvent,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        public static SellaLin.CStackChanged ConvertDown(this NorvaVex.CStackChanged obj)
        {
            return new SellaLin.CStackChanged()
            {
                DeviceType = obj.DeviceType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                StackChangedEvent = obj.StackChangedEvent,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        public static RmrProtocol_V7.CStackChanged ConvertUp(this NorvaVex.CStackChanged obj)
        {
            return new RmrProtocol_V7.CStackChanged()
            {
                DeviceType = obj.DeviceType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                StackChangedEvent = obj.StackChangedEvent,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        /// <summary>
        /// The downgrade mirrors the upgrade exactly, so a V6 to V7 to V6 round trip returns the
        /// same field values, as long as LocationID converts back cleanly.
        /// </summary>
        public static NorvaVex.CStackChanged ConvertDown(this RmrProtocol_V7.CStackChanged obj)
        {
            return new NorvaVex.CStackChanged()
            {
                DeviceType = obj.DeviceType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                StackChangedEvent = obj.StackChangedEvent,
                SuccessStatus = obj.SuccessStatus,
            };
        }

        #endregion

    }
}

namespace VellaRel
{
    using System;
    using System.Xml.Linq;

    using RmrProtocol_V10;
    using IxteLix;
    using RmrProtocol_V4;
    using SellaLin;
    using NorvaVex;
    using RmrProtocol_V7;
    using BradeTia;

    /// <summary>
    /// The RMR conversion routines.
    /// </summary>
    public static partial class RmrConversion
    {
        /// <summary>
        /// Translates the GR model routable type.
        /// </summary>
        /// <param name="inputRoutableType">
        /// Type of the input routable.
        /// </param>
        /// <returns>
        /// The translated routable type
        /// </returns>
        private static UInt32 TranslateGRModelRoutableType(UInt16 inputRoutableType)
        {
            // Start from a plain numeric cast so that a value with no case below passes through
            // unchanged. For example, an input of 999 returns 999. Only the listed old names are
            // remapped to their V10 counterparts.
            RmrProtocol_V10.ERoutableType outRoutableType = (RmrProtocol_V10.ERoutableType)inputRoutableType;

            // The input is read as the old routable-type enum, so each case matches on the old
            // numbering, and the assignment writes the V10 value with the same meaning.
            switch ((OLDGRRoutableType)inputRoutableType)
            {
                case OLDGRRoutableType.BasicMicrophone:
                    outRoutableType = RmrProtocol_V10.ERoutableType.BasicMic;
                    break;
                case OLDGRRoutableType.BeamformingMic:
                    outRoutableType = RmrProtocol_V10.ERoutableType.BeamformingMic;
                    break;
                case OLDGRRoutableType.DanteLineInput:
                    outRoutableType = RmrProtocol_V10.ERoutableType.DanteLineInput;
                    break;
                case OLDGRRoutableType.DanteOutput:
                    outRoutableType = RmrProtocol_V10.ERoutableType.DanteOutput;
                    break;
                case OLDGRRoutableType.Fader:
                    outRoutableType = RmrProtocol_V10.ERoutableType.Fader;
                    break;
                case OLDGRRoutableType.LineInput:
                    outRoutableType = RmrProtocol_V10.ERoutableType.LineInput;
                    break;
                case OLDGRRoutableType.Microphone:
                    outRoutableType = RmrProtocol_V10.ERoutableType.Microphone;
                    break;
                case OLDGRRoutableType.Output:
                    outRoutableType = RmrProtocol_V10.ERoutableType.Output;
                    break;
                // This is the one pair whose names differ between the two enums: the old OutputGR
                // becomes V10 GroupOutput.
                case OLDGRRoutableType.OutputGR:
                    outRoutableType = RmrProtocol_V10.ERoutableType.GroupOutput;
                    break;
                case OLDGRRoutableType.Submix:
                    outRoutableType = RmrProtocol_V10.ERoutableType.Submix;
                    break;
                case OLDGRRoutableType.TelcoRx:
                    outRoutableType = RmrProtocol_V10.ERoutableType.TelcoRx;
                    break;
                case OLDGRRoutableType.TelcoTx:
                    outRoutableType = RmrProtocol_V10.ERoutableType.TelcoTx;
                    break;
                case OLDGRRoutableType.RoomInputChannel:
                    outRoutableType = RmrProtocol_V10.ERoutableType.RoomInputChannel;
                    break;
                case OLDGRRoutableType.RoomOutputChannel:
                    outRoutableType = RmrProtocol_V10.ERoutableType.RoomOutputChannel;
                    break;
            }

            // The result widens to UInt32 because the newer crosspoint fields hold the routable
            // type in 32 bits, while the old ones hold it in 16.
            return (UInt32)outRoutableType;
        }

        #region Translation Functions

        /// <summary>
        /// Translate GR model routable type back.
        /// </summary>
        /// <param name="inputRoutableType">
        /// Type of the input routable.
        /// </param>
        /// <returns>
        /// The translated value
        /// </returns>
        private static UInt16 TranslateGRModelRoutableTypeBack(UInt32 inputRoutableType)
        {
            // Start from a plain numeric cast so that a V10 value with no case below keeps its
            // number when sent back to the old numbering.
            OLDGRRoutableType outRoutableType = (OLDGRRoutableType)inputRoutableType;
            // The same input is also read as the V10 enum so the switch can match on V10 names.
            // Both casts read the same bits, so no conversion happens until a case is hit.
            RmrProtocol_V10.ERoutableType routableType = (RmrProtocol_V10.ERoutableType)inputRoutableType;

            switch (routableType)
            {
                case RmrProtocol_V10.ERoutableType.BasicMic:
                    outRoutableType = OLDGRRoutableType.BasicMicrophone;
                    break;
                case RmrProtocol_V10.ERoutableType.BeamformingMic:
                    outRoutableType = OLDGRRoutableType.BeamformingMic;
                    break;
                case RmrProtocol_V10.ERoutableType.DanteLineInput:
                    outRoutableType = OLDGRRoutableType.DanteLineInput;
                    break;
                case RmrProtocol_V10.ERoutableType.DanteOutput:
                    outRoutableType = OLDGRRoutableType.DanteOutput;
                    break;
                case RmrProtocol_V10.ERoutableType.Fader:
                    outRoutableType = OLDGRRoutableType.Fader;
                    break;
                case RmrProtocol_V10.ERoutableType.LineInput:
                    outRoutableType = OLDGRRoutableType.LineInput;
                    break;
                case RmrProtocol_V10.ERoutableType.Microphone:
                    outRoutableType = OLDGRRoutableType.Microphone;
                    break;
                case RmrProtocol_V10.ERoutableType.Output:
                    outRoutableType = OLDGRRoutableType.Output;
                    break;
                // V10 GroupOutput maps back to the old OutputGR, the reverse of the forward
                // mapping above. The two methods must stay in step, or a round trip changes the
                // type.
                case RmrProtocol_V10.ERoutableType.GroupOutput:
                    outRoutableType = OLDGRRoutableType.OutputGR;
                    break;
                case RmrProtocol_V10.ERoutableType.Submix:
                    outRoutableType = OLDGRRoutableType.Submix;
                    break;
                case RmrProtocol_V10.ERoutableType.TelcoRx:
                    outRoutableType = OLDGRRoutableType.TelcoRx;
                    break;
                case RmrProtocol_V10.ERoutableType.TelcoTx:
                    outRoutableType = OLDGRRoutableType.TelcoTx;
                    break;
                case RmrProtocol_V10.ERoutableType.RoomInputChannel:
                    outRoutableType = OLDGRRoutableType.RoomInputChannel;
                    break;
                case RmrProtocol_V10.ERoutableType.RoomOutputChannel:
                    outRoutableType = OLDGRRoutableType.RoomOutputChannel;
                    break;
            }

            // The final narrowing to UInt16 keeps only the low 16 bits in an unchecked context.
            // For example, 65536 would come out as 0, so only values that fit in 16 bits survive a
            // round trip.
            return (UInt16)outRoutableType;
        }


        #region CCrosspoint

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CCrosspoint"/>.
        /// </returns>
        public static IxteLix.CCrosspoint ConvertDown(this RmrProtocol_V4.CCrosspoint obj)
        {
            // Going from V4 to V3 is the only crosspoint step that renumbers routable types. V4
            // and later copy them unchanged, so they share one numbering, and V3 uses the old one.
            // Mute and RoomLocationID have no V3 field and are not carried.
            return new IxteLix.CCrosspoint
                       {
                           Attenuation = obj.Attenuation,
                           CrosspointType = obj.CrosspointType,
                           ID = obj.ID,
                           InputChannelID = obj.InputChannelID,
                           InputRoutableType = TranslateGRModelRoutableTypeBack(obj.InputRoutableType),
                           LocationID = obj.LocationID.ConvertDown(),
                           OutputChannelID = obj.OutputChannelID,
                           OutputRoutableType = TranslateGRModelRoutableTypeBack(obj.OutputRoutableType)
                       };
        }

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CCrosspoint"/>.
        /// </returns>
        public static SellaLin.CCrosspoint ConvertUp(this RmrProtocol_V4.CCrosspoint obj)
        {
            // V4 to V5 is a field-for-field copy. Routable types are copied as is because V4 and
            // V5 use the same numbering. Each location id goes through its own ConvertUp so that
            // its version matches V5.
            return new SellaLin.CCrosspoint
                       {
                           Attenuation = obj.Attenuation,
                           CrosspointType = obj.CrosspointType,
                           ID = obj.ID,
                           InputChannelID = obj.InputChannelID,
                           InputRoutableType = obj.InputRoutableType, 
                           LocationID = obj.LocationID.ConvertUp(),
                           Mute = obj.Mute,
                           OutputChannelID = obj.OutputChannelID,
                           OutputRoutableType = obj.OutputRoutableType,
                           RoomLocationID = obj.RoomLocationID.ConvertUp()
                       };
        }

        /// <summary>
        /// Converts the down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static RmrProtocol_V4.CCrosspoint ConvertDown(this SellaLin.CCrosspoint obj)
        {
            // This is the exact reverse of the V4 to V5 step. Every field, including Mute and
            // RoomLocationID, is carried, so V4 to V5 to V4 keeps all listed values.
            return new RmrProtocol_V4.CCrosspoint
            {
                Attenuation = obj.Attenuation,
                CrosspointType = obj.CrosspointType,
                ID = obj.ID,
                InputChannelID = obj.InputChannelID,
                InputRoutableType = obj.InputRoutableType,
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute,
                OutputChannelID = obj.OutputChannelID,
                OutputRoutableType = obj.OutputRoutableType,
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };
        }

        /// <summary>
        /// Converts up.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object</returns>
        public static NorvaVex.CCrosspoint ConvertUp(this SellaLin.CCrosspoint obj)
        {
            // V6 has no RoomLocationID, so that value is not carried up. A later ConvertDown to V5
            // cannot restore it.
            return new NorvaVex.CCrosspoint
            {
                Attenuation = obj.Attenuation,
                CrosspointType = obj.CrosspointType,
                ID = obj.ID,
                InputChannelID = obj.InputChannelID,
                InputRoutableType = obj.InputRoutableType,
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute,
                OutputChannelID = obj.OutputChannelID,
                OutputRoutableType = obj.OutputRoutableType,
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static SellaLin.CCrosspoint ConvertDown(this NorvaVex.CCrosspoint obj)
        {
            // RoomLocationID is not set here because V6 has none. The V5 result carries whatever
            // the V5 type gives it by default.
            return new SellaLin.CCrosspoint
            {
                Attenuation = obj.Attenuation,
                CrosspointType = obj.CrosspointType,
                ID = obj.ID,
                InputChannelID = obj.InputChannelID,
                InputRoutableType = obj.InputRoutableType,
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute,
                OutputChannelID = obj.OutputChannelID,
                OutputRoutableType = obj.OutputRoutableType,
            };
        }

        /// <summary>
        /// Converts up.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object</returns>
        public static RmrProtocol_V7.CCrosspoint ConvertUp(this NorvaVex.CCrosspoint obj)
        {
            // V6 to V7 copies the same set of fields. Only LocationID needs a call of its own, to
            // move its version.
            return new RmrProtocol_V7.CCrosspoint
            {
                Attenuation = obj.Attenuation,
                CrosspointType = obj.CrosspointType,
                ID = obj.ID,
                InputChannelID = obj.InputChannelID,
                InputRoutableType = obj.InputRoutableType,
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute,
                OutputChannelID = obj.OutputChannelID,
                OutputRoutableType = obj.OutputRoutableType,
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static NorvaVex.CCrosspoint ConvertDown(this RmrProtocol_V7.CCrosspoint obj)
        {
            // This reverses V6 to V7 with the same fields, so a round trip keeps every listed
            // value.
            return new NorvaVex.CCrosspoint
            {
                Attenuation = obj.Attenuation,
                CrosspointType = obj.CrosspointType,
                ID = obj.ID,
                InputChannelID = obj.InputChannelID,
                InputRoutableType = obj.InputRoutableType,
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute,
                OutputChannelID = obj.OutputChannelID,
                OutputRoutableType = obj.OutputRoutableType,
            };
        }

        /// <summary>
        /// Converts up.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object</returns>
        public static BradeTia.CCrosspoint ConvertUp(this RmrProtocol_V7.CCrosspoint obj)
        {
            // V7 to V8 is the same copy pattern. LocationID is the only field converted rather
            // than copied.
            return new BradeTia.CCrosspoint
            {
                Attenuation = obj.Attenuation,
                CrosspointType = obj.CrosspointType,
                ID = obj.ID,
                InputChannelID = obj.InputChannelID,
                InputRoutableType = obj.InputRoutableType,
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute,
                OutputChannelID = obj.OutputChannelID,
                OutputRoutableType = obj.OutputRoutableType,
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static RmrProtocol_V7.CCrosspoint ConvertDown(this BradeTia.CCrosspoint obj)
        {
            // This reverses V7 to V8 field for field.
            return new RmrProtocol_V7.CCrosspoint
            {
                Attenuation = obj.Attenuation,
                CrosspointType = obj.CrosspointType,
                ID = obj.ID,
                InputChannelID = obj.InputChannelID,
                InputRoutableType = obj.InputRoutableType,
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute,
                OutputChannelID = obj.OutputChannelID,
                OutputRoutableType = obj.OutputRoutableType,
            };
        }

        /// <summary>
        /// The convert upFromV9.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CCrosspoint"/>.
        /// </returns>
        public static RmrProtocol_V10.CCrosspoint ConvertUp(this WelsaTro.CCrosspoint obj)
        {
            // V9 to V10 goes through XML instead of copying fields. Whatever the V10 FromXml reads
            // from the V9 element carries over; anything it does not read is left as the new
            // object sets it.
            var newObj = new RmrProtocol_V10.CCrosspoint();
            // This wrapper element exists only to receive the serialized object. Its name is never
            // read back.
            var rootelement = new XElement("CCrosspoint");
            // ToXml takes the wrapper by ref and is expected to add the object's own element as
            // the first child. The line below depends on that.
            obj.ToXml(ref rootelement);
            // FirstNode is the element ToXml added. If the first child were not an XElement, the
            // "as" cast would pass null to FromXml.
            newObj.FromXml(rootelement.FirstNode as XElement);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CCrosspoint"/>.
        /// </returns>
        public static WelsaTro.CCrosspoint ConvertDown(this RmrProtocol_V10.CCrosspoint obj)
        {
            // V10 to V9 uses the same XML round trip in reverse. The V9 reader takes only what it
            // understands from the V10 element.
            var newObj = new WelsaTro.CCrosspoint();
            // Only the child element is read back, so the wrapper's name does not matter.
            var rootelement = new XElement("CCrosspoint");
            obj.ToXml(ref rootelement);
            // This depends on ToXml having put the object's element first under the wrapper.
            newObj.FromXml(rootelement.FirstNode as XElement);
            return newObj;
        }
        #endif

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="newObj">
        /// The new obj.
        /// </param>
        /// <returns>
        /// The <see cref="CCrosspoint"/>.
        /// </returns>
        public static WelsaTro.CCrosspoint ConvertDown(this WelsaTro.CCrosspoint newObj)
        {
            // This overload changes the caller's object in place and returns the same instance,
            // not a copy. Calling it twice converts LocationID down twice. Only LocationID
            // changes; every other field stays as it was.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }
        #endregion

        #region CDanteCardInfo

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteCardInfo"/>.
        /// </returns>
        public static RmrProtocol_V4.CDanteCardInfo ConvertUp(this IxteLix.CDanteCardInfo obj)
        {
            // V3 to V4 copies every card field. LocationID is the only field converted, to move
            // its version.
            return new RmrProtocol_V4.CDanteCardInfo
                       {
                           ChannelCount = obj.ChannelCount,
                           ID = obj.ID,
                           IPAddress = obj.IPAddress,
                           LinkStatus = obj.LinkStatus,
                           LocationID = obj.LocationID.ConvertUp(),
                           MacAddress = obj.MacAddress,
                           Name = obj.Name,
                           SecondaryIPAddress = obj.SecondaryIPAddress,
                           SecondaryLinkStatus = obj.SecondaryLinkStatus,
                           SecondaryMacAddress = obj.SecondaryMacAddress
                       };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteCardInfo"/>.
        /// </returns>
        public static IxteLix.CDanteCardInfo ConvertDown(this RmrProtocol_V4.CDanteCardInfo obj)
        {
            // This reverses V3 to V4. V4 RoomLocationID has no V3 field and is not carried.
            return new IxteLix.CDanteCardInfo
                       {
                           ChannelCount = obj.ChannelCount,
                           ID = obj.ID,
                           IPAddress = obj.IPAddress,
                           LinkStatus = obj.LinkStatus,
                           LocationID = obj.LocationID.ConvertDown(),
                           MacAddress = obj.MacAddress,
                           Name = obj.Name,
                           SecondaryIPAddress = obj.SecondaryIPAddress,
                           SecondaryLinkStatus = obj.SecondaryLinkStatus,
                           SecondaryMacAddress = obj.SecondaryMacAddress
                       };
        }

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteCardInfo"/>.
        /// </returns>
        public static SellaLin.CDanteCardInfo ConvertUp(this RmrProtocol_V4.CDanteCardInfo obj)
        {
            // V5 gains RoomLocationID, converted from the V4 value alongside LocationID.
            return new SellaLin.CDanteCardInfo
                       {
                           ChannelCount = obj.ChannelCount,
                           ID = obj.ID,
                           IPAddress = obj.IPAddress,
                           LinkStatus = obj.LinkStatus,
                           LocationID = obj.LocationID.ConvertUp(),
                           MacAddress = obj.MacAddress,
                           Name = obj.Name,
                           RoomLocationID = obj.RoomLocationID.ConvertUp(),
                           SecondaryIPAddress = obj.SecondaryIPAddress,
                           SecondaryLinkStatus = obj.SecondaryLinkStatus,
                           SecondaryMacAddress = obj.SecondaryMacAddress
                       };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteCardInfo"/>.
        /// </returns>
        public static RmrProtocol_V4.CDanteCardInfo ConvertDown(this SellaLin.CDanteCardInfo obj)
        {
            // This is the exact reverse of V4 to V5, so both location ids come back down.
            return new RmrProtocol_V4.CDanteCardInfo
                       {
                           ChannelCount = obj.ChannelCount,
                           ID = obj.ID,
                           IPAddress = obj.IPAddress,
                           LinkStatus = obj.LinkStatus,
                           LocationID = obj.LocationID.ConvertDown(),
                           MacAddress = obj.MacAddress,
                           Name = obj.Name,
                           RoomLocationID = obj.RoomLocationID.ConvertDown(),
                           SecondaryIPAddress = obj.SecondaryIPAddress,
                           SecondaryLinkStatus = obj.SecondaryLinkStatus,
                           SecondaryMacAddress = obj.SecondaryMacAddress
                       };
        }

        /// <summary>
        /// The convert upFromV6.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteCardInfo"/>.
        /// </returns>
        public static NorvaVex.CDanteCardInfo ConvertUp(this SellaLin.CDanteCardInfo obj)
        {
            // V6 drops RoomLocationID, so that value is lost going up and is not restored coming
            // back down.
            return new NorvaVex.CDanteCardInfo
            {
                ChannelCount = obj.ChannelCount,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                LinkStatus = obj.LinkStatus,
                LocationID = obj.LocationID.ConvertUp(),
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                SecondaryIPAddress = obj.SecondaryIPAddress,
                SecondaryLinkStatus = obj.SecondaryLinkStatus,
                SecondaryMacAddress = obj.SecondaryMacAddress
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static SellaLin.CDanteCardInfo ConvertDown(this NorvaVex.CDanteCardInfo obj)
        {
            // RoomLocationID is not set on the V5 result because V6 has no such value to give.
            return new SellaLin.CDanteCardInfo
            {
                ChannelCount = obj.ChannelCount,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                LinkStatus = obj.LinkStatus,
                LocationID = obj.LocationID.ConvertDown(),
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                SecondaryIPAddress = obj.SecondaryIPAddress,
                SecondaryLinkStatus = obj.SecondaryLinkStatus,
                SecondaryMacAddress = obj.SecondaryMacAddress
            };
        }

        /// <summary>
        /// Converts up.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object</returns>
        public static RmrProtocol_V7.CDanteCardInfo ConvertUp(this NorvaVex.CDanteCardInfo obj)
        {
            // V6 to V7 is a straight copy. Only LocationID is converted.
            return new RmrProtocol_V7.CDanteCardInfo
            {
                ChannelCount = obj.ChannelCount,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                LinkStatus = obj.LinkStatus,
                LocationID = obj.LocationID.ConvertUp(),
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                SecondaryIPAddress = obj.SecondaryIPAddress,
                SecondaryLinkStatus = obj.SecondaryLinkStatus,
                SecondaryMacAddress = obj.SecondaryMacAddress
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static NorvaVex.CDanteCardInfo ConvertDown(this RmrProtocol_V7.CDanteCardInfo obj)
        {
            // This reverses V6 to V7 with the same fields.
            return new NorvaVex.CDanteCardInfo
            {
                ChannelCount = obj.ChannelCount,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                LinkStatus = obj.LinkStatus,
                LocationID = obj.LocationID.ConvertDown(),
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                SecondaryIPAddress = obj.SecondaryIPAddress,
                SecondaryLinkStatus = obj.SecondaryLinkStatus,
                SecondaryMacAddress = obj.SecondaryMacAddress
            };
        }

        /// <summary>
        /// Converts up.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object</returns>
        public static BradeTia.CDanteCardInfo ConvertUp(this RmrProtocol_V7.CDanteCardInfo obj)
        {
            // V7 to V8 is a straight copy. Only LocationID is converted.
            return new BradeTia.CDanteCardInfo
            {
                ChannelCount = obj.ChannelCount,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                LinkStatus = obj.LinkStatus,
                LocationID = obj.LocationID.ConvertUp(),
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                SecondaryIPAddress = obj.SecondaryIPAddress,
                SecondaryLinkStatus = obj.SecondaryLinkStatus,
                SecondaryMacAddress = obj.SecondaryMacAddress
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static RmrProtocol_V7.CDanteCardInfo ConvertDown(this BradeTia.CDanteCardInfo obj)
        {
            // This reverses V7 to V8 with the same fields.
            return new RmrProtocol_V7.CDanteCardInfo
            {
                ChannelCount = obj.ChannelCount,
                ID = obj.ID,
                IPAddress = obj.IPAddress,
                LinkStatus = obj.LinkStatus,
                LocationID = obj.LocationID.ConvertDown(),
                MacAddress = obj.MacAddress,
                Name = obj.Name,
                SecondaryIPAddress = obj.SecondaryIPAddress,
                SecondaryLinkStatus = obj.SecondaryLinkStatus,
                SecondaryMacAddress = obj.SecondaryMacAddress
            };
        }

        /// <summary>
        /// The convert upFromV9.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteCardInfo"/>.
        /// </returns>
        public static RmrProtocol_V10.CDanteCardInfo ConvertUp(this WelsaTro.CDanteCardInfo obj)
        {
            // Like the crosspoint, V9 to V10 goes through XML. The wrapper name is never read
            // back.
            var newObj = new RmrProtocol_V10.CDanteCardInfo();
            var rootelement = new XElement("CDanteCardInfo");
            // ToXml must add the card's element as the first child of the wrapper for FirstNode to
            // find it.
            obj.ToXml(ref rootelement);
            newObj.FromXml(rootelement.FirstNode as XElement);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteCardInfo"/>.
        /// </returns>
        public static WelsaTro.CDanteCardInfo ConvertDown(this RmrProtocol_V10.CDanteCardInfo obj)
        {
            // V10 to V9 goes through XML. The V9 reader keeps only the parts of the V10 element it
            // understands.
            var newObj = new WelsaTro.CDanteCardInfo();
            var rootelement = new XElement("CDanteCardInfo");
            obj.ToXml(ref rootelement);
            newObj.FromXml(rootelement.FirstNode as XElement);
            return newObj;
        }
        #endif

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="newObj">
        /// The new obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteCardInfo"/>.
        /// </returns>
        public static WelsaTro.CDanteCardInfo ConvertDown(this WelsaTro.CDanteCardInfo newObj)
        {
            // This changes the passed card in place and returns it. A second call converts
            // LocationID down again.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }
        #endregion

        #region CDanteGlobalPortCmd

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static RmrProtocol_V4.CDanteGlobalPortCmd ConvertUp(this IxteLix.CDanteGlobalPortCmd obj)
        {
            // The global port command has no location fields, so every step up to V8 is a plain
            // copy of ID, Message and SuccessStatus.
            return new RmrProtocol_V4.CDanteGlobalPortCmd
                       {
                           ID = obj.ID,
                           Message = obj.Message,
                           SuccessStatus = obj.SuccessStatus
                       };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static IxteLix.CDanteGlobalPortCmd ConvertDown(this RmrProtocol_V4.CDanteGlobalPortCmd obj)
        {
            // This is a plain copy down. The three fields are the same in V3 and V4.
            return new IxteLix.CDanteGlobalPortCmd
                       {
                           ID = obj.ID,
                           Message = obj.Message,
                           SuccessStatus = obj.SuccessStatus
                       };
        }

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static SellaLin.CDanteGlobalPortCmd ConvertUp(this RmrProtocol_V4.CDanteGlobalPortCmd obj)
        {
            // This is a plain copy; the fields are unchanged between V4 and V5.
            return new SellaLin.CDanteGlobalPortCmd
                       {
                           ID = obj.ID,
                           Message = obj.Message,
                           SuccessStatus = obj.SuccessStatus
                       };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static RmrProtocol_V4.CDanteGlobalPortCmd ConvertDown(this SellaLin.CDanteGlobalPortCmd obj)
        {
            // This is a plain copy down between V5 and V4.
            return new RmrProtocol_V4.CDanteGlobalPortCmd
                       {
                           ID = obj.ID,
                           Message = obj.Message,
                           SuccessStatus = obj.SuccessStatus
                       };
        }

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static NorvaVex.CDanteGlobalPortCmd ConvertUp(this SellaLin.CDanteGlobalPortCmd obj)
        {
            // This is a plain copy; the fields are unchanged between V5 and V6.
            return new NorvaVex.CDanteGlobalPortCmd
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static SellaLin.CDanteGlobalPortCmd ConvertDown(this NorvaVex.CDanteGlobalPortCmd obj)
        {
            // This is a plain copy down between V6 and V5.
            return new SellaLin.CDanteGlobalPortCmd
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static RmrProtocol_V7.CDanteGlobalPortCmd ConvertUp(this NorvaVex.CDanteGlobalPortCmd obj)
        {
            // This is a plain copy; the fields are unchanged between V6 and V7.
            return new RmrProtocol_V7.CDanteGlobalPortCmd
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static NorvaVex.CDanteGlobalPortCmd ConvertDown(this RmrProtocol_V7.CDanteGlobalPortCmd obj)
        {
            // This is a plain copy down between V7 and V6.
            return new NorvaVex.CDanteGlobalPortCmd
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static BradeTia.CDanteGlobalPortCmd ConvertUp(this RmrProtocol_V7.CDanteGlobalPortCmd obj)
        {
            // This is a plain copy; the fields are unchanged between V7 and V8.
            return new BradeTia.CDanteGlobalPortCmd
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static RmrProtocol_V7.CDanteGlobalPortCmd ConvertDown(this BradeTia.CDanteGlobalPortCmd obj)
        {
            // This is a plain copy down between V8 and V7.
            return new RmrProtocol_V7.CDanteGlobalPortCmd
            {
                ID = obj.ID,
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };
        }

        /// <summary>
        /// The convert up from v 9.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static RmrProtocol_V10.CDanteGlobalPortCmd ConvertUp(this WelsaTro.CDanteGlobalPortCmd obj)
        {
            // V9 to V10 goes through XML. FromXml on the new object reads the first child that
            // ToXml adds to the wrapper.
            var newObj = new RmrProtocol_V10.CDanteGlobalPortCmd();
            var rootelement = new XElement("CDanteGlobalPortCmd");
            obj.ToXml(ref rootelement);
            newObj.FromXml(rootelement.FirstNode as XElement);
            return newObj;

        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteGlobalPortCmd"/>.
        /// </returns>
        public static WelsaTro.CDanteGlobalPortCmd ConvertDown(this RmrProtocol_V10.CDanteGlobalPortCmd obj)
        {
            // V10 to V9 goes through the same XML round trip. There is no V9-to-V9 overload for
            // this type because it has no LocationID.
            var newObj = new WelsaTro.CDanteGlobalPortCmd();
            var rootelement = new XElement("CDanteGlobalPortCmd");
            obj.ToXml(ref rootelement);
            newObj.FromXml(rootelement.FirstNode as XElement);
            return newObj;
        }
        #endregion

        #region CDanteInput

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteInput"/>.
        /// </returns>
        public static RmrProtocol_V4.CDanteInput ConvertUp(this IxteLix.CDanteInput obj)
        {
            // V3 has no ModelID, so the V4 ModelID is seeded from the V3 ID. After going up, ID
            // and ModelID hold the same number.
            return new RmrProtocol_V4.CDanteInput
                       {
                          ID = obj.ID,
                          LocationID = obj.LocationID.ConvertUp(),
                          ModelID = obj.ID,
                          Name = obj.Name,
                          SecondaryName = obj.SecondaryName
                       };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteInput"/>.
        /// </returns>
        public static IxteLix.CDanteInput ConvertDown(this RmrProtocol_V4.CDanteInput obj)
        {
            // V3 ID is taken from ModelID, not from ID. This mirrors the seeding on the way up, so
            // V3 to V4 to V3 gives back the original ID even if the V4 ID was changed. V4
            // RoomLocationID is not carried down.
            return new IxteLix.CDanteInput
            {
                ID = obj.ModelID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName
            };
        }

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteInput"/>.
        /// </returns>
        public static SellaLin.CDanteInput ConvertUp(this RmrProtocol_V4.CDanteInput obj)
        {
            // V5 renames Name and SecondaryName to ChannelName and ChannelSecondaryName. The
            // values move across unchanged, and RoomLocationID is converted alongside LocationID.
            return new SellaLin.CDanteInput
            {
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteInput"/>.
        /// </returns>
        public static RmrProtocol_V4.CDanteInput ConvertDown(this SellaLin.CDanteInput obj)
        {
            // The channel names go back into the V4 Name and SecondaryName fields, the reverse of
            // the rename on the way up.
            return new RmrProtocol_V4.CDanteInput
                       {
                           ID = obj.ID,
                           LocationID = obj.LocationID.ConvertDown(),
                           ModelID = obj.ModelID,
                           Name = obj.ChannelName,
                           RoomLocationID = obj.RoomLocationID.ConvertDown(),
                           SecondaryName = obj.ChannelSecondaryName
                       };
        }

        /// <summary>
        /// The convert upFromV6.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteInput"/>.
        /// </returns>
        public static NorvaVex.CDanteInput ConvertUp(this SellaLin.CDanteInput obj)
        {
            // V6 has no RoomLocationID, so it is not carried. The channel names and ModelID copy
            // straight across.
            return new NorvaVex.CDanteInput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static SellaLin.CDanteInput ConvertDown(this NorvaVex.CDanteInput obj)
        {
            // RoomLocationID is not set on the V5 result because V6 has no such value.
            return new SellaLin.CDanteInput
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName
            };
        }

        /// <summary>
        /// Converts up.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object</returns>
        public static RmrProtocol_V7.CDanteInput ConvertUp(this NorvaVex.CDanteInput obj)
        {
            // V6 to V7 is a straight copy. Only LocationID is converted.
            return new RmrProtocol_V7.CDanteInput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static NorvaVex.CDanteInput ConvertDown(this RmrProtocol_V7.CDanteInput obj)
        {
            // This reverses V6 to V7 with the same fields.
            return new NorvaVex.CDanteInput
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName
            };
        }

        /// <summary>
        /// Converts up.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object</returns>
        public static BradeTia.CDanteInput ConvertUp(this RmrProtocol_V7.CDanteInput obj)
        {
            // V7 to V8 is a straight copy. Only LocationID is converted.
            return new BradeTia.CDanteInput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static RmrProtocol_V7.CDanteInput ConvertDown(this BradeTia.CDanteInput obj)
        {
            // This reverses V7 to V8 with the same fields.
            return new RmrProtocol_V7.CDanteInput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
            };
        }

        /// <summary>
        /// The convert upFromV9.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteInput"/>.
        /// </returns>
        public static RmrProtocol_V10.CDanteInput ConvertUp(this WelsaTro.CDanteInput obj)
        {
            // V9 to V10 goes through XML. What carries over depends on what the V10 FromXml reads
            // from the V9 element.
            var newObj = new RmrProtocol_V10.CDanteInput();
            var rootelement = new XElement("CDanteInput");
            // ToXml must place the input's element first under the wrapper for FirstNode to find
            // it.
            obj.ToXml(ref rootelement);
            newObj.FromXml(rootelement.FirstNode as XElement);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteInput"/>.
        /// </returns>
        public static WelsaTro.CDanteInput ConvertDown(this RmrProtocol_V10.CDanteInput obj)
        {
            // V10 to V9 goes through XML. The V9 reader takes only the parts of the V10 element it
            // understands.
            var newObj = new WelsaTro.CDanteInput();
            var rootelement = new XElement("CDanteInput");
            obj.ToXml(ref rootelement);
            newObj.FromXml(rootelement.FirstNode as XElement);
            return newObj;
        }
        #endif

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="newObj">
        /// The new obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteInput"/>.
        /// </returns>
        public static WelsaTro.CDanteInput ConvertDown(this WelsaTro.CDanteInput newObj)
        {
            // This changes the caller's input in place and returns the same instance. Repeated
            // calls convert LocationID down repeatedly.
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }
        #endregion

        #region CDanteOutput

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteOutput"/>.
        /// </returns>
        public static RmrProtocol_V4.CDanteOutput ConvertUp(this IxteLix.CDanteOutput obj)
        {
            // V3 has no ModelID, so the V4 ModelID is seeded from the V3 ID, which leaves ID and
            // ModelID equal after going up.
            return new RmrProtocol_V4.CDanteOutput
                       {
                           ID = obj.ID,
                           LocationID = obj.LocationID.ConvertUp(),
                           ModelID = obj.ID,
                           Name = obj.Name,
                           SecondaryName = obj.SecondaryName
                       };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteOutput"/>.
        /// </returns>
        public static IxteLix.CDanteOutput ConvertDown(this RmrProtocol_V4.CDanteOutput obj)
        {
            // V3 ID comes from ModelID, matching the seeding on the way up, so a round trip
            // restores the original ID. RoomLocationID is not carried down.
            return new IxteLix.CDanteOutput
            {
                ID = obj.ModelID,
                LocationID = obj.LocationID.ConvertDown(),
                Name = obj.Name,
                SecondaryName = obj.SecondaryName
            };
        }

        /// <summary>
        /// The convert up.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteOutput"/>.
        /// </returns>
        public static SellaLin.CDanteOutput ConvertUp(this RmrProtocol_V4.CDanteOutput obj)
        {
            // The names move into ChannelName and ChannelSecondaryName, and both location ids are
            // converted up.
            return new SellaLin.CDanteOutput
            {
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };
        }

        /// <summary>
        /// The convert down.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteOutput"/>.
        /// </returns>
        public static RmrProtocol_V4.CDanteOutput ConvertDown(this SellaLin.CDanteOutput obj)
        {
            // The channel names return to Name and SecondaryName, the reverse of the V4 to V5
            // rename.
            return new RmrProtocol_V4.CDanteOutput
                       {
                           ID = obj.ID,
                           LocationID = obj.LocationID.ConvertDown(),
                           ModelID = obj.ModelID,
                           Name = obj.ChannelName,
                           RoomLocationID = obj.RoomLocationID.ConvertDown(),
                           SecondaryName = obj.ChannelSecondaryName
                       };
        }

        /// <summary>
        /// The convert upFromV6.
        /// </summary>
        /// <param name="obj">
        /// The obj.
        /// </param>
        /// <returns>
        /// The <see cref="CDanteOutput"/>.
        /// </returns>
        public static NorvaVex.CDanteOutput ConvertUp(this SellaLin.CDanteOutput obj)
        {
            // V6 drops RoomLocationID. The other fields copy straight across.
            return new NorvaVex.CDanteOutput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static SellaLin.CDanteOutput ConvertDown(this NorvaVex.CDanteOutput obj)
        {
            // RoomLocationID is not set on the V5 result because V6 has none to give.
            return new SellaLin.CDanteOutput
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName
            };
        }

        /// <summary>
        /// Converts up.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object</returns>
        public static RmrProtocol_V7.CDanteOutput ConvertUp(this NorvaVex.CDanteOutput obj)
        {
            // V6 to V7 is a straight copy. Only LocationID is converted.
            return new RmrProtocol_V7.CDanteOutput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static NorvaVex.CDanteOutput ConvertDown(this RmrProtocol_V7.CDanteOutput obj)
        {
            // This reverses V6 to V7 with the same fields.
            return new NorvaVex.CDanteOutput
            {
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName
            };
        }

        /// <summary>
        /// Converts up.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object</returns>
        public static BradeTia.CDanteOutput ConvertUp(this RmrProtocol_V7.CDanteOutput obj)
        {
            // V7 to V8 is a straight copy. Only LocationID is converted.
            return new BradeTia.CDanteOutput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                ModelID = obj.ModelID,
            };
        }

        /// <summary>
        /// Converts down.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>The converted object.</returns>
        public static RmrProtocol_V7.CDanteOutput ConvertDown(this BradeTia.CDanteOutput obj)
        {
            // This reverses V7 to V8 with the same fields.
            return new RmrProtocol_V7.CDanteOutput
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                ModelID = obj.ModelID,
            };
        }        
        #endregion

        #endregion
    }
}

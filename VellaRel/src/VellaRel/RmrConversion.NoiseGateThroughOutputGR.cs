namespace VellaRel
{
    public static partial class RmrConversion
    {
        /// <summary>
        /// The V6 and V5 noise gates share every scalar field. Only LocationID needs a
        /// version-specific conversion, and the source object is left unchanged.
        /// </summary>
        public static SellaLin.CNoiseGate ConvertDown(this NorvaVex.CNoiseGate obj)
        {
            SellaLin.CNoiseGate newObj = new SellaLin.CNoiseGate()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NoiseGateFilter = obj.NoiseGateFilter,
                NoiseGateMode = obj.NoiseGateMode,
                NoiseGateTimer = obj.NoiseGateTimer,
                Threshold = obj.Threshold
            };

            return newObj;
        }

        /// <summary>
        /// This copies field for field into a new V7 object. LocationID is the only nested value
        /// converted, and the rest are plain value copies.
        /// </summary>
        public static RmrProtocol_V7.CNoiseGate ConvertUp(this NorvaVex.CNoiseGate obj)
        {
            RmrProtocol_V7.CNoiseGate newObj = new RmrProtocol_V7.CNoiseGate()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                NoiseGateFilter = obj.NoiseGateFilter,
                NoiseGateMode = obj.NoiseGateMode,
                NoiseGateTimer = obj.NoiseGateTimer,
                Threshold = obj.Threshold
            };

            return newObj;
        }

        /// <summary>
        /// This is the inverse of the V6 to V7 upgrade. A noise gate that goes up and back down
        /// ends with the same field values.
        /// </summary>
        public static NorvaVex.CNoiseGate ConvertDown(this RmrProtocol_V7.CNoiseGate obj)
        {
            NorvaVex.CNoiseGate newObj = new NorvaVex.CNoiseGate()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NoiseGateFilter = obj.NoiseGateFilter,
                NoiseGateMode = obj.NoiseGateMode,
                NoiseGateTimer = obj.NoiseGateTimer,
                Threshold = obj.Threshold
            };

            return newObj;
        }

        /// <summary>
        /// Each hop moves exactly one version. Reaching V8 from V6 means chaining two ConvertUp
        /// calls.
        /// </summary>
        public static BradeTia.CNoiseGate ConvertUp(this RmrProtocol_V7.CNoiseGate obj)
        {
            BradeTia.CNoiseGate newObj = new BradeTia.CNoiseGate()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                NoiseGateFilter = obj.NoiseGateFilter,
                NoiseGateMode = obj.NoiseGateMode,
                NoiseGateTimer = obj.NoiseGateTimer,
                Threshold = obj.Threshold
            };

            return newObj;
        }

        public static RmrProtocol_V7.CNoiseGate ConvertDown(this BradeTia.CNoiseGate obj)
        {
            RmrProtocol_V7.CNoiseGate newObj = new RmrProtocol_V7.CNoiseGate()
            {
                Enable = obj.Enable,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                NoiseGateFilter = obj.NoiseGateFilter,
                NoiseGateMode = obj.NoiseGateMode,
                NoiseGateTimer = obj.NoiseGateTimer,
                Threshold = obj.Threshold
            };

            return newObj;
        }



        public static RmrProtocol_V10.CNoiseGate ConvertUp(this WelsaTro.CNoiseGate obj)
        {
            RmrProtocol_V10.CNoiseGate newObj = new RmrProtocol_V10.CNoiseGate();

            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CNoiseGate");
            // ToXml is asked to write into a throwaway wrapper element. The serialized object ends
            // up as the wrapper's first child, and only that child is handed to the target reader.
            // The wrapper's name is just a container name and never reaches FromXml.
            obj.ToXml(ref xml, "", 0u);
            // FirstNode must be an element for the read to get data. If ToXml adds nothing, or
            // adds a non-element node first, the 'as' cast yields null and FromXml receives null.
            // Going through XML lets fields with matching names carry across between V9 and V10
            // without a hand-written field map.
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        public static WelsaTro.CNoiseGate ConvertDown(this RmrProtocol_V10.CNoiseGate obj)
        {
            WelsaTro.CNoiseGate newObj = new WelsaTro.CNoiseGate();

            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CNoiseGate");
            // This is the reverse XML round trip. The V10 object is written into a wrapper and its
            // first child element is read as V9. Only fields the V9 reader takes from that element
            // survive the downgrade.
            obj.ToXml(ref xml, "", 0u);
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }



        /// <summary>
        /// Every field is copied one to one. The string fields Message and GroupName are assigned
        /// directly, so the new object shares those string references.
        /// </summary>
        public static RmrProtocol_V4.CNotchFilterCmd ConvertUp(this IxteLix.CNotchFilterCmd obj)
        {
            RmrProtocol_V4.CNotchFilterCmd newObj = new RmrProtocol_V4.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }

        /// <summary>
        /// Notch filter V4 to V3 is the inverse of the V3 to V4 upgrade, with LocationID converted
        /// down.
        /// </summary>
        public static IxteLix.CNotchFilterCmd ConvertDown(this RmrProtocol_V4.CNotchFilterCmd obj)
        {
            IxteLix.CNotchFilterCmd newObj = new IxteLix.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }

        /// <summary>
        /// RoomLocationID is introduced in V5. It is the only extra nested value compared with the
        /// V3 and V4 mapping.
        /// </summary>
        public static SellaLin.CNotchFilterCmd ConvertUp(this RmrProtocol_V4.CNotchFilterCmd obj)
        {
            SellaLin.CNotchFilterCmd newObj = new SellaLin.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                RoomLocationID = obj.RoomLocationID.ConvertUp(),
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }

        public static RmrProtocol_V4.CNotchFilterCmd ConvertDown(this SellaLin.CNotchFilterCmd obj)
        {
            RmrProtocol_V4.CNotchFilterCmd newObj = new RmrProtocol_V4.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                RoomLocationID = obj.RoomLocationID.ConvertDown(),
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }

        /// <summary>
        /// V6 has no RoomLocationID, so that value is not carried into V6. Converting back down to
        /// V5 leaves it unset.
        /// </summary>
        public static NorvaVex.CNotchFilterCmd ConvertUp(this SellaLin.CNotchFilterCmd obj)
        {
            NorvaVex.CNotchFilterCmd newObj = new NorvaVex.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }

        /// <summary>
        /// Apart from GroupType narrowing, this is a direct inverse of the V5 to V6 upgrade.
        /// </summary>
        public static SellaLin.CNotchFilterCmd ConvertDown(this NorvaVex.CNotchFilterCmd obj)
        {
            SellaLin.CNotchFilterCmd newObj = new SellaLin.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }

        /// <summary>
        /// GroupType is assigned without a cast on the way up, so every value fits the V7 field.
        /// </summary>
        public static RmrProtocol_V7.CNotchFilterCmd ConvertUp(this NorvaVex.CNotchFilterCmd obj)
        {
            RmrProtocol_V7.CNotchFilterCmd newObj = new RmrProtocol_V7.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }

        public static NorvaVex.CNotchFilterCmd ConvertDown(this RmrProtocol_V7.CNotchFilterCmd obj)
        {
            NorvaVex.CNotchFilterCmd newObj = new NorvaVex.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }

        public static BradeTia.CNotchFilterCmd ConvertUp(this RmrProtocol_V7.CNotchFilterCmd obj)
        {
            BradeTia.CNotchFilterCmd newObj = new BradeTia.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }

        public static RmrProtocol_V7.CNotchFilterCmd ConvertDown(this BradeTia.CNotchFilterCmd obj)
        {
            RmrProtocol_V7.CNotchFilterCmd newObj = new RmrProtocol_V7.CNotchFilterCmd()
            {
                Bandwidth = obj.Bandwidth,
                Enable = obj.Enable,
                Frequency = obj.Frequency,
                GroupID = obj.GroupID,
                GroupName = obj.GroupName,
                GroupType = (uint)(ushort)obj.GroupType,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Message = obj.Message,
                SuccessStatus = obj.SuccessStatus
            };

            return newObj;
        }



        public static RmrProtocol_V10.CNotchFilterCmd ConvertUp(this WelsaTro.CNotchFilterCmd obj)
        {
            RmrProtocol_V10.CNotchFilterCmd newObj = new RmrProtocol_V10.CNotchFilterCmd();

            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CNotchFilterCmd");
            obj.ToXml(ref xml, "", 0u);
            // This step uses the same wrapper-and-first-child pattern as the noise gate. The
            // element written by the V9 ToXml is what the V10 FromXml reads.
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        public static WelsaTro.CNotchFilterCmd ConvertDown(this RmrProtocol_V10.CNotchFilterCmd obj)
        {
            WelsaTro.CNotchFilterCmd newObj = new WelsaTro.CNotchFilterCmd();

            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("CNotchFilterCmd");
            obj.ToXml(ref xml, "", 0u);
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }



        public static RmrProtocol_V4.COutput ConvertUp(this IxteLix.COutput obj)
        {
            RmrProtocol_V4.COutput newObj = new RmrProtocol_V4.COutput()
            {
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                Mute = obj.Mute
            };

            return newObj;
        }

        public static IxteLix.COutput ConvertDown(this RmrProtocol_V4.COutput obj)
        {
            IxteLix.COutput newObj = new IxteLix.COutput()
            {
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                ID = obj.ID,
                LocationID = obj.LocationID.ConvertDown(),
                Mute = obj.Mute
            };

            return newObj;
        }



        /// <summary>
        /// The Compressor, Delay, equalizer, limiter and each filter are converted to their V5
        /// counterparts, so the result holds no nested object shared with the source.
        /// </summary>
        public static SellaLin.COutput ConvertUp(this RmrProtocol_V4.COutput obj)
        {
            SellaLin.COutput newObj = new SellaLin.COutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp()
            };

            // The bound comes from the target's Filter array, which the V5 constructor must
            // already have allocated, because the initializer above does not set it. If the source
            // array is shorter, this loop throws IndexOutOfRangeException. If it is longer, the
            // extra source filters are dropped.
            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertUp();

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertUp();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertUp();
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MicLineSwitch = obj.MicLineSwitch;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            // RoomLocationID exists only as far as V5, so it is carried here but dropped by the
            // next upgrade to V6.
            newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();

            return newObj;
        }

        public static RmrProtocol_V4.COutput ConvertDown(this SellaLin.COutput obj)
        {
            RmrProtocol_V4.COutput newObj = new RmrProtocol_V4.COutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown()
            };

            // The bound is the V4 array created by the constructor. The V5 source must hold at
            // least that many filters, and any beyond that count are not copied.
            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertDown();

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertDown();
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MicLineSwitch = obj.MicLineSwitch;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();

            return newObj;
        }

        /// <summary>
        /// Nothing reads the V5 RoomLocationID in this method, so an upgrade followed by a
        /// downgrade through V6 loses it.
        /// </summary>
        public static NorvaVex.COutput ConvertUp(this SellaLin.COutput obj)
        {
            NorvaVex.COutput newObj = new NorvaVex.COutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp()
            };

            // The length is fixed by the V6 constructor, not by the source. The source needs at
            // least that many filters for this loop to finish.
            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertUp();

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertUp();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertUp();
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MicLineSwitch = obj.MicLineSwitch;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;

            return newObj;
        }

        public static SellaLin.COutput ConvertDown(this NorvaVex.COutput obj)
        {
            SellaLin.COutput newObj = new SellaLin.COutput()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown()
            };

            // This loop has the same rule: the V5 target's preset length decides how many filters
            // are copied, and a shorter V6 source array throws.
            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertDown();

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertDown();
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MicLineSwitch = obj.MicLineSwitch;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;

            return newObj;
        }

        public static RmrProtocol_V7.COutput ConvertUp(this NorvaVex.COutput obj)
        {
            RmrProtocol_V7.COutput newObj = new RmrProtocol_V7.COutput()
            {
                ChannelDeliveryID = obj.ChannelDeliveryID,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp()
            };

            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertUp();

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertUp();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertUp();
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MicLineSwitch = obj.MicLineSwitch;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;

            return newObj;
        }

        /// <summary>
        /// This is the inverse of the V6 to V7 output upgrade, with every nested stage converted
        /// down.
        /// </summary>
        public static NorvaVex.COutput ConvertDown(this RmrProtocol_V7.COutput obj)
        {
            NorvaVex.COutput newObj = new NorvaVex.COutput()
            {
                ChannelDeliveryID = obj.ChannelDeliveryID,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown()
            };

            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertDown();

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertDown();
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MicLineSwitch = obj.MicLineSwitch;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;

            return newObj;
        }

        public static BradeTia.COutput ConvertUp(this RmrProtocol_V7.COutput obj)
        {
            BradeTia.COutput newObj = new BradeTia.COutput()
            {
                ChannelDeliveryID = obj.ChannelDeliveryID,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp()
            };

            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertUp();

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertUp();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertUp();
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MicLineSwitch = obj.MicLineSwitch;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;

            return newObj;
        }

        public static RmrProtocol_V7.COutput ConvertDown(this BradeTia.COutput obj)
        {
            RmrProtocol_V7.COutput newObj = new RmrProtocol_V7.COutput()
            {
                ChannelDeliveryID = obj.ChannelDeliveryID,
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown()
            };

            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertDown();

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.GraphicEqualizer = obj.GraphicEqualizer.ConvertDown();
            newObj.ID = obj.ID;
            newObj.Limiter = obj.Limiter.ConvertDown();
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MicLineSwitch = obj.MicLineSwitch;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.Polarity = obj.Polarity;

            return newObj;
        }



        public static RmrProtocol_V10.COutput ConvertUp(this WelsaTro.COutput obj)
        {
            RmrProtocol_V10.COutput newObj = new RmrProtocol_V10.COutput();

            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("COutput");
            obj.ToXml(ref xml, "", 0u);
            // Output conversion between V9 and V10 goes through XML as well. The whole nested
            // chain, including filters, compressor and delay, is carried only as far as the two
            // serializers agree.
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.COutput ConvertDown(this RmrProtocol_V10.COutput obj)
        {
            WelsaTro.COutput newObj = new WelsaTro.COutput();

            System.Xml.Linq.XElement xml = new System.Xml.Linq.XElement("COutput");
            obj.ToXml(ref xml, "", 0u);
            newObj.FromXml(xml.FirstNode as System.Xml.Linq.XElement, "", false, true);

            return newObj;
        }
        #endif



        /// <summary>
        /// Unlike the other overloads, this one takes and returns the same V9 type. It overwrites
        /// the caller's own object field by field and hands back that same instance, so the caller
        /// sees the change even if it ignores the return value. If the caller needs the unconverted
        /// object, it must copy it first.
        /// </summary>
        public static WelsaTro.COutput ConvertDown(this WelsaTro.COutput newObj)
        {
            // Only the location and the signal-chain parts are converted here. Gain, mute, names,
            // IDs and the remaining scalar fields stay exactly as they were on the instance.
            newObj.LocationID = newObj.LocationID.ConvertDown();           

            newObj.Compressor = newObj.Compressor.ConvertDown();
            newObj.Delay = newObj.Delay.ConvertDown();
            // This loop walks the instance's own Filter array and replaces each slot with its
            // converted value. The array length never changes.
            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = newObj.Filter[i].ConvertDown();
            newObj.GraphicEqualizer = newObj.GraphicEqualizer.ConvertDown();
            newObj.Limiter = newObj.Limiter.ConvertDown();

            return newObj;
        }



        /// <summary>
        /// This rebuilds a V4 output group from V3, including a new filter array of the same length
        /// as the source.
        /// </summary>
        public static RmrProtocol_V4.COutputGR ConvertUp(this IxteLix.COutputGR obj)
        {
            RmrProtocol_V4.COutputGR newObj = new RmrProtocol_V4.COutputGR()
            {
                ChannelName = obj.Name,
                ChannelSecondaryName = obj.SecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp(),
                Filter = new RmrProtocol_V4.CFilter[obj.Filter.Length],
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                GraphicEqualizer = obj.GraphicEqualizer.ConvertUp(),
                ID = obj.ID,
                Limiter = obj.Limiter.ConvertUp(),
                ModelID = obj.ID,
                LocationID = obj.LocationID.ConvertUp(),
                MicLineSwitch = obj.MicLineSwitch,
                Mute = obj.Mute,
                NumberOpenMicsEnable = obj.NumberOpenMicsEnable,
                Polarity = obj.Polarity
            };


            // Each slot holds a newly converted filter built from the source filter, so the result
            // keeps no reference to the source's filter objects.
            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertUp();

            return newObj;
        }

        /// <summary>
        /// The filter array is sized from the V4 source, so group filters are never truncated on
        /// this downgrade.
        /// </summary>
        public static IxteLix.COutputGR ConvertDown(this RmrProtocol_V4.COutputGR obj)
        {
            IxteLix.COutputGR newObj = new IxteLix.COutputGR()
            {
                Name = obj.ChannelName,
                SecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown(),
                Filter = new IxteLix.CFilter[obj.Filter.Length],
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                GraphicEqualizer = obj.GraphicEqualizer.ConvertDown(),
                ID = obj.ModelID,
                Limiter = obj.Limiter.ConvertDown(),
                LocationID = obj.LocationID.ConvertDown(),
                MicLineSwitch = obj.MicLineSwitch,
                Mute = obj.Mute,
                NumberOpenMicsEnable = obj.NumberOpenMicsEnable,
                Polarity = obj.Polarity
            };


            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertDown();

            return newObj;
        }

        /// <summary>
        /// RoomLocationID enters output groups in V5 and is converted up like LocationID.
        /// </summary>
        public static SellaLin.COutputGR ConvertUp(this RmrProtocol_V4.COutputGR obj)
        {
            SellaLin.COutputGR newObj = new SellaLin.COutputGR()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp(),
                Filter = new SellaLin.CFilter[obj.Filter.Length],
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                GraphicEqualizer = obj.GraphicEqualizer.ConvertUp(),
                ID = obj.ID,
                Limiter = obj.Limiter.ConvertUp(),
                LocationID = obj.LocationID.ConvertUp(),
                MicLineSwitch = obj.MicLineSwitch,
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                NumberOpenMicsEnable = obj.NumberOpenMicsEnable,
                Polarity = obj.Polarity,
                RoomLocationID = obj.RoomLocationID.ConvertUp()
            };


            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertUp();

            return newObj;
        }

        /// <summary>
        /// This is the inverse of the V4 to V5 group upgrade, with RoomLocationID converted down.
        /// </summary>
        public static RmrProtocol_V4.COutputGR ConvertDown(this SellaLin.COutputGR obj)
        {
            RmrProtocol_V4.COutputGR newObj = new RmrProtocol_V4.COutputGR()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown(),
                Filter = new RmrProtocol_V4.CFilter[obj.Filter.Length],
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                GraphicEqualizer = obj.GraphicEqualizer.ConvertDown(),
                ID = obj.ID,
                Limiter = obj.Limiter.ConvertDown(),
                LocationID = obj.LocationID.ConvertDown(),
                MicLineSwitch = obj.MicLineSwitch,
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                NumberOpenMicsEnable = obj.NumberOpenMicsEnable,
                Polarity = obj.Polarity,
                RoomLocationID = obj.RoomLocationID.ConvertDown()
            };


            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertDown();

            return newObj;
        }

        /// <summary>
        /// RoomLocationID is not copied, so output groups lose it when they move to V6.
        /// </summary>
        public static NorvaVex.COutputGR ConvertUp(this SellaLin.COutputGR obj)
        {
            NorvaVex.COutputGR newObj = new NorvaVex.COutputGR()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp(),
                Filter = new NorvaVex.CFilter[obj.Filter.Length],
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                GraphicEqualizer = obj.GraphicEqualizer.ConvertUp(),
                ID = obj.ID,
                Limiter = obj.Limiter.ConvertUp(),
                LocationID = obj.LocationID.ConvertUp(),
                MicLineSwitch = obj.MicLineSwitch,
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                NumberOpenMicsEnable = obj.NumberOpenMicsEnable,
                Polarity = obj.Polarity
            };


            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertUp();

            return newObj;
        }

        /// <summary>
        /// V6 groups carry no RoomLocationID, so that V5 field stays at its default here.
        /// </summary>
        public static SellaLin.COutputGR ConvertDown(this NorvaVex.COutputGR obj)
        {
            SellaLin.COutputGR newObj = new SellaLin.COutputGR()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertDown(),
                Delay = obj.Delay.ConvertDown(),
                Filter = new SellaLin.CFilter[obj.Filter.Length],
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                GraphicEqualizer = obj.GraphicEqualizer.ConvertDown(),
                ID = obj.ID,
                Limiter = obj.Limiter.ConvertDown(),
                LocationID = obj.LocationID.ConvertDown(),
                MicLineSwitch = obj.MicLineSwitch,
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                NumberOpenMicsEnable = obj.NumberOpenMicsEnable,
                Polarity = obj.Polarity
            };


            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertDown();

            return newObj;
        }

        /// <summary>
        /// The V7 group filter array is allocated to the source length, so the loop copies every
        /// filter.
        /// </summary>
        public static RmrProtocol_V7.COutputGR ConvertUp(this NorvaVex.COutputGR obj)
        {
            RmrProtocol_V7.COutputGR newObj = new RmrProtocol_V7.COutputGR()
            {
                ChannelName = obj.ChannelName,
                ChannelSecondaryName = obj.ChannelSecondaryName,
                Compressor = obj.Compressor.ConvertUp(),
                Delay = obj.Delay.ConvertUp(),
                Filter = new RmrProtocol_V7.CFilter[obj.Filter.Length],
                Gain = obj.Gain,
                GainMax = obj.GainMax,
                GainMin = obj.GainMin,
                GraphicEqualizer = obj.GraphicEqualizer.ConvertUp(),
                ID = obj.ID,
                Limiter = obj.Limiter.ConvertUp(),
                LocationID = obj.LocationID.ConvertUp(),
                MicLineSwitch = obj.MicLineSwitch,
                ModelID = obj.ModelID,
                Mute = obj.Mute,
                NumberOpenMicsEnable = obj.NumberOpenMicsEnable,
                Polarity = obj.Polarity
            };

            for (int i = 0; i < newObj.Filter.Length; i++)
                newObj.Filter[i] = obj.Filter[i].ConvertUp();

            return newObj;
        }
    }
}

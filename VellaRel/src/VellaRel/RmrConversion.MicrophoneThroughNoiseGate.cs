using System.Xml.Linq;

namespace VellaRel
{
    public static partial class RmrConversion
    {
        // microphone
        public static RmrProtocol_V4.CMicrophone ConvertUp(this IxteLix.CMicrophone obj)
        {
            RmrProtocol_V4.CMicrophone newObj = new RmrProtocol_V4.CMicrophone();
            // The AGC block is converted first. Its Enable value is read again on the next line to
            // derive AgcAlcMode, so the two are kept consistent.
            newObj.AGC = obj.AGC.ConvertUp();
            // The version 3 AGC enable flag becomes the starting ALC mode, so AGC off gives mode 0
            // and AGC on gives mode 1.
            newObj.AgcAlcMode = (byte)obj.AGC.Enable;
            // Speech level control takes priority over AGC. If both flags are set in version 3,
            // the mode ends up as 2, not 1.
            if (obj.SpeechLevelEnable == 1)
            {
                newObj.AgcAlcMode = 2;
            }
            newObj.ChannelName = obj.Name;
            newObj.ChannelSecondaryName = obj.SecondaryName;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            // The filter array is indexed by the source length. This assumes the target array
            // created by the constructor is at least as long; otherwise the assignment throws
            // IndexOutOfRangeException.
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertUp();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertUp();
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MixerSelection = obj.MixerSelection;
            // Version 3 has no separate model identifier, so ModelID is filled from the same
            // source ID as ID.
            newObj.ModelID = obj.ID;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertUp();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;

            return newObj;
        }

        public static IxteLix.CMicrophone ConvertDown(this RmrProtocol_V4.CMicrophone obj)
        {
            IxteLix.CMicrophone newObj = new IxteLix.CMicrophone();
            newObj.AGC = obj.AGC.ConvertDown();
            // The single mode value is split back into two flags. Only mode 1 turns the version 3
            // AGC on. This overwrites whatever Enable value the AGC conversion on the previous
            // line produced, so this line must stay after that call.
            newObj.AGC.Enable = (byte) (obj.AgcAlcMode == 1 ? 1 : 0);
            // Only mode 2 sets the speech level flag. Any mode other than 1 or 2 clears both
            // flags, so such a value cannot survive a round trip through version 3.
            newObj.SpeechLevelEnable = (byte)(obj.AgcAlcMode == 2 ? 1 : 0);
            newObj.Name = obj.ChannelName;
            newObj.SecondaryName = obj.ChannelSecondaryName;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            // The same length rule applies in reverse: the version 3 filter array must have room
            // for every version 4 filter.
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertDown();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertDown();
            // Version 3 keeps only one identifier, and here it is filled from ModelID rather than
            // from ID.
            newObj.ID = obj.ModelID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MixerSelection = obj.MixerSelection;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertDown();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;

            return newObj;
        }

        /// <summary>
        /// Version 5 is the first microphone version here that carries RoomLocationID, and it
        /// converts this value like the other nested location objects.
        /// </summary>
        public static SellaLin.CMicrophone ConvertUp(this RmrProtocol_V4.CMicrophone obj)
        {
            SellaLin.CMicrophone newObj = new SellaLin.CMicrophone();
            newObj.AGC = obj.AGC.ConvertUp();
            newObj.AgcAlcMode = obj.AgcAlcMode;
            newObj.ChannelName = obj.ChannelName;
            newObj.ChannelSecondaryName = obj.ChannelSecondaryName;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            // The filter loop depends on the constructor of the target version to allocate the
            // array. Each slot is replaced with a converted filter, not copied by reference.
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertUp();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertUp();
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MixerSelection = obj.MixerSelection;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertUp();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
            newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();

            return newObj;
        }

        /// <summary>
        /// This is the mirror of the version 4 to version 5 upgrade. Every field, including
        /// RoomLocationID, is carried back one to one.
        /// </summary>
        public static RmrProtocol_V4.CMicrophone ConvertDown(this SellaLin.CMicrophone obj)
        {
            RmrProtocol_V4.CMicrophone newObj = new RmrProtocol_V4.CMicrophone();
            newObj.AGC = obj.AGC.ConvertDown();
            newObj.AgcAlcMode = obj.AgcAlcMode;
            newObj.ChannelName = obj.ChannelName;
            newObj.ChannelSecondaryName = obj.ChannelSecondaryName;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            // Filters are converted one by one to the matching version 4 type. The indexes are
            // preserved, so filter k stays filter k.
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertDown();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertDown();
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MixerSelection = obj.MixerSelection;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertDown();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();

            return newObj;
        }

        /// <summary>
        /// Version 5 RoomLocationID is not copied into version 6, so that value is dropped on this
        /// upgrade. From version 6 on, SignalGenerator and ChannelSourceID become part of the
        /// microphone.
        /// </summary>
        public static NorvaVex.CMicrophone ConvertUp(this SellaLin.CMicrophone obj)
        {
            NorvaVex.CMicrophone newObj = new NorvaVex.CMicrophone();
            newObj.AGC = obj.AGC.ConvertUp();
            newObj.AgcAlcMode = obj.AgcAlcMode;
            newObj.ChannelName = obj.ChannelName;
            newObj.ChannelSecondaryName = obj.ChannelSecondaryName;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            // This loop is again indexed by the source length, and the version 6 constructor must
            // provide at least that many slots.
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertUp();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertUp();
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            // Version 6 adds a signal generator that version 5 does not have. It keeps the object
            // the constructor created, and only its location nodes are pointed at the converted
            // microphone location. This call reads newObj.LocationID, so it must come after the
            // line above.
            newObj.SignalGenerator.SetLocationNodes(newObj.LocationID.IDNode, true);
            newObj.MixerSelection = obj.MixerSelection;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertUp();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;

            return newObj;
        }

        /// <summary>
        /// The version 6 signal generator and ChannelSourceID are not copied down into version 5.
        /// RoomLocationID is left as the version 5 constructor sets it.
        /// </summary>
        public static SellaLin.CMicrophone ConvertDown(this NorvaVex.CMicrophone obj)
        {
            SellaLin.CMicrophone newObj = new SellaLin.CMicrophone();
            newObj.AGC = obj.AGC.ConvertDown();
            newObj.AgcAlcMode = obj.AgcAlcMode;
            newObj.ChannelName = obj.ChannelName;
            newObj.ChannelSecondaryName = obj.ChannelSecondaryName;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            // Filters are carried down slot by slot. Any extra slots in the version 5 array keep
            // their constructor defaults.
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertDown();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertDown();
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MixerSelection = obj.MixerSelection;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertDown();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;

            return newObj;
        }

        /// <summary>
        /// Version 7 copies ChannelSourceID and converts the existing signal generator. It no
        /// longer relies on a default generator whose nodes are rewired, as the version 6 upgrade
        /// does.
        /// </summary>
        public static RmrProtocol_V7.CMicrophone ConvertUp(this NorvaVex.CMicrophone obj)
        {
            RmrProtocol_V7.CMicrophone newObj = new RmrProtocol_V7.CMicrophone();
            newObj.AGC = obj.AGC.ConvertUp();
            newObj.AgcAlcMode = obj.AgcAlcMode;
            newObj.ChannelName = obj.ChannelName;
            newObj.ChannelSecondaryName = obj.ChannelSecondaryName;
            // ChannelSourceID is assigned directly, with no conversion. This means its type is the
            // same in both versions.
            newObj.ChannelSourceID = obj.ChannelSourceID;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertUp();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertUp();
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MixerSelection = obj.MixerSelection;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertUp();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
            // The signal generator is converted as a nested object, so its own location data
            // follows that type's ConvertUp rules.
            newObj.SignalGenerator = obj.SignalGenerator.ConvertUp();

            return newObj;
        }

        /// <summary>
        /// This is a full one to one downgrade. Every field the upgrade sets is set back here,
        /// including SignalGenerator and ChannelSourceID.
        /// </summary>
        public static NorvaVex.CMicrophone ConvertDown(this RmrProtocol_V7.CMicrophone obj)
        {
            NorvaVex.CMicrophone newObj = new NorvaVex.CMicrophone();
            newObj.AGC = obj.AGC.ConvertDown();
            newObj.AgcAlcMode = obj.AgcAlcMode;
            newObj.ChannelName = obj.ChannelName;
            newObj.ChannelSecondaryName = obj.ChannelSecondaryName;
            newObj.ChannelSourceID = obj.ChannelSourceID;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertDown();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertDown();
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MixerSelection = obj.MixerSelection;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertDown();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
            newObj.SignalGenerator = obj.SignalGenerator.ConvertDown();

            return newObj;
        }

        /// <summary>
        /// Versions 7 and 8 share the same microphone field set. Each nested object still goes
        /// through its own typed conversion.
        /// </summary>
        public static BradeTia.CMicrophone ConvertUp(this RmrProtocol_V7.CMicrophone obj)
        {
            BradeTia.CMicrophone newObj = new BradeTia.CMicrophone();
            newObj.AGC = obj.AGC.ConvertUp();
            newObj.AgcAlcMode = obj.AgcAlcMode;
            newObj.ChannelName = obj.ChannelName;
            newObj.ChannelSecondaryName = obj.ChannelSecondaryName;
            newObj.ChannelSourceID = obj.ChannelSourceID;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertUp();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertUp();
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.MixerSelection = obj.MixerSelection;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertUp();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
            newObj.SignalGenerator = obj.SignalGenerator.ConvertUp();

            return newObj;
        }

        /// <summary>
        /// This is the mirror of the version 7 to version 8 upgrade, so a round trip through
        /// version 8 restores every copied field.
        /// </summary>
        public static RmrProtocol_V7.CMicrophone ConvertDown(this BradeTia.CMicrophone obj)
        {
            RmrProtocol_V7.CMicrophone newObj = new RmrProtocol_V7.CMicrophone();
            newObj.AGC = obj.AGC.ConvertDown();
            newObj.AgcAlcMode = obj.AgcAlcMode;
            newObj.ChannelName = obj.ChannelName;
            newObj.ChannelSecondaryName = obj.ChannelSecondaryName;
            newObj.ChannelSourceID = obj.ChannelSourceID;
            newObj.CoarseGain = obj.CoarseGain;
            newObj.EchoCancelEnable = obj.EchoCancelEnable;
            for (int k = 0; k < obj.Filter.Length; k++)
            {
                newObj.Filter[k] = obj.Filter[k].ConvertDown();
            }

            newObj.Gain = obj.Gain;
            newObj.GainMax = obj.GainMax;
            newObj.GainMin = obj.GainMin;
            newObj.Gate = obj.Gate.ConvertDown();
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.MixerSelection = obj.MixerSelection;
            newObj.ModelID = obj.ModelID;
            newObj.Mute = obj.Mute;
            newObj.NoiseCancellation = obj.NoiseCancellation.ConvertDown();
            newObj.NonLinearProcessing = obj.NonLinearProcessing;
            newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
            newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
            newObj.PushToTalkEnable = obj.PushToTalkEnable;
            newObj.PushToTalkThreshold = obj.PushToTalkThreshold;
            newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
            newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
            newObj.SignalGenerator = obj.SignalGenerator.ConvertDown();

            return newObj;
        }

        public static RmrProtocol_V10.CMicrophone ConvertUp(this WelsaTro.CMicrophone obj)
        {
            RmrProtocol_V10.CMicrophone newObj = new RmrProtocol_V10.CMicrophone();
            // From version 9 upward, the microphone moves between versions by serialising to XML
            // and reading it back, instead of copying field by field. Both versions must then
            // agree on the element layout that ToXml writes and FromXml reads.
            XElement node = new XElement("CMicrophone");
            // ToXml appends the serialised microphone under this wrapper, passing an empty string
            // as its second argument. The wrapper name is not itself read back.
            obj.ToXml(ref node, string.Empty);
            // Only the first child of the wrapper is handed to FromXml. If ToXml writes nothing,
            // or the first child is not an element, the "as" cast gives null to FromXml.
            newObj.FromXml(node.FirstNode as XElement);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        /// <summary>
        /// This is the same XML round trip, run in the downgrade direction. Elements that version 9
        /// does not read are ignored or lost, depending on FromXml.
        /// </summary>
        public static WelsaTro.CMicrophone ConvertDown(this RmrProtocol_V10.CMicrophone obj)
        {
            WelsaTro.CMicrophone newObj = new WelsaTro.CMicrophone();
            XElement node = new XElement("CMicrophone");
            obj.ToXml(ref node, string.Empty);
            newObj.FromXml(node.FirstNode as XElement);
            return newObj;
        }
        #endif
        /// <summary>
        /// This overload takes and returns a version 9 object. It changes the object in place,
        /// converting its nested parts down and storing them back, and returns the same instance
        /// instead of a copy. A caller that still holds the argument will see the changes.
        /// </summary>
        public static WelsaTro.CMicrophone ConvertDown(this WelsaTro.CMicrophone newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            newObj.AGC = newObj.AGC.ConvertDown();
            // Each filter is converted and written back into the same array slot. The array length
            // is unchanged.
            for (int k = 0; k < newObj.Filter.Length; k++)
            {
                newObj.Filter[k] = newObj.Filter[k].ConvertDown();
            }

            newObj.Gate = newObj.Gate.ConvertDown();
            newObj.NoiseCancellation = newObj.NoiseCancellation.ConvertDown();
            // The signal generator is converted as well, unlike in the upgrade overloads from
            // version 9.
            newObj.SignalGenerator = newObj.SignalGenerator.ConvertDown();

            return newObj;
        }


        // NoiseCanceller2
        public static NorvaVex.CNoiseCancellation2 ConvertUp(this SellaLin.CNoiseCancellation2 obj)
        {
            NorvaVex.CNoiseCancellation2 newObj = new NorvaVex.CNoiseCancellation2();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static SellaLin.CNoiseCancellation2 ConvertDown(this NorvaVex.CNoiseCancellation2 obj)
        {
            SellaLin.CNoiseCancellation2 newObj = new SellaLin.CNoiseCancellation2();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static RmrProtocol_V7.CNoiseCancellation2 ConvertUp(this NorvaVex.CNoiseCancellation2 obj)
        {
            RmrProtocol_V7.CNoiseCancellation2 newObj = new RmrProtocol_V7.CNoiseCancellation2();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static NorvaVex.CNoiseCancellation2 ConvertDown(this RmrProtocol_V7.CNoiseCancellation2 obj)
        {
            NorvaVex.CNoiseCancellation2 newObj = new NorvaVex.CNoiseCancellation2();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static BradeTia.CNoiseCancellation2 ConvertUp(this RmrProtocol_V7.CNoiseCancellation2 obj)
        {
            BradeTia.CNoiseCancellation2 newObj = new BradeTia.CNoiseCancellation2();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static RmrProtocol_V7.CNoiseCancellation2 ConvertDown(this BradeTia.CNoiseCancellation2 obj)
        {
            RmrProtocol_V7.CNoiseCancellation2 newObj = new RmrProtocol_V7.CNoiseCancellation2();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        /// <summary>
        /// Like the microphone, this uses the XML round trip from version 9 upward. The wrapper
        /// element name only matters to the serialiser, and only its first child is read back.
        /// </summary>
        public static RmrProtocol_V10.CNoiseCancellation2 ConvertUp(this WelsaTro.CNoiseCancellation2 obj)
        {
            RmrProtocol_V10.CNoiseCancellation2 newObj = new RmrProtocol_V10.CNoiseCancellation2();
            XElement node = new XElement("CNoiseCancellation2");
            obj.ToXml(ref node, string.Empty);
            newObj.FromXml(node.FirstNode as XElement);
            return newObj;
        }

        /// <summary>
        /// This is the reverse XML round trip. A first child that is missing or not an element
        /// passes null to FromXml.
        /// </summary>
        public static WelsaTro.CNoiseCancellation2 ConvertDown(this RmrProtocol_V10.CNoiseCancellation2 obj)
        {
            WelsaTro.CNoiseCancellation2 newObj = new WelsaTro.CNoiseCancellation2();
            XElement node = new XElement("CNoiseCancellation2");
            obj.ToXml(ref node, string.Empty);
            newObj.FromXml(node.FirstNode as XElement);
            return newObj;
        }

        // NoiseCancellation
        public static RmrProtocol_V4.CNoiseCancellation ConvertUp(this IxteLix.CNoiseCancellation obj)
        {
            RmrProtocol_V4.CNoiseCancellation newObj = new RmrProtocol_V4.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static IxteLix.CNoiseCancellation ConvertDown(this RmrProtocol_V4.CNoiseCancellation obj)
        {
            IxteLix.CNoiseCancellation newObj = new IxteLix.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        /// <summary>
        /// Version 5 adds RoomLocationID to the noise canceller, converted like LocationID.
        /// </summary>
        public static SellaLin.CNoiseCancellation ConvertUp(this RmrProtocol_V4.CNoiseCancellation obj)
        {
            SellaLin.CNoiseCancellation newObj = new SellaLin.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            // RoomLocationID is converted through its own ConvertUp, not assigned, because the
            // location types differ between versions 4 and 5.
            newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
            return newObj;
        }

        public static RmrProtocol_V4.CNoiseCancellation ConvertDown(this SellaLin.CNoiseCancellation obj)
        {
            RmrProtocol_V4.CNoiseCancellation newObj = new RmrProtocol_V4.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
            return newObj;
        }

        /// <summary>
        /// Version 6 has no RoomLocationID for the noise canceller, so the version 5 value is not
        /// carried forward on this step.
        /// </summary>
        public static NorvaVex.CNoiseCancellation ConvertUp(this SellaLin.CNoiseCancellation obj)
        {
            NorvaVex.CNoiseCancellation newObj = new NorvaVex.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        /// <summary>
        /// When going down to version 5, RoomLocationID keeps whatever the version 5 constructor
        /// sets.
        /// </summary>
        public static SellaLin.CNoiseCancellation ConvertDown(this NorvaVex.CNoiseCancellation obj)
        {
            SellaLin.CNoiseCancellation newObj = new SellaLin.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static RmrProtocol_V7.CNoiseCancellation ConvertUp(this NorvaVex.CNoiseCancellation obj)
        {
            RmrProtocol_V7.CNoiseCancellation newObj = new RmrProtocol_V7.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static NorvaVex.CNoiseCancellation ConvertDown(this RmrProtocol_V7.CNoiseCancellation obj)
        {
            NorvaVex.CNoiseCancellation newObj = new NorvaVex.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static BradeTia.CNoiseCancellation ConvertUp(this RmrProtocol_V7.CNoiseCancellation obj)
        {
            BradeTia.CNoiseCancellation newObj = new BradeTia.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        public static RmrProtocol_V7.CNoiseCancellation ConvertDown(this BradeTia.CNoiseCancellation obj)
        {
            RmrProtocol_V7.CNoiseCancellation newObj = new RmrProtocol_V7.CNoiseCancellation();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseCancellationLevel = obj.NoiseCancellationLevel;
            return newObj;
        }

        /// <summary>
        /// This is the XML based upgrade from version 9 to version 10. Field mapping is left
        /// entirely to ToXml and FromXml.
        /// </summary>
        public static RmrProtocol_V10.CNoiseCancellation ConvertUp(this WelsaTro.CNoiseCancellation obj)
        {
            RmrProtocol_V10.CNoiseCancellation newObj = new RmrProtocol_V10.CNoiseCancellation();
            XElement node = new XElement("CNoiseCancellation");
            obj.ToXml(ref node, string.Empty);
            newObj.FromXml(node.FirstNode as XElement);
            return newObj;
        }

        #if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
        public static WelsaTro.CNoiseCancellation ConvertDown(this RmrProtocol_V10.CNoiseCancellation obj)
        {
            WelsaTro.CNoiseCancellation newObj = new WelsaTro.CNoiseCancellation();
            XElement node = new XElement("CNoiseCancellation");
            obj.ToXml(ref node, string.Empty);
            newObj.FromXml(node.FirstNode as XElement);
            return newObj;
        }
        #endif

        /// <summary>
        /// This works in place like the microphone overload: only LocationID is converted, and the
        /// same instance is returned.
        /// </summary>
        public static WelsaTro.CNoiseCancellation ConvertDown(this WelsaTro.CNoiseCancellation newObj)
        {
            newObj.LocationID = newObj.LocationID.ConvertDown();
            return newObj;
        }

        // NoiseGate
        public static RmrProtocol_V4.CNoiseGate ConvertUp(this IxteLix.CNoiseGate obj)
        {
            RmrProtocol_V4.CNoiseGate newObj = new RmrProtocol_V4.CNoiseGate();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseGateFilter = obj.NoiseGateFilter;
            newObj.NoiseGateMode = obj.NoiseGateMode;
            newObj.NoiseGateTimer = obj.NoiseGateTimer;
            newObj.Threshold = obj.Threshold;
            return newObj;
        }

        public static IxteLix.CNoiseGate ConvertDown(this RmrProtocol_V4.CNoiseGate obj)
        {
            IxteLix.CNoiseGate newObj = new IxteLix.CNoiseGate();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseGateFilter = obj.NoiseGateFilter;
            newObj.NoiseGateMode = obj.NoiseGateMode;
            newObj.NoiseGateTimer = obj.NoiseGateTimer;
            newObj.Threshold = obj.Threshold;
            return newObj;
        }

        /// <summary>
        /// Version 5 adds RoomLocationID to the noise gate, converted like LocationID.
        /// </summary>
        public static SellaLin.CNoiseGate ConvertUp(this RmrProtocol_V4.CNoiseGate obj)
        {
            SellaLin.CNoiseGate newObj = new SellaLin.CNoiseGate();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseGateFilter = obj.NoiseGateFilter;
            newObj.NoiseGateMode = obj.NoiseGateMode;
            newObj.NoiseGateTimer = obj.NoiseGateTimer;
            newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
            newObj.Threshold = obj.Threshold;
            return newObj;
        }

        public static RmrProtocol_V4.CNoiseGate ConvertDown(this SellaLin.CNoiseGate obj)
        {
            RmrProtocol_V4.CNoiseGate newObj = new RmrProtocol_V4.CNoiseGate();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertDown();
            newObj.NoiseGateFilter = obj.NoiseGateFilter;
            newObj.NoiseGateMode = obj.NoiseGateMode;
            newObj.NoiseGateTimer = obj.NoiseGateTimer;
            newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
            newObj.Threshold = obj.Threshold;
            return newObj;
        }

        /// <summary>
        /// Going up to version 6 drops the noise gate's RoomLocationID, matching the microphone and
        /// noise canceller upgrades at this step.
        /// </summary>
        public static NorvaVex.CNoiseGate ConvertUp(this SellaLin.CNoiseGate obj)
        {
            NorvaVex.CNoiseGate newObj = new NorvaVex.CNoiseGate();
            newObj.Enable = obj.Enable;
            newObj.ID = obj.ID;
            newObj.LocationID = obj.LocationID.ConvertUp();
            newObj.NoiseGateFilter = obj.NoiseGateFilter;
            newObj.NoiseGateMode = obj.NoiseGateMode;
            newObj.NoiseGateTimer = obj.NoiseGateTimer;
            newObj.Threshold = obj.Threshold;
            return newObj;
        }

    }
}

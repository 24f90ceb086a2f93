using System.Xml.Linq;

namespace VellaRel
{
	public static partial class RmrConversion
	{
		/// <summary>
		/// The target microphone's Filter array is created by its constructor, not sized from the
		/// source, which is why the loop below bounds on newObj.
		/// </summary>
		static public SellaLin.CStandardMicrophone ConvertUp(this RmrProtocol_V4.CStandardMicrophone obj)
		{
			var newObj = new SellaLin.CStandardMicrophone
			{
				 AGC = obj.AGC.ConvertUp()
				,AgcAlcMode = obj.AgcAlcMode
				,ChannelName = obj.ChannelName
				,ChannelSecondaryName = obj.ChannelSecondaryName
				,CoarseGain = obj.CoarseGain
			};
			// The loop runs over the target's length. A longer source has its extra filters
			// dropped, and a shorter source throws IndexOutOfRangeException.
			for(int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertUp();
			// The remaining fields are assigned after the filters. Order only matters where a
			// later step reads an earlier result, as in the V5 to V6 step.
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.Gate = obj.Gate.ConvertUp();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MixerSelection = obj.MixerSelection;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
			newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
			newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
			// RoomLocationID exists in both V4 and V5, so it is converted here. The next step
			// drops it.
			newObj.RoomLocationID = obj.RoomLocationID.ConvertUp();
			return newObj;
		}
		static public RmrProtocol_V4.CStandardMicrophone ConvertDown(this SellaLin.CStandardMicrophone obj)
		{
			var newObj = new RmrProtocol_V4.CStandardMicrophone
			{
				 AGC = obj.AGC.ConvertDown()
				,AgcAlcMode = obj.AgcAlcMode
				,ChannelName = obj.ChannelName
				,ChannelSecondaryName = obj.ChannelSecondaryName
				,CoarseGain = obj.CoarseGain
			};
			// Bounded by the V4 array length, with the same truncation or out-of-range rule as the
			// upward loop.
			for(int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertDown();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.Gate = obj.Gate.ConvertDown();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MixerSelection = obj.MixerSelection;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
			newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
			newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
			newObj.RoomLocationID = obj.RoomLocationID.ConvertDown();
			return newObj;
		}

		/// <summary>
		/// V6 introduces SignalGenerator but V5 has none. It is not copied; the constructor's
		/// instance is given this microphone's location instead.
		/// </summary>
		static public NorvaVex.CStandardMicrophone ConvertUp(this SellaLin.CStandardMicrophone obj)
		{
			var newObj = new NorvaVex.CStandardMicrophone
			{
				 AGC = obj.AGC.ConvertUp()
				,AgcAlcMode = obj.AgcAlcMode
				,ChannelName = obj.ChannelName
				,ChannelSecondaryName = obj.ChannelSecondaryName
				,CoarseGain = obj.CoarseGain
			};
			for(int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertUp();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.Gate = obj.Gate.ConvertUp();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			// This must follow the LocationID assignment, because it reads
			// newObj.LocationID.IDNode. Moving it earlier would use the constructor's default
			// location.
			newObj.SignalGenerator.SetLocationNodes(newObj.LocationID.IDNode, true);
			newObj.MixerSelection = obj.MixerSelection;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
			newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
			newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
			// RoomLocationID is not carried into V6, so a V5 value does not survive a round trip
			// through V6.
			return newObj;
		}
		/// <summary>
		/// Going down drops ChannelSourceID handling and the SignalGenerator. The V5 RoomLocationID
		/// stays at its constructor value.
		/// </summary>
		static public SellaLin.CStandardMicrophone ConvertDown(this NorvaVex.CStandardMicrophone obj)
		{
			var newObj = new SellaLin.CStandardMicrophone
			{
				 AGC = obj.AGC.ConvertDown()
				,AgcAlcMode = obj.AgcAlcMode
				,ChannelName = obj.ChannelName
				,ChannelSecondaryName = obj.ChannelSecondaryName
				,CoarseGain = obj.CoarseGain
			};
			for(int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertDown();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.Gate = obj.Gate.ConvertDown();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MixerSelection = obj.MixerSelection;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
			newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
			newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
			return newObj;
		}

		/// <summary>
		/// From V7 the SignalGenerator exists on both sides and is converted rather than rebuilt
		/// from LocationID. ChannelSourceID is copied as it is.
		/// </summary>
		static public RmrProtocol_V7.CStandardMicrophone ConvertUp(this NorvaVex.CStandardMicrophone obj)
		{
			var newObj = new RmrProtocol_V7.CStandardMicrophone
			{
				 AGC = obj.AGC.ConvertUp()
				,AgcAlcMode = obj.AgcAlcMode
				,ChannelName = obj.ChannelName
				,ChannelSecondaryName = obj.ChannelSecondaryName
				,ChannelSourceID = obj.ChannelSourceID
				,CoarseGain = obj.CoarseGain
			};
			// The Filter count comes from the V7 constructor. A V6 source with fewer filters
			// throws here.
			for(int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertUp();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.Gate = obj.Gate.ConvertUp();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MixerSelection = obj.MixerSelection;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
			newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
			newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
			newObj.SignalGenerator = obj.SignalGenerator.ConvertUp();
			return newObj;
		}
		static public NorvaVex.CStandardMicrophone ConvertDown(this RmrProtocol_V7.CStandardMicrophone obj)
		{
			var newObj = new NorvaVex.CStandardMicrophone
			{
				 AGC = obj.AGC.ConvertDown()
				,AgcAlcMode = obj.AgcAlcMode
				,ChannelName = obj.ChannelName
				,ChannelSecondaryName = obj.ChannelSecondaryName
				,ChannelSourceID = obj.ChannelSourceID
				,CoarseGain = obj.CoarseGain
			};
			for(int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertDown();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.Gate = obj.Gate.ConvertDown();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MixerSelection = obj.MixerSelection;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
			newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
			newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
			newObj.SignalGenerator = obj.SignalGenerator.ConvertDown();
			return newObj;
		}

		/// <summary>
		/// Same field set as the V6 to V7 step. Only the nested converters change version.
		/// </summary>
		static public BradeTia.CStandardMicrophone ConvertUp(this RmrProtocol_V7.CStandardMicrophone obj)
		{
			var newObj = new BradeTia.CStandardMicrophone
			{
				 AGC = obj.AGC.ConvertUp()
				,AgcAlcMode = obj.AgcAlcMode
				,ChannelName = obj.ChannelName
				,ChannelSecondaryName = obj.ChannelSecondaryName
				,ChannelSourceID = obj.ChannelSourceID
				,CoarseGain = obj.CoarseGain
			};
			for(int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertUp();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.Gate = obj.Gate.ConvertUp();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertUp();
			newObj.MixerSelection = obj.MixerSelection;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
			newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
			newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
			newObj.SignalGenerator = obj.SignalGenerator.ConvertUp();
			return newObj;
		}
		static public RmrProtocol_V7.CStandardMicrophone ConvertDown(this BradeTia.CStandardMicrophone obj)
		{
			var newObj = new RmrProtocol_V7.CStandardMicrophone
			{
				 AGC = obj.AGC.ConvertDown()
				,AgcAlcMode = obj.AgcAlcMode
				,ChannelName = obj.ChannelName
				,ChannelSecondaryName = obj.ChannelSecondaryName
				,ChannelSourceID = obj.ChannelSourceID
				,CoarseGain = obj.CoarseGain
			};
			for(int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = obj.Filter[i].ConvertDown();
			newObj.Gain = obj.Gain;
			newObj.GainMax = obj.GainMax;
			newObj.GainMin = obj.GainMin;
			newObj.Gate = obj.Gate.ConvertDown();
			newObj.ID = obj.ID;
			newObj.LocationID = obj.LocationID.ConvertDown();
			newObj.MixerSelection = obj.MixerSelection;
			newObj.ModelID = obj.ModelID;
			newObj.Mute = obj.Mute;
			newObj.PhantomPowerEnable = obj.PhantomPowerEnable;
			newObj.PowerAmpAdaptiveModeEnable = obj.PowerAmpAdaptiveModeEnable;
			newObj.ReferenceSelectionChannel = obj.ReferenceSelectionChannel;
			newObj.ReferenceSelectionObject = obj.ReferenceSelectionObject;
			newObj.SignalGenerator = obj.SignalGenerator.ConvertDown();
			return newObj;
		}

		/// <summary>
		/// Microphones from V9 onwards are converted through XML, so the Filter count and
		/// SignalGenerator follow whatever each version's FromXml reads.
		/// </summary>
		static public RmrProtocol_V10.CStandardMicrophone ConvertUp(this WelsaTro.CStandardMicrophone obj)
		{
			var newObj = new RmrProtocol_V10.CStandardMicrophone();

			var root = new XElement("CStandardMicrophone");
			obj.ToXml(ref root, "", 0);
			// FromXml receives null when ToXml leaves no element as root's first child.
			newObj.FromXml(root.FirstNode as XElement);

			return newObj;
		}
		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		static public WelsaTro.CStandardMicrophone ConvertDown(this RmrProtocol_V10.CStandardMicrophone obj)
		{
			var newObj = new WelsaTro.CStandardMicrophone();

			var root = new XElement("CStandardMicrophone");
			obj.ToXml(ref root, "", 0);
			newObj.FromXml(root.FirstNode as XElement);

			return newObj;
		}
		#endif
	}

	public static partial class RmrConversion
	{
		/// <summary>
		/// Same-version overload that mutates and returns the argument itself, not a copy. Every
		/// nested member is replaced by its own ConvertDown result.
		/// </summary>
		static public WelsaTro.CStandardMicrophone ConvertDown(this WelsaTro.CStandardMicrophone newObj)
		{
			newObj.LocationID = newObj.LocationID.ConvertDown();
			newObj.AGC = newObj.AGC.ConvertDown();
			// Each filter is converted in place, keeping the array instance and its length.
			for(int i = 0; i < newObj.Filter.Length; i++)
				newObj.Filter[i] = newObj.Filter[i].ConvertDown();
			newObj.Gate = newObj.Gate.ConvertDown();
			newObj.SignalGenerator = newObj.SignalGenerator.ConvertDown();
			return newObj;
		}
	}
}

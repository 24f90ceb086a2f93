using System;
using System.Xml.Linq;

namespace VellaRel
{
	/// <summary>
	/// USAGE: Requires reference to all of the Roomr DLLs.
	/// </summary>
	public static partial class RmrConversion
	{
		/// <summary>
		/// Each ConvertUp/ConvertDown pair moves a value exactly one protocol version, so going
		/// from V5 to V8 means chaining three calls. Each call builds a new target object and
		/// leaves the source untouched. String and reference members are assigned, not cloned, so
		/// the result may share them with the source.
		/// </summary>
		public static NorvaVex.CBasicMicrophone ConvertUp(this SellaLin.CBasicMicrophone obj)
		{
			NorvaVex.CBasicMicrophone converted = new NorvaVex.CBasicMicrophone();

			converted.AGC = ConvertUp(obj.AGC);
			converted.AGCEnable = obj.AGCEnable;
			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.CoarseGain = obj.CoarseGain;
			// The target array takes its size from the source, so every filter is carried over one
			// for one. A null source Filter throws NullReferenceException here, before any later
			// field is set.
			converted.Filter = new NorvaVex.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				converted.Filter[i] = ConvertUp(obj.Filter[i]);
			}
			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertUp(obj.Gate);
			converted.ID = obj.ID;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.NoiseCancellation = ConvertUp(obj.NoiseCancellation);
			converted.PhantomPowerEnable = obj.PhantomPowerEnable;

			return converted;
		}
		/// <summary>
		/// This is the inverse of the V5 to V6 upgrade. It names the same fields, so a V5 to V6 to
		/// V5 round trip keeps every value copied here.
		/// </summary>
		public static SellaLin.CBasicMicrophone ConvertDown(this NorvaVex.CBasicMicrophone obj)
		{
			SellaLin.CBasicMicrophone converted = new SellaLin.CBasicMicrophone();

			converted.AGC = ConvertDown(obj.AGC);
			converted.AGCEnable = obj.AGCEnable;
			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.CoarseGain = obj.CoarseGain;
			converted.Filter = new SellaLin.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				converted.Filter[i] = ConvertDown(obj.Filter[i]);
			}
			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertDown(obj.Gate);
			converted.ID = obj.ID;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.NoiseCancellation = ConvertDown(obj.NoiseCancellation);
			converted.PhantomPowerEnable = obj.PhantomPowerEnable;

			return converted;
		}

		//------------------------------------------------------------

		public static RmrProtocol_V7.CBasicMicrophone ConvertUp(this NorvaVex.CBasicMicrophone obj)
		{
			RmrProtocol_V7.CBasicMicrophone converted = new RmrProtocol_V7.CBasicMicrophone();

			converted.AGC = ConvertUp(obj.AGC);
			converted.AGCEnable = obj.AGCEnable;
			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.CoarseGain = obj.CoarseGain;
			converted.Filter = new RmrProtocol_V7.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				converted.Filter[i] = ConvertUp(obj.Filter[i]);
			}
			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertUp(obj.Gate);
			converted.ID = obj.ID;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.NoiseCancellation = ConvertUp(obj.NoiseCancellation);
			converted.PhantomPowerEnable = obj.PhantomPowerEnable;

			return converted;
		}
		public static NorvaVex.CBasicMicrophone ConvertDown(this RmrProtocol_V7.CBasicMicrophone obj)
		{
			NorvaVex.CBasicMicrophone converted = new NorvaVex.CBasicMicrophone();

			converted.AGC = ConvertDown(obj.AGC);
			converted.AGCEnable = obj.AGCEnable;
			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.CoarseGain = obj.CoarseGain;
			converted.Filter = new NorvaVex.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				converted.Filter[i] = ConvertDown(obj.Filter[i]);
			}
			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertDown(obj.Gate);
			converted.ID = obj.ID;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.NoiseCancellation = ConvertDown(obj.NoiseCancellation);
			converted.PhantomPowerEnable = obj.PhantomPowerEnable;

			return converted;
		}

		//------------------------------------------------------------

		public static BradeTia.CBasicMicrophone ConvertUp(this RmrProtocol_V7.CBasicMicrophone obj)
		{
			BradeTia.CBasicMicrophone converted = new BradeTia.CBasicMicrophone();

			converted.AGC = ConvertUp(obj.AGC);
			converted.AGCEnable = obj.AGCEnable;
			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.CoarseGain = obj.CoarseGain;
			converted.Filter = new BradeTia.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				converted.Filter[i] = ConvertUp(obj.Filter[i]);
			}
			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertUp(obj.Gate);
			converted.ID = obj.ID;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.NoiseCancellation = ConvertUp(obj.NoiseCancellation);
			converted.PhantomPowerEnable = obj.PhantomPowerEnable;

			return converted;
		}
		public static RmrProtocol_V7.CBasicMicrophone ConvertDown(this BradeTia.CBasicMicrophone obj)
		{
			RmrProtocol_V7.CBasicMicrophone converted = new RmrProtocol_V7.CBasicMicrophone();

			converted.AGC = ConvertDown(obj.AGC);
			converted.AGCEnable = obj.AGCEnable;
			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.CoarseGain = obj.CoarseGain;
			converted.Filter = new RmrProtocol_V7.CFilter[obj.Filter.Length];
			for (int i = 0; i < obj.Filter.Length; i++)
			{
				converted.Filter[i] = ConvertDown(obj.Filter[i]);
			}
			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertDown(obj.Gate);
			converted.ID = obj.ID;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.NoiseCancellation = ConvertDown(obj.NoiseCancellation);
			converted.PhantomPowerEnable = obj.PhantomPowerEnable;

			return converted;
		}

		//------------------------------------------------------------

		public static RmrProtocol_V10.CBasicMicrophone ConvertUp(this WelsaTro.CBasicMicrophone obj)
		{
			// From V9 on, the conversion goes through XML instead of field by field. The V9 object
			// writes itself under a wrapper element, and the V10 type reads that back. Fields
			// whose names still match are carried over without being listed here.
			XElement element = new XElement("CBasicMicrophone");
			obj.ToXml(ref element, "", 0);

			RmrProtocol_V10.CBasicMicrophone converted = new RmrProtocol_V10.CBasicMicrophone();
			// FirstNode is used because ToXml is expected to add the object's own element as a
			// child of the wrapper. If nothing was written, the `as` cast yields null and FromXml
			// receives null.
			converted.FromXml(element.FirstNode as XElement, "", false, true);

			return converted;
		}
		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CBasicMicrophone ConvertDown(this RmrProtocol_V10.CBasicMicrophone obj)
		{
			// The XML round trip in reverse. What survives depends only on what the V9 FromXml
			// reads out of the V10 output.
			XElement element = new XElement("CBasicMicrophone");
			obj.ToXml(ref element, "", 0);

			WelsaTro.CBasicMicrophone converted = new WelsaTro.CBasicMicrophone();
			converted.FromXml(element.FirstNode as XElement, "", false, true);

			return converted;
		}
		#endif

		/// <summary>
		/// The source and result are the same V9 type, and the object is changed in place and then
		/// returned. The caller's instance is therefore modified as well.
		/// </summary>
		public static WelsaTro.CBasicMicrophone ConvertDown(this WelsaTro.CBasicMicrophone newObj)
		{
			newObj.LocationID = ConvertDown(newObj.LocationID);//we need to "Down-Convert" these new members otherwise they don't go away
			// The loop walks the existing Filter array and replaces each element, so the array
			// keeps its length. A null Filter throws here, after LocationID has already been
			// replaced.
			for (int i = 0; i < newObj.Filter.Length; i++)
			{
				newObj.Filter[i] = ConvertDown(newObj.Filter[i]);//we need to "Down-Convert" these new members otherwise they don't go away
			}
			newObj.Gate = ConvertDown(newObj.Gate);//we need to "Down-Convert" these new members otherwise they don't go away
			newObj.NoiseCancellation = ConvertDown(newObj.NoiseCancellation);//we need to "Down-Convert" these new members otherwise they don't go away

			return newObj;
		}

		public static SellaLin.CBeamForm2DeviceProps ConvertUp(this RmrProtocol_V4.CBeamForm2DeviceProps obj)
		{
			SellaLin.CBeamForm2DeviceProps converted = new SellaLin.CBeamForm2DeviceProps();

			converted.BeamConfiguration = obj.BeamConfiguration;
			converted.ID = obj.ID;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.Name = obj.Name;
			converted.PLinkDeviceTypeName = obj.PLinkDeviceTypeName;
			converted.PLinkOrder = obj.PLinkOrder;
			converted.SerialNumber = obj.SerialNumber;
			converted.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return converted;
		}

		/// <summary>
		/// This is the inverse of the V4 to V5 props step. All listed fields match by name, and
		/// only LocationID needs its own conversion.
		/// </summary>
		public static RmrProtocol_V4.CBeamForm2DeviceProps ConvertDown(this SellaLin.CBeamForm2DeviceProps obj)
		{
			RmrProtocol_V4.CBeamForm2DeviceProps converted = new RmrProtocol_V4.CBeamForm2DeviceProps();

			converted.BeamConfiguration = obj.BeamConfiguration;
			converted.ID = obj.ID;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.Name = obj.Name;
			converted.PLinkDeviceTypeName = obj.PLinkDeviceTypeName;
			converted.PLinkOrder = obj.PLinkOrder;
			converted.SerialNumber = obj.SerialNumber;
			converted.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return converted;
		}
		/// <summary>
		/// The V5 to V6 props step keeps the same field set unchanged. The identity reshuffle
		/// happens later, in V6 to V7.
		/// </summary>
		public static NorvaVex.CBeamForm2DeviceProps ConvertUp(this SellaLin.CBeamForm2DeviceProps obj)
		{
			NorvaVex.CBeamForm2DeviceProps converted = new NorvaVex.CBeamForm2DeviceProps();

			converted.BeamConfiguration = obj.BeamConfiguration;
			converted.ID = obj.ID;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.Name = obj.Name;
			converted.PLinkDeviceTypeName = obj.PLinkDeviceTypeName;
			converted.PLinkOrder = obj.PLinkOrder;
			converted.SerialNumber = obj.SerialNumber;
			converted.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return converted;
		}

		public static SellaLin.CBeamForm2DeviceProps ConvertDown(this NorvaVex.CBeamForm2DeviceProps obj)
		{
			SellaLin.CBeamForm2DeviceProps converted = new SellaLin.CBeamForm2DeviceProps();

			converted.BeamConfiguration = obj.BeamConfiguration;
			converted.ID = obj.ID;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.Name = obj.Name;
			converted.PLinkDeviceTypeName = obj.PLinkDeviceTypeName;
			converted.PLinkOrder = obj.PLinkOrder;
			converted.SerialNumber = obj.SerialNumber;
			converted.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return converted;
		}

		public static RmrProtocol_V7.CBeamForm2DeviceProps ConvertUp(this NorvaVex.CBeamForm2DeviceProps obj)
		{
			RmrProtocol_V7.CBeamForm2DeviceProps converted = new RmrProtocol_V7.CBeamForm2DeviceProps();

			converted.BeamConfiguration = obj.BeamConfiguration;
			// Identities are reshuffled between V6 and V7. V7 ID comes from the connector index,
			// and the old V6 ID moves to ModelID. The cast to uint is unchecked by default, so a
			// negative index wraps; for example, -1 becomes 4294967295.
			converted.ID = (uint)obj.VirtualConnectorIndex;
			converted.LocationID = ConvertUp(obj.LocationID);
			// This keeps the V6 ID so that ConvertDown can restore it from ModelID.
			converted.ModelID = obj.ID;
			converted.Name = obj.Name;
			converted.PLinkDeviceTypeName = obj.PLinkDeviceTypeName;
			// Convert.ToByte is range-checked. A PLinkOrder below 0 or above 255 throws
			// OverflowException rather than wrapping; for example, 300 throws.
			converted.PLinkOrder = Convert.ToByte(obj.PLinkOrder);
			converted.SerialNumber = obj.SerialNumber;
			converted.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return converted;
		}

		public static NorvaVex.CBeamForm2DeviceProps ConvertDown(this RmrProtocol_V7.CBeamForm2DeviceProps obj)
		{
			NorvaVex.CBeamForm2DeviceProps converted = new NorvaVex.CBeamForm2DeviceProps();

			converted.BeamConfiguration = obj.BeamConfiguration;
			// The V6 ID comes back from ModelID, and the V7 ID is not copied. Because the upgrade
			// derived it from VirtualConnectorIndex, a V6 to V7 to V6 round trip still returns the
			// original ID.
			converted.ID = obj.ModelID;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.Name = obj.Name;
			converted.PLinkDeviceTypeName = obj.PLinkDeviceTypeName;
			// Widening from the V7 order back to short cannot lose a value that came through
			// Convert.ToByte, which only yields 0 to 255.
			converted.PLinkOrder = (short)obj.PLinkOrder;
			converted.SerialNumber = obj.SerialNumber;
			converted.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return converted;
		}

		/// <summary>
		/// V7 to V8 copies ID and ModelID directly. The remapping from VirtualConnectorIndex
		/// applies only in the V6 to V7 step.
		/// </summary>
		public static BradeTia.CBeamForm2DeviceProps ConvertUp(this RmrProtocol_V7.CBeamForm2DeviceProps obj)
		{
			BradeTia.CBeamForm2DeviceProps converted = new BradeTia.CBeamForm2DeviceProps();

			converted.BeamConfiguration = obj.BeamConfiguration;
			// The nested microphone is converted along with its owner, so the props and their
			// microphone always stay on the same protocol version.
			converted.BeamFormingMicrophone = ConvertUp(obj.BeamFormingMicrophone);
			converted.FWPLinkOrder = obj.FWPLinkOrder;
			converted.ID = obj.ID;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.ModelID = obj.ModelID;
			converted.Name = obj.Name;
			converted.PLinkDeviceTypeName = obj.PLinkDeviceTypeName;
			converted.PLinkOrder = obj.PLinkOrder;
			converted.SerialNumber = obj.SerialNumber;
			converted.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return converted;
		}
		/// <summary>
		/// This is the inverse of V7 to V8. FWPLinkOrder and the nested microphone are kept, and
		/// the microphone is reduced to its V7 form.
		/// </summary>
		public static RmrProtocol_V7.CBeamForm2DeviceProps ConvertDown(this BradeTia.CBeamForm2DeviceProps obj)
		{
			RmrProtocol_V7.CBeamForm2DeviceProps converted = new RmrProtocol_V7.CBeamForm2DeviceProps();

			converted.BeamConfiguration = obj.BeamConfiguration;
			converted.BeamFormingMicrophone = ConvertDown(obj.BeamFormingMicrophone);
			converted.FWPLinkOrder = obj.FWPLinkOrder;
			converted.ID = obj.ID;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.ModelID = obj.ModelID;
			converted.Name = obj.Name;
			converted.PLinkDeviceTypeName = obj.PLinkDeviceTypeName;
			converted.PLinkOrder = obj.PLinkOrder;
			converted.SerialNumber = obj.SerialNumber;
			converted.VirtualConnectorIndex = obj.VirtualConnectorIndex;

			return converted;
		}

		public static RmrProtocol_V10.CBeamForm2DeviceProps ConvertUp(this WelsaTro.CBeamForm2DeviceProps obj)
		{
			// As with the microphone, V9 to V10 goes through an XML round trip under a wrapper
			// named after the type. The result is read from the wrapper's first child.
			XElement element = new XElement("CBeamForm2DeviceProps");
			obj.ToXml(ref element, "", 0);

			RmrProtocol_V10.CBeamForm2DeviceProps converted = new RmrProtocol_V10.CBeamForm2DeviceProps();
			converted.FromXml(element.FirstNode as XElement, "", false, true);

			return converted;
		}
		#if V9_OWN_CLASSES // 10 to 9: stands with the in-place V9 ConvertDown's signature while both versions are RmrProtocol_V10's classes
		public static WelsaTro.CBeamForm2DeviceProps ConvertDown(this RmrProtocol_V10.CBeamForm2DeviceProps obj)
		{
			// This is the reverse XML round trip. Fields that the V9 type does not read from the
			// V10 output are dropped.
			XElement element = new XElement("CBeamForm2DeviceProps");
			obj.ToXml(ref element, "", 0);

			WelsaTro.CBeamForm2DeviceProps converted = new WelsaTro.CBeamForm2DeviceProps();
			converted.FromXml(element.FirstNode as XElement, "", false, true);

			return converted;
		}
		#endif

		/// <summary>
		/// This mutates and returns the same V9 instance. The nested microphone and the location
		/// are converted so that their own members are also reduced.
		/// </summary>
		public static WelsaTro.CBeamForm2DeviceProps ConvertDown(this WelsaTro.CBeamForm2DeviceProps obj)
		{
			obj.BeamFormingMicrophone = ConvertDown(obj.BeamFormingMicrophone);
			obj.LocationID = ConvertDown(obj.LocationID);
			return obj;
		}

		public static RmrProtocol_V4.CBeamFormingMicrophone ConvertUp(this IxteLix.CBeamFormingMicrophone obj)
		{
			RmrProtocol_V4.CBeamFormingMicrophone converted = new RmrProtocol_V4.CBeamFormingMicrophone();

			// V3 calls this flag SpeechLevelEnable and V4 calls it AutomaticLevelControlEnable.
			// Only the name changes; the value passes straight through.
			converted.AutomaticLevelControlEnable = obj.SpeechLevelEnable;
			converted.BFMode = obj.BFMode;

			// The bound is the target's zone array as created by the V4 constructor. The source
			// BFZoneEnabled array must be at least that long, or indexing throws
			// IndexOutOfRangeException.
			for (int i = 0; i < converted.BFZone.Length; i++)
				converted.BFZone[i].Enable = obj.BFZoneEnabled[i];

			// V3 Name and SecondaryName map onto the V4 ChannelName and ChannelSecondaryName.
			converted.ChannelName = obj.Name;
			converted.ChannelSecondaryName = obj.SecondaryName;
			converted.DeviceID = obj.DeviceID;
			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertUp(obj.Gate);
			converted.HDEchoCancelEnable = obj.HDEchoCancelEnable;
			converted.HDEchoCancelMode = obj.HDEchoCancelMode;
			converted.ID = obj.ID;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.MixerSelection = obj.MixerSelection;
			converted.Mute = obj.Mute;
			converted.MuteOffCommand = obj.MuteOffCommand;
			converted.MuteOnCommand = obj.MuteOnCommand;
			converted.NoiseCancellation = ConvertUp(obj.NoiseCancellation);
			converted.NonLinearProcessing = obj.NonLinearProcessing;

			return converted;
		}

		/// <summary>
		/// This is the inverse of the V3 to V4 step. Zone data other than Enable has no V3 field
		/// and is dropped.
		/// </summary>
		public static IxteLix.CBeamFormingMicrophone ConvertDown(this RmrProtocol_V4.CBeamFormingMicrophone obj)
		{
			IxteLix.CBeamFormingMicrophone converted = new IxteLix.CBeamFormingMicrophone();

			// The rename is reversed here: the V4 AutomaticLevelControlEnable goes back to the V3
			// SpeechLevelEnable.
			converted.SpeechLevelEnable = obj.AutomaticLevelControlEnable;
			converted.BFMode = obj.BFMode;

			// The bound is the length of the V3 target. The V4 BFZone array must be at least that
			// long, and its elements must be non-null.
			for (int i = 0; i < converted.BFZoneEnabled.Length; i++)
				converted.BFZoneEnabled[i] = obj.BFZone[i].Enable;

			converted.Name = obj.ChannelName;
			converted.SecondaryName = obj.ChannelSecondaryName;
			converted.DeviceID = obj.DeviceID;
			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertDown(obj.Gate);
			converted.HDEchoCancelEnable = obj.HDEchoCancelEnable;
			converted.HDEchoCancelMode = obj.HDEchoCancelMode;
			converted.ID = obj.ID;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.MixerSelection = obj.MixerSelection;
			converted.Mute = obj.Mute;
			converted.MuteOffCommand = obj.MuteOffCommand;
			converted.MuteOnCommand = obj.MuteOnCommand;
			converted.NoiseCancellation = ConvertDown(obj.NoiseCancellation);
			converted.NonLinearProcessing = obj.NonLinearProcessing;

			return converted;
		}

		/// <summary>
		/// From V4 to V5 each zone and filter is converted whole, not just its Enable flag.
		/// LedBlinkMode, ModelID and RoomLocationID are carried across as well.
		/// </summary>
		public static SellaLin.CBeamFormingMicrophone ConvertUp(this RmrProtocol_V4.CBeamFormingMicrophone obj)
		{
			SellaLin.CBeamFormingMicrophone converted = new SellaLin.CBeamFormingMicrophone();

			converted.AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable;
			converted.BFMode = obj.BFMode;

			// Both arrays here are sized by the target type's constructor, not by the source. A
			// shorter source array throws, and a longer one has its extra entries ignored.
			for (int i = 0; i < converted.BFZone.Length; i++)
				converted.BFZone[i] = ConvertUp(obj.BFZone[i]);

			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.DeviceID = obj.DeviceID;

			// This has the same sizing rule as the zones. The count comes from the V5 target's
			// Filter array, unlike CBasicMicrophone, which sizes from the source.
			for (int i = 0; i < converted.Filter.Length; i++)
				converted.Filter[i] = ConvertUp(obj.Filter[i]);

			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertUp(obj.Gate);
			converted.HDEchoCancelEnable = obj.HDEchoCancelEnable;
			converted.HDEchoCancelMode = obj.HDEchoCancelMode;
			converted.ID = obj.ID;
			converted.LedBlinkMode = obj.LedBlinkMode;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.MixerSelection = obj.MixerSelection;
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.MuteOffCommand = obj.MuteOffCommand;
			converted.MuteOnCommand = obj.MuteOnCommand;
			converted.NoiseCancellation = ConvertUp(obj.NoiseCancellation);
			converted.NonLinearProcessing = obj.NonLinearProcessing;
			// RoomLocationID goes through its own version step, just like LocationID.
			converted.RoomLocationID = ConvertUp(obj.RoomLocationID);

			return converted;
		}

		/// <summary>
		/// This is the inverse of the V4 to V5 step. Arrays are again bounded by the V4 target
		/// lengths.
		/// </summary>
		public static RmrProtocol_V4.CBeamFormingMicrophone ConvertDown(this SellaLin.CBeamFormingMicrophone obj)
		{
			RmrProtocol_V4.CBeamFormingMicrophone converted = new RmrProtocol_V4.CBeamFormingMicrophone();

			converted.AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable;
			converted.BFMode = obj.BFMode;

			for (int i = 0; i < converted.BFZone.Length; i++)
				converted.BFZone[i] = ConvertDown(obj.BFZone[i]);

			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.DeviceID = obj.DeviceID;

			for (int i = 0; i < converted.Filter.Length; i++)
				converted.Filter[i] = ConvertDown(obj.Filter[i]);

			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertDown(obj.Gate);
			converted.HDEchoCancelEnable = obj.HDEchoCancelEnable;
			converted.HDEchoCancelMode = obj.HDEchoCancelMode;
			converted.ID = obj.ID;
			converted.LedBlinkMode = obj.LedBlinkMode;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.MixerSelection = obj.MixerSelection;
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.MuteOffCommand = obj.MuteOffCommand;
			converted.MuteOnCommand = obj.MuteOnCommand;
			converted.NoiseCancellation = ConvertDown(obj.NoiseCancellation);
			converted.NonLinearProcessing = obj.NonLinearProcessing;
			converted.RoomLocationID = ConvertDown(obj.RoomLocationID);

			return converted;
		}
		/// <summary>
		/// RoomLocationID is not assigned in this step. A V5 value is not carried into the V6
		/// object, which keeps whatever its constructor sets.
		/// </summary>
		public static NorvaVex.CBeamFormingMicrophone ConvertUp(this SellaLin.CBeamFormingMicrophone obj)
		{
			NorvaVex.CBeamFormingMicrophone converted = new NorvaVex.CBeamFormingMicrophone();

			converted.AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable;
			converted.BFMode = obj.BFMode;

			for (int i = 0; i < converted.BFZone.Length; i++)
				converted.BFZone[i] = ConvertUp(obj.BFZone[i]);

			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.DeviceID = obj.DeviceID;

			for (int i = 0; i < converted.Filter.Length; i++)
				converted.Filter[i] = ConvertUp(obj.Filter[i]);

			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertUp(obj.Gate);
			converted.HDEchoCancelEnable = obj.HDEchoCancelEnable;
			converted.HDEchoCancelMode = obj.HDEchoCancelMode;
			converted.ID = obj.ID;
			converted.LedBlinkMode = obj.LedBlinkMode;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.MixerSelection = obj.MixerSelection;
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.MuteOffCommand = obj.MuteOffCommand;
			converted.MuteOnCommand = obj.MuteOnCommand;
			converted.NoiseCancellation = ConvertUp(obj.NoiseCancellation);
			converted.NonLinearProcessing = obj.NonLinearProcessing;

			return converted;
		}

		/// <summary>
		/// RoomLocationID is not assigned in this step either, so a V6 to V5 conversion leaves it
		/// at the V5 default. Nothing carries the value through a V5 to V6 to V5 round trip.
		/// </summary>
		public static SellaLin.CBeamFormingMicrophone ConvertDown(this NorvaVex.CBeamFormingMicrophone obj)
		{
			SellaLin.CBeamFormingMicrophone converted = new SellaLin.CBeamFormingMicrophone();

			converted.AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable;
			converted.BFMode = obj.BFMode;

			for (int i = 0; i < converted.BFZone.Length; i++)
				converted.BFZone[i] = ConvertDown(obj.BFZone[i]);

			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.DeviceID = obj.DeviceID;

			for (int i = 0; i < converted.Filter.Length; i++)
				converted.Filter[i] = ConvertDown(obj.Filter[i]);

			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertDown(obj.Gate);
			converted.HDEchoCancelEnable = obj.HDEchoCancelEnable;
			converted.HDEchoCancelMode = obj.HDEchoCancelMode;
			converted.ID = obj.ID;
			converted.LedBlinkMode = obj.LedBlinkMode;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.MixerSelection = obj.MixerSelection;
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.MuteOffCommand = obj.MuteOffCommand;
			converted.MuteOnCommand = obj.MuteOnCommand;
			converted.NoiseCancellation = ConvertDown(obj.NoiseCancellation);
			converted.NonLinearProcessing = obj.NonLinearProcessing;

			return converted;
		}

		/// <summary>
		/// The V6 to V7 microphone step copies the same field set as V5 to V6. Zones, filters,
		/// gate, noise cancellation and location each take their own one-version step.
		/// </summary>
		public static RmrProtocol_V7.CBeamFormingMicrophone ConvertUp(this NorvaVex.CBeamFormingMicrophone obj)
		{
			RmrProtocol_V7.CBeamFormingMicrophone converted = new RmrProtocol_V7.CBeamFormingMicrophone();

			converted.AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable;
			converted.BFMode = obj.BFMode;

			for (int i = 0; i < converted.BFZone.Length; i++)
				converted.BFZone[i] = ConvertUp(obj.BFZone[i]);

			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.DeviceID = obj.DeviceID;

			for (int i = 0; i < converted.Filter.Length; i++)
				converted.Filter[i] = ConvertUp(obj.Filter[i]);

			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertUp(obj.Gate);
			converted.HDEchoCancelEnable = obj.HDEchoCancelEnable;
			converted.HDEchoCancelMode = obj.HDEchoCancelMode;
			converted.ID = obj.ID;
			converted.LedBlinkMode = obj.LedBlinkMode;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.MixerSelection = obj.MixerSelection;
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.MuteOffCommand = obj.MuteOffCommand;
			converted.MuteOnCommand = obj.MuteOnCommand;
			converted.NoiseCancellation = ConvertUp(obj.NoiseCancellation);
			converted.NonLinearProcessing = obj.NonLinearProcessing;

			return converted;
		}

		/// <summary>
		/// This is the inverse of the V6 to V7 step, with arrays bounded by the V6 target lengths.
		/// </summary>
		public static NorvaVex.CBeamFormingMicrophone ConvertDown(this RmrProtocol_V7.CBeamFormingMicrophone obj)
		{
			NorvaVex.CBeamFormingMicrophone converted = new NorvaVex.CBeamFormingMicrophone();

			converted.AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable;
			converted.BFMode = obj.BFMode;

			for (int i = 0; i < converted.BFZone.Length; i++)
				converted.BFZone[i] = ConvertDown(obj.BFZone[i]);

			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.DeviceID = obj.DeviceID;

			for (int i = 0; i < converted.Filter.Length; i++)
				converted.Filter[i] = ConvertDown(obj.Filter[i]);

			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertDown(obj.Gate);
			converted.HDEchoCancelEnable = obj.HDEchoCancelEnable;
			converted.HDEchoCancelMode = obj.HDEchoCancelMode;
			converted.ID = obj.ID;
			converted.LedBlinkMode = obj.LedBlinkMode;
			converted.LocationID = ConvertDown(obj.LocationID);
			converted.MixerSelection = obj.MixerSelection;
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.MuteOffCommand = obj.MuteOffCommand;
			converted.MuteOnCommand = obj.MuteOnCommand;
			converted.NoiseCancellation = ConvertDown(obj.NoiseCancellation);
			converted.NonLinearProcessing = obj.NonLinearProcessing;

			return converted;
		}

		/// <summary>
		/// The V7 to V8 step follows the same pattern. Arrays are bounded by the V8 target lengths,
		/// so the V7 source arrays must be at least that long.
		/// </summary>
		public static BradeTia.CBeamFormingMicrophone ConvertUp(this RmrProtocol_V7.CBeamFormingMicrophone obj)
		{
			BradeTia.CBeamFormingMicrophone converted = new BradeTia.CBeamFormingMicrophone();

			converted.AutomaticLevelControlEnable = obj.AutomaticLevelControlEnable;
			converted.BFMode = obj.BFMode;

			for (int i = 0; i < converted.BFZone.Length; i++)
				converted.BFZone[i] = ConvertUp(obj.BFZone[i]);

			converted.ChannelName = obj.ChannelName;
			converted.ChannelSecondaryName = obj.ChannelSecondaryName;
			converted.DeviceID = obj.DeviceID;

			for (int i = 0; i < converted.Filter.Length; i++)
				converted.Filter[i] = ConvertUp(obj.Filter[i]);

			converted.Gain = obj.Gain;
			converted.GainMax = obj.GainMax;
			converted.GainMin = obj.GainMin;
			converted.Gate = ConvertUp(obj.Gate);
			converted.HDEchoCancelEnable = obj.HDEchoCancelEnable;
			converted.HDEchoCancelMode = obj.HDEchoCancelMode;
			converted.ID = obj.ID;
			converted.LedBlinkMode = obj.LedBlinkMode;
			converted.LocationID = ConvertUp(obj.LocationID);
			converted.MixerSelection = obj.MixerSelection;
			converted.ModelID = obj.ModelID;
			converted.Mute = obj.Mute;
			converted.MuteOffCommand = obj.MuteOffCommand;
			converted.MuteOnCommand = obj.MuteOnCommand;
			converted.NoiseCancellation = ConvertUp(obj.NoiseCancellation);
			converted.NonLinearProcessing = obj.NonLinearProcessing;

			return converted;
		}
	}
}

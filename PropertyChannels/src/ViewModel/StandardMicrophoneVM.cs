/*
 * Serves as the view model for a standard microphone property panel. It reads each setting from
 * one reference channel and writes user edits to that channel alone, to every selected channel, or
 * through the reference tagged with a group ID. Construction subscribes to change events on every
 * channel and on its AGC, filter, mic delay, gate and signal-generator parts. The handlers turn
 * those events into property notifications for the view while _remoteChange is set, so setters
 * reached during a refresh write nothing back. Indeterminate properties compare every selected
 * channel with the first, and the ApplyRef commands copy the reference's values to the other
 * channels.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Dialogs;
using Common.Helpers;
using Common.Enumerations;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.Properties;
using RmrProtocol_V10;
using EFilterType = RoomRWrappers.Enumerations.EFilterType;
using EGateMode = RoomRWrappers.Enumerations.EGateMode;
using ESignalGeneratorType = RoomRWrappers.Enumerations.ESignalGeneratorType;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.ViewModel
{
	/// <summary>
	/// Reference, the _channels list, _propertyType, IsAutoApply, EditMode, GroupID and ChannelName
	/// are not declared here, so they come from PropertyBaseVM. This class supplies the
	/// microphone-specific reads, routed writes, indeterminate checks and apply commands on top of
	/// them.
	/// </summary>
	public class StandardMicrophoneVM : PropertyBaseVM
	{
		/// <summary>
		/// Declared with new, so it hides any base field of the same name, and only this copy is
		/// read by the setters below. Each event handler sets it to true while raising
		/// notifications and clears it afterwards. A binding that pushes a value back into a setter
		/// during that refresh is then ignored instead of being written to the channel objects
		/// again.
		/// </summary>
		private new bool _remoteChange = false;

		/// <summary>
		/// Backing fields for the pre-gain meter scale. Only SetPreGainMeterRange writes them,
		/// through MaxValue and MinValue, and both stay 0 until coarse gain is first read or
		/// written.
		/// </summary>
		private decimal _maxValue;
		private decimal _minValue;

		#region readonly

		/// <summary>
		/// Bounds of the pre-gain meter scale before coarse gain is subtracted. With coarse gain 0
		/// the scale runs from -30 to 20; with coarse gain 12 it runs from -42 to 8.
		/// </summary>
		static readonly decimal MinMeterOffset = -30m;
		static readonly decimal MaxMeterOffset = 20m;

		#endregion

		// Only to be used to assist with binding.
		private List<ChannelSource> _channelSourceList;

		#region ViewModel

		/// <summary>
		/// Dialog-layout constructor. Unlike the other constructors it fixes Context to Dialog,
		/// which InitializeContructor then uses to give the view a bottom margin and left
		/// alignment.
		/// </summary>
		public StandardMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference)
			: base(propertyBase, reference)
		{
			Context = EExtendedPropertiesLayoutType.Dialog;
			_propertyBase.PropertyChanged += property_PropertyChanged;
			InitializeContructor();
		}

		/// <summary>
		/// Same setup as the dialog constructor, except that the layout context is passed in by the
		/// caller and defaults to Adorner.
		/// </summary>
		public StandardMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
			: base(propertyBase, reference)
		{
			Context = context;
			_propertyBase.PropertyChanged += property_PropertyChanged;
			InitializeContructor();
		}

		/// <summary>
		/// Also hands the edit mode and the runtime-edit flag to the base class before Context is
		/// set and the shared setup runs.
		/// </summary>
		public StandardMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
			: base(propertyBase, reference, editMode, canEditRuntime)
		{
			Context = context;
			_propertyBase.PropertyChanged += property_PropertyChanged;
			InitializeContructor();
		}

		/// <summary>
		/// Passes the managers, kernel, room, subroom and config objects straight to the base
		/// class. The remaining setup is the same as in the other constructors.
		/// </summary>
		public StandardMicrophoneVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
			: base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
		{
			Context = context;
			_propertyBase.PropertyChanged += property_PropertyChanged;
			InitializeContructor();
		}

		/// <summary>
		/// Shared tail of every constructor. It subscribes to each selected channel and to that
		/// channel's AGC, filters, mic delay, gate and signal generator. It then creates the view
		/// with this object as DataContext and enables metering on the reference. Every
		/// subscription made here has a matching removal in Dispose, so a new subscription must be
		/// added in both places.
		/// </summary>
		void InitializeContructor()
		{
			// Add CollectionChanged hander, attach PropertyChanged events for each channel
			_channels.CollectionChanged += _channels_CollectionChanged;
			// The foreach casts each wrapped object to CStandardMicrophone. A channel that wraps
			// any other type makes the loop throw InvalidCastException before the view is created.
			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
			{
				// The same handler methods serve every channel, so notifications are raised by
				// property name and the sending channel is never inspected.
				channel.PropertyChanged += channel_PropertyChanged;
				channel.AGC.PropertyChanged += AutomaticGainControl_PropertyChanged;
				foreach (CFilter filter in channel.Filters)
				{
					filter.PropertyChanged += filter_PropertyChanged;
				}
				channel.MicDelay.PropertyChanged += MicDelay_PropertyChanged;
				channel.Gate.PropertyChanged += Gate_PropertyChanged;
				channel.SignalGenerator.PropertyChanged += SignalGenerator_PropertyChanged;
			}

			// NOTE: Control initialized LAST!
			_vChannel = new PropertyChannels.View.StandardMicrophone { DataContext = this };
			// Only the dialog layout gets the 10-unit bottom margin and left alignment; adorner
			// layouts keep the view's own defaults.
			if (Context == EExtendedPropertiesLayoutType.Dialog)
			{
				ViewChannel.Margin = new Thickness(0, 0, 0, 10);
				ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
			}
			// The view's viewBox becomes AdornedLocationElement, which every Show...Properties
			// method passes on to the dialog view model it creates.
			AdornedLocationElement = (_vChannel as PropertyChannels.View.StandardMicrophone).viewBox;

			// Meter, audio-presence and gate-presence reporting are turned on only for the
			// reference channel, because every meter and presence property below reads the
			// reference. Dispose and ReferenceChanging switch them off again.
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CStandardMicrophone).MetersEnable = true;
				(Reference?.GetRoomRObject() as CStandardMicrophone).AudioPresence.Enable = true;
				(Reference?.GetRoomRObject() as CStandardMicrophone).GatePresence.Enable = true;
			}
		}

		/// <summary>
		/// Reverses construction in order. Meters are switched off on the current reference first,
		/// then every event subscription is removed. The base disposal runs last, after this class
		/// has finished using Reference and the channel list.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CStandardMicrophone).MetersEnable = false;
				(Reference?.GetRoomRObject() as CStandardMicrophone).AudioPresence.Enable = false;
				(Reference?.GetRoomRObject() as CStandardMicrophone).GatePresence.Enable = false;
			}

			// Remove CollectionChanged hander, detach PropertyChanged events for each channel;
			_channels.CollectionChanged -= _channels_CollectionChanged;
			_propertyBase.PropertyChanged -= property_PropertyChanged;
			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.PropertyChanged -= channel_PropertyChanged;
				channel.AGC.PropertyChanged -= AutomaticGainControl_PropertyChanged;
				foreach (CFilter filter in channel.Filters)
				{
					filter.PropertyChanged -= filter_PropertyChanged;
				}
				channel.MicDelay.PropertyChanged -= MicDelay_PropertyChanged;
				channel.Gate.PropertyChanged -= Gate_PropertyChanged;
				channel.SignalGenerator.PropertyChanged -= SignalGenerator_PropertyChanged;
			}
			
			base.Dispose(disposing);
		}

		/// <summary>
		/// Runs before Reference moves to another channel. Meters on the outgoing channel are
		/// switched off so that only the current reference keeps reporting levels.
		/// </summary>
		protected override void ReferenceChanging()
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CStandardMicrophone).MetersEnable = false;
				(Reference?.GetRoomRObject() as CStandardMicrophone).AudioPresence.Enable = false;
				(Reference?.GetRoomRObject() as CStandardMicrophone).GatePresence.Enable = false;
			}
		}

		/// <summary>
		/// Counterpart of ReferenceChanging. It turns meters on for the new reference so the meter
		/// and presence properties, which all read Reference, show live values.
		/// </summary>
		protected override void ReferenceChanged()
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CStandardMicrophone).MetersEnable = true;
				(Reference?.GetRoomRObject() as CStandardMicrophone).AudioPresence.Enable = true;
				(Reference?.GetRoomRObject() as CStandardMicrophone).GatePresence.Enable = true;
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Keeps subscriptions in step with the channel collection: added channels get the channel,
		/// AGC, filter and gate handlers, and removed channels lose them. A Replace action fills
		/// both NewItems and OldItems, so the incoming channel is subscribed and the outgoing one
		/// released in the same call.
		/// </summary>
		void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// ADd PropertyChanged events for new channels.
			if (e.NewItems != null)
			{
				// Uses the same cast to CStandardMicrophone as construction, so an added channel
				// wrapping another type throws here.
				foreach (CStandardMicrophone channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
				{
					channel.PropertyChanged += channel_PropertyChanged;
					channel.AGC.PropertyChanged += AutomaticGainControl_PropertyChanged;
					foreach (CFilter filter in channel.Filters)
					{
						filter.PropertyChanged += filter_PropertyChanged;
					}
					channel.Gate.PropertyChanged += Gate_PropertyChanged;
				}
			}
			// Detach PropertyChanged events from channels removed from the collection.
			if (e.OldItems != null)
			{
				foreach (CStandardMicrophone channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
				{
					channel.PropertyChanged -= channel_PropertyChanged;
					channel.AGC.PropertyChanged -= AutomaticGainControl_PropertyChanged;
					foreach (CFilter filter in channel.Filters)
					{
						filter.PropertyChanged -= filter_PropertyChanged;
					}
					channel.Gate.PropertyChanged -= Gate_PropertyChanged;
				}
			}
		}

		/// <summary>
		/// Forwards only the name and live status of the property base under the same property
		/// names; every other change on it is ignored here.
		/// </summary>
		void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "Name":
					RaisePropertyChanged("Name");
					break;
				case "LiveStatus":
					RaisePropertyChanged("LiveStatus");
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Covers the eight gate fields that GateIndeterminate compares on the Gate object. The
		/// ninth compared value, power-amp adaptive mode, lives on the channel itself and is
		/// handled by channel_PropertyChanged.
		/// </summary>
		void Gate_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this._remoteChange = true;
			switch (e.PropertyName)
			{
				case "GateRatio":
				case "DecayRate":
				case "GateMode":
				case "GateHold":
				case "OffAttenuation":
				case "AmbientLevel":
				case "AdaptiveAmbientEnable":
				case "ChairmanOverrideEnable":
					// One notification is enough for all eight names, because GateIndeterminate
					// recomputes every field on each read.
					RaisePropertyChanged("GateIndeterminate");
					break;
				default:
					break;
			}
			this._remoteChange = false;
		}

		/// <summary>
		/// Every listed signal-generator field refreshes both the enable check box and the
		/// indeterminate flag. This includes sweep fields that SignalGeneratorIndeterminate does
		/// not compare, so those changes simply re-run the comparison.
		/// </summary>
		void SignalGenerator_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this._remoteChange = true;
			switch (e.PropertyName)
			{
				case "Enable":
				case "Frequency":
				case "SweepRate":
				case "Amplitude":
				case "SignalGeneratorType":
				case "SweepStartFrequency":
				case "SweepRepeat":
				case "SweepEndFrequency":
				case "SweepIncrementFrequency":
					RaisePropertyChanged("SigGenEnabled");
					RaisePropertyChanged("SignalGeneratorIndeterminate");
					break;
				default:
					break;
			}
			this._remoteChange = false;
		}

		/// <summary>
		/// Central translation from channel property names to the names the view binds to. Several
		/// channel names fan out to more than one view property. A few raise an empty name, which
		/// WPF treats as "all properties changed", so every binding on this object is re-read.
		/// </summary>
		void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this._remoteChange = true;
			switch (e.PropertyName)
			{
				case "ChannelName":
					RaisePropertyChanged("ChannelName");
					break;
				case "Mute":
					RaisePropertyChanged("Mute");
					RaisePropertyChanged("MuteIndeterminate");
					break;
				// Gain, GainMax and GainMin are refreshed together because GainIndeterminate and
				// RangeIndeterminate each depend on more than one of them. For example, a change
				// to GainMin alone can flip both flags.
				case "Gain":
				case "GainMax":
				case "GainMin":
					RaisePropertyChanged("Gain");
					RaisePropertyChanged("GainMax");
					RaisePropertyChanged("GainMin");
					RaisePropertyChanged("GainIndeterminate");
					RaisePropertyChanged("RangeIndeterminate");
					break;
				case "CoarseGain":
					RaisePropertyChanged("CoarseGain");
					RaisePropertyChanged("CoarseGainIndeterminate");
					break;
				// Phantom power and its indeterminate flag refresh together, since the flag
				// compares the same byte across channels.
				case "PhantomPowerEnable":
					RaisePropertyChanged("PhantomPowerEnable");
					RaisePropertyChanged("PhantomPowerEnableIndeterminate");
					break;
				// A mode change on the channel refreshes the AGC status and its indeterminate
				// flag, because AutomaticGainControlIndeterminate also compares AgcAlcMode.
				case "AgcAlcMode":
                    RaisePropertyChanged("AutomaticGainControlStatus");
                    RaisePropertyChanged("AutomaticGainControlIndeterminate");
					break;
				// These gate names arriving on the channel object itself refresh GateStatus rather
				// than GateIndeterminate.
				case "OffAttenuation":
				case "ChairmanOverrideEnable":
				case "DecayRate":
				case "AmbientLevel":
				case "AdaptiveAmbientEnable":
					RaisePropertyChanged("GateStatus");
					break;
				// Power-amp adaptive mode is one of the nine values GateIndeterminate compares, so
				// it refreshes that flag even though it does not come through
				// Gate_PropertyChanged.
				case "PowerAmpAdaptiveModeEnable":
					RaisePropertyChanged("GateIndeterminate");
					break;
				// Edit mode changes which path every setter takes and whether LineInputEnabled is
				// true, so all bindings are re-read.
				case "EditMode":
					RaisePropertyChanged(string.Empty);
					break;
				// Meter and presence names are forwarded unchanged, because this class exposes
				// properties with the same names that read the reference's meters.
				case "PostProcessMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					break;
				case "PostGainMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					break;
				case "PreGainMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					break;
				case "PostGateMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					break;
				case "AudioPresenceValue":
					RaisePropertyChanged(e.PropertyName);
					break;
				case "GatePresenceValue":
					RaisePropertyChanged(e.PropertyName);
					break;
				// Replacing the whole microphone object re-reads every binding, the same as an
				// edit-mode change.
				case "Microphone":
					RaisePropertyChanged(string.Empty);
					break;
				// The selected entry is looked up from ChannelSourceID, so a new ID only needs
				// SelectedChannelSource to be refreshed.
				case "ChannelSourceID":
					RaisePropertyChanged("SelectedChannelSource");
					break;
				// The rebuild runs with initialized false, so RebuildChannelSourceList itself
				// raises SelectedChannelSource. The list and visibility notifications follow
				// because visibility depends on the list count.
				case "RefreshChannelSourceList":
					RebuildChannelSourceList();
                    RaisePropertyChanged("ChannelSourceList");
					RaisePropertyChanged("ChannelSourceVisibility");
					break;
				case "StandardMicrophone":
					RaisePropertyChanged(string.Empty);
					break;
				case "LineInput":
					RaisePropertyChanged("LineInput");
					RaisePropertyChanged("LineInputIndeterminate");
					break;
				default:
					break;
			}
			this._remoteChange = false;
		}

		/// <summary>
		/// Updates ui when Automatic Gain Control properties have changed
		/// </summary>
		void AutomaticGainControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this._remoteChange = true;
			// Any of the listed AGC names refreshes the status, AutomaticGainControlIndeterminate
			// and the ALC-enable indeterminate name together. "AutomaticGainControl" stands for a
			// whole-object change, so it is handled the same way as a single field.
			switch (e.PropertyName)
			{
				case "AutomaticGainControlEnable":
				case "MaximumGain":
				case "Threshold":
				case "Target":
				case "Attack":
				case "AutomaticGainControl":
					RaisePropertyChanged("AutomaticGainControlStatus");
					RaisePropertyChanged("AutomaticGainControlIndeterminate");
                    RaisePropertyChanged("AutomaticLevelControlEnableIndeterminate");
					break;
				default:
					break;
			}
			this._remoteChange = false;
		}

		/// <summary>
		/// One handler serves every filter of every channel. FilterStatus reads only the
		/// reference's filters, while FiltersIndeterminate compares all channels, so both are
		/// refreshed for any listed filter field.
		/// </summary>
		void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this._remoteChange = true;
			switch (e.PropertyName)
			{
				case "FilterType":
				case "FilterGain":
				case "Frequency":
				case "Bandwidth":
				case "FilterSlope":
				case "FilterSubType":
				case "Enable":
                case "Filter":
					RaisePropertyChanged("FilterStatus");
					RaisePropertyChanged("FiltersIndeterminate");
					break;
				default:
					break;
			}

			this._remoteChange = false;
		}

		/// <summary>
		/// Unlike the other handlers, the default branch still refreshes MicDelayIndeterminate, so
		/// any mic-delay property change re-runs that comparison. Only the enable flag and delay
		/// changes also refresh the status.
		/// </summary>
		void MicDelay_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			this._remoteChange = true;
			switch (e.PropertyName)
			{
				case ("Enable"):
				case ("MicDelay"):
					RaisePropertyChanged("MicDelayStatus");
					RaisePropertyChanged("MicDelayIndeterminate");
					break;
				default:
					RaisePropertyChanged("MicDelayIndeterminate");
					break;
			}
			this._remoteChange = false;
		}

		#endregion

		#region Public properties

		//
		// Mute
		//
		public EActiveState Mute
		{
			// The reference's mute byte is converted to a check state by ByteToIsCheckedState; the
			// other selected channels are not consulted.
			get { return ReferenceMute(); }
			set 
			{
				//make sure we were not automaticly set
				if (!_remoteChange)
				{
					// This is the routing shared by every editable property here. A group property
					// outside Normal edit mode writes through the reference tagged with the group.
					// Otherwise auto-apply writes every selected channel, and without auto-apply
					// only the reference changes. For example, an ad hoc property with three
					// channels and IsAutoApply true writes all three.
					if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
						SetGroupMute(value);
					else
						if (this.IsAutoApply)
							SetCommonMute(value);
						else
							SetReferenceMute(value);
				}
			}
		}

		/// <summary>
		/// True when the selected channels disagree. The first channel's byte becomes the baseline,
		/// and any later mismatch returns at once. An empty or one-channel list gives false; mutes
		/// 1, 1, 0 give true on the third channel.
		/// </summary>
		public bool MuteIndeterminate
		{
			get
			{
				bool first = true;
				byte val = 0;
				foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				{
					if (first)
					{
						val = channel.Mute;
						first = false;
					}

					if (channel.Mute != val)
						return true;
				}
				return false;
			}
		}

		private EActiveState ReferenceMute()
		{
			return (Reference?.GetRoomRObject() as CStandardMicrophone).Mute.ByteToIsCheckedState();
		}

		/// <summary>
		/// The state is converted to a byte once, and that byte is written to every channel, the
		/// reference included.
		/// </summary>
		private void SetCommonMute(EActiveState value)
		{
			byte byteValue = value.ActiveStateToByte();

			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				channel.Mute = byteValue;
		}

		private void SetReferenceMute(EActiveState value)
		{
			(Reference?.GetRoomRObject() as CStandardMicrophone).Mute = value.ActiveStateToByte();
		}

		/// <summary>
		/// GroupID and GroupName are placed on the Reference wrapper only for this one write and
		/// then reset to empty and 0. Later single-channel writes therefore carry no group tag. The
		/// same bracket appears in every SetGroup method and in the group branch of the apply
		/// commands, and the reset must stay after the write.
		/// </summary>
		private void SetGroupMute(EActiveState value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CStandardMicrophone).Mute = value.ActiveStateToByte();
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		//
		// Gain
		//
		public decimal Gain
		{
			get { return ReferenceGain(); }
			set
			{
				//make sure we were not automaticly set
				if (!_remoteChange)
				{
					if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
						SetGroupGain(value);
					else
						if (this.IsAutoApply)
							SetCommonGain(value);
						else
							SetReferenceGain(value);
				}
			}
		}

		/// <summary>
		/// Reads the gain value stored on the reference channel object, with no conversion.
		/// </summary>
		private decimal ReferenceGain()
		{
			return (Reference?.GetRoomRObject() as CStandardMicrophone).Gain;
		}

		private void SetCommonGain(decimal value)
		{
			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				channel.Gain = value;
		}

		private void SetReferenceGain(decimal value)
		{
			(Reference?.GetRoomRObject() as CStandardMicrophone).Gain = value;
		}

		private void SetGroupGain(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CStandardMicrophone).Gain = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		//
		// Gain_Min
		//
		public decimal Gain_Min
		{
			// Fixed slider bounds that do not depend on the channel. The range -65 to 20 in 0.5
			// steps gives 171 positions. These bounds are separate from GainMin and GainMax, which
			// are per-channel limits stored on the channel object.
			get { return -65.000m; }
		}

		//
		// Gain_Max
		//
		public decimal Gain_Max
		{
			get { return 20.000m; }
		}

		//
		// Gain_Increment
		//
		public decimal Gain_Increment
		{
			get { return 0.500m; }
		}

		//
		// GainMax
		//
		public decimal GainMax
		{
			// Per-channel upper gain limit. It is read from the reference and written with the
			// same group, auto-apply or reference routing as Gain.
			get { return ReferenceGainMax(); }
			set
			{
				//make sure we were not automaticly set
				if (!_remoteChange)
				{
					if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
						SetGroupGainMax(value);
					else
						if (this.IsAutoApply)
							SetCommonGainMax(value);
						else
							SetReferenceGainMax(value);
				}
			}
		}

		private decimal ReferenceGainMax()
		{
			return (Reference?.GetRoomRObject() as CStandardMicrophone).GainMax;
		}

		private void SetCommonGainMax(decimal value)
		{
			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				channel.GainMax = value;
		}

		private void SetReferenceGainMax(decimal value)
		{
			(Reference?.GetRoomRObject() as CStandardMicrophone).GainMax = value;
		}

		private void SetGroupGainMax(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CStandardMicrophone).GainMax = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		//
		// GainMin
		//
		public decimal GainMin
		{
			// Per-channel lower gain limit, routed exactly like GainMax.
			get { return ReferenceGainMin(); }
			set
			{
				//make sure we were not automaticly set
				if (!_remoteChange)
				{
					if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
						SetGroupGainMin(value);
					else
						if (this.IsAutoApply)
							SetCommonGainMin(value);
						else
							SetReferenceGainMin(value);
				}
			}
		}

		private decimal ReferenceGainMin()
		{
			return (Reference?.GetRoomRObject() as CStandardMicrophone).GainMin;
		}

		private void SetCommonGainMin(decimal value)
		{
			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				channel.GainMin = value;
		}

		private void SetReferenceGainMin(decimal value)
		{
			(Reference?.GetRoomRObject() as CStandardMicrophone).GainMin = value;
		}

		private void SetGroupGainMin(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CStandardMicrophone).GainMin = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		//
		// GainIndeterminate
		// 
		public bool GainIndeterminate
		{
			get { return GetGainIndeterminate(); }
		}

		/// <summary>
		/// Reports a mismatch if any channel differs from the first in gain or in either limit.
		/// Channels with equal gain but different limits therefore still show as indeterminate. The
		/// starting zeros are replaced on the first pass, and an empty list returns false without
		/// comparing anything.
		/// </summary>
		private bool GetGainIndeterminate()
		{
			bool first = true;
			decimal val = 0;
			decimal min = 0;
			decimal max = 0;


			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
			{
				if (first)
				{
					val = channel.Gain;
					min = channel.GainMin;
					max = channel.GainMax;
					first = false;
				}

				if (channel.Gain != val || channel.GainMin != min || channel.GainMax != max)
					return true;
			}
			return false;
		}

		//
		// RangeIndeterminate
		// 
		public bool RangeIndeterminate
		{
			get { return GetRangeIndeterminate(); }
		}

		/// <summary>
		/// Works like GetGainIndeterminate but ignores the gain itself. Gains of 3 and 5 with
		/// identical limits give false here but true for GainIndeterminate.
		/// </summary>
		private bool GetRangeIndeterminate()
		{
			bool first = true;
			decimal max = 0;
			decimal min = 0;

			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
			{
				if (first)
				{
					max = channel.GainMax;
					min = channel.GainMin;
					first = false;
				}
				if (channel.GainMax != max || channel.GainMin != min)
					return true;
			}
			return false;
		}

		//
		// CoarseGain
		//
		public byte CoarseGain
		{
			get { return ReferenceCoarseGain(); }
			set
			{
				//make sure we were not automaticly set
				if (!_remoteChange)
				{
					if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
						SetGroupCoarseGain(value);
					else
						if (this.IsAutoApply)
							SetCommonCoarseGain(value);
						else
							SetReferenceCoarseGain(value);
				}
			}
		}

		/// <summary>
		/// Reading coarse gain also recomputes the pre-gain meter range. Each binding refresh of
		/// CoarseGain therefore keeps MinValue and MaxValue matched to the reference's current
		/// coarse gain.
		/// </summary>
		private byte ReferenceCoarseGain()
		{
			SetPreGainMeterRange((decimal)(Reference?.GetRoomRObject() as CStandardMicrophone).CoarseGain);
			return (Reference?.GetRoomRObject() as CStandardMicrophone).CoarseGain;
		}

		/// <summary>
		/// Every channel receives the value, and the meter range is recalculated inside the loop
		/// with that same value. The outcome equals a single call, and nothing is recalculated when
		/// the list is empty.
		/// </summary>
		private void SetCommonCoarseGain(byte value)
		{
			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.CoarseGain = value;
				SetPreGainMeterRange((decimal)value);
			}
		}

		/// <summary>
		/// Writes through the IRStandardMicrophone interface rather than the class, then rescales
		/// the meter to the value just written.
		/// </summary>
		private void SetReferenceCoarseGain(byte value)
		{
			(Reference?.GetRoomRObject() as IRStandardMicrophone).CoarseGain = value;
			SetPreGainMeterRange((decimal)value);
		}

		/// <summary>
		/// The meter range is adjusted only after the group tag has been cleared, and it uses the
		/// value passed in, not one read back from the channel.
		/// </summary>
		private void SetGroupCoarseGain(byte value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as IRStandardMicrophone).CoarseGain = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
			SetPreGainMeterRange((decimal)value);
		}

		//
		// CoarseGainIndeterminate
		// 
		public bool CoarseGainIndeterminate
		{
			get { return GetCoarseGainIndeterminate(); }
		}

		/// <summary>
		/// The baseline is a float, but the values compared are bytes, which a float holds exactly,
		/// so the comparison behaves like a byte comparison.
		/// </summary>
		private bool GetCoarseGainIndeterminate()
		{
			bool first = true;
			float val = 0;

			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
			{
				if (first)
				{
					val = channel.CoarseGain;
					first = false;
				}
				if (channel.CoarseGain != val)
					return true;
			}

			return false;
		}

		//
		// PhantomPowerEnable
		//
		public EActiveState PhantomPowerEnable
		{
			get { return ReferencePhantomPowerEnable(); }
			set
			{
				//make sure we were not automaticly set
				if (!_remoteChange)
				{
					if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
						SetGroupPhantomPowerEnable(value);
					else
						if (this.IsAutoApply)
							SetCommonPhantomPowerEnable(value);
						else
							SetReferencePhantomPowerEnable(value);
				}
			}
		}

		//
		// PhantomPowerEnableIndeterminate
		//
		public bool PhantomPowerEnableIndeterminate
		{
			// Same first-channel baseline pattern as MuteIndeterminate, applied to the
			// phantom-power byte.
			get
			{
				bool first = true;
				byte val = 0;
				foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				{
					if (first)
					{
						val = channel.PhantomPowerEnable;
						first = false;
					}

					if (channel.PhantomPowerEnable != val)
						return true;
				}
				return false;
			}
		}

		private EActiveState ReferencePhantomPowerEnable()
		{
			return (Reference?.GetRoomRObject() as CStandardMicrophone).PhantomPowerEnable.ByteToIsCheckedState();
		}

		private void SetCommonPhantomPowerEnable(EActiveState value)
		{
			byte byteValue = value.ActiveStateToByte();

			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				channel.PhantomPowerEnable = byteValue;
		}

		private void SetReferencePhantomPowerEnable(EActiveState value)
		{
			(Reference?.GetRoomRObject() as IRStandardMicrophone).PhantomPowerEnable = value.ActiveStateToByte();
		}

		private void SetGroupPhantomPowerEnable(EActiveState value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as IRStandardMicrophone).PhantomPowerEnable = value.ActiveStateToByte();
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		//
		// FilterStatus
		// 
		public EActiveState FilterStatus
		{
			// On when at least one of the reference's filters has a type other than None and an
			// enable byte of 1. Filters that are disabled or of type None, or an empty filter
			// list, give Off. Only the reference is inspected.
			get
			{
				foreach (CFilter filt in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
					if (filt.FilterType != (byte)EFilterType.None && filt.Enable == 1)
						return EActiveState.On;
				return EActiveState.Off;
			}
		}

		//
		// FiltersIndeterminate
		// 
		public bool FiltersIndeterminate
		{
			get
			{
				// Compares filter i of each channel from the second onward with filter i of the
				// first, using FilterEquals. The filter count comes from the reference, so every
				// channel must have at least that many filters. With fewer than two channels the
				// inner loop never runs and the result is false.
				for (int i = 0; i < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
					for (int j = 1; j < _channels.Count; j++)
						if (!(_channels[j].GetRoomRObject() as IHaveRFilters).Filters[i].FilterEquals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i]))
							return true;
				return false;
			}
		}

        //
        // AutomaticGainControlStatus
        // 
        public EActiveState AutomaticGainControlStatus
        {
            // Reflects the enable byte of the reference's AGC block only, converted to a check
            // state.
            get
            {
                return ReferenceAutomaticGainControlStatus();
            }
        }

        public bool AutomaticGainControlIndeterminate
        {
            get
            {
                // The AGC counts as indeterminate when any channel differs from the first in
                // AGC/ALC mode or in AGC gain, target, attack or threshold. Other AGC fields are
                // not compared.
                bool first = true;
                byte agcAlcMode = 0;
                decimal gain = 0;
                decimal target = 0;
                ushort attack = 0;
                decimal threshold = 0;
                foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        agcAlcMode = channel.AgcAlcMode;
                        gain = channel.AGC.Gain;
                        target = channel.AGC.Target;
                        attack = channel.AGC.Attack;
                        threshold = channel.AGC.Threshold;
                        first = false;
                    }

                    if (channel.AgcAlcMode != agcAlcMode ||
                        channel.AGC.Gain != gain ||
                        channel.AGC.Target != target ||
                        channel.AGC.Attack != attack ||
                        channel.AGC.Threshold != threshold)
                        return true;
                }
                return false;
            }
        }

        private EActiveState ReferenceAutomaticGainControlStatus()
        {
            return (Reference?.GetRoomRObject() as CStandardMicrophone).AGC.Enable.ByteToIsCheckedState();
        }

		//
		// AgcAlcMode
		//
		public byte AgcAlcMode
		{
			// After a local write, the setter raises AgcAlcMode itself, because the channel
			// handler maps an AgcAlcMode change only to the AGC status names.
			get { return ReferenceAgcAlcMode(); }
			set
			{
				//make sure we were not automaticly set
				if (!_remoteChange)
				{
					if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
						SetGroupAgcAlcMode(value);
					else if (this.IsAutoApply)
						SetCommonAgcAlcMode(value);
					else
						SetReferenceAgcAlcMode(value);
					RaisePropertyChanged("AgcAlcMode");
				}
			}
		}

		//
		// Agc Alc mode indeterminate
		// 
		public bool AgcAlcModeIndeterminate
		{
			get
			{
				bool first = true;
				byte val = 0;

				foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				{
					if (first)
					{
						val = channel.AgcAlcMode;
						first = false;
					}

					if (channel.AgcAlcMode != val)
						return true;
				}

				return false;
			}
		}

		/// <summary>
		/// Reads the mode byte stored on the reference channel object, with no conversion.
		/// </summary>
		private byte ReferenceAgcAlcMode()
		{
			return (Reference?.GetRoomRObject() as CStandardMicrophone).AgcAlcMode;
		}
		
		private void SetCommonAgcAlcMode(byte value)
		{
			foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				channel.AgcAlcMode = value;
		}

		private void SetReferenceAgcAlcMode(byte value)
		{
			(Reference?.GetRoomRObject() as CStandardMicrophone).AgcAlcMode = value;
		}

		private void SetGroupAgcAlcMode(byte value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CStandardMicrophone).AgcAlcMode = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// Nine values are compared: eight on each channel's Gate object plus the channel's
		/// power-amp adaptive flag. Every channel object must therefore implement both IHaveRGate
		/// and IHaveRPowerAmpAdaptiveMode.
		/// </summary>
		public bool GateIndeterminate
		{
			get
			{
				bool first = true;
				byte gateMode = 0;
				decimal gateHold = 0;
				byte ratio = 0;
				decimal ambient = 0;
				byte decayRate = 0;
				decimal offAttenuation = 0;
				byte adaptiveAmbientEnable = 0;
				byte chairmanOverrideEnable = 0;
				byte powerAmpAdaptiveModeEnable = 0;

				foreach (IWPropertyChannel channel in _channels)
				{
					// The direct cast throws InvalidCastException for a channel object that is not
					// an IHaveRGate. The power-amp cast uses as, so a channel lacking that
					// interface yields null at the property access instead.
					IHaveRGate gateProps = (IHaveRGate)channel.GetRoomRObject();

					if (first)
					{
						gateMode = gateProps.Gate.GateMode;
						gateHold = gateProps.Gate.GateHold;
						ratio = gateProps.Gate.GateRatio;
						ambient = gateProps.Gate.AmbientLevel;
						decayRate = gateProps.Gate.DecayRate;
						offAttenuation = gateProps.Gate.OffAttenuation;
						adaptiveAmbientEnable = gateProps.Gate.AdaptiveAmbientEnable;
						chairmanOverrideEnable = gateProps.Gate.ChairmanOverrideEnable;
						powerAmpAdaptiveModeEnable = (gateProps as IHaveRPowerAmpAdaptiveMode).PowerAmpAdaptiveModeEnable;
						first = false;
					}

					if (gateProps.Gate.GateMode != gateMode ||
						gateProps.Gate.GateHold != gateHold ||
						gateProps.Gate.GateRatio != ratio ||
						gateProps.Gate.AmbientLevel != ambient ||
						gateProps.Gate.DecayRate != decayRate ||
						gateProps.Gate.OffAttenuation != offAttenuation ||
						gateProps.Gate.AdaptiveAmbientEnable != adaptiveAmbientEnable ||
						gateProps.Gate.ChairmanOverrideEnable != chairmanOverrideEnable ||
						(gateProps as IHaveRPowerAmpAdaptiveMode).PowerAmpAdaptiveModeEnable != powerAmpAdaptiveModeEnable)
							return true;
				}
				return false;
			}
		}

		// is only used to determine color of panel, don't have a better way to do this easily
		public Brush ChannelColor
		{
			// Group properties get the group brush from the application resources, and every other
			// type gets the standard microphone brush. Both lookups assume the key exists and
			// holds a Brush.
			get
			{
				if (this._propertyType == EPropertyType.Group)
				{
					return (Brush)Application.Current.Resources["StandardMicrophoneGroupColorBrush"];
				}
				else
					return (Brush)Application.Current.Resources["StandardMicrophoneColorBrush"];
			}
		}

		/// <summary>
		/// The four meter levels are read straight from the reference's meter objects. They update
		/// through channel_PropertyChanged while metering is enabled on the reference.
		/// </summary>
		public decimal PostProcessMeterLevel
		{
			get { return (Reference?.GetRoomRObject() as CStandardMicrophone).PostProcessMeter.Level; }
		}

		public decimal PostGainMeterLevel
		{
			get { return (Reference?.GetRoomRObject() as CStandardMicrophone).PostGainMeter.Level; }
		}

		public decimal PreGainMeterLevel
		{
			get { return (Reference?.GetRoomRObject() as CStandardMicrophone).PreGainMeter.Level; }
		}

		public decimal PostGateMeterLevel
		{
			get { return (Reference?.GetRoomRObject() as CStandardMicrophone).PostGateMeter.Level; }
		}

		public EAudioPresenceValue AudioPresenceValue
		{
			// The presence byte from the reference is cast directly to EAudioPresenceValue, so any
			// byte value produces an enum value, even one with no named member.
			get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CStandardMicrophone).AudioPresence.PresenceValue; }
		}

		/// <summary>
		/// Only EPresent counts as On; ENone and every other value fall through to Off.
		/// </summary>
		public EActiveState GatePresenceValue
		{
			get
			{
				switch ((EAudioPresenceValue)(Reference?.GetRoomRObject() as CStandardMicrophone).GatePresence.PresenceValue)
				{
					case EAudioPresenceValue.EPresent:
						return EActiveState.On;
					case EAudioPresenceValue.ENone:
					default:
						return EActiveState.Off;
				}
			}
		}

		/// <summary>
		/// Sits half a unit below the top of the meter scale. With MaxValue 20, at coarse gain 0,
		/// the clip mark is 19.5.
		/// </summary>
		public decimal ClipValue
		{
			get { return MaxValue - 0.5m; }
		}

		public decimal MaxValue
		{
			get { return _maxValue; }
			// The setter also raises ClipValue, because ClipValue is derived from MaxValue and
			// would otherwise go stale.
			set { _maxValue = value; RaisePropertyChanged("MaxValue"); RaisePropertyChanged("ClipValue"); }
		}

		public decimal MinValue
		{
			get { return _minValue; }
			set { _minValue = value; RaisePropertyChanged("MinValue"); }
		}

		//
		// SigGenEnabled
		//
		public bool SigGenEnabled
		{
			// True only when the reference's generator enable byte equals 1; any other byte reads
			// as off.
			get { return ReferenceSigGenEnabled(); }
			set
			{
				//make sure we were not automaticly set
				if (!_remoteChange)
				{
					if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
						SetGroupSigGenEnabled(value);
					else
						if (this.IsAutoApply)
							SetCommonSigGenEnabled(value);
						else
							SetReferenceSigGenEnabled(value);
				}
			}
		}

		/// <summary>
		/// Same first-channel baseline pattern, comparing each channel's signal-generator enable
		/// byte.
		/// </summary>
		public bool SigGenEnabledIndeterminate
		{
			get
			{
				bool first = true;
				byte val = 0;
				foreach (IWPropertyChannel channel in _channels)
				{
					IHaveRSignalGenerator gainProps = (IHaveRSignalGenerator)channel.GetRoomRObject();

					if (first)
					{
						val = gainProps.SignalGenerator.Enable;
						first = false;
					}

					if (gainProps.SignalGenerator.Enable != val)
						return true;
				}
				return false;
			}
		}

		private bool ReferenceSigGenEnabled()
		{
			return (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable == 1;
		}

		/// <summary>
		/// The bool is converted once through the nullable BoolToByte extension, and the same byte
		/// is written to every channel's generator.
		/// </summary>
		private void SetCommonSigGenEnabled(bool value)
		{
			byte byteValue = ((bool?)value).BoolToByte();

			foreach (IWPropertyChannel channel in _channels)
			{
				IHaveRSignalGenerator gainProps = (IHaveRSignalGenerator)channel.GetRoomRObject();
				gainProps.SignalGenerator.Enable = byteValue;
			}
		}

		private void SetReferenceSigGenEnabled(bool value)
		{
			(Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = ((bool?)value).BoolToByte();
		}

		private void SetGroupSigGenEnabled(bool value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = ((bool?)value).BoolToByte();
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// Compares enable, frequency, amplitude and generator type across channels. Sweep settings
		/// are not compared, so channels that differ only in sweep settings still read as
		/// determinate.
		/// </summary>
		public bool SignalGeneratorIndeterminate
		{
			get
			{
				bool first = true;
				byte sigGenEnabled = 0;
				decimal frequency = 0;
				decimal amplitude = 0;
				ESignalGeneratorType signalGeneratorType = 0;
				foreach (IWPropertyChannel channel in _channels)
				{
					IHaveRSignalGenerator signalProps = (IHaveRSignalGenerator)channel.GetRoomRObject();

					if (first)
					{
						sigGenEnabled = signalProps.SignalGenerator.Enable;
						frequency = signalProps.SignalGenerator.Frequency;
						amplitude = signalProps.SignalGenerator.Amplitude;
						signalGeneratorType = (ESignalGeneratorType)signalProps.SignalGenerator.SignalGeneratorType;
						first = false;
					}

					if (signalProps.SignalGenerator.Enable != sigGenEnabled ||
						signalProps.SignalGenerator.Frequency != frequency ||
						signalProps.SignalGenerator.Amplitude != amplitude ||
						signalProps.SignalGenerator.SignalGeneratorType != (int)signalGeneratorType)
						return true;
				}
				return false;
			}
		}

		//
		// IsSigGenVisible
		//
		public bool IsSigGenVisible
		{
			// Hidden for group properties and shown for every other property type.
			get { return !(_propertyType == EPropertyType.Group); }
		}

		//
		// GateMode
		//
		public byte GateMode
		{
			// After routing the write, three gate-mode notifications are raised so bindings on the
			// new mode re-read it.
			get { return RefGateMode(); }
			set
			{
				// make sure we were not automaticly set
				if (!_remoteChange)
				{
					if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
						SetGroupGateMode(value);
					else
						if (this.IsAutoApply)
							SetCommonGateMode(value);
						else
							SetReferenceGateMode(value);
					RaisePropertyChanged("GateModeIndeterminate");
					RaisePropertyChanged("SelectedGateMode");
					RaisePropertyChanged("IsGateModeAuto");
				}
			}
		}

		private byte RefGateMode()
		{
			return (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode;
		}

		private void SetReferenceGateMode(byte value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode = value;
		}

		private void SetCommonGateMode(byte value)
		{
			foreach (IWPropertyChannel channel in _channels)
				(channel.GetRoomRObject() as IHaveRGate).Gate.GateMode = value;
		}

		/// <summary>
		/// Unlike the other group writes, the group ID and name go on the reference's Gate object
		/// rather than on the Reference wrapper. They are cleared the same way after the mode is
		/// written.
		/// </summary>
		private void SetGroupGateMode(byte value)
		{
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode = value;
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = string.Empty;
			(Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
		}

		//
		// ChannelSourceList
		// 
		public List<ChannelSource> ChannelSourceList
		{
			// The first read builds the list with initialized true, so that first build raises no
			// SelectedChannelSource change from inside this getter.
			get
			{
				// Build the list when it is needed.
				if (_channelSourceList == null)
					RebuildChannelSourceList(true);

				return _channelSourceList;
			}
		}

        /// <summary>
        /// Replaces the list on every call. Templates end with an empty list. Otherwise the list
        /// starts with the Connector entry at ID 0, then adds the routable channels of this
        /// reference in the current subroom. It optionally drops IDs already in use, skips IDs with
        /// no logical component, and sorts the result with ChannelSourceComparer.
        /// </summary>
        private void RebuildChannelSourceList(bool initialized = false)
        {
			_channelSourceList = new List<ChannelSource>();

			// An empty list keeps ChannelSourceVisibility collapsed and IsDigitalMode false,
			// because both need more than one entry.
			if (_propertyType == EPropertyType.Template)
				return;

			// add Connector to the list
			_channelSourceList.Add(new ChannelSource(0, "Connector"));

			// Candidate IDs come from the physical room for this reference's ID within the current
			// subroom.
			List<uint> ids = PhysicalRoom.GetChannelsForSourceOrDeliveryRouting(
																Reference.ID, Subroom.ID);
			// Filter already assigned
			if (ConsolePreferences.Properties.Settings.Default.ListFilter == EListFilterType.Available)
			{
				
				// With the Available list filter preference, every ID returned by
				// UsedChannelSourceIDs for the current source is removed from the candidates.
				List<uint> UsedChannels = Config.UsedChannelSourceIDs(ChannelSourceID);
				ids.RemoveAll((x) => UsedChannels.Contains(x));
			}

			// make sure we got some
			if (ids != null)
			{
				foreach (uint id in ids)
				{
					LogicalComponent lcomp = PhysicalRoom.GetLogicalComponent(id);
					// IDs with no logical component in the physical room are left out rather than
					// listed without a name.
					if (lcomp != null)
					{
						_channelSourceList.Add(new ChannelSource(id, lcomp.Name));
					}
				}
			}

			_channelSourceList.Sort(new ChannelSourceComparer());
			// Rebuilds triggered by a channel event notify SelectedChannelSource, so the selector
			// re-matches its item against the newly created list objects.
			if (!initialized)
				RaisePropertyChanged("SelectedChannelSource");
		}

		//
		// SelectedChannelSource
		// 
		public ChannelSource SelectedChannelSource
		{
			// Returns null when the current ID has no entry in the list, for example on a
			// template, whose list is empty.
			get { return ChannelSourceByID(ChannelSourceID); }
			set
			{
				// A cleared selection maps to ID 0, the Connector entry, rather than leaving the
				// old source in place.
				if (value != null)
				{
					ChannelSourceID = value.ChannelSourceID;
				}
				else
				{
					ChannelSourceID = 0;
				}
			}
		}

		//
		// ChanSourceVisibility
		// 
		public Visibility ChannelSourceVisibility
		{
			get
			{
				// Visible only when there is at least one source besides Connector and at most one
				// channel. Connector plus two sources with a single channel shows the selector,
				// while two selected channels hide it whatever the list holds.
				if (ChannelSourceList.Count > 1 && _channels.Count < 2)
					return Visibility.Visible;
				else
					return Visibility.Collapsed;
			}
		}

		//
		// ChannelSourceID
		// 
		public uint ChannelSourceID
        {
            get { return (Reference?.GetRoomRObject() as CStandardMicrophone).ChannelSourceID; }
            set
            {
				if (!_remoteChange)
				{
					// The unassign call runs before the new ID is stored on the reference, and
					// every channel-source list in the config is refreshed afterwards.
					Config.UnassignChannelSource(value, (Reference?.GetRoomRObject() as CStandardMicrophone).ModelID);
					(Reference?.GetRoomRObject() as CStandardMicrophone).ChannelSourceID = value;
					Config.RefreshChannelSourceLists();
				}
				// IsDigitalMode is notified even when the write was skipped during a remote
				// change, since it depends on the ID.
				RaisePropertyChanged("IsDigitalMode");
            }
        }

		public bool IsDigitalMode
		{
			get
			{
				// Digital mode needs a list with more than the Connector entry and a selected ID
				// other than 0.
				return ChannelSourceList.Count > 1 && ChannelSourceID != 0;
			}
		}

		//
		// MicDelayStatus
		//
		public EActiveState MicDelayStatus
		{
			// Reflects only the reference's mic-delay enable byte, converted to a check state.
			get
			{
				return ReferenceMicDelayStatus();
			}
		}

		//
		// MicDelayIndeterminate
		//
		public bool MicDelayIndeterminate
		{
			get
			{
				// Mic delay counts as indeterminate when any channel differs from the first in its
				// enable byte or its delay timing.
				bool first = true;
				byte micDelayEnabled = 0;
				decimal micDelay = 0;
				foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				{
					if (first)
					{
						micDelayEnabled = channel.MicDelay.Enable;
						micDelay = channel.MicDelay.DelayTiming;
						first = false;
					}

					if (channel.MicDelay.Enable != micDelayEnabled ||
						channel.MicDelay.DelayTiming != micDelay)
						return true;
				}
				return false;
			}
		}

		private EActiveState ReferenceMicDelayStatus()
		{
			return (Reference?.GetRoomRObject() as CStandardMicrophone).MicDelay.Enable.ByteToIsCheckedState();
		}


        public bool LineInput
        {
            get { return ReferenceLineInput(); }
            set
            {
                // The setter first checks whether any affected channel already belongs to a gating
                // group. For auto-apply ad hoc or group properties, all channels are scanned and
                // the scan stops at the first assigned one; otherwise only the reference is
                // checked.
                bool allowChange = true;
                bool isLineInput = value;
                bool isAssigned = false;

                // && binds tighter than ||, so this reads as (AdHoc and auto-apply) or Group. A
                // Group property takes the all-channel path even without auto-apply.
                if (_propertyType == EPropertyType.AdHoc && IsAutoApply || _propertyType == EPropertyType.Group)
                {
                    foreach (IWPropertyChannel channel in _channels)
                    {
                        isAssigned = AlreadyAssignedToGatingGroup(channel);
                        if (isAssigned)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    isAssigned = AlreadyAssignedToGatingGroup(Reference);
                }

                // Only switching line input on for an assigned channel asks for confirmation.
                // Answering No leaves allowChange false, and switching line input off never
                // prompts.
                if (isLineInput && isAssigned)
                {
                    allowChange = C1MessageBox.Show(Common.Properties.Resources.SetLineInputWarningMessage,
                        Common.Properties.Resources.Warning, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
                }

                if (allowChange && !_remoteChange)
                {
                    if (_propertyType == EPropertyType.AdHoc && IsAutoApply ||
                        _propertyType == EPropertyType.Group)
                        SetCommonLineInput(value);
                    else
                        SetReferenceLineInput(value);

                    // After the write, UpdateLineInput resets phantom power, coarse gain, gain,
                    // AGC/ALC mode and gate mode through their own setters.
                    UpdateLineInput(value, true);
                }

                // Raised in every case, including a declined prompt, so the check box re-reads the
                // value the channel still holds.
                RaisePropertyChanged("LineInput");
                RaisePropertyChanged("LineInputIndeterminate");
            }
        }

        /// <summary>
        /// Same first-channel baseline pattern, comparing the boolean line-input flag across
        /// channels.
        /// </summary>
        public bool LineInputIndeterminate
        {
            get
            {
                bool first = true;
                bool val = false;

                foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        val = channel.LineInput;
                        first = false;
                    }

                    if (channel.LineInput != val)
                        return true;
                }

                return false;
            }
        }

        private bool ReferenceLineInput()
        {
            return (Reference?.GetRoomRObject() as CStandardMicrophone).LineInput;
        }

        /// <summary>
        /// Sets the flag on each channel. For non-template properties it also sends the line-input
        /// configuration change and, when line input is turned on, removes the channel's model ID
        /// from every gating group that lists it. For templates, the return ends the method before
        /// any configuration message or gating-group change.
        /// </summary>
        private void SetCommonLineInput(bool value)
        {
            foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.LineInput = value;

                if (_propertyType == EPropertyType.Template)
                    return;

                Config.SendConfigureAsLineInputChanged(channel.ModelID, value);

                if (value)
                {
                    List<GatingGroupProps> gatingGroupsToRemoveFrom = Config.GetAllGatingGroupPropObj().Where((gatingG) =>
                        gatingG.MemberMicIDs.Contains(channel.ModelID)).ToList();

                    Config.RemoveMemberFromGatingGroups(channel.ModelID, gatingGroupsToRemoveFrom);
                }
            }
        }

        /// <summary>
        /// The single-channel version of SetCommonLineInput. The reference's model ID is used both
        /// for the configuration message and to find the gating groups to leave.
        /// </summary>
        private void SetReferenceLineInput(bool value)
        {
            (Reference?.GetRoomRObject() as CStandardMicrophone).LineInput = value;

            if (_propertyType == EPropertyType.Template)
                return;

            Config.SendConfigureAsLineInputChanged((Reference?.GetRoomRObject() as CStandardMicrophone).ModelID, value);

            if (value)
            {
                List<GatingGroupProps> gatingGroupsToRemoveFrom = Config.GetAllGatingGroupPropObj().Where((gatingG) =>
                    gatingG.MemberMicIDs.Contains((Reference?.GetRoomRObject() as CStandardMicrophone).ModelID)).ToList();

                Config.RemoveMemberFromGatingGroups((Reference?.GetRoomRObject() as CStandardMicrophone).ModelID, gatingGroupsToRemoveFrom);
            }
        }

        /// <summary>
        /// False only when EditMode is Runtime; Normal and the other modes keep the check box
        /// enabled.
        /// </summary>
        public bool LineInputEnabled
        {
            get
            {
                // Disable line input check box in dialog view mode.
                return !(EditMode == EEditMode.Runtime);
            }
        }
		#endregion

		#region UI commands

		/// <summary>
		/// Every command below is created on first access and then cached. The dialog commands can
		/// always execute, but their handlers do nothing without a control parameter.
		/// </summary>
		private RelayCommand _AutomaticGainControlCommand;
		public ICommand AutomaticGainControlProperties
		{
			get
			{
				if (_AutomaticGainControlCommand == null)
					_AutomaticGainControlCommand = new RelayCommand((param) => this.ShowAutomaticGainControlProperties(param), (param) => true);
				return _AutomaticGainControlCommand;
			}
		}

		private RelayCommand _AudioFilterCommand;
		public ICommand AudioFilterProperties
		{
			get
			{
				if (_AudioFilterCommand == null)
					_AudioFilterCommand = new RelayCommand((param) => this.ShowAudioFilterProperties(param), (param) => true);
				return _AudioFilterCommand;
			}
		}

		private RelayCommand _GateCommand;
		public ICommand GateProperties
		{
			get
			{
				if (_GateCommand == null)
					_GateCommand = new RelayCommand((param) => this.ShowGateProperties(param), (param) => true);
				return _GateCommand;
			}
		}

		private ICommand _applyRefGainCommand;
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                    _applyRefGainCommand = new RelayCommand((param) => this.ExecuteApplyRefGainCommand(param),
                                                                (param) => this.CanApplyRefGainCommand(param));
                return _applyRefGainCommand;
            }
        }
        /// <summary>
        /// In group editing, the reference's gain and limits are assigned to themselves with the
        /// group tag set, which sends the reference's current values through the group write.
        /// Otherwise each selected channel, the reference included, receives the reference's gain,
        /// GainMax and GainMin. GainIndeterminate is raised at the end.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();

            if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (this._channels.Count > 0)
                {
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as CStandardMicrophone).Gain = (Reference?.GetRoomRObject() as CStandardMicrophone).Gain;
					(Reference?.GetRoomRObject() as CStandardMicrophone).GainMax = (Reference?.GetRoomRObject() as CStandardMicrophone).GainMax;
					(Reference?.GetRoomRObject() as CStandardMicrophone).GainMin = (Reference?.GetRoomRObject() as CStandardMicrophone).GainMin;
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
            }
            else
            {
                foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = (Reference?.GetRoomRObject() as CStandardMicrophone).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CStandardMicrophone).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CStandardMicrophone).GainMin;
                }
            }
            RaisePropertyChanged("GainIndeterminate");
        }

		/// <summary>
		/// Enabled only with at least two channels, since with a single channel there is nothing to
		/// copy to.
		/// </summary>
		public bool CanApplyRefGainCommand(object e)
		{ return _channels.Count > 1; }

		private ICommand _applyRefCoarseGainCommand;
		public ICommand ApplyRefCoarseGainCommand
		{
			get
			{
				if (_applyRefCoarseGainCommand == null)
					_applyRefCoarseGainCommand = new RelayCommand((param) => this.ExecuteApplyRefCoarseGainCommand(param),
																(param) => this.CanApplyRefCoarseGainCommand(param));
				return _applyRefCoarseGainCommand;
			}
		}
		/// <summary>
		/// Uses the same group bracket as the gain command. Writes go through IRStandardMicrophone,
		/// the interface the reference coarse-gain setters also use.
		/// </summary>
		private void ExecuteApplyRefCoarseGainCommand(object e)
		{
			UIServices.SetBusyState();

			if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
			{
				if (this._channels.Count > 0)
				{
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as IRStandardMicrophone).CoarseGain = (Reference?.GetRoomRObject() as IRStandardMicrophone).CoarseGain;
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
			}
			else
			{
				foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
				{
					(channel as IRStandardMicrophone).CoarseGain = (Reference?.GetRoomRObject() as IRStandardMicrophone).CoarseGain;
				}
			}

			RaisePropertyChanged("CoarseGainIndeterminate");
		}

		public bool CanApplyRefCoarseGainCommand(object e)
		{ return _channels.Count > 1; }

		private ICommand _applyRefMuteCommand;
        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                    _applyRefMuteCommand = new RelayCommand((param) => this.ExecuteApplyRefMuteCommand(param),
                                                                (param) => this.CanApplyRefMuteCommand(param));
                return _applyRefMuteCommand;
            }
        }
        /// <summary>
        /// Same two branches as the gain command, copying only the reference's mute byte.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();

            if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (this._channels.Count > 0)
                {
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as CStandardMicrophone).Mute = (Reference?.GetRoomRObject() as CStandardMicrophone).Mute;
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
            }
            else
            {
                foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                    channel.Mute = (Reference?.GetRoomRObject() as CStandardMicrophone).Mute;
            }

            RaisePropertyChanged("MuteIndeterminate");
        }

		public bool CanApplyRefMuteCommand(object e)
		{ return _channels.Count > 1; }

        private ICommand _applyRefPhantomPowerCommand;
        public ICommand ApplyRefPhantomPowerCommand
        {
            get
            {
                if (_applyRefPhantomPowerCommand == null)
                    _applyRefPhantomPowerCommand = new RelayCommand((param) => this.ExecuteApplyRefPhantomPowerCommand(param),
                                                                (param) => this.CanApplyRefPhantomPowerCommand(param));
                return _applyRefPhantomPowerCommand;
            }
        }
        /// <summary>
        /// Same two branches as the gain command, copying only the reference's phantom-power byte.
        /// </summary>
        private void ExecuteApplyRefPhantomPowerCommand(object e)
        {
            UIServices.SetBusyState();

            if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (this._channels.Count > 0)
                {
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as IRStandardMicrophone).PhantomPowerEnable = (Reference?.GetRoomRObject() as IRStandardMicrophone).PhantomPowerEnable;
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
            }
            else
            {
                foreach (IRStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                    channel.PhantomPowerEnable = (Reference?.GetRoomRObject() as IRStandardMicrophone).PhantomPowerEnable;
            }

            RaisePropertyChanged("PhantomPowerEnableIndeterminate");
        }

        public bool CanApplyRefPhantomPowerCommand(object e)
        { return _channels.Count > 1; }

        private ICommand _applyRefFilterCommand;
        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                    _applyRefFilterCommand = new RelayCommand((param) => this.ExecuteApplyRefFilterCommand(param),
                                                                (param) => this.CanApplyRefFilterCommand(param));
                return _applyRefFilterCommand;
            }
        }
        /// <summary>
        /// The group branch loops over the first channel's filter count, tags each of the
        /// reference's filters with the group, and re-sends that filter's own payload. The
        /// Reference wrapper is tagged as well for the whole loop. Otherwise filter i of every
        /// channel receives the payload of the reference's filter i, so the reference needs at
        /// least as many filters as each channel.
        /// </summary>
        private void ExecuteApplyRefFilterCommand(object e)
        {
            UIServices.SetBusyState();
            if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (this._channels.Count > 0)
                {
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					for (int i = 0; i < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
					{
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = GroupID;
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = ChannelName;
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = string.Empty;
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = 0;
					}
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
            }
            else
            {
                foreach (IHaveRFilters channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    for (int i = 0; i < channel.Filters.Count; i++)
                        channel.Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                }
            }

            RaisePropertyChanged("FiltersIndeterminate");
        }

        public bool CanApplyRefFilterCommand(object e)
        { return _channels.Count > 1; }

        #region AGC Methods

        private ICommand _applyRefAGCCommand;
        public ICommand ApplyRefAGCCommand
        {
            get
            {
                if (_applyRefAGCCommand == null)
                    _applyRefAGCCommand = new RelayCommand((param) => this.ExecuteApplyRefAGCCommand(param),
                                                                (param) => this.CanApplyRefAGCCommand(param));
                return _applyRefAGCCommand;
            }
        }
        /// <summary>
        /// Copies the whole AGC payload rather than single fields. Every AGC setting, including
        /// ones AutomaticGainControlIndeterminate does not compare, therefore ends up matching the
        /// reference.
        /// </summary>
        private void ExecuteApplyRefAGCCommand(object e)
        {
            UIServices.SetBusyState();
            if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (this._channels.Count > 0)
                {
					(Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = GroupID;
					(Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.SetPayloadData((Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Payload, true, true);
					(Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = string.Empty;
					(Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = 0;
				}
            }
            else
            {
                foreach (IHaveRAutomaticGainControl channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.AGC.SetPayloadData((Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Payload, true, true);
                }
            }
            RaisePropertyChanged("AutomaticGainControlIndeterminate");
        }

        public bool CanApplyRefAGCCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion AGC Methods

        #region Gate Methods

        private ICommand _applyRefGateCommand;
        public ICommand ApplyRefGateCommand
        {
            get
            {
                if (_applyRefGateCommand == null)
                    _applyRefGateCommand = new RelayCommand((param) => this.ExecuteApplyRefGateCommand(param),
                                                                (param) => this.CanApplyRefGateCommand(param));
                return _applyRefGateCommand;
            }
        }
        /// <summary>
        /// Copies eight gate fields to every channel, the reference included. There is no group
        /// branch and no busy state, whatever the property type or edit mode. GateIndeterminate
        /// refreshes through Gate_PropertyChanged as each field changes.
        /// </summary>
        private void ExecuteApplyRefGateCommand(object e)
        {
            foreach (CStandardMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gate.GateMode = (Reference?.GetRoomRObject() as CStandardMicrophone).Gate.GateMode;
                channel.Gate.GateHold = (Reference?.GetRoomRObject() as CStandardMicrophone).Gate.GateHold;
                channel.Gate.GateRatio = (Reference?.GetRoomRObject() as CStandardMicrophone).Gate.GateRatio;
                channel.Gate.OffAttenuation = (Reference?.GetRoomRObject() as CStandardMicrophone).Gate.OffAttenuation;
                channel.Gate.DecayRate = (Reference?.GetRoomRObject() as CStandardMicrophone).Gate.DecayRate;
                channel.Gate.AdaptiveAmbientEnable = (Reference?.GetRoomRObject() as CStandardMicrophone).Gate.AdaptiveAmbientEnable;
                channel.Gate.AmbientLevel = (Reference?.GetRoomRObject() as CStandardMicrophone).Gate.AmbientLevel;
                channel.Gate.ChairmanOverrideEnable = (Reference?.GetRoomRObject() as CStandardMicrophone).Gate.ChairmanOverrideEnable;
            }
        }

        public bool CanApplyRefGateCommand(object e)
        { return _channels.Count > 1; }

        #endregion Gate Methods

        #region SigGen Methods

        private ICommand _applyRefSignalGeneratorCommand;
        public ICommand ApplyRefSignalGeneratorCommand
        {
            get
            {
                if (_applyRefSignalGeneratorCommand == null)
                    _applyRefSignalGeneratorCommand = new RelayCommand((param) => this.ExecuteApplyRefSignalGeneratorCommand(param),
                                                                (param) => this.CanApplyRefSignalGeneratorCommand(param));
                return _applyRefSignalGeneratorCommand;
            }
        }
        /// <summary>
        /// Copies type, enable, frequency and amplitude, the four fields
        /// SignalGeneratorIndeterminate compares, to every channel; sweep settings are left as they
        /// were. Notifications come from SignalGenerator_PropertyChanged on the subscribed
        /// generators.
        /// </summary>
        private void ExecuteApplyRefSignalGeneratorCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRSignalGenerator)channel.GetRoomRObject()).SignalGenerator.SignalGeneratorType = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.SignalGeneratorType;
                ((IHaveRSignalGenerator)channel.GetRoomRObject()).SignalGenerator.Enable = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable;
                ((IHaveRSignalGenerator)channel.GetRoomRObject()).SignalGenerator.Frequency = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Frequency;
                ((IHaveRSignalGenerator)channel.GetRoomRObject()).SignalGenerator.Amplitude = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Amplitude;
            }
        }

        public bool CanApplyRefSignalGeneratorCommand(object e)
        { return _channels.Count > 1; }

        #endregion SigGen Methods

        #region MicDelay Methods

        private ICommand _applyRefMicDelayCommand;
        public ICommand ApplyRefMicDelayCommand
        {
            get
            {
                if (_applyRefMicDelayCommand == null)
                    _applyRefMicDelayCommand = new RelayCommand((param) => this.ExecuteApplyRefMicDelayCommand(param),
                                                                (param) => this.CanApplyRefMicDelayCommand(param));
                return _applyRefMicDelayCommand;
            }
        }
        /// <summary>
        /// Copies the whole mic-delay payload, so enable and delay timing, the two compared fields,
        /// match the reference afterwards.
        /// </summary>
        private void ExecuteApplyRefMicDelayCommand(object e)
        {
            UIServices.SetBusyState();

            if (this._propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (this._channels.Count > 0)
                {
					(Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupID = GroupID;
					(Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.SetPayloadData((Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.Payload, true, true);
					(Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupName = string.Empty;
					(Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupID = 0;
				}
            }
            else
            {
                foreach (IHaveRMicDelay channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.MicDelay.SetPayloadData((Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.Payload, true, true);
                }
            }

            RaisePropertyChanged("MicDelayIndeterminate");
        }

        public bool CanApplyRefMicDelayCommand(object e)
        { return _channels.Count > 1; }

        #endregion Delay Methods

        #region ShowProperties Dialogs

        /// <summary>
        /// The signal generator and mic delay dialogs use the same lazy, always-executable pattern
        /// as the AGC, filter and gate dialog commands above.
        /// </summary>
        private RelayCommand _signalGeneratorPropertiesCommand;
        public ICommand SignalGeneratorPropertiesCommand
        {
            get
            {
                if (_signalGeneratorPropertiesCommand == null)
                    _signalGeneratorPropertiesCommand = new RelayCommand((param) => this.ShowSignalGeneratorProperties(param),
                                                                (param) => true);
                return _signalGeneratorPropertiesCommand;
            }
        }

        private RelayCommand _MicDelayCommand;
        public ICommand MicDelayProperties
        {
            get
            {
                if (_MicDelayCommand == null)
                    _MicDelayCommand = new RelayCommand((param) => this.ShowMicDelayProperties(param),
                                                                (param) => true);
                return _MicDelayCommand;
            }
        }

        #endregion ShowProperties Dialogs

        #endregion UI commands

        #region Private methods

        /// <summary>
        /// Linear search over ChannelSourceList, which builds the list on first use. It returns the
        /// first entry with the ID, or null when none matches.
        /// </summary>
        private ChannelSource ChannelSourceByID(uint channelSourceID)
        {
            foreach (ChannelSource cSource in ChannelSourceList)
            {
                if (cSource.ChannelSourceID == channelSourceID)
                {
                    return cSource;
                }
            }
            return null;
        }

		/// <summary>
		/// Shifts the meter scale down by the coarse gain. Coarse gain 20 gives MinValue -50,
		/// MaxValue 0 and ClipValue -0.5. When meters are unavailable, the reference's pre-gain
		/// level is set to the new MinValue so the bar sits at the bottom of the new scale.
		/// </summary>
		private void SetPreGainMeterRange(decimal coarseGain)
        {
            MinValue = MinMeterOffset - coarseGain;
            MaxValue = MaxMeterOffset - coarseGain;

			// when off line the min didn't change
            if (!AreMetersAvailable)
                (Reference?.GetRoomRObject() as CStandardMicrophone).PreGainMeter.Level = MinValue;
        }

		#region Dialog handling

		/// <summary>
		/// The control passed as the command parameter anchors the dialog, so a null parameter
		/// opens nothing. The new view model receives the property base, adorned element, control,
		/// reference, auto-apply flag, edit mode and context. It is disposed as soon as its
		/// constructor returns.
		/// </summary>
		private void ShowAutomaticGainControlProperties(object e)
		{
			if (e == null) return;

			Control ctrl = e as Control;
			AutomaticGainControlVM tvm = new AutomaticGainControlVM(_propertyBase, this.AdornedLocationElement, ctrl, this.Reference, this.IsAutoApply, this.EditMode, this.Context);
			if (tvm != null)
				tvm.Dispose();
		}

		/// <summary>
		/// Same pattern as the AGC dialog, creating an AudioFilterVM anchored to the passed
		/// control.
		/// </summary>
		private void ShowAudioFilterProperties(object e)
		{
			if (e == null) return;

			Control ctrl = e as Control;
			AudioFilterVM tvm = new AudioFilterVM(_propertyBase, this.AdornedLocationElement, ctrl, this.Reference, this.IsAutoApply, this.EditMode, this.Context);
			if (tvm != null)
				tvm.Dispose();
		}

		/// <summary>
		/// Same pattern as the AGC dialog, creating a GateVM anchored to the passed control.
		/// </summary>
		private void ShowGateProperties(object e)
		{
			if (e == null) return;

			Control ctrl = e as Control;
			GateVM tvm = new GateVM(_propertyBase, this.AdornedLocationElement, ctrl, this.Reference, this.IsAutoApply, this.EditMode, this.Context);
			if (tvm != null)
				tvm.Dispose();
		}

		/// <summary>
		/// Same pattern as the AGC dialog, creating a SignalGeneratorVM anchored to the passed
		/// control.
		/// </summary>
		private void ShowSignalGeneratorProperties(object e)
		{
			if (e == null) return;

			Control ctrl = e as Control;
			SignalGeneratorVM tvm = new SignalGeneratorVM(_propertyBase, this.AdornedLocationElement, ctrl, this.Reference, this.IsAutoApply, this.EditMode, this.Context);
			if (tvm != null)
				tvm.Dispose();
		}

		/// <summary>
		/// Same pattern as the AGC dialog, creating a MicDelayVM anchored to the passed control.
		/// </summary>
		private void ShowMicDelayProperties(object e)
		{
			if (e == null) return;

			Control ctrl = e as Control;
			MicDelayVM tvm = new MicDelayVM(_propertyBase, this.AdornedLocationElement, ctrl, this.Reference, this.IsAutoApply, this.EditMode, this.Context);
			if (tvm != null)
				tvm.Dispose();
		}

		#endregion

        /// <summary>
        /// Does nothing unless changeProperties is true; the LineInput setter always passes true.
        /// </summary>
        private void UpdateLineInput(bool isLineInput, bool changeProperties = false)
        {
            if (changeProperties)
            {
                LineInputChangeProperties(isLineInput);
            }
        }

        /// <summary>
        /// Uses the public setters, so each reset follows the same group, auto-apply or reference
        /// routing as a user edit, and CoarseGain rescales the meter. Turning line input on zeroes
        /// phantom power, coarse gain, gain and AGC/ALC mode and sets the gate to ManualOff.
        /// Turning it off restores the CStandardMicrophone and CGate defaults.
        /// </summary>
        private void LineInputChangeProperties(bool isLineInput)
        {
            if (isLineInput)
            {
                PhantomPowerEnable = EActiveState.Off;
                CoarseGain = 0;
                Gain = 0.0m;
                AgcAlcMode = 0;
                GateMode = (byte)EGateMode.ManualOff;
            }
            else
            {
                // The default phantom-power value is cast straight to EActiveState, so its number
                // must match an EActiveState member to read correctly.
                PhantomPowerEnable = (EActiveState)CStandardMicrophone.PhantomPowerEnable_Default;
                CoarseGain = CStandardMicrophone.CoarseGain_Default;
                Gain = CStandardMicrophone.Gain_Default;
                AgcAlcMode = CStandardMicrophone.AgcAlcMode_Default;
                GateMode = CGate.GateMode_Default;
            }
        }

        #endregion Private methods
	}

}

/*
 * Backs the 360 speaker-output properties view with a view model. Every displayed value is read
 * from the Reference channel's room object. Edits go to Reference alone, to every channel in
 * _channels, or as a group write on Reference. Construction builds the Dialog360SpeakerOutput
 * view, subscribes to change events on the property base, the channel collection, each channel and
 * each channel's filters, and turns meters on; Dispose removes those same subscriptions. Incoming
 * model changes are relayed as PropertyChanged notifications under the _remoteChange flag, while
 * the Indeterminate properties and ApplyRef commands compare and align all channels against
 * Reference.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using ControlsCommon = C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using ModelDialogs.View;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using RmrProtocol_V10;
using Model;
using Model.Interfaces;
using ConsolePreferences.Properties;
using CommonResources.Properties;
using PropertyChannels.Interfaces;
using PropertyChannels.View;

namespace PropertyChannels.ViewModel
{
	public class Dialog360SpeakerOutputVM : PropertyBaseVM
	{
		/// <summary>
		/// True only while Channel_PropertyChanged or Filter_PropertyChanged is relaying a model
		/// change. The Mute, Gain, GainMin, GainMax and Polarity setters do nothing while it is
		/// set, so a binding that pushes a value back during the relay is not written to the model
		/// again.
		/// </summary>
		private bool _remoteChange;
		
		#region Constructors/Destructor 

		/// <summary>
		/// Fixes Context to Dialog whatever the caller wants. Like the other constructors, it sets
		/// Context before InitializeContructor, which reads Context to choose the dialog margin.
		/// </summary>
		public Dialog360SpeakerOutputVM(PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference) :
			base(propertyBase, reference)
		{
			Context = EExtendedPropertiesLayoutType.Dialog;
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);

			InitializeContructor();
		}

		/// <summary>
		/// Same steps as the other overloads, with the layout context supplied by the caller and
		/// Adorner by default.
		/// </summary>
		public Dialog360SpeakerOutputVM(PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner) :
			base(propertyBase, reference)
		{
			Context = context;
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);

			InitializeContructor();
		}

		/// <summary>
		/// Passes the edit mode and runtime-edit flag to the base; EditMode, together with the
		/// property type, decides whether the setters take the group path.
		/// </summary>
		public Dialog360SpeakerOutputVM(PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false) :
			base(propertyBase, reference, editMode, canEditRuntime)
		{
			Context = context;
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);

			InitializeContructor();

		}

		/// <summary>
		/// Takes the managers, kernel, rooms and config explicitly and hands them to the base along
		/// with the group-expansion flag; otherwise it matches the shorter overloads.
		/// </summary>
		public Dialog360SpeakerOutputVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Model.Subroom subroom, Config config,
			PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false) :
			base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
		{
			Context = context;
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);

			InitializeContructor();
		}
		
		/// <summary>
		/// Shared construction step. Every item in _channels must yield a CDialog360SpeakerOutput
		/// from GetRoomRObject, because the foreach casts each one and throws InvalidCastException
		/// otherwise. The handlers attached here are the ones Dispose later removes.
		/// </summary>
		private void InitializeContructor()
		{
			// The view gets this instance as DataContext, so its bindings resolve against the
			// properties below.
			_vChannel = new PropertyChannels.View.Dialog360SpeakerOutput() {DataContext = this};

            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

			// Filter handlers are attached here for the channels present at construction;
			// _channels_CollectionChanged attaches only the channel handler for channels added
			// later.
			foreach (CDialog360SpeakerOutput chan in _channels.Select(p => p.GetRoomRObject()))
			{
				chan.PropertyChanged += new PropertyChangedEventHandler(Channel_PropertyChanged);

				foreach (CFilter cf in chan.Filters)
				{
					cf.PropertyChanged += new PropertyChangedEventHandler(Filter_PropertyChanged);
				}
			}

			// In a dialog the view is left-aligned with a 10-unit bottom margin; adorner layouts
			// keep the view's own defaults.
			if (Context == EExtendedPropertiesLayoutType.Dialog)
			{
				ViewChannel.Margin = new System.Windows.Thickness(0, 0, 0, 10);
				ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
			}

			// The view's viewBox becomes the anchor element handed to AudioFilterVM when the
			// filter window is opened.
			AdornedLocationElement = (_vChannel as PropertyChannels.View.Dialog360SpeakerOutput).viewBox;

			// Meters and audio presence are switched on for the reference object only;
			// ReferenceChanging, ReferenceChanged and Dispose keep that state tied to whichever
			// object is current.
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).MetersEnable = true;
				(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).AudioPresence.Enable = true;
			}

		}

		#endregion

		#region Remote_Changes
		//----------------------------------------------------------------------------------
		#region Remote_Change_Events
		//----------------------------------------------------------------------------------
		private void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only Name and LiveStatus from the property base are forwarded, under the same names;
			// other property names are ignored.
			switch (e.PropertyName)
			{
				case "Name":
					{
						RaisePropertyChanged("Name");
						break;
					}
				case "LiveStatus":
					{
						RaisePropertyChanged("LiveStatus");
						break;
					}
			}
		}

        /// <summary>
        /// Keeps Channel_PropertyChanged attached to the channels in the collection. NewItems and
        /// OldItems are each null for some actions, such as Reset, and then that side is skipped.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (object item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    (item as CDialog360SpeakerOutput).PropertyChanged +=new PropertyChangedEventHandler(Channel_PropertyChanged);
                }
            }

            if (e.OldItems != null)
            {
                foreach (object item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    (item as CDialog360SpeakerOutput).PropertyChanged -=new PropertyChangedEventHandler(Channel_PropertyChanged);
                }
            }
        }

		/// <summary>
		/// Translates a change on any channel into notifications for the view-model properties that
		/// depend on it. _remoteChange stays set for the whole relay, so setters ignore anything
		/// bound back meanwhile.
		/// </summary>
		private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true;
			switch (e.PropertyName)
			{
				case "ChannelName":
					RaisePropertyChanged("ChannelName");
					break;
				case "Mute":
					RaisePropertyChanged("Mute");
					RaisePropertyChanged("MuteIndeterminate");
					break;
				// Any of the three gain values raises all three plus both indeterminate flags,
				// because GainIndeterminate and RangeIndeterminate each compare more than one of
				// them.
				case "Gain":
				case "GainMax":
				case "GainMin":
					RaisePropertyChanged("Gain");
					RaisePropertyChanged("GainMax");
					RaisePropertyChanged("GainMin");
					RaisePropertyChanged("GainIndeterminate");
					RaisePropertyChanged("RangeIndeterminate");
					break;
				case "Polarity":
					RaisePropertyChanged("Polarity");
					RaisePropertyChanged("PolarityIndeterminate");
					break;
				// Meter and presence names match the view-model property names, so they are
				// forwarded as received.
				case "PostProcessMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					break;
				case "PreGainMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
				// An empty property name is the WPF convention for all properties changed, so
				// every binding on the view refreshes.
				case "Dialog360SpeakerOutput":
					RaisePropertyChanged(string.Empty);
					break;
			}
			_remoteChange = false;
		}

		/// <summary>
		/// Any filter change marks both filter properties stale: FilterStatus reads the Reference
		/// filters, and FiltersIndeterminate compares all channels.
		/// </summary>
		private void Filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true;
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
			}
			_remoteChange = false;
		}

		#endregion

		//----------------------------------------------------------------------------------
		#endregion
		//-------------------------------------------------------------

		#region Dispose
		//----------------------------------------------------------------------------------

        protected override void Dispose(bool disposing)
		{
			// Meters are switched off on the current reference before the handlers are detached
			// and the base is disposed.
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).MetersEnable = false;
				(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).AudioPresence.Enable = false;
			}

			// Removing with a new delegate instance works because delegates compare equal when
			// their target and method match.
			_channels.CollectionChanged -=new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

			_propertyBase.PropertyChanged -= new PropertyChangedEventHandler(Property_PropertyChanged);
			foreach (CDialog360SpeakerOutput chan in _channels.Select(p => p.GetRoomRObject()))
			{
				chan.PropertyChanged -= new PropertyChangedEventHandler(Channel_PropertyChanged);
				foreach (CFilter cf in chan.Filters)
				{
					cf.PropertyChanged -= new PropertyChangedEventHandler(Filter_PropertyChanged);
				}
			}
			// base.Dispose runs last, after this class has released its own subscriptions.
			base.Dispose(disposing);

		}

        /// <summary>
        /// Runs before Reference is replaced, so the outgoing object has its meters and presence
        /// switched off and does not stay metered.
        /// </summary>
        protected override void ReferenceChanging()
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).MetersEnable = false;
				(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).AudioPresence.Enable = false;
			}
		}

        /// <summary>
        /// Runs after the switch and turns meters and presence on for the new Reference, mirroring
        /// ReferenceChanging.
        /// </summary>
        protected override void ReferenceChanged()
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).MetersEnable = true;
				(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).AudioPresence.Enable = true;
			}
		}

		//----------------------------------------------------------------------------------
		#endregion
		//-------------------------------------------------------------

		#region Mute

		//
		// EActiveState Mute
		//
		//----------------------------------------------------------------------------------

		public ControlsCommon.EActiveState Mute
		{
			get
			{
				// Shows the Reference value only; MuteIndeterminate tells the view when other
				// channels differ from it.
				return ReferenceMute();
			}
			set
			{
				// Write path shared by the Gain, GainMin, GainMax and Polarity setters too: a
				// group property type with a non-Normal edit mode sends a group write on
				// Reference; otherwise IsAutoApply sends the value to every channel, and without
				// it only Reference changes.
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group) 
						&& (EditMode != EEditMode.Normal))
					{
						SetGroupMute(value);
					}
					else if (IsAutoApply) SetCommonMute(value);
					else SetReferenceMute(value);
				}
			}
		}

		/// <summary>
		/// Compares every channel's Mute byte with the first one's. An empty or single-channel
		/// collection gives false; for Mute bytes 0, 0, 1 the third channel returns true.
		/// </summary>
		public bool MuteIndeterminate
		{
			get
			{
				bool first = true;
				byte val = new byte();

				foreach (CDialog360SpeakerOutput chan in _channels.Select(p => p.GetRoomRObject()))
				{
					if (first)
					{
						val = chan.Mute;
						first = false;
					}
					else if (chan.Mute != val)
					{
						return true;
					}
				}

				return false;
			}
		}

		/// <summary>
		/// Like every reader here, this casts Reference's room object and dereferences it directly,
		/// so Reference must be set and must yield a CDialog360SpeakerOutput.
		/// </summary>
		private ControlsCommon.EActiveState ReferenceMute()
		{
			return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Mute);
		}

		/// <summary>
		/// Converts the state to a byte once, then assigns that byte to each channel's room object.
		/// </summary>
		private void SetCommonMute(ControlsCommon.EActiveState value)
		{
			byte val = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

			foreach (IWPropertyChannel chan in _channels)
			{
				(chan.GetRoomRObject() as CDialog360SpeakerOutput).Mute = val;
			}
		}

		private void SetReferenceMute(ControlsCommon.EActiveState value)
		{
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
		}

		/// <summary>
		/// Group write: Reference is tagged with ChannelName and GroupID only for the duration of
		/// the Mute assignment, then reset to an empty name and ID 0 so later writes through
		/// Reference carry no group.
		/// </summary>
		private void SetGroupMute(ControlsCommon.EActiveState value)
		{
			Reference.GroupName = ChannelName;
			Reference.GroupID = GroupID;
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
			Reference.GroupName = String.Empty;
			Reference.GroupID = 0;
		}


		#endregion

		#region Gain

		//----------------------------------------------------------------------------------

		public decimal Gain
		{
			get
			{
				return ReferenceGain();
			}
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group)
						&& (EditMode != EEditMode.Normal))
					{
						SetGroupGain(value);
					}
					else if (IsAutoApply) SetCommonGain(value);
					else SetReferenceGain(value);
				}
			}
		}
		
		private decimal ReferenceGain()
		{
			return (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Gain;
		}

		/// <summary>
		/// Assigns the same value to every channel's room object, in collection order.
		/// </summary>
		private void SetCommonGain(decimal value)
		{
			foreach (IWPropertyChannel chan in _channels)
			{
				(chan.GetRoomRObject() as CDialog360SpeakerOutput).Gain = value;
			}
		}

		private void SetReferenceGain(decimal value)
		{
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Gain = value;
		}

		/// <summary>
		/// Same tagging as SetGroupMute, except that GroupID is set before GroupName; both are
		/// cleared after the Gain write.
		/// </summary>
		private void SetGroupGain(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Gain = value;
			Reference.GroupName = String.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// The decimal constructor with scale 3 gives -65.000 here. Gain_Max gives 20.000 and
		/// Gain_Increment gives 0.500, so the range spans 170 increments. A new value is built on
		/// every read.
		/// </summary>
		public decimal Gain_Min
		{
			get
			{
				return new decimal(65000, 0, 0, true, 3); 
			}

		}

		public decimal Gain_Max
		{
			get
			{
				return new decimal(20000, 0, 0, false, 3);
			}

		}

		public decimal Gain_Increment
		{
			get
			{
				return new decimal(500, 0, 0, false, 3);
			}

		}

		public bool GainIndeterminate
		{
			get	{return GetGainIndeterminate();	}
		}

		/// <summary>
		/// Returns true as soon as any channel differs from the first in Gain, GainMin or GainMax.
		/// Example: gains -10, -10, -5 with equal limits return true at the third channel; an empty
		/// collection returns false.
		/// </summary>
		private bool GetGainIndeterminate()
		{
			bool first = true;
			decimal val = new decimal();
			decimal val_min = new decimal();
			decimal val_max = new decimal();

			foreach (CDialog360SpeakerOutput chan in _channels.Select(p => p.GetRoomRObject()))
			{
				if (first)
				{
					val = chan.Gain;
					val_min = chan.GainMin;
					val_max = chan.GainMax;
					first = false;
				}
				else if ((chan.Gain != val) || (chan.GainMin != val_min) || (chan.GainMax != val_max))
				{
					return true;
				}
			}

			return false;
		}

		#endregion

		#region GainMin

		//----------------------------------------------------------------------------------

		public decimal GainMin
		{
			get
			{
				return ReferenceGainMin();
			}
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group) 
						&& (EditMode != EEditMode.Normal))
					{
						SetGroupGainMin(value);
					}
					else if (IsAutoApply) SetCommonGainMin(value);
					else SetReferenceGainMin(value);
				}
			}
		}

		private decimal ReferenceGainMin()
		{
			return (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMin;
		}

		private void SetCommonGainMin(decimal value)
		{
			foreach (IWPropertyChannel chan in _channels)
			{
				(chan.GetRoomRObject() as CDialog360SpeakerOutput).GainMin = value;
			}
		}

		private void SetReferenceGainMin(decimal value)
		{
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMin = value;
		}

		/// <summary>
		/// Group write for GainMin, with the same set-then-clear order as the other group setters.
		/// </summary>
		private void SetGroupGainMin(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMin = value;
			Reference.GroupName = String.Empty;
			Reference.GroupID = 0;
		}


		#endregion

		#region GainMax

		//----------------------------------------------------------------------------------

		public decimal GainMax
		{
			get
			{
				return ReferenceGainMax();
			}
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group)
						&& (EditMode != EEditMode.Normal))
					{
						SetGroupGainMax(value);
					}
					else if (IsAutoApply) SetCommonGainMax(value);
					else SetReferenceGainMax(value);
				}
			}
		}

		private decimal ReferenceGainMax()
		{
			return (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMax;
		}

		private void SetCommonGainMax(decimal value)
		{
			foreach (IWPropertyChannel chan in _channels)
			{
				(chan.GetRoomRObject() as CDialog360SpeakerOutput).GainMax = value;
			}
		}

		private void SetReferenceGainMax(decimal value)
		{
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMax = value;
		}

		/// <summary>
		/// Group write for GainMax, with the same set-then-clear order as the other group setters.
		/// </summary>
		private void SetGroupGainMax(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMax = value;
			Reference.GroupName = String.Empty;
			Reference.GroupID = 0;
		}


		#endregion

		#region Polarity

		//
		// EActiveState Polarity
		//
		//----------------------------------------------------------------------------------

		public bool RangeIndeterminate
		{
			get { return GetRangeIndeterminate(); }
		}

		/// <summary>
		/// Stores the first channel's GainMax in val_min and its GainMin in val_max, then checks
		/// every channel, including the first, against that pair. The first channel always matches
		/// itself, so only a later channel with different limits returns true.
		/// </summary>
		private bool GetRangeIndeterminate()
		{
			bool first = true;
			decimal val_min = new decimal();
			decimal val_max = new decimal();

			foreach (CDialog360SpeakerOutput chan in _channels.Select(p => p.GetRoomRObject()))
			{
				if (first)
				{
					val_min = chan.GainMax;
					val_max = chan.GainMin;
					first = false;
				}
				if ((chan.GainMax != val_min) || (chan.GainMin != val_max))
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Group property types use the group brush resource; every other type uses the single
		/// speaker-output brush. Both come from the application resources.
		/// </summary>
		public Brush ChannelColor
		{
			get
			{
				if (_propertyType == EPropertyType.Group)
				{
					return (Brush)Application.Current.Resources["SpeakerOutputGroupColorBrush"];
				}
				else
				{
					return (Brush)Application.Current.Resources["SpeakerOutputColorBrush"];
				}
			}
		}
		
		public ControlsCommon.EActiveState Polarity
		{
			get
			{
				return ReferencePolarity();
			}
			set
			{
				if (!_remoteChange)
				{
					if ((_propertyType == EPropertyType.Group)
						&& (EditMode != EEditMode.Normal))
					{
						SetGroupPolarity(value);
					}
					else if (IsAutoApply) SetCommonPolarity(value);
					else SetReferencePolarity(value);
				}
			}
		}

		/// <summary>
		/// Same first-versus-rest byte comparison as MuteIndeterminate, applied to Polarity.
		/// </summary>
		public bool PolarityIndeterminate
		{
			get
			{
				bool first = true;
				byte val = new byte();

				foreach (CDialog360SpeakerOutput chan in _channels.Select(p => p.GetRoomRObject()))
				{
					if (first)
					{
						val = chan.Polarity;
						first = false;
					}
					else if (chan.Polarity != val)
					{
						return true;
					}
				}

				return false;
			}
		}

		private ControlsCommon.EActiveState ReferencePolarity()
		{
			return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Polarity);
		}

		private void SetCommonPolarity(ControlsCommon.EActiveState value)
		{
			byte val = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

			foreach (IWPropertyChannel chan in _channels)
			{
				(chan.GetRoomRObject() as CDialog360SpeakerOutput).Polarity = val;
			}
		}

		private void SetReferencePolarity(ControlsCommon.EActiveState value)
		{
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Polarity = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
		}

		/// <summary>
		/// Polarity group write with the same tagging order as SetGroupGain.
		/// </summary>
		private void SetGroupPolarity(ControlsCommon.EActiveState value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Polarity = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
			Reference.GroupName = String.Empty;
			Reference.GroupID = 0;
		}

		#endregion
		//----------------------------------------------------------------------------------

		#region Filters

		public ControlsCommon.EActiveState FilterStatus
		{
			// On when at least one Reference filter has a nonzero FilterType and Enable equal to
			// 1; Off otherwise, including for an empty filter list. Only Reference is read, not
			// the other channels.
			get
			{
				foreach (CFilter f in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
				{
					if ((f.FilterType != 0) &&
						(f.Enable == 1))
					{
						return ControlsCommon.EActiveState.On;
					}
				}
				return ControlsCommon.EActiveState.Off;
			}
		}

		public bool FiltersIndeterminate
		{
			get
			{
				// Walks filter positions up to Reference's filter count and, at each one, compares
				// each channel from index 1 on with channel 0 using Equals, so every channel's
				// Filters list needs at least that many entries. With fewer than two channels the
				// inner loop never runs and the result is false.
				for (int i = 0; i < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
				{
					for (int j = 1; j < _channels.Count; j++)
					{
						if (!(_channels[j].GetRoomRObject() as IHaveRFilters).Filters[i].Equals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i]))
						{
							return true;
						}
					}
				}
				return false;
			}
		}

		#endregion
		//----------------------------------------------------------------------------------

		#region Get_Meters
		//----------------------------------------------------------------------------------

 		public decimal PostProcessMeterLevel
		{
			// Meter values are read from Reference on demand; Channel_PropertyChanged raises the
			// matching names so the view rereads them.
			get { return (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).PostProcessMeter.Level; }
		}

		public decimal PreGainMeterLevel
		{
			get { return (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).PreGainMeter.Level; }
		}

		public EAudioPresenceValue AudioPresenceValue
        {
            // PresenceValue is cast directly to EAudioPresenceValue, so its numeric values map one
            // to one onto the enum members.
            get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).AudioPresence.PresenceValue; }
        }
		#endregion

		#region Get Visible
		//----------------------------------------------------------------------------------

		public bool IsRefsVisible
		{
			// Reference controls are shown only for a single property type, never for groups.
			get { return (_propertyType == EPropertyType.Single); }
		}

		#endregion

		#region Commands
		#region AudioFilterCommand and Methods

		/// <summary>
		/// Created on first read and reused afterwards; its CanExecute predicate always returns
		/// true.
		/// </summary>
		Common.RelayCommand _AudioFilterCommand = null;
		public ICommand AudioFilterProperties
		{
			get
			{
				if (null == _AudioFilterCommand)
				{
					_AudioFilterCommand = new Common.RelayCommand(param => this.ShowAudioFilterProperties(param),
											//Purpose: Predicate to determine if context menu should be visible
											param => true);
				}
				return _AudioFilterCommand;
			}
		}

		/// <summary>
		/// The command parameter is the control the filter window is placed against, and a null
		/// parameter does nothing. Only AudioFilterVM's construction is relied on here, and the
		/// instance is disposed right after the constructor returns.
		/// </summary>
		private void ShowAudioFilterProperties(object e)
		{
			if (e == null) return;

			Control _controlForWindow = e as Control;

			AudioFilterVM _view = new AudioFilterVM(_propertyBase, AdornedLocationElement, 
				_controlForWindow, Reference, IsAutoApply, EditMode, Context);

			if (_view != null) _view.Dispose();
		}

		#endregion

		#region ApplyRefFilterCommand and Methods

		private ICommand _applyRefFilterCommand;
		public ICommand ApplyRefFilterCommand
		{
			get
			{
				if (_applyRefFilterCommand == null)
				{
					// CanExecute is true only with more than one channel, as with every ApplyRef
					// command, since copying Reference values needs other channels to receive
					// them.
					_applyRefFilterCommand = new RelayCommand(param => ExecuteApplyRefFilterCommand(param), param => CanApplyRefFilterCommand(param));
				}
				return _applyRefFilterCommand;
			}
		}

		private void ExecuteApplyRefFilterCommand(object e)
		{
			// The busy state is set before any filter writes start.
			UIServices.SetBusyState();

			if ((_propertyType == EPropertyType.Group)
				&& (EditMode != EEditMode.Normal))
			{
				// Group path: each Reference filter is tagged with the group ID and name,
				// resubmitted with its own Payload through SetPayloadData, then untagged, while
				// Reference carries the same tags around the whole loop. The loop length comes
				// from the first channel's filter count.
				if (_channels.Count > 0)
				{
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					for (int i = 0; i < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
					{
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = GroupID;
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = ChannelName;
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = String.Empty;
						(Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = 0;
					}
					Reference.GroupName = String.Empty;
					Reference.GroupID = 0;
				}
			}
			else 
			{
				// Non-group path: each channel's filter at position i receives the Payload of
				// Reference's filter at that position, so Reference needs at least as many filters
				// as each channel.
				foreach (IWPropertyChannel chan in _channels)
				{
					IHaveRFilters chan_f = (IHaveRFilters)chan.GetRoomRObject();
					for (int i = 0; i < chan_f.Filters.Count; i++)
					{
						chan_f.Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
					}
				}
			}
			// Only FiltersIndeterminate is raised here; FilterStatus is refreshed through
			// Filter_PropertyChanged events from the filters.
			RaisePropertyChanged("FiltersIndeterminate");
		}

		public bool CanApplyRefFilterCommand(object e)
		{
			return (_channels.Count > 1);
		}


		#endregion

		#region ApplyRefGainCommand and Methods

		private ICommand _applyRefGainCommand;
		public ICommand ApplyRefGainCommand
		{
			get
			{
				if (_applyRefGainCommand == null)
				{
					_applyRefGainCommand = new RelayCommand(param => ExecuteApplyRefGainCommand(param), param => CanApplyRefGainCommand(param));
				}
				return _applyRefGainCommand;
			}
		}

		private void ExecuteApplyRefGainCommand(object e)
		{
			UIServices.SetBusyState();

			if ((_propertyType == EPropertyType.Group)
				&& (EditMode != EEditMode.Normal))
			{
				if (_channels.Count > 0)
				{
					// Group path rewrites Reference's own Gain, GainMax and GainMin while
					// Reference is tagged with the group, so each current value goes out as a
					// group write, in that order.
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Gain = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Gain;
					(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMax = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMax;
					(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMin = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMin;
					Reference.GroupName = String.Empty;
					Reference.GroupID = 0;
				}
			}
			else 
			{
				// Non-group path copies Reference's gain and limits onto every channel: Gain
				// first, then GainMax, then GainMin.
				foreach (CDialog360SpeakerOutput chan in _channels.Select(p => p.GetRoomRObject()))
				{
					chan.Gain = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Gain;
					chan.GainMax = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMax;
					chan.GainMin = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).GainMin;
				}
			}
			// Only GainIndeterminate is raised here; RangeIndeterminate is refreshed by the
			// channel gain events.
			RaisePropertyChanged("GainIndeterminate");
		}

		public bool CanApplyRefGainCommand(object e)
		{
			return (_channels.Count > 1);
		}

		#endregion

		#region ApplyRefMuteCommand and Methods

		private ICommand _applyRefMuteCommand;
		public ICommand ApplyRefMuteCommand
		{
			get
			{
				if (_applyRefMuteCommand == null)
				{
					_applyRefMuteCommand = new RelayCommand(param => ExecuteApplyRefMuteCommand(param), param => CanApplyRefMuteCommand(param));
				}
				return _applyRefMuteCommand;
			}
		}

		private void ExecuteApplyRefMuteCommand(object e)
		{
			UIServices.SetBusyState();

			if ((_propertyType == EPropertyType.Group)
				&& (EditMode != EEditMode.Normal))
			{
				if (_channels.Count > 0)
				{
					// Reassigns Reference's Mute to itself while Reference is tagged with the
					// group, sending the current value as a group write.
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Mute = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Mute;
					Reference.GroupName = String.Empty;
					Reference.GroupID = 0;
				}
			}
			else 
			{
				// Copies Reference's Mute byte onto every channel.
				foreach (IWPropertyChannel chan in _channels)
				{
					(chan.GetRoomRObject() as CDialog360SpeakerOutput).Mute = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Mute;
				}
			}
			RaisePropertyChanged("MuteIndeterminate");
		}

		public bool CanApplyRefMuteCommand(object e)
		{
			return (_channels.Count > 1);
		}

		#endregion

		#region ApplyRefPolarityCommand and Methods

		private ICommand _applyRefPolarityCommand;
		public ICommand ApplyRefPolarityCommand
		{
			get
			{
				if (_applyRefPolarityCommand == null)
				{
					_applyRefPolarityCommand = new RelayCommand(param => ExecuteApplyRefPolarityCommand(param), param => CanApplyRefPolarityCommand(param));
				}
				return _applyRefPolarityCommand;
			}
		}

		private void ExecuteApplyRefPolarityCommand(object e)
		{
			UIServices.SetBusyState();

			if ((_propertyType == EPropertyType.Group)
				&& (EditMode != EEditMode.Normal))
			{
				if (_channels.Count > 0)
				{
					// Reassigns Reference's Polarity to itself under the group tags, sending the
					// current value as a group write.
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Polarity = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Polarity;
					Reference.GroupName = String.Empty;
					Reference.GroupID = 0;
				}
			}
			else 
			{
				// Copies Reference's Polarity byte onto every channel.
				foreach (IWPropertyChannel chan in _channels)
				{
					(chan.GetRoomRObject() as CDialog360SpeakerOutput).Polarity = (Reference?.GetRoomRObject() as CDialog360SpeakerOutput).Polarity;
				}
			}
			RaisePropertyChanged("PolarityIndeterminate");
		}

		public bool CanApplyRefPolarityCommand(object e)
		{
			return (_channels.Count > 1);
		}

		#endregion
		#endregion
		//----------------------------------------------------------------------------------

		#region Properties Window

		private void ShowOutputRefs(object e)
		{
			// Opens the references dialog only for a single property type, for the logical
			// component looked up by Reference's Name in the physical room; ShowDialog blocks
			// until the window closes.
			if (_propertyType == EPropertyType.Single)
			{
				OutputReferencesDlg setWindow = new OutputReferencesDlg(KernelMgr, Kernel, PhysicalRoom, PhysicalRoom.GetLogicalComponent(Reference.Name));
				setWindow.ShowDialog();
			}
		}

		#endregion
		//-------------------------------------------------------------

	}
}

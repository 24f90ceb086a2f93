/*
 * Presents one or more aux-receive channels as a single set of mute and gain values for a WPF
 * view, built around a reference channel and the cached _channels collection. Getters read the
 * reference channel's room object. Each setter sends the user's value one of three ways: as a
 * group command tagged with the group ID and name, to every cached channel when auto-apply is on,
 * or to the reference only. Change notifications from the property base and from the channels are
 * passed on as view-model property changes. Meter and audio-presence reporting are switched on
 * while a reference is attached and switched off before it is replaced or disposed.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common.Helpers;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// View model behind the HuddleAuxReceive view; every constructor sets Context, subscribes to
    /// the property base and then runs InitializeContructor, so the view and the event hooks exist
    /// before any binding reads a value.
    /// </summary>
    public class HuddleAuxReceiveVM : PropertyBaseVM
	{
		//Private Member-Attributes
		//======================================================================
		bool		_remoteChange;
		/// <summary>
		/// Both commands are created on first access and then cached, so the view always binds to
		/// the same instance.
		/// </summary>
		ICommand	_applyRefGainCommand;
		ICommand	_applyRefMuteCommand;

		//Constructors / Destructors
		//======================================================================
		/// <summary>
		/// Constructor for a group container with dialog support.
		/// </summary>
		/// <param name="propertyBase"></param>
		/// <param name="reference"></param>
		public HuddleAuxReceiveVM(IPropertyBase propertyBase, IWPropertyChannel reference)
			: base(propertyBase, reference)
		{
			// This overload fixes the layout to Dialog; the other overloads take the context as a
			// parameter, defaulting to Adorner.
			Context = EExtendedPropertiesLayoutType.Dialog;
			(_propertyBase as INotifyPropertyChanged).PropertyChanged += property_PropertyChanged;
			InitializeContructor();
		}

		/// <summary>
		/// Constructor for a group container with dialog support.
		/// </summary>
		/// <param name="propertyBase"></param>
		/// <param name="reference"></param>
		/// <param name="context"></param>
		public HuddleAuxReceiveVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
			: base(propertyBase, reference)
		{
			Context = context;
			(_propertyBase as INotifyPropertyChanged).PropertyChanged += property_PropertyChanged;
			InitializeContructor();
		}

		/// <summary>
		/// Constructor for a group container with dialog support.
		/// </summary>
		/// <param name="propertyBase"></param>
		/// <param name="reference"></param>
		/// <param name="context"></param>
		/// <param name="editMode"></param>
		/// <param name="canEditRuntime"></param>
		public HuddleAuxReceiveVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
		  EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
			: base(propertyBase, reference, editMode, canEditRuntime)
		{
			Context = context;
			(_propertyBase as INotifyPropertyChanged).PropertyChanged += property_PropertyChanged;
			InitializeContructor();
		}

		/// <summary>
		/// Constructor for an original control instance.
		/// </summary>
		/// <param name="commMgr"></param>
		/// <param name="kernelMgr"></param>
		/// <param name="kernel"></param>
		/// <param name="physRoom"></param>
		/// <param name="subroom"></param>
		/// <param name="propertyBase"></param>
		/// <param name="reference"></param>
		/// <param name="context"></param>
		/// <param name="editMode"></param>
		/// <param name="canEditRuntime"></param>
		/// <param name="allowExpandingGroups"></param>
		public HuddleAuxReceiveVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference,
		  EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
		  EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
			: base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
		{
			Context = context;
			(_propertyBase as INotifyPropertyChanged).PropertyChanged += property_PropertyChanged;
			InitializeContructor();
		}

		/// <summary>
		/// Generic constructor functions.
		/// </summary>
		void InitializeContructor()
		{
			// Subscribe to collection changes first so channels added later also get hooked; the
			// loop below hooks the channels already present.
			_channels.CollectionChanged += _channels_CollectionChanged;

			foreach (IWPropertyChannel item in _channels)
			{
				(item as INotifyPropertyChanged).PropertyChanged += channel_PropertyChanged;
			}

			//Attach view
			_vChannel = new View.HuddleAuxReceive { DataContext = this };

			//Set context
			//----------------------------------------------------------------------
			if (Context == EExtendedPropertiesLayoutType.Dialog)
			{
				// In a dialog the view sits left-aligned with a 10-unit bottom margin to separate
				// it from the content that follows.
				ViewChannel.Margin = new Thickness(0, 0, 0, 10);
				ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
			}
			
			//Locate adorner
			AdornedLocationElement = ((_vChannel as View.HuddleAuxReceive).viewBox as FrameworkElement);

			//Enable metering & presence detection
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CHuddleAuxReceive).MetersEnable = true;
				(Reference?.GetRoomRObject() as CHuddleAuxReceive).AudioPresence.Enable = true;
			}
		}

		/// <summary>
		/// Destructor
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose (bool disposing)
		{
			//Disable metering & presence detection
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CHuddleAuxReceive).MetersEnable = false;
				(Reference?.GetRoomRObject() as CHuddleAuxReceive).AudioPresence.Enable = false;
			}

			//Unhook event-handlers
			_channels.CollectionChanged -= _channels_CollectionChanged;
			// Mirrors the subscription made in the constructors, so the disposed view model no
			// longer receives property-base events.
			_propertyBase.PropertyChanged -= property_PropertyChanged;

			// Mirrors the per-channel hookup made in InitializeContructor, so cached channels stop
			// calling back into the disposed view model.
			foreach (IWPropertyChannel item in _channels)
			{
				(item as INotifyPropertyChanged).PropertyChanged -= channel_PropertyChanged;
			}

			//Call base-class version
			base.Dispose(disposing);
		}

		/// <summary>
		/// Pre-processing before changing the <see cref="IWPropertyChannel"/> reference.
		/// </summary>
		protected override void ReferenceChanging()
		{
			//Disable metering & presence detection
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CHuddleAuxReceive).MetersEnable = false;
				(Reference?.GetRoomRObject() as CHuddleAuxReceive).AudioPresence.Enable = false;
			}
		}

		/// <summary>
		/// Post-processing after changing the <see cref="IWPropertyChannel"/> reference.
		/// </summary>
		protected override void ReferenceChanged()
		{
			//Enable metering & presence detection
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CHuddleAuxReceive).MetersEnable = true;
				(Reference?.GetRoomRObject() as CHuddleAuxReceive).AudioPresence.Enable = true;
			}
		}

		//Event-Handlers
		//======================================================================
		/// <summary>
		/// Handle collection changes for our channels cache.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// NewItems and OldItems are null for a reset or when an action has no items on that
			// side, so each is checked before use.
			if (e.NewItems != null)
			{
				// The foreach casts each room object to CHuddleAuxReceive, so every added channel
				// must carry a room object of that type; the handler is attached to that room
				// object.
				foreach (CHuddleAuxReceive item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
				{
					(item as INotifyPropertyChanged).PropertyChanged += channel_PropertyChanged;
				}
			}

			if (e.OldItems != null)
			{
				// Removed channels are unhooked the same way, so they stop reaching
				// channel_PropertyChanged.
				foreach (CHuddleAuxReceive item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
				{
					(item as INotifyPropertyChanged).PropertyChanged -= channel_PropertyChanged;
				}
			}
		}

		/// <summary>
		/// Transparently handle various channel state changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Only Name and LiveStatus changes on the property base are passed on; any other
			// property name is ignored here.
			switch (e.PropertyName)
			{
				case "Name":
					RaisePropertyChanged("Name");
					break;
				case "LiveStatus":
					RaisePropertyChanged("LiveStatus");
					break;
			}
		}

		/// <summary>
		/// Track changes on the <see cref="IWPropertyChannel"/> reference and pass-up notifications.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Marks the notifications below as remote, so any Mute or Gain setter called while
			// they are raised does nothing instead of writing the value back to the channels; the
			// flag is cleared once the switch completes.
			_remoteChange = true;

			switch (e.PropertyName)
			{
				case "Mute":
					RaisePropertyChanged("Mute");
					RaisePropertyChanged("MuteIndeterminate");
					break;
				// A change to any one of the three gain values can change both indeterminate
				// checks, so all gain-related properties are refreshed together.
				case "Gain":
				case "GainMax":
				case "GainMin":
					RaisePropertyChanged("Gain");
					RaisePropertyChanged("GainMax");
					RaisePropertyChanged("GainMin");
					RaisePropertyChanged("GainIndeterminate");
					RaisePropertyChanged("RangeIndeterminate");
					break;
				case "ChannelName":
					RaisePropertyChanged("ChannelName");
					break;
				case "InputMeterLevel":
					RaisePropertyChanged("InputMeterLevel");
					break;
				case "AudioPresenceValue":
					RaisePropertyChanged("AudioPresenceValue");
					break;
				// An empty property name tells bound views that every property of this object has
				// changed.
				case "HuddleAuxReceive":
					RaisePropertyChanged(string.Empty);
					break;
			}

			_remoteChange = false;
		}

		//Properties
		//======================================================================
		#region -- Content --

		public EActiveState Mute
		{
			// Reads the reference channel only; with several channels, MuteIndeterminate shows
			// whether the others differ from what is displayed here.
			get { return ReferenceMute(); }
			set
			{
				// Ignored while a channel notification is being passed on; otherwise a group in a
				// non-normal edit mode sends a group command, auto-apply writes all cached
				// channels, and any other case writes the reference alone.
				if (!_remoteChange)
				{
					//Response to user interaction
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
						SetGroupMute(value);
					else if (IsAutoApply)
						SetCommonMute(value);
					else
						SetReferenceMute(value);
				}
			}
		}

		public bool MuteIndeterminate
		{
			get
			{
				// Takes the first channel's Mute as the baseline and returns true at the first
				// channel that differs. Example: Mute values 1, 1, 0 return true on the third
				// channel; an empty collection or a single channel returns false.
				bool switchFlag = true;
				byte firstValue = 0;

				foreach (CHuddleAuxReceive item in _channels.Select(p => p.GetRoomRObject()))
				{
					if (switchFlag)
					{
						firstValue = item.Mute;
						switchFlag = false;
					}

					if (item.Mute != firstValue)
						return true;
				}

				return false;
			}
		}

		EActiveState ReferenceMute()
		{
			// The raw Mute byte of the room object is converted to EActiveState through the shared
			// helper before it reaches the view.
			return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleAuxReceive).Mute);
		}

		void SetCommonMute(EActiveState value)
		{
			// The value is converted once and then written to every cached channel, the reference
			// included if it is one of them.
			byte newValue = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

			foreach (IWPropertyChannel item in _channels)
			{
				(item.GetRoomRObject() as CHuddleAuxReceive).Mute = newValue;
			}
		}

		void SetReferenceMute(EActiveState value)
		{
			(Reference?.GetRoomRObject() as CHuddleAuxReceive).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
		}

		/// <summary>
		/// Tags the reference with the group's ID and name for a single write so the write is
		/// presented as a group command, then resets both to empty and 0 so later writes on the
		/// reference are not tagged.
		/// </summary>
		void SetGroupMute(EActiveState value)
		{
			//Command presentation
			Reference.GroupName = ChannelName;
			Reference.GroupID = GroupID;

			//Set property or channel...
			(Reference?.GetRoomRObject() as CHuddleAuxReceive).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

			//Restore object state
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		public decimal Gain
		{
			get { return ReferenceGain(); }
			set
			{
				// Same dispatch as Mute: suppressed while notifications are being passed on, then
				// a group command, all channels, or the reference alone.
				if (!_remoteChange)
				{
					//Response to user interaction
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
						SetGroupGain(value);
					else if (IsAutoApply)
						SetCommonGain(value);
					else
						SetReferenceGain(value);
				}
			}
		}

		decimal ReferenceGain()
		{
			return (Reference?.GetRoomRObject() as CHuddleAuxReceive).Gain;
		}

		/// <summary>
		/// Writes the same gain to every cached channel in collection order.
		/// </summary>
		void SetCommonGain(decimal value)
		{
			foreach (IWPropertyChannel item in _channels)
			{
				(item.GetRoomRObject() as CHuddleAuxReceive).Gain = value;
			}
		}

		void SetReferenceGain(decimal value)
		{
			(Reference?.GetRoomRObject() as CHuddleAuxReceive).Gain = value;
		}

		/// <summary>
		/// Same tagging pattern as SetGroupMute, applied to Gain; here the ID is set before the
		/// name, and both are reset after the write.
		/// </summary>
		void SetGroupGain(decimal value)
		{
			//Command presentation
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;

			//Set property or channel...
			(Reference?.GetRoomRObject() as CHuddleAuxReceive).Gain = value;

			//Restore object state
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		//=== Gain range...
		public decimal Gain_Min
		{
			// Fixed bounds that do not depend on a channel's own GainMin and GainMax: from -65 to
			// 20 in 0.5 steps gives 170 steps.
			get { return -65; }
		}

		public decimal Gain_Max
		{
			get { return 20; }
		}

		public decimal Gain_Increment
		{
			get { return (decimal)0.5; }
		}

		//Properties: Indeterminate booleans...
		public bool GainIndeterminate
		{
			get { return GetGainIndeterminate(); }
		}

		bool GetGainIndeterminate()
		{
			// Like MuteIndeterminate, but compares Gain, GainMin and GainMax of every channel
			// against the first; a mismatch in any one returns true. Example: two channels with
			// gain 0 but GainMax 20 and 10 return true at the second channel.
			bool switchFlag = true;
			decimal firstValue = 0;
			decimal originalMin = 0;
			decimal originalMax = 0;

			foreach (CHuddleAuxReceive item in _channels.Select(p => p.GetRoomRObject()))
			{
				if (switchFlag)
				{
					firstValue = item.Gain;
					originalMin = item.GainMin;
					originalMax = item.GainMax;
					switchFlag = false;
				}

				if (item.Gain != firstValue || item.GainMin != originalMin || item.GainMax != originalMax)
					return true;
			}

			return false;
		}

		public decimal GainMin
		{
			get { return ReferenceGainMin(); }
			set
			{
				// The GainMin and GainMax setters follow the same three-way dispatch as Gain, each
				// with its own group, common and reference writer.
				if (!_remoteChange)
				{
					//Response to user interaction
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
						SetGroupGainMin(value);
					else if (IsAutoApply)
						SetCommonGainMin(value);
					else
						SetReferenceGainMin(value);
				}
			}
		}

		decimal ReferenceGainMin()
		{
			return (Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMin;
		}

		void SetCommonGainMin(decimal value)
		{
			foreach (IWPropertyChannel item in _channels)
			{
				(item.GetRoomRObject() as CHuddleAuxReceive).GainMin = value;
			}
		}

		void SetReferenceGainMin(decimal value)
		{
			(Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMin = value;
		}

		/// <summary>
		/// Tags the reference with the group ID and name only around the GainMin write, matching
		/// SetGroupGain.
		/// </summary>
		void SetGroupGainMin(decimal value)
		{
			//Command presentation
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;

			//Set property or channel...
			(Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMin = value;

			//Restore object state
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		public decimal GainMax
		{
			get { return ReferenceGainMax(); }
			set
			{
				if (!_remoteChange)
				{
					//Response to user interaction
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
						SetGroupGainMax(value);
					else if (IsAutoApply)
						SetCommonGainMax(value);
					else
						SetReferenceGainMax(value);
				}
			}
		}

		decimal ReferenceGainMax()
		{
			return (Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMax;
		}

		void SetCommonGainMax(decimal value)
		{
			foreach (IWPropertyChannel item in _channels)
			{
				(item.GetRoomRObject() as CHuddleAuxReceive).GainMax = value;
			}
		}

		void SetReferenceGainMax(decimal value)
		{
			(Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMax = value;
		}

		void SetGroupGainMax(decimal value)
		{
			//Command presentation
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;

			//Set property or channel...
			(Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMax = value;

			//Restore object state
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		#endregion

		#region -- Other --
		public Brush ChannelColor
		{
			get
			{
				// Groups and single channels get different brushes from the application resources;
				// a resource that is not a Brush yields null through the as-cast.
				if (_propertyType == EPropertyType.Group)
					return Application.Current.Resources["AuxRxGroupColorBrush"] as Brush;
				else
					return Application.Current.Resources["AuxRxColorBrush"] as Brush;
			}
		}

		public decimal InputMeterLevel
		{
			// Read from the reference only; meters are enabled on the reference when available,
			// and updates arrive through the InputMeterLevel notification.
			get { return (Reference?.GetRoomRObject() as CHuddleAuxReceive).InputMeter.Level; }
		}

		public  EAudioPresenceValue  AudioPresenceValue
		{
			// The room object's presence value is cast directly to EAudioPresenceValue, so its
			// numeric values must line up with that enum.
			get	{ return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CHuddleAuxReceive).AudioPresence.PresenceValue; }
		}

		#endregion

		//Commands
		//======================================================================
		#region -- Apply Ref Gain Command --

		public ICommand ApplyRefGainCommand
		{
			get
			{
				if (_applyRefGainCommand == null)
				{
					// Execution and availability are both handed to this instance's methods, so
					// CanApplyRefGainCommand decides when the button is enabled.
					_applyRefGainCommand = new Common.RelayCommand(param => this.ExecuteApplyRefGainCommand(param), param => this.CanApplyRefGainCommand(param));
				}
				return _applyRefGainCommand;
			}
		}

		void ExecuteApplyRefGainCommand (object e)
		{
			// Signals a busy UI through the shared helper before the channel writes begin.
			Common.Helpers.UIServices.SetBusyState();

			//Content: Gain command...
			//---------------------------------------
			if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
			{
				// In group edit mode the reference's own gain, maximum and minimum are written
				// back to itself while tagged with the group ID and name, so the current values go
				// out as group commands instead of being copied channel by channel; nothing
				// happens with an empty collection.
				if (_channels.Count > 0)
				{
					//Command presentation
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;

					(Reference?.GetRoomRObject() as CHuddleAuxReceive).Gain = (Reference?.GetRoomRObject() as CHuddleAuxReceive).Gain;
					(Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMax = (Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMax;
					(Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMin = (Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMin;

					//Restore object state
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
			}
			else
			{
				// Otherwise the reference's Gain, GainMax and GainMin are copied onto every cached
				// channel in that order, the reference included if it is in the collection.
				foreach (CHuddleAuxReceive item in _channels.Select(p => p.GetRoomRObject()))
				{
					item.Gain = (Reference?.GetRoomRObject() as CHuddleAuxReceive).Gain;
					item.GainMax = (Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMax;
					item.GainMin = (Reference?.GetRoomRObject() as CHuddleAuxReceive).GainMin;
				}
			}

			//Alert UI of update...
			RaisePropertyChanged("GainIndeterminate");
		}

		public bool CanApplyRefGainCommand(object e)
		{
			// With a single channel there is nothing to align, so the command needs at least two
			// cached channels.
			return (_channels.Count > 1);
		}

		#endregion

		#region -- Apply Ref Mute Command --

		public ICommand ApplyRefMuteCommand
		{
			get
			{
				if (_applyRefMuteCommand == null)
				{
					_applyRefMuteCommand = new Common.RelayCommand(param => this.ExecuteApplyRefMuteCommand(param), param => this.CanApplyRefMuteCommand(param));
				}
				return _applyRefMuteCommand;
			}
		}

		void ExecuteApplyRefMuteCommand (object e)
		{
			Common.Helpers.UIServices.SetBusyState();

			//Content: Mute command...
			//---------------------------------------
			if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
			{
				// Same pattern as the gain command: the reference's Mute is written back to itself
				// under the group tags, and the step is skipped when the collection is empty.
				if (_channels.Count > 0)
				{
					//Command presentation
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;

					(Reference?.GetRoomRObject() as CHuddleAuxReceive).Mute = (Reference?.GetRoomRObject() as CHuddleAuxReceive).Mute;

					//Restore object state
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
			}
			else
			{
				// Outside group editing each cached channel receives the reference's raw Mute
				// byte, with no conversion through EActiveState.
				foreach (CHuddleAuxReceive item in _channels.Select(p => p.GetRoomRObject()))
				{
					item.Mute = (Reference?.GetRoomRObject() as CHuddleAuxReceive).Mute;
				}
			}

			//Alert UI of update...
			RaisePropertyChanged("MuteIndeterminate");
		}

		public bool CanApplyRefMuteCommand(object e)
		{
			// Enabled only with two or more cached channels, the same rule as the gain command.
			return (_channels.Count > 1);
		}
		#endregion
	}
}

/*
 * Presents the aux transmit settings of one or more channels to a WPF view. Mute, Gain, GainMin
 * and GainMax are read from the Reference channel's room object. Writes go to a group, to every
 * channel, or to the Reference alone, depending on property type, edit mode and IsAutoApply. The
 * view model subscribes to the property base and to each channel, including channels added later,
 * and turns their change notifications into its own PropertyChanged events, with _remoteChange
 * blocking the setters during that relay. Meters and audio presence on the Reference's room object
 * are switched on at construction when AreMetersAvailable is true and switched off at Dispose, and
 * two commands copy the Reference's gain or mute onto the other channels.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using PropertyChannels.Helpers;
using PropertyChannels.View;
using RmrProtocol_V10;
using C1_WPFControlsLibrary.ControlsCommon;
using PropertyChannels.Enumerations;
using Common;
using Common.Helpers;

namespace PropertyChannels.ViewModel
{
	/// <summary>
	/// _channels, Reference, _propertyType, EditMode, IsAutoApply, GroupID and RaisePropertyChanged
	/// are all inherited through PropertyBaseVM, since none are declared here.
	/// </summary>
	public class HuddleAuxTransmitVM : PropertyBaseVM
	{
		#region Fields

		/// <summary>
		/// True only while channel_PropertyChanged relays a channel notification; the Mute and gain
		/// setters ignore incoming values while it is set, so values pushed in during the relay are
		/// not written back to the channels.
		/// </summary>
		bool _remoteChange = false;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Fixes Context to Dialog whatever the caller wants; the other constructors take Context
		/// as an argument. Every constructor subscribes to the property base before
		/// InitializeContructor wires up the channels and builds the view.
		/// </summary>
		public HuddleAuxTransmitVM(PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference)
			: base(propertyBase, reference)
		{
			Context = EExtendedPropertiesLayoutType.Dialog;
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
			InitializeContructor();
		}

		public HuddleAuxTransmitVM(PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
			: base(propertyBase, reference)
		{
			Context = context;
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
			InitializeContructor();
		}

		public HuddleAuxTransmitVM(PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
			: base(propertyBase, reference, editMode, canEditRuntime)
		{
			Context = context;
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
			InitializeContructor();
		}

		public HuddleAuxTransmitVM(ICommunicationManager commMgr, Model.Interfaces.IKernelManager kernelMgr, Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.Config config, PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
			: base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
		{
			Context = context;
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
			InitializeContructor();
		}

		/// <summary>
		/// Must run after Context is assigned, because the Dialog margin and alignment depend on
		/// it. It subscribes to collection changes first so channels added later also get
		/// channel_PropertyChanged, then hooks the channels already present.
		/// </summary>
		private void InitializeContructor()
		{
			_channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
			foreach (IWPropertyChannel channel in _channels)
			{
				((INotifyPropertyChanged)channel).PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
			}

			// The view is created here and bound to this instance; its viewBox becomes
			// AdornedLocationElement.
			_vChannel = new HuddleAuxTransmit();
			_vChannel.DataContext = this;

			if (Context == EExtendedPropertiesLayoutType.Dialog)
			{
				// In Dialog layout the view gets a 10-unit bottom margin and is left-aligned;
				// other contexts keep the view's defaults.
				ViewChannel.Margin = new Thickness(0, 0, 0, 10);
				ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
			}
			AdornedLocationElement = (_vChannel as HuddleAuxTransmit).viewBox;

			// Meters and audio presence are enabled on the Reference's room object only; the other
			// channels in _channels are left unchanged.
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CHuddleAuxTransmit).MetersEnable = true;
				(Reference?.GetRoomRObject() as CHuddleAuxTransmit).AudioPresence.Enable = true;
			}
		}

		/// <summary>
		/// Undoes the constructor work: disables the Reference's meters, then detaches every
		/// handler before handing off to the base Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CHuddleAuxTransmit).MetersEnable = false;
				(Reference?.GetRoomRObject() as CHuddleAuxTransmit).AudioPresence.Enable = false;
			}
			// Removing with a freshly created delegate works because delegates compare equal by
			// target and method, so this matches the instance added earlier.
			_channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
			_propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
			foreach (IWPropertyChannel channel in _channels)
			{
				((INotifyPropertyChanged)channel).PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
			}
			base.Dispose(disposing);
		}

		#endregion Constructors

		/// <summary>
		/// Called before Reference switches; turns off meters and audio presence on the outgoing
		/// channel's room object.
		/// </summary>
		protected override void ReferenceChanging()
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CHuddleAuxTransmit).MetersEnable = false;
				(Reference?.GetRoomRObject() as CHuddleAuxTransmit).AudioPresence.Enable = false;
			}
		}

		protected override void ReferenceChanged()
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as CHuddleAuxTransmit).MetersEnable = false;
				(Reference?.GetRoomRObject() as CHuddleAuxTransmit).AudioPresence.Enable = false;
			}
		}

		/// <summary>
		/// Keeps channel subscriptions in step with _channels: added items are hooked and removed
		/// items unhooked. Items are cast to CHuddleAuxTransmit, so the cast throws for any other
		/// type.
		/// </summary>
		private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (object o in e.NewItems)
				{
					((CHuddleAuxTransmit)o).PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
				}
			}
			if (e.OldItems != null)
			{
				foreach (object o in e.OldItems)
				{
					((CHuddleAuxTransmit)o).PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
				}
			}
		}

		/// <summary>
		/// Forwards only Name and LiveStatus changes from the property base; every other name is
		/// ignored.
		/// </summary>
		private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			switch (e.PropertyName)
			{
				case "Name":
					RaisePropertyChanged("Name");
					return;
				case "LiveStatus":
					RaisePropertyChanged("LiveStatus");
					return;
			}
		}

		/// <summary>
		/// Relays a channel change as changes on this view model, with _remoteChange held true for
		/// the whole switch so setters triggered by the relay do nothing.
		/// </summary>
		private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true;
			switch (e.PropertyName)
			{
				case "Mute":
					RaisePropertyChanged("Mute");
					RaisePropertyChanged("MuteIndeterminate");
					break;
				// Any one of the three gain values raises all gain properties together, because
				// GainIndeterminate compares Gain, GainMin and GainMax across channels at once.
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
				case "OutputMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					break;
				case "AudioPresenceValue":
					RaisePropertyChanged(e.PropertyName);
					break;
				// An empty property name tells WPF bindings that every property on this object may
				// have changed.
				case "HuddleAuxTransmit":
					RaisePropertyChanged(string.Empty);
					break;
			}
			_remoteChange = false;
		}

		#region Mute Property

		/// <summary>
		/// Reads the Reference alone; when channels disagree, MuteIndeterminate reports it.
		/// </summary>
		public EActiveState Mute
		{
			get
			{
				return ReferenceMute();
			}
			set
			{
				// Group writes take priority over auto-apply: a group in any edit mode other than
				// Normal goes through SetGroupMute even when IsAutoApply is true. The gain setters
				// use the same order.
				if (!_remoteChange)
				{
					if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
					{
						SetGroupMute(value);
					}
					else if (IsAutoApply)
					{
						SetCommonMute(value);
					}
					else
					{
						SetReferenceMute(value);
					}
				}
			}

		}

		/// <summary>
		/// True as soon as any channel's Mute byte differs from the first channel's. For mute bytes
		/// 0, 0, 1 it returns true at the third channel; with zero or one channel no difference can
		/// be found and the result is false.
		/// </summary>
		public bool MuteIndeterminate
		{
			get
			{
				bool bFirstPass = true;
				byte firstValue = 0;

				foreach (CHuddleAuxTransmit reference in _channels.Select(p => p.GetRoomRObject()))
				{
					if (bFirstPass)
					{
						firstValue = reference.Mute;
						bFirstPass = false;
					}
					if (reference.Mute != firstValue)
					{
						return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Converts the Reference's raw Mute byte to an EActiveState with the shared helper; the
		/// setters convert back with ActiveStateToByte.
		/// </summary>
		private EActiveState ReferenceMute()
		{
			return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleAuxTransmit).Mute);
		}

		private void SetCommonMute(EActiveState value)
		{
			// Converted once outside the loop, so every channel receives the same byte.
			byte newValue = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
			foreach (CHuddleAuxTransmit reference in _channels.Select(p => p.GetRoomRObject()))
			{
				reference.Mute = newValue;
			}
		}

		private void SetReferenceMute(EActiveState value)
		{
			(Reference?.GetRoomRObject() as CHuddleAuxTransmit).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
		}

		/// <summary>
		/// GroupName and GroupID are set on the Reference just for this write and then reset to
		/// empty and 0, so they do not remain set for later writes.
		/// </summary>
		private void SetGroupMute(EActiveState value)
		{
			Reference.GroupName = ChannelName;
			Reference.GroupID = GroupID;
			(Reference?.GetRoomRObject() as CHuddleAuxTransmit).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		#endregion Mute Property

		#region Gain Property

		/// <summary>
		/// Same routing as Mute; the getter returns the Reference's own Gain, not a combined value.
		/// </summary>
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
					if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
					{
						SetGroupGain(value);
					}
					else if (IsAutoApply)
					{
						SetCommonGain(value);
					}
					else
					{
						SetReferenceGain(value);
					}
				}
			}
		}

		private decimal ReferenceGain()
		{
			return (Reference?.GetRoomRObject() as CHuddleAuxTransmit).Gain;
		}

		private void SetCommonGain(decimal value)
		{
			foreach (CHuddleAuxTransmit reference in _channels.Select(p => p.GetRoomRObject()))
			{
				reference.Gain = value;
			}
		}

		private void SetReferenceGain(decimal value)
		{
			(Reference?.GetRoomRObject() as CHuddleAuxTransmit).Gain = value;
		}

		private void SetGroupGain(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CHuddleAuxTransmit).Gain = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// Fixed slider range for the control: -65 to +20 in 0.5 steps gives (20 - (-65)) / 0.5 =
		/// 170 steps, or 171 positions. These constants are separate from the per-channel GainMin
		/// and GainMax.
		/// </summary>
		public decimal Gain_Min
		{
			get
			{
				return -65.000M;
			}
		}

		public decimal Gain_Max
		{
			get
			{
				return 20.000M;
			}
		}

		public decimal Gain_Increment
		{
			get
			{
				return 0.500M;
			}
		}

		public bool GainIndeterminate
		{
			get
			{
				return GetGainIndeterminate();
			}
		}

		/// <summary>
		/// Starts from the first channel's triple and returns true at the first channel whose Gain,
		/// GainMin or GainMax differs; gains -10, -10, -6 with equal limits give true at the third
		/// channel. An empty _channels gives false.
		/// </summary>
		private bool GetGainIndeterminate()
		{
			bool bFirstPass = true;
			decimal gain = 0;
			decimal gainMin = 0;
			decimal gainMax = 0;

			foreach (CHuddleAuxTransmit reference in _channels.Select(p => p.GetRoomRObject()))
			{
				if (bFirstPass)
				{
					gain = reference.Gain;
					gainMin = reference.GainMin;
					gainMax = reference.GainMax;
					bFirstPass = false;
				}
				if (reference.Gain != gain || reference.GainMin != gainMin || reference.GainMax != gainMax)
				{
					return true;
				}
			}
			return false;
		}

		#endregion Gain Property

		/// <summary>
		/// The channel's own lower limit, routed like Gain, as opposed to the fixed Gain_Min
		/// constant.
		/// </summary>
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
					if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
					{
						SetGroupGainMin(value);
					}
					else if (IsAutoApply)
					{
						SetCommonGainMin(value);
					}
					else
					{
						SetReferenceGainMin(value);
					}
				}
			}
		}

		private decimal ReferenceGainMin()
		{
			return (Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMin;
		}

		private void SetCommonGainMin(decimal value)
		{
			foreach (CHuddleAuxTransmit reference in _channels.Select(p => p.GetRoomRObject()))
			{
				reference.GainMin = value;
			}
		}

		private void SetReferenceGainMin(decimal value)
		{
			(Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMin = value;
		}

		/// <summary>
		/// Sets GroupID before GroupName, the reverse of SetGroupMute; both are cleared after the
		/// write.
		/// </summary>
		private void SetGroupGainMin(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMin = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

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
					if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
					{
						SetGroupGainMax(value);
					}
					else if (IsAutoApply)
					{
						SetCommonGainMax(value);
					}
					else
					{
						SetReferenceGainMax(value);
					}
				}
			}
		}

		private decimal ReferenceGainMax()
		{
			return (Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMax;
		}

		private void SetCommonGainMax(decimal value)
		{
			foreach (CHuddleAuxTransmit reference in _channels.Select(p => p.GetRoomRObject()))
			{
				reference.GainMax = value;
			}
		}

		private void SetReferenceGainMax(decimal value)
		{
			(Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMax = value;
		}

		private void SetGroupGainMax(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = ChannelName;
			(Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMax = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// Group properties use a separate brush resource; a missing key makes the resource indexer
		/// return null, which casts to a null Brush.
		/// </summary>
		public Brush ChannelColor
		{
			get
			{
				if (_propertyType == EPropertyType.Group)
				{
					return (Brush)Application.Current.Resources["AuxTxGroupColorBrush"];
				}
				else
				{
					return (Brush)Application.Current.Resources["AuxTxColorBrush"];
				}
			}
		}

		/// <summary>
		/// Read from the Reference's output meter; the view refreshes when channel_PropertyChanged
		/// relays OutputMeterLevel.
		/// </summary>
		public decimal OutputMeterLevel
		{
			get
			{
				return (Reference?.GetRoomRObject() as CHuddleAuxTransmit).OutputMeter.Level;
			}
		}

		/// <summary>
		/// The room object's raw presence value is cast straight to EAudioPresenceValue, so both
		/// must share the same numbering.
		/// </summary>
		public EAudioPresenceValue AudioPresenceValue
		{
			get
			{
				return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CHuddleAuxTransmit).AudioPresence.PresenceValue;
			}
		}

		/// <summary>
		/// Created on first access and reused afterwards.
		/// </summary>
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

		/// <summary>
		/// In group edit mode the Reference's own gain values are reassigned to themselves while
		/// GroupID and GroupName are set. Otherwise each channel, the Reference included, receives
		/// the Reference's Gain, GainMax and GainMin, re-read on every iteration. With the
		/// Reference at -10 and two channels at 0, all three end at -10 and GainIndeterminate
		/// becomes false.
		/// </summary>
		private void ExecuteApplyRefGainCommand(object e)
		{
			UIServices.SetBusyState();
			if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
			{
				// This check covers an empty channel list when the command is executed directly,
				// because CanApplyRefGainCommand already requires more than one channel.
				if (_channels.Count > 0)
				{
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as CHuddleAuxTransmit).Gain = (Reference?.GetRoomRObject() as CHuddleAuxTransmit).Gain;
					(Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMax = (Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMax;
					(Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMin = (Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMin;
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
			}
			else
			{
				foreach (CHuddleAuxTransmit reference in _channels.Select(p => p.GetRoomRObject()))
				{
					reference.Gain = (Reference?.GetRoomRObject() as CHuddleAuxTransmit).Gain;
					reference.GainMax = (Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMax;
					reference.GainMin = (Reference?.GetRoomRObject() as CHuddleAuxTransmit).GainMin;
				}
			}
			RaisePropertyChanged("GainIndeterminate");
		}

		/// <summary>
		/// Needs at least two channels, because with one there is nothing to copy to.
		/// </summary>
		public bool CanApplyRefGainCommand(object e)
		{
			return _channels.Count > 1;
		}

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

		/// <summary>
		/// Mirrors ExecuteApplyRefGainCommand for the Mute byte alone, then refreshes
		/// MuteIndeterminate.
		/// </summary>
		private void ExecuteApplyRefMuteCommand(object e)
		{
			UIServices.SetBusyState();
			if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as CHuddleAuxTransmit).Mute = (Reference?.GetRoomRObject() as CHuddleAuxTransmit).Mute;
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
			}
			else
			{
				foreach (CHuddleAuxTransmit reference in _channels.Select(p => p.GetRoomRObject()))
				{
					reference.Mute = (Reference?.GetRoomRObject() as CHuddleAuxTransmit).Mute;
				}
			}
			RaisePropertyChanged("MuteIndeterminate");
		}

		public bool CanApplyRefMuteCommand(object e)
		{
			return _channels.Count > 1;
		}
	}
}

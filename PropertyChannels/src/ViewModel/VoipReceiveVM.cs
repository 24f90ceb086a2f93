/*
 * Binds a VoIP receive view to the reference channel's CVoipReceive room object and to the set of
 * channels in _channels. Every property getter reads from the reference. Setters write in one of
 * three ways: to the reference alone, to every channel, or to the reference with the group ID and
 * name set for the duration of the write. Change events from the channels are turned into
 * view-model notifications while _remoteChange is raised, so the setters ignore the values bound
 * back from the view. Commands copy the reference's gain or mute to the other channels, open a
 * device properties dialog, or launch an external dialer with quoted arguments.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.Specialized;

using C1_WPFControlsLibrary;
using ControlsCommon = C1_WPFControlsLibrary.ControlsCommon;

using Common;
using Common.Interfaces;
using Common.Helpers;

using Model;
using Model.Interfaces;


using RmrProtocol_V10;

using PropertyChannels.Interfaces;
using PropertyChannels.Helpers;
using PropertyChannels.View;
using PropertyChannels.Enumerations;

namespace PropertyChannels.ViewModel
{
	public class VoipReceiveVM : PropertyBaseVM
	{
		/// <summary>
		/// Raised only for the duration of channel_PropertyChanged. While it is true, the Mute,
		/// Gain, GainMin and GainMax setters do nothing, so a refresh pushed to the view is not
		/// written back to the channels.
		/// </summary>
		private bool _remoteChange = false;
		private System.Windows.Input.ICommand _applyRefGainCommand;
		private System.Windows.Input.ICommand _applyRefMuteCommand;

		#region == Constructors ==

		public VoipReceiveVM(
			IPropertyBase propertyBase,
			IWPropertyChannel reference
			)
			: base(propertyBase, reference)
		{
			// Context has to be set before InitializeContructor runs, because that method reads it
			// to pick the dialog margin and alignment.
			Context = EExtendedPropertiesLayoutType.Dialog;

			_propertyBase.PropertyChanged += property_PropertyChanged;

			InitializeContructor();
		}

		public VoipReceiveVM(
			IPropertyBase propertyBase,
			IWPropertyChannel reference,
			EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner
			)
			: base(propertyBase, reference)
		{

			// Context is assigned ahead of InitializeContructor here too, because the view layout
			// depends on it.
			Context = context;

			_propertyBase.PropertyChanged += property_PropertyChanged;

			InitializeContructor();
		}

		public VoipReceiveVM(
			IPropertyBase propertyBase,
			IWPropertyChannel reference,
			EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
			EEditMode editMode = EEditMode.Normal,
			bool canEditRuntime = false
			)
			: base(propertyBase, reference, editMode, canEditRuntime)
		{
			Context = context;

			_propertyBase.PropertyChanged += property_PropertyChanged;

			InitializeContructor();
		}

		/// <summary>
		/// This overload passes the communication, kernel, room and config objects to the base
		/// class. ShowDialer and ShowDeviceProperties later rely on Kernel, KernelMgr and Subroom.
		/// </summary>
		public VoipReceiveVM(
			ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config,
			IPropertyBase propertyBase,
			IWPropertyChannel reference,
			EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
			EEditMode editMode = EEditMode.Normal,
			bool canEditRuntime = false,
			bool allowExpandingGroups = false
			)
			: base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
		{
			Context = context;

			_propertyBase.PropertyChanged += property_PropertyChanged;

			InitializeContructor();
		}

		/// <summary>
		/// Hooks the channel collection and each current channel, creates the VoipReceive view with
		/// this object as its DataContext, and then turns on metering. Every constructor calls it
		/// as its last step.
		/// </summary>
		private void InitializeContructor()
		{
			// Monitor changes in the Group Control
			_channels.CollectionChanged += _channels_CollectionChanged;

			foreach (IWPropertyChannel channel in _channels)
			{
				channel.PropertyChanged += channel_PropertyChanged;
			}

			// Create the view
			_vChannel = new View.VoipReceive() { DataContext = this };

			if (Context == EExtendedPropertiesLayoutType.Dialog)
			{
				ViewChannel.Margin = new Thickness(0, 0, 0, 10);
				ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
			}

			// The adorner is placed on the view's viewBox element rather than on the whole view.
			AdornedLocationElement = (_vChannel as PropertyChannels.View.VoipReceive).viewBox;

			// When meters are available, metering and audio presence are switched on for the
			// reference's room object. Dispose and ReferenceChanging switch them off again, and
			// ReferenceChanged switches them back on.
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).MetersEnable = true;
				(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).AudioPresence.Enable = true;
			}
		}

		#endregion == Constructors ==

		#region == Overrides ==

		/// <summary>
		/// Turns metering off before removing the event handlers, and only then hands over to the
		/// base Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).MetersEnable = false;
				(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).AudioPresence.Enable = false;
			}

			// Stop monitoring changes in the Group Control
			_channels.CollectionChanged -= _channels_CollectionChanged;

			_propertyBase.PropertyChanged -= property_PropertyChanged;

			foreach (IWPropertyChannel channel in _channels)
			{
				channel.PropertyChanged -= channel_PropertyChanged;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Paired with ReferenceChanged: metering is switched off on whatever Reference currently
		/// returns, so a channel that is no longer shown does not keep reporting levels.
		/// </summary>
		protected override void ReferenceChanging()
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).MetersEnable = false;
				(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).AudioPresence.Enable = false;
			}
		}

		protected override void ReferenceChanged()
		{
			if (AreMetersAvailable)
			{
				(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).MetersEnable = true;
				(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).AudioPresence.Enable = true;
			}
		}

		/// <summary>
		/// Keeps the subscriptions in step with the collection. Each added item's room object gets
		/// channel_PropertyChanged attached, and each removed item's room object has it detached. A
		/// Reset event carries neither list, so nothing changes for it.
		/// </summary>
		private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (CVoipReceive channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
				{
					channel.PropertyChanged += channel_PropertyChanged;
				}
			}

			if (e.OldItems != null)
			{
				foreach (CVoipReceive channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
				{
					channel.PropertyChanged -= channel_PropertyChanged;
				}
			}
		}

		/// <summary>
		/// Forwards only Name and LiveStatus from the property base. Any other property name is
		/// ignored.
		/// </summary>
		private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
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
		/// Maps a channel property name onto the view-model names that depend on it. A change to
		/// any one of Gain, GainMin or GainMax raises all three, plus both indeterminate flags,
		/// because GetGainIndeterminate compares all three together.
		/// </summary>
		private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true;

			switch (e.PropertyName)
			{
				case "NOMMode":
					RaisePropertyChanged("NOMMode");
					RaisePropertyChanged("NOMModeIndeterminate");
					break;
				case "Mute":
					RaisePropertyChanged("Mute");
					RaisePropertyChanged("MuteIndeterminate");
					break;
				case "GainMax":
				case "GainMin":
				case "Gain":
					RaisePropertyChanged("Gain");
					RaisePropertyChanged("GainMax");
					RaisePropertyChanged("GainMin");
					RaisePropertyChanged("GainIndeterminate");
					RaisePropertyChanged("RangeIndeterminate");
					break;
				case "ChannelName":
					RaisePropertyChanged("ChannelName");
					break;
				case "AudioPresenceValue":
					RaisePropertyChanged(e.PropertyName);
					break;
				case "InputMeterLevel":
					RaisePropertyChanged("InputMeterLevel");
					break;
				case "VoipReceive":
					// An empty property name tells WPF bindings that every property on this object
					// has changed.
					RaisePropertyChanged(string.Empty);
					break;
			}

			_remoteChange = false;
		}

		#endregion == Overrides ==

		#region == Properties ==

		/// <summary>
		/// Mute works as a tri-state EActiveState for the view and as a byte on the channel. It is
		/// converted both ways through Helpers.Common.
		/// </summary>
		public ControlsCommon.EActiveState Mute
		{
			get { return ReferenceMute(); }
			set
			{
				if (!_remoteChange)
				{
					// In a group in a non-Normal edit mode, the write goes through the reference
					// with the group ID set. Otherwise, with auto-apply on, it goes to every
					// channel; failing both, it goes to the reference alone.
					if (_propertyType == EPropertyType.Group
						&& EditMode != EEditMode.Normal)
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
		/// Returns true as soon as any channel's Mute differs from the first channel's Mute. For
		/// example, mutes of 1, 1, 0 give true at the third channel. An empty or single-channel
		/// collection gives false.
		/// </summary>
		public Boolean MuteIndeterminate
		{
			get
			{
				bool isFirst = true;
				byte origMute = 0;

				foreach (CVoipReceive channel in _channels.Select(p => p.GetRoomRObject()))
				{
					if (isFirst)
					{
						origMute = channel.Mute;
						isFirst = false;
					}

					if (channel.Mute != origMute)
					{
						return true;
					}
				}

				return false;
			}
		}

		private ControlsCommon.EActiveState ReferenceMute()
		{
			return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Mute);
		}

		private void SetCommonMute(ControlsCommon.EActiveState value)
		{
			byte Mute = Helpers.Common.ActiveStateToByte(value);

			foreach (CVoipReceive channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.Mute = Mute;
			}
		}

		private void SetReferenceMute(ControlsCommon.EActiveState value)
		{
			(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Mute = Helpers.Common.ActiveStateToByte(value);
		}

		private void SetGroupMute(ControlsCommon.EActiveState value)
		{
			// Set the GroupID
			Reference.GroupName = this.ChannelName;
			Reference.GroupID = GroupID;

			(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Mute = Helpers.Common.ActiveStateToByte(value);

			// Revert back to no group
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// Gain follows the same three-way routing as Mute, but it passes the decimal value
		/// straight through without any conversion.
		/// </summary>
		public decimal Gain
		{
			get { return ReferenceGain(); }
			set
			{
				if (!_remoteChange)
				{
					if (_propertyType == EPropertyType.Group
						&& EditMode != EEditMode.Normal)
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
			return (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Gain;
		}

		private void SetCommonGain(decimal value)
		{
			foreach (CVoipReceive channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.Gain = value;
			}
		}

		private void SetReferenceGain(decimal value)
		{
			(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Gain = value;
		}

		/// <summary>
		/// Uses the same temporary group tagging as SetGroupMute, but assigns the ID before the
		/// name. Both are cleared after the write.
		/// </summary>
		private void SetGroupGain(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = this.ChannelName;

			(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Gain = value;

			// Revert back to no group
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// Gain_Min, Gain_Max and Gain_Increment are fixed limits of -65 to 20 in steps of 0.5.
		/// They do not depend on the channel's own GainMin and GainMax.
		/// </summary>
		public Decimal Gain_Min
		{
			get { return -65.000m; }
		}

		public Decimal Gain_Max
		{
			get { return 20.000m; }
		}

		public Decimal Gain_Increment
		{
			get { return 0.500m; }
		}

		public Boolean GainIndeterminate
		{
			get { return GetGainIndeterminate(); }
		}

		/// <summary>
		/// A channel counts as differing when any one of Gain, GainMin or GainMax differs from the
		/// first channel's value. For example, gains of 0, 0 with GainMax values of 20 and 10 give
		/// true. No channels, or only one, gives false.
		/// </summary>
		private bool GetGainIndeterminate()
		{
			bool isFirst = true;
			Decimal origGain = (Decimal)0.0;
			Decimal origGainMin = (Decimal)0.0;
			Decimal origGainMax = (Decimal)0.0;

			foreach (CVoipReceive channel in _channels.Select(p => p.GetRoomRObject()))
			{
				if (isFirst)
				{
					origGain = channel.Gain;
					origGainMin = channel.GainMin;
					origGainMax = channel.GainMax;
					isFirst = false;
				}


				if (channel.Gain != origGain ||
					channel.GainMin != origGainMin ||
					channel.GainMax != origGainMax)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// GainMin uses the same routing and _remoteChange guard as Gain.
		/// </summary>
		public decimal GainMin
		{
			get { return ReferenceGainMin(); }
			set
			{
				if (!_remoteChange)
				{
					if (_propertyType == EPropertyType.Group
						&& EditMode != EEditMode.Normal)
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
			return (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMin;
		}

		private void SetCommonGainMin(decimal value)
		{
			foreach (CVoipReceive channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.GainMin = value;
			}
		}

		private void SetReferenceGainMin(decimal value)
		{
			(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMin = value;
		}

		private void SetGroupGainMin(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = this.ChannelName;

			(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMin = value;

			// Revert back to no group
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// GainMax uses the same routing and _remoteChange guard as Gain.
		/// </summary>
		public decimal GainMax
		{
			get { return ReferenceGainMax(); }
			set
			{
				if (!_remoteChange)
				{
					if (_propertyType == EPropertyType.Group
						&& EditMode != EEditMode.Normal)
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
			return (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMax;
		}

		private void SetCommonGainMax(decimal value)
		{
			foreach (CVoipReceive channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.GainMax = value;
			}
		}

		private void SetReferenceGainMax(decimal value)
		{
			(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMax = value;
		}

		private void SetGroupGainMax(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = this.ChannelName;

			(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMax = value;

			// Revert back to no group
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// A group gets the VoIPRxGroupColorBrush application resource; every other property type
		/// gets VoIPRxColorBrush.
		/// </summary>
		public System.Windows.Media.Brush ChannelColor
		{
			get
			{
				if (_propertyType == EPropertyType.Group)
				{
					return (System.Windows.Media.Brush)System.Windows.Application.Current.Resources["VoIPRxGroupColorBrush"];
				}

				return (System.Windows.Media.Brush)System.Windows.Application.Current.Resources["VoIPRxColorBrush"];
			}
		}

		/// <summary>
		/// Read from the reference's input meter. It is refreshed when channel_PropertyChanged sees
		/// InputMeterLevel.
		/// </summary>
		public decimal InputMeterLevel
		{
			get
			{
				return (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).InputMeter.Level;
			}
		}

		public EAudioPresenceValue AudioPresenceValue
		{
			get
			{
                // Casts the raw presence value directly to EAudioPresenceValue, so the two must
                // share the same numbering.
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).AudioPresence.PresenceValue;
			}
		}

		/// <summary>
		/// Device properties are hidden while recording a macro and for templates.
		/// </summary>
		public bool IsDevicePropertiesVisible
		{
			get { return EditMode != EEditMode.MacroRecord && _propertyType != EPropertyType.Template; }
		}

		/// <summary>
		/// Created on first access and cached in the field, so bindings always get the same command
		/// instance.
		/// </summary>
		public System.Windows.Input.ICommand ApplyRefGainCommand
		{
			get
			{
				if (_applyRefGainCommand == null)
				{
					_applyRefGainCommand = new RelayCommand(
						param => this.ExecuteApplyRefGainCommand(param),
						param => this.CanApplyRefGainCommand(param)
					);
				}

				return _applyRefGainCommand;
			}
		}

		/// <summary>
		/// Copies the reference's Gain, GainMax and GainMin onto the other channels, then refreshes
		/// GainIndeterminate.
		/// </summary>
		private void ExecuteApplyRefGainCommand(object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group
				&& EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					// In group mode, the reference's values are assigned back to itself while the
					// group ID and name are set, so the write is issued under the group. The tags
					// are cleared afterwards.
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;
					(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Gain = (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Gain;
					(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMax = (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMax;
					(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMin = (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMin;
					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
			}
			else
			{
				// Outside group mode, each channel receives the reference's three gain values.
				// Gain is written first, then GainMax, then GainMin.
				foreach (CVoipReceive channel in _channels.Select(p => p.GetRoomRObject()))
				{
					channel.Gain = (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Gain;
					channel.GainMax = (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMax;
					channel.GainMin = (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).GainMin;
				}
			}

			// Refresh the Gain Indeterminate state
			RaisePropertyChanged("GainIndeterminate");
		}

		/// <summary>
		/// Needs at least two channels; with a single channel there is nothing to copy to. The mute
		/// command uses the same rule.
		/// </summary>
		public bool CanApplyRefGainCommand(object e)
		{
			return (_channels.Count > 1);
		}

		public System.Windows.Input.ICommand ApplyRefMuteCommand
		{
			get
			{
				if (_applyRefMuteCommand == null)
				{
					_applyRefMuteCommand = new RelayCommand(
						param => this.ExecuteApplyRefMuteCommand(param),
						param => this.CanApplyRefMuteCommand(param)
					);
				}

				return _applyRefMuteCommand;
			}
		}

		/// <summary>
		/// This follows the same structure as ExecuteApplyRefGainCommand, but it copies only Mute
		/// and refreshes MuteIndeterminate afterwards.
		/// </summary>
		private void ExecuteApplyRefMuteCommand(object e)
		{
			UIServices.SetBusyState();

			if (_propertyType == EPropertyType.Group
				&& EditMode != EEditMode.Normal)
			{
				if (_channels.Count > 0)
				{
					Reference.GroupID = GroupID;
					Reference.GroupName = ChannelName;

					// Set the left to the right - automatically propagates
					(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Mute =
						(Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Mute;

					Reference.GroupName = string.Empty;
					Reference.GroupID = 0;
				}
			}
			else
			{
				foreach (CVoipReceive channel in _channels.Select(p => p.GetRoomRObject()))
				{
					channel.Mute = (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).Mute;
				}
			}
			
			// Refresh the Mute Indeterminate state
			RaisePropertyChanged("MuteIndeterminate");
		}

		public bool CanApplyRefMuteCommand(object e)
		{
			return (_channels.Count > 1);
		}

		#endregion == Properties ==

		#region == Commands ==

		/// <summary>
		/// Created lazily; the command can run for any property type except a template.
		/// </summary>
		private RelayCommand _DevicePropertiesCommand;

		public System.Windows.Input.ICommand DevicePropertiesCommand
		{
			get
			{
				if (_DevicePropertiesCommand == null)
				{
					_DevicePropertiesCommand =
						new RelayCommand(
							param => ShowDeviceProperties(param),
							param => _propertyType != EPropertyType.Template);
				}

				return _DevicePropertiesCommand;
			}
		}

		/// <summary>
		/// Created lazily, and it can always execute. Whether the dialer is offered at all is
		/// governed by DialerAvailable.
		/// </summary>
		private RelayCommand _DialerCommand;

		public System.Windows.Input.ICommand DialerCommand
		{
			get
			{
				if (_DialerCommand == null)
				{
					_DialerCommand =
						new RelayCommand(
							param => ShowDialer(param),
							param => true);
				}

				return _DialerCommand;
			}
		}

		/// <summary>
		/// The IP address stays empty when no discovery info exists. Each argument goes through
		/// QuoteArgument before it is formatted into the command line.
		/// </summary>
		private void ShowDialer(object e)
		{
			var stackSettings = Kernel.GetStackSettings();
			string IPAddress = "";
			if (KernelMgr.CommMgr.DiscoveryInfo != null)
				IPAddress = KernelMgr.CommMgr.DiscoveryInfo.IPAddress;

			// Drops the last three characters of the channel name, so "ABCDEFG" becomes "ABCD". A
			// name shorter than three characters makes Substring throw.
			string channelName = (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).ChannelName.Substring(0, (Reference?.GetRoomRObject() as RmrProtocol_V10.CVoipReceive).ChannelName.Length - 3); ;
			string commandLine = string.Format("-PT VoIP -Telnet {0} -EPL {1} -Username {2} -Password {3}", QuoteArgument(IPAddress), QuoteArgument(channelName), QuoteArgument(stackSettings.UserName), QuoteArgument(stackSettings.Password));
			CommonMethods.LaunchApplication("CP2_Dialer.exe", commandLine, false);
		}

		/// <summary>
		/// Quotes an argument so the Windows command-line parser reads it back unchanged. A null
		/// value is treated as empty, and an empty value becomes a pair of double quotes.
		/// </summary>
		private static string QuoteArgument(string value)
		{
			if (value == null)
				value = string.Empty;

			// A non-empty value with no whitespace and no double quote is returned as it is.
			if (value.Length > 0 && value.IndexOfAny(new[] { ' ', '\t', '\n', '\v', '"' }) < 0)
				return value;

			var sb = new System.Text.StringBuilder("\"");
			int backslashes = 0;
			foreach (char c in value)
			{
				// Backslashes are only counted here. How many are written depends on what follows
				// them.
				if (c == '\\')
				{
					backslashes++;
					continue;
				}

				// A quote is preceded by twice the pending backslashes plus one. For example, a"b
				// becomes a\"b inside the quotes.
				if (c == '"')
				{
					sb.Append('\\', backslashes * 2 + 1);
					sb.Append('"');
				}
				else
				{
					// Backslashes before any other character are emitted as they stand, since the
					// parser only treats them specially before a quote.
					sb.Append('\\', backslashes);
					sb.Append(c);
				}
				backslashes = 0;
			}
			// Trailing backslashes are doubled so the closing quote is not escaped. For example,
			// "my dir\" is written as "my dir\\" inside the quotes.
			sb.Append('\\', backslashes * 2);
			sb.Append('"');
			return sb.ToString();
		}

		/// <summary>
		/// The dialer is offered only in Runtime edit mode.
		/// </summary>
		public bool DialerAvailable
		{
			get
			{
				return (EditMode == EEditMode.Runtime);
			}
		}

		/// <summary>
		/// Opens a modal dialog for the VoIP phone behind this channel. It returns without doing
		/// anything when the parameter is null, when no device is found, or when the device's props
		/// are not CTimpDeviceProps.
		/// </summary>
		private void ShowDeviceProperties(object e)
		{
			if (e == null)
			{
				return;
			}

			// Get Reference as a CVoipReceive for casting below
			CVoipReceive vr = Reference?.GetRoomRObject() as CVoipReceive;

			// Search for the logical component who matches the voip receive channel

			LogicalComponent lComponent = this.Subroom.GetLogicalComponent(vr.ModelID);

			// Get the Device that matches vr.LocationID (should be just one)

			Device dev = GetDevice();

			if (dev == null)
			{
				return;
			}

			// devProps should be of type CTimpDeviceProps

			CTimpDeviceProps devProps = dev.DeviceProps as CTimpDeviceProps;

			if (devProps == null)
			{
				return;
			}

			// pass the edit mode on to the device
			devProps.EditMode = (RmrProtocol_V10.EEditMode)EditMode;

			// The logical component's DeviceConnectorIndex selects which phone on the device is
			// shown.
			DeviceProps.ViewModel.VoipPhoneOneVM vm = new DeviceProps.ViewModel.VoipPhoneOneVM(
				devProps.GetPhone((uint)lComponent.DeviceConnectorIndex), Kernel, devProps, this.CommandConsumer(), EditMode == EEditMode.Normal);
			DeviceProps.View.VoipPhoneOneUC dView = new DeviceProps.View.VoipPhoneOneUC() { DataContext = vm };
			PropertyDialog winDiag = new PropertyDialog() { Title = Properties.Resources.VoIP_DeviceProperties };
			winDiag.presenter.Content = dView;
			winDiag.ShowDialog();
		}

		/// <summary>
		/// Takes the ObjectID of the first node in the channel's LocationID and asks the kernel for
		/// that device. It returns null when the location has no nodes.
		/// </summary>
		private Device GetDevice()
		{
			Device device = null;
			CVoipReceive vr = Reference?.GetRoomRObject() as CVoipReceive;
			CLocationID lid = vr.LocationID;
			if (lid.IDNode.Length >= 1)
			{
				uint i = lid.IDNode[0].ObjectID;
				device = Kernel.GetDevice(i);
			}

			return device;
		}

		/// <summary>
		/// Returns null when the reference's room object is not a CVoipReceive; otherwise it
		/// returns that object's CommandConsumer.
		/// </summary>
		private ICommandConsumer CommandConsumer()
		{
			CVoipReceive vr = Reference?.GetRoomRObject() as CVoipReceive;
			if (vr == null)
				return null;

			return vr.CommandConsumer;
		}

		#endregion == Command
	}
}

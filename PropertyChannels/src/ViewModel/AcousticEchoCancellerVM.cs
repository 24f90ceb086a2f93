/*
 * A WPF view model for the echo canceller settings of one or more audio channels: each setting is
 * read from the reference channel's room object and written by one of three paths. In group edit
 * mode it writes through the reference while that reference carries the group's ID and name; with
 * auto-apply it writes to every channel; otherwise it writes to the reference only. It shows its
 * view either as an adorner on an element or as a modal dialog. It listens to every channel and
 * re-raises notifications so the bindings refresh, while a flag stops those refreshes from being
 * written back. Pre-gain meter bounds follow the microphone's coarse gain, and reference gain
 * writes are throttled by a dispatcher timer that the dispose step flushes.
 */
using Common;
using Common.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.Properties;
using PropertyChannels.View;
using RmrProtocol_V10;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;

namespace PropertyChannels.ViewModel
{
	/// <summary>
	/// The view model is the DataContext of the view it creates, so the property names passed to
	/// RaisePropertyChanged must match the view's binding paths.
	/// </summary>
	public class AcousticEchoCancellerVM : ExtendedPropertiesBaseVM
	{
		/// <summary>
		/// Only assigned in the Adorner layout; it stays null for the Dialog layout, which is why
		/// Dispose checks it before unhooking Loaded.
		/// </summary>
		private PropertyAdorner _propertyAdorner;
		/// <summary>
		/// True only while channel_PropertyChanged is re-raising notifications; setters check it so
		/// a binding that refreshes during that window does not write the same value back to the
		/// devices.
		/// </summary>
		private bool _remoteChange;
		/// <summary>
		/// Created in every layout, so Dispose can unhook AECLostFocus without a null check.
		/// </summary>
		private AcousticEchoCanceller _vChannel;
		private bool _allowSendingCommands;
		private ICommandConsumer _commandConsumer;
		private string _groupName = string.Empty;
		private bool _canEditRuntime;

		#region Range Constants
		/// <summary>
		/// Meter bounds before they are shifted by the coarse gain; SetPreGainMeterRange subtracts
		/// the gain from both.
		/// </summary>
		private static readonly decimal MinMeterOffset = -30.0M;
		private static readonly decimal MaxMeterOffset = 20.0M;

		/// <summary>
		/// These start at the unshifted offsets but are replaced almost at once, because the
		/// constructor path calls SetPreGainMeterRange.
		/// </summary>
		private decimal _preGainMeterMinValue = MinMeterOffset;
		private decimal _preGainMeterMaxValue = MaxMeterOffset;

		/// <summary>
		/// The enum's declared order does not match the device byte values (Off is 0 on the device
		/// but last here), so SelectedNLPRadioButton converts with explicit switches rather than
		/// casts.
		/// </summary>
		public enum ENullNLPStates
		{ Null, Aggresive, Medium, Soft, Off };
		#endregion

		# region Constructors
		/// <summary>
		/// The base constructor runs first and is expected to fill _propertyBase, Reference and
		/// _channels, which the following steps all use.
		/// </summary>
		public AcousticEchoCancellerVM(IPropertyBase propertyBase, UIElement adornedElement, UIElement adornedLocationElement, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
			: base(propertyBase, reference, isAutoApply, editMode)
		{
			_layoutType = layoutType;

			// Only Name and LiveStatus are forwarded from this source; per-setting changes come
			// through the channel handlers instead.
			_propertyBase.PropertyChanged += new PropertyChangedEventHandler(_automaticGainControl_PropertyChanged);

			// In the Dialog layout this call does not return until the dialog is closed, because
			// it ends in ShowDialog.
			InitializeContructor(adornedElement, adornedLocationElement);
		}

		private void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
		{
			// Hooks the collection itself and each channel already in it, so the indeterminate
			// flags refresh both for existing channels and for channels added later.
			_channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_automaticGainControls_CollectionChanged);
			foreach (IWPropertyChannel channel in _channels)
			{
				(channel as INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
			}

            // Meters are switched on for the reference's echo canceller here and switched off
            // again in Dispose, so the two calls must stay paired.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as IHaveREchoCanceller).MetersEnable = true;
            }

			// Needs the reference's microphone coarse gain, so it must run after the base
			// constructor has set Reference.
			SetPreGainMeterRange();

			_adornedUIElement = adornedElement;
			_vChannel = new AcousticEchoCanceller();

			// Any layout value other than Adorner or Dialog leaves the view created but never
			// shown.
			switch (_layoutType)
			{
				case EExtendedPropertiesLayoutType.Adorner:
					_propertyAdorner = new PropertyAdorner(adornedElement, adornedLocationElement, _vChannel,
						Helpers.PropertyAdorner.ERelativeOrigin.BottomRight, Helpers.PropertyAdorner.ERelativeOrigin.TopLeft);
					// When the element has no adorner layer (for example, it is not yet in a
					// visual tree with an AdornerDecorator), the adorner is built but never added,
					// so nothing appears.
					AdornerLayer synchronizerAdornerLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
					if (synchronizerAdornerLayer != null)
						synchronizerAdornerLayer.Add(_propertyAdorner);

					// Loaded moves keyboard focus into the view; losing that focus later removes
					// the adorner, so focus has to land inside first.
					_propertyAdorner.Loaded += new RoutedEventHandler(_propertyAdorner_Loaded);

					_vChannel.AECLostFocus += new RoutedEventHandler(_vChannel_LostFocus);

					_vChannel.DataContext = this;
					break;

				case EExtendedPropertiesLayoutType.Dialog:
					PropertyDialog dialog = new PropertyDialog();
					dialog.presenter.Content = _vChannel;

					_vChannel.DataContext = this;
					(_vChannel as IPropertyChannelView).IsAdorner = false;

					// The checks are not exclusive; if the property base implements more than one
					// interface, the last matching check sets the title.
					if (_propertyBase is IPropertyGroup)
					{
						dialog.Title = $"{PropertyChannels.Properties.Resources.AECDlgTitle} {(_propertyBase as IPropertyGroup).GroupName} ({Reference.Name})";
					}
					if (_propertyBase is IPropertyAdHocGroup)
					{
                        dialog.Title = $"{PropertyChannels.Properties.Resources.AECDlgTitle} { Common.Properties.Resources.CombinedChannelLabel} ({Reference.Name})";
					}
					if (_propertyBase is IPropertyChannel)
					{
                        dialog.Title = $"{PropertyChannels.Properties.Resources.AECDlgTitle} {Reference.Name}";
					}
					// Modal: the rest of the constructor and the caller resume only after the user
					// closes the dialog.
					dialog.ShowDialog();
					break;
			}

		}

		/// <summary>
		/// Runs teardown in reverse of setup: it flushes any held reference gain, turns meters off,
		/// then removes every handler added during construction.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (_refGainTimer != null)
			{
				_refGainTimer.Tick -= RefGainTimer_Tick;
				// Calling the tick handler directly sends any reference gain value still held by
				// the throttle, so a last change made just before closing is not lost. The Tick
				// event is unhooked first so the timer cannot fire again afterwards.
				RefGainTimer_Tick(_refGainTimer, EventArgs.Empty);
			}
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as IHaveREchoCanceller).MetersEnable = false;
            }

			// Removing with a new delegate works because delegates with the same target and method
			// compare equal.
			_propertyBase.PropertyChanged -= new PropertyChangedEventHandler(_automaticGainControl_PropertyChanged);
			_channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_automaticGainControls_CollectionChanged);
			foreach (IWPropertyChannel channel in _channels)
			{
				(channel as INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
			}

			if (_propertyAdorner != null)
				_propertyAdorner.Loaded -= new RoutedEventHandler(_propertyAdorner_Loaded);

			_vChannel.AECLostFocus -= new RoutedEventHandler(_vChannel_LostFocus);
			base.Dispose(disposing);
		}
		# endregion

		#region Event Handlers
		/// <summary>
		/// Passes only Name and LiveStatus on to the view; other property names from the property
		/// base are ignored.
		/// </summary>
		private void _automaticGainControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
		/// Keeps per-channel subscriptions in step with the collection: added items are hooked and
		/// removed items are unhooked. A Reset notification carries no OldItems, so nothing is
		/// unhooked for it.
		/// </summary>
		private void _automaticGainControls_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (e.NewItems != null)
			{
				foreach (object item in e.NewItems)
				{
					(item as INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
				}
			}
			if (e.OldItems != null)
			{
				foreach (object item in e.OldItems)
				{
					(item as INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
				}
			}
		}

		/// <summary>
		/// Handles changes to any channel, not only the reference. The value properties read the
		/// reference, and each Indeterminate flag compares all channels, so both are raised.
		/// </summary>
		private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			_remoteChange = true;

			switch (e.PropertyName)
			{
				case "EchoCancelEnable":
					RaisePropertyChanged("EchoCancelEnable");
					RaisePropertyChanged("EchoCancelEnableIndeterminate");
					break;

				case "PushToTalkEnable":
					RaisePropertyChanged("PushToTalkEnable");
					RaisePropertyChanged("PushToTalkEnableIndeterminate");
					break;

				case "PushToTalkThreshold":
					RaisePropertyChanged("PushToTalkThreshold");
					RaisePropertyChanged("PushToTalkThresholdIndeterminate");
					break;

				case "NonLinearProcessing":
					RaisePropertyChanged("NonLinearProcessing");
					RaisePropertyChanged("SelectedNLPRadioButton");
					RaisePropertyChanged("NonLinearProcessingIndeterminate");
					break;

				case "PTTPreGainMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					break;

				case "ERLEMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					RaisePropertyChanged("ERL_ERLEMeterLevel");
					break;

				case "ERLMeterLevel":
					RaisePropertyChanged(e.PropertyName);
					RaisePropertyChanged("ERL_ERLEMeterLevel");
					break;
				// A coarse gain change raises no value of its own; it moves the pre-gain meter
				// bounds, whose setters raise their own notifications.
				case "CoarseGain":
					SetPreGainMeterRange();
					break;

				case "RefGain":
					RaisePropertyChanged("RefGain");
					RaisePropertyChanged("RefGainIndeterminate");
					break;
			}

			// Reset unconditionally; a handler that throws before this line would leave setters
			// blocked until the next change.
			_remoteChange = false;
		}

		private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
		{
			// Deferred at Input priority so that focus is set after the adorner has finished
			// loading and laying out; focusing inside Loaded itself may not stick.
			_propertyAdorner.Dispatcher.BeginInvoke(
					DispatcherPriority.Input,
					new ThreadStart(
						() => { _vChannel.borderMain.Focus(); }));
		}

		/// <summary>
		/// Removes the adorner from the element it decorates, which closes the popup when focus
		/// leaves the view.
		/// </summary>
		private void _vChannel_LostFocus(object sender, RoutedEventArgs e)
		{
			PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
		}
		#endregion

		/// <summary>
		/// Shifts the meter window down by the coarse gain. Example: coarse gain 10 gives min -30 -
		/// 10 = -40 and max 20 - 10 = 10, so the clip mark becomes 9.5.
		/// </summary>
		private void SetPreGainMeterRange()
		{
            decimal coarseGain = (decimal)(Reference?.GetRoomRObject() as IRMicrophone).CoarseGain;
            PreGainMeterMinValue = MinMeterOffset - coarseGain;
            PreGainMeterMaxValue = MaxMeterOffset - coarseGain;

            // With meters unavailable the pre-gain level is pinned to the new minimum, so the
            // meter reads empty instead of keeping an old value outside the new range.
            if (!AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as IHaveREchoCanceller).PreGainMeter.Level = PreGainMeterMinValue;
            }
		}

		# region Properties
		public AcousticEchoCanceller ViewChannel
		{
			get { return _vChannel; }
		}
		#endregion

		#region Echo Cancel
		/// <summary>
		/// Every settable property in this class follows the same pattern: reads come from the
		/// reference only, and writes go by edit mode and auto-apply, then raise the Indeterminate
		/// flag.
		/// </summary>
		public bool? EchoCancelEnable
		{
			get { return RefEchoCancelEnable(); }
			set
			{
				if (_remoteChange == false)
				{
					// The group branch wins over auto-apply: a group outside Normal edit mode
					// always writes through the reference, even when IsAutoApply is true.
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupEchoCancelEnable(value);
					}
					else if (IsAutoApply == true)
					{
						SetCommonEchoCancelEnable(value);
					}
					else
					{
						SetReferenceEchoCancelEnable(value);
					}
					RaisePropertyChanged("EchoCancelEnableIndeterminate");
				}
			}
		}

		/// <summary>
		/// The byte stored on the device is mapped to a nullable bool by the shared helper, and the
		/// setters map it back with BoolToByte.
		/// </summary>
		private bool? RefEchoCancelEnable()
		{
			return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveREchoCanceller).EchoCancelEnable);
		}

		private void SetReferenceEchoCancelEnable(bool? value)
		{
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).EchoCancelEnable = Helpers.Common.BoolToByte(value);
		}

		private void SetCommonEchoCancelEnable(bool? value)
		{
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.EchoCancelEnable = Helpers.Common.BoolToByte(value);
			}
		}

		private void SetGroupEchoCancelEnable(bool? value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = Name;
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).EchoCancelEnable = Helpers.Common.BoolToByte(value);
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		public bool EchoCancelEnableIndeterminate
		{
			get { return GetEchoCancelEnableIndeterminate(); }
		}

		/// <summary>
		/// Returns true as soon as any channel differs from the first. With one channel, or none,
		/// it returns false. Example: values 1, 1, 0 return true at the third channel.
		/// </summary>
		private bool GetEchoCancelEnableIndeterminate()
		{
			// The flag is needed because firstValue's initial 0 is a real device value; the first
			// channel's value must be captured before any comparison.
			bool isFirstChannel = true;
			byte firstValue = 0;

			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				if (isFirstChannel == true)
				{
					firstValue = channel.EchoCancelEnable;
					isFirstChannel = false;
				}

				if (channel.EchoCancelEnable != firstValue)
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region PushToTalk
		public bool? PushToTalkEnable
		{
			get { return RefPushToTalkEnable(); }
			set
			{
				if (_remoteChange == false)
				{
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupPushToTalkEnable(value);
					}
					else if (IsAutoApply == true)
					{
						SetCommonPushToTalkEnable(value);
					}
					else
					{
						SetReferencePushToTalkEnable(value);
					}
					RaisePropertyChanged("PushToTalkEnableIndeterminate");
				}
			}
		}

		private bool? RefPushToTalkEnable()
		{
			return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveREchoCanceller).PushToTalkEnable);
		}

		private void SetReferencePushToTalkEnable(bool? value)
		{
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).PushToTalkEnable = Helpers.Common.BoolToByte(value);
		}

		private void SetCommonPushToTalkEnable(bool? value)
		{
			// Converted once before the loop, so every channel receives the identical byte.
			byte pttEnable = Helpers.Common.BoolToByte(value);
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.PushToTalkEnable = pttEnable;
			}
		}

		private void SetGroupPushToTalkEnable(bool? value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = Name;
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).PushToTalkEnable = Helpers.Common.BoolToByte(value);
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		public bool PushToTalkEnableIndeterminate
		{
			get { return GetPushToTalkEnableIndeterminate(); }
		}

		private bool GetPushToTalkEnableIndeterminate()
		{
			bool isFirstChannel = true;
			byte firstValue = 0;

			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				if (isFirstChannel == true)
				{
					firstValue = channel.PushToTalkEnable;
					isFirstChannel = false;
				}

				if (channel.PushToTalkEnable != firstValue)
				{
					return true;
				}
			}

			return false;
		}

		public decimal PushToTalkThreshold
		{
			get { return RefPushToTalkThreshold(); }
			set
			{
				if (_remoteChange == false)
				{
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupPushToTalkThreshold(value);
					}
					else if (IsAutoApply == true)
					{
						SetCommonPushToTalkThreshold(value);
					}
					else
					{
						SetReferencePushToTalkThreshold(value);
					}
					RaisePropertyChanged("PushToTalkThresholdIndeterminate");
				}
			}
		}

		private decimal RefPushToTalkThreshold()
		{
			return (Reference?.GetRoomRObject() as IHaveREchoCanceller).PushToTalkThreshold;
		}

		private void SetReferencePushToTalkThreshold(decimal value)
		{
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).PushToTalkThreshold = value;
		}

		private void SetCommonPushToTalkThreshold(decimal value)
		{
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.PushToTalkThreshold = value;
			}
		}

		private void SetGroupPushToTalkThreshold(decimal value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = Name;
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).PushToTalkThreshold = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// Built from the decimal constructor (low bits 120000, negative, scale 3), this is
		/// -120.000; the maximum below is 0.000 and the increment is 0.500.
		/// </summary>
		public decimal MicrophonePushToTalkThreshold_Min
		{
			get { return new decimal(120000, 0, 0, true, 3); }
		}

		public decimal MicrophonePushToTalkThreshold_Max
		{
			get { return new decimal(0, 0, 0, false, 3); }
		}

		public decimal MicrophonePushToTalkThreshold_Increment
		{
			get { return new decimal(500, 0, 0, false, 3); }
		}

		public bool PushToTalkThresholdIndeterminate
		{
			get { return GetPushToTalkThresholdIndeterminate(); }
		}

		private bool GetPushToTalkThresholdIndeterminate()
		{
			bool isFirstChannel = true;
			decimal firstValue = 0;

			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				if (isFirstChannel == true)
				{
					firstValue = channel.PushToTalkThreshold;
					isFirstChannel = false;
				}

				if (channel.PushToTalkThreshold != firstValue)
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region Non-Linear Processing
		public byte NonLinearProcessing
		{
			get { return RefNonLinearProcessing(); }
			set
			{
				if (_remoteChange == false)
				{
					if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
					{
						SetGroupNonLinearProcessing(value);
					}
					else if (IsAutoApply == true)
					{
						SetCommonNonLinearProcessing(value);
					}
					else
					{
						SetReferenceNonLinearProcessing(value);
					}
					RaisePropertyChanged("NonLinearProcessingIndeterminate");
				}
			}
		}

		private byte RefNonLinearProcessing()
		{
			return (Reference?.GetRoomRObject() as IHaveREchoCanceller).NonLinearProcessing;
		}

		private void SetReferenceNonLinearProcessing(byte value)
		{
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).NonLinearProcessing = value;
		}

		private void SetCommonNonLinearProcessing(byte value)
		{
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.NonLinearProcessing = value;
			}
		}

		private void SetGroupNonLinearProcessing(byte value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = Name;
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).NonLinearProcessing = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		/// <summary>
		/// Maps the device byte to a radio button: 0 Off, 1 Soft, 2 Medium, 3 Aggresive. Any other
		/// byte gives Null, so no button is checked.
		/// </summary>
		public ENullNLPStates SelectedNLPRadioButton
		{
			get
			{
				switch (NonLinearProcessing)
				{
					case 0:
						return ENullNLPStates.Off;
					case 1:
						return ENullNLPStates.Soft;
					case 2:
						return ENullNLPStates.Medium;
					case 3:
						return ENullNLPStates.Aggresive;
					default:
						return ENullNLPStates.Null;
				}
			}
			set
			{
				// Setting Null matches no case and changes nothing; each other choice goes through
				// NonLinearProcessing, so it follows the same write path and _remoteChange guard.
				switch (value)
				{
					case ENullNLPStates.Off:
						NonLinearProcessing = 0;
						break;
					case ENullNLPStates.Soft:
						NonLinearProcessing = 1;
						break;
					case ENullNLPStates.Medium:
						NonLinearProcessing = 2;
						break;
					case ENullNLPStates.Aggresive:
						NonLinearProcessing = 3;
						break;
				}
			}
		}

		public bool NonLinearProcessingIndeterminate
		{
			get { return GetNonLinearProcessingIndeterminate(); }
		}

		private bool GetNonLinearProcessingIndeterminate()
		{
			bool isFirstChannel = true;
			byte firstValue = 0;

			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				if (isFirstChannel == true)
				{
					firstValue = channel.NonLinearProcessing;
					isFirstChannel = false;
				}

				if (channel.NonLinearProcessing != firstValue)
				{
					return true;
				}
			}

			return false;
		}
		#endregion

		#region Extended Properties
		/// <summary>
		/// These four are plain storage with no change notification, so bindings see only the value
		/// present when they first read it.
		/// </summary>
		public bool AllowSendingCommands
		{
			get { return _allowSendingCommands; }
			set { _allowSendingCommands = value; }
		}

		public ICommandConsumer CommandConsumer
		{
			get { return _commandConsumer; }
			set { _commandConsumer = value; }
		}

		public string GroupName
		{
			get { return _groupName; }
			set { _groupName = value; }
		}

		public bool CanEditRuntime
		{
			get { return _canEditRuntime; }
			set { _canEditRuntime = value; }
		}
		#endregion

		#region Meters

		/// <summary>
		/// The meter levels are read live from the reference on each get; they refresh only when a
		/// channel raises the matching property name.
		/// </summary>
		public decimal PTTPreGainMeterLevel
		{
			get
			{
				return (Reference?.GetRoomRObject() as IHaveREchoCanceller).PTTPreGainMeter.Level;
			}
		}

		public decimal PreGainMeterMinValue
		{
			get
			{
				return _preGainMeterMinValue;
			}

			set
			{
				_preGainMeterMinValue = value;

				RaisePropertyChanged("PreGainMeterMinValue");
			}
		}

		/// <summary>
		/// Sits 0.5 below the maximum. Example: maximum 10 gives a clip mark of 9.5. The maximum's
		/// setter raises this name too, because this property has no setter of its own.
		/// </summary>
		public decimal PreGainMeterClipValue
		{
			get
			{
				return PreGainMeterMaxValue - 0.5M;
			}
		}

		public decimal PreGainMeterMaxValue
		{
			get
			{
				return _preGainMeterMaxValue;
			}

			set
			{
				_preGainMeterMaxValue = value;

				// PreGainMeterClipValue is derived from the maximum, so it has to be raised here
				// or its binding would keep the old mark.
				RaisePropertyChanged("PreGainMeterMaxValue");
				RaisePropertyChanged("PreGainMeterClipValue");
			}
		}

		public decimal ERLEMeterLevel
		{
			get
			{
				return (Reference?.GetRoomRObject() as IHaveREchoCanceller).ERLEMeter.Level;
			}
		}

		public decimal ERLMeterLevel
		{
			get
			{
				return (Reference?.GetRoomRObject() as IHaveREchoCanceller).ERLMeter.Level;
			}
		}

		/// <summary>
		/// The sum of the two meter levels. Example: ERL 10 plus ERLE 15 gives 25. Either meter
		/// changing raises this name in channel_PropertyChanged.
		/// </summary>
		public decimal ERL_ERLEMeterLevel
		{
			get
			{
				return (Reference?.GetRoomRObject() as IHaveREchoCanceller).ERLMeter.Level + (Reference?.GetRoomRObject() as IHaveREchoCanceller).ERLEMeter.Level;
			}
		}
		#endregion

		#region Reference Gain
		public short RefGain
		{
			get { return RefRefGain(); }
			set
			{
                if (_remoteChange == false)
                {
                    // Throttle: a change arriving less than 400 ms after the last one sent is
                    // held, and the latest held value is sent when the timer fires. The check
                    // comes before the mode switch, so it covers all three write paths.
                    if ((DateTime.Now - refGainLastSent) < refGainMinElapsed)
                    {
                        // Only the newest held value is kept. Example: a send at 0 ms, then 100
                        // and 300 at 100 ms and 300 ms: both are held, 300 overwrites 100, and the
                        // timer restarted at 300 ms fires at 700 ms to send 300.
                        _pendingRefGain = value;
                        _refGainPending = true;
                        if (_refGainTimer == null)
                        {
                            _refGainTimer = new DispatcherTimer();
                            _refGainTimer.Interval = refGainMinElapsed;
                            _refGainTimer.Tick += RefGainTimer_Tick;
                        }
                        // Stop followed by Start restarts the interval, so the timer fires 400 ms
                        // after the most recent held change, not after the first one.
                        _refGainTimer.Stop();
                        _refGainTimer.Start();
                        return;
                    }
                    // The time is stamped before the write path runs, so the next change within
                    // 400 ms is held whichever mode is used.
                    refGainLastSent = DateTime.Now;
                    _refGainPending = false;

                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupRefGain(value);
                    }
                    else if (IsAutoApply == true)
                    {
                        SetCommonRefGain(value);
                    }
                    else
                    {
                        SetReferenceRefGain(value);
                    }
                    RaisePropertyChanged("RefGainIndeterminate");
                }
			}
		}

		private short RefRefGain()
		{
            return (short)(Reference?.GetRoomRObject() as IHaveREchoCanceller).RefGain;
		}

        /// <summary>
        /// The throttle window, also used as the timer interval. refGainLastSent starts at
        /// construction time, so a change within the first 400 ms is also held.
        /// </summary>
        TimeSpan refGainMinElapsed = new TimeSpan(0, 0, 0, 0, 400);
        DateTime refGainLastSent = DateTime.Now;

        private DispatcherTimer _refGainTimer;
        private short _pendingRefGain;
        private bool _refGainPending;

        /// <summary>
        /// Stops the timer before sending so it does not keep firing. The send goes back through
        /// the RefGain setter, so it still follows the group, auto-apply or reference path.
        /// </summary>
        private void RefGainTimer_Tick(object sender, EventArgs e)
        {
            _refGainTimer.Stop();
            if (_refGainPending)
            {
                _refGainPending = false;
                // Setting the last-sent time to MinValue makes the elapsed time huge, so the
                // setter's throttle check passes and the held value is written at once instead of
                // being held again.
                refGainLastSent = DateTime.MinValue;
                RefGain = _pendingRefGain;
            }
        }

		private void SetReferenceRefGain(short value)
		{
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).RefGain = value;
		}

		private void SetCommonRefGain(short value)
		{
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				channel.RefGain = value;
			}
		}

		private void SetGroupRefGain(short value)
		{
			Reference.GroupID = GroupID;
			Reference.GroupName = Name;
			(Reference?.GetRoomRObject() as IHaveREchoCanceller).RefGain = value;
			Reference.GroupName = string.Empty;
			Reference.GroupID = 0;
		}

		public bool RefGainIndeterminate
		{
			get { return GetRefGainIndeterminate(); }
		}

		/// <summary>
		/// The same first-versus-rest comparison as the other Indeterminate checks. RefGain is
		/// compared on the channel's own type, and only the stored first value is cast to short.
		/// </summary>
		private bool GetRefGainIndeterminate()
		{
			bool isFirstChannel = true;
			short firstValue = 0;

			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				if (isFirstChannel == true)
				{
                    firstValue = (short)channel.RefGain;
					isFirstChannel = false;
				}

                if (channel.RefGain != firstValue)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// The reference gain slider spans -12 to 12 in steps of 1; the getter casts the device
		/// value to short to match.
		/// </summary>
		public short RefGainMin
		{
			get { return -12; }
		}

		public short RefGainMax
		{
			get { return 12; }
		}

		public short RefGainIncrement
		{
			get { return 1; }
		}

		/// <summary>
		/// Reference gain is hidden only in MULTI_MIC_SELECT edit mode; every other mode shows it.
		/// </summary>
		public bool IsReferenceGainAvailable
		{
			get { return EditMode != EEditMode.MULTI_MIC_SELECT; }
		}
		#endregion

		#region Commands
		private ICommand _applyRefEchoCancelEnableCommand;
		public ICommand ApplyRefEchoCancelEnableCommand
		{
			get
			{
				// Each command is created on first access and reused after that, so a binding
				// always gets the same instance.
				if (_applyRefEchoCancelEnableCommand == null)
				{
					_applyRefEchoCancelEnableCommand = new RelayCommand(
						param => ExecuteApplyRefEchoCancelEnableCommand(param),
						param => CanApplyRefEchoCancelEnableCommand(param));
				}

				return _applyRefEchoCancelEnableCommand;
			}
		}

		/// <summary>
		/// Copies the reference's current value onto every channel in the collection. The write
		/// goes straight to each room object, with no group tagging and no _remoteChange check.
		/// </summary>
		private void ExecuteApplyRefEchoCancelEnableCommand(object e)
		{
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				var aec = Reference?.GetRoomRObject() as IHaveREchoCanceller;

				channel.EchoCancelEnable = aec.EchoCancelEnable;
			}
		}

		public bool CanApplyRefEchoCancelEnableCommand(object e)
		{
			// Enabled only when there are two or more channels; with one channel there is nothing
			// to copy to.
			return _channels.Count > 1;
		}

		private ICommand _applyRefNonLinearProcessingCommand;
		public ICommand ApplyRefNonLinearProcessingCommand
		{
			get
			{
				if (_applyRefNonLinearProcessingCommand == null)
				{
					_applyRefNonLinearProcessingCommand = new RelayCommand(
						param => ExecuteApplyRefNonLinearProcessingCommand(param),
						param => CanApplyRefNonLinearProcessingCommand(param));
				}

				return _applyRefNonLinearProcessingCommand;
			}
		}

		private void ExecuteApplyRefNonLinearProcessingCommand(object e)
		{
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				var aec = Reference?.GetRoomRObject() as IHaveREchoCanceller;

				channel.NonLinearProcessing = aec.NonLinearProcessing;
			}
		}

		public bool CanApplyRefNonLinearProcessingCommand(object e)
		{
			return _channels.Count > 1;
		}

		private ICommand _applyRefPushToTalkEnableCommand;
		public ICommand ApplyRefPushToTalkEnableCommand
		{
			get
			{
				if (_applyRefPushToTalkEnableCommand == null)
				{
					_applyRefPushToTalkEnableCommand = new RelayCommand(
						param => ExecuteApplyRefPushToTalkEnableCommand(param),
						param => CanApplyRefPushToTalkEnableCommand(param));
				}

				return _applyRefPushToTalkEnableCommand;
			}
		}

		private void ExecuteApplyRefPushToTalkEnableCommand(object e)
		{
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				var aec = Reference?.GetRoomRObject() as IHaveREchoCanceller;

				channel.PushToTalkEnable = aec.PushToTalkEnable;
			}
		}

		public bool CanApplyRefPushToTalkEnableCommand(object e)
		{
			return _channels.Count > 1;
		}

		private ICommand _applyRefPushToTalkThresholdCommand;
		public ICommand ApplyRefPushToTalkThresholdCommand
		{
			get
			{
				if (_applyRefPushToTalkThresholdCommand == null)
				{
					_applyRefPushToTalkThresholdCommand = new RelayCommand(
						param => ExecuteApplyRefPushToTalkThresholdCommand(param),
						param => CanApplyRefPushToTalkThresholdCommand(param));
				}

				return _applyRefPushToTalkThresholdCommand;
			}
		}

		private void ExecuteApplyRefPushToTalkThresholdCommand(object e)
		{
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				var aec = Reference?.GetRoomRObject() as IHaveREchoCanceller;

				channel.PushToTalkThreshold = aec.PushToTalkThreshold;
			}
		}

		public bool CanApplyRefPushToTalkThresholdCommand(object e)
		{
			return _channels.Count > 1;
		}

		private ICommand _ApplyRefReferenceGainCommand;
		public ICommand ApplyRefReferenceGainCommand
		{
			get
			{
				if (_ApplyRefReferenceGainCommand == null)
				{
					_ApplyRefReferenceGainCommand = new RelayCommand(
						param => ExecuteApplyRefReferenceGainCommand(param),
						param => CanApplyRefReferenceGainCommand(param));
				}

				return _ApplyRefReferenceGainCommand;
			}
		}

		/// <summary>
		/// Like the other apply commands, it copies the reference's RefGain to every channel
		/// immediately; this bypasses the 400 ms throttle used by the RefGain setter.
		/// </summary>
		private void ExecuteApplyRefReferenceGainCommand(object e)
		{
			foreach (IHaveREchoCanceller channel in _channels.Select(p => p.GetRoomRObject()))
			{
				var aec = Reference?.GetRoomRObject() as IHaveREchoCanceller;

				channel.RefGain = aec.RefGain;
			}
		}

		/// <summary>
		/// The same channel-count rule as the other apply commands: more than one channel is
		/// required.
		/// </summary>
		public bool CanApplyRefReferenceGainCommand(object e)
		{
			return _channels.Count > 1;
		}

		#endregion
	}
}

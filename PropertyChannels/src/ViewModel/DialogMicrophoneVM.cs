/*
 * Backs a dialog microphone channel panel. It shows the mute, gain, gate and meter state of the
 * Reference channel to a DialogMicrophone view, and sends edits to one of three places: the
 * reference alone, every channel in _channels, or the reference tagged with the group's ID and
 * name. It subscribes to PropertyChanged on each channel's room object and on its Gate, and keeps
 * those subscriptions matched to _channels through CollectionChanged. Selected model names are
 * raised again under this view model's own names, and _remoteChange is held while that happens.
 * Metering and presence detection are switched on for the reference at construction and in
 * ReferenceChanged, and switched off in ReferenceChanging and Dispose. Commands copy the
 * reference's gain, mute or gate settings to all channels, or open the gate or device settings
 * dialogs.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Common;
using Common.Helpers;
using Model;
using Model.Interfaces;
using RmrProtocol_V10;
using Dialog20Manager.ViewModel;
using Dialog20Manager.View;

namespace PropertyChannels.ViewModel
{
    public class DialogMicrophoneVM : PropertyBaseVM
    {
        /// <summary>
        /// True only while Channel_PropertyChanged or Gate_PropertyChanged is running. The Mute and
        /// Gain setters do nothing while it is set, so a value pushed back during a model
        /// notification is not written to the model again.
        /// </summary>
        bool _remoteChange;
        /// <summary>
        /// Lazily built list of gain choices; see GainValues.
        /// </summary>
        private List<decimal> _GainValues;
        private ICommand _applyRefGainCommand;
        private ICommand _applyRefMuteCommand;
        private ICommand _applyRefGateCommand;
        private RelayCommand _DevicePropertiesCommand;
        private RelayCommand _GateCommand;

        #region Constructors

        public DialogMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // This constructor always uses the Dialog layout. The other constructors take the
            // layout as a parameter and default to Adorner.
            this.Context = EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
            // The base constructor must already have filled _channels and set Reference, because
            // InitializeContructor walks _channels and enables meters on the reference.
            InitializeContructor();
        }

        public DialogMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
            InitializeContructor();
        }
        public DialogMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
            InitializeContructor();
        }

        public DialogMicrophoneVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
            EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(Property_PropertyChanged);
            InitializeContructor();
        }

        private void InitializeContructor()
        {
            // subscribe to collection change event
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            // The foreach casts each room object to CDialogMicrophone, so every channel must hold
            // one; any other type throws InvalidCastException here.
            foreach (CDialogMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                // subscribe to changes in the channel properties
                channel.PropertyChanged += new PropertyChangedEventHandler(Channel_PropertyChanged);
                // Gate changes arrive on a separate object, so the gate needs its own subscription
                // besides the channel's.
                channel.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
            }

            // The view's DataContext is this view model, so its bindings read the properties
            // below.
            this._vChannel = new DialogMicrophone() { DataContext = this };
            if (this.Context == EExtendedPropertiesLayoutType.Dialog)
            {
                // Only the Dialog layout gets a 10-unit bottom margin and left alignment; the
                // Adorner layout keeps the view's defaults.
                this.ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                this.ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The view's viewBox becomes the anchor element; ShowGateProperties later passes it to
            // GateVM.
            this.AdornedLocationElement = (_vChannel as DialogMicrophone).viewBox as FrameworkElement;

            // The three flags enable the level meter and both presence detectors on the reference
            // only, never on the other channels. This assumes Reference returns a
            // CDialogMicrophone.
            if (this.AreMetersAvailable)
            {
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).MetersEnable) = true;
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).AudioPresence.Enable) = true;
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).GatePresence.Enable) = true;
            }
        }

        #endregion Constructors

        #region Dispose

        /// <summary>
        /// Undoes InitializeContructor: it disables metering, then removes the channel, gate,
        /// collection and property-base handlers, then disposes the base. Removing with a new
        /// delegate works because delegates compare equal when they have the same target and
        /// method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.AreMetersAvailable)
            {
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).MetersEnable) = false;
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).AudioPresence.Enable) = false;
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).GatePresence.Enable) = false;
            }

            foreach (CDialogMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                // unsubscribe from changes in the channel properties
                channel.PropertyChanged -= new PropertyChangedEventHandler(Channel_PropertyChanged);
                channel.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
            }

            // unsubscribe from collection change event
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(Property_PropertyChanged);

            base.Dispose(disposing);
        }

        #endregion Dispose

        #region Change notification

        /// <summary>
        /// Runs before Reference is replaced and turns metering off on the outgoing reference.
        /// Together with ReferenceChanged, this means this view model leaves metering on for its
        /// current reference only.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (this.AreMetersAvailable)
            {
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).MetersEnable) = false;
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).AudioPresence.Enable) = false;
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).GatePresence.Enable) = false;
            }
        }

        /// <summary>
        /// Runs after Reference is replaced and enables metering on the new reference.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (this.AreMetersAvailable)
            {
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).MetersEnable) = true;
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).AudioPresence.Enable) = true;
                ((this.Reference?.GetRoomRObject() as CDialogMicrophone).GatePresence.Enable) = true;
            }
        }

        /// <summary>
        /// Passes on only Name and LiveStatus from the underlying property; any other name is
        /// ignored.
        /// </summary>
        private void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name":
                    this.RaisePropertyChanged("Name");
                    break;
                case "LiveStatus":
                    this.RaisePropertyChanged("LiveStatus");
                    break;
            }
        }

        /// <summary>
        /// Keeps the handlers matched to the collection. A Replace action fills both NewItems and
        /// OldItems, so both branches can run for one event.
        /// </summary>
        void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // These casts require the new items to be IWPropertyChannel with a
                // CDialogMicrophone room object, the same as in InitializeContructor.
                foreach (CDialogMicrophone newItem in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    // subscribe to changes in the channel properties
                    newItem.PropertyChanged += new PropertyChangedEventHandler(Channel_PropertyChanged);
                    newItem.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
                }
            }

            // when an element is removed from the collection unsubscribe from it
            if (e.OldItems != null)
            {
                foreach (CDialogMicrophone oldItem in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    // unsubscribe to changes in the channel properties
                    oldItem.PropertyChanged -= new PropertyChangedEventHandler(Channel_PropertyChanged);
                    oldItem.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
                }
            }
        }
        /// <summary>
        /// Maps channel notifications to this view model's names. The name received may come from
        /// any channel in _channels, but Mute and Gain themselves read only the reference.
        /// </summary>
        void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "Mute":
                    this.RaisePropertyChanged("Mute");
                    // A change on any channel may make the channels agree or disagree, so the
                    // indeterminate flag is refreshed together with the value.
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                case "Gain":
                    this.RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainIndeterminate");
                    break;
                case "ChannelName":
                    this.RaisePropertyChanged("ChannelName");
                    break;
                case "PostGateMeterLevel":
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue":
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
                case "AdaptiveAmbientEnable":
                    // The channel's AdaptiveAmbientEnable is raised as GateStatus.
                    this.RaisePropertyChanged("GateStatus");
                    break;
                case "GatePresenceValue":
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
                case "DialogMicrophone":
                    // An empty property name tells WPF bindings that every property changed, so
                    // the whole view is refreshed.
                    this.RaisePropertyChanged(string.Empty);
                    break;
            }

            // Cleared when the switch ends, so setter calls made after the notification write to
            // the model again.
            _remoteChange = false;
        }

        /// <summary>
        /// Any of the eight gate parameters compared in GateIndeterminate refreshes that flag.
        /// Other gate property names are ignored.
        /// </summary>
        void Gate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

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
                    this.RaisePropertyChanged("GateIndeterminate");
                    break;
            }

            _remoteChange = false;
        }

        #endregion Change notifications

        #region Properties

        /// <summary>
        /// The getter always reads the reference channel, even when _channels holds several
        /// channels.
        /// </summary>
        public EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }
            set
            {
                if (_remoteChange == false)
                {
                    // A group in any non-Normal edit mode writes through the tagged reference.
                    // Otherwise, auto-apply writes to every channel, and the last branch writes to
                    // the reference alone.
                    if (_propertyType == EPropertyType.Group && (EditMode != EEditMode.Normal))
                        SetGroupMute(value);
                    else if (IsAutoApply == true)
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
        /// Compares each channel's mute byte with the first one and returns true at the first
        /// difference. For example, mutes 1, 1, 0 return true on the third channel. An empty or
        /// single-channel list returns false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool firstIteration = true;
                byte firstMute = 0;
                foreach (CDialogMicrophone _channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (firstIteration)
                    {
                        firstMute = _channel.Mute;
                        firstIteration = false;
                    }
                    if (_channel.Mute != firstMute)
                        return true;
                }

                return false;
            }
        }

        private EActiveState ReferenceMute()
        {
            // Converts the reference's mute byte through the shared helper into the tri-state
            // EActiveState used by the binding.
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((this.Reference?.GetRoomRObject() as CDialogMicrophone).Mute);
        }

        void SetCommonMute(EActiveState value)
        {
            // The value is converted once and the same byte is written to every channel.
            byte _value = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            foreach (CDialogMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Mute = _value;
        }

        void SetReferenceMute(EActiveState value)
        {
            (this.Reference?.GetRoomRObject() as CDialogMicrophone).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Puts the group ID and name on the reference only while the mute is written, then clears
        /// them to an empty string and 0. The order matters: the write must happen while the tags
        /// are set.
        /// </summary>
        void SetGroupMute(EActiveState value)
        {
            this.Reference.GroupName = this.ChannelName;
            this.Reference.GroupID = this.GroupID;

            (this.Reference?.GetRoomRObject() as CDialogMicrophone).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            this.Reference.GroupName = string.Empty;
            this.Reference.GroupID = 0x00;
        }

        public bool? HardwareMuteStatus
        {
            get
            {
                return this.ReferenceHardwareMuteStatus();
            }
        }

        /// <summary>
        /// Read-only and taken from the reference only. The helper turns the byte into a nullable
        /// bool.
        /// </summary>
        private bool? ReferenceHardwareMuteStatus()
        {
            return PropertyChannels.Helpers.Common.ByteToBool((this.Reference?.GetRoomRObject() as CDialogMicrophone).HardwareMuteStatus);
        }

        /// <summary>
        /// Built once: 30 down to 0 in steps of 1, then -10 and -20, giving 33 entries in
        /// descending order. The last two skip values between 0 and -10.
        /// </summary>
        public List<decimal> GainValues
        {
            get
            {
                if (this._GainValues == null)
                {
                    this._GainValues = new List<decimal>();
                    for (int i = 30; i >= 0; i--)
                    {
                        this._GainValues.Add(i);
                    }
                    this._GainValues.Add(-10);
                    this._GainValues.Add(-20);
                }
                return this._GainValues;
            }
        }
        /// <summary>
        /// Same routing as Mute: group edits go through the tagged reference, auto-apply goes to
        /// all channels, and otherwise only the reference changes.
        /// </summary>
        public decimal Gain
        {
            get
            {
                return ReferenceGain();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if (_propertyType == EPropertyType.Group && (EditMode != EEditMode.Normal))
                        SetGroupGain(value);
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
            return (Reference?.GetRoomRObject() as CDialogMicrophone).Gain;
        }

        private void SetCommonGain(decimal value)
        {
            foreach (CDialogMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CDialogMicrophone).Gain = value;
        }

        /// <summary>
        /// Same tag, write and clear sequence as SetGroupMute, applied to Gain.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = this.GroupID;
            this.Reference.GroupName = ChannelName;

            ((Reference?.GetRoomRObject() as CDialogMicrophone).Gain) = value;

            this.Reference.GroupName = string.Empty;
            Reference.GroupID = 0x00;
        }

        /// <summary>
        /// The decimal constructor takes (lo, mid, hi, isNegative, scale): 20000 with scale 3 and
        /// the negative flag gives -20.000.
        /// </summary>
        public decimal Gain_Min
        {
            get
            {
                // -20 dB
                return new decimal(20000, 0, 0, true, (byte)3);
            }
        }

        /// <summary>
        /// 30000 with scale 3, positive, gives 30.000.
        /// </summary>
        public decimal Gain_Max
        {
            get
            {
                // 30 dB
                return new decimal(30000, 0, 0, false, (byte)3);
            }
        }

        /// <summary>
        /// 1000 with scale 3 gives 1.000, the step between 0 and 30 in GainValues.
        /// </summary>
        public decimal Gain_Increment
        {
            get
            {
                // 1 dB
                return new decimal(1000, 0, 0, false, (byte)3);
            }
        }

        public bool GainIndeterminate
        {
            get
            {
                return this.GetGainIndeterminate();
            }
        }

        /// <summary>
        /// The same first-value comparison as MuteIndeterminate, on decimal gains. For example,
        /// gains 12, 12, 6 give true; with no channels it gives false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool firstIteration = true;
            decimal firstGain;
            firstGain = 0;

            foreach (CDialogMicrophone channel in this._channels.Select(p => p.GetRoomRObject()))
            {
                if (firstIteration == true)
                {
                    firstGain = channel.Gain;
                    firstIteration = false;
                }

                if (channel.Gain != firstGain)
                    return true;
            }


            return false;
        }

        /// <summary>
        /// Takes all eight gate parameters from the first channel and returns true as soon as any
        /// channel differs in any one of them.
        /// </summary>
        public bool GateIndeterminate
        {
            get
            {
                bool firstIteration = true;
                byte _firstGateMode = 0;
                decimal _firstGateHold = 0;
                byte _firstGateRatio = 0;
                decimal _firstAmbientLevel = 0;
                byte _firstDecayRate = 0;
                decimal _firstOffAttenuation = 0;
                byte _firstAdaptiveAmbientEnable = 0;
                byte _firstChairmanOverrideEnable = 0;

                foreach (var _channel in this._channels)
                {
                    // This uses as IHaveRGate instead of a CDialogMicrophone cast, so the room
                    // object must implement that interface.
                    var channel = _channel.GetRoomRObject() as IHaveRGate;
                    if (firstIteration)
                    {
                        _firstGateMode = channel.Gate.GateMode;
                        _firstGateHold = channel.Gate.GateHold;
                        _firstGateRatio = channel.Gate.GateRatio;
                        _firstAmbientLevel = channel.Gate.AmbientLevel;
                        _firstDecayRate = channel.Gate.DecayRate;
                        _firstOffAttenuation = channel.Gate.OffAttenuation;
                        _firstAdaptiveAmbientEnable = channel.Gate.AdaptiveAmbientEnable;
                        _firstChairmanOverrideEnable = channel.Gate.ChairmanOverrideEnable;

                        firstIteration = false;
                    }
                    if (channel.Gate.GateMode != _firstGateMode || channel.Gate.GateHold != _firstGateHold || channel.Gate.GateRatio != _firstGateRatio ||
                        channel.Gate.AmbientLevel != _firstAmbientLevel || channel.Gate.DecayRate != _firstDecayRate || channel.Gate.OffAttenuation != _firstOffAttenuation ||
                        channel.Gate.AdaptiveAmbientEnable != _firstAdaptiveAmbientEnable || channel.Gate.ChairmanOverrideEnable != _firstChairmanOverrideEnable)
                    {
                        return true;
                    }

                }

                return false;
            }
        }

        /// <summary>
        /// Group properties use a separate application resource brush from single channels.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                    return (Brush)(Application.Current.Resources["DialogMicrophoneGroupColorBrush"]);
                else
                    return (Brush)(Application.Current.Resources["DialogMicrophoneColorBrush"]);
            }
        }

        /// <summary>
        /// Reads the reference's meter only. Channel_PropertyChanged keeps it updated while
        /// MetersEnable is on.
        /// </summary>
        public decimal PostGateMeterLevel
        {
            get
            {
                return (this.Reference?.GetRoomRObject() as CDialogMicrophone).PostGateMeter.Level;
            }
        }

        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                // The raw presence value is cast straight to EAudioPresenceValue, so the two must
                // share numeric values.
                return (EAudioPresenceValue)(this.Reference?.GetRoomRObject() as CDialogMicrophone).AudioPresence.PresenceValue;
            }
        }

        public EActiveState GatePresenceValue
        {
            get
            {
                // EPresent maps to On; ENone and every other value map to Off.
                switch ((EAudioPresenceValue)(this.Reference?.GetRoomRObject() as CDialogMicrophone).GatePresence.PresenceValue)
                {
                    default:
                    case EAudioPresenceValue.ENone:
                        return EActiveState.Off;
                    case EAudioPresenceValue.EPresent:
                        return EActiveState.On;
                }
            }
        }

        /// <summary>
        /// Returns true unless in setup mode or showing a template.
        /// </summary>
        public bool IsDevicePropertiesVisible
        {
            get
            {
                // The result is true only when EditMode is not Normal and the property is not a
                // Template. For example, Normal mode gives false for every property type.
                return (EditMode != EEditMode.Normal) && (_propertyType != EPropertyType.Template);
            }
        }

        public ICommand ApplyRefGainCommand
        {
            get
            {
                // The command is created on first access and the same instance is returned
                // afterwards.
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand(param => this.ExecuteApplyRefGainCommand(param),
                        param => this.CanApplyRefGainCommand(param));
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Sets the gain of all handled channels to the gain of the selected reference.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            // The busy state is set before the loop, because each gain write goes to a channel
            // model.
            UIServices.SetBusyState();

            // In group edit mode, the reference's own gain is written back to itself while tagged
            // with the group ID and name, so the group receives it. Otherwise the reference's gain
            // is copied to every channel, the reference included.
            if (_propertyType == EPropertyType.Group && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = ChannelName;
                                        
                    (Reference?.GetRoomRObject() as CDialogMicrophone).Gain = (Reference?.GetRoomRObject() as CDialogMicrophone).Gain;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0x00;
                }
            }
            else
            {
                foreach (CDialogMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channel).Gain = (Reference?.GetRoomRObject() as CDialogMicrophone).Gain;
                }
            }

            // Raised explicitly, because the copy writes to the models and _remoteChange does not
            // cover this path.
            this.RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Returns true if there are at least two entries in the _channels collection.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            // The command is available only with two or more channels. With a single channel there
            // is nothing to copy to.
            return _channels.Count > 1;
        }

        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                {
                    _applyRefMuteCommand = new RelayCommand(param => this.ExecuteApplyRefMuteCommand(param),
                        param => this.CanApplyRefMuteCommand(param));
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Sets the mute of all handled channels to the mute of the selected reference.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            // Same two paths as ExecuteApplyRefGainCommand, applied to the mute byte.
            UIServices.SetBusyState();

            if (_propertyType == EPropertyType.Group && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CDialogMicrophone).Mute = (Reference?.GetRoomRObject() as CDialogMicrophone).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0x00;
                }
            }
            else
            {
                foreach (CDialogMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channel).Mute = (Reference?.GetRoomRObject() as CDialogMicrophone).Mute;
                }
            }

            // After copying, all channels should share one mute, so the flag is refreshed
            // directly.
            this.RaisePropertyChanged("MuteIndeterminate");
        }

        /// <summary>
        /// Returns true if there are at least two entries in the _channels collection.
        /// </summary>
        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefGateCommand
        {
            get
            {
                if (_applyRefGateCommand == null)
                {
                    _applyRefGateCommand = new RelayCommand(param => this.ExecuteApplyRefGateCommand(param),
                        param => this.CanApplyRefGateCommand(param));
                }
                return _applyRefGateCommand;
            }
        }

        /// <summary>
        /// Sets the gate settings of all handled channels to the gate settings of the selected reference.
        /// </summary>
        private void ExecuteApplyRefGateCommand(object e)
        {
            // Copies the eight parameters that GateIndeterminate compares. Unlike gain and mute,
            // there is no group branch and no busy state; every channel is written directly.
            foreach (CDialogMicrophone channel in this._channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gate.GateMode = (this.Reference?.GetRoomRObject() as CDialogMicrophone).Gate.GateMode;
                channel.Gate.GateHold = (this.Reference?.GetRoomRObject() as CDialogMicrophone).Gate.GateHold;
                channel.Gate.GateRatio = (this.Reference?.GetRoomRObject() as CDialogMicrophone).Gate.GateRatio;
                channel.Gate.OffAttenuation = (this.Reference?.GetRoomRObject() as CDialogMicrophone).Gate.OffAttenuation;
                channel.Gate.DecayRate = (this.Reference?.GetRoomRObject() as CDialogMicrophone).Gate.DecayRate;
                channel.Gate.AdaptiveAmbientEnable = (this.Reference?.GetRoomRObject() as CDialogMicrophone).Gate.AdaptiveAmbientEnable;
                channel.Gate.AmbientLevel = (this.Reference?.GetRoomRObject() as CDialogMicrophone).Gate.AmbientLevel;
                channel.Gate.ChairmanOverrideEnable = (this.Reference?.GetRoomRObject() as CDialogMicrophone).Gate.ChairmanOverrideEnable;
            }
        }

        /// <summary>
        /// Returns true if there are at least two entries in the _channels collection.
        /// </summary>
        public bool CanApplyRefGateCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand GateProperties
        {
            get
            {
                // The command is always executable; ShowGateProperties itself ignores a null
                // parameter.
                if (_GateCommand == null)
                    _GateCommand = new RelayCommand(param => this.ShowGateProperties(param),
                        param => true);
                return _GateCommand;
            }
        }

        public ICommand DevicePropertiesCommand
        {
            get
            {
                // The command is disabled for Template properties and always enabled otherwise.
                if (_DevicePropertiesCommand == null)
                    _DevicePropertiesCommand = new RelayCommand(param => this.ShowDeviceProperties(param),
                        param => this._propertyType != EPropertyType.Template);
                return _DevicePropertiesCommand;
            }
        }

        /// <summary>
        /// Needs a non-null parameter. It finds the reference's logical component by ModelID in the
        /// subroom and builds the device settings view model from it. It then shows a modal dialog
        /// owned by the main window.
        /// </summary>
        private void ShowDeviceProperties(object e)
        {
            if (e == null)
                return;

            CDialogMicrophone microphone = this.Reference?.GetRoomRObject() as CDialogMicrophone;

            Model.LogicalComponent lc = this.Subroom.GetLogicalComponent(microphone.ModelID);

            // The local EditMode is cast to the protocol library's EEditMode, so the two enums
            // must share numeric values.
            Dialog20DeviceSettingsDlgVM deviceSettingsVM = new Dialog20DeviceSettingsDlgVM(Kernel, microphone.CommandConsumer, lc.PlinkDeviceID, (RmrProtocol_V10.EEditMode)EditMode, lc.Index);

            Dialog20SettingsDlg deviceSettingsDlg = new Dialog20SettingsDlg()
            {
                DataContext = deviceSettingsVM,
                Owner = Application.Current.MainWindow
            };

            // The handler is declared first, so the lambda can detach itself before closing the
            // dialog. This leaves no lasting subscription on the settings view model.
            EventHandler handler = null;
            handler = new EventHandler((s, e2) =>
            {
                deviceSettingsVM.RequestClose -= handler;
                deviceSettingsDlg.Close();
            });

            deviceSettingsVM.RequestClose += handler;

            // ShowDialog blocks until the dialog closes, through RequestClose or by the user.
            bool? success = deviceSettingsDlg.ShowDialog();
        }

        /// <summary>
        /// Shows the gate properties dialog
        /// </summary>
        private void ShowGateProperties(object e)
        {
            // The parameter is the control that raised the command; it is passed to GateVM as the
            // origin element. If it is not a Control, the as cast passes null.
            if (e == null)
                return;

            Control originElement = e as Control;

            // Nothing else is called on gateVM: all work happens in its constructor, using the
            // current edit mode, auto-apply setting, layout and anchor element. The instance is
            // disposed right after the constructor returns.
            var gateVM = new GateVM(this._propertyBase, this.AdornedLocationElement, originElement, this.Reference, this.IsAutoApply, this.EditMode, this.Context);

            if (gateVM != null)
                gateVM.Dispose();
        }

        #endregion Properties
    }
}

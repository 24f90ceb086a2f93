/*
 * Shows one or more speaker-output room channels in a WPF panel and writes user edits back to
 * them. Every constructor ends in InitializeContructor, which builds the HuddleSpeakerOutput view,
 * subscribes to channel, equalizer and limiter notifications, and turns on metering for the
 * reference channel; Dispose undoes those steps. Model notifications arrive through the
 * *_PropertyChanged handlers, which set the shared _remoteChange flag while they re-raise
 * view-model property names, and the setters ignore any write made while that flag is set. Each
 * setter takes one of three paths: a group write through Reference with temporary group fields, a
 * write to every channel when auto-apply is on, or a write to the reference alone. The ApplyRef
 * commands either take the group path or copy the reference's values into every channel, while the
 * Indeterminate properties scan all channels against the first one.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using Common;
using Model;
using Model.Interfaces;
using PropertyChannels.ViewModel;
using RmrProtocol_V10;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using C1_WPFControlsLibrary.ControlsCommon;
using Common.Helpers;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using PropertyChannels.View;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// View model for one or several speaker-output channels. Every getter reads from Reference,
    /// and only the "Indeterminate" properties look at every channel in _channels.
    /// </summary>
    public class HuddleSpeakerOutputVM : PropertyBaseVM
    {
        //------------------------------------------------------------
        #region Private fields

        private bool _remoteChange = false;
        /// <summary>
        /// Created by the GraphicEQProperties and LimiterProperties getters on their first read and
        /// reused afterwards, so every binding that reads a command property gets the same
        /// instance.
        /// </summary>
        private RelayCommand _graphicEQCommand;
        private RelayCommand _limiterCommand;
        /// <summary>
        /// Each ApplyRef command is built on the first read of its property. Its can-execute
        /// predicate reads _channels.Count each time it is queried, so it follows channels being
        /// added or removed.
        /// </summary>
        private ICommand _applyRefGainCommand;
        private ICommand _applyRefMuteCommand;
        private ICommand _applyRefGraphicEQCommand;
        private ICommand _applyRefPolarityCommand;
        private ICommand _applyRefLimiterCommand;

        #endregion // Private fields

        //------------------------------------------------------------
        #region Constructors

        public HuddleSpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // This overload has no optional parameters, so C# overload resolution picks it for a
            // call with only propertyBase and reference. Such a call therefore gets the Dialog
            // layout, not the Adorner default that the other overloads declare.
            Context = EExtendedPropertiesLayoutType.Dialog;

            // Only Name and LiveStatus from the shared property base are forwarded (see
            // property_PropertyChanged). Dispose removes this subscription.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            // Context must be assigned first, because InitializeContructor reads it to choose the
            // dialog margin and alignment.
            InitializeContructor();
        }

        /// <summary>
        /// Same setup as the first overload, except the caller picks the layout context. It is
        /// reached only when a context argument is actually passed.
        /// </summary>
        public HuddleSpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            // Stored before InitializeContructor runs, for the same reason as in the first
            // overload.
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Passes the edit mode and runtime-edit flag to the base constructor. The setters and
        /// ApplyRef commands later read EditMode to decide whether to take the group path.
        /// </summary>
        public HuddleSpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
            EEditMode editMode = EEditMode.Normal, Boolean canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Hands the communication and kernel managers, room and config objects straight to the
        /// base constructor. This class itself uses only the context and the common setup.
        /// </summary>
        public HuddleSpeakerOutputVM(
            ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config,
            IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
            EEditMode editMode = EEditMode.Normal, Boolean canEditRuntime = false, Boolean allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            // The layout context is the only value this overload keeps itself before the shared
            // setup.
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            // Runs after the base constructor has filled _channels and Reference, which the shared
            // setup then enumerates and meters.
            InitializeContructor();
        }

        /// <summary>
        /// Shared setup for every constructor. It builds the view, hooks the channels, places the
        /// view and turns meters on for the reference channel.
        /// </summary>
        private void InitializeContructor()
        {
            // This view model becomes the view's DataContext, so every binding in
            // HuddleSpeakerOutput resolves against the properties and commands below.
            _vChannel = new HuddleSpeakerOutput()
            {
                DataContext = this
            };

            // Channels present now are hooked by the loop below. Channels added later reach
            // channel_PropertyChanged only through this collection handler.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // The foreach casts each room object to CHuddleSpeakerOutput explicitly, so a channel
            // whose room object is of another type throws InvalidCastException here.
            foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                // Each channel gets three subscriptions: the channel itself, its graphic equalizer
                // and its limiter. Dispose removes all three for every channel.
                channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                channel.GraphicEqualizer.PropertyChanged += new PropertyChangedEventHandler(GraphicEqualizer_PropertyChanged);
                channel.Limiter.PropertyChanged += new PropertyChangedEventHandler(Limiter_PropertyChanged);
            }

            // Only the Dialog layout gets a 10-unit bottom margin and left alignment. The Adorner
            // layout keeps the view's own defaults.
            if (this.Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0.0, 0.0, 0.0, 10.0);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The adorner for the equalizer and limiter popups is anchored to the view's viewBox.
            // The view has to be created first, because the cast relies on _vChannel being a
            // HuddleSpeakerOutput.
            AdornedLocationElement = (_vChannel as HuddleSpeakerOutput).viewBox;

            // Meters are enabled only on the reference channel, because the meter properties read
            // only from Reference. ReferenceChanging and Dispose turn them off again, which keeps
            // exactly one channel metering while this view model is alive.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).AudioPresence.Enable = true;
            }
        }

        #endregion // Constructors

        //------------------------------------------------------------
        #region Connection Methods

        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names other than these two are ignored. The name raised matches the
            // incoming name, so a base-class property of the same name refreshes.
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
        /// Only the channel-level handler is attached to added channels. Their equalizer and
        /// limiter are not hooked here, so their changes reach this view model only for channels
        /// present at construction.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // For a Remove, NewItems is null, and for an Add, OldItems is null. A Reset
            // notification carries neither list, so nothing is attached or detached when it
            // happens.
            if (e.NewItems != null)
            {
                // Cast<IWPropertyChannel> throws if the collection holds items of any other type.
                // The Select then unwraps each one to its room object.
                foreach (CHuddleSpeakerOutput channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
            }

            if (e.OldItems != null)
            {
                // Detaching with a newly created delegate still works, because delegate equality
                // compares the target and method, not the instance.
                foreach (CHuddleSpeakerOutput channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
            }
        }

        /// <summary>
        /// Turns each model property name into the view-model names whose values depend on it. The
        /// sender can be any channel in _channels, so the value getters (which read Reference) and
        /// the indeterminate getters (which scan all channels) are both refreshed.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // _remoteChange stays set while change notifications are raised for a model change. A
            // binding that writes back during that window is ignored by the setters, so a value
            // coming from the model is never pushed out to the channels again. It is cleared at
            // the end, so an exception thrown by a handler would leave it set and block later user
            // edits.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "MicLineSwitch":
                    RaisePropertyChanged("MicLineSwitch");
                    RaisePropertyChanged("MicLineSwitchIndeterminate");
                    break;
                // Value and indeterminate flag are raised as a pair, since a change on one
                // non-reference channel can leave the reference value unchanged but still make the
                // selection mixed.
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                case "Gain":
                // A change to any one of the gain value, min or max can change the two
                // indeterminate flags, so all five properties are raised together.
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                // The channel name has no indeterminate companion, so only the name itself is
                // refreshed.
                case "ChannelName":
                    RaisePropertyChanged("ChannelName");
                    break;
                case "Polarity":
                    RaisePropertyChanged("Polarity");
                    RaisePropertyChanged("PolarityIndeterminate");
                    break;
                // The meter cases pass the incoming name through unchanged, because the view-model
                // meter properties carry exactly the same names as the model ones.
                case "PostProcessMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "PostGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "PreGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                // This name marks the whole room object being replaced.
                case "HuddleSpeakerOutput":
                    // An empty property name tells WPF that every property changed, so the whole
                    // panel rebinds when the channel object itself is replaced.
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            // Cleared only after every notification above has been raised, so a binding that
            // writes back from inside one of them is still suppressed.
            _remoteChange = false;
        }

        /// <summary>
        /// The sender is one channel's limiter, and it is hooked only for channels present at
        /// construction. LimiterStatus reads the reference limiter, while LimiterIndeterminate
        /// compares all of them.
        /// </summary>
        private void Limiter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                // A change to Enable, or a replacement of the whole limiter, updates the status
                // toggle. Other limiter fields, such as threshold or soft clip, only affect
                // whether the channels differ.
                case "Limiter":
                    RaisePropertyChanged("LimiterStatus");
                    RaisePropertyChanged("LimiterIndeterminate");
                    break;
                // Covers every other limiter property, including threshold and soft clip, which
                // LimiterIndeterminate compares.
                default:
                    RaisePropertyChanged("LimiterIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// The sender is one channel's graphic equalizer. Only channels hooked in
        /// InitializeContructor report here.
        /// </summary>
        private void GraphicEqualizer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "EqAction":
                // EqAction or a replacement of the whole equalizer changes the status. A band
                // change only affects the indeterminate flag.
                case "GraphicEqualizer":
                    RaisePropertyChanged("EqActionStatus");
                    RaisePropertyChanged("EqIndeterminate");
                    break;
                // A band or other equalizer field change only refreshes EqIndeterminate, whose
                // getter rechecks both the action and every band filter.
                default:
                    RaisePropertyChanged("EqIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        #endregion // Connection Methods

        //------------------------------------------------------------
        #region Public Methods

        protected override void Dispose(bool disposing)
        {
            // Meters are switched off before the handlers are removed and before the base dispose
            // runs, while Reference is still set.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).AudioPresence.Enable = false;
            }

            // Collection changes are detached first, so no channel can be hooked while the
            // per-channel handlers are being removed.
            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= property_PropertyChanged;
            // For channels added after construction, only the channel-level handler was attached.
            // Removing the equalizer and limiter handlers that were never attached is a no-op for
            // a standard event.
            foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged -= channel_PropertyChanged;
                channel.GraphicEqualizer.PropertyChanged -= GraphicEqualizer_PropertyChanged;
                channel.Limiter.PropertyChanged -= Limiter_PropertyChanged;
            }

            // The base dispose runs last, after everything that still needs _channels and
            // Reference.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before Reference is swapped, so the outgoing channel stops metering before
        /// ReferenceChanged enables the new one.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Runs after the swap, so Reference here is the incoming channel. It is the counterpart to
        /// ReferenceChanging.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).AudioPresence.Enable = true;
            }
        }

        #endregion // Public Methods

        //------------------------------------------------------------
        #region Public Properties

        #region MUTE Property with indeterminate checkBox

        public EActiveState Mute
        {
            // In a multi-channel selection this shows the reference channel's value only.
            // MuteIndeterminate tells the view when other channels differ.
            get
            {
                return ReferenceMute();
            }
            set
            {
                // A write that arrives while a model notification is being relayed is dropped, not
                // forwarded.
                if (!_remoteChange)
                {
                    // Group editing sends one write through Reference with group fields set. A
                    // single-channel or multi-channel edit instead writes either to every channel
                    // (auto-apply) or to the reference only.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        // Group path: a single write on Reference that carries the group name and
                        // ID.
                        SetGroupMute(value);
                    }
                    else
                    {
                        // With auto-apply on, every selected channel receives the value. With it
                        // off, only the reference changes, and the ApplyRef commands copy it out
                        // later.
                        if (IsAutoApply)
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
        }

        /// <summary>
        /// True when any channel's mute byte differs from the first channel's. With no channels, or
        /// with a single channel, it is false.
        /// </summary>
        public Boolean MuteIndeterminate
        {
            get
            {
                // isFirst makes the first channel's value the match value, so the starting value
                // of matchVal is never compared. For example, mutes 1, 1, 0 give matchVal 1, and
                // the third channel returns true.
                Boolean isFirst = true;
                Byte matchVal = 0;

                foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        matchVal = channel.Mute;
                        isFirst = false;
                    }

                    if (channel.Mute != matchVal)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The channel stores mute as a byte; Helpers.Common converts it to EActiveState. The
        /// setters use the inverse conversion, ActiveStateToByte.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Mute);
        }

        private void SetCommonMute(EActiveState value)
        {
            // The byte is converted once and then written to each channel, including the
            // reference.
            Byte tempVal = Helpers.Common.ActiveStateToByte(value);

            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CHuddleSpeakerOutput).Mute = tempVal;
            }
        }

        /// <summary>
        /// Only the reference channel changes, so the other channels may now differ and
        /// MuteIndeterminate can turn true.
        /// </summary>
        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Group fields are set only for the duration of this one write and are then reset to empty
        /// and 0, so later writes on Reference are not sent as group writes.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            // Group fields have to be on Reference before the mute write, because that write is
            // what carries them. Other group setters assign the ID before the name.
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Mute = Helpers.Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion // MUTE Property with indeterminate checkBox

        #region INPUT GAIN Property


        /// <summary>
        /// Follows the same three-way routing as Mute: group write, all channels with auto-apply,
        /// or reference only.
        /// </summary>
        public Decimal Gain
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
                    else
                    {
                        if (IsAutoApply)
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
        }

        /// <summary>
        /// Returns the reference channel's stored gain with no conversion, unlike the byte-based
        /// mute and polarity.
        /// </summary>
        private Decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Gain;
        }

        /// <summary>
        /// No range check is made here. The value is written as given to each channel.
        /// </summary>
        private void SetCommonGain(Decimal value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CHuddleSpeakerOutput).Gain = value;
            }
        }

        private void SetReferenceGain(Decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Gain = value;
        }

        /// <summary>
        /// Same temporary group-field pattern as SetGroupMute, with the ID assigned before the
        /// name.
        /// </summary>
        private void SetGroupGain(Decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Gain = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion // INPUT GAIN Property

        #region GAIN Min and Max

        /// <summary>
        /// Fixed slider limits of -65 to +20 dB in 0.5 dB steps, which gives (20 - -65) / 0.5 = 170
        /// steps. These are separate from the per-channel GainMin and GainMax.
        /// </summary>
        public Decimal Gain_Min
        {

            // A constant slider bound. It does not depend on the channel or on its GainMin.
            get
            {
                return -65.000M;
            }
        }

        public Decimal Gain_Max
        {

            get
            {
                return 20.000M;
            }
        }

        /// <summary>
        /// With the -65 and +20 bounds this step allows 171 selectable values, from -65.0 through
        /// 20.0.
        /// </summary>
        public Decimal Gain_Increment
        {
            get
            {
                return 0.500M;
            }
        }

        /// <summary>
        /// Recomputed on every read by scanning all channels. It is raised from
        /// channel_PropertyChanged and from the ApplyRef gain command.
        /// </summary>
        public Boolean GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }

        /// <summary>
        /// Gain counts as mixed when the value or either limit differs from the first channel.
        /// RangeIndeterminate compares the limits only.
        /// </summary>
        private Boolean GetGainIndeterminate()
        {
            // Example: channels (gain -10, min -65, max 20) and (-10, -60, 20) share the gain, but
            // the second channel's min differs, so this returns true.
            Boolean isFirst = true;
            Decimal gainVal = 0.0M;
            Decimal gainMinVal = 0.0M;
            Decimal gainMaxVal = 0.0M;

            foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (isFirst)
                {
                    gainVal = channel.Gain;
                    gainMinVal = channel.GainMin;
                    gainMaxVal = channel.GainMax;
                    isFirst = false;

                }

                if (channel.Gain != gainVal || channel.GainMin != gainMinVal || channel.GainMax != gainMaxVal)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The per-channel lower limit, routed like Gain. It is independent of the fixed Gain_Min
        /// slider bound.
        /// </summary>
        public Decimal GainMin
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
                    else
                    {
                        if (IsAutoApply)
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
        }

        /// <summary>
        /// Reads only the reference channel's limit.
        /// </summary>
        private Decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMin;
        }

        /// <summary>
        /// Writes the same lower limit to every channel, reference included.
        /// </summary>
        private void SetCommonGainMin(Decimal value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CHuddleSpeakerOutput).GainMin = value;
            }
        }

        private void SetReferenceGainMin(Decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMin = value;
        }

        /// <summary>
        /// Same group-field pattern as SetGroupGain, applied to the lower limit.
        /// </summary>
        private void SetGroupGainMin(Decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMin = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// The per-channel upper limit, routed like Gain and GainMin.
        /// </summary>
        public Decimal GainMax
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
                    else
                    {
                        if (IsAutoApply)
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
        }

        private Decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMax;
        }

        /// <summary>
        /// Writes the same upper limit to every channel, reference included.
        /// </summary>
        private void SetCommonGainMax(Decimal value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CHuddleSpeakerOutput).GainMax = value;
            }
        }

        private void SetReferenceGainMax(Decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMax = value;
        }

        /// <summary>
        /// Same group-field pattern as the other group setters, applied to the upper limit.
        /// </summary>
        private void SetGroupGainMax(Decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMax = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Compares only the limits, so channels with equal limits but different gains give false
        /// here while GainIndeterminate gives true.
        /// </summary>
        public Boolean RangeIndeterminate
        {
            get
            {
                return GetRangeIndeterminate();
            }
        }

        /// <summary>
        /// Example: limits (-65, 20) and (-65, 18) differ in max, so this returns true. With no
        /// channels or one channel it returns false.
        /// </summary>
        private Boolean GetRangeIndeterminate()
        {
            Boolean isFirst = true;
            Decimal gainMinVal = 0.0M;
            Decimal gainMaxVal = 0.0M;

            foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (isFirst)
                {
                    gainMinVal = channel.GainMin;
                    gainMaxVal = channel.GainMax;
                    isFirst = false;

                }

                if (channel.GainMin != gainMinVal || channel.GainMax != gainMaxVal)
                {
                    return true;
                }
            }

            return false;
        }

        #endregion // GAIN Min and Max

        #region ColorBrush controls

        /// <summary>
        /// Group properties use a separate brush key. The resource is looked up on each read, and
        /// no change notification is raised for this property.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                    return (Brush)Application.Current.Resources["HuddleSpeakerOutputGroupColorBrush"];
                return (Brush)Application.Current.Resources["HuddleSpeakerOutputColorBrush"];
            }
        }

        #endregion // ColorBrush controls

        #region POLARITY Property

        /// <summary>
        /// Same read-reference, three-way-write pattern as Mute, using the channel's polarity byte.
        /// </summary>
        public EActiveState Polarity
        {
            get
            {
                return ReferencePolarity();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupPolarity(value);
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonPolarity(value);
                        }
                        else
                        {
                            SetReferencePolarity(value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same first-channel comparison as MuteIndeterminate, applied to the polarity byte.
        /// </summary>
        public Boolean PolarityIndeterminate
        {
            get
            {
                Boolean isFirst = true;
                Byte matchVal = 0;

                foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        matchVal = channel.Polarity;
                        isFirst = false;
                    }

                    if (channel.Polarity != matchVal)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Converts the reference's polarity byte with the same helper used for mute.
        /// </summary>
        private EActiveState ReferencePolarity()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Polarity);
        }

        /// <summary>
        /// The byte is converted once and written to every channel.
        /// </summary>
        private void SetCommonPolarity(EActiveState value)
        {
            Byte tempVal = Helpers.Common.ActiveStateToByte(value);

            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CHuddleSpeakerOutput).Polarity = tempVal;
            }
        }

        private void SetReferencePolarity(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Polarity = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Group fields are set around a single polarity write on Reference and then reset to empty
        /// and 0.
        /// </summary>
        private void SetGroupPolarity(EActiveState value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Polarity = Helpers.Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion // POLARITY Property

        #region GRAPHICAL EQ Properties

        /// <summary>
        /// Read-only here. The equalizer action is changed through the popup opened by
        /// GraphicEQProperties.
        /// </summary>
        public EActiveState EqActionStatus
        {
            get
            {
                return ReferenceEqActionStatus();
            }
        }

        /// <summary>
        /// True if either the action differs or any band filter differs between channels. The view
        /// can bind this one flag for both cases.
        /// </summary>
        public Boolean EqIndeterminate
        {
            get
            {
                return EqActionIndeterminate || EqFilterIndeterminate;
            }
        }

        /// <summary>
        /// Compares each channel's equalizer action byte with the first channel's. It is false for
        /// zero or one channel.
        /// </summary>
        public Boolean EqActionIndeterminate
        {
            get
            {
                Boolean isFirst = true;
                Byte matchVal = 0;

                foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        matchVal = channel.GraphicEqualizer.EqAction;
                        isFirst = false;
                    }

                    if (channel.GraphicEqualizer.EqAction != matchVal)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// For each band ID of the reference equalizer, this compares that band's filter across all
        /// channels. It assumes every channel has the same bands, indexed by band.ID. isFirst is
        /// reset per band so each band gets its own match value.
        /// </summary>
        public Boolean EqFilterIndeterminate
        {
            get
            {
                Boolean isFirst = true;
                decimal matchVal = 0;

                // The outer loop runs over the reference's bands and the inner loop over every
                // channel. For example, 10 bands and 3 channels take up to 30 comparisons, and the
                // first mismatch ends both loops.
                foreach (CEQBand band in (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GraphicEqualizer.EQBand)
                {
                    isFirst = true;

                    foreach (IWPropertyChannel channel in _channels)
                    {
                        // A direct cast rather than as, so a channel that lacks an equalizer
                        // throws here instead of yielding null.
                        IHaveRGraphicEqualizer rGraphicEqualizer = (IHaveRGraphicEqualizer)channel.GetRoomRObject();

                        if (isFirst)
                        {
                            // band.ID is used as an index into each channel's EQBand collection,
                            // so each channel must have a band at every ID the reference has.
                            matchVal = rGraphicEqualizer.GraphicEqualizer.EQBand[(int)band.ID].EqFilter;
                            isFirst = false;
                        }

                        if (rGraphicEqualizer.GraphicEqualizer.EQBand[(int)band.ID].EqFilter != matchVal)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// The status comes from the reference equalizer's action byte only.
        /// </summary>
        private EActiveState ReferenceEqActionStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GraphicEqualizer.EqAction);
        }

        #endregion // GRAPHICAL EQ Properties

        #region LIMITER Properties

        /// <summary>
        /// Read-only here. The limiter is edited through the popup opened by LimiterProperties.
        /// </summary>
        public EActiveState LimiterStatus
        {
            get
            {
                return ReferenceLimiterStatus();
            }
        }

        /// <summary>
        /// Converts the reference limiter's enable byte with the shared helper.
        /// </summary>
        private EActiveState ReferenceLimiterStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Limiter.Enable);
        }

        /// <summary>
        /// Mixed when enable, soft clip or threshold differ between channels.
        /// </summary>
        public Boolean LimiterIndeterminate
        {
            get
            {
                // Example: two channels with equal enable and soft clip but thresholds -6 and -3
                // differ on threshold, so this returns true.
                Boolean isFirst = true;
                Byte enableMatchVal = 0;
                Byte enableSoftClipMatchVal = 0;
                decimal thresholdMatchVal = 0;

                foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        enableMatchVal = channel.Limiter.Enable;
                        enableSoftClipMatchVal = channel.Limiter.EnableSoftClip;
                        thresholdMatchVal = channel.Limiter.Threshold;
                        isFirst = false;
                    }

                    if (channel.Limiter.Enable != enableMatchVal || channel.Limiter.EnableSoftClip != enableSoftClipMatchVal || channel.Limiter.Threshold != thresholdMatchVal)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion // LIMITER Properties

        #region Meters values in Upper case

        /// <summary>
        /// Reads the reference channel's meter. Only that channel has metering enabled while this
        /// view model lives, and updates arrive through channel_PropertyChanged.
        /// </summary>
        public Decimal PostProcessMeterLevel
        {
            get { return (this.Reference?.GetRoomRObject() as CHuddleSpeakerOutput).PostProcessMeter.Level; }
        }

        public Decimal PostGainMeterLevel
        {
            get { return (this.Reference?.GetRoomRObject() as CHuddleSpeakerOutput).PostGainMeter.Level; }
        }

        public Decimal PreGainMeterLevel
        {
            get { return (this.Reference?.GetRoomRObject() as CHuddleSpeakerOutput).PreGainMeter.Level; }
        }

        public EAudioPresenceValue AudioPresenceValue
        {
            // The presence value is cast straight to EAudioPresenceValue, so any stored number
            // outside the enum still converts without error.
            get { return (EAudioPresenceValue)(this.Reference?.GetRoomRObject() as CHuddleSpeakerOutput).AudioPresence.PresenceValue; }
        }

        #endregion // Meters values in Upper case
        #endregion // Public Properties

        //------------------------------------------------------------
        #region Commands

        public ICommand GraphicEQProperties
        {
            // The command can always execute. Its parameter is expected to be the control the
            // popup is anchored to.
            get
            {
                if (_graphicEQCommand == null)
                {
                    _graphicEQCommand = new RelayCommand((param) => ShowGraphicEQProperties(param), (param) => true);
                }

                return _graphicEQCommand;
            }
        }

        public ICommand LimiterProperties
        {
            get
            {
                // Same lazy creation as GraphicEQProperties, with a can-execute that always
                // returns true.
                if (_limiterCommand == null)
                {
                    _limiterCommand = new RelayCommand((param) => ShowLimiterProperties(param), (param) => true);
                }

                return _limiterCommand;
            }
        }

        public ICommand ApplyRefGainCommand
        {
            get
            {
                // Copies the reference's gain, max and min to the other channels. It is enabled
                // only when more than one channel is selected.
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand((param) => ExecuteApplyRefGainCommand(param), (param) => CanApplyRefGainCommand(param));
                }

                return _applyRefGainCommand;
            }
        }

        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            // Uses the same group-mode test as the setters. Auto-apply is not checked here,
            // because this command always copies to every channel.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // In group mode the reference values are written back to themselves with group
                // fields set. This is what sends them to the whole group, since the write itself
                // carries the group target.
                if (_channels.Count > 0)
                {
                    // The group fields are placed on Reference before the three self-assignments
                    // so that each of them carries the group target.
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;

                    (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Gain = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Gain;
                    (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMax = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMax;
                    (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMin = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMin;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Outside group mode each channel receives the reference's values one at a time.
                // Each assignment can raise channel notifications along the way.
                foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    // The reference is read again for each field and each channel, and it is
                    // itself in _channels, so it also receives its own values.
                    channel.Gain = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).GainMin;
                }
            }

            // Only GainIndeterminate is raised here. RangeIndeterminate relies on the channel
            // notifications.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Copying needs at least two channels, because with one there is nothing to apply to.
        /// </summary>
        public Boolean CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Copies the reference's mute byte to the other channels. It requires more than one
        /// channel.
        /// </summary>
        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                {
                    _applyRefMuteCommand = new RelayCommand((param) => ExecuteApplyRefMuteCommand(param), (param) => CanApplyRefMuteCommand(param));
                }

                return _applyRefMuteCommand;
            }
        }

        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // With an empty _channels the group write is skipped and only MuteIndeterminate is
                // raised.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;

                    (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Mute = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Mute;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Each channel gets the reference's raw byte, with no EActiveState conversion in
                // between.
                foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Mute = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Mute;
                }
            }

            // Raised once after all writes so the view refreshes its mixed-state indicator.
            RaisePropertyChanged("MuteIndeterminate");
        }

        public Boolean CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefGraphicEQCommand
        {
            get
            {
                if (_applyRefGraphicEQCommand == null)
                {
                    _applyRefGraphicEQCommand = new RelayCommand((param) => ExecuteApplyRefGraphicEQCommand(param), (param) => CanApplyRefGraphicEQCommand(param));
                }

                return _applyRefGraphicEQCommand;
            }
        }

        /// <summary>
        /// Copies the whole equalizer payload of the reference. In group mode the group fields are
        /// set on the equalizer object rather than on Reference.
        /// </summary>
        private void ExecuteApplyRefGraphicEQCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRGraphicEqualizer).GraphicEqualizer.GroupID = GroupID;
                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRGraphicEqualizer).GraphicEqualizer.GroupName = ChannelName;

                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRGraphicEqualizer).GraphicEqualizer.SetPayloadData(((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRGraphicEqualizer).GraphicEqualizer.Payload, true, true);

                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRGraphicEqualizer).GraphicEqualizer.GroupName = string.Empty;
                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRGraphicEqualizer).GraphicEqualizer.GroupID = 0;
                }
            }
            else
            {
                // The reference's payload is pushed into every channel, including the reference
                // itself.
                foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channel as IHaveRGraphicEqualizer).GraphicEqualizer.SetPayloadData(((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRGraphicEqualizer).GraphicEqualizer.Payload, true, true);
                }
            }

            // EqActionIndeterminate and EqIndeterminate are not raised here. They update when
            // GraphicEqualizer_PropertyChanged fires for hooked channels.
            RaisePropertyChanged("EqFilterIndeterminate");
        }

        public Boolean CanApplyRefGraphicEQCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefPolarityCommand
        {
            get
            {
                if (_applyRefPolarityCommand == null)
                {
                    _applyRefPolarityCommand = new RelayCommand((param) => ExecuteApplyRefPolarityCommand(param), (param) => CanApplyRefPolarityCommand(param));
                }

                return _applyRefPolarityCommand;
            }
        }

        /// <summary>
        /// Copies the reference's polarity byte to the other channels, following the same pattern
        /// as the mute command.
        /// </summary>
        private void ExecuteApplyRefPolarityCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;

                    (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Polarity = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Polarity;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Polarity = (Reference?.GetRoomRObject() as CHuddleSpeakerOutput).Polarity;
                }
            }

            // Only the polarity mix flag is raised. The Polarity value itself comes from the
            // reference, which this command does not change.
            RaisePropertyChanged("PolarityIndeterminate");
        }

        public Boolean CanApplyRefPolarityCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefLimiterCommand
        {
            get
            {
                if (_applyRefLimiterCommand == null)
                {
                    _applyRefLimiterCommand = new RelayCommand((param) => ExecuteApplyRefLimiterCommand(param), (param) => CanApplyRefLimiterCommand(param));
                }

                return _applyRefLimiterCommand;
            }
        }

        /// <summary>
        /// Copies the reference's whole limiter payload. In group mode the group fields are set on
        /// the limiter object.
        /// </summary>
        private void ExecuteApplyRefLimiterCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRLimiter).Limiter.GroupID = GroupID;
                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRLimiter).Limiter.GroupName = ChannelName;

                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRLimiter).Limiter.SetPayloadData(((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRLimiter).Limiter.Payload, true, true);

                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRLimiter).Limiter.GroupName = string.Empty;
                    ((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRLimiter).Limiter.GroupID = 0;
                }
            }
            else
            {
                // Each channel, reference included, receives the reference limiter's payload with
                // both flags set to true.
                foreach (CHuddleSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channel as IHaveRLimiter).Limiter.SetPayloadData(((Reference?.GetRoomRObject() as CHuddleSpeakerOutput) as IHaveRLimiter).Limiter.Payload, true, true);
                }
            }

            // LimiterStatus is not raised here. It refreshes through Limiter_PropertyChanged for
            // hooked channels.
            RaisePropertyChanged("LimiterIndeterminate");
        }

        public Boolean CanApplyRefLimiterCommand(object e)
        {
            return _channels.Count > 1;
        }

        #endregion // Commands

        //------------------------------------------------------------
        #region Private Methods

        private void ShowGraphicEQProperties(object e)
        {
            // A null parameter means no anchoring control, and the popup is not shown.
            if (e == null) return;

            // If the parameter is not a Control, ctrl is null and is passed on as null.
            Control ctrl = e as Control;

            // The popup view model is created and disposed right away. This only works if its
            // constructor shows the popup modally and returns once it closes.
            GraphicEqualizerVM geqV = new GraphicEqualizerVM(_propertyBase, AdornedLocationElement, ctrl, Reference, IsAutoApply, EditMode, Context);

            if (geqV != null)
                geqV.Dispose();
        }

        private void ShowLimiterProperties(object e)
        {
            // Same null check as the equalizer popup: no parameter means no anchor, and nothing
            // opens.
            if (e == null) return;

            // The anchor control for the limiter popup. It is null if the parameter is not a
            // Control.
            Control ctrl = e as Control;

            // Same pattern as the equalizer popup: construct, wait for it to close, then dispose.
            LimiterVM geqV = new LimiterVM(_propertyBase, AdornedLocationElement, ctrl, Reference, IsAutoApply, EditMode, Context);

            if (geqV != null)
                geqV.Dispose();
        }

        #endregion // Private Methods
    }
}

/*
 * Exposes the audio settings of a referred huddle microphone, or of a set of such channels, as
 * bindable properties for a WPF view, and writes edits back to the model objects behind them.
 * Value getters read the object that Reference wraps, while each editable setter routes its write
 * in one of three ways: a group-tagged write to Reference when the property type is Group outside
 * Normal edit mode, a write to every channel when IsAutoApply is set, or a write to Reference
 * alone. Handlers attached to each channel's model objects translate model change names into
 * view-model notifications, with _remoteChange raised meanwhile so setters reached during them
 * skip their writes. Indeterminate properties compare every channel with the first to flag mixed
 * values, and the Apply Ref commands copy the reference's settings onto all channels. Setting
 * LineInput also reports the change through Config, moves the microphone in or out of gating
 * groups and resets its dependent processing properties.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using ILiveToolsKernelWrapper = RoomRWrappers.Interfaces.ILiveToolsKernelWrapper;
using ESignalGeneratorType = RoomRWrappers.Enumerations.ESignalGeneratorType;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Huddle Microphone specific ViewModel
    /// </summary>
    public class HuddleMicrophoneVM : PropertyBaseVM
    {
        /// <summary>
        /// Set to true only while a model-originated change handler runs. Each setter that writes
        /// to the model checks it first, so a setter reached while a handler is raising
        /// notifications skips its write instead of pushing the value straight back to the
        /// channels. Every handler clears it again on exit.
        /// </summary>
        private bool _remoteChange = false;

        /// <summary>
        /// Upper end of the pre-gain meter range. SetPreGainMeterRange assigns it through MaxValue
        /// as MaxMeterOffset minus the coarse gain, so it moves whenever coarse gain is read or
        /// written.
        /// </summary>
        private decimal _maxValue;
        /// <summary>
        /// Level just below the top of the meter range, always MaxValue minus 0.5. With a coarse
        /// gain of 10, MaxValue is 20 - 10 = 10 and ClipValue is 9.5. It has no field of its own,
        /// so MaxValue's setter raises its notification as well.
        /// </summary>
        public decimal ClipValue
        {
            get
            {
                return MaxValue - new decimal(0.5);
            }
        }

        /// <summary>
        /// Setting it raises notifications for both MaxValue and ClipValue, because ClipValue is
        /// derived from it and a binding to ClipValue would otherwise keep showing the old value.
        /// </summary>
        public decimal MaxValue
        {
            get
            {
                return _maxValue;
            }

            set
            {
                _maxValue = value;
                RaisePropertyChanged("MaxValue");
                RaisePropertyChanged("ClipValue");
            }
        }
        /// <summary>
        /// Lower end of the pre-gain meter range, set by SetPreGainMeterRange to MinMeterOffset
        /// minus the coarse gain; with coarse gain 10 it is -30 - 10 = -40. When meters are
        /// unavailable, this value is also written into the reference's pre-gain meter level.
        /// </summary>
        private decimal _minValue;
        public decimal MinValue
        {
            get
            {
                return _minValue;
            }

            set
            {
                _minValue = value;
                RaisePropertyChanged("MinValue");
            }
        }

        /// <summary>
        /// Cached signal generator wrapper, filled the first time SigGenWrapper finds a kernel that
        /// has a live tools wrapper.
        /// </summary>
        private RoomRWrappers.WSignalGenerator _sigGenWrapper;
        /// <summary>
        /// Lazily resolves the signal generator from Kernel.LiveToolsKernelWrapper. It returns null
        /// while no kernel is set or while the kernel has no live tools wrapper; in those cases
        /// nothing is cached and the lookup is retried on the next read. Once a wrapper is found it
        /// is kept for the life of this view model, even if Kernel changes later.
        /// </summary>
        public RoomRWrappers.WSignalGenerator SigGenWrapper
        {
            get
            {
                // The cache check comes first, so Kernel is only consulted until a wrapper has
                // been stored.
                if (_sigGenWrapper == null)
                {
                    if (Kernel == null)
                    {
                        return null;
                    }
                    else
                    {
                        // A kernel without live tools leaves the cache empty and returns null
                        // below, the same result as having no kernel at all.
                        ILiveToolsKernelWrapper liveTools = Kernel.LiveToolsKernelWrapper;
                        if(liveTools != null)
                        {
                            _sigGenWrapper = liveTools.SignalGenerator;
                        }
                    }
                }
                return _sigGenWrapper;
            }
        }

        #region Constructors

        /// <summary>
        /// Handles the initialization of a HuddleMicrophone
        /// </summary>
        /// <param name="propertyBase"></param>
        /// <param name="reference"></param>
        public HuddleMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // This overload always uses the Dialog layout; the other constructors take the context
            // as a parameter that defaults to Adorner. Context is set before InitializeContructor
            // because that method reads it to choose the view's margin and alignment.
            Context = EExtendedPropertiesLayoutType.Dialog;
            // Subscribes to the property base so its Name and LiveStatus changes reach the view;
            // Dispose removes this handler.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            // Hooks the child channel events, builds the view and enables the reference's meters,
            // using the _channels and Reference that the base constructor has set up.
            InitializeContructor();
        }

        /// <summary>
        /// Handles the initialization of a HuddleMicrophone
        /// </summary>
        public HuddleMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            // Same sequence as the other overloads: context first, then the property base
            // subscription, then InitializeContructor.
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Handles the initialization of a HuddleMicrophone
        /// </summary>
        public HuddleMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            // Passes edit mode and runtime editability on to the base constructor; the rest of the
            // setup matches the other overloads.
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Handles the initialization of a HuddleMicrophone
        /// </summary>
        public HuddleMicrophoneVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Model.Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            // Also hands the communication, kernel, room, subroom and config objects and the
            // group-expansion flag to the base constructor; the setup afterwards is the same as in
            // the other overloads.
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Initializes and hooks up event listeners for the HuddleMicrophone's child channels 
        /// </summary>
        private void InitializeContructor()
        {
            // Watching the collection keeps the per-channel subscriptions in step when channels
            // are added or removed later; the loop below covers the channels present right now.
            _channels.CollectionChanged += _channels_CollectionChanged;

            // Each channel is expected to wrap a CHuddleMicrophone, since the foreach casts every
            // room object to that type and throws InvalidCastException for any other. For each one
            // it subscribes to the channel itself, its AGC, every filter, noise cancellation, gate
            // and signal generator.
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject())) 
            {
                channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                channel.AGC.PropertyChanged += new PropertyChangedEventHandler(AutomaticGainControl_PropertyChanged);
                foreach (CFilter filter in channel.Filters)
                {
                    filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                }
                channel.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                channel.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
                channel.SignalGenerator.PropertyChanged += new PropertyChangedEventHandler(SignalGenerator_PropertyChanged);
            }

            // The view gets this object as its DataContext, so every binding in it resolves
            // against the properties of this class.
            _vChannel = new View.HuddleMicrophone() { DataContext = this };

            // Inside a dialog the view is left-aligned with a 10-unit bottom margin; in the other
            // contexts the view keeps its own layout.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The view's viewBox element becomes the anchor that each property dialog opened below
            // receives as AdornedLocationElement.
            AdornedLocationElement = (_vChannel as View.HuddleMicrophone).viewBox;

            // Turns on the referred microphone's meters and both presence reports so the meter and
            // presence properties get live values. Only the reference is enabled, not the other
            // channels; Dispose and ReferenceChanging turn the same three switches off again.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CHuddleMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CHuddleMicrophone).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Undoes the constructor work: meters and presence reporting off on the reference, the
        /// collection and property base handlers removed, then every per-channel subscription
        /// removed, with base.Dispose called last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CHuddleMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CHuddleMicrophone).GatePresence.Enable = false;
            }

            // Removing these handlers drops the references that the model objects' events hold to
            // this view model; left attached, the model channels would keep it alive and keep
            // calling its handlers after disposal.
            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= property_PropertyChanged;

            // Mirrors the subscription loop in InitializeContructor over the channels present at
            // disposal time, removing the same six kinds of handler.
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged -= channel_PropertyChanged;
                channel.AGC.PropertyChanged -= AutomaticGainControl_PropertyChanged;
                foreach (CFilter filter in channel.Filters)
                {
                    filter.PropertyChanged -= filter_PropertyChanged;
                }
                channel.NoiseCancellation.PropertyChanged -= NoiseCancellation_PropertyChanged;
                channel.Gate.PropertyChanged -= Gate_PropertyChanged;
                channel.SignalGenerator.PropertyChanged -= SignalGenerator_PropertyChanged;
            }

            // The base cleanup runs after every handler in this class has been detached.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns meters and presence reporting off on the microphone Reference currently points to.
        /// ReferenceChanged turns them on for the microphone it then points to, so the enabled
        /// meters follow the referred channel instead of staying on the one left behind.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CHuddleMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CHuddleMicrophone).GatePresence.Enable = false;
            }            
        }

        /// <summary>
        /// Counterpart of ReferenceChanging: enables meters and both presence reports on the
        /// microphone Reference now refers to, provided meters are available.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CHuddleMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CHuddleMicrophone).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Keeps channel subscriptions in step with _channels: added items get the channel, AGC,
        /// filter, noise cancellation and gate handlers, and removed items lose the same set. A
        /// Reset notification carries neither list, so it changes no subscriptions here.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // Items arrive as IWPropertyChannel wrappers; the handlers go on their underlying
                // CHuddleMicrophone room objects, the same kind of objects InitializeContructor
                // subscribes to.
                foreach (CHuddleMicrophone channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                    channel.AGC.PropertyChanged += new PropertyChangedEventHandler(AutomaticGainControl_PropertyChanged);
                    foreach (CFilter filter in channel.Filters)
                    {
                        filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                    }
                    channel.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                    channel.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
                }
            }

            // On a Replace both lists are filled, so the new item is hooked and the old one
            // unhooked in the same call.
            if (e.OldItems != null)
            {
                foreach (CHuddleMicrophone channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    channel.PropertyChanged -= channel_PropertyChanged;
                    channel.AGC.PropertyChanged -= AutomaticGainControl_PropertyChanged;
                    foreach (CFilter filter in channel.Filters)
                    {
                        filter.PropertyChanged -= filter_PropertyChanged;
                    }
                    channel.NoiseCancellation.PropertyChanged -= NoiseCancellation_PropertyChanged;
                    channel.Gate.PropertyChanged -= Gate_PropertyChanged;
                }
            }
        }

        #endregion

        #region Event Handlers
        /// <summary>
        /// Handles property changed events coming from the model
        /// </summary>
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards only Name and LiveStatus from the property base under the same names; any
            // other property base change is ignored.
            switch(e.PropertyName)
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
        /// Handles property changed events for the <see cref="CGate"/> channel from the model
        /// </summary>
        private void Gate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Marks the notifications below as model-originated so any setter reached while they
            // are raised skips its write; cleared at the end of the handler.
            _remoteChange = true;
            // Every listed gate parameter is one of the fields GateIndeterminate compares across
            // channels, so each of them raises that single notification. Other gate property names
            // are ignored.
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
                    {
                        RaisePropertyChanged("GateIndeterminate");
                        break;
                    }
            }
            // Cleared unconditionally, so the next user edit is written normally.
            _remoteChange = false;
        }

        /// <summary>
        /// Handles property changed events for the <see cref="CSignalGenerator"/> channel from the model
        /// </summary>
        private void SignalGenerator_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same remote-change guard as the gate handler, around the signal generator
            // notifications.
            _remoteChange = true;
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
                    {
                        // Enable feeds SigGenEnabled directly and every listed parameter can
                        // change SignalGeneratorIndeterminate, so both are raised for any of them.
                        RaisePropertyChanged("SigGenEnabled");
                        RaisePropertyChanged("SignalGeneratorIndeterminate");
                        break;
                    }
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Handles property changed events coming from child channels from the model
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same remote-change guard, around the mapping from channel property names to
            // view-model property names below; unlisted names raise nothing.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "ChannelName":
                    {
                        RaisePropertyChanged("ChannelName");
                        break;
                    }
                case "Mute":
                    {
                        RaisePropertyChanged("Mute");
                        RaisePropertyChanged("MuteIndeterminate");
                        break;
                    }
                // The three gain fields are raised together because GainIndeterminate compares all
                // three and RangeIndeterminate compares the two limits, so a change in any one can
                // flip either flag or alter what the view shows.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    {
                        RaisePropertyChanged("Gain");
                        RaisePropertyChanged("GainMax");
                        RaisePropertyChanged("GainMin");
                        RaisePropertyChanged("GainIndeterminate");
                        RaisePropertyChanged("RangeIndeterminate");
                        break;
                    }
                case "CoarseGain":
                    {
                        RaisePropertyChanged("CoarseGain");
                        RaisePropertyChanged("CoarseGainIndeterminate");
                        break;
                    }
                case "PhantomPowerEnable":
                    {
                        RaisePropertyChanged("PhantomPowerEnable");
                        RaisePropertyChanged("PhantomPowerEnableIndeterminate");
                        break;
                    }
                case "RefGain":
                case "EchoCancelEnable":
                case "PushToTalkEnable":
                case "NonLinearProcessing":
                case "PushToTalkThreshold":
                    {
                        // These five channel fields are exactly the ones
                        // AcousticEchoCancellerIndeterminate compares; the status itself follows
                        // only EchoCancelEnable.
                        RaisePropertyChanged("AcousticEchoCancellerStatus");
                        RaisePropertyChanged("AcousticEchoCancellerIndeterminate");
                        break;
                    }
                // AgcAlcMode is one of the fields AutomaticGainControlIndeterminate compares, so
                // the AGC status and its flag are refreshed along with the mode itself.
                case "AgcAlcMode":
                    {
                        RaisePropertyChanged("AutomaticGainControlStatus");
                        RaisePropertyChanged("AutomaticGainControlIndeterminate");
                        RaisePropertyChanged("AgcAlcMode");
                        break;
                    }
                // Gate-related names reported by the channel object raise GateStatus; the same
                // kind of names reported by the gate object itself go through Gate_PropertyChanged
                // instead.
                case "OffAttenuation":
                case "ChairmanOverrideEnable":
                case "DecayRate":
                case "AmbientLevel":
                case "AdaptiveAmbientEnable":
                    {
                        RaisePropertyChanged("GateStatus");
                        break;
                    }
                // PowerAmpAdaptiveModeEnable lives on the channel rather than on its gate, yet
                // GateIndeterminate compares it, so its change refreshes that flag from here.
                case "PowerAmpAdaptiveModeEnable":
                    {
                        RaisePropertyChanged("GateIndeterminate");
                        break;
                    }
                // An edit mode change can alter several computed results at once, for example
                // AecERLStatusLevel and LineInputEnabled, so every binding is refreshed.
                case "EditMode":
                    {
                        // An empty property name is the INotifyPropertyChanged convention for all
                        // properties having changed, so WPF re-reads every binding on this object.
                        RaisePropertyChanged("");
                        break;
                    }
                // The meter and presence names match the view-model properties exactly, so they
                // are forwarded unchanged and the view re-reads the matching getter.
                case "PostProcessMeterLevel":
                    {
                        RaisePropertyChanged(e.PropertyName);
                        break;
                    }
                case "PostGainMeterLevel":
                    {
                        RaisePropertyChanged(e.PropertyName);
                        break;
                    }
                case "PreGainMeterLevel":
                    {
                        RaisePropertyChanged(e.PropertyName);
                        break;
                    }
                case "PostGateMeterLevel":
                    {
                        RaisePropertyChanged(e.PropertyName);
                        break;
                    }
                // The model's ERL meter is shown through AecERLStatusLevel, so this name is
                // translated rather than forwarded.
                case "ERLMeterLevel":
                    {
                        RaisePropertyChanged("AecERLStatusLevel");
                        break;
                    }
                case "AudioPresenceValue":
                    {
                        RaisePropertyChanged(e.PropertyName);
                        break;
                    }
                case "GatePresenceValue":
                    {
                        RaisePropertyChanged(e.PropertyName);
                        break;
                    }
                // A change reported under the object's own type name is treated as a whole-object
                // change and refreshes every binding.
                case "HuddleMicrophone":
                    {
                        RaisePropertyChanged("");
                        break;
                    }
                // LineInputIndeterminate compares LineInput across channels, so both are raised
                // together.
                case "LineInput":
                    {
                        RaisePropertyChanged("LineInput");
                        RaisePropertyChanged("LineInputIndeterminate");
                        break;
                    }
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Handles property changed events for the <see cref="CAutomaticGainControl"/> channel from the model
        /// </summary>
        private void AutomaticGainControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same remote-change guard; every listed AGC parameter can change the AGC status or an
            // indeterminate flag, so all three notifications are raised for any of them.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "AutomaticGainControlEnable":
                case "MaximumGain":
                case "Threshold":
                case "Target":
                case "Attack":
                case "AutomaticGainControl":
                    {
                        RaisePropertyChanged("AutomaticGainControlStatus");
                        RaisePropertyChanged("AutomaticGainControlIndeterminate");
                        RaisePropertyChanged("AutomaticLevelControlEnableIndeterminate");
                        break;
                    }
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Handles property changed events for the <see cref="CNoiseCancellation"/> channel from the model
        /// </summary>
        private void NoiseCancellation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same remote-change guard; the listed noise cancellation fields refresh
            // NoiseCancellerStatus and NoiseCancellerIndeterminate.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "NoiseCancellationLevel":
                case "NoiseCancellationDepth":
                    {
                        RaisePropertyChanged("NoiseCancellerStatus");
                        RaisePropertyChanged("NoiseCancellerIndeterminate");
                        break;
                    }
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Handles property changed events for the <see cref="CFilter"/> channel from the model
        /// </summary>
        private void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same remote-change guard. Filter events can come from any filter of any channel, and
            // FilterStatus and FiltersIndeterminate each scan whole filter lists, so both are
            // refreshed whichever filter changed.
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
                    {
                        RaisePropertyChanged("FilterStatus");
                        RaisePropertyChanged("FiltersIndeterminate");
                        break;
                    }
            }
            _remoteChange = false;
        }
        #endregion
        #region Properties
        #region Mute
        /// <summary>
        /// Exposes the Mute of the HuddleMicrophone
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState Mute
        {

            get
            {
                return ReferenceMute();
            }

            set
            {
                // Writes only for user-originated changes; while a model handler has _remoteChange
                // set, the incoming value is dropped.
                if (!_remoteChange)
                {
                    // Routing shared by the editable properties below: a Group outside Normal edit
                    // mode writes once to Reference with the group tag set; otherwise auto-apply
                    // writes to every channel; otherwise only Reference is written. The group
                    // route wins even when IsAutoApply is also set.
                    if(_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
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
        /// True when the channels do not all share one Mute byte. The first channel sets the
        /// baseline and each later channel is compared with it; zero or one channel gives false.
        /// Example: mutes 1, 1, 0 return true when the third channel is reached.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte testValue = 0;

                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    // The first channel is compared with itself right after setting the baseline,
                    // which always matches, so only later channels can return true.
                    if (first)
                    {
                        testValue = channel.Mute;
                        first = false;
                    }

                    if (channel.Mute != testValue)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the Mute of the referred HuddleMicrophone
        /// </summary>
        private EActiveState ReferenceMute()
        {
            // Converts the reference's Mute byte through Helpers.Common.ByteToIsCheckedState; the
            // byte-to-state mapping is defined there.
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleMicrophone).Mute);
        }

        /// <summary>
        /// Sets the Mute of all channels in the HuddleMicrophone
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            // Converted once before the loop, so every channel receives the same byte.
            byte intValue = Helpers.Common.ActiveStateToByte(value);

            foreach(CHuddleMicrophone channel in _channels)
            {
                channel.Mute = intValue;
            }
        }

        /// <summary>
        /// Sets the Mute of the referred HuddleMicrophone
        /// </summary>
        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Tags Reference with this view model's GroupID and ChannelName only around the Mute
        /// write, then clears the tag to an empty name and ID 0. The tag is in place when Mute is
        /// assigned and gone before any later write, so only this one write goes out tagged.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as CHuddleMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);

            // Name is cleared before ID, the reverse of the order in which they were set.
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion
        #region Gain

        /// <summary>
        /// Exposes the Gain of the HuddleMicrophone
        /// </summary>
        public decimal Gain
        {
            get
            {
                return ReferenceGain();
            }

            set
            {
                // Same user-change guard and three-way routing as Mute.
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


        /// <summary>
        /// Returns the Gain of the referred HuddleMicrophone
        /// </summary>
        private decimal ReferenceGain()
        { 
            // No conversion is applied here: Gain is exposed in the model's own decimal units.
            return (Reference?.GetRoomRObject() as CHuddleMicrophone).Gain;
        }

        /// <summary>
        /// Sets the Gain of all channels in the HuddleMicrophone
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            // Every channel's room object receives the same value; nothing here clamps it to the
            // Gain_Min to Gain_Max range.
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gain = value;
            }
        }

        /// <summary>
        /// Sets the Gain of the referred HuddleMicrophone
        /// </summary>
        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).Gain = value;
        }

        //GROUP CONTROL METHODS
        private void SetGroupGain(decimal value)
        {
            // Same group-tag bracket as SetGroupMute, around a single Gain write.
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as CHuddleMicrophone).Gain = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Gets the min value for the Huddle channel Gain
        /// </summary>
        public decimal Gain_Min
        {
            // Fixed lower gain limit of -65. With Gain_Max 20 and Gain_Increment 0.5 this gives
            // (20 - (-65)) / 0.5 = 170 steps, so 171 selectable values.
            get
            {
                return -65.000M;
            }
        }

        /// <summary>
        /// Gets the max value for the Huddle channel Gain
        /// </summary>
        public decimal Gain_Max
        {
            // Fixed upper gain limit of 20; these bounds do not follow a channel's GainMin or
            // GainMax.
            get
            {
                return 20.000M;
            }
        }

        /// <summary>
        /// Gets the increment value for the Huddle channel Gain
        /// </summary>
        public decimal Gain_Increment
        {
            get
            {
                // Step size of 0.5, so the values above -65 are -64.5, -64.0 and so on up to 20.
                return 0.500M;
            }
        }

        #endregion
        #region GainMax

        /// <summary>
        /// Exposes the GainMax of the HuddleMicrophone
        /// </summary>
        public decimal GainMax
        {
            get
            {
                // Same routing as Gain. When the model reports the change, channel_PropertyChanged
                // raises Gain, GainMax, GainMin and both indeterminate flags together.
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


        /// <summary>
        /// Returns the GainMax of the referred HuddleMicrophone
        /// </summary>
        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMax;
        }

        /// <summary>
        /// Sets the GainMax of all channels in the HuddleMicrophone
        /// </summary>
        private void SetCommonGainMax(decimal value)
        {
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMax = value;
            }
        }

        /// <summary>
        /// Sets the GainMax of the referred HuddleMicrophone
        /// </summary>
        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMax = value;
        }

        /// <summary>
        /// Same group-tag bracket as SetGroupGain, around the GainMax write.
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMax = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion
        #region GainMin

        /// <summary>
        /// Exposes the GainMin of the HuddleMicrophone
        /// </summary>
        public decimal GainMin
        {
            get
            {
                // Mirrors GainMax for the lower limit, with the same routing and the same
                // notifications when the model reports the change.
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


        /// <summary>
        /// Returns the GainMin of the referred HuddleMicrophone
        /// </summary>
        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMin;
        }

        /// <summary>
        /// Sets the GainMin of all channels in the HuddleMicrophone
        /// </summary>
        private void SetCommonGainMin(decimal value)
        {
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMin = value;
            }
        }

        /// <summary>
        /// Sets the GainMin of the referred HuddleMicrophone
        /// </summary>
        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMin = value;
        }

        /// <summary>
        /// Same group-tag bracket as SetGroupGain, around the GainMin write.
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMin = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region GainIndeterminate


        /// <summary>
        /// Recomputed on every read; there is no cached value to keep in step.
        /// </summary>
        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }
        /// <summary>
        /// True when any channel's Gain, GainMin or GainMax differs from the first channel's; false
        /// for zero or one channel. Example: gains of -10 and -10 with GainMax 20 and 15 return
        /// true even though the gains agree.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            // The zero baselines are overwritten by the first channel before any comparison, so
            // they never decide the result.
            bool first = true;
            decimal testValue = new decimal(0);
            decimal testGainMin = new decimal(0);
            decimal testGainMax = new decimal(0);

            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    testValue = channel.Gain;
                    testGainMin = channel.GainMin;
                    testGainMax = channel.GainMax;
                    first = false;
                }

                // A single differing field in any later channel is enough; the loop stops there.
                if (channel.Gain != testValue || channel.GainMin != testGainMin || channel.GainMax != testGainMax)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion


        public bool RangeIndeterminate
        {
            get
            {
                return GetRangeIndeterminate();
            }
        }
        /// <summary>
        /// Like GetGainIndeterminate but ignores Gain itself, so only the GainMin and GainMax pair
        /// must agree. Channels at gains -10 and 0 with equal limits give false here but true from
        /// GainIndeterminate.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            bool first = true;
            decimal testGainMax = new decimal(0);
            decimal testGainMin = new decimal(0);

            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    testGainMax = channel.GainMax;
                    testGainMin = channel.GainMin;
                    first = false;
                }

                if (channel.GainMax != testGainMax || channel.GainMin != testGainMin)
                {
                    return true;
                }
            }

            return false;
        }
        #region CoarseGain

        /// <summary>
        /// Exposes the CoarseGain of the HuddleMicrophone
        /// </summary>
        public byte CoarseGain
        {
            // Reading this value also recalculates the meter range, because ReferenceCoarseGain
            // updates MinValue and MaxValue as a side effect.
            get
            {
                return ReferenceCoarseGain();
            }

            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupCoarseGain(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonCoarseGain(value);
                    }
                    else
                    {
                        SetReferenceCoarseGain(value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the CoarseGain of the referred HuddleMicrophone
        /// </summary>
        private byte ReferenceCoarseGain()
        {
            // Each read of CoarseGain re-derives the meter range from the reference's coarse gain,
            // so a binding refresh after a model change keeps MinValue, MaxValue and ClipValue in
            // step. Example: coarse gain 24 gives a range of -54 to -4 with the clip level at
            // -4.5.
            SetPreGainMeterRange((Reference?.GetRoomRObject() as CHuddleMicrophone).CoarseGain);

            return (Reference?.GetRoomRObject() as CHuddleMicrophone).CoarseGain;
        }

        /// <summary>
        /// Sets the CoarseGain of all channels in the HuddleMicrophone
        /// </summary>
        private void SetCommonCoarseGain(byte value)
        {
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.CoarseGain = value;
            }

            // The meter range follows the newly written value once all channels have been set.
            SetPreGainMeterRange(value);
        }

        /// <summary>
        /// Sets the CoarseGain of the referred HuddleMicrophone
        /// </summary>
        private void SetReferenceCoarseGain(byte value)
        {
            (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain = value;

            // Writes through IRMicrophone rather than CHuddleMicrophone; the meter range then
            // follows the new value without waiting for a model notification.
            SetPreGainMeterRange(value);
        }

        /// <summary>
        /// Group-tagged coarse gain write; the meter range is updated only after the tag has been
        /// cleared.
        /// </summary>
        private void SetGroupCoarseGain(byte value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;

            SetPreGainMeterRange(value);
        }

        #endregion

        #region CoarseGainIndeterminate


        public bool CoarseGainIndeterminate
        {
            get
            {
                return GetCoarseGainIndeterminate();
            }
        }
        private bool GetCoarseGainIndeterminate()
        {
            bool first = true;
            // Byte coarse gains are compared after widening to float, which holds every byte value
            // exactly, so equality behaves as for bytes.
            float testValue = 0;

            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    testValue = channel.CoarseGain;
                    first = false;
                }

                if (channel.CoarseGain != testValue)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion

        #region PhantomPowerEnable

        /// <summary>
        /// Exposes the PhantomPowerEnable of the HuddleMicrophone
        /// </summary>
        public EActiveState PhantomPowerEnable
        {
            get
            {
                return ReferencePhantomPowerEnable();
            }

            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupPhantomPowerEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonPhantomPowerEnable(value);
                    }
                    else
                    {
                        SetReferencePhantomPowerEnable(value);
                    }
                }
            }
        }

        /// <summary>
        /// Same first-channel comparison as MuteIndeterminate, over the phantom power byte; zero or
        /// one channel gives false.
        /// </summary>
        public bool PhantomPowerEnableIndeterminate
        {
            get
            {
                bool first = true;
                byte testValue = 0;

                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        testValue = channel.PhantomPowerEnable;
                        first = false;
                    }

                    if (channel.PhantomPowerEnable != testValue)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the PhantomPowerEnable of the referred HuddleMicrophone
        /// </summary>
        private EActiveState ReferencePhantomPowerEnable()
        {
            // Converted through ByteToIsCheckedState, as for Mute.
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleMicrophone).PhantomPowerEnable);
        }

        /// <summary>
        /// Sets the PhantomPowerEnable of all children in the HuddleMicrophone
        /// </summary>
        private void SetCommonPhantomPowerEnable(EActiveState value)
        {
            // Converted once, so all channels receive the same byte.
            byte intValue = Helpers.Common.ActiveStateToByte(value);

            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PhantomPowerEnable = intValue;
            }
        }

        /// <summary>
        /// Sets the PhantomPowerEnable of the referred HuddleMicrophone
        /// </summary>
        private void SetReferencePhantomPowerEnable(EActiveState value)
        {
            (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Same group-tag bracket on Reference, with the phantom power write made through
        /// IRMicrophone.
        /// </summary>
        private void SetGroupPhantomPowerEnable(EActiveState value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable = Helpers.Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region AcousticEchoCancellerStatus

        /// <summary>
        /// Read-only: reflects only the reference's EchoCancelEnable byte; the other echo canceller
        /// settings affect only AcousticEchoCancellerIndeterminate.
        /// </summary>
        public EActiveState AcousticEchoCancellerStatus
        {
            get
            {
                return ReferenceAcousticEchoCancellerStatus();
            }
        }

        /// <summary>
        /// Baselines are taken from the first channel for five fields, and the first later channel
        /// that differs in any of them makes the result true. Zero or one channel gives false.
        /// </summary>
        public bool AcousticEchoCancellerIndeterminate
        {
            get
            {
                bool first = true;
                byte testEchoCancelEnableValue = 0;
                byte testPushToTalkEnableValue = 0;
                decimal testPushToTalkThresholdValue = 0;
                byte testNonLinearProcessingValue = 0;
                decimal testRefGainValue = 0;

                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        testEchoCancelEnableValue = channel.EchoCancelEnable;
                        testPushToTalkEnableValue = channel.PushToTalkEnable;
                        testPushToTalkThresholdValue = channel.PushToTalkThreshold;
                        testNonLinearProcessingValue = channel.NonLinearProcessing;
                        testRefGainValue = channel.RefGain;
                        first = false;
                    }

                    if (channel.EchoCancelEnable != testEchoCancelEnableValue ||
                        channel.PushToTalkEnable != testPushToTalkEnableValue ||
                        channel.PushToTalkThreshold != testPushToTalkThresholdValue ||
                        channel.NonLinearProcessing != testNonLinearProcessingValue ||
                        channel.RefGain != testRefGainValue)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Returns the EchoCancelEnable value of the referred HuddleMicrophone
        /// </summary>
        private EActiveState ReferenceAcousticEchoCancellerStatus()
        {
            // Echo canceller status comes from EchoCancelEnable alone, converted the same way as
            // Mute.
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleMicrophone).EchoCancelEnable);
        }

        #endregion
        #region NoiseCancellerStatus

        public EActiveState NoiseCancellerStatus
        {
            get
            {
                return ReferenceNoiseCancellerStatus();
            }
        }

        /// <summary>
        /// Compares both the noise cancellation Enable byte and NoiseCancellationDepth across
        /// channels, against the first channel's pair.
        /// </summary>
        public bool NoiseCancellerIndeterminate
        {
            get
            {
                bool first = true;
                byte testEnableValue = 0;
                byte testNoiseCancellationLevelValue = 0;

                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        testEnableValue = channel.NoiseCancellation.Enable;
                        testNoiseCancellationLevelValue = channel.NoiseCancellation.NoiseCancellationDepth;
                        first = false;
                    }

                    if (channel.NoiseCancellation.Enable != testEnableValue ||
                        channel.NoiseCancellation.NoiseCancellationDepth != testNoiseCancellationLevelValue)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// Returns the noise canceller status of the referred HuddleMicrophone
        /// </summary>
        private EActiveState ReferenceNoiseCancellerStatus()
        {
            // The status is the reference's noise cancellation Enable byte only; depth does not
            // affect it.
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleMicrophone).NoiseCancellation.Enable);
        }
        #endregion

        #region FilterStatus
        /// <summary>
        /// On as soon as the reference has a filter with a nonzero FilterType whose Enable byte is
        /// 1; filters of type 0 are skipped whatever their Enable. An empty list, or only type-0 or
        /// disabled filters, gives Off. Example: types 0 and 3 with enables 1 and 0 give Off.
        /// </summary>
        public EActiveState FilterStatus
        {
            get
            {
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                {
                    // A type-0 filter never counts as active, even when its Enable byte is 1.
                    if (filter.FilterType != 0)
                    {
                        if (filter.Enable == 1)
                        {
                            return EActiveState.On;
                        }
                    }
                }

                return EActiveState.Off;
            }
        }

        /// <summary>
        /// Walks the filter positions of the reference's list and compares position i of every
        /// channel from index 1 onward with channel 0, using FilterEquals. Returns true at the
        /// first mismatch; with zero or one channel the inner loop never runs and the result is
        /// false.
        /// </summary>
        public bool FiltersIndeterminate
        {
            get
            {
                //loop through all filters
                //already know there is more than one channel in the group, we don't need to check here
                for (int i = 0; i < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                {
                    //loop through all channels
                    for (int j = 1; j < _channels.Count; j++)
                    {
                        // Filters are matched by position, so every channel is indexed at each
                        // position the reference's list has.
                        if (!(_channels[j].GetRoomRObject() as IHaveRFilters).Filters[i].FilterEquals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i]))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        #endregion
        #region AutomaticGainControlStatus

        /// <summary>
        /// Reports only the reference's AGC Enable byte, converted like Mute.
        /// </summary>
        public EActiveState AutomaticGainControlStatus
        {
            get
            {
                return ReferenceAutomaticGainControlStatus();
            }
        }

        /// <summary>
        /// Compares the channel-level AgcAlcMode with the AGC object's Gain, Target, Attack and
        /// Threshold; any difference from the first channel gives true, and zero or one channel
        /// gives false.
        /// </summary>
        public bool AutomaticGainControlIndeterminate
        {
            get
            {
                bool first = true;
                decimal testGainValue = 0;
                decimal testTargetValue = 0;
                ushort testAttackValue = 0;
                decimal testThresholdValue = 0;
                byte testAgcAlcModeValue = 0;
                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        testGainValue = channel.AGC.Gain;
                        testTargetValue = channel.AGC.Target;
                        testAttackValue = channel.AGC.Attack;
                        testThresholdValue = channel.AGC.Threshold;
                        testAgcAlcModeValue = channel.AgcAlcMode;
                        first = false;
                    }

                    if (channel.AgcAlcMode != testAgcAlcModeValue || channel.AGC.Gain != testGainValue || channel.AGC.Target != testTargetValue ||
                        channel.AGC.Attack != testAttackValue || channel.AGC.Threshold != testThresholdValue)
                    {
                        return true;
                    }
                }

                return false;
            }
        }


        /// <summary>
        /// Returns the automatic gain control status of the referred HuddleMicrophone
        /// </summary>
        private EActiveState ReferenceAutomaticGainControlStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleMicrophone).AGC.Enable);
        }
        #endregion

        #region AgcAlcMode
        /// <summary>
        /// Same routing as the other setters, followed by an AgcAlcMode notification raised here,
        /// so the view re-reads the reference's value even without a model notification.
        /// </summary>
        public byte AgcAlcMode
        {
            get
            {
                return ReferenceAgcAlcMode();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupAgcAlcMode(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonAgcAlcMode(value);
                    }
                    else
                    {
                        SetReferenceAgcAlcMode(value);
                    }
                    // Raised only for user-originated writes, inside the guard.
                    RaisePropertyChanged("AgcAlcMode");
                }
                    
            }
        }

        /// <summary>
        /// Checks the mode alone; AutomaticGainControlIndeterminate includes it among five compared
        /// fields.
        /// </summary>
        public bool AgcAlcModeIndeterminate
        {
            get
            {
                bool first = true;
                byte testValue = 0;

                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        testValue = channel.AgcAlcMode;
                        first = false;
                    }

                    if (channel.AgcAlcMode != testValue)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the AgcAlcMode of the referred HuddleMicrophone
        /// </summary>
        /// <returns></returns>
        private byte ReferenceAgcAlcMode()
        {
            return (Reference?.GetRoomRObject() as CHuddleMicrophone).AgcAlcMode;
        }

        /// <summary>
        /// Sets the AgcAlcMode of all the children in the HuddleMicrophone
        /// </summary>
        private void SetCommonAgcAlcMode(byte value)
        {
            foreach (CHuddleMicrophone child in _channels.Select(p => p.GetRoomRObject()))
            {
                child.AgcAlcMode = value;
            }
        }

        /// <summary>
        /// Sets the AgcAlcMode of the referred HuddleMicrophone
        /// </summary>
        /// <param name="value"></param>
        private void SetReferenceAgcAlcMode(byte value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).AgcAlcMode = value;
        }

        /// <summary>
        /// Same group-tag bracket on Reference around the AgcAlcMode write.
        /// </summary>
        private void SetGroupAgcAlcMode(byte value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as CHuddleMicrophone).AgcAlcMode = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }


        #endregion

        #region GateIndeterminate


        /// <summary>
        /// Compares eight gate fields plus the channel's PowerAmpAdaptiveModeEnable against the
        /// first channel; any difference gives true, and zero or one channel gives false.
        /// </summary>
        public bool GateIndeterminate
        {
            get
            {
                bool first = true;
                byte testGateMode = 0;
                decimal testGateHold = 0;
                byte testGateRatio = 0;
                decimal testAmbientLevel = 0;
                byte testDecayRate = 0;
                decimal testOffAttenuation = 0;
                byte testAdaptiveAmbientEnable = 0;
                byte testChairmanOverrideEnable = 0;
                byte testPowerAmpAdaptiveModeEnable = 0;
                foreach (IWPropertyChannel channel in _channels)
                {
                    // The explicit casts require every room object to implement IHaveRGate and
                    // IHaveRPowerAmpAdaptiveMode; otherwise they throw InvalidCastException.
                    IHaveRGate rGateTypeChannel = (IHaveRGate)channel.GetRoomRObject();
                    if (first)
                    {
                        testGateMode = rGateTypeChannel.Gate.GateMode;
                        testGateHold = rGateTypeChannel.Gate.GateHold;
                        testGateRatio = rGateTypeChannel.Gate.GateRatio;
                        testAmbientLevel = rGateTypeChannel.Gate.AmbientLevel;
                        testDecayRate = rGateTypeChannel.Gate.DecayRate;
                        testOffAttenuation = rGateTypeChannel.Gate.OffAttenuation;
                        testAdaptiveAmbientEnable = rGateTypeChannel.Gate.AdaptiveAmbientEnable;
                        testChairmanOverrideEnable = rGateTypeChannel.Gate.ChairmanOverrideEnable;
                        // This flag sits on the channel, not on the gate, which is why the channel
                        // is cast to a second interface here.
                        testPowerAmpAdaptiveModeEnable = ((IHaveRPowerAmpAdaptiveMode)rGateTypeChannel).PowerAmpAdaptiveModeEnable;

                        first = false;
                    }

                    if (rGateTypeChannel.Gate.GateMode != testGateMode ||
                        rGateTypeChannel.Gate.GateHold != testGateHold ||
                        rGateTypeChannel.Gate.GateRatio != testGateRatio ||
                        rGateTypeChannel.Gate.AmbientLevel != testAmbientLevel ||
                        rGateTypeChannel.Gate.DecayRate != testDecayRate ||
                        rGateTypeChannel.Gate.OffAttenuation != testOffAttenuation ||
                        rGateTypeChannel.Gate.AdaptiveAmbientEnable != testAdaptiveAmbientEnable ||
                        rGateTypeChannel.Gate.ChairmanOverrideEnable != testChairmanOverrideEnable ||
                        ((IHaveRPowerAmpAdaptiveMode)rGateTypeChannel).PowerAmpAdaptiveModeEnable != testPowerAmpAdaptiveModeEnable)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        #endregion

        /// <summary>
        /// Picks a brush from the application's resources by key: the group brush for Group
        /// property types, the plain microphone brush for every other type.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (Brush)Application.Current.Resources["MicrophoneGroupColorBrush"];
                }
                else
                {
                    return (Brush)Application.Current.Resources["MicrophoneColorBrush"];
                }
            }
        }

        #region MeterLevel

        /// <summary>
        /// The meter properties read the current level from the reference's meter objects and are
        /// refreshed when channel_PropertyChanged forwards the matching name or refreshes every
        /// binding.
        /// </summary>
        public decimal PostProcessMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CHuddleMicrophone).PostProcessMeter.Level;
            }
        }

        public decimal PostGainMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CHuddleMicrophone).PostGainMeter.Level;
            }
        }

        public decimal PreGainMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CHuddleMicrophone).PreGainMeter.Level;
            }
        }

        public decimal PostGateMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CHuddleMicrophone).PostGateMeter.Level;
            }
        }

        public decimal AecERLStatusLevel
        {
            get
            {
                // Outside Runtime edit mode the reference's ERL meter is not read at all and a
                // fixed -99 is returned.
                if (this.EditMode == EEditMode.Runtime)
                    return (Reference?.GetRoomRObject() as CHuddleMicrophone).ERLMeter.Level;
                else return (decimal)-99;
            }
        }

        #endregion

        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                // The raw presence value is cast to EAudioPresenceValue without a range check; a
                // C# enum cast does not validate, so unlisted values pass through unchanged.
                return (EAudioPresenceValue)((Reference?.GetRoomRObject() as CHuddleMicrophone).AudioPresence.PresenceValue);
            }
        }

        public EActiveState GatePresenceValue
        {
            get
            {
                EAudioPresenceValue val = (EAudioPresenceValue)((Reference?.GetRoomRObject() as CHuddleMicrophone).GatePresence.PresenceValue);

                // Unknown values are shown as an inactive gate. Only EPresent (gate open) lights
                // it.
                switch (val)
                {
                    case EAudioPresenceValue.EPresent:
                        return EActiveState.On;
                    case EAudioPresenceValue.ENone:
                    default:
                        return EActiveState.Off;
                }
            }
        }

        #region SigGenFields
        /// <summary>
        /// True only when the reference's signal generator Enable byte is exactly 1; setting it
        /// uses the same routing as the other properties.
        /// </summary>
        public bool SigGenEnabled
        {
            get
            {
                return ReferenceSigGenEnabled();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupSigGenEnabled(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonSigGenEnabled(value);
                    }
                    else
                    {
                        SetReferenceSigGenEnabled(value);
                    }
                }
            }
        }

        /// <summary>
        /// Same first-channel comparison over the signal generator Enable byte; every room object
        /// must implement IHaveRSignalGenerator for the cast.
        /// </summary>
        public bool SigGenEnabledIndeterminate
        {
            get
            {
                bool first = true;
                byte testValue = 0;

                foreach (IWPropertyChannel channel in _channels)
                {
                    IHaveRSignalGenerator signalChannel = (IHaveRSignalGenerator)channel.GetRoomRObject();
                    if (first)
                    {
                        testValue = signalChannel.SignalGenerator.Enable;
                        first = false;
                    }

                    if (signalChannel.SignalGenerator.Enable != testValue)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        private bool ReferenceSigGenEnabled()
        {
            // Any Enable byte other than 1 reads as false.
            return (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable == 1;
        }

        /// <summary>
        /// Sets the Siggen enable of all the children in the HuddleMicrophone
        /// </summary>
        private void SetCommonSigGenEnabled(bool value)
        {
            // BoolToByte runs once, and every channel's generator receives the same byte.
            byte byteValue = Helpers.Common.BoolToByte(value);
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRSignalGenerator)channel.GetRoomRObject()).SignalGenerator.Enable = byteValue;
            }
        }

        /// <summary>
        /// Sets the SigGenEnabled of the referred HuddleMicrophone
        /// </summary>
        private void SetReferenceSigGenEnabled(bool value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Same group-tag bracket on Reference around the signal generator Enable write.
        /// </summary>
        private void SetGroupSigGenEnabled(bool value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = Helpers.Common.BoolToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Compares Enable, Frequency and Amplitude, then the generator type, against the first
        /// channel; zero or one channel gives false.
        /// </summary>
        public bool SignalGeneratorIndeterminate
        {
            get
            {
                bool first = true;
                byte testEnableValue = 0;
                decimal testFrequencyValue = 0;
                decimal testAmplitudeValue = 0;
                ESignalGeneratorType testSignalGeneratorTypeValue = 0;

                foreach (IWPropertyChannel channel in _channels)
                {
                    IHaveRSignalGenerator signalChannel = (IHaveRSignalGenerator)channel.GetRoomRObject();
                    if (first)
                    {
                        testEnableValue = signalChannel.SignalGenerator.Enable;
                        testFrequencyValue = signalChannel.SignalGenerator.Frequency;
                        testAmplitudeValue = signalChannel.SignalGenerator.Amplitude;
                        // The type is held as ESignalGeneratorType and cast back to int for the
                        // comparison below, so it is compared as its raw value.
                        testSignalGeneratorTypeValue = (ESignalGeneratorType)(signalChannel.SignalGenerator.SignalGeneratorType);
                        first = false;
                    }

                    // Either branch returns true; the type is checked only when the first three
                    // fields all agree.
                    if (signalChannel.SignalGenerator.Enable != testEnableValue ||
                        signalChannel.SignalGenerator.Frequency != testFrequencyValue ||
                        signalChannel.SignalGenerator.Amplitude != testAmplitudeValue)
                    {
                        return true;
                    }
                    else if (signalChannel.SignalGenerator.SignalGeneratorType != (int)testSignalGeneratorTypeValue)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// The signal generator section is hidden for groups and shown for every other property
        /// type.
        /// </summary>
        public bool IsSigGenVisible
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion

        #region EchoCancelEnable
        /// <summary>
        ///  Gets/Sets the value of EchoCancelEnable. If value(bool?) == true, byte = 1, else byte = 0
        /// </summary>
        public bool? EchoCancelEnable
        {
            // A nullable bool over the model byte, converted by the ByteToBool and BoolToByte
            // extensions; how null maps is defined by those helpers.
            get
            {
                return RefEchoCancelEnable();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupEchoCancelEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonEchoCancelEnable(value);
                    }
                    else
                    {
                        SetReferenceEchoCancelEnable(value);
                    }
                    // Raised after every user write, whichever route was taken.
                    RaisePropertyChanged("EchoCancelEnableIndeterminate");
                 }
            }
        }

        /// <summary>
        /// Returns the EchoCancelEnable value of the referred HuddleMicrophone
        /// </summary>
        private bool? RefEchoCancelEnable()
        {
            // Reads the reference's byte and converts it to a nullable bool.
            return (Reference?.GetRoomRObject() as CHuddleMicrophone).EchoCancelEnable.ByteToBool();
        }

        /// <summary>
        /// Sets the EchoCancelEnable of the referred HuddleMicrophone
        /// </summary>
        private void SetReferenceEchoCancelEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).EchoCancelEnable = value.BoolToByte();
        }

        /// <summary>
        /// Sets the EchoCancelEnable of all children in the HuddleMicrophone
        /// </summary>
        private void SetCommonEchoCancelEnable(bool? value)
        {
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.EchoCancelEnable = value.BoolToByte();
            }
        }

        /// <summary>
        /// The group tag goes on the room object rather than on the Reference wrapper, and is
        /// cleared the same way after the write.
        /// </summary>
        private void SetGroupEchoCancelEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as CHuddleMicrophone).EchoCancelEnable = value.BoolToByte();

            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupID = 0;
        }

        #endregion

        #region NonLinearProcessing

        /// <summary>
        ///  Gets/Sets the value of NonLinearProcessing.
        /// </summary>
        public byte NonLinearProcessing
        {
            get
            {
                return RefNonLinearProcessing();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupNonLinearProcessing(value);
                    }
                    else if (IsAutoApply)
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
        /// <summary>
        /// Exposed as the raw byte with no conversion; the setter above uses the same three-way
        /// routing.
        /// </summary>
        private byte RefNonLinearProcessing()
        {
            return (Reference?.GetRoomRObject() as CHuddleMicrophone).NonLinearProcessing;
        }
        private void SetReferenceNonLinearProcessing(byte value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).NonLinearProcessing = value;
        }
        private void SetCommonNonLinearProcessing(byte value)
        {
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.NonLinearProcessing = value;
            }
        }

        private void SetGroupNonLinearProcessing(byte value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as CHuddleMicrophone).NonLinearProcessing = value;

            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupID = 0;
        }
        #endregion
        #region PushToTalk

        /// <summary>
        ///  Gets/Sets the value of PushToTalk. If value(bool?) == true, byte == 1 else byte == 0
        /// </summary>
        public bool? PushToTalkEnable
        {
            get
            {
                return RefPushToTalkEnable();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupPushToTalkEnable(value);
                    }
                    else if (IsAutoApply)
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

        /// <summary>
        /// Converted through ByteToBool, as for EchoCancelEnable.
        /// </summary>
        private bool? RefPushToTalkEnable()
        {
            return (Reference?.GetRoomRObject() as CHuddleMicrophone).PushToTalkEnable.ByteToBool();
        }
        private void SetReferencePushToTalkEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).PushToTalkEnable = value.BoolToByte();
        }
        private void SetCommonPushToTalkEnable(bool? value)
        {
            // BoolToByte is evaluated once, so every channel gets the same byte.
            byte byteValue = value.BoolToByte();
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PushToTalkEnable = byteValue;
            }
        }

        private void SetGroupPushToTalkEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as CHuddleMicrophone).PushToTalkEnable = value.BoolToByte();

            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupName = string.Empty;
            (Reference?.GetRoomRObject() as CHuddleMicrophone).GroupID = 0;
        }
        #endregion

        #region Noise Canceller
        /// <summary>
        /// Reads and writes the noise cancellation Enable byte through the IHaveRNoiseCancellation
        /// interface, with the same routing as the other properties.
        /// </summary>
        public bool? NoiseCancellerEnable
        {
            get
            {
                return RefNoiseCancellerEnable();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupNoiseCancellerEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonNoiseCancellerEnable(value);
                    }
                    else
                    {
                        SetReferenceNoiseCancellerEnable(value);
                    }
                    RaisePropertyChanged("NoiseCancelerEnableIndeterminante");
                }
            }
        }

        private bool? RefNoiseCancellerEnable()
        {
            // Every read goes through IHaveRNoiseCancellation rather than CHuddleMicrophone.
            return (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable.ByteToBool();
        }
        private void SetReferenceNoiseCancellerEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable = value.BoolToByte();
        }
        /// <summary>
        /// The group tag is placed on the noise cancellation object itself, around its Enable
        /// write.
        /// </summary>
        private void SetGroupNoiseCancellerEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable = value.BoolToByte();

            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupID = 0;
        }
        private void SetCommonNoiseCancellerEnable(bool? value)
        {
            byte byteValue = value.BoolToByte();
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.NoiseCancellation.Enable = byteValue;
            }
        }
        #endregion

        #region Gate
        /// <summary>
        /// Gets/Sets the value of Gate Mode.
        /// </summary>
        public byte GateMode
        {
            // Gate mode byte of the reference's gate object.
            get
            {
                return RefGateMode();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupGateMode(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonGateMode(value);
                    }
                    else
                    {
                        SetReferenceGateMode(value);
                    }
                    // The three notifications are raised after every user write, whichever route
                    // was taken.
                    RaisePropertyChanged("GateModeIndeterminate");
                    RaisePropertyChanged("SelectedGateMode");
                    RaisePropertyChanged("IsGateModeAuto");
                }  
            }
        }

        /// <summary>
        /// Returns the GateMode of the referred device
        /// </summary>
        private byte RefGateMode()
        {
            return (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode;
        }
        private void SetReferenceGateMode(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode = value;
        }
        /// <summary>
        /// Writes the same mode to every channel's gate; each room object must implement IHaveRGate
        /// for the cast.
        /// </summary>
        private void SetCommonGateMode(byte value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRGate)channel.GetRoomRObject()).Gate.GateMode = value;
            }
        }
        /// <summary>
        /// The group tag is placed on the gate object itself, around the GateMode write.
        /// </summary>
        private void SetGroupGateMode(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = this.ChannelName;

            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode = value;

            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
        }

        #endregion Gate

        #region LineInput

        /// <summary>
        /// Gets/Sets the value LineInput mode. 
        /// If this is changed, the state will be changed in the config and sent to the DSP
        /// </summary>
        public bool LineInput
        {
            // Reads the reference's LineInput flag.
            get
            {
                return ReferenceLineInput();
            }
            set
            {
                // Runs before the remote-change check, so it is called even when the incoming
                // value came from a model notification.
                AlreadyAssignedToGatingGroup(this.Reference);
                //Set the value of the reference to the incoming value
                if (!_remoteChange)
                {
                    // Routing differs from the other properties: Group always writes every channel
                    // regardless of edit mode, AdHoc does so only with auto-apply, and every other
                    // case writes the reference alone. Operator precedence groups this as (AdHoc
                    // and IsAutoApply) or Group.
                    if (_propertyType == EPropertyType.AdHoc && IsAutoApply || _propertyType == EPropertyType.Group)
                    {
                        SetCommonLineInput(value);
                    }
                    else
                    {
                        SetReferenceLineInput(value);
                    }
                    // After the LineInput write, resets the dependent processing properties
                    // through their own setters, each of which applies its own routing.
                    UpdateLineInput(value, true);
                }

                // Raised for every incoming value, including model-originated ones outside the
                // guard.
                RaisePropertyChanged("LineInput");
                RaisePropertyChanged("LineInputIndeterminate");
            }
        }

        /// <summary>
        /// Returns true if the line inputs differ within a group
        /// </summary>
        public bool LineInputIndeterminate
        {
            // Same first-channel comparison over the LineInput flag; zero or one channel gives
            // false.
            get
            {
                bool first = true;
                bool testValue = false;

                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        testValue = channel.LineInput;
                        first = false;
                    }

                    if (channel.LineInput != testValue)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        /// <summary>
        /// Returns the LineInput boolean of the referred HuddleMicrophone CDevice
        /// </summary>
        private bool ReferenceLineInput()
        {
            return (Reference?.GetRoomRObject() as CHuddleMicrophone).LineInput;
        }
        /// <summary>
        /// Sets the LineInput of all children in the HuddleMicrophone CDevice
        /// </summary>
        private void SetCommonLineInput(bool value)
        {
            // For each channel: writes LineInput and, unless the property type is Template,
            // reports the change through Config and adjusts gating group membership.
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.LineInput = value;

                // A Template changes only the model flag; no configure message is sent and no
                // gating group is changed for it.
                if (_propertyType == EPropertyType.Template)
                    continue;
                //communicate with DSP
                Config.SendConfigureAsLineInputChanged(channel.ModelID, value);

                // Turning line input on removes the microphone from every gating group whose
                // MemberMicIDs lists it; turning it off adds it to the first gating group the
                // physical room returns.
                if (value == true)
                {
                    //the mic is set as line input, if any gating groups have this mic, remove it now
                    List<GatingGroupProps> gatingGroups = Config.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains(channel.ModelID)).ToList();
                    Config.RemoveMemberFromGatingGroups(channel.ModelID, gatingGroups);
                }
                else
                {
                    //this mic is set to non-line input, add it to the first gating group
                    IEnumerator<GatingGroup> gatingGroupEnum = PhysicalRoom.GetGatingGroups().GetEnumerator();
                    // A room with no gating groups has none to add the mic to.
                    if (gatingGroupEnum.MoveNext())
                        Config.GetGatingGroupPropObj(gatingGroupEnum.Current.ID).AddMicrophone(channel.ModelID);
                }
            }
        }
        /// <summary>
        /// Sets the LineInput boolean of the referred HuddleMicrophone CDevice
        /// </summary>
        private void SetReferenceLineInput(bool value)
        {
            (Reference?.GetRoomRObject() as CHuddleMicrophone).LineInput = value;

            // Same Template short-circuit as SetCommonLineInput.
            if (_propertyType == EPropertyType.Template)
                return;
            //communicate with DSP
            Config.SendConfigureAsLineInputChanged((Reference?.GetRoomRObject() as CHuddleMicrophone).ModelID, value);

            // Same gating group handling as SetCommonLineInput, for the referred microphone only.
            if (value == true)
            {
                //the mic is set as line input, if any gating groups have this mic, remove it now
                List<GatingGroupProps> gatingGroups = Config.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains((Reference?.GetRoomRObject() as CHuddleMicrophone).ModelID)).ToList();
                    Config.RemoveMemberFromGatingGroups((Reference?.GetRoomRObject() as CHuddleMicrophone).ModelID, gatingGroups);
            }
            else
            {
                //this mic is set to non-line input, add it to the first gating group
                IEnumerator<GatingGroup> gatingGroupEnum = PhysicalRoom.GetGatingGroups().GetEnumerator();
                if (gatingGroupEnum.MoveNext())
                    Config.GetGatingGroupPropObj(gatingGroupEnum.Current.ID).AddMicrophone((Reference?.GetRoomRObject() as CHuddleMicrophone).ModelID);
            }
        }
        /// <summary>
        /// Gets a boolean flag to determine if the item can be changed.
        /// </summary>
        public bool LineInputEnabled
        {
            // Line input can be edited in every edit mode except Runtime.
            get
            {
                return EditMode != EEditMode.Runtime;
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Each command is created on first access and reused afterwards, so bindings always
        /// receive the same instance.
        /// </summary>
        RelayCommand _NoiseCancellerCommand;
        public ICommand NoiseCancellerProperties
        {
            get
            {
                if (_NoiseCancellerCommand == null)
                {
                    // Can always execute; the dialog method itself ignores a null parameter.
                    _NoiseCancellerCommand = new RelayCommand(param => this.ShowNoiseCancellerProperties(param), param => true);
                }

                return _NoiseCancellerCommand;
            }
        }

        RelayCommand _EchoCancellerCommand;
        public ICommand EchoCancellerProperties
        {
            get
            {
                if (_EchoCancellerCommand == null)
                {
                    _EchoCancellerCommand = new RelayCommand(param => this.ShowEchoCancellerProperties(param), param => true);
                }

                return _EchoCancellerCommand;
            }
        }

        RelayCommand _AutomaticGainControlCommand;
        public ICommand AutomaticGainControlProperties
        {
            get
            {
                if (_AutomaticGainControlCommand == null)
                {
                    _AutomaticGainControlCommand = new RelayCommand(param => this.ShowAutomaticGainControlProperties(param), param => true);
                }

                return _AutomaticGainControlCommand;
            }
        }

        RelayCommand _AudioFilterCommand;
        public ICommand AudioFilterProperties
        {
            get
            {
                if (_AudioFilterCommand == null)
                {
                    _AudioFilterCommand = new RelayCommand(param => this.ShowAudioFilterProperties(param), param => true);
                }

                return _AudioFilterCommand;
            }
        }

        RelayCommand _GateCommand;
        public ICommand GateProperties
        {
            get
            {
                if (_GateCommand == null)
                {
                    _GateCommand = new RelayCommand(param => this.ShowGateProperties(param), param => true);
                }

                return _GateCommand;
            }
        }

        ICommand _applyRefGainCommand;
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    // The Apply Ref commands can run only with at least two channels, since with
                    // one there is nothing to copy to.
                    _applyRefGainCommand = new RelayCommand(
                        param => this.ExecuteApplyRefGainCommand(param),
                        param => this.CanApplyRefGainCommand(param));
                }
                return _applyRefGainCommand;
            }
        }
        void ExecuteApplyRefGainCommand(object e)
        {
            // Sets the busy state before any of the writes.
            Common.Helpers.UIServices.SetBusyState();
            // In group editing, rewrites the reference's own Gain, GainMax and GainMin with their
            // current values while the group tag is set, so the unchanged values go out as a
            // group-tagged write; otherwise copies them onto every channel directly.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    
                    (Reference?.GetRoomRObject() as CHuddleMicrophone).Gain = (Reference?.GetRoomRObject() as CHuddleMicrophone).Gain;
                    (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMax = (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMax;
                    (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMin = (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMin;
                    
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                    
                }
            }
            else
            {
                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {

                    // The reference's values are read again for each channel; a channel that is
                    // the reference itself is written with its own values.
                    channel.Gain = (Reference?.GetRoomRObject() as CHuddleMicrophone).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CHuddleMicrophone).GainMin;

                }
            }
            RaisePropertyChanged("GainIndeterminate");
        }
        /// <summary>
        /// Two or more channels are required.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        ICommand _applyRefCoarseGainCommand;
        public ICommand ApplyRefCoarseGainCommand
        {
            get
            {
                if (_applyRefCoarseGainCommand == null)
                {
                    _applyRefCoarseGainCommand = new RelayCommand(
                        param => this.ExecuteApplyRefCoarseGainCommand(param),
                        param => this.CanApplyRefCoarseGainCommand(param));
                }
                return _applyRefCoarseGainCommand;
            }
        }
        /// <summary>
        /// Same pattern as ExecuteApplyRefGainCommand, applied to coarse gain through IRMicrophone,
        /// followed by the CoarseGainIndeterminate notification.
        /// </summary>
        void ExecuteApplyRefCoarseGainCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain = (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channel as IRMicrophone).CoarseGain = (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain;
                }
            }
            RaisePropertyChanged("CoarseGainIndeterminate");
        }
        public bool CanApplyRefCoarseGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        ICommand _applyRefMuteCommand;
        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                {
                    _applyRefMuteCommand = new RelayCommand(
                        param => this.ExecuteApplyRefMuteCommand(param),
                        param => this.CanApplyRefMuteCommand(param));
                }
                return _applyRefMuteCommand;
            }
        }
        /// <summary>
        /// Same pattern as the gain command for the Mute byte, followed by the MuteIndeterminate
        /// notification.
        /// </summary>
        void ExecuteApplyRefMuteCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    
                    (Reference?.GetRoomRObject() as CHuddleMicrophone).Mute = (Reference?.GetRoomRObject() as CHuddleMicrophone).Mute;
                    
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Mute = (Reference?.GetRoomRObject() as CHuddleMicrophone).Mute;
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }
        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        ICommand _applyRefPhantomPowerCommand;
        public ICommand ApplyRefPhantomPowerCommand
        {
            get
            {
                if (_applyRefPhantomPowerCommand == null)
                {
                    _applyRefPhantomPowerCommand = new RelayCommand(
                        param => this.ExecuteApplyRefPhantomPowerCommand(param),
                        param => this.CanApplyRefPhantomPowerCommand(param));
                }
                return _applyRefPhantomPowerCommand;
            }
        }
        /// <summary>
        /// Same pattern for the phantom power byte through IRMicrophone, followed by
        /// PhantomPowerEnableIndeterminate.
        /// </summary>
        void ExecuteApplyRefPhantomPowerCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable = (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channel as IRMicrophone).PhantomPowerEnable = (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable;
                }
            }
            RaisePropertyChanged("PhantomPowerEnableIndeterminate");
        }
        public bool CanApplyRefPhantomPowerCommand(object e)
        {
            return _channels.Count > 1;
        }

        ICommand _applyRefFilterCommand;
        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                {
                    _applyRefFilterCommand = new RelayCommand(
                        param => this.ExecuteApplyRefFilterCommand(param),
                        param => this.CanApplyRefFilterCommand(param));
                }
                return _applyRefFilterCommand;
            }
        }
        /// <summary>
        /// In group editing, each filter of the reference is group-tagged and its current payload
        /// is re-applied through SetPayloadData, one filter at a time, with the reference wrapper
        /// tagged around the whole loop. Otherwise each channel's filter k receives the payload of
        /// the reference's filter k.
        /// </summary>
        void ExecuteApplyRefFilterCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    // The loop bound comes from the first channel's filter count, while the
                    // filters written are the reference's.
                    for (int k = 0; k < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; k++)
                    {
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[k].GroupID = this.GroupID;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[k].GroupName = this.ChannelName;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[k].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[k].Payload, true, true);
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[k].GroupName = string.Empty;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[k].GroupID = 0;
                    }

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    // Filters are matched by index up to this channel's count, so the reference
                    // needs a filter at every index the channel has.
                    for (int k = 0; k < (channel as IHaveRFilters).Filters.Count; k++)
                    {
                        (channel as IHaveRFilters).Filters[k].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[k].Payload, true, true);
                    }
                }
            }
            RaisePropertyChanged("FiltersIndeterminate");
        }
        public bool CanApplyRefFilterCommand(object e)
        {
            //only show button if group contains more than one channel
            return _channels.Count > 1;
        }

        ICommand _applyRefAGCCommand;
        public ICommand ApplyRefAGCCommand
        {
            get
            {
                if (_applyRefAGCCommand == null)
                {
                    _applyRefAGCCommand = new RelayCommand(
                        param => this.ExecuteApplyRefAGCCommand(param),
                        param => this.CanApplyRefAGCCommand(param));
                }
                return _applyRefAGCCommand;
            }
        }
        /// <summary>
        /// Same pattern for the AGC object: in group editing its own payload is re-applied with the
        /// tag on the AGC, otherwise the reference's AGC payload is applied to every channel.
        /// </summary>
        void ExecuteApplyRefAGCCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = this.GroupID;
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = this.ChannelName;
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.SetPayloadData((Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Payload, true, true);
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = string.Empty;
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channel as IHaveRAutomaticGainControl).AGC.SetPayloadData((Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Payload, true, true);
                }
            }
            RaisePropertyChanged("AutomaticGainControlIndeterminate");
        }
        public bool CanApplyRefAGCCommand(object e)
        {
            //only show button if group contains more than one channel
            return _channels.Count > 1;
        }
        ICommand _applyRefAECCommand;
        public ICommand ApplyRefAECCommand
        {
            get
            {
                if (_applyRefAECCommand == null)
                {
                    _applyRefAECCommand = new RelayCommand(
                        param => this.ExecuteApplyRefAECCommand(param),
                        param => this.CanApplyRefAECCommand(param));
                }
                return _applyRefAECCommand;
            }
        }
        /// <summary>
        /// Copies EchoCancelEnable, PushToTalkEnable, PushToTalkThreshold and NonLinearProcessing
        /// from the reference to every channel, with no group tag.
        /// </summary>
        void ExecuteApplyRefAECCommand(object e)
        {
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.EchoCancelEnable = (Reference?.GetRoomRObject() as CHuddleMicrophone).EchoCancelEnable;
                channel.PushToTalkEnable = (Reference?.GetRoomRObject() as CHuddleMicrophone).PushToTalkEnable;
                channel.PushToTalkThreshold = (Reference?.GetRoomRObject() as CHuddleMicrophone).PushToTalkThreshold;
                channel.NonLinearProcessing = (Reference?.GetRoomRObject() as CHuddleMicrophone).NonLinearProcessing;
            }
        }
        public bool CanApplyRefAECCommand(object e)
        {
            //only show button if group contains more than one channel
            return _channels.Count > 1;
        }
        ICommand _applyRefNoiseCancellerCommand;
        public ICommand ApplyRefNoiseCancellerCommand
        {
            get
            {
                if (_applyRefNoiseCancellerCommand == null)
                {
                    _applyRefNoiseCancellerCommand = new RelayCommand(
                        param => this.ExecuteApplyRefNoiseCancellerCommand(param),
                        param => this.CanApplyRefNoiseCancellerCommand(param));
                }
                return _applyRefNoiseCancellerCommand;
            }
        }
        /// <summary>
        /// Copies the noise cancellation Enable byte and NoiseCancellationDepth from the reference
        /// to every channel.
        /// </summary>
        void ExecuteApplyRefNoiseCancellerCommand(object e)
        {
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                (channel as IHaveRNoiseCancellation).NoiseCancellation.Enable = (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable;
                (channel as IHaveRNoiseCancellation).NoiseCancellation.NoiseCancellationDepth = (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.NoiseCancellationDepth;
            }
        }
        public bool CanApplyRefNoiseCancellerCommand(object e)
        {
            //only show button if group contains more than one channel
            return _channels.Count > 1;
        }

        ICommand _applyRefGateCommand;
        public ICommand ApplyRefGateCommand
        {
            get
            {
                if (_applyRefGateCommand == null)
                {
                    _applyRefGateCommand = new RelayCommand(
                        param => this.ExecuteApplyRefGateCommand(param),
                        param => this.CanApplyRefGateCommand(param));
                }
                return _applyRefGateCommand;
            }
        }
        /// <summary>
        /// Copies eight gate fields from the reference to every channel's gate, starting with
        /// GateMode.
        /// </summary>
        void ExecuteApplyRefGateCommand(object e)
        {
            foreach (CHuddleMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                (channel as IHaveRGate).Gate.GateMode = (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode;
                (channel as IHaveRGate).Gate.GateHold = (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateHold;
                (channel as IHaveRGate).Gate.GateRatio = (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateRatio;
                (channel as IHaveRGate).Gate.OffAttenuation = (Reference?.GetRoomRObject() as IHaveRGate).Gate.OffAttenuation;
                (channel as IHaveRGate).Gate.DecayRate = (Reference?.GetRoomRObject() as IHaveRGate).Gate.DecayRate;
                (channel as IHaveRGate).Gate.AdaptiveAmbientEnable = (Reference?.GetRoomRObject() as IHaveRGate).Gate.AdaptiveAmbientEnable;
                (channel as IHaveRGate).Gate.AmbientLevel = (Reference?.GetRoomRObject() as IHaveRGate).Gate.AmbientLevel;
                (channel as IHaveRGate).Gate.ChairmanOverrideEnable = (Reference?.GetRoomRObject() as IHaveRGate).Gate.ChairmanOverrideEnable;
            }
        }
        public bool CanApplyRefGateCommand(object e)
        {
            //only show button if group contains more than one channel
            return _channels.Count > 1;
        }

        ICommand _applyRefSignalGeneratorCommand;
        public ICommand ApplyRefSignalGeneratorCommand
        {
            get
            {
                if (_applyRefSignalGeneratorCommand == null)
                {
                    _applyRefSignalGeneratorCommand = new RelayCommand(
                        param => this.ExecuteApplyRefSignalGeneratorCommand(param),
                        param => this.CanApplyRefSignalGeneratorCommand(param));
                }
                return _applyRefSignalGeneratorCommand;
            }
        }
        /// <summary>
        /// Copies the reference's signal generator settings to every channel; each room object must
        /// implement IHaveRSignalGenerator for the cast.
        /// </summary>
        void ExecuteApplyRefSignalGeneratorCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                IHaveRSignalGenerator signalChannel = (IHaveRSignalGenerator)channel.GetRoomRObject();
                // The generator type is copied before Enable, Frequency and Amplitude.
                signalChannel.SignalGenerator.SignalGeneratorType = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.SignalGeneratorType;
                signalChannel.SignalGenerator.Enable = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable;
                signalChannel.SignalGenerator.Frequency = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Frequency;
                signalChannel.SignalGenerator.Amplitude = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Amplitude;
            }
        }
        public bool CanApplyRefSignalGeneratorCommand(object e)
        {
            //only show button if group contains more than one channel
            return _channels.Count > 1;
        }

        /// <summary>
        /// Can always execute; a null parameter is ignored by the dialog method.
        /// </summary>
        RelayCommand _signalGeneratorPropertiesCommand;
        public ICommand SignalGeneratorPropertiesCommand
        {
            get
            {
                if (_signalGeneratorPropertiesCommand == null)
                {
                    _signalGeneratorPropertiesCommand = new RelayCommand(param => this.ShowSignalGeneratorProperties(param), param => true);
                }

                return _signalGeneratorPropertiesCommand;
            }
        }
        #endregion
        #endregion
        #region private methods
        /// <summary>
        /// Offsets that place the pre-gain meter range relative to the coarse gain: the range is
        /// always 20 - (-30) = 50 wide and slides down as coarse gain rises.
        /// </summary>
        private static readonly decimal MinMeterOffset = -30M;
        private static readonly decimal MaxMeterOffset = 20M;

        /// <summary>
        /// Allow the Pre Gain value to be below the lower end of the meter range
        /// </summary>
        /// <param name="coarseGain"></param>
        private void SetPreGainMeterRange(decimal coarseGain)
        {
            // Example: coarse gain 0 gives -30 to 20 with the clip level at 19.5; coarse gain 40
            // gives -70 to -20 with the clip level at -20.5. MinValue is set before MaxValue, and
            // MaxValue's setter also refreshes ClipValue.
            this.MinValue = MinMeterOffset - coarseGain;
            this.MaxValue = MaxMeterOffset - coarseGain;

            // Without live meters the reference's pre-gain level is parked at the new bottom of
            // the range, so the meter shows empty rather than an old reading.
            if (!this.AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleMicrophone).PreGainMeter.Level = this.MinValue;
            }
        }


        /// <summary>
        /// Ignores a null parameter; otherwise it is cast with as, so a parameter that is not a
        /// Control reaches the dialog as a null adorner. The dialog view model gets this object's
        /// property base, anchor element, reference, apply mode, edit mode and context, and is
        /// disposed as soon as its constructor returns.
        /// </summary>
        private void ShowNoiseCancellerProperties(object e)
        {
            if (e == null)
            {
                return;
            }

            Control adorner = e as Control;
            NoiseCancellerVM dialog = new NoiseCancellerVM(this._propertyBase, this.AdornedLocationElement, adorner, this.Reference, this.IsAutoApply, this.EditMode, this.Context);

            if (dialog != null)
            {
                dialog.Dispose();
            }
        }

        private void ShowEchoCancellerProperties(object e)
        {
            if (e == null)
            {
                return;
            }

            Control adorner = e as Control;
            // The echo canceller dialog view model is created with the same arguments as the other
            // dialogs; the instance is not stored.
            new AcousticEchoCancellerVM(this._propertyBase, this.AdornedLocationElement, adorner, this.Reference, this.IsAutoApply, this.EditMode, this.Context);
        }

        /// <summary>
        /// Same pattern as ShowNoiseCancellerProperties for the automatic gain control dialog.
        /// </summary>
        private void ShowAutomaticGainControlProperties(object e)
        {
            if (e == null)
            {
                return;
            }

            Control adorner = e as Control;
            AutomaticGainControlVM dialog = new AutomaticGainControlVM(this._propertyBase, this.AdornedLocationElement, adorner, this.Reference, this.IsAutoApply, this.EditMode, this.Context);

            if (dialog != null)
            {
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Same pattern for the audio filter dialog.
        /// </summary>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null)
            {
                return;
            }

            Control adorner = e as Control;
            AudioFilterVM dialog = new AudioFilterVM(this._propertyBase, this.AdornedLocationElement, adorner, this.Reference, this.IsAutoApply, this.EditMode, this.Context);

            if (dialog != null)
            {
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Same pattern for the gate dialog.
        /// </summary>
        private void ShowGateProperties(object e)
        {
            if (e == null)
            {
                return;
            }

            Control adorner = e as Control;
            GateVM dialog = new GateVM(this._propertyBase, this.AdornedLocationElement, adorner, this.Reference, this.IsAutoApply, this.EditMode, this.Context);

            if (dialog != null)
            {
                dialog.Dispose();
            }
        }

        /// <summary>
        /// Same pattern for the signal generator dialog.
        /// </summary>
        private void ShowSignalGeneratorProperties(object e)
        {
            if (e == null)
            {
                return;
            }

            Control adorner = e as Control;
            SignalGeneratorVM dialog = new SignalGeneratorVM(this._propertyBase, this.AdornedLocationElement, adorner, this.Reference, this.IsAutoApply, this.EditMode, this.Context);

            if (dialog != null)
            {
                dialog.Dispose();
            }
        }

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
        /// Setting each property through its public setter applies that property's own routing and
        /// notifications instead of writing the model directly, and the setters skip their writes
        /// while _remoteChange is set.
        /// </summary>
        private void LineInputChangeProperties(bool isLineInput)
        {
            if (isLineInput)
            {
                //When linear input is ON we disable phantom power, coarse gain, gain, echo cancel and noise cancel.
                this.PhantomPowerEnable = EActiveState.Off;
                // Coarse gain 0 also moves the meter range to -30 to 20 through the
                // SetPreGainMeterRange call made by the CoarseGain setter.
                this.CoarseGain = (byte)0;
                this.Gain = decimal.Zero;
                this.EchoCancelEnable = false;
                this.NonLinearProcessing = 0;
                this.PushToTalkEnable = false;
                this.NoiseCancellerEnable = false;
                this.AgcAlcMode = 0;
                // GateMode is assigned last and raises its three notifications itself.
                this.GateMode = 2;
            }
            else
            {
                // Turning line input off restores the model's declared defaults for the same nine
                // settings, in the same order.
                this.PhantomPowerEnable = (EActiveState)CHuddleMicrophone.PhantomPowerEnable_Default;
                this.CoarseGain = CHuddleMicrophone.CoarseGain_Default;
                this.Gain = CHuddleMicrophone.Gain_Default;
                this.EchoCancelEnable = (CHuddleMicrophone.EchoCancelEnable_Default == 1 ? true : false);
                this.NonLinearProcessing = CHuddleMicrophone.NonLinearProcessing_Default;
                this.PushToTalkEnable = (CHuddleMicrophone.PushToTalkEnable_Default == 1 ? true : false);
                // The noise canceller's enable comes from NoiseCancellationDepth_Default: true
                // only when that default equals 1.
                this.NoiseCancellerEnable = (CNoiseCancellation.NoiseCancellationDepth_Default == 1 ? true : false);
                this.AgcAlcMode = CHuddleMicrophone.AgcAlcMode_Default;
                this.GateMode = CGate.GateMode_Default;
            }
        }
        #endregion
    }
}

/*
 * Presents one beamforming microphone channel, or a group of them, to a WPF view. Getters read the
 * reference channel's room object. Setters write to the group, to every channel, or to the
 * reference only, depending on property type, edit mode and auto-apply. The Indeterminate
 * properties report whether the channels in _channels disagree. Model events from each channel,
 * its noise canceller, its gate and its filters become RaisePropertyChanged calls for the bound
 * names, and the apply-reference commands copy the reference's settings onto the other channels.
 * Meter and presence reporting on the reference is switched on at construction and after a
 * reference change, and off before a change and at disposal.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using RmrProtocol_V10;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using Common.Helpers;
using Model.Interfaces;
using PropertyChannels.Interfaces;
using Common;
using C1_WPFControlsLibrary.ControlsCommon;
using CommonResources;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// View model for the Context Sensitive BeamForming Microphone property. This VM is
    /// a composite VM that includes NoiseCanceller, EchoCanceller, and AudioFilter VM's.
    /// </summary>
    public class CTHBeamFormingMicrophoneVM : PropertyBaseVM
    {
        /// <summary>
        /// Set true for the duration of each model event handler below and cleared at its end.
        /// Every setter and the ALC apply command check it and drop the write. A value that arrives
        /// from the model and is re-read by the bindings during that refresh is therefore never
        /// written back to the channels.
        /// </summary>
        bool _remoteChange = false;
        /// <summary>
        /// Backing field for a command that its property getter creates on first access and then
        /// reuses. The other command fields below work the same way.
        /// </summary>
        private ICommand _applyRefAutomaticLevelControlEnableCommand;
        /// <summary>
        /// Commands that open the sub-dialogs for noise canceller, echo canceller, filters and
        /// gate. Each one's can-execute always returns true.
        /// </summary>
        private RelayCommand _NoiseCancellerCommand;
        private RelayCommand _EchoCancellerCommand;
        private RelayCommand _AudioFilterCommand;
        private RelayCommand _GateCommand;
        /// <summary>
        /// Apply-reference commands. Each one's can-execute requires more than one channel in
        /// _channels.
        /// </summary>
        private ICommand _applyRefGainCommand;
        private ICommand _applyRefMuteCommand;
        private ICommand _applyRefFilterCommand;
        private ICommand _applyRefAECCommand;
        private ICommand _applyRefNoiseCancellerCommand;
        private ICommand _applyRefGateCommand;
        private ICommand _applyRefBeamFormingCommand;
        /// <summary>
        /// Opens the beamformer device settings layout and is always executable.
        /// </summary>
        private ICommand _showBeamformerConfigCommand;
        
        #region Constructors

        /// <summary>
        /// This overload always uses the Dialog layout. The other overloads take the layout as a
        /// parameter, defaulting to Adorner.
        /// </summary>
        public CTHBeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            Context = EExtendedPropertiesLayoutType.Dialog;
            // Forwards Name and LiveStatus from the underlying property base. Every constructor
            // makes this subscription, and Dispose removes it.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            // Runs after Context is assigned because InitializeContructor reads Context to choose
            // the view's margin and alignment. Reversing the two lines would give every view the
            // Adorner placement.
            InitializeContructor();
        }

        /// <summary>
        /// Same as the first constructor except that the caller chooses the layout context.
        /// </summary>
        public CTHBeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Also passes the edit mode and the runtime-edit flag on to the base class, where EditMode
        /// is read by every setter's routing check.
        /// </summary>
        public CTHBeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Hands the communication manager, kernel, physical room, subroom and config to the base
        /// class. ShowBeamformerConfig passes CommMgr, Kernel, PhysicalRoom, Subroom and Config on
        /// to the beamformer settings view model.
        /// </summary>
        public CTHBeamFormingMicrophoneVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        
        /// <summary>
        /// Initialize channel collection listeners and attach the VM to its view.
        /// </summary>
        private void InitializeContructor()
        {
            // Channels added or removed later are handled by _channels_CollectionChanged. The loop
            // below covers only the channels already present at construction.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // The foreach casts each room object to CCTHBeamFormingMicrophone explicitly, so every
            // channel must hold that type or an InvalidCastException is thrown. Each channel gets
            // four kinds of subscription: the channel itself, its noise canceller, each of its
            // filters and its gate.
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                bf.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                // Filters are subscribed one by one because each CFilter raises its own events.
                // Only the filters present at this moment are hooked.
                foreach (CFilter filter in bf.Filters)
                {
                    filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                }
                bf.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
            }
            // The view gets this VM as its DataContext, so the bindings in BeamFormerMicrophone
            // resolve against the properties and commands below.
            _vChannel = new PropertyChannels.View.BeamFormerMicrophone() { DataContext = this };
            // In Dialog layout the view gets a 10-unit bottom margin and left alignment. The
            // Adorner layout keeps the view's own settings.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            }
            // AdornedLocationElement is passed to every sub-dialog view model and to the
            // beamformer settings layout as their placement element.
            AdornedLocationElement = (_vChannel as PropertyChannels.View.BeamFormerMicrophone).viewBox; // hack: real root element has a surrounding border
            // Turns on meter, audio-presence and gate-presence reporting for the reference channel
            // only. The meter and presence getters below also read only the reference.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Shutdown the VM and remove all associated listeners. This call is part of a chain of calls.
        /// </summary>
        /// <param name="disposing">Disposing</param>
        protected override void Dispose(Boolean disposing)
        {
            // Reporting is switched off first and the handlers are detached afterwards, which is
            // the reverse of the order used in InitializeContructor.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GatePresence.Enable = false;
            }
            // Unsubscribing with a freshly created delegate works because delegate equality
            // compares target and method. The same holds for every -= in this class.
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            // Detaches each handler that InitializeContructor or _channels_CollectionChanged
            // attached. Once this runs, the model objects no longer hold delegates pointing at
            // this VM.
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                foreach (CFilter filter in bf.Filters)
                {
                    filter.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
                }
                bf.NoiseCancellation.PropertyChanged -= new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                bf.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
            }
            // Base disposal runs last, after this class has released its own subscriptions and
            // reporting flags.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called when the reference property has changed to give an opportunity to perform cleanup
        /// work that may be necessary.
        /// </summary>
        protected override void ReferenceChanging()
        {
            // Turns off the three reporting flags on whatever channel Reference holds when this
            // hook runs. It is the inverse of ReferenceChanged.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GatePresence.Enable = false;
            }
        }

        /// <summary>
        /// Called after the reference property has changed to give an opportunity to perform initialization
        /// work that may be necessary.
        /// </summary>
        protected override void ReferenceChanged()
        {
            // Turns reporting back on for the channel Reference holds now, so the meter getters
            // keep receiving values after the reference is switched.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Add/remove listeners when channels are added and removed.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems and OldItems can both be set in one event, as on a Replace, so the two
            // branches are checked independently. Both casts expect IWPropertyChannel entries
            // whose room objects are CCTHBeamFormingMicrophone.
            if (e.NewItems != null)
            {
                foreach (CCTHBeamFormingMicrophone bf in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    bf.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                    bf.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
                    bf.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                    foreach (CFilter filter in bf.Filters)
                    {
                        filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                    }
                }
            }

            // A removed channel is detached from all four kinds of event source, so changes on it
            // no longer refresh this view and its events no longer reach this VM.
            if (e.OldItems != null)
            {
                foreach (CCTHBeamFormingMicrophone bf in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    bf.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                    bf.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
                    bf.NoiseCancellation.PropertyChanged -= new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                    foreach (CFilter filter in bf.Filters)
                    {
                        filter.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Listen for PropertyChange events from the model.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Name and LiveStatus from the property base are forwarded. Any other name is
            // ignored, and this handler leaves _remoteChange untouched.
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
        /// Listen for changes in the Gate component's parameters.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        void Gate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A change to any of the eight gate fields that GateIndeterminate compares invalidates
            // that flag. Other gate property names pass through without a notification.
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

        /// <summary>
        /// Listen for changes in the NoiseCanceller component's parameters.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        void NoiseCancellation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Enable, level and depth changes on any channel's noise canceller refresh both the
            // status shown for the reference and the cross-channel indeterminate flag.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "NoiseCancellationLevel":
                case "NoiseCancellationDepth":
                    this.RaisePropertyChanged("NoiseCancellerStatus");
                    this.RaisePropertyChanged("NoiseCancellerIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Listen for changes in the Context Sensitive Beamformer microphone component's parameters.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Maps model property names to the VM names bound in the view. One model name can fan
            // out to several VM names because one setting feeds both a displayed value and an
            // indeterminate flag.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "ChannelName":
                    this.RaisePropertyChanged("ChannelName");
                    break;

                case "Mute":
                    this.RaisePropertyChanged("Mute");
                    this.RaisePropertyChanged("MuteIndeterminate");
                    break;

                // A change to any of the three gain values refreshes all of them, because
                // GainIndeterminate compares all three and RangeIndeterminate compares the two
                // limits.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    this.RaisePropertyChanged("Gain");
                    this.RaisePropertyChanged("GainMax");
                    this.RaisePropertyChanged("GainMin");
                    this.RaisePropertyChanged("GainIndeterminate");
                    this.RaisePropertyChanged("RangeIndeterminate");
                    break;

                // These four model values are exactly the ones
                // HDAcousticEchoCancellerIndeterminate compares, so each one refreshes that flag
                // along with the status.
                case "RefGain":
                case "HDEchoCancelEnable":
                case "HDEchoCancelMode":
                case "NonLinearProcessing":
                    this.RaisePropertyChanged("HDAcousticEchoCancellerStatus");
                    this.RaisePropertyChanged("HDAcousticEchoCancellerIndeterminate");
                    break;

                case "AutomaticLevelControlEnable":
                    this.RaisePropertyChanged("AutomaticLevelControl");
                    this.RaisePropertyChanged("AutomaticLevelControlIndeterminate");
                    break;

                // These five gate-related names, when raised by the channel object itself, refresh
                // GateStatus only.
                case "OffAttenuation":
                case "ChairmanOverrideEnable":
                case "DecayRate":
                case "AmbientLevel":
                case "AdaptiveAmbientEnable":
                    this.RaisePropertyChanged("GateStatus");
                    break;

                // An empty property name tells WPF bindings that every property changed, so an
                // edit-mode switch re-reads the whole view.
                case "EditMode":
                    this.RaisePropertyChanged(string.Empty);
                    break;
                    
                // The VM properties for these meters and presence values share the model's names,
                // so the incoming name is forwarded unchanged.
                case "PostGateMeterLevel":
                case "PostGainMeterLevel":
                case "AudioPresenceValue":
                case "PreGainMeterLevel":
                case "GatePresenceValue":
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
                    
                // The ERL meter is exposed under a different VM name, AecERLStatusLevel, which
                // reads the meter only in Runtime edit mode.
                case "ERLMeterLevel":
                    this.RaisePropertyChanged("AecERLStatusLevel");
                    break;
                // A beamforming mode change raises SelectedBFMode. A change named after the whole
                // microphone object refreshes every binding through the empty name.
                case "CTBFMode":
                    this.RaisePropertyChanged("SelectedBFMode");
                    break;
                case "CTHBeamFormingMicrophone":
                    this.RaisePropertyChanged(string.Empty);
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Listen for changes in the filter component's parameters.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event args</param>
        void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any parameter change on any one filter of any channel refreshes the reference's
            // filter status and the cross-channel filter comparison.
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
                    this.RaisePropertyChanged("FilterStatus");
                    this.RaisePropertyChanged("FiltersIndeterminate");
                    break;
            }
            _remoteChange = false;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Indicates whether this is a Context Sensitive BeamFormingMicrophone. Always return true.
        /// </summary>
        public bool IsCTType { get { return true; } }

        /// <summary>
        /// Get and set the mute state.
        /// </summary>
        public EActiveState Mute
        {
            get
            {
                // Reads only the reference channel. Disagreement between channels is reported
                // separately by MuteIndeterminate.
                return ReferenceMute();
            }
            // Writes go to one of three targets. Group edit (Group property type outside Normal
            // edit mode) tags the reference with the group and writes once. Auto-apply writes
            // every channel. Otherwise only the reference is written. Writes arriving while a
            // model event is being handled are dropped.
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        this.SetGroupMute(value);
                    }
                    else if (IsAutoApply)
                    {
                        this.SetCommonMute(value);
                    }
                    else
                    {
                        this.SetReferenceMute(value);
                    }
                }
            }
        }
        /// <summary>
        /// Indicates whether the mute state is indeterminate.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                // The first channel's Mute byte becomes the baseline, and any later channel that
                // differs makes the state indeterminate. With zero or one channel the result is
                // false. For Mute bytes 1, 1, 0 the third channel returns true.
                bool first = true;
                byte compare = 0;
                foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        compare = bf.Mute;
                        first = false;
                    }
                    if (bf.Mute != compare)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Every reference accessor below casts with as, so Reference must be non-null and hold a
        /// CCTHBeamFormingMicrophone; otherwise the member access throws NullReferenceException.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Mute);
        }

        /// <summary>
        /// Used in auto-apply mode. The state is converted to a byte once, and that same byte is
        /// written to every channel.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte compare = Helpers.Common.ActiveStateToByte(value);
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.Mute = compare;
            }
        }

        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Used when a Group property is edited outside Normal mode. A single write on the
        /// reference is tagged with the group identity instead of writing each channel.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            // GroupID and GroupName are set before the write and reset to 0 and empty straight
            // after. Only this one write carries the group tags; later writes through the
            // reference do not.
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Get and set the gain.
        /// </summary>
        public decimal Gain
        {
            get
            {
                return ReferenceGain();
            }
            // Same three-way routing as Mute, carrying the decimal gain without conversion.
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        this.SetGroupGain(value);
                    }
                    else if (IsAutoApply)
                    {
                        this.SetCommonGain(value);
                    }
                    else
                    {
                        this.SetReferenceGain(value);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the reference's gain. GainIndeterminate tells the view whether the other
        /// channels share it.
        /// </summary>
        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gain;
        }

        /// <summary>
        /// Auto-apply path: the same decimal is written to every channel in _channels.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gain = value;
        }

        /// <summary>
        /// Group path: the gain is written once on the reference while it carries the group tags,
        /// which are then reset to 0 and empty.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Minimum gain value
        /// </summary>
        public decimal Gain_Min { get { return -65.000M; } }
        
        /// <summary>
        /// Maximum gain value
        /// </summary>
        public decimal Gain_Max { get { return 20.000M; } }
        
        /// <summary>
        /// Incremental value for gain for nudge buttons
        /// </summary>
        public decimal Gain_Increment { get { return 0.500M; } }

        /// <summary>
        /// Gets and sets the maximum gain of the volume control.
        /// </summary>
        public decimal GainMax
        {
            // A per-channel upper limit read from the reference, separate from the fixed Gain_Min
            // and Gain_Max bounds of -65 and 20. Writes are routed like Gain.
            get
            {
                return ReferenceGainMax();
            }
            // Dropped during model events, like the other setters.
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        this.SetGroupGainMax(value);
                    }
                    else if (IsAutoApply)
                    {
                        this.SetCommonGainMax(value);
                    }
                    else
                    {
                        this.SetReferenceGainMax(value);
                    }
                }
            }
        }
        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Gets and sets the minimum gain of the volume control.
        /// </summary>
        public decimal GainMin
        {
            // A per-channel lower limit read from the reference. Writes are routed like Gain.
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
                        this.SetGroupGainMin(value);
                    }
                    else if  (IsAutoApply)
                    {
                        this.SetCommonGainMin(value);
                    }
                    else
                    {
                        this.SetReferenceGainMin(value);
                    }
                }
            }
        }
        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Indicates whether the gain is indeterminate.
        /// </summary>
        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }
        /// <summary>
        /// Gain, minimum and maximum are compared together against the first channel, and a
        /// difference in any one returns true. Two channels at gain -10 with equal limits give
        /// false. Changing the second channel's GainMin alone makes it true.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal gain, gainMax, gainMin = default(decimal);
            gain = 0;
            gainMax = 0;
            gainMin = 0;
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    gain = bf.Gain;
                    gainMin = bf.GainMin;
                    gainMax = bf.GainMax;
                    first = false;
                }
                if (bf.Gain != gain
                    || bf.GainMin != gainMin
                    || bf.GainMax != gainMax)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Indicates whether the level range is indeterminate.
        /// </summary>
        public bool RangeIndeterminate
        {
            get
            {
                return GetRangeIndeterminate();
            }
        }
        /// <summary>
        /// The same comparison as GetGainIndeterminate without the gain itself. Channels at gains
        /// -10 and -5 with equal limits give false here but true there.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            bool first = true;
            decimal gainMax, gainMin = default(decimal);
            gainMax = 0;
            gainMin = 0;
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    gainMax = bf.GainMax;
                    gainMin = bf.GainMin;
                    first = false;
                }
                if (bf.GainMax != gainMax
                    || bf.GainMin != gainMin)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns the state of the HD Acoustic Echo Canceller.
        /// </summary>
        public EActiveState HDAcousticEchoCancellerStatus
        {
            get
            {
                return ReferenceAcousticEchoCancellerStatus();
            }
        }

        /// <summary>
        /// Only the reference's enable byte becomes the status. Mode, non-linear processing and
        /// reference gain affect only the indeterminate flag.
        /// </summary>
        private EActiveState ReferenceAcousticEchoCancellerStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).HDEchoCancelEnable);
        }


        /// <summary>
        /// Indicates whether the HD Acoustic Echo Canceller is indeterminate.
        /// </summary>
        public bool HDAcousticEchoCancellerIndeterminate
        {
            get
            {
                // Four settings are compared against the first channel: enable, mode, non-linear
                // processing and reference gain. Any mismatch returns true, and an empty or
                // single-channel list gives false.
                bool first = true;
                byte hdEchoCancelEnable = 0;
                byte hdEchoCancelMode = 0;
                byte nonLinearProcessing = 0;
                decimal refGain = 0;
                foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        hdEchoCancelEnable = bf.HDEchoCancelEnable;
                        hdEchoCancelMode = bf.HDEchoCancelMode;
                        nonLinearProcessing = bf.NonLinearProcessing;
                        refGain = bf.RefGain;
                        first = false;
                    }
                    if (bf.HDEchoCancelEnable != hdEchoCancelEnable
                        || bf.HDEchoCancelMode != hdEchoCancelMode
                        || bf.NonLinearProcessing != nonLinearProcessing
                        || bf.RefGain != refGain)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the state of the noise canceller.
        /// </summary>
        public EActiveState NoiseCancellerStatus
        {
            get
            {
                return ReferenceNoiseCancellerStatus();
            }
        }

        /// <summary>
        /// Indicates whether the noise canceller is indeterminate.
        /// </summary>
        public bool NoiseCancellerIndeterminate
        {
            get
            {
                // Each channel's noise canceller enable and depth are compared against the first
                // channel's. The level is not part of this comparison.
                bool first = true;
                byte enable = 0;
                byte noiseCancellerLevel = 0;
                foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        enable = bf.NoiseCancellation.Enable;
                        noiseCancellerLevel = bf.NoiseCancellation.NoiseCancellationDepth;
                        first = false;
                    }
                    if (bf.NoiseCancellation.Enable != enable
                        || bf.NoiseCancellation.NoiseCancellationDepth != noiseCancellerLevel)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Status comes from the reference's noise canceller enable byte alone.
        /// </summary>
        private EActiveState ReferenceNoiseCancellerStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).NoiseCancellation.Enable);
        }

        /// <summary>
        /// Indicates whether one or more filters are active.
        /// </summary>
        public EActiveState FilterStatus
        {
            get
            {
                // Scans only the reference's filters. The status is On as soon as one filter has a
                // non-zero FilterType and Enable equal to 1. Filters (type 0, enable 1) and (type
                // 3, enable 0) leave it Off; adding (type 2, enable 1) makes it On.
                foreach (CFilter f in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                {
                    if (f.FilterType != 0
                        && f.Enable == 1)
                    {
                        return EActiveState.On;
                    }
                }
                return EActiveState.Off;
            }
        }

        /// <summary>
        /// Indicates whether the active state of the filters is indeterminate.
        /// </summary>
        public bool FiltersIndeterminate
        {
            get
            {
                // Filter slot i of every channel from the second onward is compared with slot i of
                // channel 0 through FilterEquals. The slot count comes from the reference, so each
                // channel needs at least that many filters. Three channels with four filters need
                // up to eight comparisons. With one channel or none the inner loop never runs and
                // the result is false.
                for (int i = 0; i < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                {
                    for(int j = 1; j < _channels.Count; j++)
                    {
                        if (!(_channels[j].GetRoomRObject() as IHaveRFilters).Filters[i].FilterEquals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i]))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the apply auto level control enable command.
        /// </summary>
        public ICommand ApplyRefAutomaticLevelControlEnableCommand
        {
            get
            {
                if (_applyRefAutomaticLevelControlEnableCommand == null)
                    _applyRefAutomaticLevelControlEnableCommand = new RelayCommand(
                                                                param => this.ExecuteApplyRefALCCommand(param),
                                                                param => this.CanApplyRefALCCommand(param)
                                                            );

                return _applyRefAutomaticLevelControlEnableCommand;
            }
        }

        /// <summary>
        /// Copying the reference onto other channels needs at least two channels, which is the same
        /// condition every apply-reference command uses.
        /// </summary>
        private bool CanApplyRefALCCommand(object param)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// Reads the reference's current ALC byte, converts it to the active state and passes it
        /// on.
        /// </summary>
        private void ExecuteApplyRefALCCommand(object param)
        {
            // Copies the reference's current ALC state to all channels; in group edit mode it is
            // written through the group, as the property setter does.
            EActiveState value = Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).AutomaticLevelControlEnable);
            // Unlike the setter, this ignores IsAutoApply. Outside group edit mode every channel
            // receives the value, and the whole command is dropped while a model event is being
            // handled.
            if (!_remoteChange)
            {
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    this.SetGroupAutomaticLevelControl(value);
                }
                else
                {
                    this.SetCommonAutomaticLevelControl(value);
                }
            }
        }
        
        /// <summary>
        /// Gets and sets the AudioLevelControl's enable state.
        /// </summary>
        public EActiveState AutomaticLevelControl
        {
            get
            {
                return ReferenceAutomaticLevelControl();
            }
            // Routed like Mute: group edit writes once under the group tags, auto-apply writes
            // every channel, and otherwise only the reference is written.
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        this.SetGroupAutomaticLevelControl(value);
                    }
                    else if (IsAutoApply)
                    {
                        this.SetCommonAutomaticLevelControl(value);
                    }
                    else
                    {
                        this.SetReferenceAutomaticLevelControl(value);
                    }
                }
            }
        }

        /// <summary>
        /// Indicates whether the Automatic Level Control enable state is indeterminate.
        /// </summary>
        public bool AutomaticLevelControlIndeterminate
        {
            get
            {
                // The same first-channel baseline comparison as MuteIndeterminate, applied to the
                // ALC enable byte.
                bool first = true;
                byte enable = 0;
                foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        enable = bf.AutomaticLevelControlEnable;
                        first = false;
                    }
                    if (bf.AutomaticLevelControlEnable != enable)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Converts the reference's ALC enable byte to the active state the view binds to.
        /// </summary>
        private EActiveState ReferenceAutomaticLevelControl()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).AutomaticLevelControlEnable);
        }
        
        /// <summary>
        /// The converted byte is computed once and written to every channel.
        /// </summary>
        private void SetCommonAutomaticLevelControl(EActiveState value)
        {
            byte compare = Helpers.Common.ActiveStateToByte(value);
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.AutomaticLevelControlEnable = compare;
            }
        }

        private void SetReferenceAutomaticLevelControl(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).AutomaticLevelControlEnable = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Tags the reference with the group, writes once, then resets the GroupName and GroupID
        /// tags to empty and 0.
        /// </summary>
        private void SetGroupAutomaticLevelControl(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).AutomaticLevelControlEnable = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        
        /// <summary>
        /// Indicates whether the gate active state is indeterminate.
        /// </summary>
        public bool GateIndeterminate
        {
            get
            {
                // Eight gate settings are taken from the first channel, and every channel is
                // compared field by field. The first mismatch returns true. Channels are cast to
                // IHaveRGate rather than the concrete microphone type.
                bool first = true;
                byte mode = 0;
                decimal hold = default(decimal);
                byte ratio = 0;
                decimal ambientLevel = default(decimal);
                byte decayRate = 0;
                decimal offAttenuation = default(decimal);
                byte adaptiveAmbientEnable = 0;
                byte chairmanOverrideEnable = 0;

                foreach (IWPropertyChannel chan in _channels)
                {
                    IHaveRGate bf = (IHaveRGate)chan?.GetRoomRObject();
                    if (first)
                    {
                        mode = bf.Gate.GateMode;
                        hold = bf.Gate.GateHold;
                        ratio = bf.Gate.GateRatio;
                        ambientLevel = bf.Gate.AmbientLevel;
                        decayRate = bf.Gate.DecayRate;
                        offAttenuation = bf.Gate.OffAttenuation;
                        adaptiveAmbientEnable = bf.Gate.AdaptiveAmbientEnable;
                        chairmanOverrideEnable = bf.Gate.ChairmanOverrideEnable;
                        first = false;
                    }
                    if (bf.Gate.GateMode != mode
                        || bf.Gate.GateHold != hold
                        || bf.Gate.GateRatio != ratio
                        || bf.Gate.AmbientLevel != ambientLevel
                        || bf.Gate.DecayRate != decayRate
                        || bf.Gate.OffAttenuation != offAttenuation
                        || bf.Gate.AdaptiveAmbientEnable != adaptiveAmbientEnable
                        || bf.Gate.ChairmanOverrideEnable != chairmanOverrideEnable)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets the channel color for the UI.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                // Groups and single channels use different brushes from application resources. A
                // missing key or a resource that is not a Brush yields null through the as-cast.
                if (_propertyType == EPropertyType.Group)
                {
                    return Application.Current.Resources["BeamFormerGroupColorBrush"] as Brush;
                }
                else
                {
                    return Application.Current.Resources["BeamFormerColorBrush"] as Brush;
                }
            }
        }
        
        /// <summary>
        /// Post Gate meter level.
        /// </summary>
        public decimal PostGateMeterLevel
        {
            get
            {
                // Reads the reference's post-gate meter. The value reaches the view when
                // channel_PropertyChanged forwards the PostGateMeterLevel name.
                return (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).PostGateMeter.Level;
            }
        }

        /// <summary>
        /// Post Gain meter level.
        /// </summary>
        public decimal PostGainMeterLevel
        {
            // Reads the reference's post-gain meter, refreshed by the forwarded PostGainMeterLevel
            // name.
            get
            {
                return (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).PostGainMeter.Level;
            }
        }
        
        /// <summary>
        /// Pre Gain meter level.
        /// </summary>
        public decimal PreGainMeterLevel
        {
            // Reads the reference's pre-gain meter, refreshed by the forwarded PreGainMeterLevel
            // name.
            get
            {
                return (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).PreGainMeter.Level;
            }
        }

        /// <summary>
        /// AEC meter level.
        /// </summary>
        public decimal AecERLStatusLevel
        {
            get
            {
                // Only in Runtime edit mode does this read the reference's ERL meter. In every
                // other mode the value is fixed at -99.
                if(EditMode == EEditMode.Runtime)
                    return (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).ERLMeter.Level;
                return -99M;
            }
        }
        
        /// <summary>
        /// Audio presence value.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                // The raw presence value is cast straight to EAudioPresenceValue. A raw value with
                // no matching member passes through as an unnamed enum value.
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).AudioPresence.PresenceValue;
            }
        }

        /// <summary>
        /// Gate presence value.
        /// </summary>
        public EActiveState GatePresenceValue
        {
            get
            {
                // Only EPresent maps to On. ENone and any other value map to Off.
                switch ((EAudioPresenceValue)(Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GatePresence.PresenceValue)
                {
                    case EAudioPresenceValue.ENone:
                        return EActiveState.Off;

                    case EAudioPresenceValue.EPresent:
                        return EActiveState.On;
                }
                return EActiveState.Off;
            }
        }

        /// <summary>
        /// Gets the open noise canceller properties command.
        /// </summary>
        public ICommand NoiseCancellerProperties
        {
            get
            {
                // The command parameter is the control the sub-dialog is placed against. A null
                // parameter makes the Show method return without doing anything.
                if (_NoiseCancellerCommand == null)
                    _NoiseCancellerCommand = new RelayCommand(
                                                                param => this.ShowNoiseCancellerProperties(param),
                                                                param => true
                                                            );

                return _NoiseCancellerCommand;
            }
        }

        /// <summary>
        /// Lazily created command that opens the echo canceller sub-dialog through
        /// ShowEchoCancellerProperties.
        /// </summary>
        public ICommand EchoCancellerProperties
        {
            get
            {
                if (_EchoCancellerCommand == null)
                    _EchoCancellerCommand = new RelayCommand(
                                                                param => this.ShowEchoCancellerProperties(param),
                                                                param => true
                                                            );

                return _EchoCancellerCommand;
            }
        }

        /// <summary>
        /// Lazily created command that opens the audio filter sub-dialog through
        /// ShowAudioFilterProperties.
        /// </summary>
        public ICommand AudioFilterProperties
        {
            get
            {
                if (_AudioFilterCommand == null)
                    _AudioFilterCommand = new RelayCommand(
                                                                param => this.ShowAudioFilterProperties(param),
                                                                param => true
                                                            );

                return _AudioFilterCommand;
            }
        }

        /// <summary>
        /// Lazily created command that opens the gate sub-dialog through ShowGateProperties.
        /// </summary>
        public ICommand GateProperties
        {
            get
            {
                if (_GateCommand == null)
                    _GateCommand = new RelayCommand(
                                                                param => this.ShowGateProperties(param),
                                                                param => true
                                                            );

                return _GateCommand;
            }
        }

        #endregion Properties

        #region Commands
        #region ICommands

        /// <summary>
        /// Copies the reference's gain, maximum and minimum onto the other channels.
        /// </summary>
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                    _applyRefGainCommand = new RelayCommand(
                                                                param => this.ExecuteApplyRefGainCommand(param),
                                                                param => this.CanApplyRefGainCommand(param)
                                                            );

                return _applyRefGainCommand;
            }
        }

        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            // In group edit mode, the reference's own gain, maximum and minimum are assigned back
            // to it while it carries the group tags, so the values go out once under the group.
            // Otherwise each channel receives the reference's three values.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // With no channels the group write is skipped entirely.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gain = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gain;
                    (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMax = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMax;
                    (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMin = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
                {
                    bf.Gain = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gain;
                    bf.GainMax = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMax;
                    bf.GainMin = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).GainMin;
                }
            }
            // Raised explicitly after the copy so the gain indeterminate display is re-evaluated.
            this.RaisePropertyChanged("GainIndeterminate");
        }

        public Boolean CanApplyRefGainCommand(object e)
        {
            return (_channels.Count > 1);
        }
        
        /// <summary>
        /// Copies the reference's Mute byte onto the other channels.
        /// </summary>
        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                    _applyRefMuteCommand = new RelayCommand(
                                                                param => this.ExecuteApplyRefMuteCommand(param),
                                                                param => this.CanApplyRefMuteCommand(param)
                                                            );

                return _applyRefMuteCommand;
            }
        }

        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();
            // Same structure as the gain command, carrying the single Mute byte instead of three
            // gain values.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Mute = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
                {
                    bf.Mute = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Mute;
                }
            }
            this.RaisePropertyChanged("MuteIndeterminate");
        }
        public Boolean CanApplyRefMuteCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// Copies the reference's filter payloads onto the other channels slot by slot.
        /// </summary>
        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                    _applyRefFilterCommand = new RelayCommand(
                                                                param => this.ExecuteApplyRefFilterCommand(param),
                                                                param => this.CanApplyRefFilterCommand(param)
                                                            );

                return _applyRefFilterCommand;
            }
        }

        private void ExecuteApplyRefFilterCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    // The loop bound comes from the first channel's filter count while the writes
                    // index the reference's filters. Each reference filter is tagged with the
                    // group in addition to the reference itself, its own payload is applied again
                    // through SetPayloadData, and its tags are reset to empty and 0.
                    for (int i = 0; i < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                    {
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = this.GroupID;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = this.ChannelName;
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
                // Outside group edit mode, every channel's filter i takes the payload of reference
                // filter i. Each loop is bounded by that channel's own filter count.
                foreach (IWPropertyChannel bf in _channels)
                {
                    IHaveRFilters ihrf = (IHaveRFilters)bf.GetRoomRObject();
                    for (int i = 0; i < ihrf.Filters.Count; i++)
                    {
                        ihrf.Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                    }
                }
            }
            // Raised after the copy so the filter comparison is redone.
            this.RaisePropertyChanged("FiltersIndeterminate");
        }
        public Boolean CanApplyRefFilterCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// Copies part of the reference's echo canceller settings onto the other channels.
        /// </summary>
        public ICommand ApplyRefAECCommand
        {
            get
            {
                if (_applyRefAECCommand == null)
                    _applyRefAECCommand = new RelayCommand(
                                                                param => this.ExecuteApplyRefAECCommand(param),
                                                                param => this.CanApplyRefAECCommand(param)
                                                            );

                return _applyRefAECCommand;
            }
        }

        private void ExecuteApplyRefAECCommand(object e)
        {
            // Only the enable byte and non-linear processing are copied, so echo-cancel mode and
            // reference gain keep their per-channel values. This command has no group path, no
            // _remoteChange check and no busy state.
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.HDEchoCancelEnable = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).HDEchoCancelEnable;
                bf.NonLinearProcessing = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).NonLinearProcessing;
            }
        }
        public Boolean CanApplyRefAECCommand(object e)
        {
            return (_channels.Count > 1);
        }

        public ICommand ApplyRefNoiseCancellerCommand
        {
            get
            {
                if (_applyRefNoiseCancellerCommand == null)
                    _applyRefNoiseCancellerCommand = new RelayCommand(
                                                                param => this.ExecuteApplyRefNoiseCancellerCommand(param),
                                                                param => this.CanApplyRefNoiseCancellerCommand(param)
                                                            );

                return _applyRefNoiseCancellerCommand;
            }
        }

        private void ExecuteApplyRefNoiseCancellerCommand(object e)
        {
            // Copies the noise canceller's enable and depth from the reference to each channel,
            // the two values NoiseCancellerIndeterminate compares.
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.NoiseCancellation.Enable = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).NoiseCancellation.Enable;
                bf.NoiseCancellation.NoiseCancellationDepth = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).NoiseCancellation.NoiseCancellationDepth;
            }
        }
        public Boolean CanApplyRefNoiseCancellerCommand(object e)
        {
            return (_channels.Count > 1);
        }
        public ICommand ApplyRefGateCommand
        {
            get
            {
                if (_applyRefGateCommand == null)
                    _applyRefGateCommand = new RelayCommand(
                                                                param => this.ExecuteApplyRefGateCommand(param),
                                                                param => this.CanApplyRefGateCommand(param)
                                                            );

                return _applyRefGateCommand;
            }
        }

        private void ExecuteApplyRefGateCommand(object e)
        {
            // Copies all eight gate fields that GateIndeterminate compares, reading the reference
            // again for each field. There is no group path here.
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                bf.Gate.GateMode = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gate.GateMode;
                bf.Gate.GateHold = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gate.GateHold;
                bf.Gate.GateRatio = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gate.GateRatio;
                bf.Gate.OffAttenuation = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gate.OffAttenuation;
                bf.Gate.DecayRate = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gate.DecayRate;
                bf.Gate.AdaptiveAmbientEnable = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gate.AdaptiveAmbientEnable;
                bf.Gate.AmbientLevel = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gate.AmbientLevel;
                bf.Gate.ChairmanOverrideEnable = (Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone).Gate.ChairmanOverrideEnable;
            }
        }
        public Boolean CanApplyRefGateCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// Performance Hack
        /// Forces Beamforming specific props to update
        /// </summary>
        /// <param name="propertyBaseVM"></param>
        protected override void OverridePropertyRefresh(PropertyBaseVM propertyBaseVM)
        {
            (propertyBaseVM as CTHBeamFormingMicrophoneVM).RaisePropertyChanged("BeamFormingIndeterminate");
        }

        /// <summary>
        /// Indicates whether the Beamforming is indeterminate.
        /// </summary>
        public bool BeamFormingIndeterminate
        {
            get
            {
                return IsBeamFormingIndeterminate();
            }
        }
        /// <summary>
        /// Unlike the other indeterminate checks, this compares each channel against the reference
        /// rather than the first channel. Mode, zones 0 to 4 and the six LED settings are always
        /// compared.
        /// </summary>
        private bool IsBeamFormingIndeterminate()
        {
            bool indeterminate = false;

            // Each channel needs at least five BFZones entries, and six when its mode is 2.
            var direfPropertyChannel = Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone;
            foreach (CCTHBeamFormingMicrophone bf in _channels.Select(p => p.GetRoomRObject()))
            {
                if (bf.CTBFMode != direfPropertyChannel.CTBFMode ||
                    bf.BFZones[0].Enable != direfPropertyChannel.BFZones[0].Enable ||
                    bf.BFZones[1].Enable != direfPropertyChannel.BFZones[1].Enable ||
                    bf.BFZones[2].Enable != direfPropertyChannel.BFZones[2].Enable ||
                    bf.BFZones[3].Enable != direfPropertyChannel.BFZones[3].Enable ||
                    bf.BFZones[4].Enable != direfPropertyChannel.BFZones[4].Enable ||
                    bf.MuteBrightness != direfPropertyChannel.MuteBrightness ||
                    bf.MuteLedBlinkMode != direfPropertyChannel.MuteLedBlinkMode ||
                    bf.MuteColor != direfPropertyChannel.MuteColor ||
                    bf.UnMuteBrightness != direfPropertyChannel.UnMuteBrightness ||
                    bf.UnMuteLedBlinkMode != direfPropertyChannel.UnMuteLedBlinkMode ||
                    bf.UnmuteColor != direfPropertyChannel.UnmuteColor)
                {
                    // The first mismatch ends the scan and the method returns true.
                    indeterminate = true;
                    break;
                }

                if (!indeterminate)
                {
                    // Zone 5 is compared only when the channel's CTBFMode is 2. If reference and
                    // channel are both in mode 1 with different zone 5 enables, the result stays
                    // false; if both are in mode 2, it becomes true.
                    if (bf.CTBFMode == 2 &&
                        bf.BFZones[5].Enable != direfPropertyChannel.BFZones[5].Enable)
                    {
                        indeterminate = true;
                        break;
                    }
                }
            }
            return indeterminate;
        }

        public ICommand ApplyRefBeamFormingCommand
        {
            get
            {
                if (_applyRefBeamFormingCommand == null)
                    _applyRefBeamFormingCommand = new RelayCommand(
                                                                param => this.ExecuteApplyRefBeamFormingCommand(param),
                                                                param => this.CanApplyRefBeamFormingCommand(param)
                                                            );

                return _applyRefBeamFormingCommand;
            }
        }

        private bool CanApplyRefBeamFormingCommand(object param)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// Copies mode, all six zone enables and the six LED settings from the reference. Zone 5 is
        /// copied whatever the mode.
        /// </summary>
        private void ExecuteApplyRefBeamFormingCommand(object param)
        {
            CCTHBeamFormingMicrophone refProperty = Reference?.GetRoomRObject() as CCTHBeamFormingMicrophone;

            foreach (CCTHBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.CTBFMode = refProperty.CTBFMode;
                channel.BFZones[0].Enable = refProperty.BFZones[0].Enable;
                channel.BFZones[1].Enable = refProperty.BFZones[1].Enable;
                channel.BFZones[2].Enable = refProperty.BFZones[2].Enable;
                channel.BFZones[3].Enable = refProperty.BFZones[3].Enable;
                channel.BFZones[4].Enable = refProperty.BFZones[4].Enable;
                channel.BFZones[5].Enable = refProperty.BFZones[5].Enable;

                channel.MuteBrightness = refProperty.MuteBrightness;
                channel.MuteLedBlinkMode = refProperty.MuteLedBlinkMode;
                channel.MuteColor = refProperty.MuteColor;
                channel.UnMuteBrightness = refProperty.UnMuteBrightness;
                channel.UnMuteLedBlinkMode = refProperty.UnMuteLedBlinkMode;
                channel.UnmuteColor = refProperty.UnmuteColor;
            }
            // Raised after the copy so the beamforming comparison is redone.
            this.RaisePropertyChanged("BeamFormingIndeterminate");
        }

        public ICommand ShowBeamformerConfigCommand
        {
            get
            {
                if (_showBeamformerConfigCommand == null)
                    _showBeamformerConfigCommand = new RelayCommand(
                                                                param => this.ExecuteShowBeamformerConfigCommand(param),
                                                                param => this.CanApplyShowBeamformerConfigCommand(param)
                                                            );

                return _showBeamformerConfigCommand;
            }
        }

        /// <summary>
        /// The command parameter is passed through as the placement control.
        /// </summary>
        private void ExecuteShowBeamformerConfigCommand(object e)
        {
            this.ShowBeamformerConfig(e);
        }
        public Boolean CanApplyShowBeamformerConfigCommand(object e)
        {
            return true;
        }
        #endregion ICommands
        #endregion Commands
        #region Methods
        // UI Support methods
        /// <summary>
        /// Shows Noise canceller properties.
        /// </summary>
        private void ShowNoiseCancellerProperties(object e)
        {
            // A null parameter means there is no control to anchor to, so nothing is shown. A
            // parameter that is not a Control becomes null through the as-cast and is still passed
            // on.
            if (e == null) { return; }

            Control ctl = e as Control;
            // The child view model receives this VM's property base, placement element, reference
            // and edit settings, so it works on the same property and reference. It is disposed as
            // soon as its constructor returns, and no reference to it is kept.
            NoiseCancellerVM vm = new NoiseCancellerVM(_propertyBase, AdornedLocationElement, ctl, Reference, IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }

        /// <summary>
        /// Shows Echo canceller properties.
        /// </summary>
        private void ShowEchoCancellerProperties(object e)
        {
            if (e == null) { return; }

            Control ctl = e as Control;
            // Same pattern as the noise canceller method, constructing the echo canceller view
            // model and disposing it immediately.
            HDAcousticEchoCancellerVM vm = new HDAcousticEchoCancellerVM(_propertyBase, AdornedLocationElement, ctl, Reference, IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }

        /// <summary>
        /// Shows Audio Filter properties.
        /// </summary>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null) { return; }

            Control ctl = e as Control;
            // Same pattern, constructing the audio filter view model with the same arguments and
            // disposing it immediately.
            AudioFilterVM vm = new AudioFilterVM(_propertyBase, AdornedLocationElement, ctl, Reference, IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }

        /// <summary>
        /// Shows Gate properties.
        /// </summary>
        private void ShowGateProperties(object e)
        {
            if (e == null) { return; }

            Control ctl = e as Control;
            // Same pattern, constructing the gate view model with the same arguments and disposing
            // it immediately.
            GateVM vm = new GateVM(_propertyBase, AdornedLocationElement, ctl, Reference, IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }

        /// <summary>
        /// Show BeamFormer dev/hw settings
        /// </summary>
        /// <param name="e"></param>
        private void ShowBeamformerConfig(object e)
        {
            // Returns when no control is given, like the other Show methods.
            if (e == null) { return; }

            Control ctl = e as Control;

            // Unlike the other sub-dialogs, the settings view model also gets the communication
            // manager, kernel, rooms and config. This instance is kept alive by its registrations
            // rather than disposed here.
            var beamformerConfigVM = new CTBeamformerDevSettingsVM(CommMgr,
                Kernel,
                PhysicalRoom,
                Subroom,
                Config,
                _propertyBase,
                Reference,
                IsAutoApply,
                EditMode,
                Context);

            // Automatically update other wpf controls when higher layer props change
            beamformerConfigVM.Register("SelectedBFMode", () => RaisePropertyChanged("CustomForceReferesh"));
            // Each of the thirteen registered names raises the same CustomForceReferesh
            // notification on this VM. All registrations are made before InitializeAndShowLayout.
            beamformerConfigVM.Register("Zone1Enable", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("Zone2Enable", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("Zone3Enable", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("Zone4Enable", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("Zone5Enable", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("Zone6Enable", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("MuteBrightness", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("MuteColor", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("LedBlinkMode", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("UnMuteBrightness", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("UnmuteColor", () => RaisePropertyChanged("CustomForceReferesh"));
            beamformerConfigVM.Register("UnMuteLedBlinkMode", () => RaisePropertyChanged("CustomForceReferesh"));

            // Placed against the same viewBox element as the other sub-dialogs, with the clicked
            // control passed alongside.
            beamformerConfigVM.InitializeAndShowLayout(AdornedLocationElement, ctl);
        }
        #endregion Methods
    }
}

/*
 * Serves as the WPF view model for one or more beamforming microphone channels held in _channels,
 * shown through a BeamFormerMicrophone view whose DataContext is this object. Getters read the
 * Reference channel's room object. Setters write to the reference alone, to every channel, or to
 * the reference tagged with the group, depending on group edit mode and IsAutoApply. Change events
 * from each channel, its filters, its noise cancellation and its gate are relayed as view model
 * notifications while _remoteChange is set, and the Indeterminate properties compare channels to
 * tell whether the selection differs. Apply-reference commands copy the reference's settings onto
 * every channel, and metering is switched on for the reference while this object uses it.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

using ViewModelSupport;

using PropertyChannels.Interfaces;
using PropertyChannels.Enumerations;

using Common;
using C1_WPFControlsLibrary.ControlsCommon;
using PropertyChannels.Helpers;
using PropertyChannels.View;

using Common.Helpers;
using Xceed.Wpf.Toolkit;

using RmrProtocol_V10;


namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Wraps the channels in _channels. Reference is the channel whose values are displayed and,
    /// for the apply commands, copied to the others. Each room object is used as a
    /// CCTBeamFormingMicrophone and reached through GetRoomRObject.
    /// </summary>
    public class CTBeamFormingMicrophoneVM : PropertyBaseVM
    {
        /// <summary>
        /// Set to true while one of the change handlers below is raising notifications. Any
        /// property setter reached during that time writes nothing, so a value coming from the
        /// model is not written back to the channels.
        /// </summary>
        private bool _remoteChange = false;

        /// <summary>
        /// Created on first read of ApplyRefAutomaticLevelControlEnableCommand and reused after
        /// that.
        /// </summary>
        ICommand _applyRefAutomaticLevelControlEnableCommand;

        #region advanced Processing  Controls Fields

        /// <summary>
        /// Commands that open the property dialogs for noise canceller, echo canceller, filter and
        /// gate. Each is created lazily by its property getter, and its can-execute returns true.
        /// </summary>
        RelayCommand _NoiseCancellerCommand;
        RelayCommand _EchoCancellerCommand;
        RelayCommand _AudioFilterCommand;
        RelayCommand _GateCommand;

        #endregion

        #region WriteAll Fields

        /// <summary>
        /// Commands that copy one group of the reference's settings onto all channels. Each one is
        /// enabled only when more than one channel is selected.
        /// </summary>
        ICommand _applyRefGainCommand;
        ICommand _applyRefMuteCommand;
        ICommand _applyRefFilterCommand;
        ICommand _applyRefAECCommand;

        ICommand _applyRefNoiseCancellerCommand;
        ICommand _applyRefGateCommand;
        ICommand _applyRefBeamFormingCommand;
        #endregion

        /// <summary>
        /// Opens the beamformer device settings dialog. It is created on first access.
        /// </summary>
        ICommand _showBeamformerConfigCommand;

        #region Constructors / Destructor

        /// <summary>
        /// A call that passes only the property base and the reference binds to this overload, not
        /// the next one, because C# prefers a candidate that needs no default arguments. Such a
        /// call therefore gets the Dialog layout context.
        /// </summary>
        public CTBeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            this.Context = EExtendedPropertiesLayoutType.Dialog;
            // Relays Name and LiveStatus changes from the property base. Dispose removes this
            // subscription.
            _propertyBase.PropertyChanged += this.property_PropertyChanged;
            // Runs after Context is set, because InitializeContructor reads Context to choose the
            // dialog layout.
            InitializeContructor();
        }

        /// <summary>
        /// When a context is passed as the third argument, this overload wins over the next one
        /// because all of its parameters are matched without defaults.
        /// </summary>
        public CTBeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += this.property_PropertyChanged;
            InitializeContructor();
        }

        public CTBeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += this.property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// The only constructor that gives the base the communication manager, kernel manager,
        /// kernel, room, subroom and config. ShowBeamformerConfig reads CommMgr, Kernel,
        /// PhysicalRoom, Subroom and Config back when it builds the device settings view model.
        /// </summary>
        public CTBeamFormingMicrophoneVM(ICommunicationManager commMgr, Model.Interfaces.IKernelManager kernelMgr, Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += this.property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Shared setup for all constructors. It hooks the change events of every channel already
        /// in _channels, watches the collection for later additions and removals, builds the view
        /// and turns on metering for the reference.
        /// </summary>
        private void InitializeContructor()
        {
            // Keeps the per-channel event subscriptions in step with _channels after construction.
            // The foreach below covers only the channels present now.
            _channels.CollectionChanged += _channels_CollectionChanged;

            // The foreach loop casts each room object to CCTBeamFormingMicrophone, so a channel
            // whose room object is of another type throws InvalidCastException here.
            foreach (CCTBeamFormingMicrophone OCTBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                // Four sources are hooked per channel: the channel itself, its noise cancellation,
                // every filter and its gate. Dispose and _channels_CollectionChanged unhook the
                // same four.
                OCTBFM.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                OCTBFM.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
				//Filter EventHandler
                foreach (CFilter OFilter in OCTBFM.Filters)
                {
                    OFilter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                }
				//Gate EventHandler
                OCTBFM.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
            }

            // Setting DataContext to this makes the view's bindings resolve against the properties
            // of this view model.
            _vChannel = new BeamFormerMicrophone
           {
                DataContext = this,
            };

            // Only the Dialog layout gets a bottom margin of 10 and left alignment. Other contexts
            // keep the view's own layout.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            }

  
            // The view's viewBox becomes the anchor element. The property dialogs opened later are
            // given this element along with the control that was clicked.
            AdornedLocationElement = (_vChannel as BeamFormerMicrophone).viewBox;

            // Metering, audio presence and gate presence are enabled on the reference channel
            // only. Dispose and ReferenceChanging turn the same three flags off again.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GatePresence.Enable = true;
            }
        }
        /// <summary>
        /// Undoes InitializeContructor: turns off the reference's meters, drops the collection and
        /// property base handlers, and unhooks every channel's four event sources before the base
        /// disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GatePresence.Enable = false;
            }

            _channels.CollectionChanged -= _channels_CollectionChanged;

            _propertyBase.PropertyChanged -= this.property_PropertyChanged;
            // Removing a newly created delegate works because delegates compare equal when their
            // target and method match. That is why these lines can mirror the additions made in
            // InitializeContructor.
            foreach (CCTBeamFormingMicrophone OCTBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                OCTBFM.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                foreach (CFilter OFilter in OCTBFM.Filters)
                {
                    OFilter.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
                }
                OCTBFM.NoiseCancellation.PropertyChanged -= new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);                
                OCTBFM.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
            }

            // The base is disposed last, after this class has released everything it hooked on
            // shared objects.
            base.Dispose(disposing);
        }

        #endregion

        #region Overridde Routines

        /// <summary>
        /// Called before Reference switches to another channel. It turns off metering on the
        /// outgoing reference, so only the current reference is left with meters enabled by this
        /// view model.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GatePresence.Enable = false;
            }
        }
        /// <summary>
        /// Called after Reference has switched. It enables metering on the new reference,
        /// completing the pair with ReferenceChanging.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Hooks the four event sources of added channels and unhooks those of removed ones. A
        /// Replace notification fills both lists and is handled by both branches. A Reset
        /// notification carries neither list, so it changes no subscription.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CCTBeamFormingMicrophone OCTBFM in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    OCTBFM.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                    OCTBFM.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
                    OCTBFM.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                    foreach (CFilter OFilter in OCTBFM.Filters)
                    {
                        OFilter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (CCTBeamFormingMicrophone OCTBFM in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    OCTBFM.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                    OCTBFM.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
                    OCTBFM.NoiseCancellation.PropertyChanged -= new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                    foreach (CFilter OFilter in OCTBFM.Filters)
                    {
                        OFilter.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards only Name and LiveStatus from the property base, under the same names. Other
        /// property base changes are ignored here.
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

        #region Advanced processing controls related property changed routine

        /// <summary>
        /// Any of these eight gate fields changing on any channel refreshes GateIndeterminate. They
        /// are the same eight that GateIndeterminate compares and that ExecuteApplyRefGateCommand
        /// copies.
        /// </summary>
        private void Gate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The flag brackets the notifications, so a binding that pushes a value back into a
            // setter during them is ignored.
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
                    RaisePropertyChanged("GateIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

         
        /// <summary>
        /// Enable, level or depth changes refresh both the status and the indeterminate flag.
        /// NoiseCancellerIndeterminate compares only Enable and depth, so a level change
        /// re-evaluates it without changing its inputs.
        /// </summary>
        private void NoiseCancellation_PropertyChanged( object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "NoiseCancellationLevel":
                case "NoiseCancellationDepth":
                    RaisePropertyChanged("NoiseCancellerStatus");
                    RaisePropertyChanged("NoiseCancellerIndeterminate");
                    break;
           }
            _remoteChange = false;
         }

        #endregion

        /// <summary>
        /// Maps channel model property names to view model property names. Some are forwarded under
        /// the same name, some under a different one, and some fan out to several dependent
        /// properties.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
                // Any change in the gain triple refreshes all three values plus both indeterminate
                // flags, because GainIndeterminate and RangeIndeterminate each read more than one
                // of them.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                // RefGain is grouped with the echo canceller fields because
                // HDAcousticEchoCancellerIndeterminate compares it alongside the enable, mode and
                // nonlinear processing values.
                case "RefGain":
                case "HDEchoCancelEnable":
                case "HDEchoCancelMode":
                case "NonLinearProcessing":
                    RaisePropertyChanged("HDAcousticEchoCancellerStatus");
                    RaisePropertyChanged("HDAcousticEchoCancellerIndeterminate");
                    break;
               case "AutomaticLevelControlEnable":
                    RaisePropertyChanged("AutomaticLevelControl");
                    RaisePropertyChanged("AutomaticLevelControlIndeterminate");
                    break;              
                // An empty property name tells WPF bindings to refresh every property of this view
                // model. An edit mode change alters the behaviour of many getters, such as
                // AecERLStatusLevel, so everything is refreshed.
                case "EditMode":
                    RaisePropertyChanged(String.Empty);
                    break;               
                // These meter and presence names match view model properties of the same name, so
                // the incoming name is forwarded as it is.
                case "PostGateMeterLevel":
                case "PostGainMeterLevel":
                case "AudioPresenceValue":
                case "PreGainMeterLevel":
                case "GatePresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                // The ERL meter is exposed under the name AecERLStatusLevel, so the name is
                // translated before raising.
                case "ERLMeterLevel":
                    RaisePropertyChanged("AecERLStatusLevel");
                    break;
                case "CTBeamFormingMicrophone":
                    RaisePropertyChanged(string.Empty);
                    break;

    }
            _remoteChange = false;
        }

        /// <summary>
        /// The sender can be any filter of any channel. Any of these fields changing refreshes both
        /// the reference's FilterStatus and the cross-channel FiltersIndeterminate.
        /// </summary>
        private void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
          
        /// <summary>
        /// Returns the constant true for this channel type.
        /// </summary>
        public bool IsCTType { get { return true; } }

        #region Setup Levels

        #region Mute

        /// <summary>
        /// The getter shows the reference's mute state. The setter chooses a target. In group type
        /// with a non-Normal EditMode, it writes the reference with group tags. With IsAutoApply,
        /// it writes every channel. Otherwise it writes only the reference.
        /// </summary>
        public EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }
            set
            {
                // Skips writing while a change handler is relaying a model update.
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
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
        /// Compares each channel's mute byte with the first channel's. For example, bytes 1, 1, 0
        /// return true at the third channel. An empty selection or a single channel returns false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte tmpData = 0;

                foreach (CCTBeamFormingMicrophone OCTBFM in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        tmpData = OCTBFM.Mute;
                        first = false;
                    }
                    if (OCTBFM.Mute != tmpData )
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Converts the reference's stored mute byte to the EActiveState used by the view.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Mute);
        }
        /// <summary>
        /// Converts the state once, then writes the same byte to every selected channel, including
        /// the reference.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte newState = Helpers.Common.ActiveStateToByte(value);
            foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                OBFM.Mute = newState;
            }
        }
        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);
        }
        /// <summary>
        /// Tags the reference with this view model's GroupID and ChannelName as GroupName, writes
        /// the value while the tags are set, then resets them to empty and 0 so later writes carry
        /// no group tag.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;
            (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region Gain

        /// <summary>
        /// Same three-way routing as Mute. The value is a decimal and is written directly, with no
        /// conversion.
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
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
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
        /// Reads the reference's current gain for display.
        /// </summary>
        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gain;
        }
        /// <summary>
        /// Writes the same gain to every selected channel.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                OBFM.Gain = value;
            }
        }
        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gain = value;
        }
        /// <summary>
        /// Same tag, write, untag sequence as SetGroupMute, applied to Gain.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;
            (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }



        /// <summary>
        /// The integer is divided by a decimal 1000m, so the result is exact: -65000 / 1000m gives
        /// -65.0. Together with Gain_Max of 20.0 and Gain_Increment of 0.5, this gives a range of
        /// 85 units in 170 steps.
        /// </summary>
        public decimal Gain_Min
        {
            get { return -65000 / 1000m; }
        }
        public decimal Gain_Max
        {
            get { return 20000 / 1000m; }
        }
        public decimal Gain_Increment
        {
            get { return 500 / 1000m; }
        }

        #endregion

        #region Gain Max

        /// <summary>
        /// Upper gain limit of the reference. It uses the same routing rules as Gain.
        /// </summary>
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
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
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
            return (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMax;
        }
        private void SetCommonGainMax(decimal value)
        {
            foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                OBFM.GainMax = value;
            }
        }
        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMax = value;
        }
        /// <summary>
        /// Tags the reference with the group, writes GainMax, then clears the tags.
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;
           (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region Gain Min

        /// <summary>
        /// Lower gain limit of the reference. It uses the same routing rules as Gain.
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
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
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
            return (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMin;
        }
        private void SetCommonGainMin(decimal value)
        {
            foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                OBFM.GainMin = value;
            }
        }
        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMin = value;
        }
        /// <summary>
        /// Tags the reference with the group, writes GainMin, then clears the tags.
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;
            (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region Gain - Gain Max - Gain Min - Indeterminate

        /// <summary>
        /// True when any channel's gain, minimum or maximum differs from the first channel's. For
        /// example, gains 0 and -3 with equal limits give true, while RangeIndeterminate stays
        /// false.
        /// </summary>
        public bool GainIndeterminate { get { return GetGainIndeterminate(); } }
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal tmpGain = 0;
            decimal tmpGainMin = 0;
            decimal tmpGainMax = 0;

            foreach (CCTBeamFormingMicrophone OCTBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    tmpGain = OCTBFM.Gain;
                    tmpGainMin = OCTBFM.GainMin;
                    tmpGainMax = OCTBFM.GainMax;
                    first = false;
                }
                if ((OCTBFM.Gain != tmpGain) || (OCTBFM.GainMin != tmpGainMin) || (OCTBFM.GainMax != tmpGainMax))
                    return true;
            }
            return false;
        }

        public bool RangeIndeterminate { get { return GetRangeIndeterminate(); } }
        /// <summary>
        /// Same first-channel comparison as GetGainIndeterminate, but only on GainMin and GainMax,
        /// so differing gains inside a shared range return false.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            bool first = true;
            decimal tmpGainMin = 0;
            decimal tmpGainMax = 0;

            foreach (CCTBeamFormingMicrophone OCTBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    tmpGainMax = OCTBFM.GainMax;
                    tmpGainMin = OCTBFM.GainMin;
                    first = false;
                }
                if ((OCTBFM.GainMax != tmpGainMax) || (OCTBFM.GainMin != tmpGainMin))
                    return true;
            }
            return false;
        }

        #endregion

        #region Advanced processing controls related Getter and setters

        #region Acoustic Echo Canceller

        /// <summary>
        /// Read-only. It reflects only the reference's HDEchoCancelEnable byte. Changes go through
        /// the echo canceller dialog or ApplyRefAECCommand.
        /// </summary>
        public EActiveState HDAcousticEchoCancellerStatus
        {
            get
            {
                return ReferenceAcousticEchoCancellerStatus();
            }
        }

        private EActiveState ReferenceAcousticEchoCancellerStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).HDEchoCancelEnable);
        }

        /// <summary>
        /// True as soon as a channel differs from the first one in any of enable, mode, nonlinear
        /// processing or RefGain. An empty or single-channel selection returns false.
        /// </summary>
        public bool HDAcousticEchoCancellerIndeterminate
        {
            get
            {
                var init = true;
                byte HDEchoCancelEnable =0;
                byte HDEchoCancelMode = 0;
                byte NonLinearProcessing = 0;
                decimal RefGain = 0;

                foreach (CCTBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (init)
                    {
                        HDEchoCancelEnable = channel.HDEchoCancelEnable;
                        HDEchoCancelMode=channel.HDEchoCancelMode;
                        NonLinearProcessing=channel.NonLinearProcessing;
                        RefGain = channel.RefGain;
                        init = false;
                    }
                    if (!(channel.HDEchoCancelEnable == HDEchoCancelEnable
                        && channel.HDEchoCancelMode == HDEchoCancelMode
                        && channel.NonLinearProcessing  == NonLinearProcessing 
                        && channel.RefGain   == RefGain  ))
                        return true;
                }
                return false;
            }
        }
     
        #endregion

        #region  NoiseCanceller

        /// <summary>
        /// Read-only. It is On or Off according to the reference's noise cancellation Enable byte.
        /// </summary>
        public EActiveState NoiseCancellerStatus
        {
            get
            {
                return ReferenceNoiseCancellerStatus();
            }
        }

        /// <summary>
        /// Compares only Enable and NoiseCancellationDepth against the first channel. These are the
        /// two fields ExecuteApplyRefNoiseCancellerCommand copies.
        /// </summary>
        public bool NoiseCancellerIndeterminate
        {
            get
            {
                bool first = true;
                byte enable = 0;
                byte depth = 0;

                foreach (CCTBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        enable = channel.NoiseCancellation.Enable;
                        depth = channel.NoiseCancellation.NoiseCancellationDepth;
                        first = false;
                    }
                    if (channel.NoiseCancellation.Enable != enable || channel.NoiseCancellation.NoiseCancellationDepth !=depth)
                        return true;
                }
                return false;
            }
        }

        private EActiveState ReferenceNoiseCancellerStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).NoiseCancellation.Enable);
        }
        #endregion

        #region Audio Filter

        /// <summary>
        /// Scans the reference's filters and returns On at the first filter with a nonzero
        /// FilterType and Enable equal to 1. For example, with filters of type 0 enabled, type 3
        /// disabled and type 2 enabled, the third filter gives On.
        /// </summary>
        public EActiveState FilterStatus
        {
            get
            {
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                {
                    if (filter.FilterType != 0 && filter.Enable == 1)/* if exists any filter type and enabled , refelect as on */
                    {
                        return EActiveState.On;
                    }
                }
                return EActiveState.Off;
            }
        }
        /// <summary>
        /// For each filter index, compares channel 1 onward with channel 0 using FilterEquals. The
        /// loop bound comes from the reference's filter count. With zero or one channel, the inner
        /// loop never runs and the result is false.
        /// </summary>
        public bool FiltersIndeterminate
        {
            get
            {
                for (int FltIndex = 0; FltIndex < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; FltIndex++)
                {
                    for (int ChannelIndex = 1; ChannelIndex < _channels.Count; ChannelIndex++)
                    {
                         if (!(_channels[ChannelIndex].GetRoomRObject() as IHaveRFilters).Filters[FltIndex].FilterEquals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[FltIndex]))
                            return true;
                    }
                }

                return false;
            }
        }

        #endregion

    #region AutomaticLevelControl

    /// <summary>
    /// Enabled only when more than one channel is selected, as decided by CanApplyRefALCCommand.
    /// </summary>
    public ICommand ApplyRefAutomaticLevelControlEnableCommand
        {
            get
            {
                if (_applyRefAutomaticLevelControlEnableCommand == null)
                {
                    _applyRefAutomaticLevelControlEnableCommand = new RelayCommand(param => ExecuteApplyRefALCCommand(param),
                                            param => CanApplyRefALCCommand(param));
                }
                return _applyRefAutomaticLevelControlEnableCommand;
            }
        }
        private bool CanApplyRefALCCommand(object param)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        /// Takes the reference channel's ALC state and copies it to all channels; in group edit mode
        /// it is written through the group, as the AutomaticLevelControl setter does.
        /// </summary>
        private void ExecuteApplyRefALCCommand(object param)
        {
            EActiveState value = Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).AutomaticLevelControlEnable);
            // Uses the same _remoteChange guard and group test as the setter, but has no
            // IsAutoApply branch. Outside group edit it writes every channel, including the
            // reference itself.
            if (!_remoteChange)
            {
                if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                {
                    SetGroupAutomaticLevelControl(value);
                }
                else
                {
                    SetCommonAutomaticLevelControl(value);
                }
            }
        }

        #region ALC

        /// <summary>
        /// Same three-way routing as Mute, applied to the automatic level control enable byte.
        /// </summary>
        public EActiveState AutomaticLevelControl
        {
            get
            {
                return ReferenceAutomaticLevelControl();
            }
            set
            {
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupAutomaticLevelControl(value);
                    }
                    else if (IsAutoApply)
                    {
                            SetCommonAutomaticLevelControl(value);
                    }
                    else
                    {
                        SetReferenceAutomaticLevelControl(value);
                    }
                }
            }
        }

        /// <summary>
        /// Compares each channel's AutomaticLevelControlEnable byte with the first channel's. A
        /// selection of zero or one channel returns false.
        /// </summary>
        public bool AutomaticLevelControlIndeterminate
        {
            get
            {
                bool first = true;
                byte tmpALC = 0;

                foreach (CCTBeamFormingMicrophone OCTBM in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
						tmpALC = OCTBM.AutomaticLevelControlEnable;
						first = false;
                    }
                    if (OCTBM.AutomaticLevelControlEnable != tmpALC )
                        return true;
                }

                return false;
            }
        }

        private EActiveState ReferenceAutomaticLevelControl()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).AutomaticLevelControlEnable);
        }
        /// <summary>
        /// Converts the state to a byte once and writes it to every selected channel.
        /// </summary>
        private void SetCommonAutomaticLevelControl(EActiveState value)
        {
            byte newState = Helpers.Common.ActiveStateToByte(value);
            foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                OBFM.AutomaticLevelControlEnable = newState;
            }
        }
        private void SetReferenceAutomaticLevelControl(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).AutomaticLevelControlEnable = Helpers.Common.ActiveStateToByte(value);
        }
        /// <summary>
        /// Sets GroupName before GroupID, the reverse of the other group setters. It still writes
        /// while both tags are set and clears both afterwards.
        /// </summary>
        private void SetGroupAutomaticLevelControl(EActiveState value)
        {
            Reference.GroupName = this.ChannelName;
            Reference.GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).AutomaticLevelControlEnable = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region gate status

        /// <summary>
        /// Compares eight gate fields of every channel against the first channel and returns true
        /// on the first difference.
        /// </summary>
        public bool GateIndeterminate
        {
            get
            {
                bool isFirstIteration = true;
                byte gateMode =0;
                decimal gateHold = 0;
                byte gateRatio = 0;
                decimal ambientLevel = 0;
                byte decayRate = 0;
                decimal offAttenuation = 0;
                byte adaptiveAmbientEnable = 0;
                byte chairmanOverrideEnable = 0;
             
                foreach (IWPropertyChannel channel in _channels)
                {
                    // An explicit cast, so a room object that does not implement IHaveRGate throws
                    // InvalidCastException instead of being skipped.
                    IHaveRGate rChannel = (IHaveRGate)channel.GetRoomRObject();
                    if (isFirstIteration)
                    {
                       gateMode = rChannel.Gate.GateMode;
                       gateHold = rChannel.Gate.GateHold;
                       gateRatio = rChannel.Gate.GateRatio;
                       ambientLevel = rChannel.Gate.AmbientLevel;
                       decayRate = rChannel.Gate.DecayRate;
                       offAttenuation = rChannel.Gate.OffAttenuation;
                       adaptiveAmbientEnable = rChannel.Gate.AdaptiveAmbientEnable;
                       chairmanOverrideEnable = rChannel.Gate.ChairmanOverrideEnable;
                       isFirstIteration = false;
                    }

                    if (rChannel.Gate.GateMode != gateMode ||
                        rChannel.Gate.GateHold != gateHold ||
                        rChannel.Gate.GateRatio != gateRatio ||
                        rChannel.Gate.AmbientLevel != ambientLevel ||
                        rChannel.Gate.DecayRate != decayRate ||
                        rChannel.Gate.OffAttenuation != offAttenuation ||
                        rChannel.Gate.AdaptiveAmbientEnable != adaptiveAmbientEnable ||
                        rChannel.Gate.ChairmanOverrideEnable != chairmanOverrideEnable)
                        return true;
                }
                return false;
            }
        }

        #endregion

        #region Channel Name

        /// <summary>
        /// Returns a brush from the application resources: BeamFormerGroupColorBrush for a group
        /// and BeamFormerColorBrush otherwise.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (Brush)Application.Current.Resources["BeamFormerGroupColorBrush"];
                }
                return (Brush)Application.Current.Resources["BeamFormerColorBrush"];
            }
        }

        #endregion

        #endregion

        #region Device Status

        /// <summary>
        /// Live meter levels read from the reference. channel_PropertyChanged raises these under
        /// the same names. The meters are enabled by InitializeContructor and ReferenceChanged.
        /// </summary>
        public decimal PostGateMeterLevel
        {
            get
            {
     
                return (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).PostGateMeter.Level;
            }
        }

        public decimal PostGainMeterLevel
        {
            get
            {
              
                return (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).PostGainMeter.Level;
            }
        }
        
        public decimal PreGainMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).PreGainMeter.Level;
            }
        }

        /// <summary>
        /// Shows the live ERL meter only in Runtime edit mode. In any other mode it returns the
        /// fixed value -99000 / 1000m, which is -99.0.
        /// </summary>
        public decimal AecERLStatusLevel
        {
            get
            {
                if (EditMode == EEditMode.Runtime)
                {
                    return (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).ERLMeter.Level;
                }
                else
                {
                    return -99000 / 1000m;
                }
            }
        }

         /// <summary>
         /// Casts the reference's raw presence value straight to EAudioPresenceValue for binding.
         /// </summary>
         public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).AudioPresence.PresenceValue;
            }
        }

         /// <summary>
         /// Maps the gate presence value to a two-state indicator. EPresent gives On, while ENone
         /// and any other value give Off.
         /// </summary>
         public EActiveState GatePresenceValue
        {
            get
            {
                switch ((EAudioPresenceValue)(Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GatePresence.PresenceValue)
                {
                    case EAudioPresenceValue.ENone: // = 0,
                        return EActiveState.Off;
                    case EAudioPresenceValue.EPresent: // = 1,
                        return EActiveState.On;
                    default:
                        return EActiveState.Off;
                }
            }
        }

        #region Advanced Properties Commands
        
        /// <summary>
        /// Opens the noise canceller dialog for the control passed as the command parameter.
        /// </summary>
        public ICommand NoiseCancellerProperties
        {
            get
            {
                if (_NoiseCancellerCommand == null)
                {
                    _NoiseCancellerCommand = new RelayCommand(param => ShowNoiseCancellerProperties(param),
                                                            param => true);
                }
                return _NoiseCancellerCommand;
            }
        }

        /// <summary>
        /// Opens the echo canceller dialog for the control passed as the command parameter.
        /// </summary>
        public ICommand EchoCancellerProperties
        {
            get
            {
                if (_EchoCancellerCommand == null)
                {
                    _EchoCancellerCommand = new RelayCommand(param => ShowEchoCancellerProperties(param),
                                                            param => true);
                }
                return _EchoCancellerCommand;
            }
        }

        /// <summary>
        /// Opens the audio filter dialog for the control passed as the command parameter.
        /// </summary>
        public ICommand AudioFilterProperties
        {
            get
            {
                if (_AudioFilterCommand == null)
                {
                    _AudioFilterCommand = new RelayCommand(param => ShowAudioFilterProperties(param),
                                                            param => true);
                }
                return _AudioFilterCommand;
            }
        }

        /// <summary>
        /// Opens the gate dialog for the control passed as the command parameter.
        /// </summary>
        public ICommand GateProperties
        {
            get
            {
                if (_GateCommand == null)
                {
                    _GateCommand = new RelayCommand(param => ShowGateProperties(param),
                                                            param => true);
                }
                return _GateCommand;
            }
        }

        #endregion

        #endregion

        #region Write All Commands



        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand(param => ExecuteApplyRefGainCommand(param),
                                            param => CanApplyRefGainCommand(param));
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Copies the reference's gain, maximum and minimum. In group edit the reference's own
        /// values are assigned back to it while group tags are set, so the write is made as a group
        /// write. Otherwise each channel gets the reference's values.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();

            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                // The group path runs only when at least one channel is selected, although the
                // command itself needs more than one to be enabled.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gain = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gain;
                    (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMax = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMax;
                    (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMin = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
                {
                    OBFM.Gain = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gain;
                    OBFM.GainMax = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMax;
                    OBFM.GainMin = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).GainMin;
                }
            }
            // Only GainIndeterminate is raised here. RangeIndeterminate is refreshed through
            // channel_PropertyChanged when the channels report their changes.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// With a single channel there is nothing to copy to, so the command requires at least two.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return (_channels.Count > 1);
        }

        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                {
                    _applyRefMuteCommand = new RelayCommand(param => ExecuteApplyRefMuteCommand(param),
                                            param => CanApplyRefMuteCommand(param));
                }
                return _applyRefMuteCommand;
            }
        }
        /// <summary>
        /// Same two paths as ExecuteApplyRefGainCommand, applied to the mute byte: a tagged
        /// re-write of the reference in group edit, or a copy to each channel otherwise.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();

            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Mute = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
                {
                    OBFM.Mute = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Mute;
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return (_channels.Count > 1);
        }

        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                {
                    _applyRefFilterCommand = new RelayCommand(param => ExecuteApplyRefFilterCommand(param),
                                            param => CanApplyRefFilterCommand(param));
                }
                return _applyRefFilterCommand;
            }
        }
        /// <summary>
        /// In group edit, each reference filter is tagged with the group and given back its own
        /// payload through SetPayloadData. Otherwise each channel's filter i receives the
        /// reference's filter i payload.
        /// </summary>
        private void ExecuteApplyRefFilterCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    // The loop bound comes from channel 0's filter count, while the filters
                    // written belong to the reference.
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
                foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
                {
                    IHaveRFilters rChannel = (IHaveRFilters)OBFM;
                    // The loop bound is each channel's own filter count, and the same index is
                    // used to read the reference's filter.
                    for (int i = 0; i < rChannel.Filters.Count; i++)
                    {
                        rChannel.Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                    }
                }
            }
            RaisePropertyChanged("FiltersIndeterminate");
        }


        public bool CanApplyRefFilterCommand(object e)
        {
            return (_channels.Count > 1);
        }
        


        public ICommand ApplyRefAECCommand
        {
            get
            {
                if (_applyRefAECCommand == null)
                {
                    _applyRefAECCommand = new RelayCommand(param => ExecuteApplyRefAECCommand(param),
                                            param => CanApplyRefAECCommand(param));
                }
                return _applyRefAECCommand;
            }
        }

        /// <summary>
        /// Copies only HDEchoCancelEnable and NonLinearProcessing. It has no group path and no busy
        /// state call.
        /// </summary>
        private void ExecuteApplyRefAECCommand(object e)
        {
            foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
            {      
                OBFM.HDEchoCancelEnable  = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).HDEchoCancelEnable;
                OBFM.NonLinearProcessing = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).NonLinearProcessing;
             }
        }

        public bool CanApplyRefAECCommand(object e)
        {
            return (_channels.Count > 1);
        }

        public ICommand ApplyRefNoiseCancellerCommand
        {
            get
            {
                if (_applyRefNoiseCancellerCommand == null)
                {
                    _applyRefNoiseCancellerCommand = new RelayCommand(param => ExecuteApplyRefNoiseCancellerCommand(param),
                                            param => CanApplyRefNoiseCancellerCommand(param));
                }
                return _applyRefNoiseCancellerCommand;
            }
        }

        /// <summary>
        /// Copies noise cancellation Enable and depth, the two fields NoiseCancellerIndeterminate
        /// compares.
        /// </summary>
        private void ExecuteApplyRefNoiseCancellerCommand(object e)
        {
            foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                OBFM.NoiseCancellation.Enable = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).NoiseCancellation.Enable;
                OBFM.NoiseCancellation.NoiseCancellationDepth = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).NoiseCancellation.NoiseCancellationDepth;
            }
        }

        public bool CanApplyRefNoiseCancellerCommand(object e)
        {
            return (_channels.Count > 1);
        }

        public ICommand ApplyRefGateCommand
        {
            get
            {
                if (_applyRefGateCommand == null)
                {
                    _applyRefGateCommand = new RelayCommand(param => ExecuteApplyRefGateCommand(param),
                                            param => CanApplyRefGateCommand(param));
                }
                return _applyRefGateCommand;
            }
        }

        /// <summary>
        /// Copies the same eight gate fields that GateIndeterminate compares and
        /// Gate_PropertyChanged watches.
        /// </summary>
        private void ExecuteApplyRefGateCommand(object e)
        {
            foreach (CCTBeamFormingMicrophone OBFM in _channels.Select(p => p.GetRoomRObject()))
            {
                OBFM.Gate.GateMode    = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gate.GateMode;
                OBFM.Gate.GateHold = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gate.GateHold;
                OBFM.Gate.GateRatio = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gate.GateRatio;
                OBFM.Gate.OffAttenuation = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gate.OffAttenuation;
                OBFM.Gate.DecayRate = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gate.DecayRate;
                OBFM.Gate.AdaptiveAmbientEnable = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gate.AdaptiveAmbientEnable;
                OBFM.Gate.AmbientLevel = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gate.AmbientLevel;
                OBFM.Gate.ChairmanOverrideEnable = (Reference?.GetRoomRObject() as CCTBeamFormingMicrophone).Gate.ChairmanOverrideEnable;
            }
        }

        public bool CanApplyRefGateCommand(object e)
        {
            return (_channels.Count > 1);
        }

        #endregion

        /// <summary>
        /// Raises BeamFormingIndeterminate on the view model passed in, which is cast to this type,
        /// so its beamformer flag is re-evaluated.
        /// </summary>
        protected override void OverridePropertyRefresh(PropertyBaseVM propertyBaseVM)
        {
            (propertyBaseVM as CTBeamFormingMicrophoneVM).RaisePropertyChanged("BeamFormingIndeterminate");
        }

        #region Beamformer Handling Routines

        public bool BeamFormingIndeterminate
        {
            get
            {
                return IsBeamFormingIndeterminate();
            }
        }

        /// <summary>
        /// Unlike the other Indeterminate checks, this one compares every channel against the
        /// reference rather than the first channel. It covers the mode, zones 0 to 4 and the mute
        /// and unmute LED settings, and stops at the first difference.
        /// </summary>
        private bool  IsBeamFormingIndeterminate()
        {
                CCTBeamFormingMicrophone dm = Reference?.GetRoomRObject() as CCTBeamFormingMicrophone;
                bool returnValue = false;

                foreach (CCTBeamFormingMicrophone item in _channels.Select(p => p.GetRoomRObject()))
                {
                    if ((item.CTBFMode != dm.CTBFMode) ||
                        (item.BFZones[0].Enable!= dm.BFZones[0].Enable)||
                        (item.BFZones[1].Enable != dm.BFZones[1].Enable)||
                        (item.BFZones[2].Enable != dm.BFZones[2].Enable)||
                        (item.BFZones[3].Enable != dm.BFZones[3].Enable)||
                        (item.BFZones[4].Enable != dm.BFZones[4].Enable)||
                        (item.MuteBrightness != dm.MuteBrightness) ||
                        (item.MuteLedBlinkMode != dm.MuteLedBlinkMode) ||
                        (item.MuteColor != dm.MuteColor) ||
                        (item.UnMuteBrightness != dm.UnMuteBrightness) ||
                        (item.UnMuteLedBlinkMode != dm.UnMuteLedBlinkMode) ||
                        (item.UnmuteColor  != dm.UnmuteColor)
                        )
                    {
                        returnValue = true;
                            break;
                    }

                        // Zone 5 is compared only when the channel's CTBFMode is 2. For example,
                        // two channels both in mode 1 whose zone 5 differs still return false,
                        // while in mode 2 the same difference returns true.
                        if (!returnValue)
                        {
                            if (item.CTBFMode == 2)
                            {
                                if (item.BFZones[5].Enable != dm.BFZones[5].Enable)
                                {
                                    returnValue = true;
                                    break;
                                }
                            }
                        }
               }
                return returnValue;
        }

        public ICommand ApplyRefBeamFormingCommand
        {
            get
            {
                if (_applyRefBeamFormingCommand == null)
                {
                    _applyRefBeamFormingCommand = new RelayCommand(param => ExecuteApplyRefBeamFormingCommand(param),
                                            param => CanApplyRefBeamFormingCommand(param));
                }
                return _applyRefBeamFormingCommand;
            }
        }

        private bool CanApplyRefBeamFormingCommand(object param)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Copies the reference's mode, all six zone enables and both sets of mute and unmute LED
        /// settings to every channel. It then raises BeamFormingIndeterminate so the indicator
        /// updates.
        /// </summary>
        private void ExecuteApplyRefBeamFormingCommand(object param)
        {
            CCTBeamFormingMicrophone dm = Reference?.GetRoomRObject() as CCTBeamFormingMicrophone;

            foreach (CCTBeamFormingMicrophone item in _channels.Select(p => p.GetRoomRObject()))
            {
                    item.CTBFMode = dm.CTBFMode;

                    item.BFZones[0].Enable = dm.BFZones[0].Enable;
                    item.BFZones[1].Enable = dm.BFZones[1].Enable;
                    item.BFZones[2].Enable = dm.BFZones[2].Enable;
                    item.BFZones[3].Enable = dm.BFZones[3].Enable;
                    item.BFZones[4].Enable = dm.BFZones[4].Enable;
                    item.BFZones[5].Enable = dm.BFZones[5].Enable;

                    item.MuteBrightness = dm.MuteBrightness;
                    item.MuteLedBlinkMode = dm.MuteLedBlinkMode;
                    item.MuteColor = dm.MuteColor;

                    item.UnMuteBrightness = dm.UnMuteBrightness;
                    item.UnMuteLedBlinkMode = dm.UnMuteLedBlinkMode;
                    item.UnmuteColor = dm.UnmuteColor;
            }
            RaisePropertyChanged("BeamFormingIndeterminate"); 
        }

        #region beamformer config

        /// <summary>
        /// The can-execute returns true. The command passes its parameter on to
        /// ShowBeamformerConfig.
        /// </summary>
        public ICommand ShowBeamformerConfigCommand
        {
            get
            {
                if (_showBeamformerConfigCommand == null)
                {
                    _showBeamformerConfigCommand = new RelayCommand(param => ExecuteShowBeamformerConfigCommand(param),
                                            param => CanApplyShowBeamformerConfigCommand(param));
                }
                return _showBeamformerConfigCommand;
            }
        }

        private void ExecuteShowBeamformerConfigCommand(object  e)
        {
            ShowBeamformerConfig(e);
        }

        public bool CanApplyShowBeamformerConfigCommand(object e)
            {
                return true;
            }

        #endregion

        #endregion


        #endregion

        #region Properties

        #region Noise Cancellation

        /// <summary>
        /// Does nothing when no parameter is given. The parameter is taken as the Control the
        /// dialog is placed against, and becomes null if it is not a Control.
        /// </summary>
        private void ShowNoiseCancellerProperties(object e)
        {
            if (e == null)
                return;

            Control target = e as Control;

            // The dialog view model gets the property base, the anchor element, the clicked
            // control, the reference, the auto-apply setting, the edit mode and the context.
            NoiseCancellerVM OVM = new NoiseCancellerVM(this._propertyBase, this.AdornedLocationElement, target, this.Reference,
                this.IsAutoApply, EditMode, Context);

            // The view model is not kept. It is disposed as soon as its constructor returns.
            if (OVM != null)
                OVM.Dispose();
        }

        #endregion

        #region  Echo Cancellation

        /// <summary>
        /// Same pattern as ShowNoiseCancellerProperties: return on no parameter, build the echo
        /// canceller view model for the clicked control, then dispose it.
        /// </summary>
        private void ShowEchoCancellerProperties(object e)
        {
            if (e == null)
                return;

            Control target = e as Control;

            HDAcousticEchoCancellerVM OVM = new HDAcousticEchoCancellerVM(this._propertyBase, this.AdornedLocationElement, target, this.Reference,
                this.IsAutoApply, EditMode, Context);

            if (OVM != null)
                OVM.Dispose();
        }

        #endregion

        #region Audio Filter

        /// <summary>
        /// Same pattern as ShowNoiseCancellerProperties, using AudioFilterVM.
        /// </summary>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null)
                return;

            Control target = e as Control;

            AudioFilterVM OVM = new AudioFilterVM(this._propertyBase, this.AdornedLocationElement, target, this.Reference,
                this.IsAutoApply, EditMode, Context);

            if (OVM != null)
                OVM.Dispose();
        }

        #endregion

        #region Gate

        /// <summary>
        /// Same pattern as ShowNoiseCancellerProperties, using GateVM.
        /// </summary>
        private void ShowGateProperties(object e)
        {
            if (e == null)
                return;

            Control target = e as Control;

            GateVM OVM = new GateVM(this._propertyBase, this.AdornedLocationElement, target, this.Reference,
                this.IsAutoApply, EditMode, Context);

            if (OVM != null)
                OVM.Dispose();
        }

        #endregion

        #region beamformer device setup

        /// <summary>
        /// Builds the device settings view model with the communication and room objects from the
        /// base. It attaches callbacks before showing it, and unlike the other dialogs it is not
        /// disposed here.
        /// </summary>
        private void ShowBeamformerConfig(object e)
        {
            if (e == null)
                return;

            Control target = e as Control;

            CTBeamformerDevSettingsVM OVM1 = new CTBeamformerDevSettingsVM(this.CommMgr, this.Kernel, this.PhysicalRoom, this.Subroom, this.Config, this._propertyBase, this.Reference,
                this.IsAutoApply, EditMode, Context);
            // Thirteen names are registered, from SelectedBFMode to UnMuteLedBlinkMode. Each
            // callback only raises CustomForceReferesh on this view model.
            OVM1.Register("SelectedBFMode", () =>
            {                
                RaisePropertyChanged("CustomForceReferesh"); 
            });

            OVM1.Register("Zone1Enable", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("Zone2Enable", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("Zone3Enable", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("Zone4Enable", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("Zone5Enable", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("Zone6Enable", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("MuteBrightness", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("MuteColor", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("LedBlinkMode", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("UnMuteBrightness", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("UnmuteColor", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            OVM1.Register("UnMuteLedBlinkMode", () =>
            {
                RaisePropertyChanged("CustomForceReferesh");
            });

            // Shown only after every Register call, so all thirteen callbacks are attached before
            // the dialog appears. It is placed with the same anchor element and clicked control as
            // the other dialogs.
            OVM1.InitializeAndShowLayout(this.AdornedLocationElement, target);
        }

        #endregion

        #endregion

        #endregion
    }
}

/*
 * Shows one or more beam-forming microphone channels in a WPF view. It reads values from a
 * reference channel and writes edits back in one of three ways: to the reference alone, to every
 * channel, or through the reference while it carries a group ID and name. Each constructor sets
 * the layout context and calls InitializeContructor, which hooks PropertyChanged on each channel
 * and on its gate, noise cancellation and filters, builds the view and switches on the reference's
 * meters. The model handlers re-raise this view model's own notifications while _remoteChange is
 * true, and every setter skips writing while it is set. The indeterminate properties compare
 * channels against the first channel or the reference, and the ApplyRef commands copy reference
 * settings onto the channels. Dispose and the reference-change overrides undo the subscriptions
 * and the meter switches.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using Model;
using Model.Interfaces;
using ModelDialogs;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using ViewModelSupport;
using Common.Interfaces;
using PropertyChannels.Enumerations;
using Kernel = Model.Kernel;
using EBFMode = RoomRWrappers.Enumerations.EBFMode;

namespace PropertyChannels.ViewModel
{
    using Common = PropertyChannels.Helpers.Common;

    /// <summary>
    /// Members that read the reference cast Reference's room object to CBeamFormingMicrophone or an
    /// interface and dereference the result, so Reference must be set and of a matching type.
    /// Members that loop over _channels cast each room object through a typed foreach, and a
    /// channel of any other type makes that foreach throw InvalidCastException.
    /// </summary>
    public class BeamFormingMicrophoneVM : PropertyBaseVM
    {
        /// <summary>
        /// Each model change handler sets this flag at its start and clears it at its end. The
        /// setters and the ALC apply command test it and write nothing while it is set. As a
        /// result, values that a binding pushes back while handling a notification raised by the
        /// model are not written to the channels again.
        /// </summary>
        bool _remoteChange;

        /// <summary>
        /// This command and the ones below are created on the first read of their property and
        /// stored in these fields, so later reads return the same instance to the view.
        /// </summary>
        ICommand _applyRefAutomaticLevelControlEnableCommand;

        /// <summary>
        /// Holds the command that opens the noise canceller dialog; like the next three fields, its
        /// can-execute always returns true.
        /// </summary>
        private RelayCommand _NoiseCancellerCommand;

        private RelayCommand _EchoCancellerCommand;

        private RelayCommand _AudioFilterCommand;

        private RelayCommand _GateCommand;

        /// <summary>
        /// This field and the ApplyRef command fields after it back commands that need more than
        /// one channel before they can execute.
        /// </summary>
        private ICommand _applyRefGainCommand;

        private ICommand _applyRefMuteCommand;

        private ICommand _applyRefFilterCommand;

        private ICommand _applyRefAECCommand;

        private ICommand _applyRefNoiseCancellerCommand;

        private ICommand _applyRefGateCommand;

        private ICommand _applyRefBeamFormingCommand;

        /// <summary>
        /// Holds the command that opens the beamformer zones dialog; its can-execute returns true
        /// unconditionally.
        /// </summary>
        private ICommand _showBeamformerConfigCommand;

        /// <summary>
        /// WPropertyView Viewmodel class of the Beam Forming Microphone in a dialog.
        /// Uses the extended properties dialog style.
        /// </summary>
        /// <param name="propertyBase"></param>
        /// <param name="reference"></param>
        public BeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference)
          : base(propertyBase, reference)
        {
            // A call with exactly these two arguments binds to this overload, because C# prefers a
            // candidate that needs no default values. This is therefore the route that yields the
            // Dialog layout. Context is set before InitializeContructor because that method reads
            // it to choose margin and alignment.
            Context = EExtendedPropertiesLayoutType.Dialog;

            // Forwards the property view's Name and LiveStatus changes; Dispose removes this
            // subscription again.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// WPropertyView Viewmodel class of the Beam Forming Microphone, can be dependend on the EExtendedPropertiesContext.
        /// Uses the extended properties dialog style.
        /// </summary>
        /// <param name="propertyBase">Reference to the WRPropertyView.</param>
        /// <param name="reference">Reference to the Beam Forming Microphone channel.</param>
        /// <param name="context">Context of the extended properties dialog.</param>
        public BeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            // A three-argument call resolves here rather than to the next overload, which would
            // need defaults for editMode and canEditRuntime. Context must be assigned before
            // InitializeContructor runs.
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// WPropertyView Viewmodel class of the Beam Forming Microphone, can be dependend on the EExtendedPropertiesContext.
        /// Uses the extended properties dialog style.
        /// </summary>
        /// <param name="propertyBase">Reference to the WRPropertyView.</param>
        /// <param name="reference">Reference to the Beam Forming Microphone channel.</param>
        /// <param name="context">Context of the extended properties dialog.</param>
        /// <param name="editMode">Determines: normal mode (not 0), grouped mode (and if edits must be applied)</param>
        public BeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = 0, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            // Reached only when editMode or canEditRuntime is passed explicitly; both are handed
            // to the base constructor.
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// WPropertyView Viewmodel class of the Beam Forming Microphones, can be dependend on the EExtendedPropertiesContext.
        /// </summary>
        /// <param name="commMgr">Reference to the Comm Manager.</param>
        /// <param name="kernelMgr">Reference to the Kernel Manager.</param>
        /// <param name="kernel">Reference to the Kernel.</param>
        /// <param name="physRoom">Reference to the Physical Room.</param>
        /// <param name="subroom">Reference to the Subroom.</param>
        /// <param name="config">Reference to the config class</param>
        /// <param name="propertyBase">Reference to the WRPropertyView.</param>
        /// <param name="reference">Reference to the Beam Forming Microphones channel.</param>
        /// <param name="context">Context of the extended properties dialog.</param>
        /// <param name="editMode">Determines: normal mode (not 0), grouped mode (and if edits must be applied)</param>
        public BeamFormingMicrophoneVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = 0, bool canEditRuntime = false, bool allowExpandingGroups = false)
          : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            // This overload also passes communication, kernel, room, subroom and configuration
            // objects to the base. ShowBeamformerConfig later reads CommMgr, Kernel, PhysicalRoom,
            // Subroom and Config from the base when it opens the zones dialog.
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Method is called by the different constructors of this viewmodel and
        /// that part of the view creation and synchronization that is non-model specific.
        /// Creates a View and set up the data binding to the Viewmodel class.
        /// Finaly adds the Eventhandlers.
        /// </summary>
        private void InitializeContructor()
        {
            // Subscribing to the collection keeps the per-channel subscriptions below in step when
            // channels are added or removed later.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            // Four sources are hooked for each channel: the channel itself, its NoiseCancellation,
            // every filter in Filters, and its Gate. _channels_CollectionChanged and Dispose
            // remove these same four.
            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                channel.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);

                // Each filter raises its own notifications, so each gets the handler separately;
                // filter_PropertyChanged does not look at which filter or channel sent the change.
                foreach (CFilter filter in channel.Filters)
                    filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);

                channel.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
            }

            // The view gets this instance as its DataContext, so its bindings resolve against the
            // properties and commands below.
            _vChannel = new BeamFormerMicrophone() { DataContext = this };

            // In the dialog layout the view gets a bottom margin of 10 and left alignment; other
            // contexts keep the view's own layout.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The new view's viewBox becomes the anchor that the Show methods and the zones dialog
            // receive as AdornedLocationElement.
            AdornedLocationElement = (_vChannel as BeamFormerMicrophone).viewBox;

            // Meters and both presence detectors are switched on for the reference channel only.
            // ReferenceChanging, ReferenceChanged and Dispose toggle the same three flags, so the
            // flags follow whichever channel is the reference.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GatePresence.Enable = true;
            }
        }

        #region PropertyBaseVM overrides

        /// <summary>
        /// First switches the reference's meters off, then removes every subscription added by the
        /// constructor and InitializeContructor, and only then lets the base dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GatePresence.Enable = false;
            }

            // remove all event handlers
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // Removing with a newly created delegate works because delegates compare equal when
            // they share the same target instance and method.
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);

            // Only channels present in _channels at this moment are unhooked here; channels
            // removed earlier were already unhooked by _channels_CollectionChanged.
            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);

                foreach (CFilter filter in channel.Filters)
                    filter.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);

                channel.NoiseCancellation.PropertyChanged -= new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                channel.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs while the old reference is still in place, so the three meter flags are cleared on
        /// the channel that is about to stop being the reference.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GatePresence.Enable = false;
            }
        }

        /// <summary>
        /// Runs once the new reference is set and turns the same three flags on for it, mirroring
        /// ReferenceChanging.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GatePresence.Enable = true;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Added channels get the same four subscriptions as in InitializeContructor, and removed
        /// channels lose them. A Replace carries both NewItems and OldItems, so it passes through
        /// both branches.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // Items are cast to IWPropertyChannel before their room objects are read, so any
                // other item type in the lists throws.
                foreach (CBeamFormingMicrophone item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                    item.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
                    item.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);

                    foreach (CFilter filter in item.Filters)
                        filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                }
            }

            if (e.OldItems != null)
            {
                foreach (CBeamFormingMicrophone item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                    item.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
                    item.NoiseCancellation.PropertyChanged -= new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);

                    foreach (CFilter filter in item.Filters)
                        filter.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Only Name and LiveStatus are forwarded, under the same names; every other property name
        /// is ignored.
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
                default:
                    break;
            }

        }

        /// <summary>
        /// A change to any of the eight gate fields refreshes only GateIndeterminate. These are the
        /// same eight fields that GateIndeterminate compares and ApplyRefGateCommand copies.
        /// </summary>
        private void Gate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true; //True prevents a data change of being sent out back

            // Gate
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

                default:
                    break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// Enable, NoiseCancellationLevel and NoiseCancellationDepth refresh both the status and
        /// the indeterminate flag. Any other name still sets and clears _remoteChange but raises
        /// nothing.
        /// </summary>
        private void NoiseCancellation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            // Noise Cancellation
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

        /// <summary>
        /// Maps channel property names onto the names this view model exposes. Some names pass
        /// through unchanged, some fan out to several dependent properties, and some are raised
        /// under a different name.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true; //True prevents a data change of being sent out back

            switch (e.PropertyName)
            {
                case "ChannelName":
                    RaisePropertyChanged("ChannelName");
                    break;

                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;

                // All three gain values and both indeterminate flags are raised whichever of the
                // three changed, because GainIndeterminate and RangeIndeterminate each read more
                // than one of them.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;

                // The echo canceller's indeterminate flag depends on all four of these fields,
                // matching the comparison in HDAcousticEchoCancellerIndeterminate.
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

                // These names arrive from the channel object itself rather than from its Gate, and
                // they refresh GateStatus instead of GateIndeterminate.
                case "OffAttenuation":
                case "ChairmanOverrideEnable":
                case "DecayRate":
                case "AmbientLevel":
                case "AdaptiveAmbientEnable":
                    RaisePropertyChanged("GateStatus");
                    break;

                // An empty property name is the INotifyPropertyChanged convention for "all
                // properties", so an edit-mode change makes bindings re-read everything. That
                // includes AecERLStatusLevel, whose value depends on EditMode.
                case "EditMode":
                    RaisePropertyChanged(string.Empty);
                    break;

                // Meter and presence names pass through unchanged, so the getters of the same name
                // below are read again.
                case "PostGateMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "PostGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "PreGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                // An ERL meter change is raised under a different name, AecERLStatusLevel, the
                // property that reads that meter.
                case "ERLMeterLevel":
                    RaisePropertyChanged("AecERLStatusLevel");
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "GatePresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;


                case "BeamFormingMicrophone":
                    RaisePropertyChanged(string.Empty); // raise complete channel refresh          
                    break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// Any of these filter fields refreshes both FilterStatus and FiltersIndeterminate. The
        /// sender is not inspected, so a change on any channel's filter causes the same refresh.
        /// </summary>
        private void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true; //True prevents a data change of being sent out back

            // Filters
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

                default:
                    break;
            }

            _remoteChange = false;
        }

        #endregion

        #region Bindable Properties that are neccessary for binding and/or are manually set

        /// <summary>
        /// Fixed at false for this channel type, whatever the channel's state.
        /// </summary>
        public bool IsCTType { get { return false; } }

        /// <summary>
        /// Gets or sets whether channel is muted.
        /// </summary>
        public EActiveState Mute
        {
            get
            {
                // Reads the reference channel only, even when several channels are shown;
                // MuteIndeterminate reports whether the channels differ.
                return ReferenceMute();
            }
            set
            {
                // A write goes to one of three targets. For a group property in an edit mode other
                // than Normal, the reference is written under the group ID and name. Otherwise,
                // with IsAutoApply, every channel is written. Otherwise only the reference is
                // written. For example, with three channels, IsAutoApply true and Normal mode,
                // setting On writes the converted byte to all three channels.
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupMute(value);
                        return;
                    }

                    if (IsAutoApply)
                        SetCommonMute(value);
                    else
                        SetReferenceMute(value);
                }
            }
        }
        /// <summary>
        /// Gets if the Mute value is indeterminate,
        /// can mean different mute or mixed mute values.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                // Compares each channel's mute byte with the first channel's. For bytes 0, 0 and 1
                // it returns true at the third channel. With zero or one channel no difference can
                // be found, and the result is false.
                bool first = true;
                byte value = 0;

                foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        value = channel.Mute;
                        first = false;
                    }

                    if (channel.Mute != value) return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Converts the reference's mute byte through Common.ByteToIsCheckedState; the cast result
        /// is dereferenced, so Reference must be set.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CBeamFormingMicrophone).Mute);
        }

        /// <summary>
        /// Converts the state to a byte once, then writes that same byte to each channel as a
        /// separate assignment.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte uiValue = Common.ActiveStateToByte(value);

            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Mute = uiValue;
            }
        }

        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Mute = Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// The reference carries this view model's GroupID and ChannelName only while the mute is
        /// written. Afterwards it is reset to an empty name and ID 0, so later writes through the
        /// reference carry no group values.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Mute = Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Gets or sets the channel gain.
        /// </summary>
        public decimal Gain
        {
            get
            {
                return ReferenceGain();
            }
            set
            {
                // Uses the same three-way choice as Mute: a group write, every channel under
                // IsAutoApply, or the reference alone.
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupGain(value);
                        return;
                    }

                    if (IsAutoApply)
                        SetCommonGain(value);
                    else
                        SetReferenceGain(value);
                }
            }
        }
        /// <summary>
        /// Returns the reference's decimal as stored, with no conversion, unlike the byte-based
        /// Mute.
        /// </summary>
        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gain;
        }
        /// <summary>
        /// Every channel gets the identical value; this method does not clamp it to GainMin or
        /// GainMax.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gain = value;
            }
        }
        /// <summary>
        /// Writes only the reference; the other channels keep their own gain.
        /// </summary>
        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gain = value;
        }
        /// <summary>
        /// Uses the same set, write and reset sequence as SetGroupMute, applied to Gain.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Built with the decimal constructor (lo, mid, hi, isNegative, scale): 65000 at scale 3
        /// with the sign set gives -65.000. The next two lines give 20.000 and 0.500, so the range
        /// from -65 to 20 spans 170 steps of 0.5.
        /// </summary>
        public decimal Gain_Min { get { return new decimal(65000, 0, 0, true, 3); } }
        public decimal Gain_Max { get { return new decimal(20000, 0, 0, false, 3); } }
        public decimal Gain_Increment { get { return new decimal(500, 0, 0, false, 3); } }

        /// <summary>
        /// Gets or sets the channel gain max value.
        /// </summary>
        public decimal GainMax
        {
            get
            {
                return ReferenceGainMax();
            }
            set
            {
                // Uses the same three-way write choice as Gain, here for the upper limit of the
                // gain range.
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupGainMax(value);
                        return;
                    }

                    if (IsAutoApply)
                        SetCommonGainMax(value);
                    else
                        SetReferenceGainMax(value);
                }
            }
        }
        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMax;
        }
        /// <summary>
        /// Writes the same upper limit to every channel, one channel at a time.
        /// </summary>
        private void SetCommonGainMax(decimal value)
        {
            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMax = value;
            }
        }

        /// <summary>
        /// Changes the upper limit of the reference only.
        /// </summary>
        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMax = value;
        }
        /// <summary>
        /// Writes GainMax under the group ID and name, then clears both, as SetGroupMute does.
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Gets or sets the channel gain min value.
        /// </summary>
        public decimal GainMin
        {
            get
            {
                return ReferenceGainMin();
            }
            set
            {
                // Uses the same three-way write choice as Gain, here for the lower limit of the
                // gain range.
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupGainMin(value);
                        return;
                    }

                    if (IsAutoApply)
                        SetCommonGainMin(value);
                    else
                        SetReferenceGainMin(value);
                }
            }
        }
        /// <summary>
        /// Returns the lower limit stored on the reference channel.
        /// </summary>
        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMin;
        }
        /// <summary>
        /// Writes the same lower limit to every channel, one channel at a time.
        /// </summary>
        private void SetCommonGainMin(decimal value)
        {
            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMin = value;
            }
        }
        /// <summary>
        /// Changes the lower limit of the reference only.
        /// </summary>
        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMin = value;
        }
        /// <summary>
        /// Writes GainMin under the group ID and name, then resets both to empty and 0.
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Gets if gain, gain max or gain min of the group is indeterminate.
        /// </summary>
        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }
        /// <summary>
        /// Records Gain, GainMin and GainMax of the first channel and returns true as soon as a
        /// channel differs in any of them. Example: two channels with gains -10 and -5 and
        /// identical ranges give true here, while RangeIndeterminate stays false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal gainFirst = 0;
            decimal gainMin = 0;
            decimal gainMax = 0;

            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    gainFirst = channel.Gain;
                    gainMin = channel.GainMin;
                    gainMax = channel.GainMax;
                    first = false;
                }

                if (channel.Gain != gainFirst || channel.GainMin != gainMin || channel.GainMax != gainMax)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True when the channels' gain range limits differ, whatever their gains.
        /// </summary>
        public bool RangeIndeterminate
        {
            get
            {
                return GetRangeIndeterminate();
            }
        }
        /// <summary>
        /// Works like GetGainIndeterminate but ignores Gain, so only differing range limits count;
        /// an empty or single-channel list gives false.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            bool first = true;
            decimal gainMax = 0;
            decimal gainMin = 0;

            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    gainMax = channel.GainMax;
                    gainMin = channel.GainMin;
                    first = false;
                }

                if (channel.GainMax != gainMax || channel.GainMin != gainMin) return true;
            }

            return false;
        }

        /// <summary>
        /// Gets if the High Definition AEC is enabled.
        /// </summary>
        public EActiveState HDAcousticEchoCancellerStatus
        {
            get
            {
                return ReferenceAcousticEchoCancellerStatus();
            }
        }
        /// <summary>
        /// Reflects only the reference's HDEchoCancelEnable byte; mode, non-linear processing and
        /// RefGain feed only the indeterminate flag.
        /// </summary>
        private EActiveState ReferenceAcousticEchoCancellerStatus()
        {
            return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CBeamFormingMicrophone).HDEchoCancelEnable);
        }

        /// <summary>
        /// Raised together with the status whenever RefGain or any HD echo canceller field changes
        /// on a channel.
        /// </summary>
        public bool HDAcousticEchoCancellerIndeterminate
        {
            get
            {
                // Reports a difference against the first channel in any of four fields: enable,
                // mode, non-linear processing or RefGain.
                bool first = true;
                byte hdEchoCancelEnable = 0;
                byte hdEchoCancelMode = 0;
                byte nonLinearProcessing = 0;
                decimal refGain = 0;

                foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        hdEchoCancelEnable = channel.HDEchoCancelEnable;
                        hdEchoCancelMode = channel.HDEchoCancelMode;
                        nonLinearProcessing = channel.NonLinearProcessing;
                        refGain = channel.RefGain;
                        first = false;
                    }

                    if (channel.HDEchoCancelEnable != hdEchoCancelEnable ||
                        channel.HDEchoCancelMode != hdEchoCancelMode ||
                        channel.NonLinearProcessing != nonLinearProcessing ||
                        channel.RefGain != refGain)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Gets if the quick NC is enabled.
        /// </summary>
        public EActiveState NoiseCancellerStatus
        {
            get
            {
                return ReferenceNoiseCancellerStatus();
            }
        }

        /// <summary>
        /// Raised by NoiseCancellation_PropertyChanged together with the status.
        /// </summary>
        public bool NoiseCancellerIndeterminate
        {
            get
            {
                // Compares Enable and NoiseCancellationDepth with the first channel's values. The
                // local named noiseCancellationLevel holds the depth, and the channel's
                // NoiseCancellationLevel itself is not compared.
                bool first = true;
                byte enable = 0;
                byte noiseCancellationLevel = 0;

                foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        enable = channel.NoiseCancellation.Enable;
                        noiseCancellationLevel = channel.NoiseCancellation.NoiseCancellationDepth;
                        first = false;
                    }

                    if (channel.NoiseCancellation.Enable != enable ||
                        channel.NoiseCancellation.NoiseCancellationDepth != noiseCancellationLevel)
                        return true;
                }

                return false;
            }
        }
        /// <summary>
        /// The status follows the reference's NoiseCancellation.Enable byte only.
        /// </summary>
        private EActiveState ReferenceNoiseCancellerStatus()
        {
            return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CBeamFormingMicrophone).NoiseCancellation.Enable);
        }

        /// <summary>
        /// Gets if any of the 4 configurable filters is active.
        /// </summary>
        public EActiveState FilterStatus
        {
            get
            {
                // Returns On at the first reference filter whose FilterType is non-zero and whose
                // Enable is exactly 1; a filter of type 0 counts as off whatever its Enable. No
                // filters, or none that match, gives Off.
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                {
                    if (filter.FilterType != 0 && filter.Enable == 1) return EActiveState.On;
                }

                return EActiveState.Off;
            }
        }

        /// <summary>
        /// Compares filters position by position across all channels, using channel 0 as the
        /// baseline.
        /// </summary>
        public bool FiltersIndeterminate
        {
            get
            {
                // The outer loop runs over the reference's filter count. The inner loop compares
                // filter i of each channel from index 1 onward with filter i of channel 0, using
                // FilterEquals. With one channel the inner loop never runs and the result is
                // false. With three channels and four filters, at most 4 × 2 = 8 comparisons run.
                // Each channel needs at least as many filters as the reference.
                for (int i = 0; i < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; ++i)
                {
                    //Start on 1 as first channel is used to compare against the rest.
                    for (int j = 1; j < _channels.Count; ++j)
                    {
                        if (!(_channels[j].GetRoomRObject() as IHaveRFilters).Filters[i].FilterEquals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i])) return true;
                    }
                }

                return false;
            }
        }
        #endregion

        #region Bindable Properties for Command-purposes

        /// <summary>
        ///  Gets the command that will apply reference channel AutomaticLevelControl to the other channels when the command is executed.
        /// </summary>
        public ICommand ApplyRefAutomaticLevelControlEnableCommand
        {
            get
            {
                // Built lazily like the other ApplyRef commands; it can execute only with more
                // than one channel.
                if (_applyRefAutomaticLevelControlEnableCommand == null)
                {
                    _applyRefAutomaticLevelControlEnableCommand = new RelayCommand(
                        param => this.ExecuteApplyRefALCCommand(param),
                        param => this.CanApplyRefALCCommand(param)
                        );
                }
                return _applyRefAutomaticLevelControlEnableCommand;
            }
        }
        /// <summary>
        /// Requires at least two channels, like every other ApplyRef can-execute in this class.
        /// </summary>
        private bool CanApplyRefALCCommand(object param)
        {
            return (_channels.Count > 1);
        }
        private void ExecuteApplyRefALCCommand(object param)
        {
            // The reference's current setting is copied to all channels; in group edit mode it is
            // written through the group, as the AutomaticLevelControl setter does.
            EActiveState refAecALC = Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CBeamFormingMicrophone).AutomaticLevelControlEnable);

            // The reference value has already been read, but nothing is written while a model
            // notification is being handled. IsAutoApply is not consulted here: outside group edit
            // mode the common write always runs.
            if (!_remoteChange)
            {
                if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                {
                    SetGroupAutomaticLevelControl(refAecALC);
                    return;
                }

                SetCommonAutomaticLevelControl(refAecALC);
            }
        }
        /// <summary>
        /// Gets or sets if the channel automatic level control is enabled or not.
        /// </summary>
        public EActiveState AutomaticLevelControl
        {
            get
            {
                return ReferenceAutomaticLevelControl();
            }
            set
            {
                // Uses the same three-way write choice as Mute, here for the automatic level
                // control enable byte.
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupAutomaticLevelControl(value);
                        return;
                    }

                    if (IsAutoApply)
                        SetCommonAutomaticLevelControl(value);
                    else
                        SetReferenceAutomaticLevelControl(value);
                }
            }
        }
        /// <summary>
        /// Gets if the automatic level control setting is indeterminate,
        /// can mean differing or mixed settings.
        /// </summary>
        public bool AutomaticLevelControlIndeterminate
        {
            get
            {
                // Compares each channel's AutomaticLevelControlEnable byte with the first
                // channel's; an empty or single-channel list gives false.
                bool first = true;
                byte value = 0;

                foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        value = channel.AutomaticLevelControlEnable;
                        first = false;
                    }

                    if (channel.AutomaticLevelControlEnable != value) return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Converts the reference's ALC byte to a check state with the same helper that Mute uses.
        /// </summary>
        private EActiveState ReferenceAutomaticLevelControl()
        {
            return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CBeamFormingMicrophone).AutomaticLevelControlEnable);
        }
        /// <summary>
        /// Converts the state once and writes the resulting byte to every channel.
        /// </summary>
        private void SetCommonAutomaticLevelControl(EActiveState value)
        {
            byte uiValue = Common.ActiveStateToByte(value);

            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.AutomaticLevelControlEnable = uiValue;
            }
        }
        /// <summary>
        /// Changes the ALC enable of the reference only.
        /// </summary>
        private void SetReferenceAutomaticLevelControl(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).AutomaticLevelControlEnable = Common.ActiveStateToByte(value);
        }
        /// <summary>
        /// Same set, write and reset sequence as SetGroupMute, except that the group name is
        /// assigned before the ID.
        /// </summary>
        private void SetGroupAutomaticLevelControl(EActiveState value)
        {
            Reference.GroupName = this.ChannelName;
            Reference.GroupID = this.GroupID;
            (Reference?.GetRoomRObject() as CBeamFormingMicrophone).AutomaticLevelControlEnable = Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Gets if any Gate settings are indeterminate,
        /// can mean different settings or mixed settings.
        /// </summary>
        public bool GateIndeterminate
        {
            get
            {
                // Takes all eight gate fields from the first channel, read through IHaveRGate, and
                // returns true at the first channel that differs in any one of them. An empty or
                // single-channel list gives false.
                bool first = true;
                byte gateMode = 0;
                decimal gateHold = 0;
                byte gateRatio = 0;
                decimal ambientLevel = 0;
                byte decayRate = 0;
                decimal offAttenuation = 0;
                byte adaptiveAmbientEnable = 0;
                byte chairmanOverrideEnable = 0;

                foreach (IHaveRGate channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        gateMode = channel.Gate.GateMode;
                        gateHold = channel.Gate.GateHold;
                        gateRatio = channel.Gate.GateRatio;
                        ambientLevel = channel.Gate.AmbientLevel;
                        decayRate = channel.Gate.DecayRate;
                        offAttenuation = channel.Gate.OffAttenuation;
                        adaptiveAmbientEnable = channel.Gate.AdaptiveAmbientEnable;
                        chairmanOverrideEnable = channel.Gate.ChairmanOverrideEnable;
                        first = false;
                    }

                    if (channel.Gate.GateMode != gateMode ||
                        channel.Gate.GateHold != gateHold ||
                        channel.Gate.GateRatio != gateRatio ||
                        channel.Gate.AmbientLevel != ambientLevel ||
                        channel.Gate.DecayRate != decayRate ||
                        channel.Gate.OffAttenuation != offAttenuation ||
                        channel.Gate.AdaptiveAmbientEnable != adaptiveAmbientEnable ||
                        channel.Gate.ChairmanOverrideEnable != chairmanOverrideEnable)
                        return true;
                }

                return false;
            }
        }

        public Brush ChannelColor
        {
            get
            {
                // A group property view uses the group brush resource and every other view uses
                // the channel brush; both are looked up by key in the application's resources.
                if (_propertyType == EPropertyType.Group)
                    return (Brush)Application.Current.Resources["BeamFormerGroupColorBrush"];
                else
                    return (Brush)Application.Current.Resources["BeamFormerColorBrush"];
            }
        }

        /// <summary>
        /// Gets Post Gate Level from the channel.
        /// </summary>
        public decimal PostGateMeterLevel
        {
            get
            {
                // Each meter getter reads the reference's current level on every call;
                // channel_PropertyChanged raises these names when a channel reports a new level.
                return (Reference?.GetRoomRObject() as CBeamFormingMicrophone).PostGateMeter.Level;
            }
        }
        /// <summary>
        /// Gets Post Gain Level from the channel.
        /// </summary>
        public decimal PostGainMeterLevel
        {
            get
            {
                // Reads the post-gain meter of the reference channel only.
                return (Reference?.GetRoomRObject() as CBeamFormingMicrophone).PostGainMeter.Level;
            }
        }
        /// <summary>
        /// Gets Pre Gain Level from the channel.
        /// </summary>
        public decimal PreGainMeterLevel
        {
            get
            {
                // Reads the pre-gain meter of the reference channel only.
                return (Reference?.GetRoomRObject() as CBeamFormingMicrophone).PreGainMeter.Level;
            }
        }
        /// <summary>
        /// Gets ERL value from the channel.
        /// </summary>
        public decimal AecERLStatusLevel
        {
            get
            {
                // Outside Runtime edit mode the ERL meter is not read, and a fixed -99 is returned
                // instead.
                if (EditMode == EEditMode.Runtime)
                {
                    return (Reference?.GetRoomRObject() as CBeamFormingMicrophone).ERLMeter.Level;
                }
                else return -99;
            }
        }

        /// <summary>
        /// Gets the AudioPresence state from the channel.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                // The presence byte is cast directly to EAudioPresenceValue, with no range check.
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CBeamFormingMicrophone).AudioPresence.PresenceValue;
            }
        }
        /// <summary>
        /// Gets the GatePresence state from the channel.
        /// </summary>
        public EActiveState GatePresenceValue
        {
            get
            {
                // Collapses gate presence into two states: ENone gives Off, Clipping or EPresent
                // gives On, and any other value gives Off.
                EAudioPresenceValue value = (EAudioPresenceValue)(Reference?.GetRoomRObject() as CBeamFormingMicrophone).GatePresence.PresenceValue;

                switch (value)
                {
                    case EAudioPresenceValue.ENone:
                        return EActiveState.Off;
                    case EAudioPresenceValue.Clipping:
                    case EAudioPresenceValue.EPresent:
                        return EActiveState.On;
                    default:
                        return EActiveState.Off;
                }
            }
        }

        /// <summary>
        /// Gets the command to show the Noise Canceller properties dialog window.
        /// </summary>
        public ICommand NoiseCancellerProperties
        {
            get
            {
                // The dialog commands can always execute; the Show methods they call return early
                // on a null parameter instead.
                if (_NoiseCancellerCommand == null)
                    _NoiseCancellerCommand = new RelayCommand(
                       param => this.ShowNoiseCancellerProperties(param),
                       param => true
                       );
                return _NoiseCancellerCommand;
            }
        }
        /// <summary>
        /// Gets the command to show the HD Echo Canceller properties dialog window.
        /// </summary>
        public ICommand EchoCancellerProperties
        {
            // Opens the HD echo canceller dialog through ShowEchoCancellerProperties.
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
        /// Gets the command to show the Audio Filter properties dialog window. 
        /// </summary>
        public ICommand AudioFilterProperties
        {
            // Opens the audio filter dialog through ShowAudioFilterProperties.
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
        /// Gets the command to show the Gate properties dialog window.
        /// </summary>
        public ICommand GateProperties
        {
            // Opens the gate dialog through ShowGateProperties.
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

        /// <summary>
        ///  Gets the command that will apply reference channel gain configuration to the other channels when the command is executed.
        /// </summary>
        public ICommand ApplyRefGainCommand
        {
            // Copies gain, range maximum and range minimum from the reference when there are at
            // least two channels.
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
        private void ExecuteApplyRefGainCommand(object e)
        {
            // Sets the busy state before any writes, and raises GainIndeterminate once after all
            // of them are done.
            UIServices.SetBusyState();

            // In group edit mode, the reference's own Gain, GainMax and GainMin are written back
            // to it while it carries the group ID and name. On this path no other channel is
            // written directly, and an empty channel list skips the block.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gain = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gain;
                    (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMax = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMax;
                    (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMin = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMin;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Outside group edit mode, each listed channel receives the reference's three
                // values in the order Gain, GainMax, GainMin.
                foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).GainMin;
                }
            }
            RaisePropertyChanged("GainIndeterminate");
        }
        /// <summary>
        /// Requires at least two channels.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        ///  Gets the command that will apply reference channel mute configuration to the other channels when the command is executed.
        /// </summary>
        public ICommand ApplyRefMuteCommand
        {
            // Copies the reference's mute byte onto the channels when there are at least two
            // channels.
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
        private void ExecuteApplyRefMuteCommand(object e)
        {
            // Sets the busy state first, as the gain command does, and refreshes MuteIndeterminate
            // at the end.
            UIServices.SetBusyState();

            // In group edit mode, the reference's mute byte is written back to the reference under
            // the group ID and name, which are then cleared.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    ((Reference?.GetRoomRObject() as CBeamFormingMicrophone).Mute) = ((Reference?.GetRoomRObject() as CBeamFormingMicrophone).Mute);
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Otherwise each listed channel receives the reference's raw mute byte, with no
                // EActiveState conversion.
                foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Mute = ((Reference?.GetRoomRObject() as CBeamFormingMicrophone).Mute);
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }
        public bool CanApplyRefMuteCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        ///  Gets the command that will apply reference channel filter configuration to the other channels when the command is executed.
        /// </summary>
        public ICommand ApplyRefFilterCommand
        {
            // Copies the reference's filter payloads onto the channels when there are at least two
            // channels.
            get
            {
                if (_applyRefFilterCommand == null)
                {
                    _applyRefFilterCommand = new RelayCommand(
                        param => this.ExecuteApplyRefFilterCommand(param),
                        param => this.CanApplyRefFilterCommand(param)
                        );
                }
                return _applyRefFilterCommand;
            }
        }

        private void ExecuteApplyRefFilterCommand(object e)
        {
            UIServices.SetBusyState();

            // In group edit mode, each reference filter is re-applied with its own payload through
            // SetPayloadData. During this, both the filter and the reference carry the group ID
            // and name, and both are cleared afterwards. The loop count comes from channel 0's
            // filter list but indexes the reference's filters.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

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
                // Otherwise each filter of each channel receives the payload of the reference
                // filter at the same index. Filter 2 of a channel takes filter 2 of the reference,
                // and the count comes from the receiving channel's list.
                foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    for (int i = 0; i < (channel as IHaveRFilters).Filters.Count; i++)
                    {
                        (channel as IHaveRFilters).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                    }
                }
            }
            // Only FiltersIndeterminate is raised directly here.
            RaisePropertyChanged("FiltersIndeterminate");
        }
        public bool CanApplyRefFilterCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        ///  Gets the command that will apply reference channel High Definition AEC configuration to the other channels when the command is executed.
        /// </summary>
        public ICommand ApplyRefAECCommand
        {
            // Copies part of the reference's HD echo canceller settings when there are at least
            // two channels.
            get
            {
                if (_applyRefAECCommand == null)
                {
                    _applyRefAECCommand = new RelayCommand(
                        param => this.ExecuteApplyRefAECCommand(param),
                        param => this.CanApplyRefAECCommand(param)
                        );
                }
                return _applyRefAECCommand;
            }
        }
        private void ExecuteApplyRefAECCommand(object e)
        {
            // Copies only HDEchoCancelEnable and NonLinearProcessing to every channel, with no
            // busy state, group branch or explicit refresh. Any refresh depends on the
            // notifications the channels raise for these writes.
            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.HDEchoCancelEnable = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).HDEchoCancelEnable;
                channel.NonLinearProcessing = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).NonLinearProcessing;
            }
        }
        /// <summary>
        /// Requires at least two channels.
        /// </summary>
        public bool CanApplyRefAECCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        ///  Gets the command that will apply reference channel Noise Canceller configuration to the other channels when the command is executed.
        /// </summary>
        public ICommand ApplyRefNoiseCancellerCommand
        {
            // Copies the reference's noise cancellation settings when there are at least two
            // channels.
            get
            {
                if (_applyRefNoiseCancellerCommand == null)
                {
                    _applyRefNoiseCancellerCommand = new RelayCommand(
                        param => this.ExecuteApplyRefNoiseCancellerCommand(param),
                        param => this.CanApplyRefNoiseCancellerCommand(param)
                        );
                }
                return _applyRefNoiseCancellerCommand;
            }
        }
        private void ExecuteApplyRefNoiseCancellerCommand(object e)
        {
            // Copies NoiseCancellation.Enable and NoiseCancellationDepth, the two fields that
            // NoiseCancellerIndeterminate compares, to every channel.
            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.NoiseCancellation.Enable = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).NoiseCancellation.Enable;
                channel.NoiseCancellation.NoiseCancellationDepth = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).NoiseCancellation.NoiseCancellationDepth;
            }
        }
        /// <summary>
        /// Requires at least two channels.
        /// </summary>
        public bool CanApplyRefNoiseCancellerCommand(object e)
        {
            return (_channels.Count > 1);
        }

        /// <summary>
        ///  Gets the command that will apply reference channel Gate configuration to the other channels when the command is executed.
        /// </summary>
        public ICommand ApplyRefGateCommand
        {
            // Copies the reference's gate settings when there are at least two channels.
            get
            {
                if (_applyRefGateCommand == null)
                {
                    _applyRefGateCommand = new RelayCommand(
                        param => this.ExecuteApplyRefGateCommand(param),
                        param => this.CanApplyRefGateCommand(param)
                        );
                }
                return _applyRefGateCommand;
            }
        }
        private void ExecuteApplyRefGateCommand(object e)
        {
            // Copies to every channel the eight gate fields that GateIndeterminate compares,
            // reading each one from the reference as it is assigned.
            foreach (CBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gate.GateMode = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gate.GateMode;
                channel.Gate.GateHold = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gate.GateHold;
                channel.Gate.GateRatio = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gate.GateRatio;
                channel.Gate.OffAttenuation = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gate.OffAttenuation;
                channel.Gate.DecayRate = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gate.DecayRate;
                channel.Gate.AdaptiveAmbientEnable = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gate.AdaptiveAmbientEnable;
                channel.Gate.AmbientLevel = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gate.AmbientLevel;
                channel.Gate.ChairmanOverrideEnable = (Reference?.GetRoomRObject() as CBeamFormingMicrophone).Gate.ChairmanOverrideEnable;
            }
        }
        /// <summary>
        /// Requires at least two channels.
        /// </summary>
        public bool CanApplyRefGateCommand(object e)
        {
            return (_channels.Count > 1);
        }

        #endregion

        #region BFM Specific Bindable Properties

        /// <summary>
        /// The argument must be a BeamFormingMicrophoneVM, because the cast result is dereferenced.
        /// BeamFormingIndeterminate is raised on that instance, not on this one.
        /// </summary>
        protected override void OverridePropertyRefresh(PropertyBaseVM propertyBaseVM)
        {
            (propertyBaseVM as BeamFormingMicrophoneVM).RaisePropertyChanged("BeamFormingIndeterminate");
        }

        /// <summary>
        ///  Gets if BF Settings of the channel differ from the refence channel.
        /// </summary>
        public bool BeamFormingIndeterminate
        {
            get
            {
                return IsBeamFormingIndeterminate();
            }
        }
        /// <summary>
        /// Unlike the other indeterminate checks, each channel is compared with the reference
        /// rather than with the first channel. Mute commands, LED blink mode, BF mode and zones 0
        /// to 4 are compared every time, and zone 5 only when the channel's BFMode is Mode1 or
        /// Mode2. Example: a channel that differs only in zone 5 and is in another mode gives
        /// false.
        /// </summary>
        private bool IsBeamFormingIndeterminate()
        {
            bool isIndeterminate = false;

            IHaveRBFConfig reference = Reference?.GetRoomRObject() as IHaveRBFConfig;

            foreach (IHaveRBFConfig channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (channel.MuteOnCommand != reference.MuteOnCommand ||
                    channel.MuteOffCommand != reference.MuteOffCommand ||
                    channel.LedBlinkMode != reference.LedBlinkMode ||
                    channel.BFMode != reference.BFMode ||
                    channel.BFZones[0].Enable != reference.BFZones[0].Enable ||
                    channel.BFZones[1].Enable != reference.BFZones[1].Enable ||
                    channel.BFZones[2].Enable != reference.BFZones[2].Enable ||
                    channel.BFZones[3].Enable != reference.BFZones[3].Enable ||
                    channel.BFZones[4].Enable != reference.BFZones[4].Enable)
                {
                    isIndeterminate = true;
                    break;
                }
                // Channel and reference must both have at least six zones when this comparison
                // runs.
                if (!isIndeterminate && (channel.BFMode == (byte)EBFMode.Mode1 || (channel as CBeamFormingMicrophone).BFMode == (byte)EBFMode.Mode2))
                    if (channel.BFZones[5].Enable != reference.BFZones[5].Enable)
                    {
                        isIndeterminate = true;
                        break;
                    }
            }

            return isIndeterminate;
        }

        /// <summary>
        ///  Gets the command that will apply reference channel BFM configuration to the other channels when the command is executed.
        /// </summary>
        public ICommand ApplyRefBeamFormingCommand
        {
            // Copies the reference's beamforming settings when there are at least two channels.
            get
            {
                if (_applyRefBeamFormingCommand == null)
                {
                    _applyRefBeamFormingCommand = new RelayCommand(
                        param => this.ExecuteApplyRefBeamFormingCommand(param),
                        param => this.CanApplyRefBeamFormingCommand(param)
                        );
                }
                return _applyRefBeamFormingCommand;
            }
        }
        private bool CanApplyRefBeamFormingCommand(object param)
        {
            return (_channels.Count > 1);
        }
        private void ExecuteApplyRefBeamFormingCommand(object param)
        {
            // Copies mute commands, LED blink mode, BF mode and all six zone enables from the
            // reference to every channel, so each channel needs at least six zones. Zone 5 is
            // copied in any mode, although the check compares it only in Mode1 or Mode2.
            foreach (IHaveRBFConfig channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.MuteOnCommand = (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOnCommand;
                channel.MuteOffCommand = (Reference?.GetRoomRObject() as IHaveRBFConfig).MuteOffCommand;
                channel.LedBlinkMode = (Reference?.GetRoomRObject() as IHaveRBFConfig).LedBlinkMode;
                channel.BFMode = (Reference?.GetRoomRObject() as IHaveRBFConfig).BFMode;
                channel.BFZones[0].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[0].Enable;
                channel.BFZones[1].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[1].Enable;
                channel.BFZones[2].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[2].Enable;
                channel.BFZones[3].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[3].Enable;
                channel.BFZones[4].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[4].Enable;
                channel.BFZones[5].Enable = (Reference?.GetRoomRObject() as IHaveRBFZones).BFZones[5].Enable;
            }

            // Raised directly because channel_PropertyChanged never raises
            // BeamFormingIndeterminate.
            RaisePropertyChanged("BeamFormingIndeterminate");
        }

        /// <summary>
        ///  Gets the command that will show the Beamformer Configuration Window.
        /// </summary>
        public ICommand ShowBeamformerConfigCommand
        {
            get
            {
                if (_showBeamformerConfigCommand == null)
                {
                    _showBeamformerConfigCommand = new RelayCommand(
                        param => this.ExecuteShowBeamformerConfigCommand(param),
                        param => this.CanApplyShowBeamformerConfigCommand(param)
                        );
                }
                return _showBeamformerConfigCommand;
            }
        }
        /// <summary>
        /// Delegates to ShowBeamformerConfig. Because can-execute always returns true, a null
        /// parameter is filtered out there.
        /// </summary>
        private void ExecuteShowBeamformerConfigCommand(object e)
        {
            ShowBeamformerConfig(e);
        }
        public bool CanApplyShowBeamformerConfigCommand(object e)
        {
            return true;
        }
        #endregion

        #region Methods for the commands

        /// <summary>
        /// Method to show the Noise Canceller Properties Window, from which the object is disposed once handled.
        /// </summary>
        /// <param name="e">Object which is a reference to the control making the dialog popup.</param>
        private void ShowNoiseCancellerProperties(object e)
        {
            // A null parameter opens nothing. A parameter that is not a Control turns into a null
            // control, which is still passed on.
            if (e == null)
                return;

            Control control = e as Control;

            // The dialog view model receives the property view, the anchor element, the calling
            // control, the reference, the auto-apply flag, the edit mode and the layout context.
            // It is disposed right after construction, and no reference to it is kept.
            NoiseCancellerVM vm = new NoiseCancellerVM(_propertyBase, AdornedLocationElement,
                 control, Reference, IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }

        /// <summary>
        /// Method to show the HD Echo Canceller Properties Window, from which the object is disposed once handled.
        /// </summary>
        /// <param name="e">Object which is a reference to the control making the dialog popup.</param>
        private void ShowEchoCancellerProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;

            // Same pattern as the noise canceller dialog: construct with the same arguments, then
            // dispose at once.
            HDAcousticEchoCancellerVM vm = new HDAcousticEchoCancellerVM(_propertyBase, AdornedLocationElement,
                 control, Reference, IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }

        /// <summary>
        /// Method to show the Audio Filter Properties Window, from which the object is disposed once handled.
        /// </summary>
        /// <param name="e">Object which is a reference to the control making the dialog popup.</param>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;

            // Same pattern: the filter dialog view model is constructed and then disposed straight
            // away.
            AudioFilterVM vm = new AudioFilterVM(_propertyBase, AdornedLocationElement,
                 control, Reference, IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }
        /// <summary>
        /// Method to show the Gate Properties Window, from which the object is disposed once handled.
        /// </summary>
        /// <param name="e">Object which is a reference to the control making the dialog popup.</param>
        private void ShowGateProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;

            // Same pattern: the gate dialog view model is constructed and then disposed straight
            // away.
            GateVM vm = new GateVM(_propertyBase, AdornedLocationElement,
                 control, Reference, IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }

        /// <summary>
        /// Method to show the Beamformer Configuration Window.
        /// </summary>
        /// <param name="e">Object which is a reference to the control making the dialog popup.</param>
        private void ShowBeamformerConfig(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;

            // Unlike the other dialogs, this view model is built with the base's communication,
            // kernel, room, subroom and config objects, and it is not disposed here.
            BeamFormingZonesVM vm = new BeamFormingZonesVM(CommMgr, Kernel, PhysicalRoom, Subroom, Config,
                _propertyBase, Reference, IsAutoApply, EditMode, Context);

            // Ten keys are registered: the two mute commands, LED blink mode, mount style and six
            // zone enables. Each callback raises the same CustomForceReferesh notification on this
            // view model.
            vm.Register("MuteOffCommand", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));
            vm.Register("MuteOnCommand", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));
            vm.Register("LedBlinkMode", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));
            vm.Register("MountStyle", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));
            vm.Register("Zone1Enable", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));
            vm.Register("Zone2Enable", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));
            vm.Register("Zone3Enable", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));
            vm.Register("Zone4Enable", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));
            vm.Register("Zone5Enable", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));
            vm.Register("Zone6Enable", new Action(() => { RaisePropertyChanged("CustomForceReferesh"); }));

            // Registration comes before InitializeAndShowLayout, so the callbacks are in place
            // before the dialog is shown at the anchor and control.
            vm.InitializeAndShowLayout(AdornedLocationElement, control);
        }

        #endregion
    }
}

/*
 * Presents one beam-forming microphone channel, or a group of such channels, to a WPF view and
 * writes the user's edits back to the underlying room objects. Every constructor subscribes to the
 * property base and then calls InitializeContructor, which subscribes to each channel object and
 * to its gate, AGC, noise-cancellation and filter sub-objects. Those handlers turn model property
 * names into view-model notifications while the _remoteChange flag is raised, and Dispose removes
 * the same subscriptions. Getters read the Reference channel, the Indeterminate properties compare
 * the channels in _channels, and setters write to the reference, to every channel, or to the
 * reference tagged with the group's ID and name. Commands either open sub-dialogs anchored on the
 * view or copy the reference's settings onto every channel.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Linq;

namespace PropertyChannels.ViewModel
{
    using Common;
    using RmrProtocol_V10;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;
    using PropertyChannels.Interfaces;
    using PropertyChannels.Enumerations;
    using PropertyChannels.Helpers;
  
    using Model.Interfaces;

	public class CT2BeamFormingMicrophoneVM : PropertyBaseVM
	{
        /// <summary>
        /// Set to true while a model change is being relayed as notifications. The public setters
        /// skip their writes while it is true, so a value that a binding pushes back during
        /// RaisePropertyChanged is not written to the channels a second time. Each handler sets it
        /// on entry and clears it on exit.
        /// </summary>
        bool _remoteChange;

        #region Constructor

		/// <summary>
		/// When the caller passes only a property base and a reference, C# overload resolution
		/// picks this constructor over the overloads with optional parameters, because it needs no
		/// default arguments. That call therefore gets the Dialog context, while the other
		/// overloads default to Adorner.
		/// </summary>
		public CT2BeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            :base(propertyBase, reference)
		{
            Context = EExtendedPropertiesLayoutType.Dialog; //Context is Dialog by default
            // Relays Name and LiveStatus changes from the property base. Dispose removes this
            // handler once, so each constructor must add it exactly once.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
		}

        public CT2BeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner )
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Passes the edit mode and the runtime-edit flag to the base constructor. EditMode later
        /// decides whether a group write path is taken in every setter and whether
        /// AecERLStatusLevel reads the meter.
        /// </summary>
        public CT2BeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        
        /// <summary>
        /// Hands the managers, kernel, room, subroom and config to the base. ShowBeamformerConfig
        /// later passes CommMgr, Kernel, PhysicalRoom, Subroom and Config on to the device settings
        /// view model.
        /// </summary>
        public CT2BeamFormingMicrophoneVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.Config config, 
            IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom,subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Shared tail of every constructor: hooks each channel now in _channels, builds the view
        /// and switches meters on for the reference. Channels added or removed later are hooked or
        /// unhooked by _channels_CollectionChanged, which is attached here before the current items
        /// are walked.
        /// </summary>
        void InitializeContructor()
        {
            _channels.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            // The foreach casts every element to CCT2BeamFormingMicrophone, so _channels must hold
            // only this channel type or the loop throws. Each channel gets handlers on itself, its
            // noise canceller, its AGC, each of its filters and its gate, matching one for one the
            // removals in Dispose.
            foreach (CCT2BeamFormingMicrophone item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                item.NoiseCancellation.PropertyChanged += NoiseCancellation_PropertyChanged;
                item.AGC.PropertyChanged += AGC_PropertyChanged;

                foreach (var filter in item.Filters)
                {
                    filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                }
                item.Gate.PropertyChanged += Gate_PropertyChanged;
            }
            // The view binds to this object through its DataContext. Its viewBox becomes
            // AdornedLocationElement, the anchor passed to every sub-dialog that the Show methods
            // open.
            _vChannel = new View.CT2BeamFormingMicrophone();
            _vChannel.DataContext = this;

            // In a dialog the view gets a 10-unit bottom margin and left alignment; in the adorner
            // context it keeps the view's own layout values.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0,0,0,10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }
            AdornedLocationElement = (_vChannel as View.CT2BeamFormingMicrophone).viewBox;
            // Meter updates and both presence indicators are switched on for the reference channel
            // only. Dispose and ReferenceChanging switch the same three off, so every on has a
            // matching off for the same reference.
            if( AreMetersAvailable )
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Undoes InitializeContructor: meters of the reference off first, then the collection,
        /// property base and per-channel handlers, and the base dispose last. The channel objects
        /// hold these handlers through their events, so leaving them attached would keep this view
        /// model reachable from each channel and still receiving its changes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GatePresence.Enable = false;
            }

            _channels.CollectionChanged -= _channels_CollectionChanged;

            _propertyBase.PropertyChanged -= property_PropertyChanged;

            foreach (CCT2BeamFormingMicrophone item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.PropertyChanged -= channel_PropertyChanged;

                foreach (var filter in item.Filters)
                {
                    filter.PropertyChanged -= filter_PropertyChanged;
                }
                item.NoiseCancellation.PropertyChanged -= NoiseCancellation_PropertyChanged;
                item.AGC.PropertyChanged -= AGC_PropertyChanged;
                item.Gate.PropertyChanged -= Gate_PropertyChanged;
            }
            base.Dispose( disposing);
        }

        /// <summary>
        /// Runs before Reference moves to another channel, so the outgoing reference has its meters
        /// and presence indicators switched off while it is still the one Reference points to.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GatePresence.Enable = false;
            }
        }

        /// <summary>
        /// Runs after the move: the new reference gets the meters that ReferenceChanging took from
        /// the old one, keeping one metered channel per view model.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Keeps subscriptions in step with _channels. Added items get the same handlers as in
        /// InitializeContructor, on the channel, its gate, noise canceller, AGC and each filter;
        /// removed items lose them. When both lists are set, as for a replace, new items are hooked
        /// before old ones are unhooked.
        /// </summary>
        void _channels_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CCT2BeamFormingMicrophone item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                    item.Gate.PropertyChanged += Gate_PropertyChanged;
                    item.NoiseCancellation.PropertyChanged += NoiseCancellation_PropertyChanged;
                    item.AGC.PropertyChanged += AGC_PropertyChanged;
                    foreach (var filter in item.Filters)
                    {
                        filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (CCT2BeamFormingMicrophone item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged -= channel_PropertyChanged;
                    item.Gate.PropertyChanged -= Gate_PropertyChanged;
                    item.NoiseCancellation.PropertyChanged -= NoiseCancellation_PropertyChanged;
                    item.AGC.PropertyChanged -= AGC_PropertyChanged;
                    foreach (var filter in item.Filters)
                    {
                        filter.PropertyChanged -= filter_PropertyChanged;
                    }
                }
            }
        }


        /// <summary>
        /// Only Name and LiveStatus are relayed from the property base; every other name is
        /// ignored.
        /// </summary>
        void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
        /// Any of the eight gate fields that GateIndeterminate compares refreshes it; other names
        /// fall to the default case and raise nothing.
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
                    RaisePropertyChanged("GateIndeterminate");
                    break;

                default:
                    break;
            }

            // Cleared on the way out so that later edits from the view write through again.
            _remoteChange = false;
        }

        /// <summary>
        /// Gain, Threshold, Target and Attack are the AGC fields that
        /// AutomaticGainControlIndeterminate compares; the enable and whole-block names refresh the
        /// status as well, and each name raises both properties.
        /// </summary>
        void AGC_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "AutomaticGainControlEnable":
                case "Gain":
                case "Threshold":
                case "Target":
                case "Attack":
                case "AutomaticGainControl":
                    RaisePropertyChanged("AutomaticGainControlStatus");
                    RaisePropertyChanged("AutomaticGainControlIndeterminate");
                    break;
                default:
                    break;
            }
            _remoteChange = false;
        }

        void NoiseCancellation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            switch (e.PropertyName)
            {
                // Enable, NoiseCancellationLevel and NoiseCancellationDepth refresh the noise
                // canceller status. NoiseCancellerIndeterminate compares NoiseCancellationDepth.
                case "Enable":
                case "NoiseCancellationLevel":
                case "NoiseCancellationDepth":
                    RaisePropertyChanged("NoiseCancellerStatus");
                    RaisePropertyChanged("NoiseCancellerIndeterminate");
                    break;
                default:
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Maps channel property names onto view-model property names. A change to gain or either
        /// limit raises all three values and both comparisons, because GainIndeterminate depends on
        /// the limits too. An empty name is the INotifyPropertyChanged signal for WPF bindings to
        /// re-read every property of this object.
        /// </summary>
        void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                // The status reads only HDEchoCancelEnable, but RefGain, the mode and
                // NonLinearProcessing are among the four fields
                // HDAcousticEchoCancellerIndeterminate compares, so all four names refresh both.
                case "RefGain":
                case "HDEchoCancelEnable":
                case "HDEchoCancelMode":
                case "NonLinearProcessing":
                    RaisePropertyChanged("HDAcousticEchoCancellerStatus");
                    RaisePropertyChanged("HDAcousticEchoCancellerIndeterminate");
 			        break;
                // AgcAlcMode feeds AutomaticGainControlIndeterminate as well as its own value and
                // comparison, so all four properties are raised.
                case "AgcAlcMode":
                    RaisePropertyChanged("AutomaticGainControlStatus");
                    RaisePropertyChanged("AutomaticGainControlIndeterminate");
                    RaisePropertyChanged("AgcAlcMode");
                    RaisePropertyChanged("AgcAlcModeIndeterminate");
                    break;

                // These names raise an empty name rather than a named property, so every binding
                // re-reads, BeamFormingIndeterminate included.
                case "OffAttenuation":
                case "ChairmanOverrideEnable":
                case "DecayRate":
                case "AmbientLevel":
                case "AdaptiveAmbientEnable":
                    RaisePropertyChanged(string.Empty);
                    break;

                // Edit mode changes the branch every setter takes and whether AecERLStatusLevel
                // reads the meter, so all bindings re-read.
                case "EditMode":
                    RaisePropertyChanged(String.Empty);
                    break;

                // These channel names match view-model property names exactly, so the incoming
                // name is forwarded unchanged instead of refreshing everything.
                case "PostGateMeterLevel":
                case "PostGainMeterLevel":
                case "AudioPresenceValue":
                case "PreGainMeterLevel":
                case "GatePresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                // The channel's ERL meter surfaces as AecERLStatusLevel, which shows the reading
                // only in runtime edit mode.
                case "ERLMeterLevel":
                    RaisePropertyChanged("AecERLStatusLevel");
                    break;

                // A mode change or a change to the whole channel object can affect any displayed
                // value, so both refresh everything.
                case "CTBFMode":
                    RaisePropertyChanged(String.Empty);
                    break;
                case "CT2BeamFormingMicrophone":
                    RaisePropertyChanged(String.Empty);
                    break;

                case "EnabledCustomBeams":
                    RaisePropertyChanged("EnabledCustomBeams");
                    break;

                case "AllocatedCustomBeams":
                    RaisePropertyChanged("AllocatedCustomBeams");
                    break;

                case "CustomBeam":
                    RaisePropertyChanged("CustomBeam");
                    break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// Any filter field change refreshes both the reference-based FilterStatus and the
        /// cross-channel FiltersIndeterminate. The sender is not checked, so a change on any
        /// channel's filter refreshes both.
        /// </summary>
        void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
                default:
                    break;
            }
            _remoteChange = false;
        }
        #endregion
        #region Properties

        /// <summary>
        /// Constant marker that always reports true for this view model.
        /// </summary>
        public bool IsCTType
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reads the reference channel's mute byte as a checked state. The setter picks one of
        /// three write paths: a group channel outside Normal edit mode writes once through the
        /// reference tagged with the group, IsAutoApply writes every channel, and otherwise only
        /// the reference is written. No write happens while _remoteChange is set.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }

            set
            {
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
        /// True as soon as any channel's mute byte differs from the first channel's; the first
        /// channel is compared with itself, which never differs. Example: mutes 1, 1, 0 return true
        /// at the third channel. An empty or single-channel list returns false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;

                byte firstReference = 0;
                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstReference = channel.Mute;
                        first = false;
                    }
                    if (channel.Mute != firstReference)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Converts the reference's raw mute byte to the on, off or other checked state through the
        /// shared helper.
        /// </summary>
        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceMute()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState( (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Mute);
        }

        /// <summary>
        /// Converts the state to a byte once, then writes the same byte to every channel, the
        /// reference included.
        /// </summary>
        private void SetCommonMute(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            byte data = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCT2BeamFormingMicrophone)item.GetRoomRObject()).Mute = data;
            }
        }

        /// <summary>
        /// Writes only the reference; other channels keep their own mute, which MuteIndeterminate
        /// will then report as differing.
        /// </summary>
        private void SetReferenceMute(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// GroupID and GroupName are set on the reference only for the duration of the write, so
        /// the mute is written on behalf of the group. They are then reset to empty and 0 so later
        /// writes through the reference are plain channel writes. The tag must be in place before
        /// the assignment for this to work.
        /// </summary>
        private void SetGroupMute(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Same three-way dispatch as Mute, for the reference channel's decimal gain.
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

        /// <summary>
        /// The displayed gain is the reference's alone; differences across channels show only
        /// through GainIndeterminate.
        /// </summary>
        decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gain;
        }

        /// <summary>
        /// Writes the same gain to every channel, the reference included.
        /// </summary>
        void SetCommonGain(decimal value)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCT2BeamFormingMicrophone)item.GetRoomRObject()).Gain = value;
            }
        }

        void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gain = value;
        }

        /// <summary>
        /// Tags the reference with the group for one gain write and clears the tag, as SetGroupMute
        /// does.
        /// </summary>
        void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }


        /// <summary>
        /// Fixed slider limits from -65 to 20 in steps of 0.5, which is (20 - (-65)) / 0.5 = 170
        /// steps, or 171 selectable values. These constants are separate from the per-channel
        /// GainMin and GainMax read from the model.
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

        /// <summary>
        /// Same dispatch as Gain, for the upper gain limit stored on the channel. A change comes
        /// back through channel_PropertyChanged and raises the gain, both limits and both
        /// comparisons.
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
        /// Reads the upper limit from the reference only.
        /// </summary>
        decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMax;
        }

        void SetCommonGainMax(decimal value)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCT2BeamFormingMicrophone)item.GetRoomRObject()).GainMax = value;
            }
        }

        void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMax = value;
        }

        /// <summary>
        /// Tags the reference with the group for one write of the upper limit, then clears the tag.
        /// </summary>
        void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Same dispatch as Gain, for the lower gain limit stored on the channel.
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

        /// <summary>
        /// Reads the lower limit from the reference only.
        /// </summary>
        decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMin;
        }

        void SetCommonGainMin(decimal value)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCT2BeamFormingMicrophone)item.GetRoomRObject()).GainMin = value;
            }
        }

        void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMin = value;
        }

        /// <summary>
        /// Tags the reference with the group for one write of the lower limit, then clears the tag.
        /// </summary>
        void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }



        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }

        /// <summary>
        /// Uses the first channel's gain, minimum and maximum as the baseline and returns true at
        /// the first channel where any of the three differs. Example: (0, -65, 20) against (0, -65,
        /// 10) gives true because the maximum differs, though the gains match. An empty list
        /// returns false.
        /// </summary>
        bool GetGainIndeterminate()
        {
            bool first = true;

            decimal firstReferenceGain = 0;
            decimal firstReferenceGainMin = 0;
            decimal firstReferenceGainMax = 0;

            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    firstReferenceGain = channel.Gain;
                    firstReferenceGainMin = channel.GainMin;
                    firstReferenceGainMax = channel.GainMax;
                    first = false;
                }
                if (channel.Gain != firstReferenceGain || 
                    channel.GainMin != firstReferenceGainMin || 
                    channel.GainMax != firstReferenceGainMax )
                {
                    return true;
                }
            }
            return false;
        }
        public bool RangeIndeterminate
        {
            get
            {
                return GetRangeIndeterminate();
            }
        }

        /// <summary>
        /// Like GetGainIndeterminate but ignores the gain itself. Example: channels at -10 and 0
        /// with equal limits report no range difference here, yet GainIndeterminate reports one.
        /// </summary>
        bool GetRangeIndeterminate()
        {
            bool first = true;

            decimal firstReferenceGainMax = 0;
            decimal firstReferenceGainMin = 0;
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    firstReferenceGainMax = channel.GainMax;
                    firstReferenceGainMin = channel.GainMin;
                    first = false;
                }
                if (channel.GainMax != firstReferenceGainMax ||
                    channel.GainMin != firstReferenceGainMin)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// On or off from the reference's HDEchoCancelEnable byte alone; mode, non-linear
        /// processing and RefGain do not change it.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState HDAcousticEchoCancellerStatus
        {
            get
            {
                return ReferenceAcousticEchoCancellerStatus();
            }
        }

        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceAcousticEchoCancellerStatus()
        { 
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState( (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).HDEchoCancelEnable);
        }

        /// <summary>
        /// The first channel is the baseline; any difference in enable, mode, non-linear processing
        /// or RefGain returns true, and an empty list returns false.
        /// </summary>
        public bool HDAcousticEchoCancellerIndeterminate
        {
            get
            {
                bool first = true;

                byte firstReferenceHDEchoCancelEnable = 0;
                byte firstReferenceHDEchoCancelMode = 0;
                byte firstReferenceNonLinearProcessing = 0;
                decimal firstReferenceRefGain = 0;

                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstReferenceHDEchoCancelEnable = channel.HDEchoCancelEnable;
                        firstReferenceHDEchoCancelMode = channel.HDEchoCancelMode;
                        firstReferenceNonLinearProcessing = channel.NonLinearProcessing;
                        firstReferenceRefGain = channel.RefGain;
                        first = false;
                    }
                    if (channel.HDEchoCancelEnable != firstReferenceHDEchoCancelEnable || 
                        channel.HDEchoCancelMode != firstReferenceHDEchoCancelMode || 
                        channel.NonLinearProcessing != firstReferenceNonLinearProcessing || 
                        channel.RefGain != firstReferenceRefGain)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Reads only the noise canceller's Enable byte on the reference.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState NoiseCancellerStatus
        {
            get
            {
                return ReferenceNoiseCancellerStatus();
            }
        }


        /// <summary>
        /// Compares the noise canceller's Enable and NoiseCancellationDepth with the first
        /// channel's values; the level is not compared.
        /// </summary>
        public bool NoiseCancellerIndeterminate
        {
            get
            {
                bool first = true;

                byte firstReferenceNoiseCancellationEnable = 0;
                byte firstReferenceNoiseCancellationDepth = 0;



                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstReferenceNoiseCancellationEnable = channel.NoiseCancellation.Enable;
                        firstReferenceNoiseCancellationDepth = channel.NoiseCancellation.NoiseCancellationDepth;
                        first = false;
                    }
                    if (channel.NoiseCancellation.Enable != firstReferenceNoiseCancellationEnable ||
                        channel.NoiseCancellation.NoiseCancellationDepth != firstReferenceNoiseCancellationDepth)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceNoiseCancellerStatus()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).NoiseCancellation.Enable);
        }

        /// <summary>
        /// On when at least one reference filter has a type other than None and is enabled. A
        /// disabled filter that has a type, or an enabled filter of type None, leaves it Off. The
        /// reference is read through IHaveRFilters rather than the concrete channel type.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState FilterStatus
        {
            get
            {
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                {
                    if (filter.FilterType != (byte)RoomRWrappers.Enumerations.EFilterType.None && filter.Enable == (byte)RoomRWrappers.Enumerations.EBoolean.True )
                    {
                        return C1_WPFControlsLibrary.ControlsCommon.EActiveState.On ;
                    }
                }
                return C1_WPFControlsLibrary.ControlsCommon.EActiveState.Off ;
            }
        }

        /// <summary>
        /// For each filter index of the reference, compares that filter on channels 1 onward with
        /// the same index on channel 0 through FilterEquals. Channel 0 is the baseline, not the
        /// reference, and every channel needs at least as many filters as the reference. Example:
        /// three channels with four filters run up to 4 × 2 = 8 comparisons before returning false.
        /// </summary>
        public bool FiltersIndeterminate
        {
            get
            {
                for (int i = 0; i < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                {
                    for (int j = 1; j < _channels.Count; j++)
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
        /// Reads the reference's AGC.Enable byte, not AgcAlcMode.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState AutomaticGainControlStatus
        {
            get
            {
                return ReferenceAutomaticGainControlStatus();
            }
        }

        /// <summary>
        /// Baseline from the first channel: its AgcAlcMode plus the AGC gain, target, attack and
        /// threshold. Any channel that differs in one of the five returns true.
        /// </summary>
        public bool AutomaticGainControlIndeterminate
        {
            get
            {
                bool first = true;

                byte firstReferenceAutomaticGainControl = 0;
                decimal firstReferenceAutomaticGainControlGain = 0;
                decimal firstReferenceAutomaticGainControlTarget = 0;
                ushort firstReferenceAutomaticGainControlAttack = 0;
                decimal firstReferenceAutomaticGainControlThreshold = 0;

                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstReferenceAutomaticGainControl = channel.AgcAlcMode;
                        firstReferenceAutomaticGainControlGain = channel.AGC.Gain;
                        firstReferenceAutomaticGainControlTarget = channel.AGC.Target;
                        firstReferenceAutomaticGainControlAttack = channel.AGC.Attack;
                        firstReferenceAutomaticGainControlThreshold = channel.AGC.Threshold;
                        first = false;
                    }
                    if (channel.AgcAlcMode != firstReferenceAutomaticGainControl ||
                        channel.AGC.Gain != firstReferenceAutomaticGainControlGain ||
                        channel.AGC.Target != firstReferenceAutomaticGainControlTarget ||
                        channel.AGC.Attack != firstReferenceAutomaticGainControlAttack ||
                        channel.AGC.Threshold != firstReferenceAutomaticGainControlThreshold)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceAutomaticGainControlStatus()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AGC.Enable); 
        }
        
        /// <summary>
        /// Same dispatch as Mute. The setter also raises AgcAlcMode itself after writing, so the
        /// view re-reads the reference's value on every path.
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
                    if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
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
                    RaisePropertyChanged("AgcAlcMode");
                }

            }
        }

        /// <summary>
        /// True when any channel's AgcAlcMode differs from the first channel's.
        /// </summary>
        public bool AgcAlcModeIndeterminate
        {
            get
            {
                bool first = true;

                byte firstReferenceAgcAlcMode = 0;

                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstReferenceAgcAlcMode = channel.AgcAlcMode;
                        first = false;
                    }
                    if (channel.AgcAlcMode != firstReferenceAgcAlcMode)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        byte ReferenceAgcAlcMode()
        {
            return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AgcAlcMode;
        }

        /// <summary>
        /// Writes the same mode to every channel; each write comes back through
        /// channel_PropertyChanged and refreshes the AGC properties.
        /// </summary>
        void SetCommonAgcAlcMode(byte value)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCT2BeamFormingMicrophone)item.GetRoomRObject()).AgcAlcMode = value;
            }
        }

        void SetReferenceAgcAlcMode(byte value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AgcAlcMode = value;
        }

        /// <summary>
        /// Tags the reference with the group for one mode write, then clears the tag.
        /// </summary>
        void SetGroupAgcAlcMode(byte value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AgcAlcMode = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Reads each channel through IHaveRGate and compares eight gate fields with the first
        /// channel's values. It returns true at the first difference and false for an empty list.
        /// </summary>
        public bool GateIndeterminate
        {
            get
            {
                bool first = true;

                byte firstReferenceGateMode = 0;
                decimal firstReferenceGateHold = 0;
                byte firstReferenceGateThreshold = 0;
                decimal firstReferenceAmbientLevel = 0;
                byte firstReferenceDecayRate = 0;
                decimal firstReferenceOffAttenuation = 0;
                byte firstReferenceAdaptiveAmbientEnable = 0;
                byte firstReferenceChairmanOverrideEnable = 0;

                foreach (IWPropertyChannel channelItem in _channels)
                {
                    IHaveRGate channel = (IHaveRGate)channelItem?.GetRoomRObject();
                    if (first)
                    {
                        firstReferenceGateMode = channel.Gate.GateMode;
                        firstReferenceGateHold = channel.Gate.GateHold;
                        firstReferenceGateThreshold = channel.Gate.GateRatio;
                        firstReferenceAmbientLevel = channel.Gate.AmbientLevel;
                        firstReferenceDecayRate = channel.Gate.DecayRate;
                        firstReferenceOffAttenuation = channel.Gate.OffAttenuation;
                        firstReferenceAdaptiveAmbientEnable = channel.Gate.AdaptiveAmbientEnable;
                        firstReferenceChairmanOverrideEnable = channel.Gate.ChairmanOverrideEnable;
                        first = false;
                    }
                    if (channel.Gate.GateMode != firstReferenceGateMode ||
                        channel.Gate.GateHold != firstReferenceGateHold ||
                        channel.Gate.GateRatio != firstReferenceGateThreshold ||
                        channel.Gate.AmbientLevel != firstReferenceAmbientLevel ||
                        channel.Gate.DecayRate != firstReferenceDecayRate ||
                        channel.Gate.OffAttenuation != firstReferenceOffAttenuation ||
                        channel.Gate.AdaptiveAmbientEnable != firstReferenceAdaptiveAmbientEnable ||
                        channel.Gate.ChairmanOverrideEnable != firstReferenceChairmanOverrideEnable)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Group channels and single channels take different brushes from the application
        /// resources, so the view tells the two apart by color.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                    return (Brush)Application.Current.Resources["BeamFormerGroupColorBrush"];
                else
                    return (Brush)Application.Current.Resources["BeamFormerColorBrush"];
            }
        }

        /// <summary>
        /// Meter levels come from the reference only; channel_PropertyChanged forwards the matching
        /// names so bindings refresh on each reading.
        /// </summary>
        public decimal PostGateMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).PostGateMeter.Level;
            }
        }

        public decimal PostGainMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).PostGainMeter.Level;
            }
        }

        public decimal PreGainMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).PreGainMeter.Level;
            }
        }

        /// <summary>
        /// Outside runtime edit mode the view shows a fixed -99 instead of the ERL meter reading.
        /// </summary>
        public decimal AecERLStatusLevel
        {
            get
            {
                if (EditMode == EEditMode.Runtime)
                    return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).ERLMeter.Level;
                else
                    return (decimal)-99;
            }
        }

        /// <summary>
        /// The raw presence value is cast straight to EAudioPresenceValue; a C# enum cast keeps
        /// values that match no named member.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AudioPresence.PresenceValue;
            }
        }

        /// <summary>
        /// Maps gate presence to a two-state indicator: EPresent is On, and ENone and every other
        /// value are Off.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState GatePresenceValue
        {
            get
            {
                EAudioPresenceValue gatePresenceValue = (EAudioPresenceValue)(Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GatePresence.PresenceValue;

                if (gatePresenceValue == EAudioPresenceValue.ENone)
                    return C1_WPFControlsLibrary.ControlsCommon.EActiveState.Off;
                else if (gatePresenceValue == EAudioPresenceValue.EPresent)
                    return C1_WPFControlsLibrary.ControlsCommon.EActiveState.On;

                return C1_WPFControlsLibrary.ControlsCommon.EActiveState.Off;
            }
        }

        /// <summary>
        /// Same dispatch as Mute for a bool; the setter raises CustomBeam after writing.
        /// </summary>
        public bool CustomBeam
        {
            get
            {
                return ReferenceCustomBeam();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupCustomBeam(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonCustomBeam(value);
                    }
                    else
                    {
                        SetReferenceCustomBeam(value);
                    }
                    RaisePropertyChanged("CustomBeam");
                }
            }
        }

        /// <summary>
        /// The false starting value is replaced by the first channel's; the result is true when any
        /// later channel differs from it.
        /// </summary>
        public bool CustomBeamIndeterminate
        {
            get
            {
                bool first = true;

                bool firstReferenceCustom = false;

                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstReferenceCustom = channel.CustomBeam;
                        first = false;
                    }
                    if (channel.CustomBeam != firstReferenceCustom)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        bool ReferenceCustomBeam()
        {
            return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CustomBeam;
        }

        /// <summary>
        /// Writes the same flag to every channel, the reference included.
        /// </summary>
        void SetCommonCustomBeam(bool value)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCT2BeamFormingMicrophone)item.GetRoomRObject()).CustomBeam = value;
            }
        }

        void SetReferenceCustomBeam(bool value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CustomBeam = value;
        }

        /// <summary>
        /// Tags the reference with the group for one write of the flag, then clears the tag.
        /// </summary>
        void SetGroupCustomBeam(bool value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).CustomBeam = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Same dispatch as Mute for the unsigned count of allocated custom beams; the setter
        /// raises AllocatedCustomBeams after writing.
        /// </summary>
        public uint AllocatedCustomBeams
        {
            get
            {
                return ReferenceAllocatedCustomBeams();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupAllocatedCustomBeams(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonAllocatedCustomBeams(value);
                    }
                    else
                    {
                        SetReferenceAllocatedCustomBeams(value);
                    }
                    RaisePropertyChanged("AllocatedCustomBeams");
                }
            }
        }

        /// <summary>
        /// True when any channel's allocated count differs from the first channel's.
        /// </summary>
        public bool AllocatedCustomBeamsIndeterminate
        {
            get
            {
                bool first = true;

                uint firstReferenceAllocatedCustomBeams = 0;

                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstReferenceAllocatedCustomBeams = channel.AllocatedCustomBeams;
                        first = false;
                    }
                    if (channel.AllocatedCustomBeams != firstReferenceAllocatedCustomBeams)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        uint ReferenceAllocatedCustomBeams()
        {
            return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams;
        }

        void SetCommonAllocatedCustomBeams(uint value)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCT2BeamFormingMicrophone)item.GetRoomRObject()).AllocatedCustomBeams = value;
            }
        }

        void SetReferenceAllocatedCustomBeams(uint value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = value;
        }

        /// <summary>
        /// Tags the reference with the group for one write of the count, then clears the tag.
        /// </summary>
        void SetGroupAllocatedCustomBeams(uint value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AllocatedCustomBeams = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Same dispatch for the unsigned count of enabled custom beams; the setter raises
        /// EnabledCustomBeams after writing.
        /// </summary>
        public uint EnabledCustomBeams
        {
            get
            {
                return ReferenceEnabledCustomBeams();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupEnabledCustomBeams(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonEnabledCustomBeams(value);
                    }
                    else
                    {
                        SetReferenceEnabledCustomBeams(value);
                    }
                    RaisePropertyChanged("EnabledCustomBeams");
                }
            }
        }

        /// <summary>
        /// True when any channel's enabled count differs from the first channel's.
        /// </summary>
        public bool EnabledCustomBeamsIndeterminate
        {
            get
            {
                bool first = true;

                uint firstReferenceEnabledCustomBeams = 0;

                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstReferenceEnabledCustomBeams = channel.EnabledCustomBeams;
                        first = false;
                    }
                    if (channel.EnabledCustomBeams != firstReferenceEnabledCustomBeams)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        uint ReferenceEnabledCustomBeams()
        {
            return (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams;
        }

        void SetCommonEnabledCustomBeams(uint value)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCT2BeamFormingMicrophone)item.GetRoomRObject()).EnabledCustomBeams = value;
            }
        }

        void SetReferenceEnabledCustomBeams(uint value)
        {
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams = value;
        }

        /// <summary>
        /// Tags the reference with the group for one write of the count, then clears the tag.
        /// </summary>
        void SetGroupEnabledCustomBeams(uint value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).EnabledCustomBeams = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region Commands

        private RelayCommand _NoiseCancellerCommand;
        /// <summary>
        /// Each command object is created on first read and cached, so the view always binds to the
        /// same instance. The can-execute predicates of these show commands always return true.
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

        private RelayCommand _EchoCancellerCommand;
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

        private RelayCommand _AudioFilterCommand;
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

        private RelayCommand _AutomaticGainControlCommand;
        public ICommand AutomaticGainControlProperties
        {
            get
            {
                if (_AutomaticGainControlCommand == null)
                {
                    _AutomaticGainControlCommand = new RelayCommand(param => ShowAutomaticGainControlProperties(param),
                                                          param => true);
                }

                return _AutomaticGainControlCommand;
            }
        }

        private RelayCommand _GateCommand;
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

        /// <summary>
        /// Cached like the show commands, but enabled only through CanApplyRefGainCommand.
        /// </summary>
        ICommand _applyRefGainCommand;
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand =
                        new RelayCommand(param => this.ExecuteApplyRefGainCommand(param), param => this.CanApplyRefGainCommand(param));
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Marks the UI busy, then copies gain, maximum and minimum from the reference. For a group
        /// outside Normal edit mode, the reference's own values are assigned back to it while it
        /// carries the group's ID and name, so the write is made for the group. Otherwise every
        /// channel, the reference included, receives the three values in order.
        /// </summary>
        void ExecuteApplyRefGainCommand(object e)
        {
            global::Common.Helpers.UIServices.SetBusyState();
            // The group branch does nothing when the list is empty.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gain = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gain;
                    (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMax = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMax;
                    (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMin = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
                
            }
            else
            {
                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).GainMin;
                }
            }

            // Only GainIndeterminate is raised here; the other gain properties refresh through the
            // channels' own change events.
            RaisePropertyChanged("GainIndeterminate");
        }
        /// <summary>
        /// Copying from the reference needs a second channel to copy to, so a single channel
        /// disables the command.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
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
                    _applyRefMuteCommand =
                        new RelayCommand(param => this.ExecuteApplyRefMuteCommand(param), param => this.CanApplyRefMuteCommand(param));
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Same structure as the gain command for the mute byte: replay under the group tag, or
        /// copy to every channel, then refresh MuteIndeterminate.
        /// </summary>
        void ExecuteApplyRefMuteCommand(object e)
        {
            global::Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Mute = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }

            }
            else
            {
                foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Mute = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Mute;
                }
            }

            RaisePropertyChanged("MuteIndeterminate");
        }
        public bool CanApplyRefMuteCommand(object e)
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
                    _applyRefFilterCommand =
                        new RelayCommand(param => this.ExecuteApplyRefFilterCommand(param), param => this.CanApplyRefFilterCommand(param));
                }
                return _applyRefFilterCommand;
            }
        }

        /// <summary>
        /// For a group outside Normal edit mode, each reference filter is tagged with the group,
        /// its own payload is replayed through SetPayloadData, and the tag is cleared. The loop
        /// length comes from channel 0 while the filters indexed are the reference's, so both must
        /// hold the same count. Otherwise each channel's filters receive the reference filter
        /// payload at the same index.
        /// </summary>
        void ExecuteApplyRefFilterCommand(object e)
        {
            global::Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    for (int i = 0; i < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                    {
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = GroupID;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = ChannelName;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = String.Empty;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = 0;
                    }
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Filters are matched by index, so a channel must not have more filters than the
                // reference.
                foreach (IWPropertyChannel item in _channels)
                {
                    IHaveRFilters channel = (IHaveRFilters)item.GetRoomRObject();
                    for (int i = 0; i < channel.Filters.Count; i++)
                    {
                        channel.Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                    }
                }
            }
            
            RaisePropertyChanged("FiltersIndeterminate");
        }

        public bool CanApplyRefFilterCommand(object e)
        {
            return _channels.Count > 1;
        }

        ICommand _applyRefAECCommand;
        public ICommand ApplyRefAECCommand
        {
            get
            {
                if (_applyRefAECCommand == null)
                {
                    _applyRefAECCommand =
                        new RelayCommand(param => this.ExecuteApplyRefAECCommand(param), param => this.CanApplyRefAECCommand(param));
                }
                return _applyRefAECCommand;
            }
        }

        /// <summary>
        /// Copies only HDEchoCancelEnable and NonLinearProcessing to every channel, whatever the
        /// property type or edit mode.
        /// </summary>
        void ExecuteApplyRefAECCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                CCT2BeamFormingMicrophone channel = (CCT2BeamFormingMicrophone)item.GetRoomRObject();
                channel.HDEchoCancelEnable = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).HDEchoCancelEnable;
                channel.NonLinearProcessing = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).NonLinearProcessing;
            }
        }

        public bool CanApplyRefAECCommand(object e)
        {
            return _channels.Count > 1;
        }

        ICommand _applyRefNoiseCancellerCommand;
        public ICommand ApplyRefNoiseCancellerCommand
        {
            get
            {
                if (_applyRefNoiseCancellerCommand == null)
                {
                    _applyRefNoiseCancellerCommand =
                        new RelayCommand(param => this.ExecuteApplyRefNoiseCancellerCommand(param), param => this.CanApplyRefNoiseCancellerCommand(param));
                }
                return _applyRefNoiseCancellerCommand;
            }
        }

        /// <summary>
        /// Copies the noise canceller's Enable and NoiseCancellationDepth, the two fields that
        /// NoiseCancellerIndeterminate compares.
        /// </summary>
        void ExecuteApplyRefNoiseCancellerCommand(object e)
        {
            foreach (CCT2BeamFormingMicrophone item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.NoiseCancellation.Enable = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).NoiseCancellation.Enable;
                item.NoiseCancellation.NoiseCancellationDepth = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).NoiseCancellation.NoiseCancellationDepth;
            }
        }

        public bool CanApplyRefNoiseCancellerCommand(object e)
        {
            return _channels.Count > 1;
        }


        ICommand _applyRefGateCommand;
        public ICommand ApplyRefGateCommand
        {
            get
            {
                if (_applyRefGateCommand == null)
                {
                    _applyRefGateCommand =
                        new RelayCommand(param => this.ExecuteApplyRefGateCommand(param), param => this.CanApplyRefGateCommand(param));
                }
                return _applyRefGateCommand;
            }
        }

        /// <summary>
        /// Copies the eight gate fields that GateIndeterminate compares, reading the reference
        /// again for each assignment.
        /// </summary>
        void ExecuteApplyRefGateCommand(object e)
        {
            foreach (CCT2BeamFormingMicrophone item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.Gate.GateMode = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gate.GateMode;
                item.Gate.GateHold = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gate.GateHold;
                item.Gate.GateRatio = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gate.GateRatio;
                item.Gate.OffAttenuation = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gate.OffAttenuation;
                item.Gate.DecayRate = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gate.DecayRate;
                item.Gate.AdaptiveAmbientEnable = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gate.AdaptiveAmbientEnable;
                item.Gate.AmbientLevel = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gate.AmbientLevel;
                item.Gate.ChairmanOverrideEnable = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).Gate.ChairmanOverrideEnable;

            }
        }

        public bool CanApplyRefGateCommand(object e)
        {
            return _channels.Count > 1;
        }

        ICommand _applyRefAGCCommand;
        public ICommand ApplyRefAGCCommand
        {
            get
            {
                if (_applyRefAGCCommand == null)
                {
                    _applyRefAGCCommand =
                        new RelayCommand(param => this.ExecuteApplyRefAGCCommand(param), param => this.CanApplyRefAGCCommand(param));
                }
                return _applyRefAGCCommand;
            }
        }

        /// <summary>
        /// In the group branch the ID and name are set on the reference's AGC object rather than on
        /// the reference channel, and the AGC payload is replayed under that tag. Otherwise the
        /// whole AGC payload of the reference is copied onto each channel's AGC in one
        /// SetPayloadData call. Both paths end by refreshing AutomaticGainControlIndeterminate.
        /// </summary>
        void ExecuteApplyRefAGCCommand(object e)
        {
            global::Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = GroupID;
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.SetPayloadData((Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Payload, true, true);
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = string.Empty;
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = 0;
                }
            }
            else
            {
                foreach (IWPropertyChannel channel in _channels)
                {
                    (channel.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.SetPayloadData((Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Payload, true, true);
                }
            }
            RaisePropertyChanged("AutomaticGainControlIndeterminate");
        }

        public bool CanApplyRefAGCCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Refreshes BeamFormingIndeterminate on the given view model, which must be a
        /// CT2BeamFormingMicrophoneVM.
        /// </summary>
        protected override void OverridePropertyRefresh(PropertyBaseVM propertyBaseVM)
        {
            (propertyBaseVM as CT2BeamFormingMicrophoneVM).RaisePropertyChanged("BeamFormingIndeterminate");
        }

        //Beamformer Settings
        public bool BeamFormingIndeterminate
        {
            get
            {
                return IsBeamFormingIndeterminate();
            }
        }

        /// <summary>
        /// Compares each channel with the reference channel, not with the first one. It checks
        /// geometry, units, the enable and mute of zones 0 to 11, gating, the three filter switches
        /// and both LED states. BFZones is indexed directly, so every channel needs at least twelve
        /// zones. The loop stops at the first difference, and a list holding only the reference
        /// returns false.
        /// </summary>
        bool IsBeamFormingIndeterminate()
        {
            bool diferent = false;
            CCT2BeamFormingMicrophone reference = Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone;
            foreach (CCT2BeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (channel.CoveragePattern != reference.CoveragePattern ||
                    channel.CoverageSize != reference.CoverageSize ||
                    channel.CeilingHeight != reference.CeilingHeight ||
                    channel.BeamRotation != reference.BeamRotation ||
                    channel.MeasurementUnits != reference.MeasurementUnits ||
                    channel.BFZones[0].Enable != reference.BFZones[0].Enable ||
                    channel.BFZones[1].Enable != reference.BFZones[1].Enable ||
                    channel.BFZones[2].Enable != reference.BFZones[2].Enable ||
                    channel.BFZones[3].Enable != reference.BFZones[3].Enable ||
                    channel.BFZones[4].Enable != reference.BFZones[4].Enable ||
                    channel.BFZones[5].Enable != reference.BFZones[5].Enable ||
                    channel.BFZones[6].Enable != reference.BFZones[6].Enable ||
                    channel.BFZones[7].Enable != reference.BFZones[7].Enable ||
                    channel.BFZones[8].Enable != reference.BFZones[8].Enable ||
                    channel.BFZones[9].Enable != reference.BFZones[9].Enable ||
                    channel.BFZones[10].Enable != reference.BFZones[10].Enable ||
                    channel.BFZones[11].Enable != reference.BFZones[11].Enable ||
                    channel.BFZones[0].Mute != reference.BFZones[0].Mute ||
                    channel.BFZones[1].Mute != reference.BFZones[1].Mute ||
                    channel.BFZones[2].Mute != reference.BFZones[2].Mute ||
                    channel.BFZones[3].Mute != reference.BFZones[3].Mute ||
                    channel.BFZones[4].Mute != reference.BFZones[4].Mute ||
                    channel.BFZones[5].Mute != reference.BFZones[5].Mute ||
                    channel.BFZones[6].Mute != reference.BFZones[6].Mute ||
                    channel.BFZones[7].Mute != reference.BFZones[7].Mute ||
                    channel.BFZones[8].Mute != reference.BFZones[8].Mute ||
                    channel.BFZones[9].Mute != reference.BFZones[9].Mute ||
                    channel.BFZones[10].Mute != reference.BFZones[10].Mute ||
                    channel.BFZones[11].Mute != reference.BFZones[11].Mute ||
                    channel.OffAttenuation != reference.OffAttenuation ||
                    channel.Sensitivity != reference.Sensitivity ||
                    channel.HoldTime != reference.HoldTime ||
                    channel.SetHighPass != reference.SetHighPass ||
                    channel.SetLowPass != reference.SetLowPass ||
                    channel.SetHumFilter != reference.SetHumFilter ||
                    channel.MuteBrightness != reference.MuteBrightness ||
                    channel.MuteLedBlinkMode != reference.MuteLedBlinkMode ||
                    channel.MuteColor != reference.MuteColor ||
                    channel.UnMuteBrightness != reference.UnMuteBrightness ||
                    channel.UnMuteLedBlinkMode != reference.UnMuteLedBlinkMode ||
                    channel.UnmuteColor != reference.UnmuteColor)
                {
                    diferent = true;
                    break;
                }

            }
            return diferent;
        }

        ICommand _applyRefBeamFormingCommand;
        public ICommand ApplyRefBeamFormingCommand
        {
            get
            {
                if (_applyRefBeamFormingCommand == null)
                {
                    _applyRefBeamFormingCommand =
                        new RelayCommand(param => this.ExecuteApplyRefBeamFormingCommand(param), param => this.CanApplyRefBeamFormingCommand(param));
                }
                return _applyRefBeamFormingCommand;
            }
        }

        bool CanApplyRefBeamFormingCommand(object param)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Copies coverage geometry, units, the enable flag of all twelve zones and both the mute
        /// and unmute LED settings from the reference, then refreshes BeamFormingIndeterminate.
        /// </summary>
        void ExecuteApplyRefBeamFormingCommand(object param)
        {
            CCT2BeamFormingMicrophone reference = Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone;
            foreach (CCT2BeamFormingMicrophone channel in this._channels)
            {
                channel.CoveragePattern = reference.CoveragePattern;
                channel.CoverageSize = reference.CoverageSize;
                channel.CeilingHeight = reference.CeilingHeight;
                channel.BeamRotation = reference.BeamRotation;
                channel.MeasurementUnits = reference.MeasurementUnits;
                channel.BFZones[0].Enable = reference.BFZones[0].Enable;
                channel.BFZones[1].Enable = reference.BFZones[1].Enable;
                channel.BFZones[2].Enable = reference.BFZones[2].Enable;
                channel.BFZones[3].Enable = reference.BFZones[3].Enable;
                channel.BFZones[4].Enable = reference.BFZones[4].Enable;
                channel.BFZones[5].Enable = reference.BFZones[5].Enable;
                channel.BFZones[6].Enable = reference.BFZones[6].Enable;
                channel.BFZones[7].Enable = reference.BFZones[7].Enable;
                channel.BFZones[8].Enable = reference.BFZones[8].Enable;
                channel.BFZones[9].Enable = reference.BFZones[9].Enable;
                channel.BFZones[10].Enable = reference.BFZones[10].Enable;
                channel.BFZones[11].Enable = reference.BFZones[11].Enable;
                channel.MuteBrightness = reference.MuteBrightness;
                channel.MuteLedBlinkMode = reference.MuteLedBlinkMode;
                channel.MuteColor = reference.MuteColor;
                channel.UnMuteBrightness = reference.UnMuteBrightness;
                channel.UnMuteLedBlinkMode = reference.UnMuteLedBlinkMode;
                channel.UnmuteColor = reference.UnmuteColor;
            }
            RaisePropertyChanged("BeamFormingIndeterminate");
        }

        ICommand _showBeamformerConfigCommand;
        public ICommand ShowBeamformerConfigCommand
        {
            get
            {
                if (_showBeamformerConfigCommand == null)
                {
                    _showBeamformerConfigCommand =
                        new RelayCommand(param => this.ExecuteShowBeamformerConfigCommand(param), param => this.CanApplyShowBeamformerConfigCommand(param));
                }
                return _showBeamformerConfigCommand;
            }
        }

        private void ExecuteShowBeamformerConfigCommand(object e)
        {
            ShowBeamformerConfig(e);
        }

        /// <summary>
        /// Always enabled, even with a single channel, unlike the apply commands.
        /// </summary>
        public bool CanApplyShowBeamformerConfigCommand(object e)
        {
            return true;
        }

        ICommand _applyAlcCommand;
        public ICommand ApplyAlcCommand
        {
            get
            {
                if (_applyAlcCommand == null)
                {
                    _applyAlcCommand =
                        new RelayCommand(param => this.ExecuteApplyAlcCommand(param), param => this.CanApplyAlcCommand(param));
                }
                return _applyAlcCommand;
            }
        }

        /// <summary>
        /// Copies only AgcAlcMode, with no busy indicator and no group branch. The AgcAlcMode
        /// change on each channel comes back through channel_PropertyChanged and refreshes the AGC
        /// properties.
        /// </summary>
        void ExecuteApplyAlcCommand(object e)
        {
            foreach (IWPropertyChannel item in _channels)
            {
                ((CCT2BeamFormingMicrophone)item.GetRoomRObject()).AgcAlcMode = (Reference?.GetRoomRObject() as CCT2BeamFormingMicrophone).AgcAlcMode;
            }
        }

        public bool CanApplyAlcCommand(object e)
        {
            return _channels.Count > 1;
        }
        
        #endregion

        #region Methods

        /// <summary>
        /// Returns at once on a null parameter. Otherwise the parameter, cast to Control with as (a
        /// non-Control gives null), is passed to the noise canceller view model with the anchor
        /// element, reference and edit state. That view model is disposed as soon as its
        /// constructor returns.
        /// </summary>
        private void ShowNoiseCancellerProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;
            NoiseCancellerVM vm = new NoiseCancellerVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context);
            vm?.Dispose();
        }

        /// <summary>
        /// Same pattern as ShowNoiseCancellerProperties, for the echo canceller view model.
        /// </summary>
        private void ShowEchoCancellerProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;
            HDAcousticEchoCancellerVM vm = new HDAcousticEchoCancellerVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply,EditMode, Context);
            vm?.Dispose();
        }

        /// <summary>
        /// Same pattern, for the audio filter view model.
        /// </summary>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;
            AudioFilterVM vm = new AudioFilterVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context);
            vm?.Dispose();
        }

        /// <summary>
        /// Same pattern, for the gate view model.
        /// </summary>
        private void ShowGateProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;
            GateVM vm = new GateVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context);
            vm?.Dispose();
        }

        /// <summary>
        /// Same pattern, for the automatic gain control view model.
        /// </summary>
        private void ShowAutomaticGainControlProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;
            AutomaticGainControlVM vm = new AutomaticGainControlVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context);
            vm?.Dispose();
        }

        /// <summary>
        /// Builds the device settings view model. Before InitializeAndShowLayout it hooks the view
        /// model's own PropertyChanged, that of its advanced settings and that of each beam filter,
        /// so any change refreshes BeamFormingIndeterminate. The handlers are removed once
        /// InitializeAndShowLayout returns, so only changes raised during that call reach this
        /// object.
        /// </summary>
        private void ShowBeamformerConfig( object e)
        {
            if (e == null)
                return;

            Control control = e as Control;
            CT2BeamformerDevSettingsVM vm = new CT2BeamformerDevSettingsVM(CommMgr, Kernel, PhysicalRoom, Subroom, Config, _propertyBase, Reference, IsAutoApply,
                                                                                                                                        EditMode, Context, false);
            vm.PropertyChanged += BeamFormerCT2Settings_PropertyChanged;
            vm.AdvancedSettings.PropertyChanged += BeamFormerCT2Settings_PropertyChanged;
            // The beam filter handlers are attached through a parallel query; ForAll runs the
            // lambda once for every element.
            vm.AdvancedSettings.BeamFilterVMs.AsParallel().ForAll(x => x.PropertyChanged += BeamFormerCT2Settings_PropertyChanged);

            vm.InitializeAndShowLayout(AdornedLocationElement, control);
            vm.PropertyChanged -= BeamFormerCT2Settings_PropertyChanged;
            vm.AdvancedSettings.PropertyChanged -= BeamFormerCT2Settings_PropertyChanged;
            vm.AdvancedSettings.BeamFilterVMs.AsParallel().ForAll(x => x.PropertyChanged -= BeamFormerCT2Settings_PropertyChanged);

        }

        /// <summary>
        /// Every change from the settings dialog, whatever its property name, triggers one fresh
        /// comparison of all channels with the reference.
        /// </summary>
        private void BeamFormerCT2Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged("BeamFormingIndeterminate");
        }

        #endregion
    }
}

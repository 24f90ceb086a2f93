/*
 * View model for a huddle processing block panel that edits one or more audio channels at once:
 * the getters read the Reference channel, while _channels holds every channel an edit can reach.
 * On construction it subscribes to the property base, the channel collection and each channel's
 * own, filter, delay and compressor change events, and turns them into notifications for its bound
 * properties and the matching Indeterminate flags, which report whether the channels disagree.
 * Setters send a new value to the reference alone, to every channel when IsAutoApply is set, or to
 * the reference under a temporary group identity when a group is edited outside normal mode.
 * Apply-reference commands copy the reference's mute, gain, filter, delay or compressor settings
 * onto the channels in _channels, and popup commands build separate view models for the
 * compressor, delay and filters. Dispose and the reference-change hooks undo the subscriptions and
 * switch metering on the reference off.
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
using RmrProtocol_V10;
using EFilterType = RoomRWrappers.Enumerations.EFilterType;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;



namespace PropertyChannels.ViewModel
{
    public class HuddleProcBlockVM : PropertyBaseVM
    {
        #region - - - - - - - - - - Protected data members - - - - - - - - - -

        /// <summary>
        /// Set to true only while a channel, filter, delay or compressor handler is raising
        /// notifications. Every setter on this class checks it first, so a setter reached during
        /// that window writes nothing back to the channels.
        /// </summary>
        private bool _remoteChange = false;

        #endregion


        #region - - - - - - - - - - Life-cycle management - - - - - - - - - -

        /// <summary>
        /// Forces the dialog layout, unlike the other constructors, whose context parameter
        /// defaults to Adorner.
        /// </summary>
        public HuddleProcBlockVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // Context will always be Dialog for this constructor
            Context = EExtendedPropertiesLayoutType.Dialog;
            // Context must be assigned before InitializeContructor runs, because that method reads
            // it to decide whether to apply the dialog margin and alignment.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }


        /// <summary>
        /// Lets the caller choose the layout context. The edit mode and runtime-edit flag are left
        /// to the base constructor's own handling.
        /// </summary>
        public HuddleProcBlockVM(IPropertyBase propertyBase, IWPropertyChannel reference, 
            EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }


        /// <summary>
        /// Adds the edit mode and runtime-edit flag, which decide whether the Mute and Gain setters
        /// take the group path.
        /// </summary>
        public HuddleProcBlockVM(IPropertyBase propertyBase, IWPropertyChannel reference,
            EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, 
            EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }


        /// <summary>
        /// Full form that hands the communication and kernel managers, room, subroom and config to
        /// the base class. The remaining setup is the same as in the shorter constructors.
        /// </summary>
        public HuddleProcBlockVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel,
                                 PhysicalRoom physRoom, Subroom subroom, Config config,
                                 IPropertyBase propertyBase, IWPropertyChannel reference,
                                 EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, 
                                 EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference,
                   editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }


        /// <summary>
        /// Shared setup for all constructors. It hooks change events on every channel's block,
        /// filters, delay object and compressor, builds the HuddleProcBlock view with this instance
        /// as its DataContext, and records the view's viewBox as the anchor for popups. If meters
        /// are available, it also turns on metering and audio presence on the reference block.
        /// </summary>
        private void InitializeContructor()
        {
            // Subscribed first, so channels added or removed later get the same handlers that the
            // loop below attaches to the current ones.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // The typed foreach casts each room object to CHuddleProcBlock, so every channel in
            // _channels is expected to wrap that type.
            foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                foreach (CFilter filter in channel.Filters)
                    filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                channel.DelayObject.PropertyChanged += new PropertyChangedEventHandler(Delay_PropertyChanged);
                channel.HuddleCompressor.PropertyChanged += new PropertyChangedEventHandler(Compressor_PropertyChanged);
            }
            // The view binds straight to this instance. Every RaisePropertyChanged call in this
            // class is what refreshes it.
            _vChannel = new HuddleProcBlock() { DataContext = this };
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                // Dialog layout only: a bottom margin of 10 and left alignment. Adorner layouts
                // keep the view's own defaults.
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }
            // This element is passed to each popup view model as its location element.
            AdornedLocationElement = (_vChannel as HuddleProcBlock).viewBox;
            // Metering is switched on for the reference block only, not for every channel. Dispose
            // and ReferenceChanging switch it off again.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleProcBlock).MetersEnable = true;
                (Reference?.GetRoomRObject() as CHuddleProcBlock).AudioPresence.Enable = true;
            }
        }

        #endregion


        #region - - - - - - - - - - Event handlers  - - - - - - - - - -

        /// <summary>
        /// Forwards only the Name and LiveStatus changes of the property base. Any other property
        /// name from it is ignored.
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
        /// Keeps the per-channel subscriptions matched to the collection. A Reset notification
        /// carries neither NewItems nor OldItems, so it adds or removes no handlers here.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // add event handlers to new channels
            if (e.NewItems != null)
                foreach (CHuddleProcBlock channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    // New channels get exactly the four kinds of subscription made in
                    // InitializeContructor.
                    channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                    channel.DelayObject.PropertyChanged += new PropertyChangedEventHandler(Delay_PropertyChanged);
                    channel.HuddleCompressor.PropertyChanged += new PropertyChangedEventHandler(Compressor_PropertyChanged);
                    foreach (CFilter filter in channel.Filters)
                        filter.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                }

            // remove event handlers from old channels
            if (e.OldItems != null)
                foreach (CHuddleProcBlock channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    // Removing with a fresh delegate works because delegates compare equal when
                    // they share target and method.
                    channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                    channel.DelayObject.PropertyChanged -= new PropertyChangedEventHandler(Delay_PropertyChanged);
                    channel.HuddleCompressor.PropertyChanged -= new PropertyChangedEventHandler(Compressor_PropertyChanged);
                    foreach (CFilter filter in channel.Filters)
                        filter.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
                }
        }


        /// <summary>
        /// Filter edits affect both the summary state and the cross-channel comparison, so both are
        /// re-raised. Property names outside the listed ones cause no notification.
        /// </summary>
        private void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Guards the setters while the notifications below are handled.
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


        /// <summary>
        /// Enable or a whole-compressor change can alter the On/Off status. Any other compressor
        /// property, such as a single setting, can only change whether the channels agree.
        /// </summary>
        private void Compressor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "HuddleCompressor":
                    RaisePropertyChanged("CompressorStatus");
                    RaisePropertyChanged("CompressorIndeterminate");
                    break;
                // Every other compressor property falls here, so CompressorIndeterminate is
                // re-raised on any compressor change.
                default:
                    RaisePropertyChanged("CompressorIndeterminate");
                    break;
            }
            _remoteChange = false;
        }


        /// <summary>
        /// Same split as the compressor handler: Enable or Delay may change the status, and every
        /// other delay property only refreshes the agreement flag.
        /// </summary>
        private void Delay_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "Delay":
                    RaisePropertyChanged("DelayStatus");
                    RaisePropertyChanged("DelayIndeterminate");
                    break;
                default:
                    RaisePropertyChanged("DelayIndeterminate");
                    break;
            }
            _remoteChange = false;
        }


        /// <summary>
        /// Maps block-level changes onto this view model's properties. Names not listed raise
        /// nothing.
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
                // Any one of gain, maximum or minimum re-raises all three together with both
                // comparison flags. GetGainIndeterminate compares all three values, so a change in
                // one can flip it.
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
                // Meter and presence values share their names with this class's properties, so the
                // incoming name is forwarded unchanged.
                case "OutputMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue" :
                    RaisePropertyChanged(e.PropertyName);
                    break;
                // A change to the whole block is passed on as an empty property name. Under the
                // INotifyPropertyChanged convention, WPF reads that as every property having
                // changed.
                case "HuddleProcBlock":
                    RaisePropertyChanged(string.Empty);
                    break;
            }

            _remoteChange = false;
        }

        #endregion


        #region - - - - - - - - - - Life-cycle management - - - - - - - - - -

        /// <summary>
        /// Undoes InitializeContructor: it turns metering off on the reference, then detaches the
        /// collection, property base and per-channel handlers before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleProcBlock).MetersEnable = false;
                (Reference?.GetRoomRObject() as CHuddleProcBlock).AudioPresence.Enable = false;
            }
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            // Walks the channels still in the collection. Channels removed earlier were already
            // detached in _channels_CollectionChanged.
            foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                foreach (CFilter filter in channel.Filters)
                    filter.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
                channel.DelayObject.PropertyChanged -= new PropertyChangedEventHandler(Delay_PropertyChanged);
                channel.HuddleCompressor.PropertyChanged -= new PropertyChangedEventHandler(Compressor_PropertyChanged);
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Turns off the meters and audio presence on the block Reference points to at the time of
        /// the call. ReferenceChanged mirrors this by turning them on.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleProcBlock).MetersEnable = false;
                (Reference?.GetRoomRObject() as CHuddleProcBlock).AudioPresence.Enable = false;
            }
        }


        /// <summary>
        /// Turns the meters and audio presence on for whatever block Reference points to when this
        /// runs, if meters are available.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleProcBlock).MetersEnable = true;
                (Reference?.GetRoomRObject() as CHuddleProcBlock).AudioPresence.Enable = true;
            }
        }

        #endregion


        #region - - - - - - - - - - Public properties - - - - - - - - - -

        /// <summary>
        /// Writes follow one of three routes. A group edited outside normal mode writes to the
        /// reference with the group identity set, auto-apply writes to every channel, and otherwise
        /// only the reference is written. Reads always come from the reference.
        /// </summary>
        public EActiveState Mute
        {
            set
            {
                // Writes that arrive while a remote change is being reported are dropped, so the
                // device value is not sent back to the channels.
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                        SetGroupMute(value);
                    else if (IsAutoApply)
                        SetCommonMute(value);
                    else
                        SetReferenceMute(value);
                }
            }
            get { return ReferenceMute(); }
        }
        
        /// <summary>
        /// True as soon as any channel's mute byte differs from the first channel's. For example,
        /// mutes 1, 1, 0 return true at the third channel. An empty or single-channel collection
        /// returns false.
        /// </summary>
        public Boolean MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte value = 0;

                foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        value = channel.Mute;
                        first = false;
                    }
                    if (channel.Mute != value)
                        return true;
                }

                return false;
            }
        }

        #region - - - - - - - - - - Mute Helper Functions - - - - - - - - - -

        /// <summary>
        /// Converts the reference block's mute byte with the shared ByteToIsCheckedState helper.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleProcBlock).Mute);
        }


        /// <summary>
        /// Converts the state to a byte once, then writes that same byte to every channel.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte newValue = Helpers.Common.ActiveStateToByte(value);

            foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Mute = newValue;
        }


        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CHuddleProcBlock).Mute = Helpers.Common.ActiveStateToByte(value);
        }


        /// <summary>
        /// GroupName and GroupID are set on the reference only around the mute write, then reset to
        /// an empty name and 0, so later writes carry no group identity.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CHuddleProcBlock).Mute = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion


        /// <summary>
        /// Uses the same three-way routing and remote-change guard as Mute.
        /// </summary>
        public decimal Gain
        {
            set
            {
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                        SetGroupGain(value);
                    else if (IsAutoApply)
                        SetCommonGain(value);
                    else
                        SetReferenceGain(value);
                }
            }
            get { return ReferenceGain(); }
        } 


        #region - - - - - - - - - - Gain Helper Functions - - - - - - - - - -

        /// <summary>
        /// Like every getter here, it reads only the reference block, whatever the other channels
        /// hold.
        /// </summary>
        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CHuddleProcBlock).Gain;
        }


        private void SetCommonGain(decimal value)
        {
            foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Gain = value;
        }


        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleProcBlock).Gain = value;
        }


        /// <summary>
        /// Sets the group identity on the reference around the single gain write, then clears it to
        /// an empty name and 0.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CHuddleProcBlock).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion


        /// <summary>
        /// Fixed editor limits, independent of the channel's own GainMin and GainMax. With a 0.5
        /// step, -65 to 20 gives (20 - -65) / 0.5 = 170 steps, or 171 selectable values.
        /// </summary>
        public decimal Gain_Min
        {
            get { return -65.000m; }
        }


        public decimal Gain_Max
        {
            get { return 20.000m; }
        }


        public decimal Gain_Increment
        {
            get { return 0.500m; }
        }

        /// <summary>
        /// Recomputed on each read, not cached. It is re-raised whenever a channel's gain, maximum
        /// or minimum changes.
        /// </summary>
        public Boolean GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// Takes the first channel's gain, minimum and maximum as the baseline and returns true
        /// when any later channel differs in any of the three. An empty collection returns false.
        /// </summary>
        private Boolean GetGainIndeterminate()
        {   
            bool first = true;
            decimal minValue = 0;
            decimal maxValue = 0;
            decimal value = 0;

            foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    value = channel.Gain;
                    minValue = channel.GainMin;
                    maxValue = channel.GainMax;
                    first = false;
                }
                if ((channel.Gain != value) || (channel.GainMin != minValue) || (channel.GainMax != maxValue))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// The channel's own lower gain limit, routed like Gain.
        /// </summary>
        public decimal GainMin
        {
            set
            {
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                        SetGroupGainMin(value);
                    else if (IsAutoApply)
                        SetCommonGainMin(value);
                    else
                        SetReferenceGainMin(value);
                }
            }
            get { return ReferenceGainMin(); }
        }
        
        #region - - - - - - - - - - GainMin Helper Functions - - - - - - - - - -

        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMin;
        }


        private void SetCommonGainMin(decimal value)
        {
            foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMin = value;
        }


        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMin = value;
        }


        /// <summary>
        /// Same group bracketing as SetGroupGain, applied to the minimum.
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion


        /// <summary>
        /// The channel's own upper gain limit, routed like Gain.
        /// </summary>
        public decimal GainMax
        {
            set
            {
                if (!_remoteChange)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                        SetGroupGainMax(value);
                    else if (IsAutoApply)
                        SetCommonGainMax(value);
                    else
                        SetReferenceGainMax(value);
                }
            }
            get { return ReferenceGainMax(); }
        }

        #region - - - - - - - - - - GainMax Helper Functions - - - - - - - - - -

        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMax;
        }


        private void SetCommonGainMax(decimal value)
        {
            foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMax = value;
        }


        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMax = value;
        }


        /// <summary>
        /// Same group bracketing as SetGroupGain, applied to the maximum.
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion
        

        /// <summary>
        /// On if at least one reference filter has a type other than None and an Enable byte of 1.
        /// Otherwise Off, which includes a reference with no filters.
        /// </summary>
        public EActiveState FilterStatus
        {
            get
            {
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                    if ((filter.FilterType != (byte)EFilterType.None) && (filter.Enable == 1))
                        return EActiveState.On;
                return EActiveState.Off;
            }
        }

        /// <summary>
        /// Compares filters index by index against channel 0, up to the reference's filter count.
        /// This assumes every channel has at least that many filters.
        /// </summary>
        public Boolean FiltersIndeterminate
        {
            get
            {
                // Compare all filters in all channels and return true if one filter is not equal to the same index filter in another channel
                for(int fidx = 0; fidx < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; fidx++)
                {
                    // Starts at 1 because channel 0 is the baseline. With fewer than two channels
                    // the loop body never runs, and the result is false.
                    for (int i = 1; i < _channels.Count; i++)
                    {
                        // For example, with three channels, filter 2 of channel 1 and of channel 2
                        // are each checked with FilterEquals against filter 2 of channel 0.
                        if(!(_channels[i]?.GetRoomRObject() as IHaveRFilters).Filters[fidx].FilterEquals((_channels[0]?.GetRoomRObject() as IHaveRFilters).Filters[fidx]))
                            return true;
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Reports the reference channel's delay Enable byte as an active state.
        /// </summary>
        public EActiveState DelayStatus
        {
            get { return ReferenceDelayStatus(); }
        }

        /// <summary>
        /// True when any channel's delay Enable byte or DelayTiming differs from the first
        /// channel's. An empty collection returns false.
        /// </summary>
        public Boolean DelayIndeterminate
        {
            get
            {
                bool first = true;
                byte value = 0;
                decimal delaytiming = 0;

                foreach (IHaveRDelay channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        value = channel.Delay.Enable;
                        delaytiming = channel.Delay.DelayTiming;
                        first = false;
                    }
                    if ((channel.Delay.Enable != value) || (channel.Delay.DelayTiming != delaytiming))
                        return true;
                }

                return false;
            }
        }


        private EActiveState ReferenceDelayStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as IHaveRDelay).Delay.Enable);
        }


        /// <summary>
        /// Reports the reference channel's compressor Enable byte as an active state.
        /// </summary>
        public EActiveState CompressorStatus
        {
            get { return ReferenceCompressorStatus(); }
        }

        /// <summary>
        /// Takes the first channel's compressor as the baseline and returns true when a later
        /// channel differs in Enable, Gain, Threshold, Attack, CompressorRatio or Release.
        /// </summary>
        public Boolean CompressorIndeterminate
        {
            get
            {
                bool first = true;
                byte value = 0;
                byte compressorGroup = 0;
                decimal gain = 0;
                decimal threshold = 0;
                ushort attack = 0;
                byte compressorRatio = 0;
                ushort release = 0;

                foreach (IHaveRHuddleCompressor channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        value = channel.HuddleCompressor.Enable;
                        compressorGroup = channel.HuddleCompressor.CompressorGroup;
                        gain = channel.HuddleCompressor.Gain;
                        threshold = channel.HuddleCompressor.Threshold;
                        attack = channel.HuddleCompressor.Attack;
                        compressorRatio = channel.HuddleCompressor.CompressorRatio;
                        release = channel.HuddleCompressor.Release;
                        first = false;
                    }
                    if ((channel.HuddleCompressor.Enable != value) || (channel.HuddleCompressor.Gain != gain) || (channel.HuddleCompressor.Threshold != threshold) || (channel.HuddleCompressor.Attack != attack) || (channel.HuddleCompressor.CompressorRatio != compressorRatio) || (channel.HuddleCompressor.Release != release))
                        return true;
                }

                return false;
            }
        }


        private EActiveState ReferenceCompressorStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Enable);
        }

        /// <summary>
        /// Group properties and single channels use different brushes, looked up by key in the
        /// application resources on each read.
        /// </summary>
        public Brush ChannelColor
        {
            get { return _propertyType == EPropertyType.Group ? 
                    (Brush)Application.Current.Resources ["HuddleProcBlockGroupColorBrush"] : 
                    (Brush)Application.Current.Resources["HuddleProcBlockColorBrush"]; }
        }

        /// <summary>
        /// Read from the reference block. It is refreshed through the OutputMeterLevel notification
        /// forwarded by channel_PropertyChanged.
        /// </summary>
        public decimal OutputMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CHuddleProcBlock).OutputMeter.Level; }
        }

        /// <summary>
        /// Casts the reference block's presence value straight to the enumeration.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CHuddleProcBlock).AudioPresence.PresenceValue; }
        }
        #endregion


        #region - - - - - - - - - - Public functions - - - - - - - - - -

        /// <summary>
        /// Returns at once for a null parameter. A parameter that is not a Control reaches the view
        /// model as null. The instance is disposed as soon as its constructor returns, so all of
        /// its work happens inside that constructor.
        /// </summary>
        private void ShowHuddleCompressorProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;
            HuddleCompressorVM vm = new HuddleCompressorVM(_propertyBase, AdornedLocationElement, control, Reference,
                IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }


        /// <summary>
        /// Same pattern as ShowHuddleCompressorProperties, using DelayVM.
        /// </summary>
        private void ShowDelayProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;
            DelayVM vm = new DelayVM(_propertyBase, AdornedLocationElement, control, Reference,
                IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }


        /// <summary>
        /// Same pattern as ShowHuddleCompressorProperties, using AudioFilterVM.
        /// </summary>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;
            AudioFilterVM vm = new AudioFilterVM(_propertyBase, AdornedLocationElement, control, Reference,
                IsAutoApply, EditMode, Context);
            if (vm != null)
                vm.Dispose();
        }

        #region - - - - - - - - - - PopUp commands - - - - - - - - - -

        /// <summary>
        /// Each command is built on first read and cached, so bindings receive the same instance
        /// every time. The popup commands can always execute.
        /// </summary>
        private RelayCommand _CompresserCommand;
        public ICommand CompressorProperties
        {
            get
            {
                if (_CompresserCommand == null)
                {
                    _CompresserCommand = new RelayCommand(
                         param => ShowHuddleCompressorProperties(param),
                         param => true
                        );
                }
                return _CompresserCommand;
            }
        }


        private RelayCommand _DelayCommand;
        public ICommand DelayProperties
        {
            get
            {
                if (_DelayCommand == null)
                {
                    _DelayCommand = new RelayCommand(
                         param => ShowDelayProperties(param),
                         param => true
                        );
                }
                return _DelayCommand;
            }
        }
             
        
        private RelayCommand _AudioFilterCommand;
        public ICommand AudioFilterProperties
        {
            get
            {
                if (_AudioFilterCommand == null)
                {
                    _AudioFilterCommand = new RelayCommand(
                         param => ShowAudioFilterProperties(param),
                         param => true
                        );
                }
                return _AudioFilterCommand;
            }
        }


        #region - - - - - - - - - - Apply Ref button commands - - - - - - - - - -

        /// <summary>
        /// Apply-reference commands can execute only when there are at least two channels, since
        /// copying the reference to itself alone would change nothing.
        /// </summary>
        private ICommand _applyRefFilterCommand;
        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                {
                    _applyRefFilterCommand = new RelayCommand(
                       param => ExecuteApplyRefFilterCommand(param),
                       param => CanApplyRefFilterCommand(param)
                        );
                }
                return _applyRefFilterCommand;
            }
        }

        /// <summary>
        /// In the group path, each reference filter is re-sent with its own payload while it
        /// carries the group identity. Otherwise, filter i of the reference is copied into filter i
        /// of every channel.
        /// </summary>
        private void ExecuteApplyRefFilterCommand(object e)
        {
            // Sets the busy state before what may be many filter writes.
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // With an empty collection, channel 0 does not exist, so the group path does
                // nothing.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    // The loop count comes from channel 0, but the writes go to the reference's
                    // filters. The reference therefore needs at least as many filters as channel
                    // 0.
                    for(int index = 0; index < (_channels[0]?.GetRoomRObject() as IHaveRFilters).Filters.Count; index++)
                    {
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[index].GroupID = GroupID;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[index].GroupName = ChannelName;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[index].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[index].Payload, true, true);
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[index].GroupName = string.Empty;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[index].GroupID = 0;
                    }
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Each channel's own filter count bounds the copy, so the reference must have at
                // least that many filters.
                foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    for(int index = 0; index < channel.Filters.Count; index++)
                        channel.Filters[index].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[index].Payload, true, true);
                }
            }
            // Raised once at the end. The per-filter handlers have already reported FilterStatus
            // during the writes.
            RaisePropertyChanged("FiltersIndeterminate");
        }
        
        /// <summary>
        /// Requires two or more channels.
        /// </summary>
        public bool CanApplyRefFilterCommand(object e)
        {
            return _channels.Count > 1;
        }


        private ICommand _applyRefGainCommand;
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand(
                       param => ExecuteApplyRefGainCommand(param),
                       param => CanApplyRefGainCommand(param)
                        );
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Follows the same two-path shape as the filter command, applied to gain, maximum and
        /// minimum.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    // The group path re-assigns the reference's current gain, maximum and minimum
                    // to itself while the group identity is set. Any group effect of those
                    // assignments lies in the block's setters.
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CHuddleProcBlock).Gain = (Reference?.GetRoomRObject() as CHuddleProcBlock).Gain;
                    (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMax = (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMax;
                    (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMin = (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Copies gain, then maximum, then minimum from the reference into each channel,
                // reading the reference again for every assignment.
                foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = (Reference?.GetRoomRObject() as CHuddleProcBlock).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CHuddleProcBlock).GainMin;
                }
            }
            // Only GainIndeterminate is raised here. Gain, GainMax and GainMin notifications come
            // from channel_PropertyChanged during the writes.
            RaisePropertyChanged("GainIndeterminate");
        }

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
                    _applyRefMuteCommand = new RelayCommand(
                       param => ExecuteApplyRefMuteCommand(param),
                       param => CanApplyRefMuteCommand(param)
                        );
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Group path: re-assigns the reference's mute byte to itself under the group identity.
        /// Otherwise, every channel takes the reference's mute byte.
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
                    (Reference?.GetRoomRObject() as CHuddleProcBlock).Mute = (Reference?.GetRoomRObject() as CHuddleProcBlock).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleProcBlock channel in _channels.Select(p => p.GetRoomRObject()))
                    channel.Mute = (Reference?.GetRoomRObject() as CHuddleProcBlock).Mute;
            }
            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }


        private ICommand _applyRefCompressorCommand;
        public ICommand ApplyRefCompressorCommand
        {
            get
            {
                if (_applyRefCompressorCommand == null)
                {
                    _applyRefCompressorCommand = new RelayCommand(
                       param => ExecuteApplyRefCompressorCommand(param),
                       param => CanApplyRefCompressorCommand(param)
                        );
                }
                return _applyRefCompressorCommand;
            }
        }

        /// <summary>
        /// Group path: the compressor itself carries the group identity while it re-sends its own
        /// payload. Otherwise, the reference compressor's payload is pushed into every channel's
        /// compressor.
        /// </summary>
        private void ExecuteApplyRefCompressorCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = GroupID;
                    (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.SetPayloadData((Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Payload, true, true);
                    (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupName = string.Empty;
                    (Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.GroupID = 0;
                }
            }
            else
            {
                // Copies the whole payload at once, so every compressor setting follows the
                // reference together.
                foreach (IHaveRHuddleCompressor channel in _channels.Select(p => p.GetRoomRObject()))
                    channel.HuddleCompressor.SetPayloadData((Reference?.GetRoomRObject() as IHaveRHuddleCompressor).HuddleCompressor.Payload, true, true);
            }
            RaisePropertyChanged("CompressorIndeterminate");
        }

        public bool CanApplyRefCompressorCommand(object e)
        {
            return _channels.Count > 1;
        }


        private ICommand _applyRefDelayCommand;
        public ICommand ApplyRefDelayCommand
        {
            get
            {
                if (_applyRefDelayCommand == null)
                {
                    _applyRefDelayCommand = new RelayCommand(
                       param => ExecuteApplyRefDelayCommand(param),
                       param => CanApplyRefDelayCommand(param)
                        );
                }
                return _applyRefDelayCommand;
            }
        }

        /// <summary>
        /// Same shape as the compressor command, using the Delay object's group fields and payload.
        /// </summary>
        private void ExecuteApplyRefDelayCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    (Reference?.GetRoomRObject() as IHaveRDelay).Delay.GroupID = GroupID;
                    (Reference?.GetRoomRObject() as IHaveRDelay).Delay.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IHaveRDelay).Delay.SetPayloadData((Reference?.GetRoomRObject() as IHaveRDelay).Delay.Payload, true, true);
                    (Reference?.GetRoomRObject() as IHaveRDelay).Delay.GroupName = string.Empty;
                    (Reference?.GetRoomRObject() as IHaveRDelay).Delay.GroupID = 0;
                }
            }
            else
            {
                // Copies the reference delay payload, including enable and timing, into every
                // channel.
                foreach (IHaveRDelay channel in _channels.Select(p => p.GetRoomRObject()))
                    channel.Delay.SetPayloadData((Reference?.GetRoomRObject() as IHaveRDelay).Delay.Payload, true, true);
            }
            RaisePropertyChanged("DelayIndeterminate");
        }

        /// <summary>
        /// Requires two or more channels, like the other apply-reference commands.
        /// </summary>
        public bool CanApplyRefDelayCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion
        #endregion
        #endregion
    }
}

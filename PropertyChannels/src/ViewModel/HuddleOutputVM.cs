/*
 * Presents one or more huddle output channels as a single editable view. Values are read from the
 * reference channel. Writes go to the reference alone, to every channel, or to the reference
 * tagged with the group identity, depending on property type, edit mode and auto-apply. Change
 * events from each channel, its graphic equalizer and its limiter are forwarded as property
 * notifications while _remoteChange is raised, and the setters ignore writes during that window.
 * Indeterminate flags compare every channel against the first, and the ApplyRef commands copy the
 * reference's settings to the others. Meters and audio presence on the reference are switched on
 * at construction and after a reference change, and switched off before a reference change and on
 * disposal.
 */
using Common;
using Common.Helpers;
using Model.Interfaces;
using Model;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using C1_WPFControlsLibrary.ControlsCommon;
using PropertyChannels.View;
using System.Windows.Threading;
using PropertyChannels.Helpers;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Every entry in _channels and the Reference are turned into CHuddleOutput through
    /// GetRoomRObject. The code relies on that cast succeeding, because the result is used directly
    /// without a null check.
    /// </summary>
    public class HuddleOutputVM : PropertyBaseVM
    {
        #region Fields

        /// <summary>
        /// True only while a channel, equalizer or limiter change is being forwarded. The Mute,
        /// Gain, GainMin, GainMax and Polarity setters drop any value written during that window,
        /// so a forwarded change is not written back to the channels.
        /// </summary>
        bool _remoteChange;
        /// <summary>
        /// Created on first read of GraphicEQProperties and LimiterProperties and reused
        /// afterwards, so the view always gets the same command instance.
        /// </summary>
        RelayCommand _graphicEQCommand;
        RelayCommand _limiterCommand;
        /// <summary>
        /// Backing fields for the ApplyRef commands. Each is created on the first read of its
        /// property and kept for the lifetime of the view model.
        /// </summary>
        ICommand _applyRefGainCommand;
        ICommand _applyRefMuteCommand;
        ICommand _applyRefGraphicEQCommand;
        ICommand _applyRefPolarityCommand;
        ICommand _applyRefLimiterCommand;

        #endregion

        #region Ctor

        /// <summary>
        /// This constructor always uses the Dialog layout; the others default to Adorner. Every
        /// constructor sets Context before calling InitializeContructor, because that method reads
        /// it.
        /// </summary>
        public HuddleOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            Context = EExtendedPropertiesLayoutType.Dialog;
            // Subscribed before InitializeContructor so that Name and LiveStatus changes are
            // forwarded from the start; Dispose removes this handler.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        public HuddleOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference,
            EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Passes the edit mode and runtime-editing flag to the base. For a Group property type,
        /// any EditMode other than Normal sends the setters and ApplyRef commands down the group
        /// write path.
        /// </summary>
        public HuddleOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference,
            EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
            EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Full constructor that hands the managers, kernel, rooms and config to the base together
        /// with the channel data, then runs the same setup as the other constructors.
        /// </summary>
        public HuddleOutputVM(ICommunicationManager commMgr, IKernelManager kernelMgr,
            Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase,
            IWPropertyChannel reference, EExtendedPropertiesLayoutType context =
            EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal,
            bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode,
            canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the view and wires the model events. It must run after the base constructor has
        /// filled _channels, because only channels present now get the equalizer and limiter
        /// handlers; channels added later get only the channel handler.
        /// </summary>
        private void InitializeContructor()
        {
            // The view binds to this instance through its DataContext.
            _vChannel = new HuddleOutput() { DataContext = this };

            // Channels added to or removed from the collection later are handled in
            // _channels_CollectionChanged.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            // Each channel gets three subscriptions: one on the channel itself, one on its graphic
            // equalizer and one on its limiter. Dispose removes the same three for every channel
            // still in the collection.
            foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
            {
                c.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                c.GraphicEqualizer.PropertyChanged += new PropertyChangedEventHandler(GraphicEqualizer_PropertyChanged);
                c.Limiter.PropertyChanged += new PropertyChangedEventHandler(Limiter_PropertyChanged);
            }

            // In a dialog, the view gets a 10-unit bottom margin and is aligned left.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The view's viewBox element becomes the anchor that is passed to the equalizer and
            // limiter property view models.
            AdornedLocationElement = (((_vChannel as HuddleOutput).viewBox));

            // Meters and audio presence are enabled on the reference channel only, and only when
            // AreMetersAvailable is true. The matching disables are in ReferenceChanging and
            // Dispose.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleOutput).MetersEnable = true;

                (Reference?.GetRoomRObject() as CHuddleOutput).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Forwards only the Name and LiveStatus changes of the property base; all other names are
        /// ignored.
        /// </summary>
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name": RaisePropertyChanged("Name"); break;
                case "LiveStatus": RaisePropertyChanged("LiveStatus"); break;
            }
        }

        /// <summary>
        /// Keeps the channel subscriptions in step with the collection: added channels get the
        /// channel handler and removed ones lose it. NewItems and OldItems can each be null, for
        /// example on a pure add or a reset, so both are checked.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // Items are cast to IWPropertyChannel and mapped to their room objects before the
                // handler is attached.
                foreach (object item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    (item as CHuddleOutput).PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }

            if (e.OldItems != null)
            {
                foreach (object item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    (item as CHuddleOutput).PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Maps a channel's model property name to the view model properties that depend on it. For
        /// example, a change to GainMin refreshes Gain, GainMax and GainMin, plus both
        /// indeterminate flags that compare gain and range.
        /// </summary>
        void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised before the notifications and cleared after them, so any setter reached during
            // the notifications does nothing.
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "Mute": RaisePropertyChanged("Mute"); RaisePropertyChanged("MuteIndeterminate"); break;
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                case "ChannelName": RaisePropertyChanged("ChannelName"); break;
                case "Polarity": RaisePropertyChanged("Polarity"); RaisePropertyChanged("PolarityIndeterminate"); break;
                case "PostProcessMeterLevel": RaisePropertyChanged(e.PropertyName); break;
                case "PostGainMeterLevel": RaisePropertyChanged(e.PropertyName); break;
                case "PreGainMeterLevel": RaisePropertyChanged(e.PropertyName); break;
                case "AudioPresenceValue": RaisePropertyChanged(e.PropertyName); break;
                // An empty property name tells WPF bindings that every property of this object may
                // have changed.
                case "Output": RaisePropertyChanged(string.Empty); break;
                // The model's ChannelDeliveryID is surfaced under the SelectedChannelDelivery
                // property.
                case "ChannelDeliveryID": RaisePropertyChanged("SelectedChannelDelivery"); break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// Enable and Limiter changes affect both the shown status and the mixed-value flag. Any
        /// other limiter property, such as Threshold, only affects whether the channels differ.
        /// </summary>
        void Limiter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "Enable":
                case "Limiter":
                    RaisePropertyChanged("LimiterStatus");
                    RaisePropertyChanged("LimiterIndeterminate");
                    break;
                default: RaisePropertyChanged("LimiterIndeterminate"); break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// EqAction and GraphicEqualizer changes refresh both the status and the mixed-value flag.
        /// Any other name, such as a band change, only refreshes EqIndeterminate.
        /// </summary>
        void GraphicEqualizer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "EqAction":
                case "GraphicEqualizer":
                    RaisePropertyChanged("EqActionStatus");
                    RaisePropertyChanged("EqIndeterminate");
                    break;
                default: RaisePropertyChanged("EqIndeterminate"); break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// Disables the meters first, while Reference is still set. It then removes the collection,
        /// property base and per-channel subscriptions, and calls the base last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleOutput).MetersEnable = false;

                (Reference?.GetRoomRObject() as CHuddleOutput).AudioPresence.Enable = false;
            }

            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);

            // Only channels still in _channels at this point are unhooked.
            foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
            {
                c.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                c.GraphicEqualizer.PropertyChanged -= new PropertyChangedEventHandler(GraphicEqualizer_PropertyChanged);
                c.Limiter.PropertyChanged -= new PropertyChangedEventHandler(Limiter_PropertyChanged);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Called before Reference is replaced, so it turns off meters and audio presence on the
        /// outgoing reference.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleOutput).MetersEnable = false;

                (Reference?.GetRoomRObject() as CHuddleOutput).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Called after the new Reference is set, and re-enables meters and audio presence on it.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleOutput).MetersEnable = true;

                (Reference?.GetRoomRObject() as CHuddleOutput).AudioPresence.Enable = true;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads come from the reference channel. A write takes one of three paths: in group mode
        /// the reference is tagged with the group identity, with auto-apply every channel is
        /// written, and otherwise only the reference is written.
        /// </summary>
        public EActiveState Mute
        {
            get { return ReferenceMute(); }
            set
            {
                if (!_remoteChange)
                {
                    // The group path is taken only for a Group in a non-Normal edit mode. A Group
                    // in Normal mode falls through to the auto-apply or reference paths.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupMute(value);
                    else if (IsAutoApply)
                        SetCommonMute(value);
                    else
                        SetReferenceMute(value);
                }
            }
        }

        /// <summary>
        /// True when any channel's Mute byte differs from the first channel's, and false for an
        /// empty or uniform collection. Example: bytes 1, 1, 0 return true at the third channel.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte value = 0;
                foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        value = c.Mute;
                        first = false;
                    }
                    if (c.Mute != value)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Converts the reference's raw mute byte into the three-state checked value used by the
        /// view.
        /// </summary>
        EActiveState ReferenceMute()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleOutput).Mute);
        }

        /// <summary>
        /// Converts the value once, then assigns the same byte to every channel in _channels.
        /// </summary>
        void SetCommonMute(EActiveState value)
        {
            byte _v = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            foreach (IWPropertyChannel c in _channels)
                (c.GetRoomRObject() as CHuddleOutput).Mute = _v;
        }

        void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CHuddleOutput).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// GroupName and GroupID are set on the reference only for the duration of the write. They
        /// are then reset to empty and 0, so that later writes are not tagged with the group.
        /// </summary>
        void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = ChannelName;

            Reference.GroupID = GroupID;

            (Reference?.GetRoomRObject() as CHuddleOutput).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;

            Reference.GroupID = 0;
        }

        /// <summary>
        /// Uses the same three write paths as Mute, applied to the decimal gain value.
        /// </summary>
        public decimal Gain
        {
            get { return ReferenceGain(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupGain(value);
                    else if (IsAutoApply)
                        SetCommonGain(value);
                    else
                        SetReferenceGain(value);
                }
            }
        }

        /// <summary>
        /// No clamping is applied here; the value is whatever the reference channel reports.
        /// </summary>
        decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CHuddleOutput).Gain;
        }

        void SetCommonGain(decimal value)
        {
            foreach (IWPropertyChannel c in _channels)
                (c.GetRoomRObject() as CHuddleOutput).Gain = value;
        }

        void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleOutput).Gain = value;
        }

        /// <summary>
        /// Same tag, write, clear sequence as SetGroupMute, except that GroupID is set before
        /// GroupName.
        /// </summary>
        void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;

            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CHuddleOutput).Gain = value;

            Reference.GroupName = string.Empty;

            Reference.GroupID = 0;
        }

        /// <summary>
        /// Gain_Min, Gain_Max and Gain_Increment are fixed constants, separate from each channel's
        /// GainMin and GainMax. With -65 to 20 in steps of 0.5, the control has (20 - (-65)) / 0.5
        /// + 1 = 171 positions.
        /// </summary>
        public decimal Gain_Min
        {
            get { return (decimal)(-65.000); }
        }

        public decimal Gain_Max
        {
            get { return (decimal)20.000; }
        }

        public decimal Gain_Increment
        {
            get { return (decimal)0.500; }
        }

        /// <summary>
        /// Compares gain together with its range, so two channels at the same gain but with
        /// different limits count as mixed.
        /// </summary>
        public bool GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// Records the first channel's gain, minimum and maximum, and returns true at the first
        /// channel that differs in any of the three. Returns false for an empty or uniform
        /// collection.
        /// </summary>
        bool GetGainIndeterminate()
        {
            bool first = true;
            decimal gain = 0;
            decimal gainMin = 0;
            decimal gainMax = 0;

            foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    gain = c.Gain;
                    gainMin = c.GainMin;
                    gainMax = c.GainMax;
                    first = false;
                }
                if (c.Gain != gain || c.GainMin != gainMin || c.GainMax != gainMax)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// The channel's lower gain limit, written through the same three paths as Gain.
        /// </summary>
        public decimal GainMin
        {
            get { return ReferenceGainMin(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupGainMin(value);
                    else if (IsAutoApply)
                        SetCommonGainMin(value);
                    else
                        SetReferenceGainMin(value);
                }
            }
        }

        decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CHuddleOutput).GainMin;
        }

        void SetCommonGainMin(decimal value)
        {
            foreach (IWPropertyChannel c in _channels)
                (c.GetRoomRObject() as CHuddleOutput).GainMin = value;
        }

        void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleOutput).GainMin = value;
        }

        /// <summary>
        /// Same tag, write, clear sequence as SetGroupGain, applied to the lower limit.
        /// </summary>
        void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;

            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CHuddleOutput).GainMin = value;

            Reference.GroupName = string.Empty;

            Reference.GroupID = 0;
        }

        /// <summary>
        /// The channel's upper gain limit, written through the same three paths as Gain.
        /// </summary>
        public decimal GainMax
        {
            get { return ReferenceGainMax(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupGainMax(value);
                    else if (IsAutoApply)
                        SetCommonGainMax(value);
                    else
                        SetReferenceGainMax(value);
                }
            }
        }

        decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CHuddleOutput).GainMax;
        }

        void SetCommonGainMax(decimal value)
        {
            foreach (IWPropertyChannel c in _channels)
                (c.GetRoomRObject() as CHuddleOutput).GainMax = value;
        }

        void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleOutput).GainMax = value;
        }

        /// <summary>
        /// Same tag, write, clear sequence as SetGroupGain, applied to the upper limit.
        /// </summary>
        void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;

            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CHuddleOutput).GainMax = value;

            Reference.GroupName = string.Empty;

            Reference.GroupID = 0;
        }

        /// <summary>
        /// Like GainIndeterminate but ignores the gain value itself. Example: channels at -10 and
        /// -5 with identical limits give false here but true for GainIndeterminate.
        /// </summary>
        public bool RangeIndeterminate
        {
            get { return GetRangeIndeterminate(); }
        }

        bool GetRangeIndeterminate()
        {
            bool first = true;
            decimal gainMax = 0;
            decimal gainMin = 0;

            foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    gainMax = c.GainMax;
                    gainMin = c.GainMin;
                    first = false;
                }
                if (c.GainMax != gainMax || c.GainMin != gainMin)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Group and single outputs are drawn with different brushes, looked up by key in the
        /// application resources.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                    return (Brush)Application.Current.Resources["OutputGroupColorBrush"];
                else
                    return (Brush)Application.Current.Resources["OutputColorBrush"];
            }
        }

        /// <summary>
        /// Uses the same three write paths as Mute; the byte is converted to and from the
        /// three-state value.
        /// </summary>
        public EActiveState Polarity
        {
            get { return ReferencePolarity(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupPolarity(value);
                    else if (IsAutoApply)
                        SetCommonPolarity(value);
                    else
                        SetReferencePolarity(value);
                }
            }
        }

        /// <summary>
        /// True when any channel's Polarity byte differs from the first channel's, and false when
        /// there are no channels.
        /// </summary>
        public bool PolarityIndeterminate
        {
            get
            {
                bool first = true;
                byte value = 0;
                foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        value = c.Polarity;
                        first = false;
                    }
                    if (c.Polarity != value)
                        return true;
                }
                return false;
            }
        }

        EActiveState ReferencePolarity()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleOutput).Polarity);
        }

        void SetCommonPolarity(EActiveState value)
        {
            byte _v = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            foreach (IWPropertyChannel c in _channels)
                (c.GetRoomRObject() as CHuddleOutput).Polarity = _v;
        }

        void SetReferencePolarity(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CHuddleOutput).Polarity = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Same tag, write, clear sequence as the other group setters.
        /// </summary>
        void SetGroupPolarity(EActiveState value)
        {
            Reference.GroupID = GroupID;

            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CHuddleOutput).Polarity = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;

            Reference.GroupID = 0;
        }

        /// <summary>
        /// Read-only here; it only reflects the equalizer action byte of the reference channel.
        /// </summary>
        public EActiveState EqActionStatus
        {
            get { return ReferenceEqActionStatus(); }
        }

        /// <summary>
        /// Mixed when either the equalizer action or any band filter value differs across the
        /// channels.
        /// </summary>
        public bool EqIndeterminate
        {
            get { return EqActionIndeterminate || EqFilterIndeterminate; }
        }

        public bool EqActionIndeterminate
        {
            get
            {
                bool first = true;
                byte value = 0;
                foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        value = c.GraphicEqualizer.EqAction;
                        first = false;
                    }
                    if (c.GraphicEqualizer.EqAction != value)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// For each band of the reference's equalizer, compares that band's EqFilter across all
        /// channels, restarting the comparison for every band. Each channel's EQBand list is
        /// indexed by the reference band's ID, so the code relies on band IDs matching list
        /// positions in every channel. Example: band 2 values 0, 0 and 1.5 return true at the third
        /// channel.
        /// </summary>
        public bool EqFilterIndeterminate
        {
            get
            {
                bool first = true;
                decimal value = 0;
                foreach (CEQBand eqBand in (Reference?.GetRoomRObject() as CHuddleOutput).GraphicEqualizer.EQBand)
                {
                    first = true;

                    foreach (IWPropertyChannel c in _channels)
                    {
                        // Cast to the equalizer interface, since only GraphicEqualizer is needed
                        // from the channel.
                        IHaveRGraphicEqualizer ci = (IHaveRGraphicEqualizer)c.GetRoomRObject();

                        if (first)
                        {
                            value = ci.GraphicEqualizer.EQBand[(int)eqBand.ID].EqFilter;
                            first = false;
                        }
                        if (ci.GraphicEqualizer.EQBand[(int)eqBand.ID].EqFilter != value)
                            return true;
                    }
                }
                return false;
            }
        }

        EActiveState ReferenceEqActionStatus()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleOutput).GraphicEqualizer.EqAction);
        }

        /// <summary>
        /// Read-only status taken from the Enable byte of the reference limiter.
        /// </summary>
        public EActiveState LimiterStatus
        {
            get { return ReferenceLimiterStatus(); }
        }

        EActiveState ReferenceLimiterStatus()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleOutput).Limiter.Enable);
        }

        /// <summary>
        /// Compares enable, soft clip and threshold together, so limiters that are all on but set
        /// to different thresholds count as mixed.
        /// </summary>
        public bool LimiterIndeterminate
        {
            get
            {
                bool first = true;
                byte enable = 0;
                byte enableSoftClip = 0;
                decimal threshold = 0;
                foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        enable = c.Limiter.Enable;
                        enableSoftClip = c.Limiter.EnableSoftClip;
                        threshold = c.Limiter.Threshold;
                        first = false;
                    }
                    if (c.Limiter.Enable != enable || c.Limiter.EnableSoftClip != enableSoftClip || c.Limiter.Threshold != threshold)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Meter readings come from the reference channel only. channel_PropertyChanged re-raises
        /// them when the model reports new levels.
        /// </summary>
        public decimal PostProcessMeterLevel { get { return (Reference?.GetRoomRObject() as CHuddleOutput).PostProcessMeter.Level; } }

        public decimal PostGainMeterLevel { get { return (Reference?.GetRoomRObject() as CHuddleOutput).PostGainMeter.Level; } }

        public decimal PreGainMeterLevel { get { return (Reference?.GetRoomRObject() as CHuddleOutput).PreGainMeter.Level; } }

        /// <summary>
        /// The raw presence value is cast directly to EAudioPresenceValue, so the enum has to share
        /// the model's numeric values.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue { get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CHuddleOutput).AudioPresence.PresenceValue; } }

        /// <summary>
        /// Reference-related controls are shown only for a Single property type.
        /// </summary>
        public bool IsRefsVisible { get { return _propertyType == EPropertyType.Single; } }

        #endregion

        #region Commands

        /// <summary>
        /// Can-execute always returns true; ShowGraphicEQProperties expects the invoking control as
        /// its parameter.
        /// </summary>
        public ICommand GraphicEQProperties
        {
            get
            {
                if (_graphicEQCommand == null)
                {
                    _graphicEQCommand = new RelayCommand(param => ShowGraphicEQProperties(param), param =>
                        true
                        );
                }
                return _graphicEQCommand;
            }
        }

        /// <summary>
        /// Can-execute always returns true; ShowLimiterProperties takes the invoking control as its
        /// parameter.
        /// </summary>
        public ICommand LimiterProperties
        {
            get
            {
                if (_limiterCommand == null)
                {
                    _limiterCommand = new RelayCommand(param => ShowLimiterProperties(param), param =>
                        true
                        );
                }
                return _limiterCommand;
            }
        }

        #endregion

        /// <summary>
        /// Apply to channels the reference gain, maximum range and minimum range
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
        /// In group edit mode, the reference's own Gain, GainMax and GainMin are assigned back to
        /// themselves while the group tags are set, following the SetGroupGain pattern. Otherwise
        /// every channel receives the reference's three values.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // With no channels the group branch is skipped, so the reference tags are left
                // untouched.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CHuddleOutput).Gain = (Reference?.GetRoomRObject() as CHuddleOutput).Gain;
                    (Reference?.GetRoomRObject() as CHuddleOutput).GainMax = (Reference?.GetRoomRObject() as CHuddleOutput).GainMax;
                    (Reference?.GetRoomRObject() as CHuddleOutput).GainMin = (Reference?.GetRoomRObject() as CHuddleOutput).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
                {
                    c.Gain = (Reference?.GetRoomRObject() as CHuddleOutput).Gain;
                    c.GainMax = (Reference?.GetRoomRObject() as CHuddleOutput).GainMax;
                    c.GainMin = (Reference?.GetRoomRObject() as CHuddleOutput).GainMin;
                }
            }
            // Only the flag is raised here. Gain and the range reach the view through
            // channel_PropertyChanged when the model reports them.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Requires at least two channels: a count of 1 returns false and a count of 2 returns
        /// true. The same rule gates every ApplyRef command.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Apply to channels the reference mute data 
        /// </summary>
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
        /// Same structure as the gain command, applied to the Mute byte: a group write-back in
        /// group edit mode, otherwise a copy to every channel.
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
                    (Reference?.GetRoomRObject() as CHuddleOutput).Mute = (Reference?.GetRoomRObject() as CHuddleOutput).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
                {
                    c.Mute = (Reference?.GetRoomRObject() as CHuddleOutput).Mute;
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Apply to channels the reference Graphic EQ data 
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefGraphicEQCommand
        {
            get
            {
                if (_applyRefGraphicEQCommand == null)
                {
                    _applyRefGraphicEQCommand = new RelayCommand(
                        param => this.ExecuteApplyRefGraphicEQCommand(param),
                        param => this.CanApplyRefGraphicEQCommand(param)
                        );
                }
                return _applyRefGraphicEQCommand;
            }
        }

        /// <summary>
        /// Copies the whole equalizer through its payload rather than property by property. The
        /// group branch replays the reference's own payload with the group tags set on the
        /// equalizer object. The other branch loads the reference payload into each channel's
        /// equalizer.
        /// </summary>
        private void ExecuteApplyRefGraphicEQCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupID = GroupID;
                    (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.SetPayloadData((Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.Payload, true, true);
                    (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupName = string.Empty;
                    (Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
                {
                    (c as IHaveRGraphicEqualizer).GraphicEqualizer.SetPayloadData((Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.Payload, true, true);
                }
            }
            RaisePropertyChanged("EqFilterIndeterminate");
        }

        public bool CanApplyRefGraphicEQCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Apply to channels the reference Polarity data 
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefPolarityCommand
        {
            get
            {
                if (_applyRefPolarityCommand == null)
                {
                    _applyRefPolarityCommand = new RelayCommand(
                        param => this.ExecuteApplyRefPolarityCommand(param),
                        param => this.CanApplyRefPolarityCommand(param)
                        );
                }
                return _applyRefPolarityCommand;
            }
        }

        /// <summary>
        /// Same structure as the mute command, applied to the Polarity byte.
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
                    (Reference?.GetRoomRObject() as CHuddleOutput).Polarity = (Reference?.GetRoomRObject() as CHuddleOutput).Polarity;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
                {
                    c.Polarity = (Reference?.GetRoomRObject() as CHuddleOutput).Polarity;
                }
            }
            RaisePropertyChanged("PolarityIndeterminate");
        }

        public bool CanApplyRefPolarityCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Apply to channels the reference Limiter data 
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefLimiterCommand
        {
            get
            {
                if (_applyRefLimiterCommand == null)
                {
                    _applyRefLimiterCommand = new RelayCommand(
                        param => this.ExecuteApplyRefLimiterCommand(param),
                        param => this.CanApplyRefLimiterCommand(param)
                        );
                }
                return _applyRefLimiterCommand;
            }
        }

        /// <summary>
        /// Same payload approach as the equalizer command, with GroupID and GroupName set on the
        /// limiter object instead of on the channel.
        /// </summary>
        private void ExecuteApplyRefLimiterCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = GroupID;
                    (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.SetPayloadData((Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Payload, true, true);
                    (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupName = string.Empty;
                    (Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleOutput c in _channels.Select(p => p.GetRoomRObject()))
                {
                    (c as IHaveRLimiter).Limiter.SetPayloadData((Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Payload, true, true);
                }
            }
            RaisePropertyChanged("LimiterIndeterminate");
        }

        public bool CanApplyRefLimiterCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Returns without doing anything when no parameter is passed. A parameter that is not a
        /// Control still goes ahead with ctrl set to null.
        /// </summary>
        private void ShowGraphicEQProperties(object e)
        {
            if (e == null)
                return;

            System.Windows.Controls.Control ctrl = e as System.Windows.Controls.Control;
            // The equalizer view model is built for the reference channel with the current
            // auto-apply, edit mode and context, and is disposed as soon as its constructor
            // returns.
            GraphicEqualizerVM dlg = new GraphicEqualizerVM(_propertyBase, AdornedLocationElement, ctrl, Reference, IsAutoApply, EditMode, Context);
            if (dlg != null)
                dlg.Dispose();
        }

        /// <summary>
        /// Same parameter handling as ShowGraphicEQProperties, but builds a LimiterVM for the
        /// reference channel with the current auto-apply, edit mode and context.
        /// </summary>
        private void ShowLimiterProperties(object e)
        {
            if (e == null)
                return;

            System.Windows.Controls.Control ctrl = e as System.Windows.Controls.Control;
            LimiterVM dlg = new LimiterVM(_propertyBase, AdornedLocationElement, ctrl, Reference, IsAutoApply, EditMode, Context);
        }
    }
}

/*
 * Backs the panel for one speaker output channel or a group of them. It builds the SpeakerOutput
 * view with itself as the data context and reads displayed values from the reference channel.
 * Edits go to the reference, to every channel in _channels, or to the reference under a group
 * stamp. Change events from each channel and from its compressor, delay, equalizer, limiter and
 * filters return through handlers that raise the matching view properties while _remoteChange
 * keeps the public setters inert. The Indeterminate properties compare channels against the first
 * one to flag mixed values, the apply-reference commands copy one block of settings from the
 * reference to the other channels, and meters are enabled on the reference only while it is bound.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.ViewModel
{
    public class SpeakerOutputVM : PropertyBaseVM
    {
        /// <summary>
        /// Set only by the change handlers below. Each one sets it for the length of its switch and
        /// clears it afterwards. The public setters for mute, gain, gain range and polarity test it
        /// first and return without writing while it is set.
        /// </summary>
        private bool _remoteChange = false;

        #region Commands

        /// <summary>
        /// Each command instance is built lazily by its property getter on first access and then
        /// reused for the life of this view model, so every binding receives the same object.
        /// </summary>
        private RelayCommand _AudioFilterCommand;
        private RelayCommand _compressorCommand;
        private RelayCommand _delayCommand;
        private RelayCommand _graphicEQCommand;
        private RelayCommand _limiterCommand;
        /// <summary>
        /// The apply-reference commands are typed as ICommand but each holds a RelayCommand whose
        /// CanExecute needs more than one channel in _channels.
        /// </summary>
        private System.Windows.Input.ICommand _applyRefFilterCommand;
        private System.Windows.Input.ICommand _applyRefGainCommand;
        private System.Windows.Input.ICommand _applyRefMuteCommand;
        private System.Windows.Input.ICommand _applyRefCompressorCommand;
        private System.Windows.Input.ICommand _applyRefDelayCommand;
        private System.Windows.Input.ICommand _applyRefGraphicEQCommand;
        private System.Windows.Input.ICommand _applyRefPolarityCommand;
        private System.Windows.Input.ICommand _applyRefLimiterCommand;
        private RelayCommand _outputRefsCommand;

        #endregion

        #region Constructors

        /// <summary>
        /// Used for the dialog layout. Context is fixed to Dialog, which InitializeContructor reads
        /// to give the view a bottom margin and left alignment.
        /// </summary>
        public SpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            Context = EExtendedPropertiesLayoutType.Dialog;

            // Dispose later removes this subscription by passing an equal delegate, since
            // delegates with the same target and method compare equal.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Context is assigned before InitializeContructor runs because that method reads it to
        /// choose the layout. Every constructor here keeps this order.
        /// </summary>
        public SpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Passes the edit mode and the runtime-edit permission to the base class. EditMode later
        /// decides whether setters and apply commands take the group path and whether
        /// OutputRefsCommand is enabled.
        /// </summary>
        public SpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Forwards the managers, kernel, rooms and config to the base class along with the
        /// options. ShowOutputRefs is the only member here that reads KernelMgr, Kernel and
        /// PhysicalRoom.
        /// </summary>
        public SpeakerOutputVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Runs once per construction after Context is set. It creates the view, attaches every
        /// change handler to the channels present at that moment, applies the dialog layout, stores
        /// the anchor element for the detail dialogs and enables metering on the reference.
        /// </summary>
        void InitializeContructor()
        {
            // The view's DataContext is this instance, so every RaisePropertyChanged in this class
            // refreshes its bindings.
            _vChannel = new View.SpeakerOutput() { DataContext = this };
            // Only channel_PropertyChanged is attached to channels added later. Their compressor,
            // delay, equalizer, limiter and filters get no handlers here, and those handlers are
            // not removed from channels that leave.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // Every channel in _channels must yield a CSpeakerOutput room object. The typed
            // foreach casts each one and throws InvalidCastException for any other type.
            foreach (CSpeakerOutput chSpeaker in _channels.Select(p => p.GetRoomRObject()))
            {
                chSpeaker.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                chSpeaker.Compressor.PropertyChanged += Compressor_PropertyChanged;
                chSpeaker.Delay.PropertyChanged += Delay_PropertyChanged;
                chSpeaker.GraphicEqualizer.PropertyChanged += GraphicEqualizer_PropertyChanged;
                chSpeaker.Limiter.PropertyChanged += Limiter_PropertyChanged;
                // One handler is shared by all filters of all channels. It ignores the sender, so
                // a change on any filter refreshes the same two view properties.
                foreach (CFilter filter in chSpeaker.Filters)
                    filter.PropertyChanged += filter_PropertyChanged;
            }

            // Adorner layouts keep the view's default margin and alignment. Only the dialog layout
            // gets a 10-unit bottom margin and left alignment.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new System.Windows.Thickness(0.0, 0.0, 0.0, 10.0);
                ViewChannel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            }

            // The meters are enabled on the reference for as long as this view model is bound to
            // it. Dispose and ReferenceChanging turn them off, and ReferenceChanged turns them on
            // again for the new reference.
            AdornedLocationElement = (_vChannel as View.SpeakerOutput).viewBox as FrameworkElement;
            // Both the level meters and audio presence are enabled only on the reference, not on
            // the other channels. This matches the metering properties, which read only the
            // reference.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CSpeakerOutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CSpeakerOutput).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Forwards only Name and LiveStatus from the property base under the same names. Every
        /// other property name from it is ignored.
        /// </summary>
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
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
        /// Keeps channel_PropertyChanged attached to exactly the channels in the collection. A
        /// Replace carries both lists, so the new channel is attached and the old one is detached
        /// in one call. For a Reset both lists are null, and nothing is attached or detached here.
        /// </summary>
        void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CSpeakerOutput chSpeaker in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    chSpeaker.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
            }
            if (e.OldItems != null)
            {
                // Removing a freshly created delegate works because delegates compare equal when
                // target and method match, so this removes the handler that was attached earlier.
                foreach (CSpeakerOutput chSpeaker in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    chSpeaker.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
            }
        }

        /// <summary>
        /// Notify that the channel was modified in the common section.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While set, the public setters return early, so raising change notifications for the
            // view cannot write the bound values back to the channels.
            _remoteChange = true;
            // Each channel property maps to every view property that depends on it. A change on
            // any channel in _channels therefore refreshes both the value shown from the reference
            // and the mixed-value flag.
            switch (e.PropertyName)
            {
                case "MicLineSwitch":
                    RaisePropertyChanged("MicLineSwitch");
                    RaisePropertyChanged("MicLineSwitchIndeterminate");
                    break;

                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;

                // The three gain names share one case because GainIndeterminate compares gain, min
                // and max, while RangeIndeterminate compares the two bounds. Changing GainMin
                // alone on one channel, for example from -65 to -40, can flip both flags.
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

                case "Polarity":
                    RaisePropertyChanged("Polarity");
                    RaisePropertyChanged("PolarityIndeterminate");
                    break;

                // Meter and presence values are raised under their own names, but their getters
                // read only the reference. A level change on another channel therefore just makes
                // the view re-read the reference's value.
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

                case "SpeakerOutput":
                    // An empty property name tells WPF that every binding on this view model is
                    // stale.
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            // Cleared only after the whole switch, so every notification raised above runs while
            // the setters are inert.
            _remoteChange = false;
        }

        /// <summary>
        /// Notify that the channel was modified in the common section.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Compressor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            // CompressorStatus reads only the compressor's Enable byte, so only Enable or a
            // whole-compressor change can alter it. Any other property name can change only the
            // mixed-value flag, so just CompressorIndeterminate is raised.
            switch (e.PropertyName)
            {
                case "Enable":
                case "Compressor":
                    RaisePropertyChanged("CompressorStatus");
                    RaisePropertyChanged("CompressorIndeterminate");
                    break;

                default:
                    RaisePropertyChanged("CompressorIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Notify that the channel was modified in the common section.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Delay_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            // DelayStatus depends only on Enable. Other delay properties, such as the timing, can
            // change only DelayIndeterminate.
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
        /// Notify that the channel was modified in the common section.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Limiter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            // LimiterStatus depends only on Enable. A change to soft clip or threshold can change
            // only LimiterIndeterminate.
            switch (e.PropertyName)
            {
                case "Enable":
                case "Limiter":
                    RaisePropertyChanged("LimiterStatus");
                    RaisePropertyChanged("LimiterIndeterminate");
                    break;

                default:
                    RaisePropertyChanged("LimiterIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Handles change events from every channel's graphic equalizer. EqAction and a
        /// whole-equalizer change refresh EqActionStatus. All other names, including band changes,
        /// raise EqIndeterminate, whose getter checks both the action and every band's filter
        /// value.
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

                default:
                    RaisePropertyChanged("EqIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Handles change events from every filter of every channel. Only the listed filter
        /// properties refresh FilterStatus and FiltersIndeterminate. Any other name raises nothing,
        /// although _remoteChange is still set and cleared.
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
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Meters are disabled before the handlers are detached, while Reference is still valid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CSpeakerOutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CSpeakerOutput).AudioPresence.Enable = false;
            }
            // Handlers are removed only from channels now in _channels. Channels that left the
            // collection earlier already had their channel handler detached by
            // _channels_CollectionChanged.
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            foreach (CSpeakerOutput chSpeaker in _channels.Select(p => p.GetRoomRObject()))
            {
                chSpeaker.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                chSpeaker.Compressor.PropertyChanged -= Compressor_PropertyChanged;
                chSpeaker.Delay.PropertyChanged -= Delay_PropertyChanged;
                chSpeaker.GraphicEqualizer.PropertyChanged -= GraphicEqualizer_PropertyChanged;
                chSpeaker.Limiter.PropertyChanged -= Limiter_PropertyChanged;
                foreach (CFilter filter in chSpeaker.Filters)
                    filter.PropertyChanged -= filter_PropertyChanged;
            }
            // The base class is disposed last, after Reference has been used to switch off
            // metering and the channel list has been used to detach handlers.
            base.Dispose(disposing);
        }

        protected override void ReferenceChanging()
        {
            // Meters are switched off on the outgoing reference before the base class replaces it.
            // ReferenceChanged then switches them on for the new one.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CSpeakerOutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CSpeakerOutput).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Mirrors the enable step in InitializeContructor for the reference now in place. This
        /// keeps metering active on exactly one bound channel at a time.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CSpeakerOutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CSpeakerOutput).AudioPresence.Enable = true;
            }
        }

        #endregion

        #region Exposed Properties

#region Mute

        public EActiveState Mute
        {
            // The reference's byte is converted by Helpers.Common.ByteToIsCheckedState. The view
            // therefore always shows the reference's state, even when other channels differ, and
            // MuteIndeterminate tells the view that they differ.
            get { return ReferenceMute(); }
            set
            {
                // A write that comes back from a channel change notification is ignored, so a
                // remote update does not fan out to other channels.
                if (_remoteChange) return;
                // Precedence: a group in edit mode writes once under the group stamp. Otherwise
                // auto-apply writes to every selected channel, and otherwise only the reference
                // channel is written.
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal) SetGroupMute(value);
                else if (IsAutoApply) SetCommonMute(value);
                else SetReferenceMute(value);
            }
        }

        public bool MuteIndeterminate
        {
            get
            {
                // The first channel's value is the baseline, so an empty selection reports false
                // (not mixed).
                bool firstValueSelected = true;
                byte tempValue = 0;
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (firstValueSelected)
                    {
                        tempValue = channelRef.Mute;
                        firstValueSelected = false;
                    }
                    // For mutes 1, 1, 0 the first channel sets the baseline 1, the second matches
                    // and the third returns true at once. Any channels after the first mismatch
                    // are not read.
                    if (channelRef.Mute != tempValue) return true;
                }
                return false;
            }
        }

        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CSpeakerOutput).Mute);
        }

        /// <summary>
        /// Converts once and writes the same byte to every channel. A change notification coming
        /// back from a channel only refreshes the view, because _remoteChange is set while the view
        /// re-reads and keeps its write-back from reaching this method again.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte commonValue = Helpers.Common.ActiveStateToByte(value);
            foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                channelRef.Mute = commonValue;
        }

        /// <summary>
        /// Only the reference's room object is written. The other channels keep their own values,
        /// so MuteIndeterminate can turn true after this call.
        /// </summary>
        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CSpeakerOutput).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        private void SetGroupMute(EActiveState value)
        {
            // In group edit mode, the group name and ID are stamped on the reference before the
            // write and cleared after it. A single write to the reference then carries the group
            // identity instead of touching each channel. The cleanup must always follow the write,
            // or later single-channel edits would still carry the group.
            base.Reference.GroupName = ChannelName;
            base.Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CSpeakerOutput).Mute = Helpers.Common.ActiveStateToByte(value);
            base.Reference.GroupName = string.Empty;
            base.Reference.GroupID = 0;
        }

#endregion
        #region Gain

        /// <summary>
        /// Decimal gain is passed to the channel objects without conversion and follows the same
        /// group, auto-apply and reference precedence as Mute.
        /// </summary>
        public decimal Gain
        {
            get { return ReferenceGain(); }
            set
            {
                if (_remoteChange) return;
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal) SetGroupGain(value);
                else if (IsAutoApply) SetCommonGain(value);
                else SetReferenceGain(value);
            }
        }

        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CSpeakerOutput).Gain;
        }

        private void SetCommonGain(decimal value)
        {
            foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                channelRef.Gain = value;
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CSpeakerOutput).Gain = value;
        }

        /// <summary>
        /// Uses the same stamp, write and clear sequence as SetGroupMute, so the single write to
        /// the reference carries the group identity and the reference is unstamped afterwards.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            base.Reference.GroupID = GroupID;
            base.Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CSpeakerOutput).Gain = value;
            base.Reference.GroupName = string.Empty;
            base.Reference.GroupID = 0;
        }

        public decimal Gain_Min
        {
            get
            {
                // These are fixed slider bounds in dB: -65 to +20 in steps of 0.5, which gives 170
                // steps. They are separate from the per-channel GainMin and GainMax.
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
        /// Nothing is cached. Each read calls GetGainIndeterminate, which walks all channels again.
        /// </summary>
        public bool GainIndeterminate
        { get { return GetGainIndeterminate(); } }

        private bool GetGainIndeterminate()
        {
            // Example: two channels both at gain 0, one with range -65 to 20 and the other -65 to
            // 10. The gain and the minimum match, but the maximum differs, so the method returns
            // true.
            bool firstValueSelected = true;
            decimal tempGain = 0, tempGainMin = 0, tempGainMax = 0;
            foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstValueSelected)
                {
                    tempGain = channelRef.Gain;
                    tempGainMin = channelRef.GainMin;
                    tempGainMax = channelRef.GainMax;
                    firstValueSelected = false;
                }
                // Gain counts as mixed when gain, min or max differs, so a range mismatch also
                // marks the gain field.
                if (channelRef.Gain != tempGain || channelRef.GainMin != tempGainMin || channelRef.GainMax != tempGainMax) return true;
            }
            return false;
        }

        /// <summary>
        /// The lower bound of each channel's own gain range, separate from the fixed Gain_Min
        /// slider bound. Writes follow the same precedence as Gain.
        /// </summary>
        public decimal GainMin
        {
            get { return ReferenceGainMin(); }
            set
            {
                if (_remoteChange) return;
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal) SetGroupGainMin(value);
                else if (IsAutoApply) SetCommonGainMin(value);
                else SetReferenceGainMin(value);
            }
        }

        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CSpeakerOutput).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                channelRef.GainMin = value;
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CSpeakerOutput).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            base.Reference.GroupID = GroupID;
            base.Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CSpeakerOutput).GainMin = value;
            base.Reference.GroupName = string.Empty;
            base.Reference.GroupID = 0;
        }

        /// <summary>
        /// The upper bound of each channel's own gain range, separate from the fixed Gain_Max
        /// slider bound. Writes follow the same precedence as Gain.
        /// </summary>
        public decimal GainMax
        {
            get { return ReferenceGainMax(); }
            set
            {
                if (_remoteChange) return;
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal) SetGroupGainMax(value);
                else if (IsAutoApply) SetCommonGainMax(value);
                else SetReferenceGainMax(value);
            }
        }

        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CSpeakerOutput).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                channelRef.GainMax = value;
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CSpeakerOutput).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            base.Reference.GroupID = GroupID;
            base.Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CSpeakerOutput).GainMax = value;
            base.Reference.GroupName = string.Empty;
            base.Reference.GroupID = 0;
        }

        /// <summary>
        /// True only when a bound differs. Unlike GainIndeterminate, two channels that share the
        /// range -65 to 20 but have gains of -10 and -20 report false here.
        /// </summary>
        public bool RangeIndeterminate
        { get { return GetRangeIndeterminate(); } }
        private bool GetRangeIndeterminate()
        {
            bool firstValueSelected = true;
            decimal tempGainMax = 0, tempGainMin = 0;
            foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstValueSelected)
                {
                    tempGainMax = channelRef.GainMax;
                    tempGainMin = channelRef.GainMin;
                    firstValueSelected = false;
                }
                if (channelRef.GainMax != tempGainMax || channelRef.GainMin != tempGainMin) return true;
            }
            return false;
        }
#endregion

        #region Channel Color Property
        public System.Windows.Media.Brush ChannelColor
        {
            get
            {
                // The group brush tells a group panel apart from a single-channel panel.
                if (_propertyType == EPropertyType.Group) return (Brush)System.Windows.Application.Current.Resources["SpeakerOutputGroupColorBrush"];
                else return (Brush)System.Windows.Application.Current.Resources["SpeakerOutputColorBrush"];
            }
        }
        #endregion

        #region Compressor

        /// <summary>
        /// Reflects only the reference compressor's Enable byte, converted to EActiveState. Every
        /// other compressor setting affects only CompressorIndeterminate.
        /// </summary>
        public EActiveState CompressorStatus
        {
            get { return ReferenceCompressorStatus(); }
        }

        /// <summary>
        /// Compares enable, gain, threshold, attack, ratio, release, delay enable and delay time of
        /// every channel's compressor against the first channel's. The first difference returns
        /// true, and an empty selection returns false.
        /// </summary>
        public bool CompressorIndeterminate
        {
            get
            {
                bool firstValueSelected = true;
                // CompressorGroup is captured but never compared, so channels that differ only in
                // that value still read as equal.
                byte tempCompEnable = 0, tempCompGroup = 0, tempCompRatio = 0, tempDelayEnable = 0;
                decimal tempGain = 0, tempThreshold = 0, tempDelayTime = 0;
                ushort tempAttack = 0, tempRelease = 0;
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (firstValueSelected)
                    {
                        tempCompEnable = channelRef.Compressor.Enable;
                        tempCompGroup = channelRef.Compressor.CompressorGroup;
                        tempGain = channelRef.Compressor.Gain;
                        tempThreshold = channelRef.Compressor.Threshold;
                        tempAttack = channelRef.Compressor.Attack;
                        tempCompRatio = channelRef.Compressor.CompressorRatio;
                        tempRelease = channelRef.Compressor.Release;
                        tempDelayEnable = channelRef.Compressor.DelayEnable;
                        tempDelayTime = channelRef.Compressor.DelayTime;
                        firstValueSelected = false;
                    }
                    if (channelRef.Compressor.Enable != tempCompEnable
                        || channelRef.Compressor.Gain != tempGain
                        || channelRef.Compressor.Threshold != tempThreshold
                        || channelRef.Compressor.Attack != tempAttack
                        || channelRef.Compressor.CompressorRatio != tempCompRatio
                        || channelRef.Compressor.Release != tempRelease
                        || channelRef.Compressor.DelayEnable != tempDelayEnable
                        || channelRef.Compressor.DelayTime != tempDelayTime
                        )
                        return true;
                }
                return false;
            }
        }

        private EActiveState ReferenceCompressorStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CSpeakerOutput).Compressor.Enable);
        }
        #endregion

        #region Delay

        /// <summary>
        /// Shows the reference delay's Enable state. Two channels that are both enabled, with
        /// timings of 5 and 10, give On here while DelayIndeterminate reports true.
        /// </summary>
        public EActiveState DelayStatus
        {
            get { return ReferenceDelayStatus(); }
        }

        public bool DelayIndeterminate
        {
            get
            {
                bool firstValueSelected = true;
                byte tempDelayEnable = 0;
                decimal tempDelayTiming = 0;
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (firstValueSelected)
                    {
                        tempDelayEnable = channelRef.Delay.Enable;
                        tempDelayTiming = channelRef.Delay.DelayTiming;
                        firstValueSelected = false;
                    }
                    if (channelRef.Delay.Enable != tempDelayEnable
                        || channelRef.Delay.DelayTiming != tempDelayTiming
                        )
                        return true;
                }
                return false;
            }
        }

        private EActiveState ReferenceDelayStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CSpeakerOutput).Delay.Enable);
        }
        #endregion

        #region Polarity

        /// <summary>
        /// Uses the same precedence as Mute, with the polarity byte converted through
        /// Helpers.Common in both directions.
        /// </summary>
        public EActiveState Polarity
        {
            get { return ReferencePolarity(); }
            set
            {
                if (_remoteChange) return;
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal) SetGroupPolarity(value);
                else if (IsAutoApply) SetCommonPolarity(value);
                else SetReferencePolarity(value);
            }
        }

        /// <summary>
        /// Uses the same first-channel baseline as MuteIndeterminate, applied to the Polarity byte.
        /// </summary>
        public bool PolarityIndeterminate
        {
            get
            {
                bool firstValueSelected = true;
                byte tempValue = 0;
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (firstValueSelected)
                    {
                        tempValue = channelRef.Polarity;
                        firstValueSelected = false;
                    }
                    if (channelRef.Polarity != tempValue) return true;
                }
                return false;
            }
        }

        private EActiveState ReferencePolarity()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CSpeakerOutput).Polarity);
        }

        private void SetCommonPolarity(EActiveState value)
        {
            byte commonValue = Helpers.Common.ActiveStateToByte(value);
            foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                channelRef.Polarity = commonValue;
        }

        private void SetReferencePolarity(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CSpeakerOutput).Polarity = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Uses the same stamp, write and clear sequence as the other group setters, so later
        /// single-channel writes to the reference carry no group identity.
        /// </summary>
        private void SetGroupPolarity(EActiveState value)
        {
            base.Reference.GroupID = GroupID;
            base.Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CSpeakerOutput).Polarity = Helpers.Common.ActiveStateToByte(value);
            base.Reference.GroupName = string.Empty;
            base.Reference.GroupID = 0;
        }
        #endregion

        #region EQ

        /// <summary>
        /// Reads only the reference equalizer's EqAction byte. Band values do not affect it.
        /// </summary>
        public EActiveState EqActionStatus
        {
            get { return ReferenceEqActionStatus(); }
        }

        /// <summary>
        /// True when either the EQ action or any band's filter value differs between channels. Both
        /// parts are evaluated on each read.
        /// </summary>
        public bool EqIndeterminate
        {
            get { return EqActionIndeterminate || EqFilterIndeterminate; }
        }

        /// <summary>
        /// Compares each channel's EqAction with the first channel's. An empty or single-channel
        /// selection returns false.
        /// </summary>
        public bool EqActionIndeterminate
        {
            get
            {
                bool firstValueSelected = true;
                byte tempValue = 0;
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (firstValueSelected)
                    {
                        tempValue = channelRef.GraphicEqualizer.EqAction;
                        firstValueSelected = false;
                    }
                    if (channelRef.GraphicEqualizer.EqAction != tempValue) return true;
                }
                return false;
            }
        }

        public bool EqFilterIndeterminate
        {
            // Each band's EqFilter is compared across all channels, indexed by the band's ID.
            // Every channel must therefore have at least as many EQ bands as the reference has, or
            // the index throws.
            get
            {
                bool firstValueSelected = true;
                decimal tempValue = 0;
                foreach (CEQBand band in (Reference?.GetRoomRObject() as CSpeakerOutput).GraphicEqualizer.EQBand)
                {
                    // The flag is reset for each band so that the first channel's value for this
                    // band becomes the baseline.
                    firstValueSelected = true;
                    foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                    {
                        if (firstValueSelected)
                        {
                            tempValue = ((IHaveRGraphicEqualizer)channelRef).GraphicEqualizer.EQBand[(int)band.ID].EqFilter;
                            firstValueSelected = false;
                        }
                        // For three channels whose band EqFilter values are 0, 0 and 1.5, the
                        // baseline 0 is matched once and the third value returns true. Later bands
                        // are not checked.
                        if (((IHaveRGraphicEqualizer)channelRef).GraphicEqualizer.EQBand[(int)band.ID].EqFilter != tempValue) return true;
                    }
                }
                return false;
            }
        }

        private EActiveState ReferenceEqActionStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CSpeakerOutput).GraphicEqualizer.EqAction);
        }
        #endregion

        #region Filter

        public EActiveState FilterStatus
        {
            get
            {
                // Filters are On when at least one filter has a nonzero type and Enable == 1. A
                // type of 0 counts as no filter even when it is enabled.
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                    if (filter.FilterType != 0 &&
                        filter.Enable == 1)
                        return EActiveState.On;
                // Reached when the reference has no filters, or when each of its filters is type 0
                // or not enabled. The other channels' filters are never consulted for this status.
                return EActiveState.Off;
            }
        }

        public bool FiltersIndeterminate
        {
            get
            {
                // The loop bound comes from the reference's filter count, but channel 0 is the
                // baseline and every channel is indexed by i. All channels must have at least that
                // many filters.
                for (int i = 0; i < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                    for (int n = 1; n < _channels.Count; n++)
                        if (!(_channels[n].GetRoomRObject() as IHaveRFilters).Filters[i].Equals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i])) return true;
                // With one channel the inner loop never runs, so a single selection is never
                // mixed. What counts as a difference between two filters is decided by
                // CFilter.Equals.
                return false;
            }
        }
        #endregion

        #region Limiter

        /// <summary>
        /// Reads only the reference limiter's Enable byte. Soft clip and threshold affect only
        /// LimiterIndeterminate.
        /// </summary>
        public EActiveState LimiterStatus
        {
            get { return ReferenceLimiterStatus(); }
        }

        private EActiveState ReferenceLimiterStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CSpeakerOutput).Limiter.Enable);
        }

        /// <summary>
        /// Compares enable, soft-clip enable and threshold of every channel's limiter against the
        /// first channel's, and returns true at the first difference.
        /// </summary>
        public bool LimiterIndeterminate
        {
            get
            {
                bool firstValueSelected = true;
                byte tempLimiterEnable = 0, tempSoftClip = 0;
                decimal tempThreshold = 0;

                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (firstValueSelected)
                    {
                        tempLimiterEnable = channelRef.Limiter.Enable;
                        tempSoftClip = channelRef.Limiter.EnableSoftClip;
                        tempThreshold = channelRef.Limiter.Threshold;
                        firstValueSelected = false;
                    }
                    if (channelRef.Limiter.Enable != tempLimiterEnable
                        || channelRef.Limiter.EnableSoftClip != tempSoftClip
                        || channelRef.Limiter.Threshold != tempThreshold
                        )
                        return true;
                }
                return false;
            }
        }
        #endregion

        #region Metering
        /// <summary>
        /// Meter levels come only from the reference's room object. These properties have no setter
        /// and are refreshed when channel_PropertyChanged sees the matching level name.
        /// </summary>
        public decimal PostProcessMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CSpeakerOutput).PostProcessMeter.Level; }
        }

        public decimal PostGainMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CSpeakerOutput).PostGainMeter.Level; }
        }

        public decimal PreGainMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CSpeakerOutput).PreGainMeter.Level; }
        }

        /// <summary>
        /// The raw PresenceValue is cast straight to EAudioPresenceValue. Casting to an enum does
        /// no range check, so a value with no named member passes through as a number.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CSpeakerOutput).AudioPresence.PresenceValue; }
        }
        #endregion
        /// <summary>
        /// Output references are offered only for a single channel. ShowOutputRefs repeats the same
        /// check before it opens its dialog.
        /// </summary>
        public bool IsRefsVisible
        {
            get { return _propertyType == EPropertyType.Single; }
        }
        #region View/Popup Commands

        /// <summary>
        /// CanExecute is always true for the view and popup commands. The command parameter is the
        /// control the dialog is placed against, and a null parameter makes the command do nothing.
        /// </summary>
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

        public ICommand CompressorProperties
        {
            get
            {
                if (_compressorCommand == null)
                {
                    _compressorCommand = new RelayCommand(param => this.ShowCompressorProperties(param), param => true);
                }
                return _compressorCommand;
            }
        }

        public ICommand DelayProperties
        {
            get
            {
                if (_delayCommand == null)
                {
                    _delayCommand = new RelayCommand(param => this.ShowDelayProperties(param), param => true);
                }
                return _delayCommand;
            }
        }

        public ICommand GraphicEQProperties
        {
            get
            {
                if (_graphicEQCommand == null)
                {
                    _graphicEQCommand = new RelayCommand(param => this.ShowGraphicEQProperties(param), param => true);
                }
                return _graphicEQCommand;
            }
        }

        public ICommand LimiterProperties
        {
            get
            {
                if (_limiterCommand == null)
                {
                    _limiterCommand = new RelayCommand(param => this.ShowLimiterProperties(param), param => true);
                }
                return _limiterCommand;
            }
        }

        #endregion
        #region Apply To All Commands

        /// <summary>
        /// Copies the reference's filters to the other channels. In group edit mode it instead
        /// passes each reference filter's own payload back to that filter's SetPayloadData while
        /// the group stamp is set.
        /// </summary>
        public System.Windows.Input.ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null) _applyRefFilterCommand =
                    new RelayCommand(param => ExecuteApplyRefFilterCommand(param), param => CanApplyRefFilterCommand(param));
                return _applyRefFilterCommand;
            }
        }
        /// <summary>
        /// In group edit mode the group is stamped on the reference for the whole loop and on each
        /// filter around its own write, and both stamps are cleared afterwards. Otherwise each
        /// channel's filter i receives reference filter i's payload, so the reference needs at
        /// least as many filters as every channel.
        /// </summary>
        private void ExecuteApplyRefFilterCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // An empty channel list skips the group write. When the method runs through the
                // command, CanExecute already requires at least two channels.
                if (_channels.Count > 0)
                {
                    base.Reference.GroupID = GroupID;
                    base.Reference.GroupName = ChannelName;
                    // The loop count comes from channel 0, but every index is into the reference's
                    // filters. The reference must therefore have at least as many filters as
                    // channel 0.
                    for (int i = 0; i < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                    {
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = GroupID;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = ChannelName;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = string.Empty;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = 0;
                    }
                    // Cleared only after every filter has been written, so the reference's group
                    // stamp spans the whole loop.
                    base.Reference.GroupName = string.Empty;
                    base.Reference.GroupID = 0;
                }

            }
            else
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                    for (int i = 0; i < (channelRef as IHaveRFilters).Filters.Count; i++)
                        (channelRef as IHaveRFilters).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
            // Only the indeterminate flag is raised here. Per-channel filter changes raise
            // FilterStatus through filter_PropertyChanged.
            RaisePropertyChanged("FiltersIndeterminate");
        }
        /// <summary>
        /// Copying needs at least one channel besides the reference.
        /// </summary>
        public bool CanApplyRefFilterCommand(object e)
        {
            return _channels.Count > 1;
        }
        public System.Windows.Input.ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null) _applyRefGainCommand =
                    new RelayCommand(param => ExecuteApplyRefGainCommand(param), param => CanApplyRefGainCommand(param));
                return _applyRefGainCommand;
            }
        }
        /// <summary>
        /// In group edit mode the reference's gain, max and min are assigned to themselves while
        /// the group stamp is set, so the three setters run with the group identity attached.
        /// Otherwise each channel receives the reference's three values.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    base.Reference.GroupID = GroupID;
                    base.Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CSpeakerOutput).Gain = (Reference?.GetRoomRObject() as CSpeakerOutput).Gain;
                    (Reference?.GetRoomRObject() as CSpeakerOutput).GainMax = (Reference?.GetRoomRObject() as CSpeakerOutput).GainMax;
                    (Reference?.GetRoomRObject() as CSpeakerOutput).GainMin = (Reference?.GetRoomRObject() as CSpeakerOutput).GainMin;
                    base.Reference.GroupName = string.Empty;
                    base.Reference.GroupID = 0;
                }
            }
            else
            {
                // Each channel receives the gain before its bounds. For a moment, a channel can
                // hold the reference's gain together with its own old range.
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                {
                    channelRef.Gain = (Reference?.GetRoomRObject() as CSpeakerOutput).Gain;
                    channelRef.GainMax = (Reference?.GetRoomRObject() as CSpeakerOutput).GainMax;
                    channelRef.GainMin = (Reference?.GetRoomRObject() as CSpeakerOutput).GainMin;
                }
            }
            // Only GainIndeterminate is raised here. RangeIndeterminate and the gain values are
            // refreshed only through channel_PropertyChanged when the channels report their
            // changes.
            RaisePropertyChanged("GainIndeterminate");
        }
        /// <summary>
        /// Like the other apply commands, this is enabled only when _channels holds at least two
        /// channels.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }
        public System.Windows.Input.ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null) _applyRefMuteCommand =
                    new RelayCommand(param => ExecuteApplyRefMuteCommand(param), param => CanApplyRefMuteCommand(param));
                return _applyRefMuteCommand;
            }
        }
        /// <summary>
        /// The raw Mute byte is copied, so each channel gets exactly the reference's byte with no
        /// conversion through EActiveState. The group path assigns the reference's own value to
        /// itself under the group stamp, as the gain command does.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    base.Reference.GroupID = GroupID;
                    base.Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CSpeakerOutput).Mute = (Reference?.GetRoomRObject() as CSpeakerOutput).Mute;
                    base.Reference.GroupName = string.Empty;
                    base.Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                    channelRef.Mute = (Reference?.GetRoomRObject() as CSpeakerOutput).Mute;
            }
            RaisePropertyChanged("MuteIndeterminate");
        }
        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }
        public System.Windows.Input.ICommand ApplyRefCompressorCommand
        {
            get
            {
                if (_applyRefCompressorCommand == null) _applyRefCompressorCommand =
                    new RelayCommand(param => ExecuteApplyRefCompressorCommand(param), param => CanApplyRefCompressorCommand(param));
                return _applyRefCompressorCommand;
            }
        }
        /// <summary>
        /// Unlike the gain and mute commands, the group stamp here goes on the reference's
        /// compressor object instead of the reference channel, and the compressor's payload is
        /// passed back to its SetPayloadData. Otherwise each channel's compressor receives the
        /// reference compressor's payload.
        /// </summary>
        private void ExecuteApplyRefCompressorCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = GroupID;
                    (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.SetPayloadData((Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Payload, true, true);
                    (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupName = string.Empty;
                    (Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.GroupID = 0;
                }
            }
            else
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                    (channelRef as IHaveRCompressor).Compressor.SetPayloadData((Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Payload, true, true);
            RaisePropertyChanged("CompressorIndeterminate");
        }
        public bool CanApplyRefCompressorCommand(object e)
        {
            return _channels.Count > 1;
        }
        public System.Windows.Input.ICommand ApplyRefDelayCommand
        {
            get
            {
                if (_applyRefDelayCommand == null) _applyRefDelayCommand =
                    new RelayCommand(param => ExecuteApplyRefDelayCommand(param), param => CanApplyRefDelayCommand(param));
                return _applyRefDelayCommand;
            }
        }
        /// <summary>
        /// Uses the same scheme as the compressor command, with the group stamp placed on the
        /// reference's delay object.
        /// </summary>
        private void ExecuteApplyRefDelayCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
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
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                    (channelRef as IHaveRDelay).Delay.SetPayloadData((Reference?.GetRoomRObject() as IHaveRDelay).Delay.Payload, true, true);
            RaisePropertyChanged("DelayIndeterminate");
        }
        public bool CanApplyRefDelayCommand(object e)
        {
            return _channels.Count > 1;
        }
        public System.Windows.Input.ICommand ApplyRefGraphicEQCommand
        {
            get
            {
                if (_applyRefGraphicEQCommand == null) _applyRefGraphicEQCommand =
                    new RelayCommand(param => ExecuteApplyRefGraphicEQCommand(param), param => CanApplyRefGraphicEQCommand(param));
                return _applyRefGraphicEQCommand;
            }
        }
        /// <summary>
        /// Uses the same scheme as the compressor command, with the group stamp placed on the
        /// reference's graphic equalizer.
        /// </summary>
        private void ExecuteApplyRefGraphicEQCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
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
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                    (channelRef as IHaveRGraphicEqualizer).GraphicEqualizer.SetPayloadData((Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.Payload, true, true);
            // Only EqFilterIndeterminate is raised here. EqIndeterminate is raised by the
            // equalizer's own change handler.
            RaisePropertyChanged("EqFilterIndeterminate");
        }
        public bool CanApplyRefGraphicEQCommand(object e)
        {
            return _channels.Count > 1;
        }
        public System.Windows.Input.ICommand ApplyRefPolarityCommand
        {
            get
            {
                if (_applyRefPolarityCommand == null) _applyRefPolarityCommand =
                    new RelayCommand(param => ExecuteApplyRefPolarityCommand(param), param => CanApplyRefPolarityCommand(param));
                return _applyRefPolarityCommand;
            }
        }
        /// <summary>
        /// Uses the same scheme as the mute command, applied to the raw Polarity byte.
        /// </summary>
        private void ExecuteApplyRefPolarityCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    base.Reference.GroupID = GroupID;
                    base.Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CSpeakerOutput).Polarity = (Reference?.GetRoomRObject() as CSpeakerOutput).Polarity;
                    base.Reference.GroupName = string.Empty;
                    base.Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                    channelRef.Polarity = (Reference?.GetRoomRObject() as CSpeakerOutput).Polarity;
            }
            RaisePropertyChanged("PolarityIndeterminate");
        }
        public bool CanApplyRefPolarityCommand(object e)
        {
            return _channels.Count > 1;
        }
        public System.Windows.Input.ICommand ApplyRefLimiterCommand
        {
            get
            {
                if (_applyRefLimiterCommand == null) _applyRefLimiterCommand =
                    new RelayCommand(param => ExecuteApplyRefLimiterCommand(param), param => CanApplyRefLimiterCommand(param));
                return _applyRefLimiterCommand;
            }
        }
        /// <summary>
        /// Uses the same scheme as the compressor command, with the group stamp placed on the
        /// reference's limiter object.
        /// </summary>
        private void ExecuteApplyRefLimiterCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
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
                foreach (CSpeakerOutput channelRef in _channels.Select(p => p.GetRoomRObject()))
                    (channelRef as IHaveRLimiter).Limiter.SetPayloadData((Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Payload, true, true);
            RaisePropertyChanged("LimiterIndeterminate");
        }
        public bool CanApplyRefLimiterCommand(object e)
        {
            return _channels.Count > 1;
        }
#endregion
        /// <summary>
        /// Group panels can still execute this command in Normal mode, but ShowOutputRefs then does
        /// nothing because it also requires a single channel.
        /// </summary>
        public System.Windows.Input.ICommand OutputRefsCommand
        {
            get
            {
                if (_outputRefsCommand == null) _outputRefsCommand = new RelayCommand(
                    param => ShowOutputRefs(param),
                    param => EditMode == EEditMode.Normal    // disable in edit mode
                    );
                return _outputRefsCommand;
            }
        }
        private void ShowCompressorProperties(object e)
        {
            // A null parameter does nothing. A parameter that is not a Control reaches the dialog
            // as null through the as cast.
            if (e == null) return;
            System.Windows.Controls.Control dependObj = e as System.Windows.Controls.Control;
            // The detail view model is disposed right after it is built. This returns once its
            // dialog is done, so the dialog has to run inside the constructor.
            var dialog = new CompressorVM(_propertyBase, AdornedLocationElement, dependObj, Reference, IsAutoApply, EditMode, Context);
            if (dialog != null) dialog.Dispose();
        }

        /// <summary>
        /// Follows the same build-then-dispose pattern as ShowCompressorProperties. The reference,
        /// the auto-apply flag, the edit mode and the context are passed to the detail view model
        /// together with the anchor element and the clicked control.
        /// </summary>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null) return;
            System.Windows.Controls.Control dependObj = e as System.Windows.Controls.Control;
            var dialog = new AudioFilterVM(_propertyBase, AdornedLocationElement, dependObj, Reference, IsAutoApply, EditMode, Context);
            if (dialog != null) dialog.Dispose();
        }

        private void ShowDelayProperties(object e)
        {
            if (e == null) return;
            System.Windows.Controls.Control dependObj = e as System.Windows.Controls.Control;
            var dialog = new DelayVM(_propertyBase, AdornedLocationElement, dependObj, Reference, IsAutoApply, EditMode, Context);
            if (dialog != null) dialog.Dispose();
        }

        private void ShowGraphicEQProperties(object e)
        {
            if (e == null) return;
            System.Windows.Controls.Control dependObj = e as System.Windows.Controls.Control;
            var dialog = new GraphicEqualizerVM(_propertyBase, AdornedLocationElement, dependObj, Reference, IsAutoApply, EditMode, Context);
            if (dialog != null) dialog.Dispose();
        }

        private void ShowLimiterProperties(object e)
        {
            if (e == null) return;
            System.Windows.Controls.Control dependObj = e as System.Windows.Controls.Control;
            var dialog = new LimiterVM(_propertyBase, AdornedLocationElement, dependObj, Reference, IsAutoApply, EditMode, Context);
            if (dialog != null) dialog.Dispose();
        }

        private void ShowOutputRefs(object e)
        {
            // Output references exist only for a single channel. For a group this does nothing.
            if (_propertyType == EPropertyType.Single)
            {
                // The logical component is looked up by the reference's channel name.
                var dialog = new ModelDialogs.View.OutputReferencesDlg(KernelMgr, Kernel, PhysicalRoom, PhysicalRoom.GetLogicalComponent(((IRChannel)Reference.GetRoomRObject()).ChannelName));
                // ShowDialog blocks until the dialog closes, and its result is not read.
                dialog.ShowDialog();
            }
        }
        #endregion
    }
}

/*
 * Binds a speaker-output view to one or more channel model objects and carries edits both ways.
 * Getters read the reference channel's model object. Setters send a new value down one of three
 * paths: to the reference tagged with the group ID and name while a group is being edited, to
 * every channel in _channels when auto-apply is on, or to the reference alone. Model change events
 * become PropertyChanged notifications, and _remoteChange is raised meanwhile so setters skip
 * those writes. The Indeterminate properties report whether the channels disagree, and the
 * ApplyRef commands copy the reference's values onto the others.
 */
#region -----USING DIRECTIVES-----
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using ModelIF = Model;
using ModelDialogs.View;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
#endregion

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Works through members it does not declare: _channels, Reference, _propertyType, EditMode,
    /// GroupID, ChannelName and IsAutoApply. Every list-wide member resolves each entry with
    /// GetRoomRObject and casts it to CCTSpeakerOutput, so every entry is expected to hold that
    /// model type.
    /// </summary>
    public class CTSpeakerOutputVM : PropertyBaseVM
    {
        #region -----PRIVATE MEMBERS-----
        /// <summary>
        /// Set to true only while Channel_PropertyChanged or Filter_PropertyChanged runs. While it
        /// is true, the Mute, Gain, GainMin, GainMax and Polarity setters drop their value and
        /// write nothing to any model object, so the notifications those handlers raise cannot flow
        /// back into the model.
        /// </summary>
        bool _remoteChange;
        /// <summary>
        /// Each command is created on the first read of its property and cached in these fields, so
        /// every binding that reads the property later gets the same instance.
        /// </summary>
        RelayCommand _AudioFilterCommand;
        ICommand _applyRefFilterCommand;
        ICommand _applyRefGainCommand;
        ICommand _applyRefMuteCommand;
        ICommand _applyRefPolarityCommand;
        RelayCommand _outputRefsCommand;
        #endregion

        #region -----CONSTRUCTORS-----
        /// <summary>
        /// Always uses the dialog layout; the other overloads take the layout context as an
        /// argument and default to the adorner. Subscribes to the property base's changes before
        /// InitializeContructor builds the view.
        /// </summary>
        public CTSpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // Context must be assigned before InitializeContructor runs, because that method reads
            // it to decide the dialog margin and alignment.
            Context = EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += Property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Lets the caller pick the layout context, but passes no edit mode or runtime-edit flag to
        /// the base.
        /// </summary>
        public CTSpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += Property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Also forwards the edit mode to the base. EditMode later decides whether setters and
        /// ApplyRef commands take the group path, and whether OutputRefsCommand can run.
        /// </summary>
        public CTSpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
                                 EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false) : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += Property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Hands the communication manager, kernel manager, kernel, rooms and config to the base.
        /// ShowOutputRefs later reads KernelMgr, Kernel and PhysicalRoom as inherited properties.
        /// </summary>
        public CTSpeakerOutputVM(ICommunicationManager commMgr, ModelIF.Interfaces.IKernelManager kernelMgr, ModelIF.Kernel kernel, ModelIF.PhysicalRoom physRoom, ModelIF.Subroom subroom, ModelIF.Config config,
                                 IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
                                 EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += Property_PropertyChanged;
            InitializeContructor();
        }
        #endregion

        #region -----PRIVATE METHODS-----
        /// <summary>
        /// Shared by all constructors. Builds the view with this instance as its DataContext and
        /// hooks change events on the channel list, on each channel already in it and on each of
        /// their filters. It then adjusts the layout for dialogs and enables metering on the
        /// reference. Dispose removes the same subscriptions and turns metering back off.
        /// </summary>
        private void InitializeContructor()
        {
            _vChannel = new View.CTSpeakerOutput() { DataContext = this };

            // Channels added to or removed from the list later are handled by
            // _channels_CollectionChanged.
            _channels.CollectionChanged += _channels_CollectionChanged;
            // Both the channel and its filters are subscribed, so a change on any channel or on
            // any of its filters reaches this view model.
            foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged += Channel_PropertyChanged;
                foreach (CFilter filter in channel.Filters)
                    filter.PropertyChanged += Filter_PropertyChanged;
            }

            // In a dialog the view gets a 10-unit bottom margin and is left-aligned.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // ShowAudioFilterProperties passes this inner viewBox to AudioFilterVM as the adorned
            // location element.
            AdornedLocationElement = (_vChannel as View.CTSpeakerOutput).viewBox;

            //if metering is available in a_reference and its model, then turn it on
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTSpeakerOutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCTSpeakerOutput).AudioPresence.Enable = true;
            }
        }
        #endregion

        #region -----EVENT HANDLING-----
        /// <summary>
        /// Passes on only Name and LiveStatus changes from the property base, under the same names.
        /// Other property-base changes are ignored.
        /// </summary>
        private void Property_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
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
        /// Keeps channel subscriptions in step with the list: new items get Channel_PropertyChanged
        /// and removed items lose it. A Reset notification carries neither NewItems nor OldItems,
        /// so in that case neither branch runs.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (CCTSpeakerOutput channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged += Channel_PropertyChanged;
            if (e.OldItems != null)
                foreach (CCTSpeakerOutput channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged -= Channel_PropertyChanged;
        }

        /// <summary>
        /// Turns a model change on any channel into view notifications. Related names are raised
        /// together because the Indeterminate getters read several model fields. For example, a
        /// GainMin change alters GainIndeterminate and RangeIndeterminate as well as GainMin
        /// itself.
        /// </summary>
        private void Channel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Held true across the whole switch, so any setter reached through these notifications
            // returns without writing. It is cleared once the switch ends.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "ChannelName":
                    RaisePropertyChanged("ChannelName");
                    break;
                // MuteIndeterminate compares mute bytes across channels, so it is refreshed along
                // with Mute.
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                // All three gain names share one case. GainIndeterminate compares gain and both
                // limits together, and RangeIndeterminate compares the two limits.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                case "Name":
                    RaisePropertyChanged("Name");
                    break;
                case "Polarity":
                    RaisePropertyChanged("Polarity");
                    RaisePropertyChanged("PolarityIndeterminate");
                    break;
                // Meter and presence values pass through under their own names, which match this
                // class's read-only properties.
                case "PostProcessMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "PreGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                // An empty property name tells WPF bindings that every property changed, so a
                // whole-object update refreshes the entire view.
                case "CTSpeakerOutput":
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// A change to a filter's type, gain, frequency, bandwidth, slope, subtype, enable flag or
        /// the whole filter only affects the two filter summaries. That is why only FilterStatus
        /// and FiltersIndeterminate are raised.
        /// </summary>
        private void Filter_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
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

        #region -----PROTECTED METHODS-----
        /// <summary>
        /// Reverses InitializeContructor. Metering on the reference is switched off first, then the
        /// list, property-base, channel and filter handlers are removed, and base disposal comes
        /// last. Without the removals, each model object's event would keep a reference to this
        /// instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //if metering is available in reference and its model, then turn it off
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTSpeakerOutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCTSpeakerOutput).AudioPresence.Enable = false;
            }

            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= Property_PropertyChanged;

            foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged -= Channel_PropertyChanged;
                foreach (CFilter filter in channel.Filters)
                    filter.PropertyChanged -= Filter_PropertyChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Turn off metering when the reference is changing
        /// </summary>
        protected override void ReferenceChanging()
        {
            //if metering is available in reference and its model, then turn it off
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTSpeakerOutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCTSpeakerOutput).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Turn on metering when the reference has changed
        /// </summary>
        protected override void ReferenceChanged()
        {
            //if metering is available in reference and its model, then turn it on
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTSpeakerOutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCTSpeakerOutput).AudioPresence.Enable = true;
            }
        }
        #endregion

        #region -----PUBLIC PROPERTIES-----
        /// <summary>
        /// Reads the reference's mute byte as an EActiveState. A write takes one of three paths. If
        /// a group is being edited (group type and a non-Normal edit mode), the reference is
        /// written under the group tags. If auto-apply is on, every channel gets the value.
        /// Otherwise only the reference changes.
        /// </summary>
        public EActiveState Mute
        {
            get { return ReferenceMute(); }
            set
            {
                if (!_remoteChange)
                {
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
        /// True when the channels' mute bytes disagree, using the first channel's byte as the
        /// baseline. For example, bytes 1, 1, 0 return true at the third channel. An empty list or
        /// a single channel returns false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool firstTime = true;
                byte ET = 0;
                foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (firstTime)
                    {
                        ET = channel.Mute;
                        firstTime = false;
                    }
                    if (channel.Mute != ET)
                        return true;
                }
                return false;
            }
        }
        EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTSpeakerOutput).Mute);
        }
        /// <summary>
        /// Converts the state to a byte once, then writes that byte to every channel in the list.
        /// </summary>
        void SetCommonMute(EActiveState value)
        {
            byte p = Helpers.Common.ActiveStateToByte(value);
            foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Mute = p;
        }
        void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).Mute = Helpers.Common.ActiveStateToByte(value);
        }
        /// <summary>
        /// Tags the reference with this group's name and ID for the one write only, then resets
        /// them to an empty name and ID 0. Later writes through the reference therefore carry no
        /// group tag. Every SetGroup method and the group branch of each ApplyRef command use the
        /// same bracket.
        /// </summary>
        void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).Mute = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Reads the reference's decimal gain and sends writes down the same three paths as Mute.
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
        decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CCTSpeakerOutput).Gain;
        }
        /// <summary>
        /// Writes the same gain to every channel, whatever limits each one has.
        /// </summary>
        void SetCommonGain(decimal value)
        {
            foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Gain = value;
        }
        void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).Gain = value;
        }
        void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed control limits: -65000/1000 gives -65, Gain_Max gives 20 and Gain_Increment gives
        /// 0.5. They are constants and separate from each channel's own GainMin and GainMax.
        /// </summary>
        public decimal Gain_Min { get { return -65000 / 1000M; } }
        public decimal Gain_Max { get { return 20000 / 1000M; } }
        public decimal Gain_Increment { get { return 500 / 1000M; } }
        public bool GainIndeterminate { get { return GetGainIndeterminate(); } }
        /// <summary>
        /// Returns true at the first channel that differs from the first channel in gain, lower
        /// limit or upper limit. Channels with equal gain but different limits therefore still
        /// count as mixed. An empty list gives false.
        /// </summary>
        bool GetGainIndeterminate()
        {
            bool firstTime = true;
            decimal ET = 0;
            decimal Min = 0;
            decimal Max = 0;
            foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstTime)
                {
                    ET = channel.Gain;
                    Min = channel.GainMin;
                    Max = channel.GainMax;
                    firstTime = false;
                }
                if (channel.Gain != ET || channel.GainMin != Min || channel.GainMax  != Max)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Edits the reference channel's lower gain limit through the same group, auto-apply or
        /// reference-only paths as Gain.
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
            return (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMin;
        }
        void SetCommonGainMin(decimal value)
        {
            foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMin = value;
        }
        void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMin = value;
        }
        void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Edits the upper gain limit with the same three paths as GainMin.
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
            return (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMax;
        }
        void SetCommonGainMax(decimal value)
        {
            foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMax = value;
        }
        void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMax = value;
        }
        void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        

        public bool RangeIndeterminate { get { return GetRangeIndeterminate(); } }
        /// <summary>
        /// Like GetGainIndeterminate but ignores the gain value. Two channels at -10 and -20 with
        /// equal limits give false here and true there.
        /// </summary>
        bool GetRangeIndeterminate()
        {
            bool firstTime = true;
            decimal Min = 0;
            decimal Max = 0;
            foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (firstTime)
                {
                    Max = channel.GainMax;
                    Min = channel.GainMin;
                    firstTime = false;
                }
                if (channel.GainMax != Max || channel.GainMin != Min)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Picks the group or single-channel brush from application resources by property type.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                    return (Brush)Application.Current.Resources["SpeakerOutputGroupColorBrush"];
                else
                    return (Brush)Application.Current.Resources["SpeakerOutputColorBrush"];
            }
        }
        /// <summary>
        /// Stored on the model as a byte and shown as an EActiveState, with the same three write
        /// paths as Mute.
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
        /// Compares polarity bytes against the first channel; an empty list or a single channel
        /// gives false, as in MuteIndeterminate.
        /// </summary>
        public bool PolarityIndeterminate
        {
            get
            {
                bool firstTime = true;
                byte ET = 0;
                foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (firstTime)
                    {
                        ET = channel.Polarity;
                        firstTime = false;
                    }
                    if (channel.Polarity != ET)
                        return true;
                }
                return false;
            }
        }
        EActiveState ReferencePolarity()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTSpeakerOutput).Polarity);
        }
        void SetCommonPolarity(EActiveState value)
        {
            byte p = Helpers.Common.ActiveStateToByte(value);
            foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Polarity = p;
        }
        void SetReferencePolarity(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).Polarity = Helpers.Common.ActiveStateToByte(value);
        }
        void SetGroupPolarity(EActiveState value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTSpeakerOutput).Polarity = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        //Audio filters
        public EActiveState FilterStatus
        {
            // On when at least one of the reference's filters has a non-zero FilterType and Enable
            // equal to 1. An enabled filter of type 0, a disabled filter, or an empty filter list
            // all give Off. Only the reference is inspected.
            get
            {
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                {
                    if (filter.FilterType != 0 && filter.Enable == 1)
                        return EActiveState.On;
                }
                return EActiveState.Off;
            }
        }
        public bool FiltersIndeterminate
        {
            // For each filter index of the reference, compares that filter on every channel after
            // the first with the filter at the same index on channel 0, using Equals, and returns
            // true at the first mismatch. With zero or one channel the inner loop never runs, so
            // the result is false. Every channel needs at least as many filters as the reference
            // for the indexing to hold.
            get
            {
                for (int f = 0; f < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; f++)
                {
                    for (int c = 1; c < _channels.Count; c++)
                    {
                        if (!(_channels[c].GetRoomRObject() as IHaveRFilters).Filters[f].Equals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[f]))
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Read straight from the reference. The view refreshes it when the model reports
        /// PostProcessMeterLevel through Channel_PropertyChanged.
        /// </summary>
        public decimal PostProcessMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CCTSpeakerOutput).PostProcessMeter.Level; }
        }

        public decimal PreGainMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CCTSpeakerOutput).PreGainMeter.Level; }
        }

        /// <summary>
        /// The model's presence value is cast directly to EAudioPresenceValue, so the two must
        /// share their numbering.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CCTSpeakerOutput).AudioPresence.PresenceValue; }
        }

        /// <summary>
        /// The reference list is offered only for a single channel; ShowOutputRefs checks the same
        /// condition.
        /// </summary>
        public bool IsRefsVisible { get { return _propertyType == EPropertyType.Single; } }
        #endregion

        #region -----COMMANDS-----
        /// <summary>
        /// Opens the filter editor; it can always execute.
        /// </summary>
        public ICommand AudioFilterProperties
        {
            get
            {
                if (_AudioFilterCommand == null)
                {
                    _AudioFilterCommand = new RelayCommand(param => ShowAudioFilterProperties(param), param => true);
                }
                return _AudioFilterCommand;
            }
        }

        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                {
                    _applyRefFilterCommand = new RelayCommand(param => ExecuteApplyRefFilterCommand(param), param => CanApplyRefFilterCommand(param));
                }

                return _applyRefFilterCommand;
            }
        }

        /// <summary>
        /// Copies the reference's filter settings across the channels, then raises
        /// FiltersIndeterminate so the mixed-state indicator is re-evaluated.
        /// </summary>
        private void ExecuteApplyRefFilterCommand(object e)
        {
            //Allow the app to move to a busy state
            UIServices.SetBusyState();

            // Group branch: the reference is tagged with the group ID and name around the whole
            // loop. Each of its filters is tagged too, given back its own payload through
            // SetPayloadData, and untagged again.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    // The loop count comes from channel 0's filter list while the indexing goes
                    // into the reference's filters, so both lists must be at least this long.
                    for (int f = 0; f < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; f++)
                    {
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].GroupID = GroupID;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].GroupName = ChannelName;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].Payload, true, true);
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].GroupName = string.Empty;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].GroupID = 0;
                    }
                    // The group tags come off the reference only after every filter has been
                    // reissued.
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Non-group branch: each channel's filter f receives the payload of the
                // reference's filter f.
                foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    var filters = channel as IHaveRFilters;
                    for (int f = 0; f < filters.Filters.Count; f++)
                        filters.Filters[f].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[f].Payload, true, true);
                }
            }
            RaisePropertyChanged("FiltersIndeterminate");
        }

        /// <summary>
        /// Enabled only with two or more channels, so there is at least one channel besides the
        /// reference to copy to.
        /// </summary>
        public bool CanApplyRefFilterCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand(param => ExecuteApplyRefGainCommand(param), param => CanApplyRefGainCommand(param));
                }

                return _applyRefGainCommand;
            }
        }
        /// <summary>
        /// Copies Gain, GainMax and GainMin from the reference. In the group branch, the
        /// reference's own values are assigned back to it while it carries the group tags, so each
        /// assignment runs under this group's ID and name without changing the value.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            //Allow the app to move to a busy state
            UIServices.SetBusyState();

            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CCTSpeakerOutput).Gain = (Reference?.GetRoomRObject() as CCTSpeakerOutput).Gain;
                    (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMax = (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMax;
                    (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMin = (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Non-group branch: each channel gets the reference's gain, then its upper limit,
                // then its lower limit, in that order.
                foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = (Reference?.GetRoomRObject() as CCTSpeakerOutput).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CCTSpeakerOutput).GainMin;
                }
            }
            RaisePropertyChanged("GainIndeterminate");
        }
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                {
                    _applyRefMuteCommand = new RelayCommand(param => ExecuteApplyRefMuteCommand(param), param => CanApplyRefMuteCommand(param));
                }

                return _applyRefMuteCommand;
            }
        }
        /// <summary>
        /// Copies the reference's mute byte. In the group branch, the value is reassigned to the
        /// reference while it carries the group tags. Otherwise it is written to every channel, and
        /// MuteIndeterminate is raised at the end.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            //Allow the app to move to a busy state
            UIServices.SetBusyState();

            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CCTSpeakerOutput).Mute = (Reference?.GetRoomRObject() as CCTSpeakerOutput).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Mute = (Reference?.GetRoomRObject() as CCTSpeakerOutput).Mute;
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }
        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }
        public ICommand ApplyRefPolarityCommand
        {
            get
            {
                if (_applyRefPolarityCommand == null)
                {
                    _applyRefPolarityCommand = new RelayCommand(param => ExecuteApplyRefPolarityCommand(param), param => CanApplyRefPolarityCommand(param));
                }

                return _applyRefPolarityCommand;
            }
        }
        /// <summary>
        /// Copies the reference's polarity byte in the same way as ExecuteApplyRefMuteCommand, then
        /// raises PolarityIndeterminate.
        /// </summary>
        private void ExecuteApplyRefPolarityCommand(object e)
        {
            //Allow the app to move to a busy state
            UIServices.SetBusyState();

            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CCTSpeakerOutput).Polarity = (Reference?.GetRoomRObject() as CCTSpeakerOutput).Polarity;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CCTSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Polarity = (Reference?.GetRoomRObject() as CCTSpeakerOutput).Polarity;
                }
            }
            RaisePropertyChanged("PolarityIndeterminate");
        }
        public bool CanApplyRefPolarityCommand(object e)
        {
            return _channels.Count > 1;
        }
        /// <summary>
        /// Can execute only in Normal edit mode.
        /// </summary>
        public ICommand OutputRefsCommand
        {
            get
            {
                if (_outputRefsCommand == null)
                {
                    _outputRefsCommand = new RelayCommand(param => ShowOutputRefs(param), param => EditMode == EEditMode.Normal);
                }
                return _outputRefsCommand;
            }
        }
        #endregion

        #region -----EVENTS-----
        /// <summary>
        /// Returns at once on a null parameter. Otherwise the parameter is treated as the clicked
        /// control; the cast gives null if it is not a Control. That control is handed to a new
        /// AudioFilterVM together with the adorned element, the reference, the auto-apply flag, the
        /// edit mode and the layout context. The new view model is disposed as soon as its
        /// constructor returns, and this method keeps no reference to it.
        /// </summary>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null) return;
            Control element = e as Control;

            var vm = new AudioFilterVM(_propertyBase, AdornedLocationElement, element, Reference, IsAutoApply, EditMode, Context);

            if (vm != null) vm.Dispose();
        }
        /// <summary>
        /// For a single channel only, opens a modal OutputReferencesDlg for the logical component
        /// the physical room finds under the reference's name. For a group, nothing happens.
        /// </summary>
        private void ShowOutputRefs(object e)
        {
            if (_propertyType == EPropertyType.Single)
            {
                OutputReferencesDlg dlg = new OutputReferencesDlg(KernelMgr, Kernel, PhysicalRoom, PhysicalRoom.GetLogicalComponent(Reference.Name));
                dlg.ShowDialog();
            }
        }
        #endregion
    }
}

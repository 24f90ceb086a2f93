/*
 * Shows one speaker output channel, or a group of them, to a WPF view, and writes the user's edits
 * back to the channel objects. Getters read the room object of the reference channel, and the
 * indeterminate flags compare every channel in _channels against the first one. Setters write to
 * the reference with group tagging, to every channel, or to the reference alone, depending on edit
 * mode and auto-apply. Notifications from the property base, the channels and their filters are
 * passed on as PropertyChanged events, with _remoteChange keeping the setters from writing during
 * that relay. Construction builds the view, hooks handlers and enables meters; Dispose and the
 * reference-change overrides undo or move that setup. Commands copy the reference's values to the
 * other channels and open the filter and output reference dialogs.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using ConsolePreferences;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using System;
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
    /// Every value shown by the view is read from Reference. _channels is the set that the
    /// indeterminate flags, auto-apply writes and apply-reference commands work on.
    /// </summary>
    public class CTHSpeakerOutputVM : PropertyBaseVM
    {
        /// <summary>
        /// Read only by the Mute, Gain, GainMin, GainMax and Polarity setters, and set only inside
        /// Channel_PropertyChanged and Filter_PropertyChanged.
        /// </summary>
        private bool _remoteChange;

        /// <summary>
        /// This overload ignores any caller layout and always uses the dialog layout, which gets a
        /// bottom margin and left alignment in InitializeContructor.
        /// </summary>
        public CTHSpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            Context = EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += Property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// A call with only two arguments binds to the overload above. A call with three binds here
        /// rather than to the next overload, because C# prefers the candidate that needs no default
        /// values filled in. The base therefore gets no edit mode from this path.
        /// </summary>
        public CTHSpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += Property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Same setup as above, but passes the edit mode and the runtime-edit flag on to the base,
        /// where EditMode is used by the setters and commands below.
        /// </summary>
        public CTHSpeakerOutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += Property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Takes the communication and kernel managers and the room, subroom and config explicitly.
        /// PhysicalRoom, Subroom and Config are used later when the output reference dialog opens.
        /// </summary>
        public CTHSpeakerOutputVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom,
            Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += Property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Shared by every constructor and must run after the base constructor, because it needs
        /// _channels, _propertyBase and Reference to be set. The view is created first so that its
        /// viewBox can be read at the end.
        /// </summary>
        private void InitializeContructor()
        {
            // The view is created here, and the view box is used below as the place the filter
            // dialog is anchored to.
            _vChannel = new CTSpeakerOutput() { DataContext = this };
            // The collection handler is attached before the existing channels are walked, so a
            // channel added later still gets a channel handler.
            _channels.CollectionChanged += _channels_CollectionChanged;
            // The typed foreach casts each room object to CCTHSpeakerOutput, so every channel in
            // _channels must wrap a speaker output. Any other type throws InvalidCastException.
            foreach (CCTHSpeakerOutput output in _channels.Select(p => p.GetRoomRObject()))
            {
                output.PropertyChanged += Channel_PropertyChanged;
                foreach (CFilter filter in output.Filters)
                {
                    filter.PropertyChanged += Filter_PropertyChanged;
                }
            }
            // Only the dialog layout changes the view's margin and alignment; the adorner layout
            // keeps the view's defaults.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }
            // ShowAudioFilterProperties passes this element to AudioFilterVM as the place where
            // the filter dialog is anchored.
            AdornedLocationElement = (_vChannel as CTSpeakerOutput).viewBox;
           
            // Meters and the presence indicator on the reference are switched on only while this
            // view model shows it. ReferenceChanging, ReferenceChanged and Dispose switch them off
            // and on again, so these calls must stay paired.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTHSpeakerOutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCTHSpeakerOutput).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Only Name and LiveStatus from the property base are passed on. Any other property name
        /// from it is ignored.
        /// </summary>
        private void Property_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
        /// Only channel handlers are attached and detached here. Filters of channels added later do
        /// not get the filter handler.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Reset notification carries no item lists, so on a Reset neither branch runs and no
            // handler is attached or detached.
            if (e.NewItems != null)
            {
                // Every added item must be an IWPropertyChannel whose room object is a
                // CCTHSpeakerOutput, or the casts throw.
                foreach (object item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    ((CCTHSpeakerOutput)item).PropertyChanged += Channel_PropertyChanged;

            }
            // Detaching here keeps removed channels from refreshing this view model after they
            // leave the collection.
            if (e.OldItems != null)
            {
                foreach (object item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    ((CCTHSpeakerOutput)item).PropertyChanged -= Channel_PropertyChanged;

            }
        }

        /// <summary>
        /// The sender may be any channel, not only the reference. For example, if a second
        /// channel's Gain changes, Gain is re-read from the unchanged reference, but
        /// GainIndeterminate can turn true.
        /// </summary>
        private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Channel and filter notifications arrive while bindings are refreshed. The flag makes
            // every property setter return at once while it is set, so a value that comes back
            // from a binding is not written out to the channels again. It must be cleared at the
            // end of this method, or later user edits would be dropped.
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
                // A change to any one of gain, minimum or maximum refreshes all of them, because
                // each indeterminate flag depends on several of these values.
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
                // The meter and presence names match this class's property names, so each is
                // raised as it arrives.
                case "PostProcessMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "PreGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                // This notification stands for the whole channel object, so all bindings are
                // refreshed, including the indeterminate flags and filter status.
                case "CTHSpeakerOutput":
                    // An empty property name tells WPF that all properties have changed, so every
                    // binding is re-read.
                    RaisePropertyChanged(String.Empty);
                    break;
                // Other channel property names are dropped, so a new channel property shown in the
                // view needs its own case here.
                default:
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// All eight filter property names handled below lead to the same two refreshes, because
        /// both FilterStatus and FiltersIndeterminate are computed over whole filter lists.
        /// </summary>
        private void Filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same guard as for channel changes: the setters ignore writes while filter
            // notifications are being passed on to the view.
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

        /// <summary>
        /// Switches the meters off and removes every handler added in InitializeContructor before
        /// the base class is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Meters are turned off first, while Reference is still set. Handlers are removed next
            // and base.Dispose runs last, so _channels and Reference are still usable above it.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTHSpeakerOutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCTHSpeakerOutput).AudioPresence.Enable = false;
            }
            // Only the channels present at dispose time are unhooked. A channel removed earlier
            // was already detached in _channels_CollectionChanged.
            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= Property_PropertyChanged;
            foreach (CCTHSpeakerOutput output in _channels.Select(p => p.GetRoomRObject()))
            {
                output.PropertyChanged -= Channel_PropertyChanged;
                foreach (CFilter filter in output.Filters)
                {
                    filter.PropertyChanged -= Filter_PropertyChanged;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns off the meters on whatever Reference holds when it is called. ReferenceChanged
        /// turns them on for whatever Reference holds then, so the two must bracket the change of
        /// Reference.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTHSpeakerOutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CCTHSpeakerOutput).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Matches the enable step in InitializeContructor, so the new reference has the same meter
        /// state the old one had.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CCTHSpeakerOutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CCTHSpeakerOutput).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Created on first read of AudioFilterProperties and reused after that.
        /// </summary>
        private RelayCommand _AudioFilterCommand;

        #region Properties

        /// <summary>
        /// The getter shows only the reference's mute. Whether channels disagree is reported
        /// separately by MuteIndeterminate.
        /// </summary>
        public EActiveState Mute
        {
            get { return ReferenceMute(); }
            set
            {
                if (_remoteChange) return;
                // Precedence of writes: a group in an edit mode goes through the reference with
                // the group tagging. Otherwise auto-apply writes to every channel. Otherwise only
                // the reference changes. The gain, range and polarity setters follow the same
                // order.
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupMute(value);
                    return;
                }
                // Auto-apply converts the value once and writes the same byte to every channel in
                // _channels.
                if (IsAutoApply)
                {
                    SetCommonMute(value);
                    return;
                }
                SetReferenceMute(value);
            }
        }

        /// <summary>
        /// Example: mute bytes 1, 1, 0 give true at the third channel. Bytes 1, 1, 1 give false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                // Returns true as soon as any channel's mute byte differs from the first
                // channel's. An empty channel list gives false.
                bool first = true;
                // The starting zero is never compared, because the first channel overwrites it
                // before its own comparison.
                byte val = 0;
                foreach (CCTHSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        val = channel.Mute;
                        first = false;
                    }
                    if (channel.Mute != val)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The reference's Mute byte is converted by ByteToIsCheckedState; ActiveStateToByte is
        /// used for the way back.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTHSpeakerOutput).Mute);
        }

        /// <summary>
        /// Converting once outside the loop gives every channel exactly the same byte.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte val = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CCTHSpeakerOutput).Mute = val;
            }
        }

        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Here GroupName is set before GroupID. Both are cleared afterward in the order name, then
        /// ID.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            // The reference channel carries this group's ID and name only for the length of this
            // one write. Both are then reset to empty and 0, so later single-channel writes
            // through the same reference are not tagged with the group. The same order is used in
            // every group setter and in the apply-reference commands.
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Reads and writes use the reference's decimal Gain directly, with no conversion. The
        /// fixed slider limits below are not applied in this setter.
        /// </summary>
        public decimal Gain
        {
            get { return ReferenceGain(); }
            set
            {
                if (_remoteChange) return;
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupGain(value);
                    return;
                }
                if (IsAutoApply)
                {
                    SetCommonGain(value);
                    return;
                }
                SetReferenceGain(value);
            }
        }

        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Gain;
        }

        /// <summary>
        /// Writes the same value to every channel, one after another, each through its own Gain
        /// setter.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CCTHSpeakerOutput).Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Gain = value;
        }

        /// <summary>
        /// Tags the reference with this view model's GroupID and ChannelName for the single Gain
        /// write, then clears both again.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Gain = value;
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed slider limits for the view: -65 to +20 in steps of 0.5, which gives 170 steps.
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
        /// Recomputed on each read by looping over all channels; Channel_PropertyChanged raises it
        /// after any gain, minimum or maximum change.
        /// </summary>
        public bool GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// True when any channel differs from the first one in gain, gain minimum or gain maximum.
        /// So a difference in range alone also marks the gain as mixed.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            // Example: gains 0 and 0 with minimums -65 and -60 return true at the second channel,
            // even though the gains match.
            bool first = true;
            decimal val1 = 0.0m;
            decimal val2 = 0.0m;
            decimal val3 = 0.0m;
            foreach (CCTHSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    val1 = channel.Gain;
                    val2 = channel.GainMin;
                    val3 = channel.GainMax;
                    first = false;
                }
                if (channel.Gain != val1 || channel.GainMin != val2 || channel.GainMax != val3)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Follows the same write order as Gain. Nothing here checks that the minimum stays at or
        /// below GainMax.
        /// </summary>
        public decimal GainMin
        {
            get { return ReferenceGainMin(); }
            set
            {
                if (_remoteChange) return;
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupGainMin(value);
                    return;
                }
                if (IsAutoApply)
                {
                    SetCommonGainMin(value);
                    return;
                }
                SetReferenceGainMin(value);
            }
        }

        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMin;
        }

        /// <summary>
        /// Auto-apply gives every channel the same minimum, which clears that part of
        /// RangeIndeterminate once the channels report the change.
        /// </summary>
        private void SetCommonGainMin(decimal value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CCTHSpeakerOutput).GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMin = value;
        }

        /// <summary>
        /// Group write of the minimum, tagged with the group only for this one assignment.
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMin = value;
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Follows the same write order as Gain and GainMin.
        /// </summary>
        public decimal GainMax
        {
            get { return ReferenceGainMax(); }
            set
            {
                if (_remoteChange) return;
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupGainMax(value);
                    return;
                }
                if (IsAutoApply)
                {
                    SetCommonGainMax(value);
                    return;
                }
                SetReferenceGainMax(value);
            }
        }

        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMax;
        }

        /// <summary>
        /// Auto-apply gives every channel the same maximum.
        /// </summary>
        private void SetCommonGainMax(decimal value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CCTHSpeakerOutput).GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMax = value;
        }

        /// <summary>
        /// Group write of the maximum, tagged with the group only for this one assignment.
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMax = value;
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Recomputed on each read, like GainIndeterminate.
        /// </summary>
        public bool RangeIndeterminate
        {
            get { return GetRangeIndeterminate(); }
        }

        /// <summary>
        /// True when any channel differs from the first one in gain maximum or minimum. The gain
        /// value itself is not compared.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            // Example: maximums 20 and 20 with minimums -65 and -65 return false, even if the
            // gains are 0 and -10.
            bool first = true;
            decimal val1 = 0.0m;
            decimal val2 = 0.0m;
            foreach (CCTHSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    val1 = channel.GainMax;
                    val2 = channel.GainMin;
                    first = false;
                }
                if (channel.GainMax != val1 || channel.GainMin != val2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the property type decides the brush. The resource indexer returns null for a
        /// missing key, and the cast then yields a null brush.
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
        /// Stored as a byte on each channel and converted the same way as Mute.
        /// </summary>
        public EActiveState Polarity
        {
            get { return ReferencePolarity(); }
            set
            {
                if (_remoteChange) return;
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupPolarity(value);
                    return;
                }
                if (IsAutoApply)
                {
                    SetCommonPolarity(value);
                    return;
                }
                SetReferencePolarity(value);
            }
        }

        /// <summary>
        /// Same first-channel comparison as MuteIndeterminate, applied to the Polarity byte. An
        /// empty list gives false.
        /// </summary>
        public bool PolarityIndeterminate
        {
            get
            {
                bool first = true;
                byte val = 0;
                foreach (CCTHSpeakerOutput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        val = channel.Polarity;
                        first = false;
                    }
                    if (channel.Polarity != val)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private EActiveState ReferencePolarity()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CCTHSpeakerOutput).Polarity);
        }

        /// <summary>
        /// Converts once and writes the same polarity byte to every channel.
        /// </summary>
        private void SetCommonPolarity(EActiveState value)
        {
            byte val = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CCTHSpeakerOutput).Polarity = val;
            }
        }

        private void SetReferencePolarity(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Polarity = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Group write of polarity, tagged with the group only for this one assignment.
        /// </summary>
        private void SetGroupPolarity(EActiveState value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Polarity = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Returns On at the first active filter and Off when none is active or the list is empty.
        /// </summary>
        public EActiveState FilterStatus
        {
            get
            {
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                {
                    // A filter counts as active only when it has a type other than NONE and its
                    // Enable byte equals 1. Only the reference's filters are checked, not those of
                    // the other channels.
                    if (filter.FilterType != (byte)RoomRWrappers.Enumerations.EFilterType.None && filter.Enable == 1)
                        return EActiveState.On;
                }
                return EActiveState.Off;
            }
        }

        /// <summary>
        /// Slots are compared with CFilter.Equals, so what counts as a difference is decided there.
        /// The slot count comes from the reference's filter list.
        /// </summary>
        public bool FiltersIndeterminate
        {
            get
            {
                // Compares each filter slot of channels 1 to n against channel 0, not against the
                // reference. With zero or one channel the inner loop never runs, so the result is
                // false.
                for (int i = 0; i < (Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                {
                    for (int j = 1; j < _channels.Count; j++)
                    {
                        if (!(_channels[j].GetRoomRObject() as IHaveRFilters).Filters[i].Equals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i]))
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Reads only the reference's post-process meter. The view is refreshed when
        /// Channel_PropertyChanged relays PostProcessMeterLevel.
        /// </summary>
        public decimal PostProcessMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CCTHSpeakerOutput).PostProcessMeter.Level;
            }
        }

        /// <summary>
        /// Reads only the reference's pre-gain meter.
        /// </summary>
        public decimal PreGainMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CCTHSpeakerOutput).PreGainMeter.Level;
            }
        }

        /// <summary>
        /// The raw presence value is cast to EAudioPresenceValue, so it must match one of that
        /// enum's values.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CCTHSpeakerOutput).AudioPresence.PresenceValue;
            }
        }

        /// <summary>
        /// Always false, so any binding to this property always gets false.
        /// </summary>
        public bool IsRefsVisible
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// CanExecute is always true. ShowAudioFilterProperties still returns without doing
        /// anything when the command parameter is null.
        /// </summary>
        public ICommand AudioFilterProperties
        {
            get
            {
                if (_AudioFilterCommand == null)
                {
                    _AudioFilterCommand = new RelayCommand(
                        (param) => this.ShowAudioFilterProperties(param),
                        (param) => true
                    );
                }
                return _AudioFilterCommand;
            }
        }

        private ICommand _applyRefFilterCommand;

        /// <summary>
        /// Built on first read, and enabled only while _channels holds more than one channel.
        /// </summary>
        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                {
                    _applyRefFilterCommand = new RelayCommand(
                        (param) => ExecuteApplyRefFilterCommand(param),
                        (param) => CanApplyRefFilterCommand(param)
                    );
                }
                return _applyRefFilterCommand;
            }
        }

        /// <summary>
        /// In group edit mode, each reference filter is tagged with the group, given its own
        /// payload again through SetPayloadData, and untagged. Otherwise, every channel's filters
        /// receive the reference payloads slot by slot.
        /// </summary>
        private void ExecuteApplyRefFilterCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // The count check protects the read of _channels[0], which sets the loop bound for
                // the reference's filters.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    for (int i = 0; i < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                    {
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = GroupID;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = ChannelName;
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
                foreach (IWPropertyChannel chan in _channels)
                {
                    IHaveRFilters filterTemplate = (IHaveRFilters)chan.GetRoomRObject();
                    for (int i = 0; i < filterTemplate.Filters.Count; i++)
                    {
                        // Copies the reference filter payloads by index into every channel, the
                        // reference included. A channel with more filters than the reference would
                        // index past the end of the reference's list.
                        filterTemplate.Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                    }
                }
            }
            // Only FiltersIndeterminate is raised here. Other filter refreshes depend on the
            // filters' own notifications reaching Filter_PropertyChanged.
            RaisePropertyChanged("FiltersIndeterminate");
        }

        /// <summary>
        /// Copying the reference only makes sense when there is at least one other channel to copy
        /// to.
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
                        (param) => ExecuteApplyRefGainCommand(param),
                        (param) => CanApplyRefGainCommand(param)
                    );
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// In group edit mode, the reference's gain, maximum and minimum are assigned back to the
        /// reference while it carries the group tag. Otherwise, every channel gets the reference's
        /// three values in the order gain, maximum, minimum.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Gain = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Gain;
                    (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMax = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMax;
                    (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMin = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // The typed foreach requires every channel's room object to be a
                // CCTHSpeakerOutput.
                foreach (CCTHSpeakerOutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    chan.Gain = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Gain;
                    chan.GainMax = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMax;
                    chan.GainMin = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).GainMin;
                }
            }
            // Only GainIndeterminate is raised here. RangeIndeterminate is refreshed through
            // Channel_PropertyChanged when the channels report their new values.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Enabled only when there are at least two channels, matching the other apply-reference
        /// commands.
        /// </summary>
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
                        (param) => ExecuteApplyRefMuteCommand(param),
                        (param) => CanApplyRefMuteCommand(param)
                    );
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Same two paths as the gain command, applied to the single Mute byte.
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
                    (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Mute = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (IWPropertyChannel chan in _channels)
                {
                    (chan.GetRoomRObject() as CCTHSpeakerOutput).Mute = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Mute;
                }
            }
            // Refreshes only the mixed flag. The Mute value itself is read from the reference,
            // which this command leaves as it is.
            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        private ICommand _applyRefPolarityCommand;

        public ICommand ApplyRefPolarityCommand
        {
            get
            {
                if (_applyRefPolarityCommand == null)
                {
                    _applyRefPolarityCommand = new RelayCommand(
                        (param) => ExecuteApplyRefPolarityCommand(param),
                        (param) => CanApplyRefPolarityCommand(param)
                    );
                }
                return _applyRefPolarityCommand;
            }
        }

        /// <summary>
        /// Same two paths as the mute command, applied to the Polarity byte.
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
                    (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Polarity = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Polarity;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (IWPropertyChannel chan in _channels)
                {
                    (chan.GetRoomRObject() as CCTHSpeakerOutput).Polarity = (Reference?.GetRoomRObject() as CCTHSpeakerOutput).Polarity;
                }
            }
            // Refreshes only the mixed flag for polarity.
            RaisePropertyChanged("PolarityIndeterminate");
        }

        public bool CanApplyRefPolarityCommand(object e)
        {
            return _channels.Count > 1;
        }

        private RelayCommand _outputRefsCommand;

        /// <summary>
        /// Built on first read and enabled only in Normal edit mode.
        /// </summary>
        public ICommand OutputRefsCommand
        {
            get
            {
                if (_outputRefsCommand == null)
                {
                    _outputRefsCommand = new RelayCommand(
                        (param) => this.ShowOutputRefs(param),
                        (param) => (EditMode == EEditMode.Normal)
                    );
                }
                return _outputRefsCommand;
            }
        }

        #endregion Properties

        /// <summary>
        /// A parameter that is not a Control reaches AudioFilterVM as a null target. The current
        /// auto-apply flag, edit mode and layout are passed on to the dialog.
        /// </summary>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null)
                return;
            Control target = e as Control;
            // The dialog runs inside the constructor. The empty using block only makes sure the
            // view model is disposed once the dialog returns. A null parameter opens nothing.
            using (AudioFilterVM vm = new AudioFilterVM(_propertyBase, AdornedLocationElement, target, Reference, IsAutoApply, EditMode, Context))
            { }
        }
        /// <summary>
        /// The fifth argument is true whenever EditMode is anything but Normal. The command only
        /// enables this method in Normal mode, so that argument is false when it arrives through
        /// OutputRefsCommand.
        /// </summary>
        private void ShowOutputRefs(object e)
        {
            OutputReferencePropertiesVM vm = null;
            // Output references open only for a single channel. For a group nothing is shown.
            if (_propertyType == EPropertyType.Single)
            {
                vm = new OutputReferencePropertiesVM(PhysicalRoom, Subroom, Config, Reference, EditMode != EEditMode.Normal, false);
            }
            // The view model is disposed as soon as its constructor returns, so nothing from it is
            // kept after the dialog closes.
            if (vm != null)
                vm.Dispose();
        }
    }
}

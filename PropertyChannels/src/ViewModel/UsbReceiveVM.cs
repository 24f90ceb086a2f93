/*
 * Holds the view model behind a USB receive channel editor. It reads mute, gain and the gain
 * limits from the reference channel's CUsbReceive object, and writes edits to one of three places:
 * that reference, every channel in _channels, or the reference while it is tagged with a group ID
 * and name. Which target is used depends on the property type, the edit mode and IsAutoApply. Each
 * constructor sets the layout context, subscribes to the property base and calls
 * InitializeContructor, which hooks channel notifications, builds the bound UsbReceive view and
 * turns metering on when available. Channel notifications are relayed as view-model notifications
 * under the _remoteChange flag, and Dispose and the reference hooks turn metering off again.
 */
namespace PropertyChannels.ViewModel
{
    #region usings

    using System;
    using System.Collections.Specialized;
    using System.Windows.Media;
    using System.ComponentModel;
    using System.Linq;

    using RmrProtocol_V10;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;

    using Model;
    using Model.Interfaces;
    using Common;

    using Enumerations;
    using Interfaces;
    using ViewModelSupport;
    using C1_WPFControlsLibrary.ControlsCommon;
    using System.Windows.Input;

    #endregion

    public class UsbReceiveVM : PropertyBaseVM
    {

        /// <summary>
        /// True only while channel_PropertyChanged is relaying a channel notification; every setter
        /// checks it and does nothing while it is set, so a value read back from a channel is never
        /// written out again.
        /// </summary>
        private bool _remoteChange;

        /// <summary>
        /// Unlike the other overloads, this one always uses the Dialog layout context.
        /// InitializeContructor gives that context a bottom margin and left alignment.
        /// </summary>
        public UsbReceiveVM(IPropertyBase propertyBase, IWPropertyChannel reference) : base(propertyBase, reference)
        {
            Context = EExtendedPropertiesLayoutType.Dialog;

            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Same setup as the other overloads, but the caller picks the layout context, with Adorner
        /// as the default.
        /// </summary>
        public UsbReceiveVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
        : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Passes the edit mode and the runtime edit permission through to the base. The edit mode
        /// later decides whether setters take the group path.
        /// </summary>
        public UsbReceiveVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
            EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;

            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Passes the managers, kernel, room, subroom and config through to the base. The local
        /// setup matches the shorter overloads, with Context assigned before InitializeContructor
        /// reads it.
        /// </summary>
        public UsbReceiveVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config,
            IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
            EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;

            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Shared tail of every constructor. It needs Context to be assigned already, because the
        /// dialog styling below depends on it.
        /// </summary>
        private void InitializeContructor()
        {
            // Catches channels added or removed later; the loop below covers the channels present
            // now.
            _channels.CollectionChanged += _channels_CollectionChanged;
            foreach (INotifyPropertyChanged channel in _channels)
                channel.PropertyChanged += channel_PropertyChanged;

            // Creates the view with this instance as its DataContext, so the view's bindings
            // resolve against the properties here.
            _vChannel = new View.UsbReceive { DataContext = this };
         
            // Dialog placement needs a 10-unit bottom margin and left alignment; the other
            // contexts keep the view's own layout.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new System.Windows.Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            }

            // The view's viewBox element is the anchor the base uses for adorner placement.
            AdornedLocationElement = ((View.UsbReceive)_vChannel).viewBox;

            // Metering and audio presence are switched on only when the base reports meters
            // available. Dispose and ReferenceChanging switch them off again under the same check.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbReceive).MetersEnable = true;
                (Reference?.GetRoomRObject() as CUsbReceive).AudioPresence.Enable = true;
            }   
        }

        /// <summary>
        /// Reverses what InitializeContructor set up: metering off, then the collection,
        /// property-base and per-channel subscriptions removed, all before base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbReceive).MetersEnable = false;
                (Reference?.GetRoomRObject() as CUsbReceive).AudioPresence.Enable = false;
            }
            
            // Unhooks the collection handler before the per-channel loop, so no channel added
            // during teardown gets a new subscription.
            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= property_PropertyChanged;
            foreach (INotifyPropertyChanged channel in _channels)
                channel.PropertyChanged -= channel_PropertyChanged;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns metering and audio presence off on the reference held when this hook runs.
        /// ReferenceChanged then turns them on for the reference held at that point.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbReceive).MetersEnable = false;
                (Reference?.GetRoomRObject() as CUsbReceive).AudioPresence.Enable = false;
            }
        }
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbReceive).MetersEnable = true;
                (Reference?.GetRoomRObject() as CUsbReceive).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Keeps the per-channel subscriptions in step with the collection. Each added item is cast
        /// to IWPropertyChannel and its CUsbReceive object is subscribed; each removed item is
        /// unsubscribed the same way.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems is null for removals and resets, so it is checked before iterating.
            if (e.NewItems != null)
            {
                foreach (object item in e.NewItems)
                {
                    ((CUsbReceive)((IWPropertyChannel)item).GetRoomRObject()).PropertyChanged += channel_PropertyChanged;
                }
            }
            // OldItems is null for additions, so it is checked separately; a Replace event fills
            // both lists and runs both loops.
            if (e.OldItems != null)
            {
                foreach (object item in e.OldItems)
                {
                    ((CUsbReceive)((IWPropertyChannel)item).GetRoomRObject()).PropertyChanged -= channel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Forwards only Name and LiveStatus from the property base; any other property name is
        /// ignored here.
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
        /// Turns one channel notification into the view-model notifications the view binds to,
        /// including the derived Indeterminate flags that depend on the same values.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised before any RaisePropertyChanged call, so setters reached by bindings reacting
            // to these notifications see the flag and skip writing.
            _remoteChange = true;

            switch (e.PropertyName)
            {
                // Mute and NOMMode also raise their Indeterminate flags, because a change on one
                // channel can make channels agree or disagree.
                case "NOMMode":
                    RaisePropertyChanged("NOMMode");
                    RaisePropertyChanged("NOMModeIndeterminate");
                    break;
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                // Any of the three gain values raises all five gain notifications, because
                // GainIndeterminate compares Gain, GainMin and GainMax together.
                case "GainMax":
                case "GainMin":
                case "Gain":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                case "ChannelName":
                    RaisePropertyChanged("ChannelName");
                    break;
                // Meter level and audio presence are forwarded under their own names; they are
                // read-only here and only refresh the display.
                case "InputMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                // A notification named UsbReceive refreshes every bound property at once through
                // the empty name.
                case "UsbReceive":
                    RaisePropertyChanged(""); // All changed
                    break;
            }
            // Cleared after the switch; an exception from a handler above would leave the flag
            // set.
            _remoteChange = false;
        }

        #region Mute
        /// <summary>
        /// Reads from the reference channel only. Writes follow a three-way choice: the group path
        /// in group mode outside Normal edit mode, all channels when IsAutoApply is on, otherwise
        /// the reference alone.
        /// </summary>
        public EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }
            set
            {
                // Set value in any case as default
                if (!_remoteChange)
                {
                    // Group editing outside Normal mode writes through the reference tagged with
                    // the group, not through each channel.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupMute(value);
                    }
                    else
                    {
                        // With IsAutoApply on, one edit reaches every channel in _channels; with
                        // it off, only the reference changes until ApplyRefMuteCommand copies it
                        // across.
                        if (IsAutoApply)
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
        }
        /// <summary>
        /// True when at least one channel's Mute byte differs from the first channel's. For
        /// example, Mute values 1, 1, 0 give true. An empty collection or a single channel gives
        /// false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                // The first channel seeds valueMute; comparing the first against itself never
                // returns true, so the zero seed never affects the result.
                bool first = true;
                byte valueMute = 0;
                foreach (CUsbReceive channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        valueMute = channel.Mute;
                        first = false;
                    }
                    if (channel.Mute != valueMute)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Converts the reference's Mute byte into an EActiveState for the binding. SetCommonMute
        /// and SetReferenceMute convert back with ActiveStateToByte.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CUsbReceive).Mute);
        }
        /// <summary>
        /// Converts once and writes the same byte to every channel's CUsbReceive object.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte muteValue = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            // Set common mute
            foreach (CUsbReceive channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Mute = muteValue;
        }
        private void SetReferenceMute(EActiveState value)
        {
            // Set reference mute
            (Reference?.GetRoomRObject() as CUsbReceive).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }
        /// <summary>
        /// Tags the reference with this view model's ChannelName and GroupID, writes mute, then
        /// clears the tag. The write therefore happens while the group identity is set.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            // Set reference group
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;

            // Set reference mute
            (Reference?.GetRoomRObject() as CUsbReceive).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            // Resets the tag to an empty name and ID 0, so later non-group writes through the
            // reference carry no group identity.
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region Gain
        /// <summary>
        /// Same write dispatch as Mute: group path, then IsAutoApply for all channels, otherwise
        /// the reference only. The getter returns the reference's Gain.
        /// </summary>
        public decimal Gain
        {
            get
            {
                return ReferenceGain();
            }
            set
            {
                // Set value in any case as default
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupGain(value);
                    }
                    else
                    {
                        if (IsAutoApply)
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
        }
        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CUsbReceive).Gain;
        }
        /// <summary>
        /// Writes the same Gain to every channel. Unlike mute, it needs no conversion because
        /// CUsbReceive holds Gain as a decimal.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            // Set common Gain
            foreach (CUsbReceive channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Gain = value;
        }
        private void SetReferenceGain(decimal value)
        {
            // Set reference Gain
            (Reference?.GetRoomRObject() as CUsbReceive).Gain = value;
        }
        /// <summary>
        /// Same tag, write and clear sequence as SetGroupMute, but GroupID is set before GroupName.
        /// The reset order matches the mute path.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            //Set reference group
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            // Set reference Gain
            (Reference?.GetRoomRObject() as CUsbReceive).Gain = value;

            // Reset channel
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        #region Gain Setting

        /// <summary>
        /// decimal(lo, mid, hi, isNegative, scale) with 65000, negative and scale 3 gives -65.000.
        /// </summary>
        public decimal Gain_Min { get { return new decimal(65000, 0, 0, true, 3); } }
        /// <summary>
        /// 20000 at scale 3 gives 20.000, the fixed upper end offered to the view.
        /// </summary>
        public decimal Gain_Max { get { return new decimal(20000, 0, 0, false, 3); } }
        /// <summary>
        /// 500 at scale 3 gives 0.500, the step size exposed to the view.
        /// </summary>
        public decimal Gain_Increment { get { return new decimal(500, 0, 0, false, 3); } }

        /// <summary>
        /// Recomputed on every read from the current channel values. Nothing is cached, so the
        /// change notifications raised by channel_PropertyChanged are enough to refresh it.
        /// </summary>
        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }

        }

        /// <summary>
        /// Compares each channel's Gain, GainMin and GainMax with the first channel's. It returns
        /// true at the first mismatch in any of the three.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool result = false;

            bool first = true;
            decimal valueGain = 0;
            decimal valueGainMin = 0;
            decimal valueGainMax = 0;

            foreach (CUsbReceive channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    valueGain = channel.Gain;
                    valueGainMin = channel.GainMin;
                    valueGainMax = channel.GainMax;

                    first = false;
                }
                // For example, gains 0.000 and 0.000 with GainMax 20.000 and 10.000 differ only in
                // the limit and still give true.
                if (channel.Gain != valueGain || channel.GainMin != valueGainMin || channel.GainMax != valueGainMax)
                    return true;
            }
            // Reached only when every channel matched the first on all three values, or when there
            // are no channels; result stays false.
            return result;
        }
        #endregion

        #region Gain Min
        /// <summary>
        /// Same dispatch as Gain, applied to the lower gain limit of the reference or of the
        /// channels.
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
                    else
                    {
                        if (IsAutoApply)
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
        }
        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CUsbReceive).GainMin;
        }
        private void SetCommonGainMin(decimal value)
        {
            // Set common GainMin
            foreach (CUsbReceive channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMin = value;
        }
        private void SetReferenceGainMin(decimal value)
        {
            // Set reference GainMin
            (Reference?.GetRoomRObject() as CUsbReceive).GainMin = value;
        }
        private void SetGroupGainMin(decimal value)
        {
            // Set reference group
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            // Set reference gainMin
            (Reference?.GetRoomRObject() as CUsbReceive).GainMin = value;

            // Reset channel
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region Gain Max
        /// <summary>
        /// Same dispatch as Gain, applied to the upper gain limit of the reference or of the
        /// channels.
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
                    else
                    {
                        if (IsAutoApply)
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
        }
        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CUsbReceive).GainMax;
        }
        private void SetCommonGainMax(decimal value)
        {
            // Set common Gain Max
            foreach (CUsbReceive channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMax = value;
        }
        private void SetReferenceGainMax(decimal value)
        {
            // Set reference  Gain Max
            (Reference?.GetRoomRObject() as CUsbReceive).GainMax = value;
        }
        private void SetGroupGainMax(decimal value)
        {
            // Set reference group
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            // Set reference gainMax
            (Reference?.GetRoomRObject() as CUsbReceive).GainMax = value;

            // Reset channel
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }
        #endregion
        #endregion

        /// <summary>
        /// Picks a brush from application resources by the property type: the group brush for group
        /// properties, otherwise the plain USB receive brush.
        /// </summary>
        public System.Windows.Media.Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (Brush)System.Windows.Application.Current.Resources["USBRxGroupColorBrush"];
                }
                else
                {
                    return (Brush)System.Windows.Application.Current.Resources["USBRxColorBrush"];
                }
            }
        }

       #region Input Meter
        /// <summary>
        /// Read-only level from the reference's input meter. It is refreshed when
        /// channel_PropertyChanged relays InputMeterLevel.
        /// </summary>
        public decimal InputMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CUsbReceive).InputMeter.Level;
            }
        }
        #endregion

        /// <summary>
        /// Casts the reference's raw audio presence value to EAudioPresenceValue for the view.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CUsbReceive).AudioPresence.PresenceValue;
            }
        }

        #region Setting
        /// <summary>
        /// Always false, so the view gets no settings entry for this channel type.
        /// </summary>
        public bool IsSettingAvailable
        {
            get { return false; }
        }
        #endregion


        #region ApplyCommands

        /// <summary>
        /// Created on first access and cached, so every binding shares one RelayCommand instance.
        /// </summary>
        private ICommand _applyRefGainCommand;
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
        /// Copies the reference's Gain, GainMax and GainMin onto the other channels, or in group
        /// mode re-applies them through the group-tagged reference.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            // Marks the UI busy before the writes, which can touch many channels.
            Common.Helpers.UIServices.SetBusyState();

            // Set value in any case as default
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // The group branch needs at least one channel before it re-applies values, even
                // though CanApplyRefGainCommand already requires more than one.
                if (_channels.Count > 0)
                {
                    // Each value is assigned to itself while the group tag is set, so the setter
                    // runs for the group-tagged reference with the reference's current value.
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CUsbReceive).Gain = (Reference?.GetRoomRObject() as CUsbReceive).Gain;
                    (Reference?.GetRoomRObject() as CUsbReceive).GainMax = (Reference?.GetRoomRObject() as CUsbReceive).GainMax;
                    (Reference?.GetRoomRObject() as CUsbReceive).GainMin = (Reference?.GetRoomRObject() as CUsbReceive).GainMin;
                    Reference.GroupName = String.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Apply reference Gain and Gain Limits to channels
                foreach (CUsbReceive channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    // The reference is read again for each channel. The reference is also a member
                    // of the loop and receives its own values back.
                    channel.Gain = (Reference?.GetRoomRObject() as CUsbReceive).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CUsbReceive).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CUsbReceive).GainMin;
                }
            }

            // Only GainIndeterminate is raised here; the individual gain values are not
            // re-announced by this method.
            RaisePropertyChanged("GainIndeterminate");
        }
        /// <summary>
        /// Enabled only with two or more channels, since with one there is nothing to copy the
        /// reference's values to.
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
                    _applyRefMuteCommand = new RelayCommand(param => ExecuteApplyRefMuteCommand(param), param => CanApplyRefMuteCommand(param));
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Mute counterpart of the gain apply: it writes the reference's Mute byte through the
        /// group tag or onto every channel. It writes the raw byte directly, with no EActiveState
        /// conversion.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();

            // Set value in any case as default
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // Same guard as the gain command's group branch. Mute is assigned to itself while
                // GroupID and GroupName are set, then both are cleared.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CUsbReceive).Mute = (Reference?.GetRoomRObject() as CUsbReceive).Mute;
                    Reference.GroupName = String.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Set New mute
                foreach (CUsbReceive channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    // Each channel takes the reference's current Mute byte, so after the loop all
                    // channels in _channels carry the same value.
                    channel.Mute = (Reference?.GetRoomRObject() as CUsbReceive).Mute;
                }
            }
            // After the copy, MuteIndeterminate reads false unless the channels changed meanwhile,
            // so the view's mixed-state display is refreshed.
            RaisePropertyChanged("MuteIndeterminate");

        }
        /// <summary>
        /// Same rule as the gain command: it needs at least two channels to be enabled.
        /// </summary>
        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion
    }
}

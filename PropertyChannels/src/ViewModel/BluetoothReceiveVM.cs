/*
 * Exposes the mute, gain and gain range of one or more Bluetooth receive channels to a WPF view,
 * and sends the user's edits to the reference channel, to every channel, or as a group message.
 * Each constructor sets the layout context and subscribes to the property base;
 * InitializeContructor then subscribes to every channel's PropertyChanged, builds the view and
 * switches metering on. Channel events are re-raised under the view model's property names while
 * _remoteChange is set, so any binding that writes back during that time is ignored. Dispose,
 * ReferenceChanging and ReferenceChanged switch metering off and on so that it follows the current
 * reference. The commands copy the reference's settings to the other members.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using RmrProtocol_V10;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using ViewModelSupport;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// View model for a Bluetooth receive property channel that may be a single channel or a group;
    /// _channels holds the members and Reference is the one whose values are shown.
    /// </summary>
    public class BluetoothReceiveVM : PropertyBaseVM
    {
        /// <summary>
        /// if remote channel value changed.
        /// </summary>
        private bool _remoteChange;

        #region Constructor

        //expanded Channel for Dialogs  - asociate the ValueBar positions EditWindowLayoutXaml Grid StackPanel x:Name="View"
        public BluetoothReceiveVM(Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            (this).Context = EExtendedPropertiesLayoutType.Dialog;
            // Unsubscribed in Dispose, so every construction path must subscribe exactly once.
            _propertyBase.PropertyChanged += property_PropertyChanged;

            // Runs after Context is assigned because InitializeContructor reads Context to decide
            // the dialog layout.
            InitializeContructor();
        }

        /// <summary>
        /// A call with only the first two arguments resolves to the two-parameter constructor
        /// above, because C# prefers the overload that needs no default arguments, and that one
        /// uses the Dialog context instead of Adorner.
        /// </summary>
        public BluetoothReceiveVM(Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Also forwards editMode and canEditRuntime to the base, which the shorter overloads leave
        /// at the base defaults.
        /// </summary>
        public BluetoothReceiveVM(Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Full overload: the managers, kernel, rooms and config go to the base, and
        /// ShowBluetoothDevProps later reads Kernel, PhysicalRoom, Subroom and Config from there.
        /// </summary>
        public BluetoothReceiveVM(ICommunicationManager commMgr, Model.Interfaces.IKernelManager kernelMgr, Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.Config config, Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Shared tail of all constructors; it wires channel events, creates the view bound to this
        /// object and starts metering on the reference.
        /// </summary>
        private void InitializeContructor()
        {
            // Keeps channel subscriptions in step with later additions and removals; the loop
            // below covers the members already present.
            _channels.CollectionChanged += _channels_CollectionChanged;
            // The cast in the foreach requires every member's room object to be a
            // CBluetoothReceive; any other type throws InvalidCastException here.
            foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged += channel_PropertyChanged;
            }

            // Create the view
            _vChannel = new View.BluetoothReceive() { DataContext = this };

            // Only the Dialog layout gets the bottom margin and left alignment; adorner layouts
            // keep the view's own settings.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                // Left, top and right are 0 and the bottom is 10, which separates stacked channels
                // in the dialog.
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);

                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;	// for Dialog only
                                                                             // see: SetPropertyChannelPanelBindings routine
            }

            // Set the adorner location element to which the meter values should not stray beyond
            AdornedLocationElement = (_vChannel as View.BluetoothReceive).viewBox;

            //Start metering
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBluetoothReceive).MetersEnable = true;
                (Reference?.GetRoomRObject() as CBluetoothReceive).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Metering is stopped first, while Reference still points at the channel that was started,
        /// and only then are the handlers detached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            //Stop metering
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBluetoothReceive).MetersEnable = false;
                (Reference?.GetRoomRObject() as CBluetoothReceive).AudioPresence.Enable = false;
            }

            // Removing the collection handler first means no member added from here on gets
            // subscribed.
            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= property_PropertyChanged;
            // Mirrors the subscription loop in InitializeContructor, so each current member loses
            // exactly one handler.
            foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged -= channel_PropertyChanged;
            }

            // Base disposal runs last so that Reference and _channels remain usable in the steps
            // above.
            base.Dispose(disposing);
        }

        #endregion

        #region Methods

        /// <summary>
        /// This may be overridden in derived classes
        /// </summary>
        protected override void ReferenceChanging()
        {
            //Stop metering - detach events from old channel reference
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBluetoothReceive).MetersEnable = false;
                (Reference?.GetRoomRObject() as CBluetoothReceive).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// This may be overridden in derived classes
        /// </summary>
        protected override void ReferenceChanged()
        {
            //Start metering - attach events to new channel reference
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBluetoothReceive).MetersEnable = true;
                (Reference?.GetRoomRObject() as CBluetoothReceive).AudioPresence.Enable = true;
            }
        }

        #endregion

        #region Events

        // channel events
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // An Add supplies NewItems and a Remove supplies OldItems; a Replace supplies both, so
            // the new item is subscribed and the old one released.
            if (e.NewItems != null)
            {
                foreach (var newItem in e.NewItems)
                {
                    ((CBluetoothReceive)((IWPropertyChannel)newItem).GetRoomRObject()).PropertyChanged += channel_PropertyChanged;
                }
            }

            // Removed members are unsubscribed so that their changes no longer raise notifications
            // on this view model.
            if (e.OldItems != null)
            {
                foreach (var oldItem in e.OldItems)
                {
                    ((CBluetoothReceive)((IWPropertyChannel)oldItem).GetRoomRObject()).PropertyChanged -= channel_PropertyChanged;
                }
            }
        }

        // property events
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Name and LiveStatus are forwarded from the property base; every other property
            // name is ignored.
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

        // reference events
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "ChannelName":
                    RaisePropertyChanged("ChannelName");
                    break;
                // A mute change on any member can make the members differ, so MuteIndeterminate is
                // refreshed along with Mute.
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                // Any one of the three gain values refreshes all five gain-related properties,
                // because both indeterminate checks compare value, minimum and maximum together.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                // The meter level and audio presence are forwarded under the same names they have
                // on the channel.
                case "PostGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                // An empty property name tells WPF that every property has changed, so all
                // bindings on this view model are read again.
                case "BluetoothReceive":
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            _remoteChange = false;
        }

    #endregion

    #region Properties

    /// <summary>
    /// Reads come from the reference only; writes take one of three routes, and each route is
    /// skipped while a remote change is being forwarded.
    /// </summary>
    public C1_WPFControlsLibrary.ControlsCommon.EActiveState Mute
    {
        get { return ReferenceMute(); }
        set
        {
            if (!_remoteChange)
            {
                // A group in a non-Normal edit mode sends one group message through the reference
                // instead of writing to each member.
                if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    // Values should only be sent when editing live
                    SetGroupMute(value);
                }
                else if (IsAutoApply)
                {
                    // With auto-apply on, the value is written to every member, the reference
                    // included.
                    SetCommonMute(value);
                }
                else
                {
                    // Otherwise only the reference changes, and the other members keep their
                    // values.
                    SetReferenceMute(value);
                }
            }
        }
    }
    /// <summary>
    /// True when at least two members have different mute bytes. For example, mutes of 1, 1 and 0
    /// return true when the third member is reached; an empty collection returns false.
    /// </summary>
    public bool MuteIndeterminate
    {
        get
        {
            // All values are the same -> false
            // At least one value is different -> true

            bool debounce = true;
            // The first member supplies the baseline, so the starting value of 0 is never
            // compared.
            byte mute = 0;
            foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (debounce)
                {
                    mute = channel.Mute;
                    debounce = false;
                }
                // On the first iteration the member is compared with itself, so a difference can
                // only show from the second member on.
                if (channel.Mute != mute)
                {
                    return true;
                }
            }
            return false;
        }
    }
    /// <summary>
    /// The channel stores mute as a byte; the helper converts it into the tri-state value the
    /// control binds to.
    /// </summary>
    private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceMute()
    {
        return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CBluetoothReceive).Mute);
    }

    /// <summary>
    /// Converts the value once and writes the same byte to every member.
    /// </summary>
    private void SetCommonMute(EActiveState value)
    {
        byte mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
        {
            channel.Mute = mute;
        }
    }

    private void SetReferenceMute(EActiveState value)
    {
        (Reference?.GetRoomRObject() as CBluetoothReceive).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
    }

    /// <summary>
    /// The reference is tagged with the group's name and ID only for the single mute write between
    /// these steps, and the tag is cleared straight after.
    /// </summary>
    private void SetGroupMute(EActiveState value)
    {
        //1_0_912:  Set name and id before sending group message
        Reference.GroupName = ChannelName;
        // Here the name is set before the ID; the other group setters set the ID first.
        Reference.GroupID = GroupID;

        (Reference?.GetRoomRObject() as CBluetoothReceive).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

        //2_12:  We MUST null the group members name before going back normal mode.
        Reference.GroupName = string.Empty;
        // Resets the ID to 0, next to the empty name, as the untagged state.
        Reference.GroupID = 0;
    }
    #endregion



        #region Gain = level!

        /// <summary>
        /// Gain uses the same three-way routing and _remoteChange guard as Mute.
        /// </summary>
        public decimal Gain
    {
        get { return ReferenceGain(); }
        set
        {
            if (!_remoteChange)
            {
                if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    // Values should only be sent when editing live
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
    /// Reads the reference's gain directly with no conversion.
    /// </summary>
    private decimal ReferenceGain()
    {
        return (Reference?.GetRoomRObject() as CBluetoothReceive).Gain;
    }

    /// <summary>
    /// Writes the same value to every member, the reference included.
    /// </summary>
    private void SetCommonGain(decimal value)
    {
        foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
        {
            channel.Gain = value;
        }
    }

    private void SetReferenceGain(decimal value)
    {
        (Reference?.GetRoomRObject() as CBluetoothReceive).Gain = value;
    }

    /// <summary>
    /// Same tag, write and clear steps as SetGroupMute, applied to the gain.
    /// </summary>
    private void SetGroupGain(decimal value)
    {
        //1_0_912:  Set name and id before sending group message
        Reference.GroupID = GroupID;
        Reference.GroupName = ChannelName;

        (Reference?.GetRoomRObject() as CBluetoothReceive).Gain = value;

        //2_12:  We MUST null the group members name before going back normal mode.
        Reference.GroupName = string.Empty;
        Reference.GroupID = 0;
    }

    /// <summary>
    /// The minimum possible value for this parameter.
    /// </summary>
    public decimal Gain_Min
    {
        // These limits are constants and do not track the channel's GainMin and GainMax; from -65
        // to 20 in steps of 0.5 gives 170 steps, or 171 values.
        get { return -65.000m; }
    }

    /// <summary>
    /// The maximum possible value for this parameter.
    /// </summary>
    public decimal Gain_Max
    {
        get { return 20.000m; }
    }

    /// <summary>
    /// The increment for this parameter
    /// </summary>
    public decimal Gain_Increment
    {
        get { return 0.500m; }
    }

    /// <summary>
    /// Used with Gain to show a mixed state when the members disagree.
    /// </summary>
    public bool GainIndeterminate
    {
        get
        {
            return GetGainIndeterminate();
        }
    }

    /// <summary>
    /// True if any member differs from the first in gain, minimum or maximum. For example, gains of
    /// 0 and 0 with maximums of 10 and 12 return true even though the gains match.
    /// </summary>
    private bool GetGainIndeterminate()
    {
        // All values are the same -> false
        // At least one value is different -> true

        bool debounce = true;
        // These baselines are overwritten on the first iteration, before any comparison.
        decimal gain = 0;
        decimal min = 0;
        decimal max = 0;
        foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
        {
            if (debounce)
            {
                gain = channel.Gain;
                min = channel.GainMin;
                max = channel.GainMax;
                debounce = false;
            }
            if (channel.Gain != gain || channel.GainMin != min || channel.GainMax != max)
            {
                return true;
            }
        }
        return false;
    }
    

    /// <summary>
    /// Narrower than GainIndeterminate: gain values are ignored and only the range bounds are
    /// compared.
    /// </summary>
    public bool RangeIndeterminate
    {
        get
        {
            return GetRangeIndeterminate();
        }        
    }

    /// <summary>
    /// Gains of -5 and 3 with the same minimum and maximum return false here but true from
    /// GetGainIndeterminate.
    /// </summary>
    private bool GetRangeIndeterminate()
    {
        // All values are the same -> false
        // At least one value is different -> true

        bool debounce = true;
        decimal max = 0;
        decimal min = 0;
        foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
        {
            if (debounce)
            {
                max = channel.GainMax;
                min = channel.GainMin;
                debounce = false;
            }
            if (channel.GainMax != max || channel.GainMin != min)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The range minimum is routed exactly like Gain.
    /// </summary>
    public decimal GainMin
    {
        get { return ReferenceGainMin(); }
        set
        {
            if (!_remoteChange)
            {
                if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    // Values should only be sent when editing live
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
        return (Reference?.GetRoomRObject() as CBluetoothReceive).GainMin;
    }

    private void SetCommonGainMin(decimal value)
    {
        foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
        {
            channel.GainMin = value;
        }
    }

    private void SetReferenceGainMin(decimal value)
    {
        (Reference?.GetRoomRObject() as CBluetoothReceive).GainMin = value;
    }

    /// <summary>
    /// The group tag is set around the single GainMin write and then cleared, as in the other group
    /// setters.
    /// </summary>
    private void SetGroupGainMin(decimal value)
    {
        //1_0_912:  Reorder.  Set name and id before sending group message
        Reference.GroupID = GroupID;
        Reference.GroupName = ChannelName;

        (Reference?.GetRoomRObject() as CBluetoothReceive).GainMin = value;

        //2_12:  We MUST null the group members name before going back normal mode.
        Reference.GroupName = string.Empty;
        Reference.GroupID = 0;
    }

    /// <summary>
    /// The range maximum is routed exactly like Gain.
    /// </summary>
    public decimal GainMax
    {
        get { return ReferenceGainMax(); }
        set
        {
            if (!_remoteChange)
            {
                if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    // Values should only be sent when editing live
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
        return (Reference?.GetRoomRObject() as CBluetoothReceive).GainMax;
    }

    private void SetCommonGainMax(decimal value)
    {
        foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
        {
            channel.GainMax = value;
        }
    }

    private void SetReferenceGainMax(decimal value)
    {
        (Reference?.GetRoomRObject() as CBluetoothReceive).GainMax = value;
    }

    /// <summary>
    /// Same tagging sequence as SetGroupGainMin, applied to GainMax.
    /// </summary>
    private void SetGroupGainMax(decimal value)
    {
        //1_0_912:  Set name and id before sending group message
        Reference.GroupID = GroupID;
        Reference.GroupName = ChannelName;

        (Reference?.GetRoomRObject() as CBluetoothReceive).GainMax = value;

        //2_12:  We MUST null the group members name before going back normal mode.
        Reference.GroupName = string.Empty;
        Reference.GroupID = 0;
    }
    #endregion

    #region ViewModel Bound Visuals and Values

    /// <summary>
    /// Groups and single channels take different brushes from the application resources; the type
    /// is read on each get.
    /// </summary>
    public System.Windows.Media.Brush ChannelColor
    {
        get
        {
            if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group)
            {
                return (Brush)Application.Current.Resources["BluetoothRxGroupColorBrush"];
            }
            else
            {
                return (Brush)Application.Current.Resources["BluetoothRxColorBrush"];
            }
        }
    }
    
    /// <summary>
    /// Read-only; it is refreshed when the channel raises PostGainMeterLevel, which needs metering
    /// enabled on the reference.
    /// </summary>
    public decimal PostGainMeterLevel
    {
        get { return (Reference?.GetRoomRObject() as CBluetoothReceive).PostGainMeter.Level; }
    }

    /// <summary>
    /// Casts the channel's raw presence value to EAudioPresenceValue.
    /// </summary>
    public EAudioPresenceValue AudioPresenceValue
    {
        get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CBluetoothReceive).AudioPresence.PresenceValue; }
    }

    /// <summary>
    /// True only for a Single channel outside macro recording.
    /// </summary>
    public bool IsBluetoothSettingAvailable
    {
        get { return EditMode != EEditMode.MacroRecord && _propertyType == PropertyChannels.Enumerations.EPropertyType.Single; }
    }

    #endregion

    #region Apply Reference Command

    /// <summary>
    /// Applies the reference control's Gain settings to all of the other group members.
    /// </summary>
    public System.Windows.Input.ICommand ApplyRefGainCommand
    {
        // Created on first access and reused after that, so every binding shares one command
        // instance.
        get
        {
            if (_applyRefGainCommand == null)
            {
                _applyRefGainCommand = new RelayCommand(param => this.ExecuteApplyRefGainCommand(param), param => this.CanApplyRefGainCommand(param));
            }
            return _applyRefGainCommand;
        }
    }
    System.Windows.Input.ICommand _applyRefGainCommand;

    /// <summary>
    /// Copies the reference's gain, maximum and minimum to the other members.
    /// </summary>
    private void ExecuteApplyRefGainCommand(object e)
    {
        //3_0_110_0_55.  Set busy to avoid using the _remoteChanged flag.
        UIServices.SetBusyState();

        // For a live group edit, the reference's own values are assigned back to it while the
        // group tag is set, so they are sent as one group message.
        if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
        {
            // Values should only be sent when editing live
            if (_channels.Count > 0)
            {
                // The ID is tagged before the name, and both are cleared after the three writes.
                Reference.GroupID = GroupID;
                Reference.GroupName = ChannelName;

                (Reference?.GetRoomRObject() as CBluetoothReceive).Gain = (Reference?.GetRoomRObject() as CBluetoothReceive).Gain;
                (Reference?.GetRoomRObject() as CBluetoothReceive).GainMax = (Reference?.GetRoomRObject() as CBluetoothReceive).GainMax;
                (Reference?.GetRoomRObject() as CBluetoothReceive).GainMin = (Reference?.GetRoomRObject() as CBluetoothReceive).GainMin;

                Reference.GroupName = string.Empty;
                Reference.GroupID = 0;
            }
        }
        else
        {
            // Each member, the reference included, gets the reference's current values; the
            // reference is read again for every member.
            foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gain = (Reference?.GetRoomRObject() as CBluetoothReceive).Gain;
                channel.GainMax = (Reference?.GetRoomRObject() as CBluetoothReceive).GainMax;
                channel.GainMin = (Reference?.GetRoomRObject() as CBluetoothReceive).GainMin;
            }
        }

        //3_0_62
        RaisePropertyChanged("GainIndeterminate");
    }

    /// <summary>
    /// Enabled only with at least two members, since with one there is no other member to copy to.
    /// </summary>
    public bool CanApplyRefGainCommand(object e)
    {
        return (_channels.Count > 1);
    }

    #endregion

    #region Apply Reference Mute Command

    /// <summary>
    /// Applies the reference control's Mute settings to all of the other group members.
    /// </summary>
    public System.Windows.Input.ICommand ApplyRefMuteCommand
    {
        get
        {
            if (_applyRefMuteCommand == null)
            {
                _applyRefMuteCommand = new RelayCommand(param => this.ExecuteApplyRefMuteCommand(param), param => this.CanApplyRefMuteCommand(param));
            }
            return _applyRefMuteCommand;
        }
    }
    System.Windows.Input.ICommand _applyRefMuteCommand;

    /// <summary>
    /// Same structure as the gain command, copying only the mute byte.
    /// </summary>
    private void ExecuteApplyRefMuteCommand(object e)
    {
        //3_0_110_0_55.  Set busy to avoid using the _remoteChanged flag.
        UIServices.SetBusyState();

        // The live group path re-sends the reference's mute as a group message.
        if (_propertyType == PropertyChannels.Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
        {
            // Values should only be sent when editing live
            if (_channels.Count > 0)
            {
                Reference.GroupID = GroupID;
                Reference.GroupName = ChannelName;

                (Reference?.GetRoomRObject() as CBluetoothReceive).Mute = (Reference?.GetRoomRObject() as CBluetoothReceive).Mute;

                Reference.GroupName = string.Empty;
                Reference.GroupID = 0;
            }
        }
        else
        {
            // Writes the reference's mute byte to every member, the reference included.
            foreach (CBluetoothReceive channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Mute = (Reference?.GetRoomRObject() as CBluetoothReceive).Mute;
            }
        }

        //3_0_62
        RaisePropertyChanged("MuteIndeterminate");

    }

    /// <summary>
    /// Same rule as CanApplyRefGainCommand: at least two members are needed.
    /// </summary>
    public bool CanApplyRefMuteCommand(object e)
    {
        return (_channels.Count > 1);
    }

    #endregion

    #region Show Bluetooth Device Properties Command

    /// <summary>
    /// Lazily created like the other commands; its parameter is passed through to
    /// ShowBluetoothDevProps.
    /// </summary>
    public System.Windows.Input.ICommand ShowBluetoothDevPropsCommand
    {
        get
        {
            if (_showBluetoothDevPropsCommand == null)
            {
                _showBluetoothDevPropsCommand = new RelayCommand(param => this.ExecuteShowBluetoothDevPropsCommand(param), param => this.CanApplyShowBluetoothDevPropsCommand(param));
            }
            return _showBluetoothDevPropsCommand;
        }
    }
    System.Windows.Input.ICommand _showBluetoothDevPropsCommand;

    /// <summary>
    /// Delegates directly to ShowBluetoothDevProps.
    /// </summary>
    private void ExecuteShowBluetoothDevPropsCommand(object e)
    {
        ShowBluetoothDevProps(e);
    }
    
    /// <summary>
    /// Available only for Single channels; unlike IsBluetoothSettingAvailable, this check does not
    /// look at macro recording.
    /// </summary>
    public bool CanApplyShowBluetoothDevPropsCommand(object e)
    {
        return (_propertyType == PropertyChannels.Enumerations.EPropertyType.Single);
    }

    /// <summary>
    /// Creates a new BluetoothDevicePropsVM on each call, passing the current auto-apply setting,
    /// edit mode and context, and shows it. The command parameter is not used.
    /// </summary>
    private void ShowBluetoothDevProps(object e)
    {
        //9_0_922.  Created this object and pass it to the device properties editor for each usage.
        var vmBluetoothDevProps = new BluetoothDevicePropsVM(Kernel, PhysicalRoom, Subroom, Config, _propertyBase, Reference,
            IsAutoApply, EditMode, this.Context);

        //9_0_922.  Again.  InitializeAndShowLayout.
        vmBluetoothDevProps.InitializeAndShowLayout();
    }
    #endregion

}

}

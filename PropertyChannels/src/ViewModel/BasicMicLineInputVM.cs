/*
 * Drives a panel that shows and edits the input settings (mute, gain and its range, coarse gain,
 * phantom power, filters and AGC) of one or more selected microphone or line channels, through one
 * reference channel. Getters read the reference, while each setter sends a value to the reference,
 * to every selected channel, or as one group-tagged write, depending on the property type, edit
 * mode and auto-apply. The Indeterminate properties compare every selected channel with the first
 * one so the view can show mixed values. Change handlers on the property base, each channel, its
 * AGC and its filters raise notifications back to the view, and _remoteChange stops setters from
 * writing those echoes back. Metering is switched on for the reference while it is shown, and the
 * coarse gain shifts the pre-gain meter scale.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Common;
using Common.Helpers;
using C1_WPFControlsLibrary.ControlsCommon;
using PropertyChannels.Helpers;
using RmrProtocol_V10;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using PropertyChannels.Properties;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// _propertyBase, _channels, Reference, _propertyType, EditMode, IsAutoApply, GroupID,
    /// ChannelName, Context and AreMetersAvailable are not declared here, so this non-partial class
    /// gets them from PropertyBaseVM.
    /// </summary>
    public class BasicMicLineInputVM : PropertyBaseVM
    {
        /// <summary>
        /// Each channel, AGC and filter handler sets this flag while it raises notifications. Each
        /// public setter does nothing while it is true.
        /// </summary>
        private bool                    _remoteChange               = false;

        /// <summary>
        /// Meter scale offsets before the coarse-gain shift. See SetPreGainMeterRange.
        /// </summary>
        private static readonly decimal MinMeterOffset = -30M;
        /// <summary>
        /// Before the shift the meter scale spans 50 units, from -30 to +20.
        /// </summary>
        private static readonly decimal MaxMeterOffset = 20M;
        /// <summary>
        /// Backing fields for MaxValue and MinValue. They stay 0 until SetPreGainMeterRange first
        /// runs, which happens on the first read or write of CoarseGain.
        /// </summary>
        private decimal                 _maxValue   = 0;
        private decimal                 _minValue   = 0;
        /// <summary>
        /// Created on the first read of AutomaticGainControlProperties and AudioFilterProperties
        /// and then reused, so every binding gets the same command instance.
        /// </summary>
        private RelayCommand            _AutomaticGainControlCommand;
        private RelayCommand            _AudioFilterCommand;
        /// <summary>
        /// Lazily created apply-reference commands, one for each setting that can be copied from
        /// the reference to the other selected channels.
        /// </summary>
        private ICommand                _applyRefGainCommand;
        private ICommand                _applyRefCoarseGainCommand;
        private ICommand                _applyRefMuteCommand;
        private ICommand                _applyRefPhantomPowerCommand;
        private ICommand                _applyRefFilterCommand;
        private ICommand                _applyRefAGCCommand;
        private ICommand                _applyRefAGCEnableCommand;

        #region constructors
        /// <summary>
        /// The first constructor always uses the dialog layout. The others default to the adorner
        /// layout.
        /// </summary>
        public   BasicMicLineInputVM   (IPropertyBase propertyBase, IWPropertyChannel reference)
                                      : base(propertyBase, reference)
        {
            // Context must be set before InitializeContructor runs, because that method reads it
            // to choose the dialog margin and alignment.
            Context = EExtendedPropertiesLayoutType.Dialog;
            // Only Name and LiveStatus from the property base are forwarded. Dispose removes this
            // handler again.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// A call with just the property base and reference matches the first constructor, because
        /// C# prefers the overload that needs no omitted optional arguments. A call that passes a
        /// context explicitly lands here.
        /// </summary>
        public   BasicMicLineInputVM   (IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
                                      : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// Same as the constructor above, but also passes the edit mode and the runtime-edit flag
        /// to the base class.
        /// </summary>
        public   BasicMicLineInputVM   (IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
                                      : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// Passes the managers, kernel, rooms and config through to the base constructor, then
        /// wires events and builds the view in the same way as the other constructors.
        /// </summary>
        public   BasicMicLineInputVM   (ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
                                      : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// Hooks every current channel, its AGC and each filter, so a change on any selected
        /// channel refreshes the bindings and the indeterminate flags. Dispose must detach exactly
        /// the same set.
        /// </summary>
        private void InitializeContructor()
        {
         // attach to ChannelProperties
            _channels.CollectionChanged                            += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // The foreach casts each room object to CBasicMicrophone, so every selected channel
            // must be one. Any other type throws InvalidCastException here.
            foreach (CBasicMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged                            += new PropertyChangedEventHandler(channel_PropertyChanged);
                // The AGC has its own change events, separate from the channel's, so it needs its
                // own subscription.
                channel.AGC.PropertyChanged                        += new PropertyChangedEventHandler(AutomaticGainControl_PropertyChanged);
                foreach (CFilter filter in channel.Filters)
                {
                    // Each filter object is hooked on its own. A filter added to a channel after
                    // this loop is not observed.
                    filter.PropertyChanged                         += new PropertyChangedEventHandler(filter_PropertyChanged);
                }
            }
         // create view
            _vChannel                                               = new View.BasicMicLineInput() { DataContext = this };
            // In dialog layout the view is pinned to the left with a bottom margin so it can sit
            // in a stacked dialog.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin                                  = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment                     = HorizontalAlignment.Left;
            }
            // This element is the anchor passed to the AGC and filter editors. Dispose sets it
            // back to null.
            AdornedLocationElement                                  = (_vChannel as View.BasicMicLineInput).viewBox;
            // Metering is switched on for the reference channel only. Dispose and
            // ReferenceChanging turn it off again, and ReferenceChanged turns it on for the new
            // reference.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBasicMicrophone).MetersEnable        = true;
                (Reference?.GetRoomRObject() as CBasicMicrophone).AudioPresence.Enable= true;
            }
        }
        #endregion constructors
    
        #region event handlers
        /// <summary>
        /// Forwards only the names it knows. Unlike the channel handlers, it does not set
        /// _remoteChange, and any other property name is ignored.
        /// </summary>
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
             /// reference name changes
                case "Name":
                {
                    RaisePropertyChanged("Name");
                    break;
                }
             /// LIVE/NOT presentation changes
                case "LiveStatus":
                {
                    RaisePropertyChanged("LiveStatus");
                    break;
                }
            }
        }
        /// <summary>
        /// Handlers are attached per channel as the list changes, so every channel notifies this
        /// panel exactly once. Filters of channels added later are not hooked here.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
         // if anything is added to the list, update
            if (e.NewItems != null)
            {
                // Cast throws if an added item is not an IWPropertyChannel, and the foreach cast
                // throws if its room object is not a CBasicMicrophone.
                foreach (CBasicMicrophone item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged                            += new PropertyChangedEventHandler(channel_PropertyChanged);
                    // Added channels get the channel and AGC hooks only. Their filters are not
                    // subscribed, so filter edits on them do not refresh FilterStatus.
                    item.AGC.PropertyChanged                        += new PropertyChangedEventHandler(AutomaticGainControl_PropertyChanged);
                }
            }
         // if anything is removed from the list, update
            if (e.OldItems != null)
            {
                // Removal detaches all three kinds of handler, filters included. Removing a
                // handler that was never attached is harmless for a C# event.
                foreach (CBasicMicrophone item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged                            -= channel_PropertyChanged;
                    item.AGC.PropertyChanged                        -= AutomaticGainControl_PropertyChanged;
                    // Filters are walked as they are at removal time, so a filter added to the
                    // channel in the meantime is detached too if it had been hooked.
                    foreach (CFilter filter in item.Filters)
                    {
                        filter.PropertyChanged                     -= filter_PropertyChanged;
                    }
                }
            }
        }
        /// <summary>
        /// _remoteChange is held true while notifications are raised. A binding that writes back
        /// during the refresh then hits the setters' guard and does not push the value to the
        /// channels again. The flag is only reset if the handler returns normally.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
             /// Name Changed
                case "ChannelName":
                {
                    // A name change affects only the caption binding, so no indeterminate flag is
                    // raised.
                    RaisePropertyChanged("ChannelName");
                    break;
                }
             /// Mute Changed
                case "Mute":
                {
                    // Mute and its mixed-state flag are raised together, because a change on any
                    // one channel can change whether the selection agrees.
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                }
             /// Gain Changed
                case "Gain":
                // GainMax and GainMin share the Gain case because GainIndeterminate compares all
                // three. So a change to any one of them raises the same five names.
                case "GainMax":
                case "GainMin":
                {
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                }
             /// CoarseGain Changed
                case "CoarseGain":
                {
                    // Raising CoarseGain makes bindings read the getter again, and that read
                    // recomputes MinValue and MaxValue through SetPreGainMeterRange.
                    RaisePropertyChanged("CoarseGain");
                    RaisePropertyChanged("CoarseGainIndeterminate");
                    break;
                }
             /// Phantom Power Changed
                case "PhantomPowerEnable":
                {
                    // Phantom power is kept as a byte on the channel, and the getter turns it into
                    // an EActiveState for the view.
                    RaisePropertyChanged("PhantomPowerEnable");
                    RaisePropertyChanged("PhantomPowerEnableIndeterminate");
                    break;
                }
             /// AGCEnable Changed
                case "AGCEnable":
                {
                    // AGCEnable feeds both the raw byte property and the AGC status and
                    // indeterminate flags, so all four are refreshed.
                    RaisePropertyChanged("AGCEnable");
                    RaisePropertyChanged("AGCEnableIndeterminate");
                    RaisePropertyChanged("AutomaticGainControlStatus");
                    RaisePropertyChanged("AutomaticGainControlIndeterminate");
                    break;
                }
             /// EditMode change
                case "EditMode":
                {
                    // An empty property name tells WPF that every property changed, because the
                    // edit mode decides which setter path applies and how the whole panel binds.
                    RaisePropertyChanged(string.Empty);
                    break;
                }
             /// Meter Changes
                case "PostProcessMeterLevel":
                {
                    // The meter cases forward the same name, so the view-model properties must
                    // stay named exactly like the channel's properties.
                    RaisePropertyChanged(e.PropertyName);
                    break;
                }
                // The three meter levels and the audio presence value are read from the reference
                // only, so a notification from any other channel re-reads the reference's value.
                case "PostGainMeterLevel":
                {
                    RaisePropertyChanged(e.PropertyName);
                    break;
                }
                case "PreGainMeterLevel":
                {
                    RaisePropertyChanged(e.PropertyName);
                    break;
                }
                case "AudioPresenceValue":
                {
                    RaisePropertyChanged(e.PropertyName);
                    break;
                }
                // A change of the whole microphone object can alter any value shown, so every
                // binding is refreshed at once.
                case "BasicMicrophone":
                {
                    RaisePropertyChanged(string.Empty);
                    break;
                }
            }
            // Cleared once the switch has finished. A user edit arriving after this point is
            // written to the channels again.
            _remoteChange = false;
        }
        /// <summary>
        /// Any AGC parameter change can alter both the status and the cross-channel comparison, so
        /// all AGC-derived properties are refreshed together.
        /// </summary>
        private void AutomaticGainControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same echo guard as channel_PropertyChanged, because refreshing AGC-derived bindings
            // could otherwise write values back.
            _remoteChange = true;
            switch (e.PropertyName)
            {
             /// AGC Changed
                case "AutomaticGainControlEnable":
                case "MaximumGain":
                case "Threshold":
                case "Target":
                case "Attack":
                // Any change to these AGC parameters raises all three AGC-derived names. Names not
                // listed here are ignored.
                case "AutomaticGainControl":
                {
                    RaisePropertyChanged("AutomaticGainControlStatus");
                    RaisePropertyChanged("AutomaticGainControlIndeterminate");
                    RaisePropertyChanged("AGCEnableIndeterminate");
                    break;
                }
            }
            // Reset after the AGC notifications, mirroring the channel handler.
            _remoteChange = false;
        }
        private void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Filter notifications use the same guard so that a refresh of filter bindings cannot
            // write back to the channels.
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
                // Any filter parameter change can change both whether a filter is active and
                // whether the channels still agree, so both names are raised.
                case "Filter":
                {
                    RaisePropertyChanged("FilterStatus");
                    RaisePropertyChanged("FiltersIndeterminate");
                    break;
                }
            }
            _remoteChange = false;
        }
        #endregion event handlers

        #region overrides
        /// <summary>
        /// Meters are switched off before the handlers are detached, so no meter traffic stays
        /// enabled for a panel that no longer exists.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            // Metering is switched off on the reference before the handlers are detached.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBasicMicrophone).MetersEnable        = false;
                (Reference?.GetRoomRObject() as CBasicMicrophone).AudioPresence.Enable= false;
            }
         // detach from ChannelProperties
            _channels.CollectionChanged                            -= _channels_CollectionChanged;
            // The property base subscription made in each constructor is removed here, matching
            // the one added there.
            _propertyBase.PropertyChanged                          -= property_PropertyChanged;
            // This walks the current _channels, so it detaches exactly what InitializeContructor
            // and _channels_CollectionChanged attached, as long as the list is still the same.
            foreach (CBasicMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged                            -= channel_PropertyChanged;
                channel.AGC.PropertyChanged                        -= AutomaticGainControl_PropertyChanged;
                foreach (CFilter filter in channel.Filters)
                {
                    filter.PropertyChanged                         -= filter_PropertyChanged;
                }
            }
            // The anchor is released so that later editor launches cannot use a view that belongs
            // to a disposed panel.
            AdornedLocationElement                                  = null;
            // The base disposal runs last, after all handlers on objects this class hooked have
            // been removed.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Runs before the reference is swapped, so metering on the old reference is stopped while
        /// it is still reachable.
        /// </summary>
        protected override void ReferenceChanging()
        {
            // Same switch-off as in Dispose, applied to the outgoing reference.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBasicMicrophone).MetersEnable        = false;
                (Reference?.GetRoomRObject() as CBasicMicrophone).AudioPresence.Enable= false;
            }
        }
        /// <summary>
        /// Called after the swap, so Reference here is already the new channel. Metering is
        /// switched back on for it.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBasicMicrophone).MetersEnable        = true;
                (Reference?.GetRoomRObject() as CBasicMicrophone).AudioPresence.Enable= true;
            }
        }
        #endregion overrides

        #region live accessors
     // Mute
        public EActiveState Mute
        {
            // Shows the reference's mute only. Whether the selection is mixed comes from
            // MuteIndeterminate.
            get { return ReferenceMute(); }
            // Write routing: a group that is not in independent mode sends one tagged group write
            // through the reference. Auto-apply writes every selected channel. Otherwise only the
            // reference changes. Echoes raised by channel_PropertyChanged are ignored.
            set
            {
                if (!_remoteChange)
                {
                    // A group outside Normal edit mode takes priority over auto-apply. So a group
                    // in a non-normal mode never writes channel by channel, even with auto-apply
                    // on.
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
        /// True as soon as any channel's mute byte differs from the first channel's. An empty or
        /// single-channel selection gives false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                // Example: mute bytes 1, 1, 0 give a stored value of 1. The second channel
                // matches, and the third differs, so the result is true.
                bool isFirst = true;
                byte value = 0;
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        value = channelProperty.Mute;
                        isFirst = false;
                    }
                    else if (channelProperty.Mute != value)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The stored byte is converted to the view's tri-state type by the shared helper, so the
        /// view never sees the raw byte.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CBasicMicrophone).Mute);
        }
        private void SetCommonMute(EActiveState value)
        {
            // Converted once before the loop, so every channel receives the same byte.
            byte newValue = Helpers.Common.ActiveStateToByte(value);
            foreach (CBasicMicrophone channelProperty in this._channels.Select(p => p.GetRoomRObject()))
            {
                channelProperty.Mute = newValue;
            }
        }
        /// <summary>
        /// Writes to the reference alone. The other selected channels keep their own mute until an
        /// apply-reference command copies it to them.
        /// </summary>
        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CBasicMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);
        }
        /// <summary>
        /// The group ID and name are put on the reference only for the duration of the write, so
        /// that this one assignment is tagged as a group change. They are then reset to empty and
        /// 0. Keep the set-write-reset order, or later single-channel writes would still carry the
        /// group tag.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            // The tag must be set before the write that uses it.
            Reference.GroupID = GroupID;
            // The group name carried with the write is this panel's ChannelName, not the reference
            // channel's own name.
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CBasicMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);
            // Reset in the reverse order of assignment, which leaves the reference with an empty
            // name and ID 0 for later writes.
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

     // Gain
        public decimal Gain
        {
            // Reads the reference's gain in the same decimal units as the fixed Gain_Min and
            // Gain_Max bounds.
            get { return ReferenceGain(); }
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
        /// These fixed bounds feed the gain control: -65 to +20 in steps of 0.5, which gives 171
        /// positions.
        /// </summary>
        public  decimal Gain_Min 
        {
            get { return -65.000M; }
        }
        
        public  decimal Gain_Max 
        {
            // The upper bound, +20, matches MaxMeterOffset.
            get { return 20.000M; }
        }
        
        public  decimal Gain_Increment 
        {
            get { return 0.500M; }
        }

        /// <summary>
        /// The gain range properties below follow the same read-the-reference, route-the-write
        /// pattern as this one.
        /// </summary>
        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CBasicMicrophone).Gain;
        }
        /// <summary>
        /// Each assignment can raise that channel's PropertyChanged. The handler briefly sets and
        /// clears _remoteChange, so the Gain binding refresh does not call this method again.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CBasicMicrophone channelProperty in this._channels.Select(p => p.GetRoomRObject()))
            {
                channelProperty.Gain = value;
            }
        }
        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CBasicMicrophone).Gain = value;
        }
        /// <summary>
        /// Same set, write and reset order as SetGroupMute, applied to the gain.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CBasicMicrophone).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

     // GainMax
        public decimal GainMax
        {
            // GainMax has no fixed bounds here. It is read from and written to the channel like
            // Gain.
            get { return ReferenceGainMax(); }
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
        /// Used only by the GainMax getter. The value is read fresh from the reference on each
        /// call.
        /// </summary>
        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CBasicMicrophone).GainMax;
        }
        /// <summary>
        /// Writes the same maximum to every selected channel in list order.
        /// </summary>
        private void SetCommonGainMax(decimal value)
        {
            foreach (CBasicMicrophone channelProperty in this._channels.Select(p => p.GetRoomRObject()))
            {
                channelProperty.GainMax = value;
            }
        }
        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CBasicMicrophone).GainMax = value;
        }
        /// <summary>
        /// Group-tagged write of the maximum, using the same set, write and reset order as the
        /// other group setters.
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CBasicMicrophone).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

     // GainMin
        public decimal GainMin
        {
            // GainMin mirrors GainMax, including the three-way routing and the _remoteChange
            // guard.
            get { return ReferenceGainMin(); }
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
        /// Used only by the GainMin getter.
        /// </summary>
        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CBasicMicrophone).GainMin;
        }
        /// <summary>
        /// Writes the same minimum to every selected channel.
        /// </summary>
        private void SetCommonGainMin(decimal value)
        {
            foreach (CBasicMicrophone channelProperty in this._channels.Select(p => p.GetRoomRObject()))
            {
                channelProperty.GainMin = value;
            }
        }
        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CBasicMicrophone).GainMin = value;
        }
        /// <summary>
        /// Group-tagged write of the minimum, with the tag reset straight afterwards.
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CBasicMicrophone).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }


     // GainIndeterminate
        public bool GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// Gain counts as mixed if any of gain, minimum or maximum differs from the first channel,
        /// so a range mismatch also marks the gain as indeterminate.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            // Example: channel A has gain 0, minimum -65 and maximum 20, and channel B has gain 0,
            // minimum -40 and maximum 20. The minimums differ, so the result is true, even though
            // the gains are the same.
            bool   isFirst = true;
            decimal gain    = 0;
            decimal gainMin = 0;
            decimal gainMax = 0;
            foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
            {
                if (isFirst)
                {
                    gain    = channelProperty.Gain;
                    gainMin = channelProperty.GainMin;
                    gainMax = channelProperty.GainMax;
                    isFirst = false;
                }
                else if (channelProperty.Gain != gain || channelProperty.GainMin != gainMin || channelProperty.GainMax != gainMax)
                {
                    return true;
                }
            }
            return false;
        }

     // RangeIndeterminate
        public bool RangeIndeterminate
        {
            get { return GetRangeIndeterminate(); }
        }

        /// <summary>
        /// Unlike GetGainIndeterminate, the gain itself is ignored. Two channels with equal ranges
        /// but gains of -10 and 5 give false here and true there.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            bool    isFirst = true;
            decimal gainMin = 0;
            decimal gainMax = 0;
            foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
            {
                if (isFirst)
                {
                    gainMax = channelProperty.GainMax;
                    gainMin = channelProperty.GainMin;
                    isFirst = false;
                }
                else if (channelProperty.GainMax != gainMax || channelProperty.GainMin != gainMin)
                {
                    return true;
                }
            }
            return false;
        }

     // CoarseGain
        public byte CoarseGain
        {
            // Reading this property has the side effect of updating MinValue and MaxValue.
            get { return ReferenceCoarseGain(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupCoarseGain(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonCoarseGain(value);
                    }
                    else
                    {
                        SetReferenceCoarseGain(value);
                    }
                }
            }
        }
        /// <summary>
        /// This getter also updates MinValue and MaxValue, so each binding read of CoarseGain
        /// refreshes the pre-gain meter range as a side effect.
        /// </summary>
        private byte ReferenceCoarseGain()
        {
            // The reference is looked up twice, once for the range and once for the return value.
            // Both reads see the same coarse gain unless it changes between them.
            SetPreGainMeterRange((Reference?.GetRoomRObject() as CBasicMicrophone).CoarseGain);
            return (Reference?.GetRoomRObject() as CBasicMicrophone).CoarseGain;
        }
        private void SetCommonCoarseGain(byte value)
        {
            foreach (CBasicMicrophone channelProperty in this._channels.Select(p => p.GetRoomRObject()))
            {
                channelProperty.CoarseGain = value;
                // This reads CoarseGain through the property getter, which reflects the reference,
                // not the channel just written. The range follows the reference on every pass of
                // the loop.
                SetPreGainMeterRange(CoarseGain);
            }
        }
        /// <summary>
        /// The write goes through the IRBasicMicrophone interface, while the reads in this class go
        /// through CBasicMicrophone. So the reference must implement that interface too.
        /// </summary>
        private void SetReferenceCoarseGain(byte value)
        {
            (Reference?.GetRoomRObject() as IRBasicMicrophone).CoarseGain = value;
            // The range is recomputed after the write, by reading the CoarseGain getter, which in
            // turn calls SetPreGainMeterRange again.
            SetPreGainMeterRange(CoarseGain);
        }
        private void SetGroupCoarseGain(byte value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as IRBasicMicrophone).CoarseGain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
            // The meter range is updated after the group tag has been cleared, so the range update
            // is not part of the tagged write.
            SetPreGainMeterRange(CoarseGain);
        }

     // CoarseGainIndeterminate
        public bool CoarseGainIndeterminate
        {
            get { return GetCoarseGainIndeterminate(); }
        }

        /// <summary>
        /// Follows the same first-channel comparison as the other indeterminate checks. An empty or
        /// single-channel selection gives false.
        /// </summary>
        private bool GetCoarseGainIndeterminate()
        {
            bool   isFirst = true;
            // The byte is held in a float for the comparison. Every byte value converts to a float
            // exactly, so the result matches a byte comparison.
            float coarseGain = 0;
            foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
            {
                if (isFirst)
                {
                    coarseGain = channelProperty.CoarseGain;
                    isFirst = false;
                }
                else if (channelProperty.CoarseGain != coarseGain)
                {
                    return true;
                }
            }
            return false;
        }

     // PhantomPower
        public EActiveState PhantomPowerEnable
        {
            // Phantom power follows the same three-way write routing as Mute and converts between
            // EActiveState and a byte in the same way.
            get { return ReferencePhantomPowerEnable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupPhantomPowerEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonPhantomPowerEnable(value);
                    }
                    else
                    {
                        SetReferencePhantomPowerEnable(value);
                    }
                }
            }
        }
        /// <summary>
        /// Example: bytes 0, 0 give false, while bytes 0, 1 return true on the second channel.
        /// </summary>
        public bool PhantomPowerEnableIndeterminate
        {
            get
            {
                bool isFirst = true;
                byte value = 0;
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        value = channelProperty.PhantomPowerEnable;
                        isFirst = false;
                    }
                    else if (channelProperty.PhantomPowerEnable != value)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the reference's byte and turns it into an EActiveState through the shared helper.
        /// </summary>
        private EActiveState ReferencePhantomPowerEnable()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CBasicMicrophone).PhantomPowerEnable);
        }
        private void SetCommonPhantomPowerEnable(EActiveState value)
        {
            // Converted once, then the same byte is written to each selected channel.
            byte newValue = Helpers.Common.ActiveStateToByte(value);
            foreach (CBasicMicrophone channelProperty in this._channels.Select(p => p.GetRoomRObject()))
            {
                channelProperty.PhantomPowerEnable = newValue;
            }
        }
        /// <summary>
        /// Writes through IRBasicMicrophone, like the coarse gain setters.
        /// </summary>
        private void SetReferencePhantomPowerEnable(EActiveState value)
        {
            (Reference?.GetRoomRObject() as IRBasicMicrophone).PhantomPowerEnable = Helpers.Common.ActiveStateToByte(value);
        }
        /// <summary>
        /// Group-tagged write of phantom power, with the tag reset straight afterwards.
        /// </summary>
        private void SetGroupPhantomPowerEnable(EActiveState value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as IRBasicMicrophone).PhantomPowerEnable = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

     // filter status
        public EActiveState FilterStatus
        {
            // Reports enabled if at least one filter on the reference has a nonzero type and its
            // enable byte is 1. Only the reference is examined, not the other channels.
            get
            {
                // The cast to IHaveRFilters requires the reference to expose filters. A filter
                // whose type is 0 counts as off, whatever its enable byte is.
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                {
                    if (filter.FilterType != 0 && filter.Enable == 1)
                    {
                        return EActiveState.On;
                    }
                }
                return EActiveState.Off;
            }
        }

     // FiltersIndeterminate
        public bool FiltersIndeterminate
        {
            // Each channel's filter at index i is compared with channel 0's, for as many indices
            // as the reference has filters. Every channel needs at least that many filters. With
            // one channel the inner loop never runs and the result is false.
            get 
            {
                // The comparison base is _channels[0], not Reference. Example: if the reference
                // has 3 filters and 4 channels are selected, up to 9 FilterEquals calls are made,
                // and the first mismatch returns true.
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

     // automatic gain control
        public  byte    AGCEnable
        {
            // Exposed as the raw byte from AGC.Enable, not converted to EActiveState as Mute and
            // phantom power are.
            get { return ReferenceAGCEnable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupAGCEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonAGCEnable(value);
                    }
                    else
                    {
                        SetReferenceAGCEnable(value);
                    }
                }
            }
        }
        /// <summary>
        /// Compares only the AGC enable byte. Other AGC parameters are covered by
        /// AutomaticGainControlIndeterminate.
        /// </summary>
        public  bool    AGCEnableIndeterminate
        {
            get
            {
                bool isFirst = true;
                byte value = 0;
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        value = channelProperty.AGC.Enable;
                        isFirst = false;
                    }
                    else if (channelProperty.AGC.Enable != value)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the enable byte from the reference's AGC object.
        /// </summary>
        private byte ReferenceAGCEnable()
        {
            return (Reference?.GetRoomRObject() as CBasicMicrophone).AGC.Enable;
        }
        /// <summary>
        /// Writes the enable byte to every selected channel's AGC. Each write can trigger
        /// AutomaticGainControl_PropertyChanged.
        /// </summary>
        private void SetCommonAGCEnable(byte value)
        {
            foreach (CBasicMicrophone channelProperty in this._channels.Select(p => p.GetRoomRObject()))
            {
                channelProperty.AGC.Enable = value;
            }
        }
        private void SetReferenceAGCEnable(byte value)
        {
            (Reference?.GetRoomRObject() as CBasicMicrophone).AGC.Enable = value;
        }
        /// <summary>
        /// The group tag is set on Reference, not on its AGC object, even though the write goes to
        /// AGC.Enable.
        /// </summary>
        private void SetGroupAGCEnable(byte value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CBasicMicrophone).AGC.Enable = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

     // automatic gain control status
        public EActiveState AutomaticGainControlStatus
        {
            // Read-only. It changes only through notifications from channel_PropertyChanged and
            // AutomaticGainControl_PropertyChanged.
            get { return ReferenceAutomaticGainControlStatus(); }
        }

        /// <summary>
        /// The status comes from the channel's AGCEnable, while the AGCEnable property of this
        /// class reads AGC.Enable. These are two separate members of the channel.
        /// </summary>
        private EActiveState ReferenceAutomaticGainControlStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CBasicMicrophone).AGC.Enable);
        }
     // automatic gain control indeterminate
        public  bool    AutomaticGainControlIndeterminate
        {
            // AGC.Gain is compared here, whereas AGCEnableIndeterminate looks only at the enable
            // byte. A channel can therefore differ here while its enable state still matches.
            get
            {
                // Example: two channels with the same enable byte, target, attack and threshold,
                // but AGC gains of 6 and 9, return true as soon as the second channel is checked.
                bool    isFirst             = true;
                byte    enable              = 0;
                decimal gain                = 0;
                decimal target              = 0;
                ushort  attack              = 0;
                decimal threshold           = 0;
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        enable                 = channelProperty.AGC.Enable;
                        gain                   = channelProperty.AGC.Gain;
                        target                 = channelProperty.AGC.Target;
                        attack                 = channelProperty.AGC.Attack;
                        threshold              = channelProperty.AGC.Threshold;
                        isFirst                = false;
                    }
                    else if (channelProperty.AGC.Enable  != enable ||
                             channelProperty.AGC.Gain    != gain   ||
                             channelProperty.AGC.Target  != target ||
                             channelProperty.AGC.Attack  != attack ||
                             channelProperty.AGC.Threshold != threshold)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


     // ChannelColor
        public Brush ChannelColor
        {
            // A group uses its own colour resource so that it looks different from a single
            // channel. Both brushes must exist in the application resources.
            get
            {
                // Only the property type decides the brush. Edit mode and auto-apply do not affect
                // the colour.
                if (_propertyType == EPropertyType.Group)
                {
                    return (Brush)Application.Current.Resources["BasicMicrophoneGroupColorBrush"];
                }
                else
                {
                    return (Brush)Application.Current.Resources["BasicMicrophoneColorBrush"];
                }
            }
        }

     // PostProcessMeter
        public decimal PostProcessMeterLevel
        {
            // Reads the current level object on each call. It is refreshed when the channel
            // reports PostProcessMeterLevel.
            get { return (Reference?.GetRoomRObject() as CBasicMicrophone).PostProcessMeter.Level; }
        }

     // PostGainMeter
        public decimal PostGainMeterLevel
        {
            // Post-gain level of the reference, forwarded through the matching case in
            // channel_PropertyChanged.
            get { return (Reference?.GetRoomRObject() as CBasicMicrophone).PostGainMeter.Level; }
        }

     // PreGainMeter
        public decimal PreGainMeterLevel
        {
            // Pre-gain level of the reference. When meters are unavailable, SetPreGainMeterRange
            // writes MinValue into this level.
            get { return (Reference?.GetRoomRObject() as CBasicMicrophone).PreGainMeter.Level; }
        }

     // AudioPresence
        public EAudioPresenceValue AudioPresenceValue
        {
            // The raw presence value is cast straight to the enum, so the two must keep the same
            // numbering.
            get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CBasicMicrophone).AudioPresence.PresenceValue; }
        }

     // meter min/max values
        public decimal MaxValue
        {
            // The setter raises MaxValue on every assignment, even when the value is unchanged. So
            // every recompute of the range refreshes the meter bounds.
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                RaisePropertyChanged("MaxValue");
            }
        }
        public decimal MinValue
        {
            get { return _minValue; }
            // Same behaviour as MaxValue. SetPreGainMeterRange assigns this one first.
            set
            {
                _minValue = value;
                RaisePropertyChanged("MinValue");
            }
        }
        #endregion live accessors
        #region commands
     // properties

        public ICommand AutomaticGainControlProperties
        {
            get
            {
                // Created on first access, and the can-execute delegate always allows it.
                // ShowAutomaticGainControlProperties itself ignores a null parameter.
                if (_AutomaticGainControlCommand == null)
                {
                    _AutomaticGainControlCommand = new RelayCommand(
                        param => ShowAutomaticGainControlProperties(param),
                        param => true
                        );
                }
                return _AutomaticGainControlCommand;
            }
        }
        public ICommand AudioFilterProperties
        {
            get
            {
                // Same lazy pattern for the filter editor command, which can also always execute.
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
     // apply reference
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    // The execute and can-execute delegates forward the command parameter to the
                    // two methods below.
                    _applyRefGainCommand = new RelayCommand(
                        param => ExecuteApplyRefGainCommand(param),
                        param => CanApplyRefGainCommand(param)
                        );
                }
                return _applyRefGainCommand;
            }
        }
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            // In group mode the reference's values are written back onto itself inside one tagged
            // group write. Otherwise the values are copied channel by channel onto every selected
            // channel.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // In group mode with no channels selected, nothing is written, but
                // GainIndeterminate is still raised.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CBasicMicrophone).Gain = (Reference?.GetRoomRObject() as CBasicMicrophone).Gain;
                    (Reference?.GetRoomRObject() as CBasicMicrophone).GainMax = (Reference?.GetRoomRObject() as CBasicMicrophone).GainMax;
                    (Reference?.GetRoomRObject() as CBasicMicrophone).GainMin = (Reference?.GetRoomRObject() as CBasicMicrophone).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    // The reference is looked up again for each value and channel, so each channel
                    // gets whatever the reference holds at that moment.
                    channelProperty.Gain       = (Reference?.GetRoomRObject() as CBasicMicrophone).Gain;
                    channelProperty.GainMax    = (Reference?.GetRoomRObject() as CBasicMicrophone).GainMax;
                    channelProperty.GainMin    = (Reference?.GetRoomRObject() as CBasicMicrophone).GainMin;
                }
            }
            // Only GainIndeterminate is raised explicitly. The gain values themselves refresh
            // through the channel change notifications.
            RaisePropertyChanged("GainIndeterminate");
        }
        /// <summary>
        /// Copying from the reference only makes sense when at least one other channel is selected,
        /// so the command needs more than one channel.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }
        public ICommand ApplyRefCoarseGainCommand
        {
            get
            {
                if (_applyRefCoarseGainCommand == null)
                {
                    _applyRefCoarseGainCommand = new RelayCommand(
                        param => ExecuteApplyRefCoarseGainCommand(param),
                        param => CanApplyRefCoarseGainCommand(param)
                        );
                }
                return _applyRefCoarseGainCommand;
            }
        }
        private void ExecuteApplyRefCoarseGainCommand(object e)
        {
            // Same structure as the gain copy, applied to the coarse gain. Here the reads and
            // writes go through IRBasicMicrophone.
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    // Tags the reference for a single coarse-gain write that represents the whole
                    // group.
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IRBasicMicrophone).CoarseGain = (Reference?.GetRoomRObject() as IRBasicMicrophone).CoarseGain;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channelProperty as IRBasicMicrophone).CoarseGain = (Reference?.GetRoomRObject() as IRBasicMicrophone).CoarseGain;
                }
            }
            // The meter range is not recomputed here. It changes only when the CoarseGain getter
            // is read again.
            RaisePropertyChanged("CoarseGainIndeterminate");
        }
        public bool CanApplyRefCoarseGainCommand(object e)
        {
            return _channels.Count > 1;
        }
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
        private void ExecuteApplyRefMuteCommand(object e)
        {
            // Copies the reference's mute byte directly, without converting it through
            // EActiveState.
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    // Group branch: the mute byte is written back onto the reference under the
                    // group tag.
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CBasicMicrophone).Mute = (Reference?.GetRoomRObject() as CBasicMicrophone).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    channelProperty.Mute = (Reference?.GetRoomRObject() as CBasicMicrophone).Mute;
                }
            }
            // Raised after all channels have been written, so the mixed-state flag is evaluated
            // against the final values.
            RaisePropertyChanged("MuteIndeterminate");
        }
        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }
        public ICommand ApplyRefPhantomPowerCommand
        {
            get
            {
                if (_applyRefPhantomPowerCommand == null)
                {
                    _applyRefPhantomPowerCommand = new RelayCommand(
                        param => ExecuteApplyRefPhantomPowerCommand(param),
                        param => CanApplyRefPhantomPowerCommand(param)
                        );
                }
                return _applyRefPhantomPowerCommand;
            }
        }
        private void ExecuteApplyRefPhantomPowerCommand(object e)
        {
            // Phantom power copy, using the same group-or-per-channel split as the other apply
            // commands.
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    // The group tag spans only the one phantom-power self-assignment that follows.
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IRBasicMicrophone).PhantomPowerEnable = (Reference?.GetRoomRObject() as IRBasicMicrophone).PhantomPowerEnable;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channelProperty as IRBasicMicrophone).PhantomPowerEnable = (Reference?.GetRoomRObject() as IRBasicMicrophone).PhantomPowerEnable;
                }
            }
            // Only the indeterminate flag is raised here. The value itself refreshes through the
            // channel notifications.
            RaisePropertyChanged("PhantomPowerEnableIndeterminate");
        }
        public bool CanApplyRefPhantomPowerCommand(object e)
        {
            return _channels.Count > 1;
        }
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
        private void ExecuteApplyRefFilterCommand(object e)
        {
            // Filters are copied as whole payloads through SetPayloadData, not field by field.
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    // In group mode both the reference and each of its filters carry the group ID
                    // and name during their own payload write.
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    // The loop bound comes from the first channel's filter count while the
                    // reference's filters are indexed. This relies on every channel having the
                    // same number of filters as the reference.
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
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    // The loop bound is each channel's own filter count while the reference's
                    // filters are indexed. The same two true arguments are passed to
                    // SetPayloadData in every call.
                    for (int i = 0; i < ((IHaveRFilters)channelProperty).Filters.Count; i++)
                    {
                        ((IHaveRFilters)channelProperty).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                    }
                }
            }
            // Raised once after every filter on every channel has been written.
            RaisePropertyChanged("FiltersIndeterminate");
        }
        public bool CanApplyRefFilterCommand(object e)
        {
            return _channels.Count > 1;
        }
        public ICommand ApplyRefAGCCommand
        {
            get
            {
                if (_applyRefAGCCommand == null)
                {
                    _applyRefAGCCommand = new RelayCommand(
                        param => ExecuteApplyRefAGCCommand(param),
                        param => CanApplyRefAGCCommand(param)
                        );
                }
                return _applyRefAGCCommand;
            }
        }
        private void ExecuteApplyRefAGCCommand(object e)
        {
            // The AGC is copied as one payload through SetPayloadData, so enable, gain, target,
            // attack and threshold all travel together.
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // Unlike the other group branches, only the AGC object is tagged. Reference itself
                // keeps GroupID 0 during this write.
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
                // Each selected channel's AGC receives the reference's payload. Each channel must
                // implement IHaveRAutomaticGainControl.
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    (channelProperty as IHaveRAutomaticGainControl).AGC.SetPayloadData((Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Payload, true, true);
                }
            }
            // Only the full AGC comparison flag is raised. AGCEnableIndeterminate is refreshed by
            // the AGC change handler.
            RaisePropertyChanged("AutomaticGainControlIndeterminate");
        }
        public bool CanApplyRefAGCCommand(object e)
        {
            return _channels.Count > 1;
        }
        public ICommand ApplyRefAGCEnableCommand
        {
            get
            {
                if (_applyRefAGCEnableCommand == null)
                {
                    _applyRefAGCEnableCommand = new RelayCommand(
                        param => ExecuteApplyRefAGCEnableCommand(param),
                        param => CanApplyRefAGCEnableCommand(param)
                        );
                }
                return _applyRefAGCEnableCommand;
            }
        }
        private void ExecuteApplyRefAGCEnableCommand(object e)
        {
            // Copies only the AGC enable byte, unlike ApplyRefAGCCommand, which copies the whole
            // AGC payload.
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    // The group tag sits on Reference, matching SetGroupAGCEnable.
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CBasicMicrophone).AGC.Enable = (Reference?.GetRoomRObject() as CBasicMicrophone).AGC.Enable;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CBasicMicrophone channelProperty in _channels.Select(p => p.GetRoomRObject()))
                {
                    channelProperty.AGC.Enable = (Reference?.GetRoomRObject() as CBasicMicrophone).AGC.Enable;
                }
            }
            // Raised once after every channel's enable byte has been set.
            RaisePropertyChanged("AGCEnableIndeterminate");
        }
        public bool CanApplyRefAGCEnableCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion commands

        /// <summary>
        /// Shifts the pre-gain meter scale by the coarse gain so the meter reads relative to the
        /// input stage. With offsets -30 and +20 and a coarse gain of 10, the range is -40 to 10.
        /// When meters are not available, the reference's pre-gain level is parked at the new
        /// minimum so the meter shows the bottom of the scale instead of a stale reading.
        /// </summary>
        private void SetPreGainMeterRange(decimal coarseGain)
        {
            // MinValue must be assigned before the level below is set from it, because the level
            // is taken from the freshly computed minimum.
            MinValue                        = MinMeterOffset - coarseGain;
            // Both bounds move by the same coarse gain, so the width stays 50. A coarse gain of 0
            // gives -30 to 20.
            MaxValue                        = MaxMeterOffset - coarseGain;
            // When meters are available, the level is left to the live meter updates.
            if (!AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CBasicMicrophone).PreGainMeter.Level        = MinValue;
            }
        }

        /// <summary>
        /// The control passed in becomes the anchor for the AGC editor. The view model is disposed
        /// immediately after construction, so it must finish its work inside the constructor. A
        /// null parameter does nothing.
        /// </summary>
        private void ShowAutomaticGainControlProperties(object e)
        {
            if (e == null)
            {
                return;
            }
            // A parameter that is not a Control reaches the editor constructor as null.
            Control control          = e as Control;
            // The editor gets this panel's anchor element, reference, auto-apply flag, edit mode
            // and layout context, so it edits the same channel in the same mode.
            AutomaticGainControlVM vm        = new AutomaticGainControlVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context);
            vm?.Dispose();
        }
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null)
            {
                return;
            }
            // Same launch pattern as the AGC editor: a null parameter returns early, and anything
            // that is not a Control is passed as null.
            Control control          = e as Control;
            // Constructed and then disposed straight away, the same as the AGC editor, so its work
            // is done inside its constructor.
            AudioFilterVM vm         = new AudioFilterVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context);
            vm?.Dispose();
        }
    }
}

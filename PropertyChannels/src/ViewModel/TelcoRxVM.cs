/*
 * Presents one or more telco receive channels as a single bindable view model for the TelcoRx
 * view. Values are read from the Reference channel, and edits go back to that channel alone, to
 * every channel in _channels, or to the reference under a temporary group identity. Changes raised
 * by the channels and by their noise-cancellation settings are forwarded as property
 * notifications. During that forwarding the _remoteChange flag makes every setter ignore writes.
 * Most settings pair a property with an Indeterminate flag, true when the channels disagree, and
 * an apply-reference command that copies the reference's value to the other channels. When meters
 * are available they are switched on for the reference while shown and off on reference switch and
 * disposal.
 */
#region Using Directives

using System;
using System.Linq;
using System.Text;
using System.Windows.Input;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Media;

using PropertyChannels.Enumerations;

using Common;
using Common.Interfaces;
using RmrProtocol_V10;
using C1_WPFControlsLibrary;
using C1_WPFControlsLibrary.ControlsCommon;
using UIServices = Common.Helpers.UIServices;
using System.Windows.Controls;

#endregion

namespace PropertyChannels.ViewModel
{
    public class TelcoRxVM : PropertyBaseVM
    {
        #region Member Variables

        /// <summary>
        /// True only while a channel or noise-cancellation change is being forwarded. Every setter
        /// in this class checks it and drops the write, so values that bound controls push back
        /// while refreshing are not sent to the channels again.
        /// </summary>
        private bool _remoteChange;

        #endregion

        #region Initialization

        /// <summary>
        /// Always uses the Dialog layout, which InitializeContructor uses to give the view a bottom
        /// margin and left alignment.
        /// </summary>
        public TelcoRxVM(PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            Context = PropertyChannels.Enumerations.EExtendedPropertiesLayoutType.Dialog;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Defaults to the Adorner layout. Like every constructor here, it subscribes to
        /// _propertyBase before InitializeContructor hooks the channels and builds the view.
        /// </summary>
        public TelcoRxVM(PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, PropertyChannels.Enumerations.EExtendedPropertiesLayoutType context = Enumerations.EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Passes the edit mode and runtime-edit flag to the base. The setters and commands read
        /// that edit mode through EditMode to choose between group writes and direct writes.
        /// </summary>
        public TelcoRxVM(PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, PropertyChannels.Enumerations.EExtendedPropertiesLayoutType context = Enumerations.EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Also hands the communication, kernel, room and config objects to the base constructor;
        /// otherwise it matches the other overloads.
        /// </summary>
        public TelcoRxVM(RmrProtocol_V10.ICommunicationManager commMgr, Model.Interfaces.IKernelManager kernelMgr, Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.Config config, PropertyChannels.Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, PropertyChannels.Enumerations.EExtendedPropertiesLayoutType context = Enumerations.EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;

            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Subscribes to every channel present and to later collection changes, creates the TelcoRx
        /// view bound to this instance, and sets the element adorners are placed over. It then
        /// switches metering on for the reference when meters are available. Dispose undoes each of
        /// these subscriptions.
        /// </summary>
        private void InitializeContructor()
        {
            // Hooked first so that channels added or removed later are subscribed or unsubscribed
            // by _channels_CollectionChanged; the loop below covers only the channels already
            // present.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            // Attach PropertyChanged Event to each channel
            foreach (CTelcoReceive channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                // Noise-cancellation settings raise their own events, separate from the channel's,
                // so they need a second subscription that feeds NoiseCancellerStatus and
                // NoiseCancellerIndeterminate.
                channel.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
            }

            // The view is created here and bound to this instance; the AdornedLocationElement
            // assignment below depends on its viewBox already existing.
            _vChannel = new PropertyChannels.View.TelcoRx
            {
                DataContext = this
            };

            // Only the dialog layout gets the 10-unit bottom margin and left alignment; the
            // adorner layout keeps the view's own defaults.
            if (Context == Enumerations.EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The AdornedLocation is the element that the adorner / window will be placed over.
            AdornedLocationElement = ((_vChannel as PropertyChannels.View.TelcoRx).viewBox as UIElement);

            // Meters and audio presence are switched on only for the reference channel, the one
            // that the meter and presence getters read. ReferenceChanging, ReferenceChanged and
            // Dispose keep that state in step.
            if (AreMetersAvailable == true)
            {
                (Reference?.GetRoomRObject() as CTelcoReceive).MetersEnable = true;
                (Reference?.GetRoomRObject() as CTelcoReceive).AudioPresence.Enable = true;
            }
        }

        #endregion

        /// <summary>
        /// Undoes what the constructor set up: meters off on the reference, then every subscription
        /// removed, then base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable == true)
            {
                (Reference?.GetRoomRObject() as CTelcoReceive).MetersEnable = false;
                (Reference?.GetRoomRObject() as CTelcoReceive).AudioPresence.Enable = false;
            }


            // Removing a fresh delegate built from the same method and target detaches the one
            // added earlier, so these -= lines work even though they create new handler objects.
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);

            // Uses the same projection as InitializeContructor, so each channel still in _channels
            // loses both its channel handler and its noise-cancellation handler.
            foreach (CTelcoReceive channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                channel.NoiseCancellation.PropertyChanged -= new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Paired with ReferenceChanged. This one turns metering off on whatever Reference holds
        /// when called, and ReferenceChanged turns it on for whatever Reference holds then. Calling
        /// one before a reference switch and the other after it therefore moves metering to the new
        /// reference.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable == true)
            {
                (Reference?.GetRoomRObject() as CTelcoReceive).MetersEnable = false;
                (Reference?.GetRoomRObject() as CTelcoReceive).AudioPresence.Enable = false;
            }
        }

        protected override void ReferenceChanged()
        {

            if (AreMetersAvailable == true)
            {
                (Reference?.GetRoomRObject() as CTelcoReceive).MetersEnable = true;
                (Reference?.GetRoomRObject() as CTelcoReceive).AudioPresence.Enable = true;
            }
        }

        #region NoiseCanceller Events

        /// <summary>
        /// Forwards a noise-cancellation change as both noise canceller notifications. Enable,
        /// level and depth all refresh the same pair, and other names are ignored. _remoteChange
        /// stays true meanwhile, so setters called during the refresh write nothing.
        /// </summary>
        void NoiseCancellation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "Enable":
                case "NoiseCancellationLevel":
                case "NoiseCancellationDepth":
                    this.RaisePropertyChanged("NoiseCancellerStatus");
                    this.RaisePropertyChanged("NoiseCancellerIndeterminate");
                    break;
            }

            _remoteChange = false;
        }

        #endregion

        #region PropertyBase Events

        /// <summary>
        /// Only Name and LiveStatus changes on _propertyBase are relayed, under the same names;
        /// other property names are dropped.
        /// </summary>
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name":
                    this.RaisePropertyChanged("Name");
                    break;
                case "LiveStatus":
                    this.RaisePropertyChanged("LiveStatus");
                    break;
            }
        }

        #endregion

        #region Channels Events/Methods

        /// <summary>
        /// Keeps channel subscriptions in step with _channels: each added item's room object gets
        /// channel_PropertyChanged and each removed one loses it. A Replace supplies both lists, so
        /// the outgoing item is unhooked and the incoming one hooked in the same call.
        /// </summary>
        void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // The foreach casts each room object to CTelcoReceive, so every channel placed in
                // this collection must be a telco receive channel.
                foreach (CTelcoReceive x in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    x.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
            }

            if (e.OldItems != null)
            {
                foreach (CTelcoReceive x in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    x.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
            }
        }

        /// <summary>
        /// Maps channel property names to the view model properties that depend on them and raises
        /// those, so bound controls and their indeterminate flags re-read the channels.
        /// _remoteChange is held true for the whole switch.
        /// </summary>
        void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "ChannelName":
                    this.RaisePropertyChanged("ChannelName");
                    break;
                // A mute change can also change whether the channels agree, so MuteIndeterminate
                // is refreshed alongside Mute.
                case "Mute":
                    this.RaisePropertyChanged("Mute");
                    this.RaisePropertyChanged("MuteIndeterminate");
                    break;
                // Gain and its two limits share one indeterminate flag, so a change to any of the
                // three refreshes all four properties.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    this.RaisePropertyChanged("Gain");
                    this.RaisePropertyChanged("GainMax");
                    this.RaisePropertyChanged("GainMin");
                    this.RaisePropertyChanged("GainIndeterminate");
                    break;
                // Receive boost enable and level have separate indeterminate flags, so each change
                // refreshes only its own pair.
                case "ReceiveBoostEnable":
                    this.RaisePropertyChanged("ReceiveBoostEnable");
                    this.RaisePropertyChanged("ReceiveBoostEnableIndeterminate");
                    break;
                case "ReceiveBoostLevel":
                    this.RaisePropertyChanged("ReceiveBoostLevel");
                    this.RaisePropertyChanged("ReceiveBoostLevelIndeterminate");
                    break;
                // The channel's AutomaticLevelControlEnable surfaces here as
                // AutomaticLevelControl, so the name is translated rather than passed through.
                case "AutomaticLevelControlEnable":
                    this.RaisePropertyChanged("AutomaticLevelControl");
                    this.RaisePropertyChanged("AutomaticLevelControlIndeterminate");
                    break;
                case "ClearEffectEnable":
                    this.RaisePropertyChanged("ClearEffectEnable");
                    this.RaisePropertyChanged("ClearEffectEnableIndeterminate");
                    break;

                // Meter and presence names match this class's own property names, so they are
                // raised unchanged.
                case "AudioPresenceValue":
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
                case "PreGainMeterLevel":
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
                case "PostGainMeterLevel":
                    this.RaisePropertyChanged(e.PropertyName);
                    break;

                // An empty property name tells WPF bindings that every property changed, so a
                // whole-channel update refreshes everything at once.
                case "TelcoReceive":
                    this.RaisePropertyChanged(String.Empty);
                    break;

                // Any other channel property is ignored, so a new channel property needs a case
                // here before the view sees its changes.
                default:
                    break;
            }

            _remoteChange = false;
        }

        #endregion

        #region Properties

        #region Mute
        /// <summary>
        /// Reads the reference channel only; MuteIndeterminate tells the view when the channels
        /// differ.
        /// </summary>
        public EActiveState Mute
        {
            get 
            {
                return ReferenceMute();
            }
            set 
            {
                if (!_remoteChange)
                {
                    // Three write paths, checked in this order. A group in any edit mode other
                    // than Normal writes through the reference under the group's identity.
                    // Otherwise auto-apply writes to every channel, and failing that only the
                    // reference changes.
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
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
        /// True when any channel's mute byte differs from the first channel's, and false for zero
        /// or one channel. Example: mutes 1, 1, 0 return true when the third channel is reached.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte firstMute = 0;

                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                {
                    // The first pass captures the value before comparing, so the first channel
                    // then compares equal with itself and never triggers true.
                    if (first)
                    {
                        firstMute = x.Mute;
                        first = false;
                    }

                    if (x.Mute != firstMute)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Converts the reference's raw mute byte to the check state the view displays.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CTelcoReceive).Mute);
        }

        /// <summary>
        /// The value is converted once, and the same byte is written to every channel, including
        /// the reference itself.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte newValue = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                x.Mute = newValue;
        }

        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CTelcoReceive).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// The write happens while the reference carries this view model's ChannelName and GroupID.
        /// Both are reset to empty and 0 afterwards, so later writes through the reference are not
        /// tagged with the group. Every SetGroup method and group branch in this class follows the
        /// same stamp, write, clear order.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = this.ChannelName;
            Reference.GroupID = this.GroupID;

            (Reference?.GetRoomRObject() as CTelcoReceive).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region Gain

        /// <summary>
        /// Same read and three-way write pattern as Mute. The decimal is passed through unchanged,
        /// with no clamping to Gain_Min or Gain_Max here.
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
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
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

        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CTelcoReceive).Gain;
        }

        /// <summary>
        /// Writes the same gain to every channel; each channel's own GainMin and GainMax are left
        /// as they are.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                x.Gain = value;
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CTelcoReceive).Gain = value;
        }

        /// <summary>
        /// Same group stamping as SetGroupMute, with the ID assigned before the name.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CTelcoReceive).Gain = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed slider bounds and step for the view, separate from each channel's own GainMin and
        /// GainMax. A range of -65 to 20 in 0.5 steps gives (20 + 65) / 0.5 + 1 = 171 positions.
        /// </summary>
        public decimal Gain_Min
        {
            get { return -65.000M; }
        }

        public decimal Gain_Max
        {
            get { return 20.000M; }
        }

        public decimal Gain_Increment
        {
            get { return 0.500M; }
        }

        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }

        /// <summary>
        /// Treats gain and its two limits as one setting, returning true as soon as any channel
        /// differs from the first in any of the three. Example: gains 0 and 0 with maxima 20 and 10
        /// return true even though the gains match.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal gain = default(decimal);
            decimal min = default(decimal);
            decimal max = default(decimal);

            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    gain = x.Gain;
                    min = x.GainMin;
                    max = x.GainMax;
                    first = false;
                }

                if (x.Gain != gain || x.GainMin != min || x.GainMax != max)
                    return true;
            }

            return false;
        }

        #region Min
        /// <summary>
        /// The channel's lower gain limit, written through the same three paths as Gain.
        /// GainIndeterminate covers it, so it has no indeterminate flag of its own.
        /// </summary>
        public decimal GainMin
        {
            get { return ReferenceGainMin(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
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

        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CTelcoReceive).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                x.GainMin = value;
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CTelcoReceive).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CTelcoReceive).GainMin = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region Max
        /// <summary>
        /// The channel's upper gain limit, handled exactly like GainMin and likewise covered by
        /// GainIndeterminate.
        /// </summary>
        public decimal GainMax
        {
            get { return ReferenceGainMax(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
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

        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CTelcoReceive).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                x.GainMax = value;
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CTelcoReceive).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CTelcoReceive).GainMax = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #endregion

        #region NoiseCanceller
        /// <summary>
        /// Read-only here; it reports the reference channel's noise-cancellation enable byte as a
        /// check state.
        /// </summary>
        public EActiveState NoiseCancellerStatus
        {
            get
            {
                return ReferenceNoiseCancellerStatus();
            }
        }

        /// <summary>
        /// Compares enable and depth with the first channel, and a channel differing in either
        /// returns true. Empty or single-channel collections give false.
        /// </summary>
        public bool NoiseCancellerIndeterminate
        {
            get
            {
                bool first = true;
                byte status = 0;
                byte level = 0;

                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        status = x.NoiseCancellation.Enable;
                        level = x.NoiseCancellation.NoiseCancellationDepth;
                        first = false;
                    }

                    if (x.NoiseCancellation.Enable != status || x.NoiseCancellation.NoiseCancellationDepth != level)
                        return true;
                }

                return false;
            }
        }

        private EActiveState ReferenceNoiseCancellerStatus()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CTelcoReceive).NoiseCancellation.Enable);
        }

        #endregion

        #region AutomaticLevelControl
        /// <summary>
        /// Backed by the channel's AutomaticLevelControlEnable byte and converted both ways through
        /// the shared helpers, using the usual three write paths.
        /// </summary>
        public EActiveState AutomaticLevelControl
        {
            get
            {
                return ReferenceAutomaticLevelControl();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupAutomaticLevelControl(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonAutomaticLevelControl(value);
                    }
                    else
                    {
                        SetReferenceAutomaticLevelControl(value);
                    }
                }
            }
        }

        /// <summary>
        /// The same first-channel comparison as MuteIndeterminate, applied to the automatic level
        /// control byte.
        /// </summary>
        public bool AutomaticLevelControlIndeterminate
        {
            get
            {
                bool first = true;
                byte firstMute = 0;

                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstMute = x.AutomaticLevelControlEnable;
                        first = false;
                    }

                    if (x.AutomaticLevelControlEnable != firstMute)
                        return true;
                }

                return false;
            }
        }

        private EActiveState ReferenceAutomaticLevelControl()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CTelcoReceive).AutomaticLevelControlEnable);
        }

        private void SetCommonAutomaticLevelControl(EActiveState value)
        {
            byte newValue = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                x.AutomaticLevelControlEnable = newValue;
        }

        private void SetReferenceAutomaticLevelControl(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CTelcoReceive).AutomaticLevelControlEnable = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        private void SetGroupAutomaticLevelControl(EActiveState value)
        {
            Reference.GroupName = this.ChannelName;
            Reference.GroupID = this.GroupID;

            (Reference?.GetRoomRObject() as CTelcoReceive).AutomaticLevelControlEnable = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region ClearEffectEnable
        /// <summary>
        /// Backed by the channel's ClearEffectEnable byte, with the same conversion and the three
        /// write paths used by Mute.
        /// </summary>
        public EActiveState ClearEffectEnable
        {
            get
            {
                return ReferenceClearEffectEnable();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupClearEffectEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonClearEffectEnable(value);
                    }
                    else
                    {
                        SetReferenceClearEffectEnable(value);
                    }
                }
            }
        }

        /// <summary>
        /// True when any channel's clear effect byte differs from the first channel's; no channels
        /// or one channel give false.
        /// </summary>
        public bool ClearEffectEnableIndeterminate
        {
            get
            {
                bool first = true;
                byte firstMute = 0;

                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstMute = x.ClearEffectEnable;
                        first = false;
                    }

                    if (x.ClearEffectEnable != firstMute)
                        return true;
                }

                return false;
            }
        }

        private EActiveState ReferenceClearEffectEnable()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CTelcoReceive).ClearEffectEnable);
        }

        private void SetCommonClearEffectEnable(EActiveState value)
        {
            byte newValue = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                x.ClearEffectEnable = newValue;
        }

        private void SetReferenceClearEffectEnable(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CTelcoReceive).ClearEffectEnable = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        private void SetGroupClearEffectEnable(EActiveState value)
        {
            Reference.GroupName = this.ChannelName;
            Reference.GroupID = this.GroupID;

            (Reference?.GetRoomRObject() as CTelcoReceive).ClearEffectEnable = PropertyChannels.Helpers.Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region ReceiveBoostEnable
        /// <summary>
        /// Unlike the other on/off settings, this exposes the channel's raw byte rather than an
        /// EActiveState, so no conversion helper is used in either direction.
        /// </summary>
        public byte ReceiveBoostEnable
        {
            get
            {
                return ReferenceReceiveBoostEnable();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupReceiveBoostEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonReceiveBoostEnable(value);
                    }
                    else
                    {
                        SetReferenceReceiveBoostEnable(value);
                    }
                }
            }
        }

        /// <summary>
        /// Compares raw receive boost enable bytes against the first channel's.
        /// </summary>
        public bool ReceiveBoostEnableIndeterminate
        {
            get
            {
                bool first = true;
                byte firstMute = 0;

                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        firstMute = x.ReceiveBoostEnable;
                        first = false;
                    }

                    if (x.ReceiveBoostEnable != firstMute)
                        return true;
                }

                return false;
            }
        }

        private byte ReferenceReceiveBoostEnable()
        {
            return (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostEnable;
        }

        private void SetCommonReceiveBoostEnable(byte value)
        {
            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                x.ReceiveBoostEnable = value;
        }

        private void SetReferenceReceiveBoostEnable(byte value)
        {
            (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostEnable = value;
        }

        private void SetGroupReceiveBoostEnable(byte value)
        {
            Reference.GroupName = this.ChannelName;
            Reference.GroupID = this.GroupID;

            (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostEnable = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region ReceiveBoostLevel
        /// <summary>
        /// Decimal boost level, written through the three usual paths without any range check in
        /// this class.
        /// </summary>
        public decimal ReceiveBoostLevel
        {
            get
            {
                return ReferenceReceiveBoostLevel();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupReceiveBoostLevel(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonReceiveBoostLevel(value);
                    }
                    else
                    {
                        SetReferenceReceiveBoostLevel(value);
                    }
                }
            }
        }

        private decimal ReferenceReceiveBoostLevel()
        {
            return (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostLevel;
        }

        private void SetCommonReceiveBoostLevel(decimal value)
        {
            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                x.ReceiveBoostLevel = value;
        }

        private void SetReferenceReceiveBoostLevel(decimal value)
        {
            (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostLevel = value;
        }

        private void SetGroupReceiveBoostLevel(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostLevel = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// True when any channel's boost level differs from the first channel's. Example: levels
        /// 3.0, 3.0, 3.5 return true at the third channel.
        /// </summary>
        public bool ReceiveBoostLevelIndeterminate
        {
            get
            {
                bool first = true;
                decimal level = default(decimal);

                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        level = x.ReceiveBoostLevel;
                        first = false;
                    }

                    if (x.ReceiveBoostLevel != level)
                        return true;
                }

                return false;
            }
        }
        #endregion

        #region Telco Receive Channel Color
        /// <summary>
        /// Picks the brush by property type: groups use the group resource and any other type uses
        /// the single-channel one. The lookup in the application resources runs on every read.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == Enumerations.EPropertyType.Group)
                    return (Brush)Application.Current.Resources["TelcoRxGroupColorBrush"];
                else
                    return (Brush)Application.Current.Resources["TelcoRxColorBrush"];
            }
        }

        #endregion

        #region Meters

        /// <summary>
        /// Reads the reference channel's pre-gain meter; the view refreshes when
        /// channel_PropertyChanged forwards PreGainMeterLevel.
        /// </summary>
        public decimal PreGainMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CTelcoReceive).PreGainMeter.Level;
            }
        }

        /// <summary>
        /// Post-gain counterpart of PreGainMeterLevel, also read from the reference channel only.
        /// </summary>
        public decimal PostGainMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CTelcoReceive).PostGainMeter.Level;
            }
        }

        #endregion

        #region AudioPresence
        /// <summary>
        /// The channel's presence value is cast straight to EAudioPresenceValue, so both must share
        /// the same numbering.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CTelcoReceive).AudioPresence.PresenceValue;
            }
        }
        #endregion

        /// <summary>
        /// Device properties are offered only for a single channel and never while recording a
        /// macro.
        /// </summary>
        public bool IsDevicePropertiesVisible
        {
            get { return EditMode != EEditMode.MacroRecord && _propertyType == Enumerations.EPropertyType.Single; }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Built on first use and cached; its CanExecute always returns true, so the control bound
        /// to it stays enabled.
        /// </summary>
        private RelayCommand _noiseCancellerCommand;
        public ICommand NoiseCancellerProperties
        {
            get
            {
                if (_noiseCancellerCommand == null)
                {
                    _noiseCancellerCommand = new RelayCommand(param => ShowNoiseCancellerProperties(param), param => true);
                }

                return _noiseCancellerCommand;
            }
        }

        /// <summary>
        /// Created lazily; its CanExecute is CanApplyRefGainCommand, so copying is offered only
        /// when there is more than one channel.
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
        /// Copies gain, maximum and minimum from the reference. In group editing it writes the
        /// reference's own values back to it under the group identity, so the existing values are
        /// resent as a group write. Otherwise each channel, the reference included, receives the
        /// three values in the order gain, max, min. GainIndeterminate is raised afterwards.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();

            if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // With no channels, the group write and the stamping around it are skipped
                // entirely.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    (Reference?.GetRoomRObject() as CTelcoReceive).Gain = (Reference?.GetRoomRObject() as CTelcoReceive).Gain;
                    (Reference?.GetRoomRObject() as CTelcoReceive).GainMax = (Reference?.GetRoomRObject() as CTelcoReceive).GainMax;
                    (Reference?.GetRoomRObject() as CTelcoReceive).GainMin = (Reference?.GetRoomRObject() as CTelcoReceive).GainMin;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                {
                    x.Gain = (Reference?.GetRoomRObject() as CTelcoReceive).Gain;
                    x.GainMax = (Reference?.GetRoomRObject() as CTelcoReceive).GainMax;
                    x.GainMin = (Reference?.GetRoomRObject() as CTelcoReceive).GainMin;
                }
            }

            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// One channel has nothing to copy to, so at least two are required. Every apply-reference
        /// command here uses the same count rule.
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
        /// Mute counterpart of ExecuteApplyRefGainCommand. Group editing rewrites the reference's
        /// mute under the group identity; otherwise every channel takes the reference's mute byte,
        /// and MuteIndeterminate is raised at the end.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();

            if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    (Reference?.GetRoomRObject() as CTelcoReceive).Mute = (Reference?.GetRoomRObject() as CTelcoReceive).Mute;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                    x.Mute = (Reference?.GetRoomRObject() as CTelcoReceive).Mute;
            }

            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        private ICommand _applyRefAutomaticLevelControlEnableCommand;
        public ICommand ApplyRefAutomaticLevelControlEnableCommand
        {
            get
            {
                if (_applyRefAutomaticLevelControlEnableCommand == null)
                {
                    _applyRefAutomaticLevelControlEnableCommand = new RelayCommand(param => ExecuteApplyRefAutomaticLevelControlEnableCommand(param), param => CanApplyRefAutomaticLevelControlEnableCommand(param));
                }

                return _applyRefAutomaticLevelControlEnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's automatic level control byte to every channel, whatever the
        /// property type or edit mode. It raises no notification itself; channel_PropertyChanged
        /// refreshes AutomaticLevelControlIndeterminate when a channel reports the change.
        /// </summary>
        private void ExecuteApplyRefAutomaticLevelControlEnableCommand(object e)
        {
            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                x.AutomaticLevelControlEnable = (Reference?.GetRoomRObject() as CTelcoReceive).AutomaticLevelControlEnable;
        }

        public bool CanApplyRefAutomaticLevelControlEnableCommand(object e)
        {
            return _channels.Count > 1;
        }

        private ICommand _applyRefClearEffectEnableCommand;
        public ICommand ApplyRefClearEffectEnableCommand
        {
            get
            {
                if (_applyRefClearEffectEnableCommand == null)
                {
                    _applyRefClearEffectEnableCommand = new RelayCommand(param => ExecuteApplyRefClearEffectEnableCommand(param), param => CanApplyRefClearEffectEnableCommand(param));
                }

                return _applyRefClearEffectEnableCommand;
            }
        }

        /// <summary>
        /// Clear effect counterpart of ExecuteApplyRefMuteCommand, with the same group and
        /// all-channel branches, ending with ClearEffectEnableIndeterminate.
        /// </summary>
        private void ExecuteApplyRefClearEffectEnableCommand(object e)
        {
            UIServices.SetBusyState();

            if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    (Reference?.GetRoomRObject() as CTelcoReceive).ClearEffectEnable = (Reference?.GetRoomRObject() as CTelcoReceive).ClearEffectEnable;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                    x.ClearEffectEnable = (Reference?.GetRoomRObject() as CTelcoReceive).ClearEffectEnable;
            }

            RaisePropertyChanged("ClearEffectEnableIndeterminate");
        }

        public bool CanApplyRefClearEffectEnableCommand(object e)
        {
            return _channels.Count > 1;
        }

        private ICommand _applyRefNoiseCancellerCommand;
        public ICommand ApplyRefNoiseCancellerCommand
        {
            get
            {
                if (_applyRefNoiseCancellerCommand == null)
                {
                    _applyRefNoiseCancellerCommand = new RelayCommand(param => ExecuteApplyRefNoiseCancellerCommand(param), param => CanApplyRefNoiseCancellerCommand(param));
                }

                return _applyRefNoiseCancellerCommand;
            }
        }

        /// <summary>
        /// Copies both noise-cancellation enable and depth to every channel, whatever the property
        /// type or edit mode. NoiseCancellation_PropertyChanged refreshes the status and
        /// indeterminate flag when those settings report their change.
        /// </summary>
        private void ExecuteApplyRefNoiseCancellerCommand(object e)
        {
            foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
            {
                x.NoiseCancellation.Enable = (Reference?.GetRoomRObject() as CTelcoReceive).NoiseCancellation.Enable;
                x.NoiseCancellation.NoiseCancellationDepth = (Reference?.GetRoomRObject() as CTelcoReceive).NoiseCancellation.NoiseCancellationDepth;
            }
        }

        public bool CanApplyRefNoiseCancellerCommand(object e)
        {
            return _channels.Count > 1;
        }

        private ICommand _applyRefReceiveBoostEnableCommand;
        public ICommand ApplyRefReceiveBoostEnableCommand
        {
            get
            {
                if (_applyRefReceiveBoostEnableCommand == null)
                {
                    _applyRefReceiveBoostEnableCommand = new RelayCommand(param => ExecuteApplyRefReceiveBoostEnableCommand(param), param => CanApplyRefReceiveBoostEnableCommand(param));
                }

                return _applyRefReceiveBoostEnableCommand;
            }
        }

        /// <summary>
        /// Receive boost enable counterpart of the mute command, copying the raw byte without
        /// conversion.
        /// </summary>
        private void ExecuteApplyRefReceiveBoostEnableCommand(object e)
        {
            UIServices.SetBusyState();

            if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostEnable = (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostEnable;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                    x.ReceiveBoostEnable = (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostEnable;
            }

            RaisePropertyChanged("ReceiveBoostEnableIndeterminate");
        }

        public bool CanApplyRefReceiveBoostEnableCommand(object e)
        {
            return _channels.Count > 1;
        }

        private ICommand _applyRefReceiveBoostLevelCommand;
        public ICommand ApplyRefReceiveBoostLevelCommand
        {
            get
            {
                if (_applyRefReceiveBoostLevelCommand == null)
                {
                    _applyRefReceiveBoostLevelCommand = new RelayCommand(param => ExecuteApplyRefReceiveBoostLevelCommand(param), param => CanApplyRefReceiveBoostLevelCommand(param));
                }

                return _applyRefReceiveBoostLevelCommand;
            }
        }

        /// <summary>
        /// Receive boost level counterpart, copying the decimal level from the reference and then
        /// raising ReceiveBoostLevelIndeterminate.
        /// </summary>
        private void ExecuteApplyRefReceiveBoostLevelCommand(object e)
        {
            UIServices.SetBusyState();

            if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostLevel = (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostLevel;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CTelcoReceive x in _channels.Select(p => p.GetRoomRObject()))
                    x.ReceiveBoostLevel = (Reference?.GetRoomRObject() as CTelcoReceive).ReceiveBoostLevel;
            }

            RaisePropertyChanged("ReceiveBoostLevelIndeterminate");
        }

        public bool CanApplyRefReceiveBoostLevelCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Cached like the other commands and always executable; visibility is governed separately
        /// by IsDevicePropertiesVisible.
        /// </summary>
        private RelayCommand _DevicePropertiesCommand;
        public ICommand DevicePropertiesCommand
        {
            get
            {
                if (_DevicePropertiesCommand == null)
                {
                    _DevicePropertiesCommand = new RelayCommand(param => ShowDeviceProperties(param), param => true);
                }

                return _DevicePropertiesCommand;
            }
        }

        /// <summary>
        /// Always executable once created; DialerAvailable decides whether the view offers it.
        /// </summary>
        private RelayCommand _DialerCommand;
        public ICommand DialerCommand
        {
            get
            {
                if (_DialerCommand == null)
                {
                    _DialerCommand = new RelayCommand(param => ShowDialer(param), param => true);
                }

                return _DialerCommand;
            }
        }

        /// <summary>
        /// Builds the dialer's command line from the discovered IP address, the reference channel's
        /// name, and the stack settings' user name and password. QuoteArgument quotes each value,
        /// so spaces and quotes survive as single arguments.
        /// </summary>
        private void ShowDialer(object e)
        {
            // Telnet / Dialer Launch
            Model.StackSettings st = Kernel.GetStackSettings();

            // Stays empty when no discovery info exists, and QuoteArgument then yields an empty
            // quoted argument.
            string ipAddr = "";

            if (KernelMgr.CommMgr.DiscoveryInfo != null)
                ipAddr = KernelMgr.CommMgr.DiscoveryInfo.IPAddress;

            string EPL = (Reference?.GetRoomRObject() as CTelcoReceive).ChannelName;

            string processArgs = @"-PT Telco -Telnet " + QuoteArgument(ipAddr) + @" -EPL " + QuoteArgument(EPL);
            processArgs += @" -Username " + QuoteArgument(st.UserName);
            processArgs += @" -Password " + QuoteArgument(st.Password);

            Common.CommonMethods.LaunchApplication("CP2_Dialer.exe", processArgs, false);
        }

        /// <summary>
        /// The dialer is offered only in Runtime edit mode.
        /// </summary>
        public bool DialerAvailable
        {
            get { return EditMode == EEditMode.Runtime; }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Wraps a value in double quotes so a standard Windows command-line parser reads it back
        /// as one argument. Backslashes are counted rather than copied immediately, because how
        /// many to emit depends on the character that follows them.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;

            // A null value is treated as empty and yields just a pair of quotes.
            foreach (char c in value ?? string.Empty)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }

                // Before a quote, n pending backslashes become 2n+1, so one backslash then a quote
                // in a"b position gives three backslashes and the quote. The doubled pair stands
                // for the literal backslash and the extra one escapes the quote.
                if (c == '"')
                    sb.Append('\\', backslashes * 2 + 1);
                else
                    sb.Append('\\', backslashes);

                sb.Append(c);
                backslashes = 0;
            }

            // Trailing backslashes are doubled so that the closing quote stays a delimiter:
            // C:\dir\ becomes "C:\dir\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// Does nothing without a command parameter, and a parameter that is not a Control reaches
        /// NoiseCancellerVM as null. The view model receives this instance's property base, adorned
        /// element, reference, auto-apply flag, edit mode and layout, and is disposed as soon as
        /// its constructor returns.
        /// </summary>
        private void ShowNoiseCancellerProperties(object e)
        {
            if (e == null)
                return;

            Control control = e as Control;

            NoiseCancellerVM noiseCancellerVM = new NoiseCancellerVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context);
            if (noiseCancellerVM != null)
                noiseCancellerVM.Dispose();
        }

        /// <summary>
        /// Each lookup step returns quietly on failure: no parameter, no device for the reference's
        /// location, or device properties of another type. The parameter itself is only
        /// null-checked.
        /// </summary>
        private void ShowDeviceProperties(object e)
        {
            if (e == null)
                return;

            Model.Device device = GetDevice();
            if (device == null)
                return;

            CTimpDeviceProps deviceProps = device.DeviceProps as CTimpDeviceProps;
            if (deviceProps == null)
                return;

            // The last argument is true only in Normal edit mode; the command consumer comes from
            // the reference channel.
            DeviceProps.ViewModel.TelcoDeviceVM telcoDeviceVM = new DeviceProps.ViewModel.TelcoDeviceVM(deviceProps.TelcoConfig, CommandConsumer(), EditMode == EEditMode.Normal);

            DeviceProps.View.TelcoDeviceUC telcoDevUC = new DeviceProps.View.TelcoDeviceUC()
            {
                DataContext = telcoDeviceVM
            };

            // The device control is hosted in the shared property dialog with a 20-unit margin.
            // ShowDialog is modal, so this method returns only after the dialog closes.
            PropertyChannels.View.PropertyDialog dialog = new PropertyChannels.View.PropertyDialog();
            dialog.Title = PropertyChannels.Properties.Resources.Telco_DeviceProperties;
            dialog.presenter.Margin = new System.Windows.Thickness(20);
            dialog.presenter.Content = telcoDevUC;
            dialog.ShowDialog();
        }

        /// <summary>
        /// The device ID is the ObjectID of the first node in the reference's location ID; an empty
        /// node list returns null without asking the kernel.
        /// </summary>
        private Model.Device GetDevice()
        {
            Model.Device device = null;
            CLocationID id = (Reference?.GetRoomRObject() as CTelcoReceive).LocationID;

            if (id.IDNode.Length >= 1)
            {
                uint deviceID = id.IDNode[0].ObjectID;
                device = this.Kernel.GetDevice(deviceID);
            }

            return device;
        }

        /// <summary>
        /// Returns null when Reference is null or its room object is not a CTelcoReceive; otherwise
        /// it returns that channel's command consumer.
        /// </summary>
        private ICommandConsumer CommandConsumer()
        {
            CTelcoReceive telcoRx = Reference?.GetRoomRObject() as CTelcoReceive;
            if (telcoRx == null)
                return null;

            return telcoRx.CommandConsumer;
        }
        #endregion
    }
}

/*
 * Shows one or more output channels in a WPF panel and keeps the view and the channels' RoomR
 * objects in step. Plain getters read the reference channel. Indeterminate getters compare each
 * channel in _channels against the first one. Setters send a local edit to one of three places: a
 * group-tagged write on the reference, all channels, or the reference alone. Construction creates
 * the Output view, makes this instance its DataContext, and subscribes to change events on each
 * channel and on its compressor, delay, EQ, limiter and filters. The handlers turn those events
 * into RaisePropertyChanged calls while _remoteChange is set. ApplyRef commands copy reference
 * settings onto the selection, Show methods open sub-panels, and Dispose undoes the subscriptions
 * and switches metering off.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.Collections.Specialized;
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using EMicLineSwitchState = RoomRWrappers.Enumerations.EMicLineSwitchState;
using Common.Enumerations;
using Common.Helpers;
using ConsolePreferences.Properties;
using ModelDialogs.View;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using Model;
using Model.Interfaces;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// View model for the output-channel property panel. Reads come from the reference channel.
    /// Indeterminate flags report whether the selected channels differ.
    /// </summary>
    public class OutputVM : PropertyBaseVM
    {
        #region Private Instance Variables
        //Remote change flag to prevent infinite loops
        private bool _remoteChange;
        /// <summary>
        /// Cache behind ChannelDeliveryList. It stays null until that getter or
        /// RebuildChannelDeliveryList first runs. After that it holds the Connector entry plus
        /// routable components, sorted by ChannelDeliveryComparer, and it stays empty for
        /// templates. Each rebuild replaces the whole list object instead of editing it, so a
        /// binding that holds the old list sees no change until ChannelDeliveryList is raised.
        /// </summary>
        private List<ChannelDelivery> _channelDeliveryList;
        #endregion
        #region Constructors

        /// <summary>
        /// A call with only two arguments binds to this overload rather than to the ones with
        /// optional parameters, because C# prefers the candidate that fills no defaults. Such a
        /// call therefore gets Dialog layout, not the Adorner default written on the other
        /// signatures.
        /// </summary>
        public OutputVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // Context has to be set before InitializeContructor runs, because that method reads it
            // to choose the dialog margin and alignment.
            Context = EExtendedPropertiesLayoutType.Dialog;
            InitializeContructor();
        }

        /// <summary>
        /// A call with exactly three arguments resolves here rather than to the next overload,
        /// again because no optional parameter has to be filled in. The base receives no edit mode,
        /// so its own defaults apply.
        /// </summary>
        public OutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            InitializeContructor();
        }

        /// <summary>
        /// Chosen once an edit mode or the runtime-edit flag is passed. Both are forwarded to the
        /// base, where EditMode later takes part in every setter's group-versus-direct decision.
        /// </summary>
        public OutputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode,canEditRuntime)
        {
            Context = context;
            InitializeContructor();
        }

        /// <summary>
        /// The only overload that passes the communication, kernel, room, subroom and config
        /// objects to the base. ShowOutputRefs and RebuildChannelDeliveryList read KernelMgr,
        /// Kernel, PhysicalRoom, Subroom and Config, which the other overloads do not pass in.
        /// </summary>
        public OutputVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            InitializeContructor();
        }
        #endregion
        #region Private Methods
        private void InitializeContructor()
        {
            // The view is created per instance and bound to this view model. Its viewBox is taken
            // below as the anchor that each Show method passes to the sub-panels.
            _vChannel = new View.Output();
            _vChannel.DataContext = this;

            //Subscribe to channel collection changes
            _channels.CollectionChanged += Channels_CollectionChanged;
            // The explicit COutput loop variable makes foreach cast each RoomR object, so a
            // channel whose object is not a COutput throws InvalidCastException here. The same six
            // kinds of subscription are removed again in Dispose, in the same shape.
            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                chan.PropertyChanged += Channel_PropertyChanged;
                chan.Compressor.PropertyChanged += Compressor_PropertyChanged;
                chan.Delay.PropertyChanged += Delay_PropertyChanged;
                chan.GraphicEqualizer.PropertyChanged += GraphicEqualizer_PropertyChanged;
                chan.Limiter.PropertyChanged += Limiter_PropertyChanged;
                // Filters are enumerated only once, here. A filter added to a channel's Filters
                // later gets no Filter_PropertyChanged handler, and changes to it do not refresh
                // FilterStatus or FiltersIndeterminate.
                foreach (CFilter f in chan.Filters)
                {
                    f.PropertyChanged += Filter_PropertyChanged;
                }
            }

            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                // Only the Dialog context changes layout. It adds a 10-unit bottom margin and left
                // alignment. Adorner and other contexts keep whatever the view defines.
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // Stored on the base so that each sub-panel VM created in the Show methods receives
            // the same anchor element.
            AdornedLocationElement = (_vChannel as View.Output).viewBox;

            // Metering and audio presence are switched on only for the reference channel.
            // ReferenceChanging and ReferenceChanged switch them off and on again when the
            // reference changes, and Dispose switches them off.
            if (AreMetersAvailable == true)
            {
                (Reference?.GetRoomRObject() as COutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as COutput).AudioPresence.Enable = true;
            }

            // Sets the meter range from the current mic/line state so the initial view is scaled
            // correctly before any edit happens.
            SetPostProcessMeterRange(MicLineSwitch);

        }

        /// <summary>
        /// Only channel-level PropertyChanged is wired up for channels added later. Their
        /// compressor, delay, EQ, limiter and filter events are not subscribed here.
        /// </summary>
        void Channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // NewItems and OldItems are null for actions that do not carry items, such as Reset.
            // Both branches are therefore guarded, and a Reset adds and removes no handlers.
            if (e.NewItems != null)
            {
                // Items are cast to IWPropertyChannel and then to COutput. An added item of
                // another type throws inside the CollectionChanged callback.
                foreach (COutput newitem in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    newitem.PropertyChanged += Channel_PropertyChanged;
                }
            }

            if (e.OldItems != null)
            {
                // Removal detaches only the channel-level handler. Sub-object handlers attached in
                // InitializeContructor stay on a removed channel, because Dispose walks only the
                // channels still in _channels.
                foreach (COutput olditem in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    olditem.PropertyChanged -= Channel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Handles all logic needed when props change on the output channel(s).
        /// </summary>
        /// <param name="sender">Output channel</param>
        /// <param name="e">Property Changed Info</param>
        private void Channel_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            // Set for the whole handler so that binding write-backs caused by these notifications
            // reach the setters while the flag is up and are not pushed back to the channels. It
            // is cleared at the end, so a handler that throws would leave it set.
            _remoteChange = true;
            // Dispatch is by property-name string. A name missing from the cases raises nothing,
            // though _remoteChange is still set and cleared around the switch.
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
                // Any of the three gain names refreshes all five bindings. GainIndeterminate
                // compares Gain, GainMin and GainMax together, and RangeIndeterminate compares the
                // two limits, so a change to one of them can flip either flag.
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
                // The four meter and presence cases forward the incoming name unchanged, because
                // the view model exposes properties with exactly those names, each read from the
                // reference channel.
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
                // An "Output" notification re-raises with an empty name, which WPF bindings take
                // as a change to every property on this view model. Every getter, including the
                // Indeterminate loops, is then re-read.
                case "Output":
                    // Hack to resolve issues with binding failures
                    RaisePropertyChanged(string.Empty);
                    break;
                // SelectedChannelDelivery looks up the reference's current ChannelDeliveryID in
                // the list, so it is the property whose value moves. ChannelDelvieryToolTip is not
                // raised here.
                case "ChannelDeliveryID":
                    RaisePropertyChanged("SelectedChannelDelivery");
                    break;
                // Not a real data property but a signal name. The list is rebuilt with initialized
                // false, so SelectedChannelDelivery is raised first. The list and its visibility
                // are then raised, because a Connector-only list collapses the picker.
                case "RefreshChannelDeliveryList":
                    RebuildChannelDeliveryList();
                    RaisePropertyChanged("ChannelDeliveryList");
                    RaisePropertyChanged("ChannelDeliveryVisibility");
                    break;
            }
            // Cleared unconditionally. If a channel write made inside an outer handler raised
            // another event, the inner handler would clear the flag before the outer one finished.
            _remoteChange = false;
        }

        /// <summary>
        /// The listed names affect the Enable-based CompressorStatus as well as the Indeterminate
        /// flag. Any other name still refreshes CompressorIndeterminate, since that getter compares
        /// nine compressor fields.
        /// </summary>
        private void Compressor_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "Attack":
                case "CompressorGroup":
                case "CompressorRatio":
                case "Gain":
                case "Threshold":
                case "DelayTime":
                case "Release":
                case "DelayEnable":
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
        /// DelayStatus reads only Delay.Enable, but DelayTiming and the "Delay" signal name also
        /// refresh it. Every other name refreshes only DelayIndeterminate.
        /// </summary>
        private void Delay_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "DelayTiming":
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
        /// Enable, Threshold, EnableSoftClip and the "Limiter" signal name refresh LimiterStatus.
        /// All names refresh LimiterIndeterminate, which compares those three fields across
        /// channels.
        /// </summary>
        private void Limiter_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "Threshold":
                case "EnableSoftClip":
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
        /// EqIndeterminate is an OR of EqActionIndeterminate and EqFilterIndeterminate. Only the
        /// combined name is raised here, so a binding on either part alone is not refreshed by EQ
        /// events.
        /// </summary>
        private void GraphicEqualizer_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "EqAction":
                case "GraphicEqualizer":
                case "EqFilter":
                    RaisePropertyChanged("EqActionStatus");
                    RaisePropertyChanged("EqIndeterminate");
                    break;
                default:
                    RaisePropertyChanged("EqIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        private void Filter_PropertyChanged(Object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            // Unlike the other sub-object handlers this switch has no default. A filter property
            // outside the listed eight raises neither FilterStatus nor FiltersIndeterminate.
            switch (e.PropertyName)
            {
                //Cascade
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
        /// Unsubscribes from every event that InitializeContructor subscribed to, so the channels
        /// do not keep this view model alive.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Metering is switched off on the reference before the unsubscriptions, mirroring the
            // enable step at the end of construction.
            if (AreMetersAvailable == true)
            {
                (Reference?.GetRoomRObject() as COutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as COutput).AudioPresence.Enable = false;
            }

            _channels.CollectionChanged -= Channels_CollectionChanged;
            // Unsubscribes from the channels in _channels at the time of disposal. A channel added
            // after construction has no sub-object handlers, and removing a delegate that was
            // never added is a no-op for .NET events.
            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                chan.PropertyChanged -= Channel_PropertyChanged;
                chan.Compressor.PropertyChanged -= Compressor_PropertyChanged;
                chan.Delay.PropertyChanged -= Delay_PropertyChanged;
                chan.GraphicEqualizer.PropertyChanged -= GraphicEqualizer_PropertyChanged;
                chan.Limiter.PropertyChanged -= Limiter_PropertyChanged;
                foreach (CFilter f in chan.Filters)
                {
                    f.PropertyChanged -= Filter_PropertyChanged;
                }
            }
            // Base disposal runs last, so _channels and Reference are still in use by the loop
            // above when it starts.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Together with ReferenceChanged this keeps metering on a single channel. This hook turns
        /// MetersEnable and audio presence off on whatever Reference currently points to, and the
        /// other hook turns them on.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable == true)
            {
                (Reference?.GetRoomRObject() as COutput).MetersEnable = false;
                (Reference?.GetRoomRObject() as COutput).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// The enable step matching ReferenceChanging. Both do nothing when AreMetersAvailable is
        /// false or null, since the test compares against true.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable == true)
            {
                (Reference?.GetRoomRObject() as COutput).MetersEnable = true;
                (Reference?.GetRoomRObject() as COutput).AudioPresence.Enable = true;
            }
        }
        #endregion

        #region Public Properties

        #region MicLineSwitch
        /// <summary>
        /// The getter casts the reference's raw MicLineSwitch byte to the enum. A byte that is not
        /// Mic or Line passes through as an unnamed enum value.
        /// </summary>
        public EMicLineSwitchState MicLineSwitch
        {
            get
            {
                return ReferenceMicLineSwitch();
            }
            set
            {
                // Binding write-backs that happen while a handler is raising notifications land
                // here with _remoteChange true and are dropped. This stops a remote change from
                // being echoed back to the channels.
                if (_remoteChange == false)
                {
                    // Writes are routed three ways. Group panels outside Online mode write once
                    // through the reference with group tags. AutoApply writes to every selected
                    // channel. Otherwise only the reference channel is written.
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupMicLineSwitch(value);
                    }
                    else if (IsAutoApply == true)
                    {
                        SetCommonMicLineSwitch(value);
                    }
                    else
                    {
                        SetRefMicLineSwitch(value);
                    }
                    // Keeps the post-process meter scale in step with the new mic/line state. It
                    // runs only for local edits, not for remote changes.
                    SetPostProcessMeterRange(value);
                }
            }
        }

        /// <summary>
        /// Reference?. only defers a null. With no reference the cast gives null and the next line
        /// throws NullReferenceException. The same pattern runs through every reference reader in
        /// this class.
        /// </summary>
        private EMicLineSwitchState ReferenceMicLineSwitch()
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return (EMicLineSwitchState)reference.MicLineSwitch;
        }

        public Nullable<bool> MicLineSwitchIndeterminate
        {
            // True when the selected channels do not all share one mic/line state. The first
            // channel sets the value that the others are compared against. With no channels the
            // result is false.
            get
            {
                // f marks the first channel. z is given Mic only as a placeholder before the first
                // channel's value replaces it. Example: channels Mic, Line, Mic. z becomes Mic,
                // the second channel differs, and the getter returns true without reading the
                // third.
                var f = true;
                var z = EMicLineSwitchState.Mic;
                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (f)
                    {
                        z = (EMicLineSwitchState)chan.MicLineSwitch;
                        f = false;
                    }
                    // The comparison is between the channel's raw value and the enum converted to
                    // int, so two channels holding the same out-of-range value still count as
                    // equal.
                    if (chan.MicLineSwitch != (int)z)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Writes to every selected channel, the reference included. Each write can raise
        /// Channel_PropertyChanged, which only re-raises view properties while _remoteChange is up.
        /// </summary>
        private void SetCommonMicLineSwitch(EMicLineSwitchState value)
        {
            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                chan.MicLineSwitch = (byte)value;
            }
        }

        /// <summary>
        /// Used when AutoApply is off: the edit touches only the reference. The panel then reports
        /// indeterminate until an ApplyRef command copies the value across.
        /// </summary>
        private void SetRefMicLineSwitch(EMicLineSwitchState value)
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.MicLineSwitch = (byte)value;
        }

        private void SetGroupMicLineSwitch(EMicLineSwitchState value)
        {
            // GroupID and GroupName are stamped on the reference only while the value is written,
            // so the write is tagged as a group change. Both are then reset to empty and 0 so that
            // later single-channel writes are not tagged.
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.MicLineSwitch = (byte)value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region Mute
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupMute(value);
                    }
                    else if (IsAutoApply == true)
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
        /// Compares raw Mute bytes, not the converted EActiveState, so two bytes that
        /// ByteToIsCheckedState maps to the same state still count as different here. With zero or
        /// one channel the result is false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                var f = true;
                byte z = 0;

                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (f)
                    {
                        z = chan.Mute;
                        f = false;
                    }
                    if (chan.Mute != z)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceMute()
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState(reference.Mute);
        }

        /// <summary>
        /// The state is converted to a byte once and the same byte is written to each channel in
        /// _channels.
        /// </summary>
        private void SetCommonMute(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            byte z = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                chan.Mute = z;
            }
        }

        private void SetReferenceMute(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Same tag-write-clear shape as the other group setters, except that GroupName is stamped
        /// before GroupID. Both are reset after the single write to the reference.
        /// </summary>
        private void SetGroupMute(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region Gain
        /// <summary>
        /// The same three-way routing as MicLineSwitch: a group write outside Normal mode, every
        /// channel under AutoApply, otherwise the reference alone.
        /// </summary>
        public decimal Gain
        {
            get
            {
                return ReferenceGain();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupGain(value);
                    }
                    else if (IsAutoApply == true)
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
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return reference.Gain;
        }

        private void SetCommonGain(decimal value)
        {
            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                chan.Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.Gain = value;
        }

        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Gain_Min, Gain_Max and Gain_Increment are fixed constants that do not follow the
        /// channel's own GainMin and GainMax. Traced: from -65 to 20 in 0.5 steps is (20 + 65) /
        /// 0.5 + 1 = 171 positions.
        /// </summary>
        public decimal Gain_Min
        {
            get
            {
                return -65.000m;
            }
        }

        public decimal Gain_Max
        {
            get
            {
                return 20.000m;
            }
        }

        public decimal Gain_Increment
        {
            get
            {
                return 0.500m;
            }
        }

        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }

        /// <summary>
        /// One channel differing in any of Gain, GainMin or GainMax is enough. Example: two
        /// channels both at Gain 0 with GainMax 10 and 12 give true, although Gain itself matches.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            var f = true;
            var gain = 0m;
            var gainMin = 0m;
            var gainMax = 0m;

            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                if (f)
                {
                    gain = chan.Gain;
                    gainMin = chan.GainMin;
                    gainMax = chan.GainMax;
                    f = false;
                }
                if ((chan.Gain != gain) ||
                    (chan.GainMin != gainMin) ||
                    (chan.GainMax != gainMax))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region GainMin
        public decimal GainMin
        {
            get
            {
                return ReferenceGainMin();
            }
            // No check keeps GainMin at or below GainMax. Whatever ordering rule exists is left to
            // the channel objects.
            set
            {
                if (_remoteChange == false)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupGainMin(value);
                    }
                    else if (IsAutoApply == true)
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
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return reference.GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                chan.GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region GainMax
        /// <summary>
        /// Mirrors GainMin: the value is read from the reference and a local edit is routed group,
        /// common or reference-only, guarded by _remoteChange.
        /// </summary>
        public decimal GainMax
        {
            get
            {
                return ReferenceGainMax();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupGainMax(value);
                    }
                    else if (IsAutoApply == true)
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
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return reference.GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                chan.GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        public bool RangeIndeterminate
        {
            get
            {
                return GetRangeIndeterminate();
            }
        }

        /// <summary>
        /// Like GetGainIndeterminate but without Gain. Example: matching limits with Gain 3 and
        /// Gain 5 gives false here and true in GetGainIndeterminate.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            var f = true;
            var gainMin = 0m;
            var gainMax = 0m;

            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                if (f)
                {
                    gainMax = chan.GainMax;
                    gainMin = chan.GainMin;
                    f = false;
                }
                if ((chan.GainMax != gainMax) ||
                    (chan.GainMin != gainMin))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Group panels use the OutputGroupColorBrush resource and single and template panels use
        /// OutputColorBrush. The brush is looked up in Application.Current.Resources on every read.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (Brush)Application.Current.Resources["OutputGroupColorBrush"];
                }
                else
                {
                    return (Brush)Application.Current.Resources["OutputColorBrush"];
                }
            }
        }
        #region Compressor
        /// <summary>
        /// Only Compressor.Enable decides the status. The other compressor fields count solely
        /// toward CompressorIndeterminate.
        /// </summary>
        public EActiveState CompressorStatus
        {
            get
            {
                return ReferenceCompressorStatus();
            }
        }

        public bool CompressorIndeterminate
        {
            get
            {
                // All nine fields are seeded from the first channel. Each later channel is then
                // checked field by field, and the first mismatch returns true.
                var f = true;
                byte enable = 0, group = 0, ratio = 0, delayEnable = 0;
                ushort attack = 0, release = 0; ;
                decimal gain = 0; decimal threshold = 0; decimal delayTime = 0;

                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (f)
                    {
                        enable = chan.Compressor.Enable;
                        group = chan.Compressor.CompressorGroup;
                        gain = chan.Compressor.Gain;
                        threshold = chan.Compressor.Threshold;
                        attack = chan.Compressor.Attack;
                        ratio = chan.Compressor.CompressorRatio;
                        release = chan.Compressor.Release;
                        delayEnable = chan.Compressor.DelayEnable;
                        delayTime = chan.Compressor.DelayTime;

                        f = false;
                    }
                    if ((chan.Compressor.Enable != enable) ||
                        (chan.Compressor.Gain != gain) ||
                        (chan.Compressor.CompressorGroup != group) ||
                        (chan.Compressor.Threshold != threshold) ||
                        (chan.Compressor.Attack != attack) ||
                        (chan.Compressor.CompressorRatio != ratio) ||
                        (chan.Compressor.Release != release) ||
                        (chan.Compressor.DelayEnable != delayEnable) ||
                        (chan.Compressor.DelayTime != delayTime))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private EActiveState ReferenceCompressorStatus()
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState(reference.Compressor.Enable);
        }
        #endregion

        #region Delay
        public EActiveState DelayStatus
        {
            get
            {
                return ReferenceDelayStatus();
            }
        }

        /// <summary>
        /// Two fields are compared per channel: Enable and DelayTiming. With no channels the loop
        /// never runs and the result is false.
        /// </summary>
        public bool DelayIndeterminate
        {
            get
            {
                var f = true;
                byte enable = 0;
                decimal delayTiming = 0;

                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (f)
                    {
                        enable = chan.Delay.Enable;
                        delayTiming = chan.Delay.DelayTiming;
                        f = false;
                    }
                    if ((chan.Delay.Enable != enable) ||
                        (chan.Delay.DelayTiming != delayTiming))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private EActiveState ReferenceDelayStatus()
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState(reference.Delay.Enable);
        }
        #endregion

        #region Polarity
        /// <summary>
        /// Same routing and remote guard as Mute. Polarity is stored as a byte and converted with
        /// the same helpers.
        /// </summary>
        public EActiveState Polarity
        {
            get
            {
                return ReferencePolarity();
            }
            set
            {
                if (_remoteChange == false)
                {
                    if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                    {
                        SetGroupPolarity(value);
                    }
                    else if (IsAutoApply == true)
                    {
                        SetCommonPolarity(value);
                    }
                    else
                    {
                        SetReferencePolarity(value);
                    }
                }
            }
        }

        /// <summary>
        /// Compares raw Polarity bytes against the first channel, returning true on the first
        /// difference.
        /// </summary>
        public bool PolarityIndeterminate
        {
            get
            {
                var f = true;
                byte polarity = 0;

                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (f)
                    {
                        polarity = chan.Polarity;
                        f = false;
                    }
                    if (chan.Polarity != polarity)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private EActiveState ReferencePolarity()
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState(reference.Polarity);
        }

        private void SetCommonPolarity(EActiveState value)
        {
            byte z = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
            {
                chan.Polarity = z;
            }
        }

        private void SetReferencePolarity(EActiveState value)
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.Polarity = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        private void SetGroupPolarity(EActiveState value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            COutput reference = Reference?.GetRoomRObject() as COutput;
            reference.Polarity = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region EqActionStatus
        public EActiveState EqActionStatus
        {
            get
            {
                return ReferenceEqActionStatus();
            }
        }

        public bool EqIndeterminate
        {
            get
            {
                return EqActionIndeterminate || EqFilterIndeterminate;
            }
        }

        /// <summary>
        /// Compares only the EqAction byte. Band settings are covered separately by
        /// EqFilterIndeterminate.
        /// </summary>
        public bool EqActionIndeterminate
        {
            get
            {
                var f = true;
                byte act = 0;

                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (f)
                    {
                        act = chan.GraphicEqualizer.EqAction;
                        f = false;
                    }
                    if (chan.GraphicEqualizer.EqAction != act)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool EqFilterIndeterminate
        {
            get
            {
                // first is reset for each reference band, so every band is compared against the
                // first channel's value for that same band ID, not against a value carried over
                // from another band.
                var first = true;
                var filter = 0m;
                COutput refEQ = Reference?.GetRoomRObject() as COutput;

                // Walks the reference channel's EQ bands and compares the same band ID across all
                // channels. This assumes every channel has a band at each reference band ID used
                // as an index. If one does not, the indexer throws.
                foreach (CEQBand band in refEQ.GraphicEqualizer.EQBand)
                {
                    first = true;
                    // The channels are cast to IHaveRGraphicEqualizer rather than COutput, so only
                    // the graphic equalizer surface is needed for this comparison.
                    foreach (IHaveRGraphicEqualizer chan in _channels.Select(p => p.GetRoomRObject()))
                    {
                        if (first)
                        {
                            filter = chan.GraphicEqualizer.EQBand[(int)band.ID].EqFilter;
                            first = false;
                        }

                        if (chan.GraphicEqualizer.EQBand[(int)band.ID].EqFilter != filter)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        private EActiveState ReferenceEqActionStatus()
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState(reference.GraphicEqualizer.EqAction);
        }
        #endregion

        #region FilterStatus
        public EActiveState FilterStatus
        {
            get
            {
                // With no reference, refFilters is null and the foreach throws. An empty Filters
                // list gives Off.
                IHaveRFilters refFilters = Reference?.GetRoomRObject() as IHaveRFilters;
                foreach (CFilter filter in refFilters.Filters)
                {
                    // A filter counts as active only when its type is non-zero and Enable equals
                    // 1. The first such filter gives Yes.
                    if ((filter.FilterType != 0) && (filter.Enable == 1))
                    { return EActiveState.On; }
                }
                return EActiveState.Off;
            }
        }

        public bool FiltersIndeterminate
        {
            get
            {
                IHaveRFilters refFilters = Reference?.GetRoomRObject() as IHaveRFilters;
                // Compares filter i of every channel with channel 0 and not with the reference.
                // The filter count comes from the reference, so every channel needs at least that
                // many filters.
                for (int i = 0; i < refFilters.Filters.Count; i++)
                {
                    // j starts at 1 because channel 0 is the baseline. With a single channel the
                    // inner loop never runs and the getter returns false. What counts as equal
                    // depends on CFilter's Equals.
                    for (int j = 1; j < _channels.Count; j++)
                    {
                        if (!(_channels[j].GetRoomRObject() as IHaveRFilters).Filters[i].Equals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i]))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }
        #endregion

        #region LimiterStatus
        public EActiveState LimiterStatus
        {
            get
            {
                return ReferenceLimiterStatus();
            }
        }

        private EActiveState ReferenceLimiterStatus()
        {
            COutput reference = Reference?.GetRoomRObject() as COutput;
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState(reference.Limiter.Enable);
        }

        public bool LimiterIndeterminate
        {
            get
            {
                var f = true;
                byte enable = 0, softClip = 0;
                decimal threshold = 0;

                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (f)
                    {
                        enable = chan.Limiter.Enable;
                        softClip = chan.Limiter.EnableSoftClip;
                        threshold = chan.Limiter.Threshold;
                        f = false;
                    }
                    if ((chan.Limiter.Enable != enable) ||
                        (chan.Limiter.EnableSoftClip != softClip) ||
                        (chan.Limiter.Threshold != threshold))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        #endregion

        #region PostProcessMeterLevel
        /// <summary>
        /// All meter readers take the reference only. They refresh through the meter cases in
        /// Channel_PropertyChanged, which are useful only while MetersEnable is on for that
        /// channel.
        /// </summary>
        public decimal PostProcessMeterLevel
        {
            get
            {
                COutput reference = Reference?.GetRoomRObject() as COutput;
                return reference.PostProcessMeter.Level;
            }
        }
        #endregion

        #region PostGainMeterLevel
        public decimal PostGainMeterLevel
        {
            get
            {
                COutput reference = Reference?.GetRoomRObject() as COutput;
                return reference.PostGainMeter.Level;
            }
        }
        #endregion

        #region PreGainMeterLevel
        public decimal PreGainMeterLevel
        {
            get
            {
                COutput reference = Reference?.GetRoomRObject() as COutput;
                return reference.PreGainMeter.Level;
            }
        }
        #endregion

        #region AudioPresenceValue
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                COutput reference = Reference?.GetRoomRObject() as COutput;
                // The raw presence value is cast straight to EAudioPresenceValue, with no range
                // check.
                return (EAudioPresenceValue)reference.AudioPresence.PresenceValue;
            }
        }
        #endregion
        public bool IsRefsVisible
        {
            get
            {
                // Matches the guard in ShowOutputRefs, so the references controls show only when
                // that command can open its dialog.
                return (_propertyType == EPropertyType.Single);
            }
        }
        public List<ChannelDelivery> ChannelDeliveryList
        {
            get
            {
                // Built lazily on first access. After that, only RefreshChannelDeliveryList
                // rebuilds it.
                if (_channelDeliveryList == null)
                {
                    RebuildChannelDeliveryList(true);
                }
                return _channelDeliveryList;
            }
        }

        /// <summary>
        /// The getter searches the list by the reference's ChannelDeliveryID and can return null
        /// when that ID is not in the list, for example after the Available filter removes it.
        /// </summary>
        public ChannelDelivery SelectedChannelDelivery
        {
            get
            {
                return ChannelDeliveryByID(ChannelDeliveryID);
            }
            set
            {
                // Clearing the selection writes 0, the ID of the Connector entry that every
                // non-template rebuild adds.
                if (value != null)
                {
                    this.ChannelDeliveryID = value.ChannelDeliveryID;
                }
                else
                {
                    this.ChannelDeliveryID = 0;
                }
            }
        }

        public Visibility ChannelDeliveryVisibility
        {
            get
            {
                // The delivery picker is shown only for a single selected channel, and only when
                // there is at least one real route besides the Connector entry.
                return ((ChannelDeliveryList.Count > 1) && _channels.Count < 2) ? (Visibility.Visible) : (Visibility.Collapsed);
            }
        }

        public string ChannelDelvieryToolTip
        {
            get
            {
                // Each read of SelectedChannelDelivery repeats the list search, so this getter
                // searches twice when a match exists.
                if (SelectedChannelDelivery != null)
                {
                    return SelectedChannelDelivery.ChannelName;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Unlike the other settable properties, this one ignores group mode and AutoApply. It
        /// always writes only the reference channel.
        /// </summary>
        public uint ChannelDeliveryID
        {
            get
            {
                COutput reference = Reference?.GetRoomRObject() as COutput;
                return reference.ChannelDeliveryID;
            }
            set
            {
                // Remote delivery changes are not written back. The handler raises
                // SelectedChannelDelivery, and the binding echo is then ignored.
                if (_remoteChange == false)
                {
                    COutput reference = Reference?.GetRoomRObject() as COutput;
                    reference.ChannelDeliveryID = value;
                }
            }
        }

        #endregion

        #region Commands

        #region AudioFilterProperties
        /// <summary>
        /// Each Show command is created lazily on first read and can always execute. The parameter
        /// is the control the sub-panel is placed against.
        /// </summary>
        private RelayCommand _AudioFilterCommand;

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
        #endregion
        #region CompressorProperties
        private RelayCommand _compressorCommand;

        public ICommand CompressorProperties
        {
            get
            {
                if (_compressorCommand == null)
                {
                    _compressorCommand = new RelayCommand(param => ShowCompressorProperties(param), param => true);
                }
                return _compressorCommand;
            }
        }
        #endregion
        #region DelayProperties
        private RelayCommand _delayCommand;

        public ICommand DelayProperties
        {
            get
            {
                if (_delayCommand == null)
                {
                    _delayCommand = new RelayCommand(param => ShowDelayProperties(param), param => true);
                }
                return _delayCommand;
            }
        }
        #endregion
        #region GraphicEQProperties
        private RelayCommand _graphicEQCommand;

        public ICommand GraphicEQProperties
        {
            get
            {
                if (_graphicEQCommand == null)
                {
                    _graphicEQCommand = new RelayCommand(param => ShowGraphicEQProperties(param), param => true);
                }
                return _graphicEQCommand;
            }
        }
        #endregion
        #region LimiterProperties
        private RelayCommand _limiterCommand;

        public ICommand LimiterProperties
        {
            get
            {
                if (_limiterCommand == null)
                {
                    _limiterCommand = new RelayCommand(param => ShowLimiterProperties(param), param => true);
                }
                return _limiterCommand;
            }
        }
        #endregion
        #region ApplyRefFilterCommand
        private ICommand _applyRefFilterCommand;
        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                {
                    _applyRefFilterCommand = new RelayCommand((parameter) => ExecuteApplyRefFilterCommand(parameter), (parameter) => CanApplyRefFilterCommand(parameter));
                }
                return _applyRefFilterCommand;
            }
        }

        /// <summary>
        /// Outside the group branch this copies filter payloads onto the other channels. The group
        /// branch instead re-sends the reference's own payloads with group tags set.
        /// </summary>
        private void ExecuteApplyRefFilterCommand(object e)
        {

            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    // The loop count comes from channel 0's filter list while the filters come
                    // from Reference. Group mode also requires at least one channel, which the
                    // enclosing check provides.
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
                // Every channel in _channels is overwritten. If the reference is among them, it
                // receives its own payload.
                foreach (IHaveRFilters chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    for (int i = 0; i < chan.Filters.Count; i++)
                    {
                        // Copies the reference filter payloads index by index. This requires the
                        // reference to have at least as many filters as each channel.
                        chan.Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                    }
                }
            }
            // Only FiltersIndeterminate is raised directly. FilterStatus refreshes through
            // Filter_PropertyChanged, and only for filters subscribed at construction.
            RaisePropertyChanged("FiltersIndeterminate");
        }

        public bool CanApplyRefFilterCommand(object e)
        {
            // Copying from the reference only makes sense when more than one channel is selected.
            return ((_channels.Count > 1));
        }
        #endregion
        #region ApplyRefGainCommand
        private ICommand _applyRefGainCommand;
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand((parameter) => ExecuteApplyRefGainCommand(parameter), (parameter) => CanApplyRefGainCommand(parameter));
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// In group mode each gain property is assigned its own current value. Each setter
        /// therefore runs while GroupID and GroupName are stamped on the reference, which tags the
        /// write as a group change.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as COutput).Gain = (Reference?.GetRoomRObject() as COutput).Gain;
                    (Reference?.GetRoomRObject() as COutput).GainMax = (Reference?.GetRoomRObject() as COutput).GainMax;
                    (Reference?.GetRoomRObject() as COutput).GainMin = (Reference?.GetRoomRObject() as COutput).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Gain is written before GainMax and GainMin, copying the reference's three values
                // onto each selected channel in that order.
                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    chan.Gain = (Reference?.GetRoomRObject() as COutput).Gain;
                    chan.GainMax = (Reference?.GetRoomRObject() as COutput).GainMax;
                    chan.GainMin = (Reference?.GetRoomRObject() as COutput).GainMin;
                }
            }
            // Only GainIndeterminate is raised here. RangeIndeterminate changes only when a
            // channel's own notifications reach Channel_PropertyChanged.
            RaisePropertyChanged("GainIndeterminate");
        }

        public bool CanApplyRefGainCommand(object e)
        {
            return ((_channels.Count > 1));
        }
        #endregion
        #region ApplyRefMuteCommand
        private ICommand _applyRefMuteCommand;
        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                {
                    _applyRefMuteCommand = new RelayCommand((parameter) => ExecuteApplyRefMuteCommand(parameter), (parameter) => CanApplyRefMuteCommand(parameter));
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Copies the reference's raw Mute byte rather than a converted state, so channels get
        /// exactly the reference's value.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as COutput).Mute = (Reference?.GetRoomRObject() as COutput).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    chan.Mute = (Reference?.GetRoomRObject() as COutput).Mute;
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return ((_channels.Count > 1));
        }
        #endregion
        #region ApplyRefMicLineSwitchCommand
        private ICommand _applyRefMicLineSwitchCommand;
        public ICommand ApplyRefMicLineSwitchCommand
        {
            get
            {
                if (_applyRefMicLineSwitchCommand == null)
                {
                    _applyRefMicLineSwitchCommand = new RelayCommand((parameter) => ExecuteApplyRefMicLineSwitchCommand(parameter), (parameter) => CanApplyRefMicLineSwitchCommand(parameter));
                }
                return _applyRefMicLineSwitchCommand;
            }
        }

        /// <summary>
        /// Same shape as the mute copy: the raw MicLineSwitch byte is copied. The post-process
        /// meter range is not recalculated by this command.
        /// </summary>
        private void ExecuteApplyRefMicLineSwitchCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as COutput).MicLineSwitch = (Reference?.GetRoomRObject() as COutput).MicLineSwitch;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    chan.MicLineSwitch = (Reference?.GetRoomRObject() as COutput).MicLineSwitch;
                }
            }
            RaisePropertyChanged("MicLineSwitchIndeterminate");
        }

        public bool CanApplyRefMicLineSwitchCommand(object e)
        {
            return ((_channels.Count > 1));
        }
        #endregion
        #region ApplyRefCompressorCommand
        private ICommand _applyRefCompressorCommand;
        public ICommand ApplyRefCompressorCommand
        {
            get
            {
                if (_applyRefCompressorCommand == null)
                {
                    _applyRefCompressorCommand = new RelayCommand((parameter) => ExecuteApplyRefCompressorCommand(parameter), (parameter) => CanApplyRefCompressorCommand(parameter));
                }
                return _applyRefCompressorCommand;
            }
        }

        /// <summary>
        /// In group mode the tags are set on the compressor object, not on Reference, and the
        /// compressor's own payload is sent back to it with those tags set.
        /// </summary>
        private void ExecuteApplyRefCompressorCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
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
            {
                foreach (IHaveRCompressor chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    // The whole compressor payload is copied, so all nine fields compared by
                    // CompressorIndeterminate are replaced at once.
                    chan.Compressor.SetPayloadData((Reference?.GetRoomRObject() as IHaveRCompressor).Compressor.Payload, true, true);
                }
            }
            RaisePropertyChanged("CompressorIndeterminate");
        }

        public bool CanApplyRefCompressorCommand(object e)
        {
            return ((_channels.Count > 1));
        }
        #endregion
        #region ApplyRefDelayCommand
        private ICommand _applyRefDelayCommand;
        public ICommand ApplyRefDelayCommand
        {
            get
            {
                if (_applyRefDelayCommand == null)
                {
                    _applyRefDelayCommand = new RelayCommand((parameter) => ExecuteApplyRefDelayCommand(parameter), (parameter) => CanApplyRefDelayCommand(parameter));
                }
                return _applyRefDelayCommand;
            }
        }

        /// <summary>
        /// Same payload pattern as the compressor copy, applied to the Delay object of the
        /// reference and of each channel.
        /// </summary>
        private void ExecuteApplyRefDelayCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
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
                foreach (IHaveRDelay chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    chan.Delay.SetPayloadData((Reference?.GetRoomRObject() as IHaveRDelay).Delay.Payload, true, true);
                }
            }
            RaisePropertyChanged("DelayIndeterminate");
        }

        public bool CanApplyRefDelayCommand(object e)
        {
            return ((_channels.Count > 1));
        }
        #endregion
        #region ApplyRefGraphicEQCommand
        private ICommand _applyRefGraphicEQCommand;
        public ICommand ApplyRefGraphicEQCommand
        {
            get
            {
                if (_applyRefGraphicEQCommand == null)
                {
                    _applyRefGraphicEQCommand = new RelayCommand((parameter) => ExecuteApplyRefGraphicEQCommand(parameter), (parameter) => CanApplyRefGraphicEQCommand(parameter));
                }
                return _applyRefGraphicEQCommand;
            }
        }

        /// <summary>
        /// Copies the entire graphic equalizer payload, covering EqAction and every band's
        /// EqFilter.
        /// </summary>
        private void ExecuteApplyRefGraphicEQCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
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
                foreach (IHaveRGraphicEqualizer chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    chan.GraphicEqualizer.SetPayloadData((Reference?.GetRoomRObject() as IHaveRGraphicEqualizer).GraphicEqualizer.Payload, true, true);
                }
            }
            // Only EqFilterIndeterminate is raised here. Bindings on EqIndeterminate are refreshed
            // through the EQ change handler.
            RaisePropertyChanged("EqFilterIndeterminate");
        }

        public bool CanApplyRefGraphicEQCommand(object e)
        {
            return ((_channels.Count > 1));
        }
        #endregion
        #region ApplyRefPolarityCommand
        private ICommand _applyRefPolarityCommand;
        public ICommand ApplyRefPolarityCommand
        {
            get
            {
                if (_applyRefPolarityCommand == null)
                {
                    _applyRefPolarityCommand = new RelayCommand((parameter) => ExecuteApplyRefPolarityCommand(parameter), (parameter) => CanApplyRefPolarityCommand(parameter));
                }
                return _applyRefPolarityCommand;
            }
        }

        /// <summary>
        /// Mirrors the mute copy for the Polarity byte, raising PolarityIndeterminate afterwards.
        /// </summary>
        private void ExecuteApplyRefPolarityCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as COutput).Polarity = (Reference?.GetRoomRObject() as COutput).Polarity;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (COutput chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    chan.Polarity = (Reference?.GetRoomRObject() as COutput).Polarity;
                }
            }
            RaisePropertyChanged("PolarityIndeterminate");
        }

        public bool CanApplyRefPolarityCommand(object e)
        {
            return ((_channels.Count > 1));
        }
        #endregion
        #region ApplyRefLimiterCommand
        private ICommand _applyRefLimiterCommand;
        public ICommand ApplyRefLimiterCommand
        {
            get
            {
                if (_applyRefLimiterCommand == null)
                {
                    _applyRefLimiterCommand = new RelayCommand((parameter) => ExecuteApplyRefLimiterCommand(parameter), (parameter) => CanApplyRefLimiterCommand(parameter));
                }
                return _applyRefLimiterCommand;
            }
        }

        /// <summary>
        /// Copies the limiter payload, which carries the Enable, EnableSoftClip and Threshold
        /// values compared in LimiterIndeterminate.
        /// </summary>
        private void ExecuteApplyRefLimiterCommand(object e)
        {
            UIServices.SetBusyState();
            if ((_propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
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
                foreach (IHaveRLimiter chan in _channels.Select(p => p.GetRoomRObject()))
                {
                    chan.Limiter.SetPayloadData((Reference?.GetRoomRObject() as IHaveRLimiter).Limiter.Payload, true, true);
                }
            }
            RaisePropertyChanged("LimiterIndeterminate");
        }

        public bool CanApplyRefLimiterCommand(object e)
        {
            return ((_channels.Count > 1));
        }
        #endregion

        #region OutputRefsCommand
        private RelayCommand _outputRefsCommand;
        /// <summary>
        /// CanExecute is tied to EditMode being Normal. It is re-evaluated each time the command
        /// system asks, so switching modes enables or disables it.
        /// </summary>
        public ICommand OutputRefsCommand
        {
            get
            {
                if (_outputRefsCommand == null)
                {
                    // The references dialog can only be opened in Online edit mode.
                    _outputRefsCommand = new RelayCommand(param => ShowOutputRefs(param), param => (EditMode == EEditMode.Normal));
                }
                return _outputRefsCommand;
            }
        }
        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Reading ChannelDeliveryList here builds the list on first use. The first entry with a
        /// matching ID is returned, or null when none matches.
        /// </summary>
        ChannelDelivery ChannelDeliveryByID(uint channelDeliveryID)
        {
            foreach (ChannelDelivery channelDelivery in ChannelDeliveryList)
            {
                if (channelDelivery.ChannelDeliveryID == channelDeliveryID)
                {
                    return channelDelivery;
                }
            }
            return null;
        }

        private void ShowCompressorProperties(object e)
        {
            // The command parameter is the control that the sub-panel is placed next to. Without
            // it, nothing opens.
            if (e == null) return;
            // A parameter that is not a Control gives a null adorner, which is still passed on to
            // the sub-panel VM.
            Control adorner = e as Control;
            // The sub-dialog opens from its constructor and is disposed once that returns. This
            // assumes the constructor blocks until the dialog closes.
            CompressorVM compressorProperties = new CompressorVM(_propertyBase, AdornedLocationElement, adorner, Reference, IsAutoApply, EditMode, Context);
            if (compressorProperties != null)
            {
                // Disposed as soon as the constructor returns, so the sub-panel's handlers and
                // state do not outlive the dialog.
                compressorProperties.Dispose();
            }
        }

        private void ShowAudioFilterProperties(object e)
        {
            if (e == null) return;
            Control adorner = e as Control;
            // Same pattern as the compressor panel: anchor element, adorner control, reference,
            // AutoApply flag, edit mode and context are passed to the VM.
            AudioFilterVM audioFilterProperties = new AudioFilterVM(_propertyBase, AdornedLocationElement, adorner, Reference, IsAutoApply, EditMode, Context);
            if (audioFilterProperties != null)
            {
                audioFilterProperties.Dispose();
            }
        }

        private void ShowDelayProperties(object e)
        {
            if (e == null) return;
            Control adorner = e as Control;
            DelayVM delayProperties = new DelayVM(_propertyBase, AdornedLocationElement, adorner, Reference, IsAutoApply, EditMode, Context);
            if (delayProperties != null)
            {
                delayProperties.Dispose();
            }
        }

        private void ShowGraphicEQProperties(object e)
        {
            if (e == null) return;
            Control adorner = e as Control;
            GraphicEqualizerVM graphicEQProperties = new GraphicEqualizerVM(_propertyBase, AdornedLocationElement, adorner, Reference, IsAutoApply, EditMode, Context);
            if (graphicEQProperties != null)
            {
                graphicEQProperties.Dispose();
            }
        }

        private void ShowLimiterProperties(object e)
        {
            if (e == null) return;
            Control adorner = e as Control;
            LimiterVM limiterProperties = new LimiterVM(_propertyBase, AdornedLocationElement, adorner, Reference, IsAutoApply, EditMode, Context);
            if (limiterProperties != null)
            {
                limiterProperties.Dispose();
            }
        }

        private void ShowOutputRefs(object e)
        {
            // The output references dialog looks up the logical component by the reference
            // channel's name, so it only opens for a single channel.
            if (_propertyType == EPropertyType.Single)
            {
                // The logical component is resolved by the reference channel's name. ShowDialog is
                // modal, so this blocks until the dialog closes.
                OutputReferencesDlg outputRefs = new OutputReferencesDlg(KernelMgr, Kernel, PhysicalRoom, PhysicalRoom.GetLogicalComponent((Reference?.GetRoomRObject() as IRChannel).ChannelName));
                outputRefs.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the post-process meter scale. Mic uses -30 to 20 and Line uses -70 to -20. Any
        /// other state keeps the previous range.
        /// </summary>
        private void SetPostProcessMeterRange(EMicLineSwitchState micLineSwitchState)
        {
            // Traced: Mic sets -30 to 20 and Line sets -70 to -20, the same 50-unit span shifted
            // down by 40. Until the first call both bounds are 0.
            switch (micLineSwitchState)
            {
                case EMicLineSwitchState.Mic:
                    PostProcessingMaxRange = 20.0d;
                    PostProcessingMinRange = -30.0d;
                    break;
                case EMicLineSwitchState.Line:
                    PostProcessingMaxRange = -20.0d;
                    PostProcessingMinRange = -70.0d;
                    break;
            }
            // this call is need because the binding is not updated when the value changes
            RaisePropertyChanged("PostProcessingMaxRange");
            RaisePropertyChanged("PostProcessingMinRange");
        }
        #endregion

        #region Public Properties


        /// <summary>
        /// Private auto-setters raise no notification, which is why SetPostProcessMeterRange raises
        /// both names itself.
        /// </summary>
        public double PostProcessingMinRange
        {
            get;
            private set;
        }

        public double PostProcessingMaxRange
        {
            get;
            private set;
        }

        #endregion

        void RebuildChannelDeliveryList(bool initialized = false)
        {
            // The list is recreated on every call. For templates it stays empty, so the panel
            // shows no delivery choices.
            _channelDeliveryList = new List<ChannelDelivery>();
            // Ignore if the view model is for a template.
            if (_propertyType == EPropertyType.Template)
            {
                return;
            }

            // Delivery ID 0 is the Connector entry. SelectedChannelDelivery maps a null selection
            // back to 0.
            _channelDeliveryList.Add(new ChannelDelivery(0, "Connector"));
            // Candidates are the component IDs that PhysicalRoom reports as routable for this
            // reference ID within the current subroom.
            List<uint> uiComponentIDs = PhysicalRoom.GetChannelsForSourceOrDeliveryRouting(Reference.ID, Subroom.ID);
            // The filter applies only when the saved ListFilter preference is Available. Otherwise
            // every routable component is offered, including ones used elsewhere.
            if (Settings.Default.ListFilter == EListFilterType.Available)
            {
                // In Remove filter mode, channels already taken by other deliveries are dropped.
                // The current ChannelDeliveryID is passed in, so the current selection stays in
                // the list. This runs before the null check below, so a null list from the routing
                // lookup would throw here.
                List<uint> UsedChannels = Config.UsedChannelDeliveryIDs(ChannelDeliveryID);
                uiComponentIDs.RemoveAll(x => UsedChannels.Contains(x));
            }
            if (uiComponentIDs != null)
            {
                foreach (uint uiComponentID in uiComponentIDs)
                {
                    // IDs that do not resolve to a logical component are skipped, so the list
                    // shows only entries that have a name.
                    LogicalComponent logicalComponent = PhysicalRoom.GetLogicalComponent(uiComponentID);
                    if (logicalComponent != null)
                    {
                        _channelDeliveryList.Add(new ChannelDelivery(uiComponentID, logicalComponent.Name));
                    }
                }

            }

            // The list is sorted after all entries are added, so Connector ends up wherever the
            // comparer places it.
            _channelDeliveryList.Sort(new ChannelDeliveryComparer());

            // When called lazily from the ChannelDeliveryList getter, no change is raised, so the
            // view is not re-notified while it is still reading the list.
            if (!initialized)
            {
                RaisePropertyChanged("SelectedChannelDelivery");
            }
        }
    }
}

/*
 * A WPF view model for a microphone channel object, `CCTDBeamFormingMicrophone`. It shows the
 * settings and meters of one reference channel for binding, and writes edits to one of three
 * targets: the reference channel, every channel in `_channels`, or the reference tagged with a
 * group ID and name. Each constructor subscribes to the property base and then calls
 * `InitializeContructor`. That method subscribes to every channel and to its gate,
 * noise-cancellation and filter objects, and turns their change events into view-model
 * notifications while `_remoteChange` is set. The Indeterminate properties report whether the
 * channels disagree by comparing each one with the first. `Dispose` and the reference-change
 * overrides switch meter and presence reporting off and on, and lazily built commands open
 * sub-dialogs or copy the reference's settings to all channels.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PropertyChannels.Interfaces;
using PropertyChannels.Enumerations;
using RmrProtocol_V10;

using PropertyChannels.Helpers;
using C1_WPFControlsLibrary.ControlsCommon;
using Model.Interfaces;
using Model;
using Common;

using PropertyChannels.View;
using System.Collections.Specialized;
using System.Windows.Input;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Works on the channel objects behind `_channels` and `Reference`. Every one of them must be a
    /// `CCTDBeamFormingMicrophone`, because the typed foreach loops throughout cast each element
    /// and throw `InvalidCastException` otherwise.
    /// </summary>
    public class CTDBeamFormingMicrophoneVM : PropertyBaseVM   
    {
        /// <summary>
        /// True only while one of the channel-side change handlers is raising notifications. Every
        /// setter checks it and skips writing, so a value pushed back during a refresh is not
        /// written to the channels again.
        /// </summary>
        private bool _remoteChange;

        /// <summary>
        /// This overload is the only one that forces the Dialog layout. Under C# overload
        /// resolution, a call with just these two arguments binds here rather than to the overloads
        /// with optional parameters, so it gets Dialog and not their Adorner default.
        /// </summary>
        public CTDBeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // Context is set before `InitializeContructor` runs, because that method reads it to
            // adjust the view's margin and alignment.
            Context = EExtendedPropertiesLayoutType.Dialog;
            // Forwards Name and LiveStatus changes of the property base; see
            // `property_PropertyChanged`. `Dispose` removes this handler.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// A call that passes a context but no edit mode binds here rather than to the next
        /// overload, because this one needs fewer default values filled in.
        /// </summary>
        public CTDBeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Same as the previous overload, but it also hands the edit mode and the runtime-edit flag
        /// to the base, which the setters and commands later read through `EditMode`.
        /// </summary>
        public CTDBeamFormingMicrophoneVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Passes `null` as the base's first argument and supplies kernel, room, subroom and
        /// config. `ShowBeamformerConfig` later reads these back through the `Kernel`,
        /// `PhysicalRoom`, `Subroom` and `Config` properties.
        /// </summary>
        public CTDBeamFormingMicrophoneVM(IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(null, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Shared tail of all four constructors: hooks change events, builds the view and turns on
        /// metering. It must run after Context is assigned.
        /// </summary>
        private void InitializeContructor()
        {
            // Subscribed before the loop below, so channels added later get the same per-channel
            // handlers through `_channels_CollectionChanged`.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            // Each element's `GetRoomRObject()` result is the object that raises the change
            // events. The loop hooks the channel itself plus its noise-cancellation, filter and
            // gate children, and `Dispose` removes the same four kinds of handler.
            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                channel.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                // A handler is attached to each filter present now. Filters added to a channel's
                // collection later are not picked up here.
                foreach (CFilter f in channel.Filters)
                {
                    f.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                }

                channel.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
            }

            // The view binds to this view model through its `DataContext`.
            _vChannel = new BeamFormerMicrophone() { DataContext = this };

            // Only the Dialog layout gets a 10-unit bottom margin and left alignment. The Adorner
            // and other layouts keep the view's defaults.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The view's `viewBox` becomes the anchor element. The `Show...Properties` methods
            // pass it to each sub-dialog view model.
            this.AdornedLocationElement = (_vChannel as BeamFormerMicrophone).viewBox;

            // Only the reference channel has meters and audio and gate presence switched on.
            // `Dispose` and `ReferenceChanging` switch them off again, and `ReferenceChanged`
            // switches them on for the new reference.
            if ((AreMetersAvailable))
            {
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).MetersEnable = true;
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).AudioPresence.Enable = true;
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Reverses the constructor's work: reporting is switched off while `Reference` is still
        /// usable, then every handler is detached, and `base.Dispose` runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((AreMetersAvailable))
            {
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).MetersEnable = false;
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).AudioPresence.Enable = false;
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GatePresence.Enable = false;
            }

            // Detached first, so no handler is re-added for a channel while the loop below is
            // detaching them.
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);

            // The loop runs over the channels present at disposal time, so handlers added through
            // `_channels_CollectionChanged` are removed here as well.
            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                foreach (CFilter f in channel.Filters)
                { 
                    f.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
                }
                channel.NoiseCancellation.PropertyChanged -= new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                channel.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns off meters and presence on whatever object `Reference` returns at this point.
        /// `ReferenceChanged` does the reverse with the same three flags.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if ((AreMetersAvailable))
            {
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).MetersEnable = false;
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).AudioPresence.Enable = false;
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GatePresence.Enable = false;
            }
        }
        /// <summary>
        /// Turns meters and presence back on for the object `Reference` now returns, but only if
        /// `AreMetersAvailable` holds.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if ((AreMetersAvailable))
            {
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).MetersEnable = true;
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).AudioPresence.Enable = true;
                (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Keeps the per-channel subscriptions in step with `_channels`. A Replace notification
        /// carries both lists, so the old channel loses its handlers and the new one gains them. A
        /// Reset notification carries neither list, so nothing changes here.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // Items are cast to `IWPropertyChannel` and then to the channel class. An added
                // item of any other type throws.
                foreach (CCTDBeamFormingMicrophone channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                    channel.Gate.PropertyChanged += new PropertyChangedEventHandler(Gate_PropertyChanged);
                    channel.NoiseCancellation.PropertyChanged += new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                    foreach (CFilter f in channel.Filters)
                    {
                        f.PropertyChanged += new PropertyChangedEventHandler(filter_PropertyChanged);
                    }
                }
            }
            // Removed channels lose the same four kinds of handler that added channels gain above.
            if (e.OldItems != null)
            {
                foreach (CCTDBeamFormingMicrophone channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                    channel.Gate.PropertyChanged -= new PropertyChangedEventHandler(Gate_PropertyChanged);
                    channel.NoiseCancellation.PropertyChanged -= new PropertyChangedEventHandler(NoiseCancellation_PropertyChanged);
                    foreach (CFilter f in channel.Filters)
                    {
                        f.PropertyChanged -= new PropertyChangedEventHandler(filter_PropertyChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Relays only the property base's Name and LiveStatus, under the same names, and ignores
        /// every other name. It does not set `_remoteChange`.
        /// </summary>
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name":
                    RaisePropertyChanged("Name");
                    break;
                case "LiveStatus":
                    {
                        RaisePropertyChanged("LiveStatus");
                    }
                    break;
            }
        }

        /// <summary>
        /// Each of the eight gate fields compared in `GateIndeterminate` refreshes that one flag.
        /// Bindings to gate settings on the channel itself are refreshed by
        /// `channel_PropertyChanged` instead.
        /// </summary>
        private void Gate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set before raising and cleared afterwards, so any setter reached during the
            // notification skips its write.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "GateMode":
                case "GateHold":
                case "OffAttenuation":
                case "DecayRate":
                case "GateRatio":
                case "AmbientLevel":
                case "AdaptiveAmbientEnable":
                case "ChairmanOverrideEnable":
                    RaisePropertyChanged("GateIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// A change of either the noise-cancellation enable or its level refreshes both the status
        /// and the indeterminate flag.
        /// </summary>
        private void NoiseCancellation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "NoiseCancellationLevel":
                    RaisePropertyChanged("NoiseCancellerStatus");
                    RaisePropertyChanged("NoiseCancellerIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Maps each channel property name to the view-model names that depend on it. Names not
        /// listed are ignored.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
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
                // Any one of the three gain values refreshes all five gain-related names. For
                // example, `GainIndeterminate` compares gain, min and max together, while
                // `RangeIndeterminate` compares only min and max.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                case "HDEchoCancelEnable":
                case "HDEchoCancelMode":
                case "NonLinearProcessing":
                    RaisePropertyChanged("HDAcousticEchoCancellerStatus");
                    RaisePropertyChanged("HDAcousticEchoCancellerIndeterminate");
                    break;
                case "AutomaticLevelControlEnable":
                    RaisePropertyChanged("AutomaticLevelControl");
                    RaisePropertyChanged("AutomaticLevelControlIndeterminate");
                    break;
                // These names refresh `GateStatus` when the channel object itself reports them,
                // separately from the gate child's own events handled in `Gate_PropertyChanged`.
                case "OffAttenuation":
                case "ChairmanOverrideEnable":
                case "DecayRate":
                case "AmbientLevel":
                case "AdaptiveAmbientEnable":
                    RaisePropertyChanged("GateStatus");
                    break;
                // An empty property name tells WPF bindings that every property changed. So an
                // edit-mode change re-reads the whole view model.
                case "EditMode":
                    RaisePropertyChanged(string.Empty);
                    break;
                // The five meter and presence names are forwarded unchanged, because this class
                // has read-only properties of the same names that read the reference channel.
                case "PostGateMeterLevel":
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
                case "GatePresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                // A change reported under the whole object's name also refreshes every binding.
                case "CTDBeamFormingMicrophone":
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Every listed filter field refreshes both `FilterStatus` and `FiltersIndeterminate`.
        /// "Enable" here is a filter's enable, because only filter objects are hooked to this
        /// handler.
        /// </summary>
        private void filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "FilterType":
                case "FilterGain":
                case "Bandwidth":
                case "Frequency":
                case "FilterSlope":
                case "FilterSubType":
                case "Enable":
                case "Filter":
                    {
                        RaisePropertyChanged("FilterStatus");
                        RaisePropertyChanged("FiltersIndeterminate");
                    }
                    break;
            }
            _remoteChange = false;
        }
        
        #region IsType
        /// <summary>
        /// Always true for this view model.
        /// </summary>
        public bool IsCTType { get { return true; } }
        #endregion

        #region Mute
        /// <summary>
        /// The getter shows only the reference channel. The setter picks one of three targets,
        /// checked in this order: group mode, then auto-apply, then the reference alone. It does
        /// nothing while `_remoteChange` is set.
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
                    // A Group property in any edit mode other than Normal writes through
                    // `SetGroupMute`. This branch wins over `IsAutoApply`.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupMute(value);
                    }
                    else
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

        /// <summary>
        /// The first channel sets the baseline and is then compared with itself, so only a later
        /// channel can differ. For example, mutes 0, 0, 1 return true at the third channel. An
        /// empty or single-channel list returns false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool skipFirst = true;
                byte prevValue = 0;

                foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (skipFirst)
                    {
                        prevValue = channel.Mute;
                        skipFirst = false;
                    }

                    if (channel.Mute != prevValue)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Reads the raw mute byte of the reference and converts it with the `ByteToIsCheckedState`
        /// extension.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return ((this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Mute).ByteToIsCheckedState();
        }

        /// <summary>
        /// Converts the state to a byte once, then writes the same byte to every channel, the
        /// reference included.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte _value = value.ActiveStateToByte();

            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Mute = _value;
            }
        }

        private void SetReferenceMute(EActiveState value)
        {
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Mute = value.ActiveStateToByte();
        }

        /// <summary>
        /// The group ID and name are set on `Reference` before the write and reset to 0 and empty
        /// after it. The write happens while the tags are in place, and any later non-group write
        /// finds them cleared.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = this.ChannelName;
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Mute = value.ActiveStateToByte();
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

       #region Gain
        /// <summary>
        /// Same getter and three-way setter pattern as `Mute`, applied to the decimal gain value.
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
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupGain(value);
                    }
                    else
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

        /// <summary>
        /// Gain is read from the reference channel only. Other channels may hold different values,
        /// which `GainIndeterminate` reports.
        /// </summary>
        private decimal ReferenceGain()
        {
            return (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gain;
        }

        /// <summary>
        /// Writes the same gain to every channel, with no clamping against each channel's `GainMin`
        /// or `GainMax`.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gain = value;
        }

        /// <summary>
        /// Same tag, write, untag sequence as `SetGroupMute`, here for gain.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = ChannelName;
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        
        /// <summary>
        /// Fixed bounds and step of -65 to 20 in steps of 5. They do not change with any channel's
        /// `GainMin` or `GainMax`.
        /// </summary>
        public decimal Gain_Min { get { return -65.00m; } }
        public decimal Gain_Max { get { return 20.00m; } }
        public decimal Gain_Increment{get{return 5.00m;}}

        #endregion
        
        #region GainMax
        /// <summary>
        /// Same getter and three-way setter pattern as `Gain`, applied to the upper gain limit.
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

        private decimal ReferenceGainMax()
        {
            return (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMax = value;
        }

        /// <summary>
        /// Tags `Reference` with the group, writes `GainMax`, then clears the tags.
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = ChannelName;
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion
        
        #region GainMin
        /// <summary>
        /// Same getter and three-way setter pattern as `Gain`, applied to the lower gain limit.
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

        private decimal ReferenceGainMin()
        {
            return (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMin = value;
        }

        /// <summary>
        /// Tags `Reference` with the group, writes `GainMin`, then clears the tags.
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = this.GroupID;
            Reference.GroupName = ChannelName;
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion
        
        #region GainIndeterminate
        public bool GainIndeterminate 
        {
            get
            {
                return GetGainIndeterminate();
            }
        }
        /// <summary>
        /// Returns true when any channel differs from the first in gain, min or max. For example,
        /// channels (0, -65, 20) and (0, -60, 20) return true because the minimums differ.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool skipFirst = true;
            decimal temp_prevGain = 0.0M;
            decimal temp_prevMinGain = 0.0M;
            decimal temp_prevMaxGain = 0.0M;

            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (skipFirst)
                {
                    temp_prevGain = channel.Gain;
                    temp_prevMinGain = channel.GainMin;
                    temp_prevMaxGain = channel.GainMax;
                    skipFirst = false;
                }

                if (channel.Gain != temp_prevGain || channel.GainMin != temp_prevMinGain || channel.GainMax != temp_prevMaxGain)
                    return true;
            }

            return false;
        }
        #endregion

        #region RangeIndeterminate
        public bool RangeIndeterminate
        {
            get
            {
                return GetRangeIndeterminate();
            }
        }
        /// <summary>
        /// Like `GetGainIndeterminate` but ignores the gain itself. Channels (0, -65, 20) and (5,
        /// -65, 20) give false here but true there.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            bool skipFirst = true;
            decimal temp_prevMinGain = 0.0M;
            decimal temp_prevMaxGain = 0.0M;

            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (skipFirst)
                {
                    temp_prevMinGain = channel.GainMin;
                    temp_prevMaxGain = channel.GainMax;
                    skipFirst = false;
                }

                if (channel.GainMin != temp_prevMinGain || channel.GainMax != temp_prevMaxGain)
                    return true;
            }

            return false;
        }
        #endregion
       
        #region NonLinearProcessing/HD AcousticEcho Canceller

        public EActiveState HDAcousticEchoCancellerStatus
        {
            get
            {
                return ReferenceAcousticEchoCancellerStatus();
            }
        }

        /// <summary>
        /// The status reflects only `HDEchoCancelEnable`, while the indeterminate flag below also
        /// compares mode and non-linear processing.
        /// </summary>
        private EActiveState ReferenceAcousticEchoCancellerStatus()
        {
            return ((this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).HDEchoCancelEnable).ByteToIsCheckedState();
        }

        /// <summary>
        /// True once any channel's enable, mode or NLP byte differs from the first channel's. With
        /// zero or one channel it is false.
        /// </summary>
        public bool HDAcousticEchoCancellerIndeterminate
        {
            get
            {
                bool skipFirst = true;
                byte temp_prevEcho = 0;
                byte temp_prevCancelMode = 0;
                byte temp_prevNLP = 0;

                foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (skipFirst)
                    {
                        temp_prevEcho = channel.HDEchoCancelEnable;
                        temp_prevCancelMode = channel.HDEchoCancelMode;
                        temp_prevNLP = channel.NonLinearProcessing;
                        skipFirst = false;
                    }

                    if (channel.HDEchoCancelEnable != temp_prevEcho || channel.HDEchoCancelMode != temp_prevCancelMode || channel.NonLinearProcessing != temp_prevNLP)
                        return true;
                }
                return false;
            }
        }

        #endregion

        #region NoiseCanceller
        public EActiveState NoiseCancellerStatus
        {
            get
            {
                return ReferenceNoiseCancellerStatus();
            }
        }

        /// <summary>
        /// Compares the enable byte and the level byte of each channel's noise-cancellation object
        /// against the first channel's.
        /// </summary>
        public bool NoiseCancellerIndeterminate
        {
            get
            {
                bool skipFirst = true;
                byte temp_prevNCEnable = 0;
                byte temp_prevNCValue = 0;

                foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (skipFirst)
                    {
                        temp_prevNCEnable = channel.NoiseCancellation.Enable;
                        temp_prevNCValue = channel.NoiseCancellation.NoiseCancellationLevel;
                        skipFirst = false;
                    }

                    if (channel.NoiseCancellation.Enable != temp_prevNCEnable || channel.NoiseCancellation.NoiseCancellationLevel != temp_prevNCValue)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// The status comes from the reference channel's noise-cancellation enable byte alone. The
        /// level does not affect it.
        /// </summary>
        private EActiveState ReferenceNoiseCancellerStatus()
        {
            return ((this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).NoiseCancellation.Enable).ByteToIsCheckedState();
        }
        #endregion

        #region Filter
        /// <summary>
        /// On as soon as one reference filter has a nonzero `FilterType` and `Enable` equal to 1.
        /// For example, filters {type 0, enabled} and {type 3, enabled} give On, while an empty
        /// filter list gives Off.
        /// </summary>
        public EActiveState FilterStatus
        {
            get
            {
                for (int i = 0; i < (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                {
                    if ((this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].FilterType != 0 &&
                        (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Enable == 1)
                    {
                        return EActiveState.On;
                    }
                }

                return EActiveState.Off;
            }
        }

        /// <summary>
        /// For each filter index of the reference, every channel from the second on is compared
        /// with channel 0 through `FilterEquals`. It assumes each channel has at least as many
        /// filters as the reference. With fewer than two channels the inner loop never runs and the
        /// result is false.
        /// </summary>
        public bool FiltersIndeterminate
        {
            get
            {
                for (int i = 0; i < (this.Reference?.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                {
                    for (int y = 1; y < _channels.Count; y++)
                    {
                        if (!(_channels[y].GetRoomRObject() as IHaveRFilters).Filters[i].FilterEquals((_channels[0].GetRoomRObject() as IHaveRFilters).Filters[i])) return true;
                    }
                }

                return false;
            }
        }
        #endregion

        #region AutomaticLevelControl
        /// <summary>
        /// Same getter and three-way setter pattern as `Mute`, applied to the automatic level
        /// control enable byte.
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
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupAutomaticLevelControl(value);
                    }
                    else
                        if (IsAutoApply)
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
        /// Returns true once a channel's `AutomaticLevelControlEnable` byte differs from the first
        /// channel's.
        /// </summary>
        public bool AutomaticLevelControlIndeterminate
        {
            get
            {
                bool skipFirst = true;
                byte prevValue = 0;

                foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (skipFirst)
                    {
                        prevValue = channel.AutomaticLevelControlEnable;
                        skipFirst = false;
                    }

                    if (channel.AutomaticLevelControlEnable != prevValue)
                        return true;
                }

                return false;
            }
        }

        private EActiveState ReferenceAutomaticLevelControl()
        {
            return ((this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).AutomaticLevelControlEnable).ByteToIsCheckedState();
        }

        /// <summary>
        /// Converts the state to a byte once and assigns it to every channel.
        /// </summary>
        private void SetCommonAutomaticLevelControl(EActiveState value)
        {
            byte _value = value.ActiveStateToByte();

            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.AutomaticLevelControlEnable = _value;
            }
        }

        private void SetReferenceAutomaticLevelControl(EActiveState value)
        {
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).AutomaticLevelControlEnable = value.ActiveStateToByte();
        }

        /// <summary>
        /// Sets the group name before the ID, unlike the other group setters, and then clears both
        /// after the write.
        /// </summary>
        private void SetGroupAutomaticLevelControl(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).AutomaticLevelControlEnable = value.ActiveStateToByte();
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        #region Gate
        /// <summary>
        /// Compares eight gate fields of each channel with the first channel's. The same eight
        /// names trigger a refresh of this flag in `Gate_PropertyChanged`.
        /// </summary>
        public bool GateIndeterminate
        {
            get
            {
                bool skipFirst = true;
                
                byte prevGateMode = 0;
                decimal prevGateHold = 0;
                byte prevGateRatio = 0;
                decimal prevAmbientLevel=0;
                byte prevDecayRate = 0;
                decimal prevOffAttenuation = 0;
                byte prevAdaptiveAmbientEnable = 0;
                byte prevChairmanOverrideEnable = 0;

                // Here the channels are cast only to `IHaveRGate`, since only the gate member is
                // needed.
                foreach (IHaveRGate channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (skipFirst)
                    {
                        prevGateMode = channel.Gate.GateMode;
                        prevGateHold = channel.Gate.GateHold;
                        prevGateRatio = channel.Gate.GateRatio;
                        prevAmbientLevel = channel.Gate.AmbientLevel;
                        prevDecayRate = channel.Gate.DecayRate;
                        prevOffAttenuation = channel.Gate.OffAttenuation;
                        prevAdaptiveAmbientEnable = channel.Gate.AdaptiveAmbientEnable;
                        prevChairmanOverrideEnable = channel.Gate.ChairmanOverrideEnable;
                        skipFirst = false;
                    }

                    if (channel.Gate.GateMode != prevGateMode || channel.Gate.GateHold != prevGateHold || channel.Gate.GateRatio != prevGateRatio ||
                        channel.Gate.AmbientLevel != prevAmbientLevel || channel.Gate.DecayRate != prevDecayRate|| channel.Gate.OffAttenuation != prevOffAttenuation ||
                        channel.Gate.AdaptiveAmbientEnable != prevAdaptiveAmbientEnable || channel.Gate.ChairmanOverrideEnable != prevChairmanOverrideEnable)
                        return true;
                }

                return false;
            }
        }
       #endregion

        /// <summary>
        /// The brush is looked up by key in the application resources, with one key for Group
        /// properties and another for all other types.
        /// </summary>
        public System.Windows.Media.Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (System.Windows.Media.Brush)Application.Current.Resources["BeamFormerGroupColorBrush"];
                }
                else
                {
                    return (System.Windows.Media.Brush)Application.Current.Resources["BeamFormerColorBrush"];
                }
            }
        }

        #region Meters/Presence
        
        /// <summary>
        /// The meters read only the reference channel. They are refreshed when
        /// `channel_PropertyChanged` forwards the matching names.
        /// </summary>
        public decimal PostGateMeterLevel
        {
            get { return (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).PostGateMeter.Level; }
        }

        public decimal PostGainMeterLevel
        {
            get { return (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).PostGainMeter.Level; }
        }

        public decimal PreGainMeterLevel
        {
            get { return (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).PreGainMeter.Level; }
        }

        /// <summary>
        /// The raw presence value is cast directly to the enum, without a range check.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get { return (EAudioPresenceValue)(this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).AudioPresence.PresenceValue; }
        }

        /// <summary>
        /// Maps only `EPresent` to On. Every other presence value, including any unnamed one, maps
        /// to Off.
        /// </summary>
        public EActiveState GatePresenceValue
        {
            get
            {
                EAudioPresenceValue _presenceValue = (EAudioPresenceValue)(this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GatePresence.PresenceValue;
                switch (_presenceValue)
                {
                    case EAudioPresenceValue.EPresent:
                        {
                            return EActiveState.On;
                        }
                    default:
                        {
                            return EActiveState.Off;
                        }
                }
            }
        }
        #endregion

        #region Commands

        #region NoiseCanceller
        /// <summary>
        /// Built on first access and reused afterwards. Its can-execute test always returns true,
        /// so the button is never disabled by this command.
        /// </summary>
        private RelayCommand _NoiseCancellerCommand;
        public ICommand NoiseCancellerProperties
        {
            get
            {
                if (_NoiseCancellerCommand == null)
                {
                    _NoiseCancellerCommand = new RelayCommand(param => this.ShowNoiseCancellerProperties(param),
                        param => true);
                }
                return _NoiseCancellerCommand;
            }
        }
        #endregion NoiseCanceller

        #region EchoCanceller
        /// <summary>
        /// Lazily built. It opens the echo-canceller sub-dialog for whichever control is passed as
        /// the parameter.
        /// </summary>
        private RelayCommand _EchoCancellerCommand;
        public ICommand EchoCancellerProperties
        {
            get
            {
                if (_EchoCancellerCommand == null)
                {
                    _EchoCancellerCommand = new RelayCommand(param => this.ShowEchoCancellerProperties(param),
                        param => true);
                }
                return _EchoCancellerCommand;
            }
        }
        #endregion

        #region Filter
        /// <summary>
        /// Lazily built. It opens the filter sub-dialog for the control passed as the parameter.
        /// </summary>
        private RelayCommand _AudioFilterCommand;
        public ICommand AudioFilterProperties
        {
            get
            {
                if (_AudioFilterCommand == null)
                {
                    _AudioFilterCommand = new RelayCommand(param => this.ShowAudioFilterProperties(param),
                        param => true);
                }
                return _AudioFilterCommand;
            }
        }
        #endregion Filter

        #region Gate
        /// <summary>
        /// Lazily built. It opens the gate sub-dialog for the control passed as the parameter.
        /// </summary>
        private RelayCommand _GateCommand;
        public ICommand GateProperties
        {
            get
            {
                if (_GateCommand == null)
                {
                    _GateCommand = new RelayCommand(param => this.ShowGateProperties(param),
                        param => true);
                }
                return _GateCommand;
            }
        }

        #endregion 

        #region ApplyRefGainCommmand
        /// <summary>
        /// Backing field for the command that copies the reference's gain settings. It stays null
        /// until first read.
        /// </summary>
        private ICommand _applyRefGainCommand;

        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand(param => this.ExecuteApplyRefGainCommand(param), param => this.CanApplyRefGainCommand(param));
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Pushes the reference's gain, max and min either to the reference under the group tags or
        /// to every channel, then refreshes `GainIndeterminate`.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            // Uses the same group test as the setters. In that case the reference's current values
            // are assigned back to it while the group tags are set, and no other channel is
            // written directly.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    (Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gain = (Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gain;
                    (Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMax = (Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMax;
                    (Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMin = (Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Every channel, the reference included, receives the reference's values. The
                // reference is read again for each assignment.
                foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gain;
                    channel.GainMax = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMax;
                    channel.GainMin = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).GainMin;
                }
            }

            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Enabled only with two or more channels, since a single channel has nowhere to copy to.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion

        #region ApplyRefMuteCommmand
        private ICommand _applyRefMuteCommand;

        public ICommand ApplyRefMuteCommand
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

        /// <summary>
        /// Same two paths as the gain command, for the mute byte. It ends by refreshing
        /// `MuteIndeterminate`.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    (Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Mute = (Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Mute = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Mute;
                }
            }

            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion

        #region ApplyRefFilterCommmand
        private ICommand _applyRefFilterCommand;

        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                {
                    _applyRefFilterCommand = new RelayCommand(param => this.ExecuteApplyRefFilterCommand(param), param => this.CanApplyRefFilterCommand(param));
                }
                return _applyRefFilterCommand;
            }
        }

        /// <summary>
        /// Copies every filter's payload from the reference. In group mode each filter is re-sent
        /// on the reference itself with both the channel-level and the filter-level group tags set.
        /// </summary>
        private void ExecuteApplyRefFilterCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    // The loop count comes from the first channel's filters, but it indexes the
                    // reference's filters, so both lists must be at least that long.
                    for (int i = 0; i < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                    {
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = this.GroupID;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = this.ChannelName;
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
                // Each channel's filter i takes the payload of the reference's filter i, so the
                // reference needs at least as many filters as each channel.
                foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    for (int i = 0; i < (channel as IHaveRFilters).Filters.Count; i++)
                    {
                        (channel as IHaveRFilters).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                    }

                }
            }
            RaisePropertyChanged("FiltersIndeterminate");
        }

        public bool CanApplyRefFilterCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion

        #region ApplyRefAECCommmand
        private ICommand _applyRefAECCommand;

        public ICommand ApplyRefAECCommand
        {
            get
            {
                if (_applyRefAECCommand == null)
                {
                    _applyRefAECCommand = new RelayCommand(param => this.ExecuteApplyRefAECCommand(param), param => this.CanApplyRefAECCommand(param));
                }
                return _applyRefAECCommand;
            }
        }

        /// <summary>
        /// Copies `HDEchoCancelEnable` and `NonLinearProcessing` from the reference to every
        /// channel. It has no group branch and raises no notification itself, so the indeterminate
        /// flag is refreshed only through the channel events handled in `channel_PropertyChanged`.
        /// </summary>
        private void ExecuteApplyRefAECCommand(object e)
        {
            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.HDEchoCancelEnable = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).HDEchoCancelEnable;
                channel.NonLinearProcessing = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).NonLinearProcessing;
            }
        }

        public bool CanApplyRefAECCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion

        #region ApplyRefNoiseCancellerCommmand
        private ICommand _applyRefNoiseCancellerCommand;

        public ICommand ApplyRefNoiseCancellerCommand
        {
            get
            {
                if (_applyRefNoiseCancellerCommand == null)
                {
                    _applyRefNoiseCancellerCommand = new RelayCommand(param => this.ExecuteApplyRefNoiseCancellerCommand(param), param => this.CanApplyRefNoiseCancellerCommand(param));
                }
                return _applyRefNoiseCancellerCommand;
            }
        }

        /// <summary>
        /// Copies the noise-cancellation enable and level from the reference to every channel, with
        /// no group branch. The flags refresh through `NoiseCancellation_PropertyChanged`.
        /// </summary>
        private void ExecuteApplyRefNoiseCancellerCommand(object e)
        {
            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.NoiseCancellation.Enable = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).NoiseCancellation.Enable;
                channel.NoiseCancellation.NoiseCancellationLevel = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).NoiseCancellation.NoiseCancellationLevel;
            }
        }

        public bool CanApplyRefNoiseCancellerCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion

        #region ApplyRefGateCommmand
        private ICommand _applyRefGateCommand;

        public ICommand ApplyRefGateCommand
        {
            get
            {
                if (_applyRefGateCommand == null)
                {
                    _applyRefGateCommand = new RelayCommand(param => this.ExecuteApplyRefGateCommand(param), param => this.CanApplyRefGateCommand(param));
                }
                return _applyRefGateCommand;
            }
        }

        /// <summary>
        /// Copies all eight gate fields compared in `GateIndeterminate`, one assignment at a time.
        /// Each assignment may raise its own gate event.
        /// </summary>
        private void ExecuteApplyRefGateCommand(object e)
        {
            foreach (CCTDBeamFormingMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gate.GateMode = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gate.GateMode;
                channel.Gate.GateHold = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gate.GateHold;
                channel.Gate.GateRatio = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gate.GateRatio;
                channel.Gate.OffAttenuation = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gate.OffAttenuation;
                channel.Gate.DecayRate = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gate.DecayRate;
                channel.Gate.AdaptiveAmbientEnable = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gate.AdaptiveAmbientEnable;
                channel.Gate.AmbientLevel = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gate.AmbientLevel;
                channel.Gate.ChairmanOverrideEnable = (this.Reference?.GetRoomRObject() as CCTDBeamFormingMicrophone).Gate.ChairmanOverrideEnable;
            }
        }

        public bool CanApplyRefGateCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion

        #region Beamformer config settings command
        /// <summary>
        /// Backing field for the beamformer configuration command. It stays null until first read.
        /// </summary>
        private System.Windows.Input.ICommand _showBeamformerConfigCommand;

        public ICommand ShowBeamformerConfigCommand
        {
            get
            {
                if (_showBeamformerConfigCommand == null)
                {
                    _showBeamformerConfigCommand = new RelayCommand(param => this.ExecuteShowBeamformerConfigCommand(param), param => this.CanApplyShowBeamformerConfigCommand(param));
                }
                return _showBeamformerConfigCommand;
            }
        }

        private void ExecuteShowBeamformerConfigCommand(object e)
        {
            ShowBeamformerConfig(e);
        }

        /// <summary>
        /// Disabled only for Template properties. Every other property type can open the
        /// configuration.
        /// </summary>
        public bool CanApplyShowBeamformerConfigCommand(object e)
        {
            return (_propertyType != EPropertyType.Template);
        }

        #endregion

        /// <summary>
        /// A null parameter does nothing, and a parameter that is not a `Control` reaches the
        /// sub-view-model as null. The `using` block has an empty body, so the `NoiseCancellerVM`
        /// is disposed right after construction and all of this method's work happens inside that
        /// constructor.
        /// </summary>
        private void ShowNoiseCancellerProperties(object e)
        {
            if (e == null)
            {
                return;
            }
            Control adornedControl = e as Control;
            using (NoiseCancellerVM _vNoiseCanceller = new NoiseCancellerVM(_propertyBase, AdornedLocationElement, adornedControl, this.Reference, IsAutoApply, EditMode, Context)) { }
        }

        /// <summary>
        /// Same pattern as `ShowNoiseCancellerProperties`: `HDAcousticEchoCancellerVM` is built
        /// with the shared anchor, the clicked control, the reference and the current apply and
        /// edit settings, then disposed at once.
        /// </summary>
        private void ShowEchoCancellerProperties(object e)
        {
            if (e == null)
            {
                return;
            }
            Control adornedControl = e as Control;
            using (HDAcousticEchoCancellerVM _vEchoCanceller = new HDAcousticEchoCancellerVM(_propertyBase, AdornedLocationElement, adornedControl, this.Reference, IsAutoApply, EditMode, Context)) { }
        }

        /// <summary>
        /// Same construct-then-dispose pattern, here for `AudioFilterVM`.
        /// </summary>
        private void ShowAudioFilterProperties(object e)
        {
            if (e == null)
            {
                return;
            }
            Control adornedControl = e as Control;
            using (AudioFilterVM _vAudioFilter = new AudioFilterVM(_propertyBase, AdornedLocationElement, adornedControl, this.Reference, IsAutoApply, EditMode, Context)) { }
        }

        /// <summary>
        /// Same construct-then-dispose pattern, here for `GateVM`.
        /// </summary>
        private void ShowGateProperties(object e)
        {
            if (e == null)
            {
                return;
            }
            Control adornedControl = e as Control;
            using (GateVM _vGate = new GateVM(_propertyBase, AdornedLocationElement, adornedControl, this.Reference, IsAutoApply, EditMode, Context)) { }
        }

        /// <summary>
        /// Unlike the other `Show` methods, this one keeps the `CTBeamformerDevSettingsVM`
        /// undisposed and displays it through a separate `InitializeAndShowLayout` call. It also
        /// passes the kernel, room, subroom and config supplied by the fourth constructor.
        /// </summary>
        private void ShowBeamformerConfig(object e)
        {
            if (e == null)
            {
                return;
            }
            Control adornedControl = e as Control;
            CTBeamformerDevSettingsVM _vCTBfDevSettngsVM = new CTBeamformerDevSettingsVM(Kernel, PhysicalRoom, Subroom, Config,_propertyBase,
                this.Reference, IsAutoApply, EditMode, Context);
            _vCTBfDevSettngsVM.InitializeAndShowLayout(AdornedLocationElement, adornedControl);
        }
        #endregion
    }
}

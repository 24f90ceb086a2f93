/*
 * Backs a sound-reinforcement channel editor whose view, a SoundReinforcementUC, binds to this
 * model, showing one reference channel's mute, gain range, route type, gate settings and meters
 * while keeping the channels in _channels in step. Reads come from the room object behind
 * Reference. Writes from the view go to the reference alone, to every channel when IsAutoApply is
 * set, or to the reference tagged with the group's ID and name when a group is edited outside
 * normal mode. Change events from each channel and its Gate are turned back into this model's own
 * notifications, and the Indeterminate properties report when channels disagree. Meters on the
 * current reference are switched on at setup and on reference change, and off again before a
 * change and on disposal.
 */
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Model.Interfaces;
using Model;
using Common;
using Common.Helpers;
using C1_WPFControlsLibrary;
using ControlsCommon = C1_WPFControlsLibrary.ControlsCommon;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using PropertyChannels.Helpers;
using PropertyChannels.View;
using System.Windows.Ink;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// View model for one or more voice-lift channels, where every room object in _channels is cast
    /// to CVoiceLift, so each must be one.
    /// </summary>
    public class SoundReinforcementVM : PropertyBaseVM
    {
        /// <summary>
        /// True only while a channel or gate notification is being raised; the public setters check
        /// it and skip all writes while it is set.
        /// </summary>
        private bool _remoteChange = false;

        /// <summary>
        /// Variant that ignores any caller choice and always uses the Dialog layout, which also
        /// gives the view a bottom margin and left alignment in InitializeContructor.
        /// </summary>
        public SoundReinforcementVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            Context = Enumerations.EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Layout context defaults to Adorner; edit mode and runtime editing are left to the base
        /// constructor's defaults.
        /// </summary>
        public SoundReinforcementVM(IPropertyBase propertyBase, IWPropertyChannel reference,
            Enumerations.EExtendedPropertiesLayoutType context = Enumerations.EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Passes edit mode and runtime-edit permission through to the base; every constructor
        /// subscribes to _propertyBase before InitializeContructor runs, and Dispose removes that
        /// subscription.
        /// </summary>
        public SoundReinforcementVM(IPropertyBase propertyBase, IWPropertyChannel reference,
            Enumerations.EExtendedPropertiesLayoutType context = Enumerations.EExtendedPropertiesLayoutType.Adorner, 
            EEditMode editMode = 0, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Full variant supplying the managers, kernel, rooms and config that ShowBeamformerConfig
        /// later reads through Subroom, Kernel and Config.
        /// </summary>
        public SoundReinforcementVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, 
            IPropertyBase propertyBase, IWPropertyChannel reference,
            Enumerations.EExtendedPropertiesLayoutType context = Enumerations.EExtendedPropertiesLayoutType.Adorner, 
            EEditMode editMode = 0, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Shared constructor tail, so Context must already be set: it picks the view layout and is
        /// passed on to the gate and beamformer dialogs.
        /// </summary>
        private void InitializeContructor()
        {
            // Channels added or removed later are wired up or unwired in
            // _channels_CollectionChanged; this loop only covers the channels present now.
            _channels.CollectionChanged += _channels_CollectionChanged; 
            // Both the channel and its Gate are subscribed, because gate settings raise events on
            // the Gate object, not on the channel.
            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.PropertyChanged += channel_PropertyChanged;
                item.Gate.PropertyChanged += Gate_PropertyChanged;
            }
            
            // The view gets this model as DataContext, and its viewBox becomes the element that
            // the gate and beamformer dialogs are placed against.
            _vChannel = new SoundReinforcementUC() { DataContext = this };
            if (Context == Enumerations.EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }
            AdornedLocationElement = (_vChannel as SoundReinforcementUC).viewBox;

            // Turns on the level meter and both presence detectors of the reference channel only;
            // the other channels in _channels are left as they are.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CVoiceLift).MetersEnable = true;
                (Reference?.GetRoomRObject() as CVoiceLift).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CVoiceLift).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Reverses the setup: meters off on the reference, channel and gate handlers removed from
        /// each current channel, the property handler removed, then base disposal last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CVoiceLift).MetersEnable = false;
                (Reference?.GetRoomRObject() as CVoiceLift).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CVoiceLift).GatePresence.Enable = false;
            }

            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.PropertyChanged -= channel_PropertyChanged;
                item.Gate.PropertyChanged -= Gate_PropertyChanged;
            }
            _propertyBase.PropertyChanged -= property_PropertyChanged;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs once Reference points at its new channel, switching that channel's meters and
        /// presence detectors on, the same way InitializeContructor does.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CVoiceLift).MetersEnable = true;
                (Reference?.GetRoomRObject() as CVoiceLift).AudioPresence.Enable = true;
                (Reference?.GetRoomRObject() as CVoiceLift).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Counterpart of ReferenceChanged, switching off the meters and presence detectors of the
        /// reference that is about to be replaced.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CVoiceLift).MetersEnable = false;
                (Reference?.GetRoomRObject() as CVoiceLift).AudioPresence.Enable = false;
                (Reference?.GetRoomRObject() as CVoiceLift).GatePresence.Enable = false;
            }
        }

        /// <summary>
        /// Keeps the channel-level subscriptions in line with the collection; for a Replace, both
        /// lists are set, so the new item is subscribed and the old one unsubscribed.
        /// </summary>
        private void _channels_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // NewItems and OldItems are null for actions that carry no items, hence the separate
            // checks.
            if (e.NewItems != null)
            {
                foreach (CVoiceLift item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged += channel_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (CVoiceLift item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged -= channel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Forwards only Name and LiveStatus from the underlying property object; any other change
        /// from it raises nothing here.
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
        /// Maps a channel's change to the bindable names that depend on it; one source name can fan
        /// out to several, since an indeterminate flag depends on every channel.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set before raising, so if anything writes back to Mute, Gain, GainMin, GainMax or
            // RouteType during these notifications, the setter returns without sending the value
            // on to the channels.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                // A change to any of the three gain values refreshes all three, plus both
                // indeterminate flags, because GainIndeterminate compares all three and
                // RangeIndeterminate compares the limits.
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
                case "PostGateMeterLevel":
                    RaisePropertyChanged("PostGateMeterLevel");
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged("AudioPresenceValue");
                    break;
                case "GatePresenceValue":
                    RaisePropertyChanged("GatePresenceValue");
                    break;
                // An empty property name tells WPF bindings that every property may have changed,
                // so the whole view refreshes.
                case "SoundReinforcement":
                    RaisePropertyChanged(string.Empty);
                    break;
                // RouteTypeRB is derived from RouteType and RouteTypeIndeterminate compares it
                // across channels, so both are raised with it.
                case "RouteType":
                    RaisePropertyChanged("RouteType");
                    RaisePropertyChanged("RouteTypeRB");
                    RaisePropertyChanged("RouteTypeIndeterminate");
                    break;
            }
            // Cleared after the switch, so setter calls made later from the view write through
            // again.
            _remoteChange = false;
        }

        /// <summary>
        /// Each of the eight gate settings listed below only affects GateIndeterminate; this model
        /// exposes no gate values itself, and those are edited through the gate dialog.
        /// </summary>
        private void Gate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "GateRatio":
                case "DecayRate":
                case "GateMode":
                case "GateHold":
                case "OffAttenuation":
                case "AmbientLevel":
                case "AdaptiveAmbientEnable":
                case "ChairmanOverrideEnable":
                    RaisePropertyChanged("GateIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        #region bindable props
        /// <summary>
        /// Reads always show the reference channel, even when IsAutoApply is set and the channels
        /// differ; MuteIndeterminate shows that difference.
        /// </summary>
        public ControlsCommon.EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }
            set
            {
                // Ignored while a device-originated notification is being raised.
                if (!_remoteChange)
                {
                    // Group path: a Group property edited in any mode other than Normal writes
                    // once, through the reference, with the group identity attached.
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupMute(value);
                    }
                    else
                    {
                        // Auto-apply copies the value into every channel in _channels; otherwise
                        // only the reference changes.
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
        /// Walks the channels, taking the first one's Mute as the baseline and returning true at
        /// the first mismatch; for mutes 1, 1, 0 it returns true on the third channel. An empty
        /// collection or a single channel gives false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte mute = 0;
                foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        mute = item.Mute;
                        first = false;
                    }
                    if (item.Mute != mute)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Turns the reference's byte Mute into the tri-state value the checkbox binds to, through
        /// Helpers.Common.
        /// </summary>
        private ControlsCommon.EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CVoiceLift).Mute);
        }

        /// <summary>
        /// Converts once, then assigns the same byte to each channel, the reference included if it
        /// is in _channels.
        /// </summary>
        private void SetCommonMute(ControlsCommon.EActiveState value)
        {
            byte mute = Helpers.Common.ActiveStateToByte(value);

            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.Mute = mute;
            }
        }

        private void SetReferenceMute(ControlsCommon.EActiveState value)
        {
            (Reference?.GetRoomRObject() as CVoiceLift).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Tags Reference with the group name and ID just for this write, then resets them to an
        /// empty string and 0, so later writes through Reference go out untagged.
        /// </summary>
        private void SetGroupMute(ControlsCommon.EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CVoiceLift).Mute = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Same three-way write routing as Mute; reads return the reference's Gain.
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

        /// <summary>
        /// Reads straight from the reference; the Gain_Min and Gain_Max bounds below are not
        /// applied here.
        /// </summary>
        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CVoiceLift).Gain;
        }

        /// <summary>
        /// Writes the value unchanged into each channel's Gain; no clamping to Gain_Min or Gain_Max
        /// happens in this model.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CVoiceLift).Gain = value;
        }

        /// <summary>
        /// Sets GroupID before GroupName, the reverse of the mute and route-type variants, and
        /// clears both after the single write.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CVoiceLift).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed lower bound offered to the view. With Gain_Max at 20 and a step of 0.5, the span
        /// of 85 gives 170 steps, or 171 selectable values.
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

        /// <summary>
        /// Step size for the gain controls; it is not used to round values written to the channels.
        /// </summary>
        public decimal Gain_Increment
        {
            get
            {
                return 0.500m;
            }
        }

        /// <summary>
        /// True when any channel differs from the first in Gain, GainMin or GainMax.
        /// </summary>
        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }

        /// <summary>
        /// Example: gains of 0 and -6 with equal limits give true here, while RangeIndeterminate
        /// stays false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal gain = 0, gainMin = 0, gainMax = 0;
            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    gain = item.Gain;
                    gainMin = item.GainMin;
                    gainMax = item.GainMax;
                    first = false;
                }
                // All three values are compared at once, so a change only in the limits also marks
                // the gain as mixed.
                if (item.Gain != gain || item.GainMin != gainMin || item.GainMax != gainMax)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Lower gain limit, routed like Gain: group-tagged write, all channels, or the reference
        /// alone.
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
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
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
            return (Reference?.GetRoomRObject() as CVoiceLift).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CVoiceLift).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CVoiceLift).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Upper gain limit, routed the same way as GainMin.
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
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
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
            return (Reference?.GetRoomRObject() as CVoiceLift).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CVoiceLift).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CVoiceLift).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Compares only GainMin and GainMax across the channels, with the first channel as
        /// baseline; empty or single-channel sets give false.
        /// </summary>
        public bool RangeIndeterminate
        {
            get
            {
                return GetRangeIndeterminate();
            }
        }

        private bool GetRangeIndeterminate()
        {
            bool first = true;
            decimal gainMin = 0, gainMax = 0;
            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    gainMax = item.GainMax;
                    gainMin = item.GainMin;
                    first = false;
                }
                if (item.GainMax != gainMax || item.GainMin != gainMin)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True if any of the eight gate settings differs from the first channel's; these are the
        /// same eight names Gate_PropertyChanged reacts to.
        /// </summary>
        public bool GateIndeterminate
        {
            get
            {
                bool first = true;
                byte gateMode = 0;
                decimal gateHold = 0;
                byte gateRatio = 0;
                decimal ambientLevel = 0;
                byte decayRate = 0;
                decimal offAttenuation = 0;
                byte adaptiveAmbientEnable = 0;
                byte chairmanOverrideEnable = 0;
                // Iterates through the IHaveRGate interface rather than CVoiceLift, since only the
                // Gate member is needed.
                foreach (IHaveRGate item in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        gateMode = item.Gate.GateMode;
                        gateHold = item.Gate.GateHold;
                        gateRatio = item.Gate.GateRatio;
                        ambientLevel = item.Gate.AmbientLevel;
                        decayRate = item.Gate.DecayRate;
                        offAttenuation = item.Gate.OffAttenuation;
                        adaptiveAmbientEnable = item.Gate.AdaptiveAmbientEnable;
                        chairmanOverrideEnable = item.Gate.ChairmanOverrideEnable;
                        first = false;
                    }
                    if (item.Gate.GateMode != gateMode || item.Gate.GateHold != gateHold || item.Gate.GateRatio != gateRatio
                        || item.Gate.AmbientLevel != ambientLevel || item.Gate.DecayRate != decayRate
                        || item.Gate.OffAttenuation != offAttenuation || item.Gate.AdaptiveAmbientEnable != adaptiveAmbientEnable
                        || item.Gate.ChairmanOverrideEnable != chairmanOverrideEnable)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Route type of the reference channel as a raw byte; RouteTypeRB maps 0 and 1 to the
        /// radio-button choices.
        /// </summary>
        public byte RouteType
        {
            get
            {
                return ReferenceRouteType();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        SetGroupRouteType(value);
                    }
                    else
                    {
                        if (IsAutoApply)
                        {
                            SetCommonRouteType(value);
                        }
                        else
                        {
                            SetReferenceRouteType(value);
                        }
                    }
                }
                // Raised even when _remoteChange skipped the write, so the radio buttons and the
                // indeterminate flag are re-read either way.
                RaisePropertyChanged("RouteTypeIndeterminate");
                RaisePropertyChanged("RouteTypeRB");
            }
        }

        /// <summary>
        /// Same first-as-baseline scan as MuteIndeterminate, applied to RouteType.
        /// </summary>
        public bool RouteTypeIndeterminate
        {
            get
            {
                bool first = true;
                byte routeType = 0;
                foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        routeType = item.RouteType;
                        first = false;
                    }
                    if (item.RouteType != routeType)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private byte ReferenceRouteType()
        {
            return (Reference?.GetRoomRObject() as CVoiceLift).RouteType;
        }

        private void SetCommonRouteType(byte value)
        {
            byte routeType = value;

            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.RouteType = routeType;
            }
        }

        private void SetReferenceRouteType(byte value)
        {
            (Reference?.GetRoomRObject() as CVoiceLift).RouteType = value;
        }

        /// <summary>
        /// Group-tagged write of the route type; GroupName and GroupID are reset after the one
        /// assignment.
        /// </summary>
        private void SetGroupRouteType(byte value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CVoiceLift).RouteType = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Radio-button choices; Null stands for a route-type byte other than 0 or 1.
        /// </summary>
        public enum ENullRouteType
        {
            Null = 0,
            PreAEC,
            PostAEC,
        }

        /// <summary>
        /// Maps between the byte and the enum by explicit cases, not by casting: the enum numbers
        /// run one higher, so PreAEC is 1 while it stands for byte 0.
        /// </summary>
        public ENullRouteType RouteTypeRB
        {
            get
            {
                // A byte of 0 gives PreAEC, 1 gives PostAEC, and any other value, such as 2, gives
                // Null.
                switch (RouteType)
                {
                    case 0:
                        return ENullRouteType.PreAEC;
                    case 1:
                        return ENullRouteType.PostAEC;
                    default:
                        return ENullRouteType.Null;
                }
            }
            set
            {
                // Choosing Null writes nothing; the other two go through the RouteType setter, so
                // routing and notifications apply as usual.
                switch (value)
                {
                    case ENullRouteType.PreAEC:
                        RouteType = 0;
                        break;
                    case ENullRouteType.PostAEC:
                        RouteType = 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Picks one of two brushes from the application resources, depending on whether this model
        /// stands for a group.
        /// </summary>
        public System.Windows.Media.Brush ChannelColor
        {
            get
            {
                if (_propertyType == Enumerations.EPropertyType.Group)
                    return (System.Windows.Media.Brush)Application.Current.Resources["SoundReinforcementGroupColorBrush"];
                else
                    return (System.Windows.Media.Brush)Application.Current.Resources["SoundReinforcementColorBrush"];
            }
        }

        /// <summary>
        /// Live level read from the reference's post-gate meter; it is updated in the view when the
        /// channel raises PostGateMeterLevel.
        /// </summary>
        public decimal PostGateMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CVoiceLift).PostGateMeter.Level;
            }
        }

        /// <summary>
        /// Casts the reference's raw presence value to EAudioPresenceValue unchanged.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CVoiceLift).AudioPresence.PresenceValue;
            }
        }

        /// <summary>
        /// Turns the gate presence into an on/off state: only EPresent gives On, while ENone and
        /// any other value give Off.
        /// </summary>
        public ControlsCommon.EActiveState GatePresenceValue
        {
            get
            {
                EAudioPresenceValue presence = (EAudioPresenceValue)(Reference?.GetRoomRObject() as CVoiceLift).GatePresence.PresenceValue;
                switch (presence)
                {
                    case EAudioPresenceValue.ENone:
                        return ControlsCommon.EActiveState.Off;
                    case EAudioPresenceValue.EPresent:
                        return ControlsCommon.EActiveState.On;
                    default:
                        return ControlsCommon.EActiveState.Off;
                }
            }
        }

        /// <summary>
        /// Created on first access and reused afterwards; the same lazy pattern is used for each
        /// command below.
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
        /// Makes the gain, gain maximum and gain minimum match the reference's values, in that
        /// order.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            // Shows the busy indicator before the per-channel writes start.
            UIServices.SetBusyState();
            
            // Group edit: the reference's own values are assigned back to it while it carries the
            // group tags, which sends them out again as a group-tagged write.
            if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // With no channels, no write is made in group mode.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CVoiceLift).Gain = (Reference?.GetRoomRObject() as CVoiceLift).Gain;
                    (Reference?.GetRoomRObject() as CVoiceLift).GainMax = (Reference?.GetRoomRObject() as CVoiceLift).GainMax;
                    (Reference?.GetRoomRObject() as CVoiceLift).GainMin = (Reference?.GetRoomRObject() as CVoiceLift).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Otherwise each channel receives the reference's values, re-read on every
                // iteration; the reference itself is included if it is in _channels.
                foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
                {
                    item.Gain = (Reference?.GetRoomRObject() as CVoiceLift).Gain;
                    item.GainMax = (Reference?.GetRoomRObject() as CVoiceLift).GainMax;
                    item.GainMin = (Reference?.GetRoomRObject() as CVoiceLift).GainMin;
                }
            }
            // Only GainIndeterminate is raised here; any other refresh depends on the channels'
            // own change events.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Enabled only with at least two channels; with one there is nothing to copy the reference
        /// to.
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
        /// Mute version of the apply-reference command: group-tagged re-write of the reference's
        /// Mute in group edit, otherwise a copy into every channel.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();

            if (_propertyType == Enumerations.EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CVoiceLift).Mute = (Reference?.GetRoomRObject() as CVoiceLift).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
                {
                    item.Mute = (Reference?.GetRoomRObject() as CVoiceLift).Mute;
                }
            }
            // Raised after the loop so the mixed-state marker is re-evaluated once all channels
            // hold the same value.
            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        private ICommand _applyRefGateCommand;
        public ICommand ApplyRefGateCommand
        {
            get
            {
                if (_applyRefGateCommand == null)
                {
                    _applyRefGateCommand = new RelayCommand(param => ExecuteApplyRefGateCommand(param), param => CanApplyRefGateCommand(param));
                }
                return _applyRefGateCommand;
            }
        }

        /// <summary>
        /// Copies the eight gate settings of the reference into every channel's Gate; there is no
        /// group path and no busy indicator here.
        /// </summary>
        private void ExecuteApplyRefGateCommand(object e)
        {
            // Each assignment may raise a gate event, and each of those re-raises
            // GateIndeterminate through Gate_PropertyChanged.
            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.Gate.GateMode = (Reference?.GetRoomRObject() as CVoiceLift).Gate.GateMode;
                item.Gate.GateHold = (Reference?.GetRoomRObject() as CVoiceLift).Gate.GateHold;
                item.Gate.GateRatio = (Reference?.GetRoomRObject() as CVoiceLift).Gate.GateRatio;
                item.Gate.OffAttenuation = (Reference?.GetRoomRObject() as CVoiceLift).Gate.OffAttenuation;
                item.Gate.DecayRate = (Reference?.GetRoomRObject() as CVoiceLift).Gate.DecayRate;
                item.Gate.AdaptiveAmbientEnable = (Reference?.GetRoomRObject() as CVoiceLift).Gate.AdaptiveAmbientEnable;
                item.Gate.AmbientLevel = (Reference?.GetRoomRObject() as CVoiceLift).Gate.AmbientLevel;
                item.Gate.ChairmanOverrideEnable = (Reference?.GetRoomRObject() as CVoiceLift).Gate.ChairmanOverrideEnable;
            }
        }

        public bool CanApplyRefGateCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Command that opens the gate dialog; its can-execute always returns true, so it is never
        /// disabled.
        /// </summary>
        private RelayCommand _GateCommand;
        public ICommand GateProperties
        {
            get
            {
                if (_GateCommand == null)
                    _GateCommand = new RelayCommand(param => ShowGateProperties(param), param => true);
                return _GateCommand;
            }
        }

        private ICommand _applyRefRouteTypeCommand;
        public ICommand ApplyRefRouteTypeCommand
        {
            get
            {
                if (_applyRefRouteTypeCommand == null)
                {
                    _applyRefRouteTypeCommand = new RelayCommand(param => ExecuteApplyRefRouteTypeCommand(param), param => CanApplyRefRouteTypeCommand(param));
                }
                return _applyRefRouteTypeCommand;
            }
        }

        /// <summary>
        /// Copies the reference's route type into every channel; each resulting change reaches the
        /// view through channel_PropertyChanged.
        /// </summary>
        private void ExecuteApplyRefRouteTypeCommand(object e)
        {
            foreach (CVoiceLift item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.RouteType = (Reference?.GetRoomRObject() as CVoiceLift).RouteType;
            }
        }

        public bool CanApplyRefRouteTypeCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// The submix configuration is shown only when exactly one channel is edited and this model
        /// is not a template.
        /// </summary>
        public bool IsSubmixConfigVisible
        {
            get
            {
                return (_channels.Count == 1) && !IsTemplate;
            }
        }

        /// <summary>
        /// Lazily created like the other commands; it can always execute, and the work is done in
        /// ShowBeamformerConfig.
        /// </summary>
        ICommand _showBeamformerConfigCommand;
        public ICommand ShowBeamformerConfigCommand
        {
            get
            {
                if (_showBeamformerConfigCommand == null)
                {
                    _showBeamformerConfigCommand = new RelayCommand(param =>
                                ExecuteShowBeamformerConfigCommand(param),
                                param => CanApplyShowBeamformerConfigCommand(param));
                }

                return _showBeamformerConfigCommand;
            }
        }

        private void ExecuteShowBeamformerConfigCommand(object e)
        {
            ShowBeamformerConfig(e);
        }

        public bool CanApplyShowBeamformerConfigCommand(object e)
        {
            return true;
        }
        #endregion

        #region command methods
        /// <summary>
        /// Opens the beamformer device settings for the device that owns the reference channel,
        /// with the clicked control as the anchor element.
        /// </summary>
        private void ShowBeamformerConfig(object e)
        {
            // Expects the clicked element as the command parameter; with no parameter nothing
            // opens.
            if (null == e)
                return;
            // Chain of lookups: the reference's logical component gives the link device ID, the
            // device gives its beamforming microphone's location, and Config gives that
            // microphone's property object.
            LogicalComponent lc = Subroom.GetLogicalComponent(Reference.ID);
            CCT2DeviceProps Device = (CCT2DeviceProps)Kernel.GetPLinkDevice(lc.PlinkDeviceID);
            IWPropertyChannel BeamformingMicChannel = Config.GetPropertyObject(Device.CT2BeamFormingMicrophone.LocationID);
            // The microphone channel is given this model's edit mode before its view model is
            // built, so both follow the same edit mode.
            BeamformingMicChannel.EditMode = EditMode;
            // List view model for the microphone channel, passed into the device settings model
            // together with this model's auto-apply flag, edit mode and layout context.
            ViewModel.PropertyListChannelVM BeamformingMicVM = new ViewModel.PropertyListChannelVM(PhysicalRoom, Config, BeamformingMicChannel.ID, ERoutableType.CT2BeamFormingMicrophone);
            Control refElem = e as Control;
            // Create Beamformer Device dialog/adorner
            CT2BeamformerDevSettingsVM devVM = new ViewModel.CT2BeamformerDevSettingsVM(CommMgr, Kernel, PhysicalRoom, Subroom, Config, BeamformingMicVM, BeamformingMicChannel, IsAutoApply, 
                                                                                        EditMode, Context, true);
            // Initialize and show layout
            devVM.InitializeAndShowLayout(AdornedLocationElement, refElem);
            // Dispose
            devVM.Dispose();
        }

        /// <summary>
        /// Opens the gate dialog anchored on the clicked control; a null parameter leaves it
        /// closed.
        /// </summary>
        private void ShowGateProperties(object e)
        {
            if (e == null)
                return;
            Control refElem = e as Control;
            // The gate model is given everything it needs in its constructor; no other member is
            // called on it before Dispose.
            GateVM _diag = new GateVM(_propertyBase, AdornedLocationElement, refElem, Reference, IsAutoApply, EditMode, Context);
            if (_diag != null)
                _diag.Dispose();
        }
        #endregion
    }
}

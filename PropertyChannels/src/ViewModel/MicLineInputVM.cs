/*
 * Drives the property panel for one or more selected microphone channels. Displayed settings are
 * read from the current reference channel, while each Indeterminate flag compares all selected
 * channels so the view can show mixed values. Writes go to one of three places, chosen from the
 * property type, edit mode and auto-apply flag: the reference alone, every selected channel, or
 * the reference stamped with a group ID and name. Change events from the microphones and their
 * gate, AGC, filter, delay, noise-cancellation and signal-generator objects become view
 * notifications, and the _remoteChange flag makes setters drop writes while this happens. The
 * ApplyRef commands copy reference settings to the other channels, and switching line input pushes
 * either fixed line-level values or the microphone defaults back through the same setters.
 */
using Common;
using Common.Enumerations;
using Common.Helpers;
using ConsolePreferences.Properties;
using Model;
using Model.Interfaces;
using ModelDialogs;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using ILiveToolsKernelWrapper = RoomRWrappers.Interfaces.ILiveToolsKernelWrapper;
using EFilterType = RoomRWrappers.Enumerations.EFilterType;
using ESignalGeneratorType = RoomRWrappers.Enumerations.ESignalGeneratorType;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Provides the data context for the view which represents a microphone channel.
    /// </summary>
    /// <remarks>Used for Microphne (RMicrophone) channel types.</remarks>
    public class MicLineInputVM : PropertyBaseVM
    {
        /// <summary>
        /// While true, a model change is being forwarded to the view, and the setters that check it
        /// drop any write that reaches them, so nothing set during forwarding is sent back to the
        /// microphones. Each handler sets it at the start and clears it at the end. An exception
        /// between those two lines would leave it set, and later edits would then be ignored.
        /// </summary>
        private bool _remoteChange = false;

        /// <summary>
        /// Lower and upper ends of the pre-gain meter scale. They are written through MinValue and
        /// MaxValue, which this class sets only from SetPreGainMeterRange, and both stay 0 until
        /// CoarseGain is first read or written.
        /// </summary>
        private decimal _maxValue;
        private decimal _minValue;

        /// <summary>
        /// Backing store for SigGenWrapper property.
        /// </summary>
        private RoomRWrappers.WSignalGenerator _sigGenWrapper;

        /// <summary>
        /// Backing field for ChannelSourceList property.
        /// </summary>
        private List<ChannelSource> _channelSourceList;

        /// <summary>
        /// Acts as a minimum offset at which always stay AUDIO PRESENCE meter behind PRE GAIN meter.
        /// </summary>
        private static readonly decimal MinMeterOffset = -30;

        /// <summary>
        /// Acts as a maximum offset at which always stay AUDIO PRESENCE meter ahead PRE GAIN meter.
        /// </summary>
        private static readonly decimal MaxMeterOffset = 20;

        #region Contructor(s)
        /// <summary>
        /// Constructor called when adding new adhoc controls.
        /// </summary>
        /// <param name="propertyBase">Reference to the parent of this class.</param>
        /// <param name="reference">Object of type IWPropertyChannel used throughout this class to store a reference to the current channel.</param>
        public MicLineInputVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // This overload always builds the dialog layout. InitializeContructor reads Context to
            // give the view a bottom margin and left alignment, so Context must be assigned before
            // that call.
            Context = Enumerations.EExtendedPropertiesLayoutType.Dialog;
            // Forwards the parent's Name and LiveStatus changes to this view model's bindings.
            // Dispose removes this handler, so each constructor adds it exactly once.
            _propertyBase.PropertyChanged += Property_PropertyChanged;

            // Hooks every channel already in _channels, creates the view and switches on the
            // reference's meters.
            InitializeContructor();
        }

        /// <summary>
        /// Takes the layout from the caller and uses the adorner layout when none is given.
        /// Otherwise it does the same setup as the dialog-only overload.
        /// </summary>
        public MicLineInputVM(IPropertyBase propertyBase, IWPropertyChannel reference, Enumerations.EExtendedPropertiesLayoutType context = Enumerations.EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += Property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Also passes the edit mode and the runtime-editing flag to the base class. Every setter
        /// takes the group path only when EditMode differs from its default value, so this argument
        /// decides whether group writes are possible.
        /// </summary>
        public MicLineInputVM(IPropertyBase propertyBase, IWPropertyChannel reference, Enumerations.EExtendedPropertiesLayoutType context = Enumerations.EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = new EEditMode(), bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += Property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// The fullest overload: it also hands the managers, kernel, rooms, configuration and
        /// group-expansion flag to the base class, then runs the same setup as the other overloads.
        /// </summary>
        public MicLineInputVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, Enumerations.EExtendedPropertiesLayoutType context = Enumerations.EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = new EEditMode(), bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += Property_PropertyChanged;

            InitializeContructor();
        }
        #endregion Contructor(s)

        /// <summary>
        /// Part of the constructor that sets up the internal events etc..
        /// </summary>
        private void InitializeContructor()
        {
            // Keeps subscriptions in step with the selection. Channels added to or removed from
            // _channels after construction are hooked or unhooked by _channels_CollectionChanged.
            _channels.CollectionChanged += _channels_CollectionChanged;
            // The foreach casts each room object explicitly to CMicrophone, so every selected
            // channel must wrap a microphone. Any other type throws InvalidCastException here.
            foreach (CMicrophone microphone in _channels.Select(p => p.GetRoomRObject()))
            {
                microphone.PropertyChanged += Channel_PropertyChanged;
                microphone.AGC.PropertyChanged += AutomaticGainControl_PropertyChanged;
                // Each filter in the bank raises its own change events, so each one is hooked
                // separately. Filter_PropertyChanged recomputes the filter status and mixed flag
                // whichever filter fired.
                foreach (CFilter filter in microphone.Filters) { filter.PropertyChanged += Filter_PropertyChanged; }
                microphone.MicDelay.PropertyChanged += MicDelay_PropertyChanged;
                microphone.NoiseCancellation.PropertyChanged += NoiseCancellation_PropertyChanged;
                microphone.Gate.PropertyChanged += Gate_PropertyChanged;
                microphone.SignalGenerator.PropertyChanged += SignalGenerator_PropertyChanged;
            }

            // The view is created with this object as its data context, so its bindings resolve
            // against the properties below as soon as it is shown.
            _vChannel = new View.MicLineInput() { DataContext = this };
            // Only the dialog layout changes placement: a 10-unit bottom margin and left
            // alignment. The adorner layout keeps the view's own defaults.
            if (Context == Enumerations.EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }
            // The view's viewBox element becomes the anchor that the Show...Properties methods
            // pass to their popup view models.
            AdornedLocationElement = (_vChannel as View.MicLineInput).viewBox;

            // Only the reference channel's meters are switched on. Every meter and presence
            // property below reads the reference alone.
            if (AreMetersAvailable)
            {
                ((Reference?.GetRoomRObject() as CMicrophone)).MetersEnable = true;
                ((Reference?.GetRoomRObject() as CMicrophone)).AudioPresence.Enable = true;
                ((Reference?.GetRoomRObject() as CMicrophone)).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// Switches the reference's meters off, then removes the handlers from every channel still
        /// in _channels and from the parent before base disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Remove meters
            if (AreMetersAvailable)
            {
                ((Reference?.GetRoomRObject() as CMicrophone)).MetersEnable = false;
                ((Reference?.GetRoomRObject() as CMicrophone)).AudioPresence.Enable = false;
                ((Reference?.GetRoomRObject() as CMicrophone)).GatePresence.Enable = false;
            }

            // Remain silence for no being notified by any property change
            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= Property_PropertyChanged;
            // Unsubscribes the same sub-objects the constructor hooked. Removing a handler that
            // was never added to a .NET event does nothing, so this loop can run over channels
            // that arrived later.
            foreach (CMicrophone microphone in _channels.Select(p => p.GetRoomRObject()))
            {
                microphone.PropertyChanged -= Channel_PropertyChanged;
                microphone.AGC.PropertyChanged -= AutomaticGainControl_PropertyChanged;
                foreach (CFilter filter in microphone.Filters) { filter.PropertyChanged -= Filter_PropertyChanged; }
                microphone.MicDelay.PropertyChanged -= MicDelay_PropertyChanged;
                microphone.NoiseCancellation.PropertyChanged -= NoiseCancellation_PropertyChanged;
                microphone.Gate.PropertyChanged -= Gate_PropertyChanged;
                microphone.SignalGenerator.PropertyChanged -= SignalGenerator_PropertyChanged;
            }

            // Base disposal runs last, after _channels and Reference have been read to undo the
            // meters and handlers.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Turns the meters off on whatever Reference is at the moment of the call.
        /// ReferenceChanged turns them on for the Reference current then, under the same
        /// AreMetersAvailable condition.
        /// </summary>
        protected override void ReferenceChanging()
        {
            // Remove meters
            if (AreMetersAvailable)
            {
                ((Reference?.GetRoomRObject() as CMicrophone)).MetersEnable = false;
                ((Reference?.GetRoomRObject() as CMicrophone)).AudioPresence.Enable = false;
                ((Reference?.GetRoomRObject() as CMicrophone)).GatePresence.Enable = false;
            }
        }

        /// <summary>
        /// Mirror of ReferenceChanging: it re-enables level metering and both presence indicators
        /// on the reference now in place.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                ((Reference?.GetRoomRObject() as CMicrophone)).MetersEnable = true;
                ((Reference?.GetRoomRObject() as CMicrophone)).AudioPresence.Enable = true;
                ((Reference?.GetRoomRObject() as CMicrophone)).GatePresence.Enable = true;
            }
        }

        /// <summary>
        /// In charge of dynamically adding and removing selected line inputs.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _channels_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // NewItems and OldItems are checked separately because a Replace notification carries
            // both lists, while a Reset notification carries neither, so no handler is changed for
            // a Reset.
            if (e.NewItems != null)
            {
                // Items arrive as IWPropertyChannel wrappers and are unwrapped to their room
                // objects; the foreach cast requires each to be a CMicrophone.
                foreach (CMicrophone item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged += Channel_PropertyChanged;
                    item.AGC.PropertyChanged += AutomaticGainControl_PropertyChanged;
                    foreach (CFilter filter in item.Filters) { filter.PropertyChanged += Filter_PropertyChanged; }
                    item.NoiseCancellation.PropertyChanged += NoiseCancellation_PropertyChanged;
                    item.Gate.PropertyChanged += Gate_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (CMicrophone item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged -= Channel_PropertyChanged;
                    item.AGC.PropertyChanged -= AutomaticGainControl_PropertyChanged;
                    foreach (CFilter filter in item.Filters) { filter.PropertyChanged -= Filter_PropertyChanged; }
                    item.NoiseCancellation.PropertyChanged -= NoiseCancellation_PropertyChanged;
                    item.Gate.PropertyChanged -= Gate_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Only Name and LiveStatus from the parent are re-raised, under the same names; every
        /// other parent change is ignored.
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

                default:break;
            }
        }

        /// <summary>
        /// A change to any listed gate setting re-evaluates GateIndeterminate, and unlisted names
        /// are ignored. The names are string literals, so renaming a gate property requires
        /// updating this list by hand.
        /// </summary>
        private void Gate_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set before raising, so any setter reached while the view refreshes drops its write;
            // cleared once the switch is done.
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
                    RaisePropertyChanged(nameof(GateIndeterminate));
                    break;
                default:
                    break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// Each listed generator change refreshes both the enable state and the mixed flag, even
        /// when only a sweep setting moved.
        /// </summary>
        private void SignalGenerator_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Guards the setters for the duration of the notifications raised below.
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case nameof(CSignalGenerator.Enable):
                case nameof(CSignalGenerator.Frequency):
                case "SweepRate":
                case nameof(CSignalGenerator.Amplitude):
                case nameof(CSignalGenerator.SignalGeneratorType):
                case "SweepStartFrequency":
                case "SweepRepeat":
                case "SweepEndFrequency":
                case "SweepIncrementFrequency":
                    RaisePropertyChanged(nameof(SigGenEnabled));
                    RaisePropertyChanged(nameof(SignalGeneratorIndeterminate));
                    break;
                default:
                    break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// Maps microphone property names to the view-model properties that depend on them. One
        /// model name can fan out to several view names, as with gain, and several model names can
        /// share one target, as with the echo canceller settings.
        /// </summary>
        private void Channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case nameof(CChannel.ChannelName):
                    RaisePropertyChanged(nameof(ChannelName));
                    break;

                case nameof(CMicrophone.Mute):
                    RaisePropertyChanged(nameof(Mute));
                    RaisePropertyChanged(nameof(MuteIndeterminate));
                    break;

                // Gain, GainMax and GainMin are refreshed together: GainIndeterminate compares all
                // three and RangeIndeterminate compares the two limits, so a change in any one can
                // flip either flag.
                case nameof(CMicrophone.Gain):
                case nameof(CMicrophone.GainMax):
                case nameof(CMicrophone.GainMin):
                    RaisePropertyChanged(nameof(Gain));
                    RaisePropertyChanged(nameof(GainMax));
                    RaisePropertyChanged(nameof(GainMin));
                    RaisePropertyChanged(nameof(GainIndeterminate));
                    RaisePropertyChanged(nameof(RangeIndeterminate));
                    break;

                case nameof(CMicrophone.CoarseGain):
                    RaisePropertyChanged(nameof(CoarseGain));
                    RaisePropertyChanged(nameof(CoarseGainIndeterminate));
                    break;

                case nameof(CMicrophone.PhantomPowerEnable):
                    RaisePropertyChanged(nameof(PhantomPowerEnable));
                    RaisePropertyChanged(nameof(PhantomPowerEnableIndeterminate));
                    break;
                case nameof(CMicrophone.EchoCancelEnable):
                case nameof(CMicrophone.PushToTalkEnable):
                case nameof(CMicrophone.PushToTalkThreshold):
                case nameof(CMicrophone.NonLinearProcessing):
                    RaisePropertyChanged(nameof(AcousticEchoCancellerStatus));
                    RaisePropertyChanged(nameof(AcousticEchoCancellerIndeterminate));
                    break;

                // AgcAlcMode feeds both the AGC status pair and the mode property itself, because
                // AutomaticGainControlIndeterminate compares the mode alongside the AGC object's
                // values.
                case nameof(CMicrophone.AgcAlcMode):
                    RaisePropertyChanged(nameof(AutomaticGainControlStatus));
                    RaisePropertyChanged(nameof(AutomaticGainControlIndeterminate));
                    RaisePropertyChanged(nameof(AgcAlcMode));
                    break;

                // When the microphone itself, rather than its gate, raises these names, they are
                // forwarded as GateStatus.
                case "OffAttenuation":
                case "ChairmanOverrideEnable":
                case "DecayRate":
                case "AmbientLevel":
                case "AdaptiveAmbientEnable":
                    RaisePropertyChanged("GateStatus");
                    break;

                // The power-amp adaptive flag lives on the microphone, not the gate.
                // GateIndeterminate compares it, so it is refreshed from here.
                case nameof(CMicrophone.PowerAmpAdaptiveModeEnable):
                    RaisePropertyChanged(nameof(GateIndeterminate));
                    break;

                // An empty property name tells WPF that every property may have changed, so all
                // bindings re-read. This is used for an edit-mode change and for a wholesale
                // Microphone change.
                case nameof(CMicrophone.EditMode):
                    RaisePropertyChanged(String.Empty);
                    break;

                // Meter levels are re-raised under their own names because the meter properties
                // below carry the same names.
                case "PostProcessMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                case "PostGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                case "PreGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                case "PostGateMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                // The echo-return-loss meter is exposed as AecERLStatusLevel, which reads the
                // meter only in runtime edit mode.
                case "ERLMeterLevel":
                    RaisePropertyChanged(nameof(AecERLStatusLevel));
                    break;

                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                case "GatePresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                case "Microphone":
                    RaisePropertyChanged(String.Empty);
                    break;

                // A new source ID only changes which list entry is selected, so the list itself is
                // not rebuilt.
                case nameof(CMicrophone.ChannelSourceID):
                    RaisePropertyChanged(nameof(SelectedChannelSource));
                    break;

                // The rebuild runs with initialized left false, so it raises SelectedChannelSource
                // itself before the list and its visibility are raised here.
                case "RefreshChannelSourceList":
                    RebuildChannelSourceList(); // Does not wait for view to open as done during construction.
                    RaisePropertyChanged(nameof(ChannelSourceList));
                    RaisePropertyChanged(nameof(ChannelSourceVisibility));
                    break;

                case nameof(CMicrophone.LineInput):
                    RaisePropertyChanged(nameof(LineInput));
                    RaisePropertyChanged(nameof(LineInputIndeterminate));
                    break;

                default:
                    break;
            }

            _remoteChange = false;
        }

        /// <summary>
        /// AGC-object changes refresh the AGC status and mixed flag. The mode itself lives on the
        /// microphone and is handled in Channel_PropertyChanged.
        /// </summary>
        private void AutomaticGainControl_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "AutomaticGainControlEnable":
                case nameof(CMicrophone.Gain):
                case "Threshold":
                case "Target":
                case "Attack":
                case "AutomaticGainControl":
                    RaisePropertyChanged(nameof(AutomaticGainControlStatus));
                    RaisePropertyChanged(nameof(AutomaticGainControlIndeterminate));
                    break;
                default:
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Enable and level changes on the noise-cancellation object refresh the noise canceller's
        /// status and mixed flag.
        /// </summary>
        private void NoiseCancellation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case nameof(CNoiseCancellation.Enable):
                case nameof(CNoiseCancellation.NoiseCancellationLevel):
                    RaisePropertyChanged(nameof(NoiseCancellerStatus));
                    RaisePropertyChanged(nameof(NoiseCancellerIndeterminate));
                    break;
                default:
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Changes from any filter on any channel end up here, so both filter properties are
        /// recomputed over the whole bank.
        /// </summary>
        private void Filter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case nameof(CFilter.FilterType):
                case nameof(CFilter.FilterGain):
                case nameof(CFilter.Frequency):
                case nameof(CFilter.Bandwidth):
                case nameof(CFilter.FilterSlope):
                case nameof(CFilter.FilterSubType):
                case nameof(CFilter.Enable):
                case "Filter":
                    RaisePropertyChanged(nameof(FilterStatus));
                    RaisePropertyChanged(nameof(FiltersIndeterminate));
                    break;

                default:
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Unlike the other handlers, the default branch is not empty. Any other delay property
        /// name still refreshes the mixed flag, while only Enable or a full MicDelay change also
        /// refreshes the status.
        /// </summary>
        private void MicDelay_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case nameof(CMicDelay.Enable):
                case nameof(CMicrophone.MicDelay):
                    RaisePropertyChanged(nameof(MicDelayStatus));
                    RaisePropertyChanged(nameof(MicDelayIndeterminate));
                    break;
                default:
                    RaisePropertyChanged(nameof(MicDelayIndeterminate));
                    break;
            }
            _remoteChange = false;
        }


        #region Mute Property
        /// <summary>
        /// Read from the reference channel only. The write path depends on the selection mode, and
        /// writes that arrive while _remoteChange is set are dropped.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }
            set
            {
                // Three write paths used by most setters here. A group being edited (EditMode not
                // at its default) writes to the reference with the group stamped on it, auto-apply
                // writes to every selected channel, and otherwise only the reference changes. The
                // group test comes first, so a group being edited takes the group path even with
                // auto-apply on.
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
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
        /// True as soon as any selected channel's mute byte differs from the first channel's. It is
        /// false with no channel or one channel. For bytes 0, 0, 1 the third channel returns true.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                // The first channel seeds previous and is then compared with itself, so the
                // starting value 0 never decides the result.
                bool first = true;
                byte previous = 0;

                foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        previous = channel.Mute;
                        first = false;
                    }

                    if (channel.Mute != previous)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Converts the reference's mute byte to the check state the view binds to.
        /// </summary>
        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CMicrophone).Mute);
        }

        private void SetCommonMute(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            // Converted once, and the same byte is written to every channel.
            byte newMute = Helpers.Common.ActiveStateToByte(value);

            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Mute = newMute;
            }
        }

        private void SetReferenceMute(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            (Reference?.GetRoomRObject() as CMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// The group ID and name sit on the reference wrapper only for the one write below, then
        /// are reset to empty and 0, so later non-group writes through the same wrapper carry no
        /// group.
        /// </summary>
        private void SetGroupMute(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CMicrophone).Mute = Helpers.Common.ActiveStateToByte(value);

            // Restore default value.
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        #endregion Mute Property


        #region Gain Property

        /// <summary>
        /// Gain of the reference channel. The fixed range and step shown to the view are exposed
        /// separately as Gain_Min, Gain_Max and Gain_Increment.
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
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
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
            return (Reference?.GetRoomRObject() as CMicrophone).Gain;
        }

        /// <summary>
        /// Every selected channel gets the same value; it is not checked here against each
        /// channel's own GainMin and GainMax.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CMicrophone).Gain = value;
        }

        private void SetGroupGain(decimal value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CMicrophone).Gain = value;

            // Restore default value.
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed bounds for the gain control: -65 to 20 in steps of 0.5, which gives (20 - (-65)) /
        /// 0.5 + 1 = 171 selectable values.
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
        /// Per-channel upper gain limit, separate from the fixed Gain_Max above. It is written
        /// through the same three paths as Gain.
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
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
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
            return (Reference?.GetRoomRObject() as CMicrophone).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CMicrophone).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CMicrophone).GainMax = value;

            // Restore default value.
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Per-channel lower gain limit, the counterpart of GainMax, with the same write paths.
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
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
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
            return (Reference?.GetRoomRObject() as CMicrophone).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CMicrophone).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CMicrophone).GainMin = value;

            // Restore default value.
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Compares gain and both limits, while RangeIndeterminate compares only the limits. Two
        /// channels at gain 0 with limits -10..10 and -10..12 make both flags true; gains 0 and 3
        /// with equal limits make only GainIndeterminate true.
        /// </summary>
        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }

        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal previousGain = default(decimal);
            decimal previousMin = default(decimal);
            decimal previousMax = default(decimal);

            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    previousGain = channel.Gain;
                    previousMin = channel.GainMin;
                    previousMax = channel.GainMax;
                    first = false;
                }

                // Any of the three fields differing from the first channel's ends the scan at
                // once.
                if (channel.Gain != previousGain || channel.GainMin != previousMin || channel.GainMax != previousMax)
                {
                    return true;
                }
            }
            return false;
        }

        public bool RangeIndeterminate
        {
            get
            {
                return GetRangeIndeterminate();
            }
        }

        /// <summary>
        /// Limits-only mixed flag, so the range controls can show mixed values while gain itself
        /// matches.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            bool first = true;
            decimal previousMax = default(decimal);
            decimal previousMin = default(decimal);

            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    previousMax = channel.GainMax;
                    previousMin = channel.GainMin;
                    first = false;
                }

                if (channel.GainMax != previousMax || channel.GainMin != previousMin)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion Gain Property


        #region CoarseGain Property


        /// <summary>
        /// Reading this property also recalculates the pre-gain meter range from the reference's
        /// coarse gain, so each binding refresh keeps MinValue and MaxValue in step with it.
        /// </summary>
        public byte CoarseGain
        {
            get
            {
                return ReferenceCoarseGain();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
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

        private byte ReferenceCoarseGain()
        {
            // Side effect of the getter: MinValue and MaxValue are rewritten, raising their own
            // notifications, every time CoarseGain is read.
            SetPreGainMeterRange((decimal)(Reference?.GetRoomRObject() as CMicrophone).CoarseGain);
            return (Reference?.GetRoomRObject() as CMicrophone).CoarseGain;
        }

        /// <summary>
        /// After every channel is written, the meter range follows the value just written.
        /// </summary>
        private void SetCommonCoarseGain(byte value)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.CoarseGain = value;
            }

            // Update Pre Gain meter level preparing it for gain adjustments.
            SetPreGainMeterRange((decimal)value);
        }

        /// <summary>
        /// Written through the IRMicrophone interface rather than CMicrophone, then the meter range
        /// is set from the new value.
        /// </summary>
        private void SetReferenceCoarseGain(byte value)
        {
            (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain = value;

            // Update Pre Gain meter level preparing it for gain adjustments.
            SetPreGainMeterRange((decimal)value);
        }

        /// <summary>
        /// The meter range is updated only after the group stamp is cleared. The range is
        /// view-model state and does not depend on the group fields.
        /// </summary>
        private void SetGroupCoarseGain(byte value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain = value;

            // Restore default value.
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;

            // Update Pre Gain meter level preparing it for gain adjustments.
            SetPreGainMeterRange((decimal)value);
        }

        public bool CoarseGainIndeterminate
        {
            get
            {
                return GetCoarseGainIndeterminate();
            }
        }

        /// <summary>
        /// previous is a float while CoarseGain is a byte; every byte value widens to float
        /// exactly, so the comparison is exact. Coarse gains 12, 12, 6 return true at the third
        /// channel.
        /// </summary>
        private bool GetCoarseGainIndeterminate()
        {
            bool first = true;
            float previous = 0;

            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    previous = channel.CoarseGain;
                    first = false;
                }

                if (channel.CoarseGain != previous)
                {
                    return true;
                }

            }
            return false;
        }
        #endregion CoarseGain Property

        #region PhantomPowerEnable Property
        /// <summary>
        /// Byte flag shown as an active state. The reference and group paths write through
        /// IRMicrophone; the common path writes through CMicrophone.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState PhantomPowerEnable
        {
            get
            {
                return ReferencePhantomPowerEnable();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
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
        /// Same first-channel comparison as MuteIndeterminate, on the phantom power byte.
        /// </summary>
        public bool PhantomPowerEnableIndeterminate
        {
            get
            {
                bool first = true;
                byte previous = 0;

                foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        previous = channel.PhantomPowerEnable;
                        first = false;
                    }

                    if (channel.PhantomPowerEnable != previous)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferencePhantomPowerEnable()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CMicrophone).PhantomPowerEnable);
        }

        private void SetCommonPhantomPowerEnable(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            byte newPhantomPowerEnable = Helpers.Common.ActiveStateToByte(value);

            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PhantomPowerEnable = newPhantomPowerEnable;
            }
        }

        private void SetReferencePhantomPowerEnable(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable = Helpers.Common.ActiveStateToByte(value);
        }

        private void SetGroupPhantomPowerEnable(C1_WPFControlsLibrary.ControlsCommon.EActiveState value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable = Helpers.Common.ActiveStateToByte(value);

            // Restore default value.
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        #endregion PhantomPowerEnable Property

        #region AcousticEchoCancellerStatus Property

        /// <summary>
        /// Status reflects only the reference's EchoCancelEnable byte. The other echo settings feed
        /// only the mixed flag below.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState AcousticEchoCancellerStatus
        {
            get
            {
                return ReferenceAcousticEchoCancellerStatus();
            }
        }

        /// <summary>
        /// Compares five values per channel, including RefGain, which no setter in this class
        /// changes.
        /// </summary>
        public bool AcousticEchoCancellerIndeterminate
        {
            get
            {
                bool first = true;
                byte previousEchoCancelEnable = 0;
                byte previousPushToTalkEnable = 0;
                decimal previousPushToTalkThreshold = default(decimal);
                byte previousNonLinearProcessing = 0;
                decimal previousRefGain = 0;

                foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        previousEchoCancelEnable = channel.EchoCancelEnable;
                        previousPushToTalkEnable = channel.PushToTalkEnable;
                        previousPushToTalkThreshold = channel.PushToTalkThreshold;
                        previousNonLinearProcessing = channel.NonLinearProcessing;
                        previousRefGain = channel.RefGain;
                        first = false;
                    }

                    if (channel.EchoCancelEnable != previousEchoCancelEnable
                        || channel.PushToTalkEnable != previousPushToTalkEnable
                        || channel.PushToTalkThreshold != previousPushToTalkThreshold
                        || channel.NonLinearProcessing != previousNonLinearProcessing
                        || channel.RefGain != previousRefGain
                        )
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceAcousticEchoCancellerStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CMicrophone).EchoCancelEnable);
        }

        #endregion AcousticEchoCancellerStatus Property


        #region NoiseCancellerStatus Property
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState NoiseCancellerStatus
        {
            get
            {
                return ReferenceNoiseCancellerStatus();
            }
        }

        /// <summary>
        /// Compares the enable byte and NoiseCancellationDepth of each channel's noise-cancellation
        /// object.
        /// </summary>
        public bool NoiseCancellerIndeterminate
        {
            get
            {
                bool first = true;
                byte previousEnable = 0;
                byte previousLevel = 0;

                foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        previousEnable = channel.NoiseCancellation.Enable;
                        previousLevel = channel.NoiseCancellation.NoiseCancellationDepth;
                        first = false;
                    }

                    if (channel.NoiseCancellation.Enable != previousEnable
                        || channel.NoiseCancellation.NoiseCancellationDepth != previousLevel
                        )
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceNoiseCancellerStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CMicrophone).NoiseCancellation.Enable);
        }
        #endregion NoiseCancellerStatus Property


        #region FilterStatus Property
        /// <summary>
        /// On when the reference has at least one filter that is both typed (not EFilterType.None)
        /// and enabled (Enable == 1). A bank of only disabled or untyped filters reads Off, and
        /// other selected channels are not consulted.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState FilterStatus
        {
            get
            {
                foreach (CFilter filter in (Reference?.GetRoomRObject() as IHaveRFilters).Filters)
                {
                    if (filter.FilterType != (int)EFilterType.None && filter.Enable == 1)
                    {
                        return C1_WPFControlsLibrary.ControlsCommon.EActiveState.On;
                    }
                }
                return C1_WPFControlsLibrary.ControlsCommon.EActiveState.Off;
            }
        }

        /// <summary>
        /// Index i walks the reference's filter bank, and j walks the channels from the second one
        /// on, comparing filter i of channel j with filter i of channel 0 through FilterEquals.
        /// With one channel the inner loop never runs and the result is false. If only the third
        /// channel's filter 2 differs, i = 2, j = 2 returns true. Each channel needs at least as
        /// many filters as the reference for the indexing to succeed.
        /// </summary>
        public bool FiltersIndeterminate
        {
            get
            {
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

        #endregion FilterStatus Property


        #region AutomaticGainControlStatus Property
        /// <summary>
        /// Status comes from the enable byte on the reference's AGC object. AgcAlcMode on the
        /// microphone is a separate byte.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState AutomaticGainControlStatus
        {
            get
            {
                return ReferenceAutomaticGainControlStatus();
            }
        }

        /// <summary>
        /// Compares the microphone's mode byte with the gain, target, attack and threshold of its
        /// AGC object. Attack is compared as ushort and the rest as decimal.
        /// </summary>
        public bool AutomaticGainControlIndeterminate
        {
            get
            {
                bool first = true;
                byte previousAgcAlcMode = 0;
                decimal previousGain = 0;
                decimal previousTarget = 0;
                ushort previousAttack = 0;
                decimal previousThreshold = 0;

                foreach (CMicrophone microphone in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        previousAgcAlcMode = microphone.AgcAlcMode;
                        previousGain = microphone.AGC.Gain;
                        previousTarget = microphone.AGC.Target;
                        previousAttack = microphone.AGC.Attack;
                        previousThreshold = microphone.AGC.Threshold;
                        first = false;
                    }
                    if (microphone.AgcAlcMode != previousAgcAlcMode
                        || microphone.AGC.Gain != previousGain
                        || microphone.AGC.Target != previousTarget
                        || microphone.AGC.Attack != previousAttack
                        || microphone.AGC.Threshold != previousThreshold
                        )
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceAutomaticGainControlStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CMicrophone).AGC.Enable);
        }

        /// <summary>
        /// After a write the setter raises AgcAlcMode itself, so the view re-reads the value
        /// actually stored on the reference.
        /// </summary>
        public byte AgcAlcMode
        {
            get { return ReferenceAgcAlcMode(); }
            set
            {
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
                    {
                        SetGroupAgcAlcMode(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonAgcAlcMode(value);
                    }
                    else
                    {
                        SetReferenceAgcAlcMode(value);
                    }
                    // Raised inside the _remoteChange check, so a dropped write raises nothing.
                    RaisePropertyChanged(nameof(AgcAlcMode));
                }
            }
        }

        /// <summary>
        /// Mode-only mixed flag, narrower than AutomaticGainControlIndeterminate.
        /// </summary>
        public bool AgcAlcModeIndeterminate
        {
            get
            {
                bool first = true;
                byte previousAgcAlcMode = 0;

                foreach (CMicrophone microphone in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        previousAgcAlcMode = microphone.AgcAlcMode;
                        first = false;
                    }
                    if (microphone.AgcAlcMode != previousAgcAlcMode)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private byte ReferenceAgcAlcMode()
        {
            return (Reference?.GetRoomRObject() as CMicrophone).AgcAlcMode;
        }

        private void SetCommonAgcAlcMode(byte value)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.AgcAlcMode = value;
            }
        }

        private void SetReferenceAgcAlcMode(byte value)
        {
            (Reference?.GetRoomRObject() as CMicrophone).AgcAlcMode = value;
        }

        private void SetGroupAgcAlcMode(byte value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CMicrophone).AgcAlcMode = value;

            // Restore default value.
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion AutomaticGainControlStatus Property

        #region GateStatus Property
        /// <summary>
        /// Compares eight gate settings and the microphone's power-amp adaptive flag across
        /// channels. The first channel overwrites every starting value before any comparison, so
        /// those starting values never affect the result.
        /// </summary>
        public bool GateIndeterminate
        {
            get
            {
                bool first = true;
                byte previousGateMode = 0;
                decimal previousGateHold = 0;
                byte previousGateRatio = 50;
                decimal previousAmbientLevel = -90;
                byte previousDecayRate = 0;
                decimal previousOffAttenuation = 90;
                byte previousAdaptiveAmbientEnable = 0;
                byte previousChairmanOverrideEnable = 0;
                byte previousPowerAmpAdaptiveModeEnable = 0;

                foreach (IWPropertyChannel factoryChannel in _channels)
                {
                    // Cast to the gate interface rather than CMicrophone. The power-amp flag is
                    // read through a second interface cast on the same object, so every channel
                    // object must implement both.
                    IHaveRGate channel = (IHaveRGate)factoryChannel.GetRoomRObject();
                    if (first)
                    {
                        previousGateMode = channel.Gate.GateMode;
                        previousGateHold = channel.Gate.GateHold;
                        previousGateRatio = channel.Gate.GateRatio;
                        previousAmbientLevel = channel.Gate.AmbientLevel;
                        previousDecayRate = channel.Gate.DecayRate;
                        previousOffAttenuation = channel.Gate.OffAttenuation;
                        previousAdaptiveAmbientEnable = channel.Gate.AdaptiveAmbientEnable;
                        previousChairmanOverrideEnable = channel.Gate.ChairmanOverrideEnable;
                        previousPowerAmpAdaptiveModeEnable = ((channel as IHaveRPowerAmpAdaptiveMode)).PowerAmpAdaptiveModeEnable;
                        first = false;
                    }

                    if (channel.Gate.GateMode != previousGateMode
                        || channel.Gate.GateHold != previousGateHold
                        || channel.Gate.GateRatio != previousGateRatio
                        || channel.Gate.AmbientLevel != previousAmbientLevel
                        || channel.Gate.DecayRate != previousDecayRate
                        || channel.Gate.OffAttenuation != previousOffAttenuation
                        || channel.Gate.AdaptiveAmbientEnable != previousAdaptiveAmbientEnable
                        || channel.Gate.ChairmanOverrideEnable != previousChairmanOverrideEnable
                        || ((channel as IHaveRPowerAmpAdaptiveMode)).PowerAmpAdaptiveModeEnable != previousPowerAmpAdaptiveModeEnable
                        )
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        #endregion GateStatus Property


        #region ChannelColor Property
        /// <summary>
        /// Returns the color of the current channel type.
        /// </summary>
        public Brush ChannelColor
        {
            // Group entries take the group brush and every other property type takes the plain
            // microphone brush. A missing resource, or one that is not a Brush, yields null from
            // the as cast.
            get
            {
                if (_propertyType == Enumerations.EPropertyType.Group)
                {
                    return (Application.Current.Resources["MicrophoneGroupColorBrush"] as Brush);
                }
                else
                {
                    return (Application.Current.Resources["MicrophoneColorBrush"] as Brush);
                }
            }
        }

        #endregion ChannelColor Property

        #region AudioMeter Properties

        /// <summary>
        /// Meter getters read the reference's current level on each call. They are refreshed by the
        /// matching names raised in Channel_PropertyChanged.
        /// </summary>
        public decimal PostProcessMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CMicrophone).PostProcessMeter.Level; }
        }

        public decimal PostGainMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CMicrophone).PostGainMeter.Level; }
        }

        public decimal PreGainMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CMicrophone).PreGainMeter.Level; }
        }

        public decimal PostGateMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CMicrophone).PostGateMeter.Level; }
        }

        /// <summary>
        /// The ERL meter is read only in runtime mode; in every other edit mode the fixed value -99
        /// is returned.
        /// </summary>
        public decimal AecERLStatusLevel
        {
            get
            {
                if (EditMode == EEditMode.Runtime)
                {
                    return (Reference?.GetRoomRObject() as CMicrophone).ERLMeter.Level;
                }
                else
                {
                    return -99;
                }
            }
        }

        /// <summary>
        /// The raw presence byte is cast straight to EAudioPresenceValue, with no range check.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CMicrophone).AudioPresence.PresenceValue;
            }
        }

        public C1_WPFControlsLibrary.ControlsCommon.EActiveState GatePresenceValue
        {
            get
            {
                // NOTE - Converting a custom enum to a common one because needed by the view.
                EAudioPresenceValue value = (EAudioPresenceValue)(Reference?.GetRoomRObject() as CMicrophone).GatePresence.PresenceValue;
                // The view needs an on/off state. ENone is shown as Off, and every other
                // presence value as On.
                if (value == EAudioPresenceValue.ENone)
                {
                    return C1_WPFControlsLibrary.ControlsCommon.EActiveState.Off;
                }
                else
                {
                    return C1_WPFControlsLibrary.ControlsCommon.EActiveState.On;
                }
            }
        }

        /// <summary>
        /// Derived from MaxValue, which is why MaxValue's setter raises ClipValue too. Coarse gain
        /// 10 gives MaxValue 20 - 10 = 10 and ClipValue 9.5.
        /// </summary>
        public decimal ClipValue { get { return MaxValue - (decimal)0.5; } }

        /// <summary>
        /// Returns the pre gain meter's maximum value allowed.
        /// </summary>
        public decimal MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                RaisePropertyChanged(nameof(MaxValue));
                RaisePropertyChanged(nameof(ClipValue));
            }
        }

        /// <summary>
        /// returns the pre gain meter's minimum value allowed.
        /// </summary>
        public decimal MinValue
        {
            get { return _minValue; }
            set
            {
                // Nothing derives from MinValue, so only its own notification is raised.
                _minValue = value;
                RaisePropertyChanged(nameof(MinValue));
            }
        }

        #endregion AudioMeter Properties


        #region SigGen Properties
        /// <summary>
        /// Fetched lazily from the kernel's live-tools wrapper and cached. While the kernel or
        /// wrapper is missing it returns null and tries again on the next read; once cached it is
        /// never refreshed.
        /// </summary>
        public RoomRWrappers.WSignalGenerator SigGenWrapper
        {
            get
            {
                if (_sigGenWrapper == null)
                {
                    if (Kernel == null) { return null; }
                    ILiveToolsKernelWrapper liveToolsWrapper = Kernel.LiveToolsKernelWrapper;
                    if (liveToolsWrapper != null)
                    {
                        _sigGenWrapper = liveToolsWrapper.SignalGenerator;
                    }
                }

                return _sigGenWrapper;
            }
        }

        /// <summary>
        /// True only when the reference's generator enable byte is exactly 1.
        /// </summary>
        public bool SigGenEnabled
        {
            get
            {
                return ReferenceSigGenEnabled();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
                    {
                        SetGroupSigGenEnabled(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonSigGenEnabled(value);
                    }
                    else
                    {
                        SetReferenceSigGenEnabled(value);
                    }
                }
            }
        }

        /// <summary>
        /// Mixed flag on the enable byte alone; SignalGeneratorIndeterminate covers the other
        /// generator values.
        /// </summary>
        public bool SigGenEnabledIndeterminate
        {
            get
            {
                bool first = true;
                byte prevEnable = 0;
                foreach (IWPropertyChannel factoryChannel in _channels)
                {
                    IHaveRSignalGenerator channel = (IHaveRSignalGenerator)factoryChannel.GetRoomRObject();
                    if (first)
                    {
                        prevEnable = channel.SignalGenerator.Enable;
                        first = false;
                    }
                    if (channel.SignalGenerator.Enable != prevEnable)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private bool ReferenceSigGenEnabled()
        {
            return (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable == 1;
        }

        /// <summary>
        /// Each channel is cast directly to IHaveRSignalGenerator, so a channel without a generator
        /// throws InvalidCastException rather than being skipped. The byte is converted once before
        /// the loop.
        /// </summary>
        private void SetCommonSigGenEnabled(bool value)
        {
            byte enable = Helpers.Common.BoolToByte(value);
            foreach (IWPropertyChannel factoryChannel in _channels)
            {
                IHaveRSignalGenerator channel = (IHaveRSignalGenerator)factoryChannel.GetRoomRObject();
                channel.SignalGenerator.Enable = enable;
            }
        }

        private void SetReferenceSigGenEnabled(bool value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// The group stamp goes on the Reference wrapper, while the enable byte is written on the
        /// reference's generator object.
        /// </summary>
        private void SetGroupSigGenEnabled(bool value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = Helpers.Common.BoolToByte(value);

            // Restore default value.
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Compares enable, frequency, amplitude and generator type. The first channel's type is
        /// cast to ESignalGeneratorType and back to int for the comparison.
        /// </summary>
        public bool SignalGeneratorIndeterminate
        {
            get
            {
                bool first = true;
                byte prevEnable = 0;
                decimal prevFreq = 0;
                decimal prevAmp = 0;
                ESignalGeneratorType prevType = default(ESignalGeneratorType);
                foreach (IWPropertyChannel factoryChannel in _channels)
                {
                    IHaveRSignalGenerator channel = (IHaveRSignalGenerator)factoryChannel.GetRoomRObject();
                    if (first)
                    {
                        prevEnable = channel.SignalGenerator.Enable;
                        prevFreq = channel.SignalGenerator.Frequency;
                        prevAmp = channel.SignalGenerator.Amplitude;
                        prevType = (ESignalGeneratorType)channel.SignalGenerator.SignalGeneratorType;
                        first = false;
                    }
                    if (channel.SignalGenerator.Enable != prevEnable
                        || channel.SignalGenerator.Frequency != prevFreq
                        || channel.SignalGenerator.Amplitude != prevAmp
                        || channel.SignalGenerator.SignalGeneratorType != (int)prevType
                        )
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The signal-generator section is hidden for group entries and shown for every other
        /// property type.
        /// </summary>
        public bool IsSigGenVisible
        {
            get { return _propertyType != Enumerations.EPropertyType.Group; }
        }

        #endregion SigGen Properties

        #region EchoCancelEnable Property 
        /// <summary>
        /// Exposed as bool? and converted from and to the microphone's byte field through
        /// Helpers.Common.
        /// </summary>
        public bool? EchoCancelEnable
        {
            get { return RefEchoCancelEnable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
                    {
                        SetGroupEchoCancelEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonEchoCancelEnable(value);
                    }
                    else
                    {
                        SetReferenceEchoCancelEnable(value);
                    }
                    // Raised by name as a string. Each setter in this block raises its mixed-state
                    // name this way after writing.
                    RaisePropertyChanged("EchoCancelEnableIndeterminate");
                }
            }
        }
        private bool? RefEchoCancelEnable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as CMicrophone).EchoCancelEnable);
        }

        private void SetReferenceEchoCancelEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as CMicrophone).EchoCancelEnable = Helpers.Common.BoolToByte(value);
        }

        private void SetCommonEchoCancelEnable(bool? value)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.EchoCancelEnable = Helpers.Common.BoolToByte(value);
            }
        }

        /// <summary>
        /// Here the group ID and name are set on the microphone room object itself rather than on
        /// the Reference wrapper, and cleared on it after the write.
        /// </summary>
        private void SetGroupEchoCancelEnable(bool? value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            (Reference?.GetRoomRObject() as CMicrophone).GroupID = GroupID;
            (Reference?.GetRoomRObject() as CMicrophone).GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CMicrophone).EchoCancelEnable = Helpers.Common.BoolToByte(value);

            // Restore default value.
            (Reference?.GetRoomRObject() as CMicrophone).GroupName = String.Empty;
            (Reference?.GetRoomRObject() as CMicrophone).GroupID = 0;
        }
        #endregion EchoCancelEnable Property
        #region NonLinearProcessing Property 
        public byte NonLinearProcessing
        {
            get { return RefNonLinearProcessing(); }
            set
            {
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
                    {
                        SetGroupNonLinearProcessing(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonNonLinearProcessing(value);
                    }
                    else
                    {
                        SetReferenceNonLinearProcessing(value);
                    }
                    RaisePropertyChanged("NonLinearProcessingIndeterminate");
                }
            }
        }
        private byte RefNonLinearProcessing()
        {
            return (Reference?.GetRoomRObject() as CMicrophone).NonLinearProcessing;
        }

        private void SetReferenceNonLinearProcessing(byte value)
        {
            (Reference?.GetRoomRObject() as CMicrophone).NonLinearProcessing = value;
        }

        private void SetCommonNonLinearProcessing(byte value)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.NonLinearProcessing = value;
            }
        }

        /// <summary>
        /// Same stamping on the microphone room object as the echo-cancel setter, around the
        /// non-linear processing write.
        /// </summary>
        private void SetGroupNonLinearProcessing(byte value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            (Reference?.GetRoomRObject() as CMicrophone).GroupID = GroupID;
            (Reference?.GetRoomRObject() as CMicrophone).GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CMicrophone).NonLinearProcessing = value;

            // Restore default value.
            (Reference?.GetRoomRObject() as CMicrophone).GroupName = String.Empty;
            (Reference?.GetRoomRObject() as CMicrophone).GroupID = 0;
        }
        #endregion NonLinearProcessing Property

        #region PushToTalkEnable Property
        public bool? PushToTalkEnable
        {
            get { return RefPushToTalkEnable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
                    {
                        SetGroupPushToTalkEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonPushToTalkEnable(value);
                    }
                    else
                    {
                        SetReferencePushToTalkEnable(value);
                    }
                    RaisePropertyChanged("PushToTalkEnableIndeterminate");
                }
            }
        }
        private bool? RefPushToTalkEnable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as CMicrophone).PushToTalkEnable);
        }

        private void SetReferencePushToTalkEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as CMicrophone).PushToTalkEnable = Helpers.Common.BoolToByte(value);
        }

        private void SetCommonPushToTalkEnable(bool? value)
        {
            byte newPushToTalkEnable = Helpers.Common.BoolToByte(value);

            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PushToTalkEnable = newPushToTalkEnable;
            }
        }

        /// <summary>
        /// Same stamping on the microphone room object, around the push-to-talk write.
        /// </summary>
        private void SetGroupPushToTalkEnable(bool? value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            (Reference?.GetRoomRObject() as CMicrophone).GroupID = GroupID;
            (Reference?.GetRoomRObject() as CMicrophone).GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CMicrophone).PushToTalkEnable = Helpers.Common.BoolToByte(value);

            // Restore default value.
            (Reference?.GetRoomRObject() as CMicrophone).GroupName = String.Empty;
            (Reference?.GetRoomRObject() as CMicrophone).GroupID = 0;
        }
        #endregion PushToTalkEnable Property
        #region NoiseCancellerEnable Property

        public bool? NoiseCancellerEnable
        {
            get { return RefNoiseCancellerEnable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
                    {
                        SetGroupNoiseCancellerEnable(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonNoiseCancellerEnable(value);
                    }
                    else
                    {
                        SetReferenceNoiseCancellerEnable(value);
                    }
                    RaisePropertyChanged("NoiseCancelerEnableIndeterminante");
                }
            }
        }
        private bool? RefNoiseCancellerEnable()
        {
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable);
        }

        private void SetReferenceNoiseCancellerEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable = Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// The group stamp goes on the noise-cancellation object, the object whose Enable is
        /// written, and is removed from it afterwards.
        /// </summary>
        private void SetGroupNoiseCancellerEnable(bool? value)
        {
            // Always set the message to group editing mode and name.
            // The message has control to know whether is local editing (single member update) or
            // global editing (change properties of all members).
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.Enable = Helpers.Common.BoolToByte(value);

            // Restore default value.
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupName = String.Empty;
            (Reference?.GetRoomRObject() as IHaveRNoiseCancellation).NoiseCancellation.GroupID = 0;
        }

        /// <summary>
        /// The loop variable is typed CMicrophone, but the noise-cancellation object is reached
        /// through the interface cast.
        /// </summary>
        private void SetCommonNoiseCancellerEnable(bool? value)
        {
            byte newEnable = Helpers.Common.BoolToByte(value);

            foreach (CMicrophone factoryChannel in _channels.Select(p => p.GetRoomRObject()))
            {
                IHaveRNoiseCancellation channel = (IHaveRNoiseCancellation)factoryChannel;
                channel.NoiseCancellation.Enable = newEnable;
            }
        }

        #endregion NoiseCancellerEnable Property

        #region GateMode Property
        /// <summary>
        /// Gate mode byte on the reference's gate object. A write also refreshes the mode's mixed
        /// flag, selection and auto flag by name.
        /// </summary>
        public byte GateMode
        {
            get { return RefGateMode(); }
            set
            {
                if (!_remoteChange)
                {
                    if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
                    {
                        SetGroupGateMode(value);
                    }
                    else if (IsAutoApply)
                    {
                        SetCommonGateMode(value);
                    }
                    else
                    {
                        SetReferenceGateMode(value);
                    }
                    RaisePropertyChanged("GateModeIndeterminate");
                    RaisePropertyChanged("SelectedGateMode");
                    RaisePropertyChanged("IsGateModeAuto");
                }
            }
        }
        private byte RefGateMode()
        {
            return (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode;
        }

        private void SetReferenceGateMode(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode = value;
        }

        private void SetCommonGateMode(byte value)
        {
            foreach (IHaveRGate channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gate.GateMode = value;
            }
        }

        /// <summary>
        /// Same group-stamp sequence as the other setters, applied to the gate object. The stamp is
        /// cleared right after the write so later writes to this gate do not carry it.
        /// </summary>
        private void SetGroupGateMode(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GateMode = value;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRGate).Gate.GroupID = 0;
        }
        #endregion GateMode Property

        #region ChannelSource Properties

        /// <summary>
        /// Built on first read with initialized set to true, so that first build does not raise
        /// SelectedChannelSource. Later rebuilds come from the RefreshChannelSourceList
        /// notification.
        /// </summary>
        public List<ChannelSource> ChannelSourceList
        {
            get
            {
                if (_channelSourceList == null)
                {
                    RebuildChannelSourceList(true);
                }

                return _channelSourceList;
            }
        }

        private void RebuildChannelSourceList(bool initialized = false)
        {
            // A new list replaces the old one each time. Bindings holding the old instance only
            // see the new one once ChannelSourceList is raised, as Channel_PropertyChanged does
            // after a rebuild.
            _channelSourceList = new List<ChannelSource>();

            // Template entries keep an empty list, so ChannelSourceVisibility is Collapsed,
            // IsDigitalMode is false and no SelectedChannelSource notification is raised.
            if (_propertyType == Enumerations.EPropertyType.Template)
            {
                // Never fires when browsing the input channels but probably not ready
                // in case there are other uses of this control where we need to be able
                // to change this value.
                return;
            }

            // Always add connector as first item.
            _channelSourceList.Add(new ChannelSource(0, "Connector"));

            // Now add connections that are not in use, the ones that are in use are already in the list so don't duplicate.
            List<uint> channelIDs = PhysicalRoom.GetChannelsForSourceOrDeliveryRouting((Reference?.GetRoomRObject() as CMicrophone).ModelID, Subroom.ID);
            // With the Available filter, IDs reported by UsedChannelSourceIDs, which is given the
            // reference's current source ID, are removed from the candidates.
            if (Settings.Default.ListFilter == EListFilterType.Available)
            {
                List<uint> UsedChannels = Config.UsedChannelSourceIDs((Reference?.GetRoomRObject() as CMicrophone).ChannelSourceID);
                channelIDs.RemoveAll(x => UsedChannels.Contains(x));
            }
            if (channelIDs != null)
            {
                foreach (uint channelID in channelIDs)
                {
                    // IDs with no logical component are skipped, so the list can hold fewer
                    // entries than channelIDs.
                    LogicalComponent logicalChannel = PhysicalRoom.GetLogicalComponent(channelID);
                    if (logicalChannel != null)
                    {
                        _channelSourceList.Add(new ChannelSource(channelID, logicalChannel.Name));
                    }
                }
            }

            // Sort ... keep connector first then all the others by name.
            _channelSourceList.Sort(new ChannelSourceComparer());


            // If this is set more than once if changes channel or switches
            // from adhoc to group then double receive. After the first time it
            // doesn't matter so if not the first go through then this property
            // will be fired.  When the control opens and no channels are assigned
            // then this is called twice.
            if (!initialized)
            {
                RaisePropertyChanged(nameof(SelectedChannelSource));
            }
        }

        /// <summary>
        /// Get or set the selected item of the current ChannelSourceList.  This allows the selected item to be 
        /// defaulted as appropriate.
        /// </summary>
        public ChannelSource SelectedChannelSource
        {
            get
            {
                // Returns null when the stored ID matches no list entry, for example when a
                // template's list was left empty.
                return ChannelSourceByID(ChannelSourceID);
            }

            set
            {
                // A cleared selection maps to ID 0, the ID given to the Connector entry.
                if (value != null)
                {
                    ChannelSourceID = (uint)value.ChannelSourceID;
                }
                else
                {
                    ChannelSourceID = 0;
                }
            }
        }

        public Visibility ChannelSourceVisibility
        {
            get
            {
                // Visible only when there is a real choice and fewer than two channels are
                // selected. Connector plus two sources with one channel selected gives Visible;
                // the same list with two channels gives Collapsed, and so does a list holding only
                // Connector.
                if(ChannelSourceList.Count > 1 && _channels.Count < 2)
                {
                    return Visibility.Visible;
                } else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Gets or sets the ChannelSourceID of the current microphone which could be 0 (none) or one of the options
        /// in the ChannelSoruce list depending on the current view by and connection type.
        /// </summary>
        public uint ChannelSourceID
        {
            get
            {
                return (Reference?.GetRoomRObject() as CMicrophone).ChannelSourceID;
            }

            set
            {
                // While _remoteChange is set the assignment is skipped, but IsDigitalMode is still
                // raised below.
                if (!_remoteChange)
                {
                    // The order is: the configuration's UnassignChannelSource is called with the
                    // new ID and this microphone's model ID, then the ID is stored, then
                    // RefreshChannelSourceLists runs.
                    Config.UnassignChannelSource(value, (Reference?.GetRoomRObject() as CMicrophone).ModelID);
                    (Reference?.GetRoomRObject() as CMicrophone).ChannelSourceID = value;
                    Config.RefreshChannelSourceLists();
                }

                // Need to update the isdigital indicator
                RaisePropertyChanged(nameof(IsDigitalMode));
            }
        }

        /// <summary>
        /// Gets whether to display microphone properties as digital microphone (digital input chip) mode.  Means have multiple
        /// sources or is only dependent on that choice not # of inputs selected.
        /// </summary>
        public bool IsDigitalMode
        {
            // True when a source other than Connector is selected and the list offers
            // alternatives. A list of three with ID 5 selected gives true; ID 0, or a list holding
            // only Connector, gives false.
            get
            {
                return ((ChannelSourceList.Count > 1) && (ChannelSourceID != 0));
            }
        }

        #endregion ChannelSource Properties



        #region MicDelay Property
        /// <summary>
        /// Delay status follows the reference's delay enable byte.
        /// </summary>
        public C1_WPFControlsLibrary.ControlsCommon.EActiveState MicDelayStatus
        {
            get
            {
                return ReferenceMicDelayStatus();
            }
        }

        /// <summary>
        /// Compares the delay enable byte and delay timing of each channel.
        /// </summary>
        public bool MicDelayIndeterminate
        {
            get
            {
                bool first = true;
                byte previousEnable = 0;
                decimal previousDelayTiming = 0;

                foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        previousEnable = channel.MicDelay.Enable;
                        previousDelayTiming = channel.MicDelay.DelayTiming;
                        first = false;
                    }

                    if (channel.MicDelay.Enable != previousEnable
                        || channel.MicDelay.DelayTiming != previousDelayTiming
                     )
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        private C1_WPFControlsLibrary.ControlsCommon.EActiveState ReferenceMicDelayStatus()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CMicrophone).MicDelay.Enable);
        }
        #endregion MicDelay Property

        #region LineInput Property
        /// <summary>
        /// Reads the reference's flag. A write checks gating-group membership, may ask the user to
        /// confirm, then applies the flag and the matching dependent settings. The two
        /// notifications at the end always run, so after a cancelled change the view re-reads and
        /// shows the stored value again.
        /// </summary>
        public bool LineInput
        {
            get { return ReferenceLineInput(); }
            set
            {
                // Starts true so the change goes ahead whenever no warning is needed.
                bool execute = true;
                bool newLineInputValue = value;
                bool alreadyAssignedOnAMember = false;

                // If last change was a GlobalApply .. (see FactoryControls.xaml)
                // we need to check if any instance item belongs to a Gating Group.
                if ((_propertyType == Enumerations.EPropertyType.AdHoc && IsAutoApply) || _propertyType == Enumerations.EPropertyType.Group)
                {
                    foreach (IWPropertyChannel channel in _channels)
                    {
                        alreadyAssignedOnAMember = AlreadyAssignedToGatingGroup(channel);

                        // Stops at the first member found, since one is enough.
                        if (alreadyAssignedOnAMember) break;
                    }
                }
                else
                {
                    // Not global, only applies to current reference.
                    alreadyAssignedOnAMember = AlreadyAssignedToGatingGroup(Reference);
                }

                //  Only if asigning as Line Input then show a warning.
                if (newLineInputValue && alreadyAssignedOnAMember)
                {
                    // Only turning line input on for a gating-group member asks for confirmation,
                    // and any answer other than Yes leaves nothing written. Turning line input off
                    // never asks.
                    execute = Common.Dialogs.C1MessageBox.Show(Common.Properties.Resources.SetLineInputWarningMessage, Common.Properties.Resources.Warning, System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes;
                }

                // Unlike the other setters, group entries take the common path here and write
                // every selected channel directly with no group stamp; other entries write only
                // the reference.
                if (execute && !_remoteChange)
                {
                    if ((_propertyType == Enumerations.EPropertyType.AdHoc && IsAutoApply) || _propertyType == Enumerations.EPropertyType.Group)
                    {
                        SetCommonLineInput(value);
                    }
                    else
                    {
                        SetReferenceLineInput(value);
                    }
                    // Runs after the flag is written. The dependent settings go through their own
                    // setters and follow their usual group, auto-apply or reference paths.
                    UpdateLineInput(value, true);
                }

                RaisePropertyChanged(nameof(LineInput));
                RaisePropertyChanged(nameof(LineInputIndeterminate));
            }
        }

        /// <summary>
        /// Matches the wrapper's ID against the MemberMicIDs of every gating group in the
        /// configuration.
        /// </summary>
        private List<GatingGroupProps> GetGatingGroupsWhereMicIsMemberOf(IWPropertyChannel channel)
        {
            return Config.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains(channel.ID)).ToList();
        }

        /// <summary>
        /// True when at least one gating group lists the channel.
        /// </summary>
        private bool AlreadyAssignedToGatingGroup(IWPropertyChannel channel)
        {
            List<GatingGroupProps> gatingGroups = GetGatingGroupsWhereMicIsMemberOf(channel);

            if (gatingGroups != null && gatingGroups.Count > 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Plain bool comparison: true when line input is on for some selected channels and off for
        /// others.
        /// </summary>
        public bool LineInputIndeterminate
        {
            get
            {
                bool first = true;
                bool previous = false;

                foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        previous = channel.LineInput;
                        first = false;
                    }

                    if (channel.LineInput != previous)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private bool ReferenceLineInput()
        {
            return (Reference?.GetRoomRObject() as CMicrophone).LineInput;
        }

        /// <summary>
        /// For each channel: set the flag, report it to the configuration, and, when turning line
        /// input on, remove the microphone from every gating group whose member list holds its
        /// ModelID. Turning it off leaves group membership unchanged.
        /// </summary>
        private void SetCommonLineInput(bool value)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.LineInput = value;

                // Save LineInput mode for the microphone
                Config.SendConfigureAsLineInputChanged(channel.ModelID, value);

                if (value == true)
                {
                    // Remove the mic from Gating Groups members if it was connected as Audio Sum member
                    List<GatingGroupProps> microphonesAssignedToGatingGroup = Config.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains(channel.ModelID)).ToList();
                    Config.RemoveMemberFromGatingGroups(channel.ModelID, microphonesAssignedToGatingGroup);
                }
            }
        }

        private void SetReferenceLineInput(bool value)
        {
            (Reference?.GetRoomRObject() as CMicrophone).LineInput = value;

            // Template entries stop once the flag is set, so the configuration is not told and
            // gating groups are not touched.
            if (this._propertyType == Enumerations.EPropertyType.Template) return;

            //Save LineInput mode for the microphone, on poweroff
            Config.SendConfigureAsLineInputChanged((Reference?.GetRoomRObject() as CMicrophone).ModelID, value);

            if (value == true)
            {
                // The gating groups holding the reference's ModelID are collected and then passed
                // to the removal call together with that ID.
                List<GatingGroupProps> microphonesAssignedToGatingGroup = Config.GetAllGatingGroupPropObj().Where(gatingG => gatingG.MemberMicIDs.Contains((Reference?.GetRoomRObject() as CMicrophone).ModelID)).ToList();
                Config.RemoveMemberFromGatingGroups((Reference?.GetRoomRObject() as CMicrophone).ModelID, microphonesAssignedToGatingGroup);
            }
        }

        // Line Input to true allows changes from adhoc to group, group back to adhoc, single item to groups and multitem back to single.
        // When it's not true a switch from adhoc to group is not possible (except for some templates) and a change to multi item then
        // back to a single item is not possible because the view still says line input so should just revert to adhoc.
        public bool LineInputEnabled
        {
            // Line input can be toggled in every edit mode except Runtime.
            get
            {
                return EditMode != EEditMode.Runtime;
            }
        }
        #endregion LineInput Property

        /// <summary>
        /// Gets the command to popup the Noise Canceller popup.
        /// </summary>
        public System.Windows.Input.ICommand NoiseCancellerProperties
        {
            // The popup commands are created on first read and can always execute. The command
            // parameter is the control that anchors the popup.
            get
            {
                if (_NoiseCancellerCommand == null)
                {
                    _NoiseCancellerCommand = new RelayCommand((param) => ShowNoiseCancellerProperties(param),
                                                      (param) => { return true; });
                }
                return _NoiseCancellerCommand;
            }
        }
        private RelayCommand _NoiseCancellerCommand;

        /// <summary>
        /// Gets the command to popup the Echo Canceller popup.
        /// </summary>
        public System.Windows.Input.ICommand EchoCancellerProperties
        {
            get
            {
                if (_EchoCancellerCommand == null)
                {
                    _EchoCancellerCommand = new RelayCommand((param) => ShowEchoCancellerProperties(param),
                                                      (param) => { return true; });
                }
                return _EchoCancellerCommand;
            }
        }
        private RelayCommand _EchoCancellerCommand;


        public System.Windows.Input.ICommand AutomaticGainControlProperties
        {
            get
            {
                if (_AutomaticGainControlCommand == null)
                {
                    _AutomaticGainControlCommand = new RelayCommand((param) => ShowAutomaticGainControlProperties(param),
                                                      (param) => { return true; });
                }
                return _AutomaticGainControlCommand;
            }
        }
        private RelayCommand _AutomaticGainControlCommand;

        /// <summary>
        /// Gets the command to popup the Audio Filter popup.
        /// </summary>
        public System.Windows.Input.ICommand AudioFilterProperties
        {
            get
            {
                if (_AudioFilterCommand == null)
                {
                    _AudioFilterCommand = new RelayCommand((param) => ShowAudioFilterProperties(param),
                                                      (param) => { return true; });
                }
                return _AudioFilterCommand;
            }
        }
        private RelayCommand _AudioFilterCommand;

        /// <summary>
        /// Gets the command to popup the Gate popup.
        /// </summary>
        public System.Windows.Input.ICommand GateProperties
        {
            get
            {
                if (_GateCommand == null)
                {
                    _GateCommand = new RelayCommand((param) => ShowGateProperties(param),
                                                      (param) => { return true; });
                }
                return _GateCommand;
            }
        }
        private RelayCommand _GateCommand;

        #region Apply Ref Commands area
        /// <summary>
        /// Copies the reference's gain and both limits to the other selected channels. It is
        /// enabled only when two or more channels are selected.
        /// </summary>
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new RelayCommand(
                        param => ExecuteApplyRefGainCommand(param),
                        param => { return CanApplyRefGainCommand(param); }
                    );
                }
                return _applyRefGainCommand;
            }
        }

        private void ExecuteApplyRefGainCommand(object e)
        {
            // The busy state is shown before the writes begin.
            Common.Helpers.UIServices.SetBusyState();

            // In group editing, the reference's values are assigned back to themselves while the
            // group ID and name are set. The only write made is therefore the group-stamped one on
            // the reference, rather than one copy per channel.
            if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
            {
                // The Count check guards only the group branch. Invoked through the command,
                // CanApplyRefGainCommand already requires more than one channel.
                if (_channels.Count > 0)
                {
                    // Always set the message to group editing mode and name.
                    // The message has control to know whether is local editing (single member update) or
                    // global editing (change properties of all members).
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;

                    (Reference?.GetRoomRObject() as CMicrophone).Gain = (Reference?.GetRoomRObject() as CMicrophone).Gain;
                    (Reference?.GetRoomRObject() as CMicrophone).GainMax = (Reference?.GetRoomRObject() as CMicrophone).GainMax;
                    (Reference?.GetRoomRObject() as CMicrophone).GainMin = (Reference?.GetRoomRObject() as CMicrophone).GainMin;

                    // Restore default value.
                    Reference.GroupName = String.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Outside group editing, every selected channel, the reference included if it is
                // in the list, receives the reference's three values.
                foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = (Reference?.GetRoomRObject() as CMicrophone).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CMicrophone).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CMicrophone).GainMin;
                }
            }

            // Only the gain flag is raised here. RangeIndeterminate is refreshed when the channels
            // report their Gain, GainMax or GainMin changes.
            RaisePropertyChanged(nameof(GainIndeterminate));
        }

        public bool CanApplyRefGainCommand(object e)
        {
            // Needs two or more channels, since with one there is nowhere to copy to.
            return _channels.Count > 1;
        }
        private ICommand _applyRefGainCommand;

        public ICommand ApplyRefCoarseGainCommand
        {
            get
            {
                if (_applyRefCoarseGainCommand == null)
                {
                    _applyRefCoarseGainCommand = new RelayCommand(
                        param => ExecuteApplyRefCoarseGainCommand(param),
                        param => { return CanApplyRefCoarseGainCommand(param); }
                    );
                }
                return _applyRefCoarseGainCommand;
            }
        }

        /// <summary>
        /// Same shape as the gain command, for the coarse gain byte through IRMicrophone. The meter
        /// range is not recalculated here; that happens on the next CoarseGain read.
        /// </summary>
        private void ExecuteApplyRefCoarseGainCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();

            if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
            {
                if (_channels.Count > 0)
                {
                    // Always set the message to group editing mode and name.
                    // The message has control to know whether is local editing (single member update) or
                    // global editing (change properties of all members).
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;

                    (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain = (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain;

                    // Restore default value.
                    Reference.GroupName = String.Empty;
                    Reference.GroupID = 0;
                }
                
            }
            else
            {
                foreach (IWPropertyChannel channel in _channels)
                {
                    (channel.GetRoomRObject() as IRMicrophone).CoarseGain = (Reference?.GetRoomRObject() as IRMicrophone).CoarseGain;
                }
            }
            RaisePropertyChanged(nameof(CoarseGainIndeterminate));
        }

        public bool CanApplyRefCoarseGainCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefCoarseGainCommand;

        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                {
                    _applyRefMuteCommand = new RelayCommand(
                        param => ExecuteApplyRefMuteCommand(param),
                        param => { return CanApplyRefMuteCommand(param); }
                    );
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Same shape as the gain command, for the mute byte.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();

            if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
            {
                if (_channels.Count > 0)
                {
                    // Always set the message to group editing mode and name.
                    // The message has control to know whether is local editing (single member update) or
                    // global editing (change properties of all members).
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;

                    (Reference?.GetRoomRObject() as CMicrophone).Mute = (Reference?.GetRoomRObject() as CMicrophone).Mute;

                    // Restore default value.
                    Reference.GroupName = String.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Mute = (Reference?.GetRoomRObject() as CMicrophone).Mute;
                }
            }

            RaisePropertyChanged(nameof(MuteIndeterminate));
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefMuteCommand;


        public ICommand ApplyRefPhantomPowerCommand
        {
            get
            {
                if (_applyRefPhantomPowerCommand == null)
                {
                    _applyRefPhantomPowerCommand = new RelayCommand(
                        param => ExecuteApplyRefPhantomPowerCommand(param),
                        param => { return CanApplyRefPhantomPowerCommand(param); }
                    );
                }
                return _applyRefPhantomPowerCommand;
            }
        }

        /// <summary>
        /// Same shape as the mute command, for the phantom power byte through IRMicrophone.
        /// </summary>
        private void ExecuteApplyRefPhantomPowerCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();

            if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
            {
                if (_channels.Count > 0)
                {
                    // Always set the message to group editing mode and name.
                    // The message has control to know whether is local editing (single member update) or
                    // global editing (change properties of all members).
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;

                    (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable = (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable;

                    // Restore default value.
                    Reference.GroupName = String.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (IWPropertyChannel channel in _channels)
                {
                    (channel.GetRoomRObject() as IRMicrophone).PhantomPowerEnable = (Reference?.GetRoomRObject() as IRMicrophone).PhantomPowerEnable;
                }
            }

            RaisePropertyChanged(nameof(PhantomPowerEnableIndeterminate));
        }

        public bool CanApplyRefPhantomPowerCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefPhantomPowerCommand;

        public ICommand ApplyRefFilterCommand
        {
            get
            {
                if (_applyRefFilterCommand == null)
                {
                    _applyRefFilterCommand = new RelayCommand(
                        param => ExecuteApplyRefFilterCommand(param),
                        param => { return CanApplyRefFilterCommand(param); }
                    );
                }
                return _applyRefFilterCommand;
            }
        }

        /// <summary>
        /// Copies whole filter payloads. The group branch takes its loop count from the first
        /// selected channel's bank but re-sends the reference's filters; the other branch copies
        /// filter i of the reference into filter i of every channel.
        /// </summary>
        private void ExecuteApplyRefFilterCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();

            if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
            {
                if (_channels.Count > 0)
                {
                    // Always set the message to group editing mode and name.
                    // The message has control to know whether is local editing (single member update) or
                    // global editing (change properties of all members).
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    // Each filter's own group fields are set and cleared around its SetPayloadData
                    // call, in addition to the stamp on Reference.
                    for (int i = 0; i < (_channels[0].GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                    {
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = GroupID;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = ChannelName;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupName = String.Empty;
                        (Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].GroupID = 0;
                    }

                    // Restore default value.
                    Reference.GroupName = String.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (IWPropertyChannel channel in _channels)
                {
                    // The inner count comes from the target channel's bank and indexes the
                    // reference's filters at the same position, so the reference must have at
                    // least as many filters as each channel.
                    for (int i = 0; i < (channel.GetRoomRObject() as IHaveRFilters).Filters.Count; i++)
                    {
                        (channel.GetRoomRObject() as IHaveRFilters).Filters[i].SetPayloadData((Reference?.GetRoomRObject() as IHaveRFilters).Filters[i].Payload, true, true);
                    }
                }
            }

            RaisePropertyChanged(nameof(FiltersIndeterminate));
        }

        public bool CanApplyRefFilterCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefFilterCommand;

        public ICommand ApplyRefAGCCommand
        {
            get
            {
                if (_applyRefAGCCommand == null)
                {
                    _applyRefAGCCommand = new RelayCommand(
                        param => ExecuteApplyRefAGCCommand(param),
                        param => { return CanApplyRefAGCCommand(param); }
                    );
                }
                return _applyRefAGCCommand;
            }
        }

        /// <summary>
        /// The whole AGC block travels as one payload. The group branch re-sends the reference's
        /// payload with the stamp on its AGC object.
        /// </summary>
        private void ExecuteApplyRefAGCCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();

            if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
            {
                if (_channels.Count > 0)
                {
                    // Always set the message to group editing mode and name.
                    // The message has control to know whether is local editing (single member update) or
                    // global editing (change properties of all members).
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = GroupID;
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.SetPayloadData((Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Payload, true, true);

                    // Restore default value.
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = String.Empty;
                    (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = 0;
                }
            }
            else
            {
                foreach (IWPropertyChannel channel in _channels)
                {
                    (channel.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.SetPayloadData((Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Payload, true, true);
                }
            }

            // Raised after the copy so the view re-evaluates the AGC mixed flag.
            RaisePropertyChanged(nameof(AutomaticGainControlIndeterminate));
        }

        public bool CanApplyRefAGCCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefAGCCommand;

        public ICommand ApplyRefAECCommand
        {
            get
            {
                if (_applyRefAECCommand == null)
                {
                    _applyRefAECCommand = new RelayCommand(
                        param => ExecuteApplyRefAECCommand(param),
                        param => { return CanApplyRefAECCommand(param); }
                    );
                }
                return _applyRefAECCommand;
            }
        }

        /// <summary>
        /// Copies the four echo-canceller fields one by one to every selected channel. The mixed
        /// flag is refreshed through the change events those fields raise on the channels.
        /// </summary>
        private void ExecuteApplyRefAECCommand(object e)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.EchoCancelEnable = (Reference?.GetRoomRObject() as CMicrophone).EchoCancelEnable;
                channel.PushToTalkEnable = (Reference?.GetRoomRObject() as CMicrophone).PushToTalkEnable;
                channel.PushToTalkThreshold = (Reference?.GetRoomRObject() as CMicrophone).PushToTalkThreshold;
                channel.NonLinearProcessing = (Reference?.GetRoomRObject() as CMicrophone).NonLinearProcessing;
            }
        }

        public bool CanApplyRefAECCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefAECCommand;

        public ICommand ApplyRefNoiseCancellerCommand
        {
            get
            {
                if (_applyRefNoiseCancellerCommand == null)
                {
                    _applyRefNoiseCancellerCommand = new RelayCommand(
                        param => ExecuteApplyRefNoiseCancellerCommand(param),
                        param => { return CanApplyRefNoiseCancellerCommand(param); }
                    );
                }
                return _applyRefNoiseCancellerCommand;
            }
        }

        /// <summary>
        /// Copies the enable byte and depth from the reference's noise-cancellation object to every
        /// selected channel.
        /// </summary>
        private void ExecuteApplyRefNoiseCancellerCommand(object e)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.NoiseCancellation.Enable = (Reference?.GetRoomRObject() as CMicrophone).NoiseCancellation.Enable;
                channel.NoiseCancellation.NoiseCancellationDepth = (Reference?.GetRoomRObject() as CMicrophone).NoiseCancellation.NoiseCancellationDepth;
            }
        }

        public bool CanApplyRefNoiseCancellerCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefNoiseCancellerCommand;

        public ICommand ApplyRefGateCommand
        {
            get
            {
                if (_applyRefGateCommand == null)
                {
                    _applyRefGateCommand = new RelayCommand(
                        param => ExecuteApplyRefGateCommand(param),
                        param => { return CanApplyRefGateCommand(param); }
                    );
                }
                return _applyRefGateCommand;
            }
        }

        /// <summary>
        /// Copies eight gate settings one by one from the reference's gate to the gate of every
        /// selected channel.
        /// </summary>
        private void ExecuteApplyRefGateCommand(object e)
        {
            foreach (CMicrophone channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gate.GateMode = (Reference?.GetRoomRObject() as CMicrophone).Gate.GateMode;
                channel.Gate.GateHold = (Reference?.GetRoomRObject() as CMicrophone).Gate.GateHold;
                channel.Gate.GateRatio = (Reference?.GetRoomRObject() as CMicrophone).Gate.GateRatio;
                channel.Gate.OffAttenuation = (Reference?.GetRoomRObject() as CMicrophone).Gate.OffAttenuation;
                channel.Gate.DecayRate = (Reference?.GetRoomRObject() as CMicrophone).Gate.DecayRate;
                channel.Gate.AdaptiveAmbientEnable = (Reference?.GetRoomRObject() as CMicrophone).Gate.AdaptiveAmbientEnable;
                channel.Gate.AmbientLevel = (Reference?.GetRoomRObject() as CMicrophone).Gate.AmbientLevel;
                channel.Gate.ChairmanOverrideEnable = (Reference?.GetRoomRObject() as CMicrophone).Gate.ChairmanOverrideEnable;
            }
        }

        public bool CanApplyRefGateCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefGateCommand;

        public ICommand ApplyRefSignalGeneratorCommand
        {
            get
            {
                if (_applyRefSignalGeneratorCommand == null)
                {
                    _applyRefSignalGeneratorCommand = new RelayCommand(
                        param => ExecuteApplyRefSignalGeneratorCommand(param),
                        param => { return CanApplyRefSignalGeneratorCommand(param); }
                    );
                }
                return _applyRefSignalGeneratorCommand;
            }
        }

        /// <summary>
        /// Copies the generator type first, then enable, frequency and amplitude, from the
        /// reference's generator to every selected channel.
        /// </summary>
        private void ExecuteApplyRefSignalGeneratorCommand(object e)
        {
            foreach (IWPropertyChannel factoryChannel in _channels)
            {
                IHaveRSignalGenerator channel = (IHaveRSignalGenerator)factoryChannel.GetRoomRObject();
                channel.SignalGenerator.SignalGeneratorType = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.SignalGeneratorType;
                channel.SignalGenerator.Enable = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable;
                channel.SignalGenerator.Frequency = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Frequency;
                channel.SignalGenerator.Amplitude = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Amplitude;
            }
        }

        public bool CanApplyRefSignalGeneratorCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefSignalGeneratorCommand;

        public ICommand ApplyRefMicDelayCommand
        {
            get
            {
                if (_applyRefMicDelayCommand == null)
                {
                    _applyRefMicDelayCommand = new RelayCommand(
                        param => ExecuteApplyRefMicDelayCommand(param),
                        param => { return CanApplyRefMicDelayCommand(param); }
                    );
                }
                return _applyRefMicDelayCommand;
            }
        }

        /// <summary>
        /// Delay settings travel as one payload, as with AGC. The group branch stamps the delay
        /// object itself.
        /// </summary>
        private void ExecuteApplyRefMicDelayCommand(object e)
        {
            Common.Helpers.UIServices.SetBusyState();

            if (((_propertyType == Enumerations.EPropertyType.Group) && (EditMode != default(EEditMode))))
            {
                if (_channels.Count > 0)
                {
                    // Always set the message to group editing mode and name.
                    // The message has control to know whether is local editing (single member update) or
                    // global editing (change properties of all members).
                    (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupID = GroupID;
                    (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.SetPayloadData((Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.Payload, true, true);

                    // Restore default value.
                    (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupName = String.Empty;
                    (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupID = 0;
                }
            }
            else
            {
                foreach (IWPropertyChannel channel in _channels)
                {
                    (channel.GetRoomRObject() as IHaveRMicDelay).MicDelay.SetPayloadData((Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.Payload, true, true);
                }
            }
            RaisePropertyChanged(nameof(MicDelayIndeterminate));
        }

        public bool CanApplyRefMicDelayCommand(object e)
        {
            // Only allow to apply is there's at least two channels to modify.
            return _channels.Count > 1;
        }
        private ICommand _applyRefMicDelayCommand;
        #endregion Apply Ref Commands area


        #region ShowProperties Definitions

        /// <summary>
        /// Command to popup the view for the Signal Generator, this overriden here
        /// is because for this virtual class version, the underlying channel type may not
        /// match the correct type used for the Sig Gen popup so the Sig Gen Wrapper
        /// is here to help.
        /// </summary>
        public System.Windows.Input.ICommand SignalGeneratorPropertiesCommand
        {
            // Created once with an always-true CanExecute. The popup is given the reference and
            // the current apply mode.
            get
            {
                if (_signalGeneratorPropertiesCommand == null)
                {
                    _signalGeneratorPropertiesCommand = new RelayCommand((param) => ShowSignalGeneratorProperties(param),
                                                      (param) => { return true; });
                }
                return _signalGeneratorPropertiesCommand;
            }
        }

        private RelayCommand _signalGeneratorPropertiesCommand;




        /// <summary>
        /// Gets the command to popup the Mic Delay popup.
        /// </summary>
        public System.Windows.Input.ICommand MicDelayProperties
        {
            get
            {
                if (_MicDelayCommand == null)
                {
                    _MicDelayCommand = new RelayCommand((param) => ShowMicDelayProperties(param),
                                                      (param) => { return true; });
                }
                return _MicDelayCommand;
            }
        }
        private RelayCommand _MicDelayCommand;


        #endregion ShowProperties Definitions

        #region Helper Methods

        /// <summary>
        /// Linear search of ChannelSourceList by ID; reading ChannelSourceList here can trigger its
        /// first build.
        /// </summary>
        private ChannelSource ChannelSourceByID(uint channelSourceID)
        {
            foreach (ChannelSource item in ChannelSourceList)
            {
                if (item.ChannelSourceID == channelSourceID) return item;
            }

            return null;
        }

        /// <summary>
        /// Shifts the fixed meter offsets down by the coarse gain. Coarse gain 0 gives -30 to 20;
        /// coarse gain 24 gives -54 to -4, with ClipValue -4.5. When meters are unavailable, the
        /// pre-gain level is then parked at the new minimum, so the meter sits at the bottom of the
        /// scale.
        /// </summary>
        private void SetPreGainMeterRange(decimal coarseGain)
        {
            //Set the pregain meter display parameters based on the coarsegain         
            MinValue = MinMeterOffset - coarseGain;
            MaxValue = MaxMeterOffset - coarseGain;

            // With Meters supplied by SSP the LTE just throws them away.
            if (!AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CMicrophone).PreGainMeter.Level = MinValue;
            }
        }

        /// <summary>
        /// All the Show...Properties methods but one share this pattern. A null parameter does
        /// nothing; otherwise the parameter is cast to Control, which yields null for a non-control
        /// and is passed on anyway. The popup view model is built with the reference, apply mode,
        /// edit mode and context, and the using block disposes it as soon as its constructor
        /// returns.
        /// </summary>
        private void ShowNoiseCancellerProperties(object e)
        {
            if (e == null) { return; }
            System.Windows.Controls.Control control = e as System.Windows.Controls.Control;
            using (new NoiseCancellerVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context)) { }
        }

        private void ShowEchoCancellerProperties(object e)
        {
            if (e == null) { return; }
            System.Windows.Controls.Control control = e as System.Windows.Controls.Control;
            // Unlike the other popups, this view model is not wrapped in a using block, so it is
            // not disposed here.
            new AcousticEchoCancellerVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context);
        }

        private void ShowAutomaticGainControlProperties(object e)
        {
            if (e == null) { return; }
            System.Windows.Controls.Control control = e as System.Windows.Controls.Control;
            using (new AutomaticGainControlVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context)) { }
        }

        private void ShowAudioFilterProperties(object e)
        {
            if (e == null) { return; }
            System.Windows.Controls.Control control = e as System.Windows.Controls.Control;
            using (new AudioFilterVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context)) { }
        }

        private void ShowGateProperties(object e)
        {
            if (e == null) { return; }
            System.Windows.Controls.Control control = e as System.Windows.Controls.Control;
            using (new GateVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context)) { }
        }

        private void ShowSignalGeneratorProperties(object e)
        {
            if (e == null) { return; }
            System.Windows.Controls.Control control = e as System.Windows.Controls.Control;
            using (new SignalGeneratorVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context)) { }
        }

        private void ShowMicDelayProperties(object e)
        {
            if (e == null) { return; }
            System.Windows.Controls.Control control = e as System.Windows.Controls.Control;
            using (new MicDelayVM(_propertyBase, AdornedLocationElement, control, Reference, IsAutoApply, EditMode, Context)) { }
        }

        /// <summary>
        /// Does anything only when changeProperties is true; the LineInput setter always passes
        /// true.
        /// </summary>
        private void UpdateLineInput(bool isLineInput, bool changeProperties = false)
        {
            if (changeProperties)
            {
                LineInputChangeProperties(isLineInput);
            }
        }

        /// <summary>
        /// Pushes each value through its public setter. Every write therefore obeys _remoteChange,
        /// takes the same group, auto-apply or reference path as a user edit, and raises the
        /// notifications that setter raises.
        /// </summary>
        private void LineInputChangeProperties(bool isLineInput)
        {
            if (isLineInput)
            {
                // CoarseGain is set before Gain, and the CoarseGain write also moves the pre-gain
                // meter range, to -30..20 for coarse gain 0.
                PhantomPowerEnable = C1_WPFControlsLibrary.ControlsCommon.EActiveState.Off;
                CoarseGain = 0;
                Gain = 0;
                EchoCancelEnable = false;
                NonLinearProcessing = 0;
                PushToTalkEnable = false;
                NoiseCancellerEnable = false;
                AgcAlcMode = 0;
                GateMode = 2;
            }
            else
            {
                // Turning line input off restores the microphone class defaults, not the values
                // held before line input was turned on. The phantom power default byte is cast
                // directly to the active-state enum.
                PhantomPowerEnable = (C1_WPFControlsLibrary.ControlsCommon.EActiveState)(CMicrophone.PhantomPowerEnable_Default);
                CoarseGain = CMicrophone.CoarseGain_Default;
                Gain = CMicrophone.Gain_Default;
                EchoCancelEnable = CMicrophone.EchoCancelEnable_Default == 1;
                NonLinearProcessing = CMicrophone.NonLinearProcessing_Default;
                PushToTalkEnable = CMicrophone.PushToTalkEnable_Default == 1;
                NoiseCancellerEnable = CNoiseCancellation.NoiseCancellationDepth_Default == 1;
                AgcAlcMode = CMicrophone.AgcAlcMode_Default;
                GateMode = CGate.GateMode_Default;
            }
        }
        #endregion Helper Methods

    }
}

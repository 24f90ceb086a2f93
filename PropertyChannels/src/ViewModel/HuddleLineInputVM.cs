/*
 * Drives the editing view for one or more huddle line input channels. It shows the values of a
 * reference channel and writes edits back in one of three ways: to that reference alone, to every
 * selected channel, or to the reference tagged with a group ID and name. Change events from each
 * channel's underlying object and its signal generator are re-raised under this view model's
 * property names, and a flag stops the setters from writing while those notifications run. The
 * indeterminate properties compare all selected channels against the first one. When meters are
 * available, meter and audio-presence reporting is on for the reference while this object holds
 * it, and off again when the reference changes or the object is disposed.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using ESignalGeneratorType = RoomRWrappers.Enumerations.ESignalGeneratorType;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Common;
using Model;
using Model.Interfaces;
using PropertyChannels.View;
using System.Windows.Media;
using Common.Helpers;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// View model for huddle line input channels. It relies on the _channels, Reference,
    /// _propertyType, EditMode and IsAutoApply members it inherits from PropertyBaseVM.
    /// </summary>
    public class HuddleLineInputVM : PropertyBaseVM
    {

        #region Internal Variables

        /// <summary>
        /// True while a channel or signal generator change is being re-raised. The Mute, Gain,
        /// GainMax, GainMin and SigGenEnabled setters skip writing while it is true, so a value a
        /// binding pushes back during the notification is not written to the channels again.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// Backing fields for the meter scale bounds, only set through MaxValue and MinValue so the
        /// matching notifications are always raised.
        /// </summary>
        private decimal _maxValue;
        private decimal _minValue;
        /// <summary>
        /// Cached by SigGenWrapper once a kernel with a live-tools wrapper provides one, and null
        /// until then.
        /// </summary>
        private RoomRWrappers.WSignalGenerator _sigGenWrapper;

        #endregion

        #region Commands

        /// <summary>
        /// The command fields are created on first access by their properties and reused
        /// afterwards.
        /// </summary>
        private ICommand _applyRefGainCommand;
        private ICommand _applyRefMuteCommand;
        private ICommand _applyRefSignalGeneratorCommand;
        private RelayCommand _signalGeneratorPropertiesCommand;

        #endregion

        #region Construction

        /// <summary>
        /// Dialog variant: the layout is fixed to Dialog, which makes InitializeContructor give the
        /// view a bottom margin and left alignment.
        /// </summary>
        public HuddleLineInputVM(IPropertyBase propertyBase, IWPropertyChannel reference) : base(propertyBase, reference)
        {
            // Context must be set before InitializeContructor runs, because that method reads it
            // when styling the view.
            Context = EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Same setup as the dialog constructor, but the caller chooses the layout, which defaults
        /// to Adorner.
        /// </summary>
        public HuddleLineInputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }

        /// <summary>
        /// Adds an edit mode and a runtime-edit flag, both passed on to the base constructor; the
        /// local setup is unchanged.
        /// </summary>
        public HuddleLineInputVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal,
                                    bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();

        }

        /// <summary>
        /// Full overload that also hands the communication manager, kernel, room and config objects
        /// to the base, then does the same local setup as the other overloads.
        /// </summary>
        public HuddleLineInputVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference,
                                    EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false,
                                    bool allowExpandingGroups = false) : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Setup shared by every constructor. It hooks channel and signal generator events, creates
        /// the view, and switches on meters for the reference when they are available. Dispose
        /// removes each hook added here.
        /// </summary>
        private void InitializeContructor()
        {
            // Tracks later additions to and removals from the channel list so that the channel
            // change hook follows the list.
            _channels.CollectionChanged += _channels_CollectionChanged;

            // The foreach does an explicit cast of each underlying object to CHuddleLineInput, so
            // any other object type throws here.
            foreach (CHuddleLineInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged += channel_PropertyChanged;
                channel.SignalGenerator.PropertyChanged += SignalGenerator_PropertyChanged;
            }

            // The view binds to this instance. Its viewBox then becomes the element the adorner is
            // placed against.
            _vChannel = new HuddleLineInput { DataContext = this };

            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            AdornedLocationElement = (_vChannel as HuddleLineInput).viewBox;

            // Load specific settings
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleLineInput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CHuddleLineInput).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Reverses InitializeContructor. It switches meters and audio presence off on the
        /// reference first, then removes every event hook, and finally lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unload specific settings
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleLineInput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CHuddleLineInput).AudioPresence.Enable = false;
            }

            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= property_PropertyChanged;

            // Unhooks every channel still in the list; channels removed earlier already lost the
            // channel handler in _channels_CollectionChanged.
            foreach (CHuddleLineInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.PropertyChanged -= channel_PropertyChanged;
                channel.SignalGenerator.PropertyChanged -= SignalGenerator_PropertyChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before Reference switches to another channel and turns metering off on the outgoing
        /// reference. It pairs with ReferenceChanged, which turns metering on for the new one.
        /// </summary>
        protected override void ReferenceChanging()
        {
            // Unload specific settings
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleLineInput).MetersEnable = false;
                (Reference?.GetRoomRObject() as CHuddleLineInput).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Runs after Reference has been replaced and enables meter and audio-presence reporting on
        /// the new reference, which PostGainMeterLevel and AudioPresenceValue read.
        /// </summary>
        protected override void ReferenceChanged()
        {
            // Load specific settings
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CHuddleLineInput).MetersEnable = true;
                (Reference?.GetRoomRObject() as CHuddleLineInput).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// New items get channel_PropertyChanged and removed items lose it. For a Reset
        /// notification both item lists are null, so nothing is hooked or unhooked.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CHuddleLineInput item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged += channel_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (CHuddleLineInput item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged -= channel_PropertyChanged;
                }
            }
        }

        #endregion

        #region PropertyBase events

        /// <summary>
        /// Forwards name and live-status changes of the underlying property object under the same
        /// names, so bindings on this view model update.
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
        /// A change to any of the listed generator settings re-raises SigGenEnabled and
        /// SignalGeneratorIndeterminate. The flag set around the switch keeps the setters from
        /// writing back during those notifications.
        /// </summary>
        private void SignalGenerator_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                case "Frequency":
                case "SweepRate":
                case "Amplitude":
                case "SignalGeneratorType":
                case "SweepStartFrequency":
                case "SweepRepeat":
                case "SweepEndFrequency":
                case "SweepIncrementFrequency":
                    RaisePropertyChanged("SigGenEnabled");
                    RaisePropertyChanged("SignalGeneratorIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Turns a channel's change into this view model's notifications, with _remoteChange held
        /// true for the whole switch.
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
                // The three gain values are raised together because GainIndeterminate compares all
                // three and RangeIndeterminate compares the two bounds, so a change to any one can
                // flip them.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
                    RaisePropertyChanged("RangeIndeterminate");
                    break;
                // An empty property name tells WPF bindings that every property may have changed,
                // so the whole view reads its values again.
                case "EditMode":
                    RaisePropertyChanged(string.Empty);
                    break;
                // The meter and presence names match this class's properties, so the incoming name
                // is forwarded unchanged.
                case "PostGainMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "HuddleLineInput":
                    RaisePropertyChanged(string.Empty);
                    break;
            }

            // Cleared after the notifications so later user edits are written through again.
            _remoteChange = false;
        }

        #endregion

        #region Mute Bindings

        /// <summary>
        /// Reads the reference's mute. A write goes one of three ways: in group edit mode to the
        /// reference tagged with the group, with auto-apply to every selected channel, and
        /// otherwise to the reference alone.
        /// </summary>
        public EActiveState Mute
        {
            get { return ReferenceMute(); }
            set
            {
                // Update the reference only when remote change is false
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
        /// True when any channel's mute byte differs from the first channel's. An empty or
        /// single-channel selection gives false. Example: mutes 1, 1, 0 return true when the third
        /// channel is reached.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool isFirst = true;
                byte commonMute = 0;

                foreach (CHuddleLineInput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        commonMute = channel.Mute;
                        isFirst = false;
                    }

                    if (channel.Mute != commonMute)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Converts the reference's stored mute byte into an EActiveState through the shared
        /// helper.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CHuddleLineInput).Mute);
        }

        /// <summary>
        /// Converts the value once, then writes the same byte to every selected channel, including
        /// the reference if it is in the list.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CHuddleLineInput).Mute = mute;
            }
        }

        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CHuddleLineInput).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// The group ID and channel name sit on the reference only for this one write and are then
        /// cleared to 0 and empty, so no other write carries the group identity. Keep the order:
        /// set the tag, write, then clear.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CHuddleLineInput).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion
        
        #region Gain Bindings 

        /// <summary>
        /// Same three-way routing as Mute: the group tag, all channels when auto-apply is on, or
        /// the reference alone.
        /// </summary>
        public decimal Gain
        {
            get { return ReferenceGain(); }
            set
            {
                // Update the reference only when remote change is false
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
        
        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CHuddleLineInput).Gain;
        }

        private void SetCommonGain(decimal value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CHuddleLineInput).Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleLineInput).Gain = value;
        }

        /// <summary>
        /// Same tag, write, clear sequence as SetGroupMute, applied to the gain.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CHuddleLineInput).Gain = value;
            
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed bounds and step for the gain control. They do not depend on the per-channel
        /// GainMin and GainMax values below.
        /// </summary>
        public decimal Gain_Min
        {
            get
            {
                return -65.000M;
            }
        }

        public decimal Gain_Max
        {
            get
            {
                return 20.000M;
            }
        }

        public decimal Gain_Increment
        {
            get
            {
                return 0.5M;
            }
        }

        /// <summary>
        /// Upper gain limit stored on the channel, routed the same way as Gain.
        /// </summary>
        public decimal GainMax
        {
            get { return ReferenceGainMax(); }
            set
            {
                // Update the reference only when remote change is false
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

        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CHuddleLineInput).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CHuddleLineInput).GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleLineInput).GainMax = value;
        }

        /// <summary>
        /// Same tag, write, clear sequence as SetGroupMute, applied to the upper limit.
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CHuddleLineInput).GainMax = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Lower gain limit stored on the channel, routed the same way as Gain.
        /// </summary>
        public decimal GainMin
        {
            get { return ReferenceGainMin(); }
            set
            {
                // Update the reference only when remote change is false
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

        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CHuddleLineInput).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as CHuddleLineInput).GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CHuddleLineInput).GainMin = value;
        }

        /// <summary>
        /// Same tag, write, clear sequence as SetGroupMute, applied to the lower limit.
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CHuddleLineInput).GainMin = value;
            
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        public bool GainIndeterminate { get { return GetGainIndeterminate(); } }

        /// <summary>
        /// Takes gain, minimum and maximum from the first channel and returns true as soon as a
        /// later channel differs in any of them. With no channels the loop never runs and the
        /// result is false. Example: equal gains 0 and 0 with maxima 20 and 10 give true.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool isFirst = true;
            decimal gain = 0;
            decimal gainMin = 0;
            decimal gainMax = 0;

            foreach (CHuddleLineInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (isFirst)
                {
                    gain = channel.Gain;
                    gainMin = channel.GainMin;
                    gainMax = channel.GainMax;
                    isFirst = false;
                }

                if (channel.Gain != gain || channel.GainMin != gainMin || channel.GainMax != gainMax)
                    return true;
            }

            return false;
        }

        public bool RangeIndeterminate { get { return GetRangeIndeterminate(); } }

        /// <summary>
        /// Same first-channel comparison as GetGainIndeterminate, but over the two bounds only, so
        /// channels with different gains and equal ranges give false.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            bool isFirst = true;
            decimal gainMax = 0;
            decimal gainMin = 0;

            foreach (CHuddleLineInput channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (isFirst)
                {
                    gainMax = channel.GainMax;
                    gainMin = channel.GainMin;
                    isFirst = false;
                }

                if (channel.GainMax != gainMax || channel.GainMin != gainMin)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Groups and single channels use different application brushes, looked up in
        /// Application.Current resources on every read.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                return _propertyType == EPropertyType.Group ?
                    (Brush)System.Windows.Application.Current.Resources["LineInputGroupColorBrush"] :
                    (Brush)System.Windows.Application.Current.Resources["LineInputColorBrush"];
            }
        }



        #endregion

        #region Meter Bindings

        /// <summary>
        /// Post-gain level of the reference's meter. It refreshes when the channel reports
        /// PostGainMeterLevel, and metering is only switched on when meters are available.
        /// </summary>
        public decimal PostGainMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CHuddleLineInput).PostGainMeter.Level; }
        }

        /// <summary>
        /// Casts the reference's raw presence value to EAudioPresenceValue; it refreshes through
        /// the AudioPresenceValue change forwarded from the channel.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CHuddleLineInput).AudioPresence.PresenceValue; }
        }

        /// <summary>
        /// Clip threshold 0.5 below the meter maximum: a MaxValue of 20 gives 19.5. It is re-raised
        /// whenever MaxValue is set.
        /// </summary>
        public decimal ClipValue { get { return MaxValue - 0.5M; } }

        /// <summary>
        /// The setter notifies even when the value is unchanged, and also notifies ClipValue
        /// because that value is derived from this one.
        /// </summary>
        public decimal MaxValue
        {
            get { return _maxValue; }

            set
            {
                _maxValue = value;
                RaisePropertyChanged("MaxValue");
                RaisePropertyChanged("ClipValue");
            }
        }

        public decimal MinValue
        {
            get { return _minValue; }
            set
            {
                _minValue = value;
                RaisePropertyChanged("MinValue");
            }
        }

        #endregion
        
        #region Signal Generator Bindings

        /// <summary>
        /// Fetches the signal generator wrapper from the kernel's live-tools wrapper on first use.
        /// It returns null while Kernel is null. If the live-tools wrapper is missing, nothing is
        /// cached and the next read tries again.
        /// </summary>
        public RoomRWrappers.WSignalGenerator SigGenWrapper
        {
            get
            {
                if (_sigGenWrapper == null)
                {
                    if (Kernel == null)
                        return null;

                    var ltKWrapper = Kernel.LiveToolsKernelWrapper;

                    if (ltKWrapper != null)
                        _sigGenWrapper = ltKWrapper.SignalGenerator;
                }

                return _sigGenWrapper;
            }
        }

        /// <summary>
        /// True only when the reference's generator enable byte is 1. Writes convert the bool to a
        /// byte and use the same three-way routing as Mute.
        /// </summary>
        public bool SigGenEnabled
        {
            get { return ReferenceSigGenEnabled(); }
            set
            {
                // Update the reference only when remote change is false
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupSigGenEnabled(value);
                    else if (IsAutoApply)
                        SetCommonSigGenEnabled(value);
                    else
                        SetReferenceSigGenEnabled(value);
                }
            }
        }

        /// <summary>
        /// Same first-channel comparison as MuteIndeterminate, applied to each channel's signal
        /// generator enable byte; an empty selection gives false.
        /// </summary>
        public bool SigGenEnabledIndeterminate
        {
            get
            {
                // Init the check
                bool isFirst = true;
                byte sigGenEnabled = 0;

                // Check all the channel
                foreach (IWPropertyChannel channel in _channels)
                {
                    // Get the reference of the signal generator interface
                    // -> all line inputs must implement this interface, 
                    // so no need to check it again
                    var sigGen = (channel.GetRoomRObject() as IHaveRSignalGenerator);

                    // Get the first value to compare with
                    if (isFirst)
                    {
                        sigGenEnabled = sigGen.SignalGenerator.Enable;
                        isFirst = false;
                    }

                    // Compare with the first value
                    if (sigGen.SignalGenerator.Enable != sigGenEnabled)
                        return true;
                }

                return false;
            }
        }

        private bool ReferenceSigGenEnabled()
        {
            return (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable == 1;
        }

        /// <summary>
        /// Converts the value once and writes the same enable byte to every selected channel's
        /// generator.
        /// </summary>
        private void SetCommonSigGenEnabled(bool value)
        {
            byte sigGenEnabled = PropertyChannels.Helpers.Common.BoolToByte(value);
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = sigGenEnabled;
            }
        }

        private void SetReferenceSigGenEnabled(bool value)
        {
            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
        }

        /// <summary>
        /// Same tag, write, clear sequence as SetGroupMute, applied to the generator enable byte.
        /// </summary>
        private void SetGroupSigGenEnabled(bool value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable = PropertyChannels.Helpers.Common.BoolToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Compares the enable, frequency, amplitude and generator type of each channel with the
        /// first channel; sweep settings are not compared. The first type is held as the enum and
        /// cast back to int for the comparison.
        /// </summary>
        public bool SignalGeneratorIndeterminate
        {
            get
            {
                bool isFirst = true;
                byte enable = 0;
                decimal frequency = 0;
                decimal amplitude = 0;
                ESignalGeneratorType signalGeneratorType = default(ESignalGeneratorType);

                foreach (IWPropertyChannel channel in _channels)
                {
                    var sigGen = (channel.GetRoomRObject() as IHaveRSignalGenerator);

                    if (isFirst)
                    {
                        enable = sigGen.SignalGenerator.Enable;
                        frequency = sigGen.SignalGenerator.Frequency;
                        amplitude = sigGen.SignalGenerator.Amplitude;
                        signalGeneratorType = (ESignalGeneratorType)sigGen.SignalGenerator.SignalGeneratorType;
                        isFirst = false;
                    }

                    if (sigGen.SignalGenerator.Enable != enable || sigGen.SignalGenerator.Frequency != frequency ||
                        sigGen.SignalGenerator.Amplitude != amplitude || sigGen.SignalGenerator.SignalGeneratorType != (int)signalGeneratorType)
                        return true;
                }

                return false;
            }
        }
        
        /// <summary>
        /// Hides the signal generator controls for group entries and shows them otherwise.
        /// </summary>
        public bool IsSigGenVisible
        {
            get { return _propertyType == EPropertyType.Group ? false : true; }
        }

        #endregion

        #region Command Bindings

        /// <summary>
        /// Built on first access. Its can-execute check limits it to selections of two or more
        /// channels.
        /// </summary>
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                    _applyRefGainCommand = new RelayCommand(param => { ExecuteApplyRefGainCommand(param); }, param => CanApplyRefGainCommand(param));

                return _applyRefGainCommand;
            }
        }
        /// <summary>
        /// Copies the reference's gain and range to the selection. In group edit mode the
        /// reference's own values are written back onto it while it carries the group tag;
        /// otherwise every channel in the list receives the three values. GainIndeterminate is
        /// raised afterwards because these writes change what it compares.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();

            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // With no channels the group write is skipped, and the tag is never set.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;

                    (Reference?.GetRoomRObject() as CHuddleLineInput).Gain = (Reference?.GetRoomRObject() as CHuddleLineInput).Gain;
                    (Reference?.GetRoomRObject() as CHuddleLineInput).GainMax = (Reference?.GetRoomRObject() as CHuddleLineInput).GainMax;
                    (Reference?.GetRoomRObject() as CHuddleLineInput).GainMin = (Reference?.GetRoomRObject() as CHuddleLineInput).GainMin;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CHuddleLineInput channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = (Reference?.GetRoomRObject() as CHuddleLineInput).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CHuddleLineInput).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CHuddleLineInput).GainMin;
                }
            }
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Enabled only when two or more channels are selected.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                    _applyRefMuteCommand = new RelayCommand(param => { ExecuteApplyRefMuteCommand(param); }, param => CanApplyRefMuteCommand(param));

                return _applyRefMuteCommand;
            }
        }
        /// <summary>
        /// Mute counterpart of ExecuteApplyRefGainCommand. Group mode writes the reference's mute
        /// back under the group tag; otherwise every channel receives the reference's mute byte.
        /// MuteIndeterminate is raised afterwards.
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

                    (Reference?.GetRoomRObject() as CHuddleLineInput).Mute = (Reference?.GetRoomRObject() as CHuddleLineInput).Mute;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (IWPropertyChannel channel in _channels)
                {
                    (channel.GetRoomRObject() as CHuddleLineInput).Mute = (Reference?.GetRoomRObject() as CHuddleLineInput).Mute;
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefSignalGeneratorCommand
        {
            get
            {
                if (_applyRefSignalGeneratorCommand == null)
                    _applyRefSignalGeneratorCommand = new RelayCommand(param => { ExecuteApplyRefSignalGeneratorCommand(param); }, param => CanApplyRefSignalGeneratorCommand(param));

                return _applyRefSignalGeneratorCommand;
            }
        }
        /// <summary>
        /// Copies the type, enable, frequency and amplitude from the reference's generator to every
        /// channel, leaving sweep settings as they are. No notification is raised here, so the view
        /// refreshes through the generator change handler.
        /// </summary>
        private void ExecuteApplyRefSignalGeneratorCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                var lineInput = (channel.GetRoomRObject() as IHaveRSignalGenerator);

                lineInput.SignalGenerator.SignalGeneratorType = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.SignalGeneratorType;
                lineInput.SignalGenerator.Enable = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Enable;
                lineInput.SignalGenerator.Frequency = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Frequency;
                lineInput.SignalGenerator.Amplitude = (Reference?.GetRoomRObject() as IHaveRSignalGenerator).SignalGenerator.Amplitude;
            }
        }

        public bool CanApplyRefSignalGeneratorCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Always executable. The parameter is expected to be the control the properties dialog is
        /// placed against.
        /// </summary>
        public ICommand SignalGeneratorPropertiesCommand
        {
            get
            {
                return _signalGeneratorPropertiesCommand ?? (_signalGeneratorPropertiesCommand = new RelayCommand(param => { ShowSignalGeneratorProperties(param); }, param => true));
            }
        }

        /// <summary>
        /// Does nothing without a parameter. Otherwise it builds a SignalGeneratorVM for the
        /// reference with the current auto-apply setting, edit mode and layout context. This view
        /// model does not keep that instance.
        /// </summary>
        private void ShowSignalGeneratorProperties(object e)
        {
            if (e == null) return;

            var lb = e as Control;
            var propertyDialog = new SignalGeneratorVM(_propertyBase, AdornedLocationElement, lb, Reference, IsAutoApply, EditMode, Context);
        }
        #endregion
    }
}

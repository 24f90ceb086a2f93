/*
 * Backs a WPF panel for USB transmit channels: it shows mute, gain, gain limits, meter level and
 * audio presence read from the Reference channel's room object, and sends edits to the group, to
 * every channel in _channels, or to Reference alone. The constructors subscribe to the property
 * base, to the channel collection and to each channel's room object, build the UsbTransmit view
 * bound to this instance, and turn metering on; Dispose and ReferenceChanging turn metering off
 * again. Model change notifications are raised again under view-model property names while
 * _remoteChange stops the setters from writing back. Two commands copy the Reference values onto
 * the other channels.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using System;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.ViewModel
{
    using Common = PropertyChannels.Helpers.Common;

    /// <summary>
    /// View model for one USB transmit channel or a set of them: _channels holds the channels being
    /// edited and Reference is the one whose values are shown; every room object is cast to
    /// CUsbTransmit.
    /// </summary>
    public class UsbTransmitVM : PropertyBaseVM
    {
        /// <summary>
        /// True only while channel_PropertyChanged is raising notifications for a model change; the
        /// Mute, Gain, GainMin and GainMax setters ignore values while it is set, so values the
        /// bindings push back are not written to the channels again.
        /// </summary>
        private bool _remoteChange = false;

        /// <summary>
        /// Created on the first read of ApplyRefGainCommand and reused afterwards.
        /// </summary>
        private ICommand _applyRefGainCommand;

        /// <summary>
        /// Created on the first read of ApplyRefMuteCommand and reused afterwards.
        /// </summary>
        private ICommand _applyRefMuteCommand;

        #region Constructors, Destructors & Methods

        /// <summary>
        /// Fixes the layout to Dialog, while the other constructors take the layout as a parameter
        /// that defaults to Adorner.
        /// </summary>
        public UsbTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // Context is set before InitializeContructor because that method reads it to choose
            // the view's margin and alignment.
            Context = EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        public UsbTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        public UsbTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Passes the managers, kernel, rooms, configuration and the group expansion flag to the
        /// base; the rest of the setup matches the other constructors.
        /// </summary>
        public UsbTransmitVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase,
                            IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Shared tail of every constructor: subscribes to the channel collection and to each
        /// channel present now, creates the view, places it for dialog use, records the adorner
        /// anchor, and starts metering on Reference when meters are available.
        /// </summary>
        private void InitializeContructor()
        {
            // PATTERN OBSERVER
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // Channels already in _channels get their handler here; channels added later are
            // picked up by _channels_CollectionChanged.
            foreach (CUsbTransmit element in _channels.Select(p => p.GetRoomRObject()))
                element.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
            // END PATTERN OBSERVER

            _vChannel = new UsbTransmit { DataContext = this };
            // The dialog layout leaves a 10-unit gap below the view and pins it to the left edge.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The view's viewBox element is recorded as the anchor for adorner placement.
            AdornedLocationElement = (_vChannel as UsbTransmit).viewBox;

            // Meters and audio presence are switched on only for Reference, because
            // OutputMeterLevel and AudioPresenceValue read from it alone; ReferenceChanging,
            // ReferenceChanged and Dispose switch them off and on in step.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbTransmit).MetersEnable = true;
                (Reference?.GetRoomRObject() as CUsbTransmit).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Turns Reference's metering off before dropping the subscriptions, then lets the base
        /// finish disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbTransmit).MetersEnable = false;
                (Reference?.GetRoomRObject() as CUsbTransmit).AudioPresence.Enable = false;
            }

            // PATTERN OBSERVER
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            // Removing with a newly created delegate works because delegates to the same instance
            // method on the same target compare equal.
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            // Only channels still in _channels are unsubscribed here; channels removed earlier
            // lost their handler when the collection reported them.
            foreach (CUsbTransmit element in _channels.Select(p => p.GetRoomRObject()))
                element.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
            // END PATTERN OBSERVER

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs while the old Reference is still set, so metering stops on the channel being left.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbTransmit).MetersEnable = false;
                (Reference?.GetRoomRObject() as CUsbTransmit).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Runs once the new Reference is in place, so metering restarts on the channel now shown.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbTransmit).MetersEnable = true;
                (Reference?.GetRoomRObject() as CUsbTransmit).AudioPresence.Enable = true;
            }
        }

        // PATTERN OBSERVER
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Keeps channel subscriptions in step with the collection: listed new items gain the
            // handler and listed old items lose it; a Replace carries both lists and goes through
            // both branches.
            if (e.NewItems != null)
                foreach (CUsbTransmit element in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    element.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);

            if (e.OldItems != null)
                foreach (CUsbTransmit element in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    element.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
        }

        /// <summary>
        /// Forwards Name and LiveStatus changes of the property base under the same names; any
        /// other name is ignored.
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
        /// Turns a change on any subscribed channel's room object into view-model notifications;
        /// the shown values come from Reference, but the indeterminate flags depend on every
        /// channel, so changes on any channel matter.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The flag makes the setters ignore values written back while these notifications run;
            // it is cleared once they are done.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                // A change to any one of the three gain values can change the mixed-value state,
                // so all gain-related names are raised together.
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
                case "OutputMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "UsbTransmit":
                    // An empty property name tells WPF bindings that every property may have
                    // changed, which suits a change reported for the whole UsbTransmit object.
                    RaisePropertyChanged(string.Empty);
                    break;
            }

            _remoteChange = false;
        }
        // END PATTERN OBSERVER

        #endregion Constructors, Destructors & Methods

        #region Properties

        #region MUTE

        /// <summary>
        ///     Mute maintenance is handled differently depending on the executing mode.
        /// </summary>		
        public EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }
            // Routing shared by Mute, Gain, GainMin and GainMax: a group panel in an edit mode
            // makes one write through Reference tagged with the group; otherwise IsAutoApply
            // decides between all channels and Reference alone.
            set
            {
                if (!_remoteChange)
                {
                    // Group edits are routed to the group only in an edit mode. With
                    // EEditMode.Normal a group panel behaves like a plain selection.
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupMute(value);
                    else
                    {
                        // With IsAutoApply false, the other channels keep their values until
                        // ApplyRefMuteCommand copies Reference onto them.
                        if (IsAutoApply)
                            SetCommonMute(value);
                        else
                            SetReferenceMute(value);
                    }
                }
            }
        }

        public bool MuteIndeterminate
        {
            get
            {
                // True as soon as any channel's Mute byte differs from the first channel's; with
                // zero or one channel the result is false. For mutes 1, 1, 0 the loop stores 1,
                // matches the second channel and returns true at the third.
                Boolean first = true;
                Byte tmpMute = 0;

                foreach (CUsbTransmit element in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        tmpMute = element.Mute;
                        first = false;
                    }
                    else
                    {
                        if (element.Mute != tmpMute)
                            return true;
                    }
                }

                return false;
            }
        }

        private EActiveState ReferenceMute()
        {
            // Common here is the PropertyChannels.Helpers.Common alias declared at the top of the
            // namespace; it converts the raw Mute byte into the check-box state.
            return Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CUsbTransmit).Mute);
        }

        private void SetCommonMute(EActiveState value)
        {
            // Converted once, so every channel receives the same byte.
            Byte muteValue = Common.ActiveStateToByte(value);
            foreach (CUsbTransmit channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Mute = muteValue;
        }

        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CUsbTransmit).Mute = Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Stamps Reference with the group's name and ID only for the duration of the write, then
        /// resets them to an empty name and 0, so later writes through Reference carry no group
        /// identity.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;

            (Reference?.GetRoomRObject() as CUsbTransmit).Mute = Common.ActiveStateToByte(value);

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion MUTE

        #region GAIN

        /// <summary>
        ///     Gain maintenance is handled differently depending on the chosen mode.
        /// </summary>		
        public Decimal Gain
        {
            get
            {
                // Shows Reference's gain only; when the channels disagree, GainIndeterminate
                // reports it.
                return ReferenceGain();
            }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupGain(value);
                    else
                    {
                        if (IsAutoApply)
                            SetCommonGain(value);
                        else
                            SetReferenceGain(value);
                    }
                }
            }
        }

        private Decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CUsbTransmit).Gain;
        }

        private void SetCommonGain(decimal value)
        {
            foreach (CUsbTransmit channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Gain = value;
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CUsbTransmit).Gain = value;
        }

        /// <summary>
        /// Same stamp, write and reset sequence as SetGroupMute, with the ID set before the name.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CUsbTransmit).Gain = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed bounds for the view, independent of the channel's own GainMin and GainMax: from
        /// -65 to 20 in steps of 0.5 gives 85 / 0.5 = 170 steps, or 171 settable values.
        /// </summary>
        public Decimal Gain_Min
        {
            get
            {
                return -65.000M;
            }
        }
        public Decimal Gain_Max
        {
            get
            {
                return 20.000M;
            }
        }
        public Decimal Gain_Increment
        {
            get
            {
                return 0.500M;
            }
        }

        public Boolean GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }

        /// <summary>
        /// True when any channel differs from the first in Gain, GainMin or GainMax. For two
        /// channels with gain 0 and minima -10 and -20, it returns true at the second channel
        /// because of the minimum alone; zero or one channel gives false.
        /// </summary>
        private Boolean GetGainIndeterminate()
        {
            Boolean first = true;

            Decimal tmpGain = 0.0M;
            Decimal tmpMin = 0.0M;
            Decimal tmpMax = 0.0M;

            foreach (CUsbTransmit element in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    tmpGain = element.Gain;
                    tmpMin = element.GainMin;
                    tmpMax = element.GainMax;
                    first = false;
                }
                else
                {
                    if (element.Gain != tmpGain ||
                        element.GainMin != tmpMin ||
                        element.GainMax != tmpMax)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        ///     Gain Min maintenance is handled differently depending on the chosen mode.
        /// </summary>
        public Decimal GainMin
        {
            get
            {
                return ReferenceGainMin();
            }
            // Follows the same routing as the Mute setter, writing GainMin instead.
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupGainMin(value);
                    else
                    {
                        if (IsAutoApply)
                            SetCommonGainMin(value);
                        else
                            SetReferenceGainMin(value);
                    }
                }
            }
        }

        private Decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CUsbTransmit).GainMin;
        }
        private void SetCommonGainMin(decimal value)
        {
            foreach (CUsbTransmit channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMin = value;
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CUsbTransmit).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CUsbTransmit).GainMin = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }


        /// <summary>
        ///     Gain Max maintenance is handled differently depending on the chosen mode.
        /// </summary>		
        public Decimal GainMax
        {
            get
            {
                return ReferenceGainMax();
            }
            // Follows the same routing as the Mute setter, writing GainMax instead.
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupGainMax(value);
                    else
                    {
                        if (IsAutoApply)
                            SetCommonGainMax(value);
                        else
                            SetReferenceGainMax(value);
                    }
                }
            }
        }

        private Decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CUsbTransmit).GainMax;
        }
        private void SetCommonGainMax(decimal value)
        {
            foreach (CUsbTransmit channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMax = value;
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CUsbTransmit).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;

            (Reference?.GetRoomRObject() as CUsbTransmit).GainMax = value;

            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion GAIN

        /// <summary>
        ///     Define the box color.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                // Group panels and single channels take different brushes from the application
                // resources; the lookup runs on every read.
                if (_propertyType == EPropertyType.Group)
                    return (Brush)(Application.Current.Resources["USBTxGroupColorBrush"]);
                else
                    return (Brush)(Application.Current.Resources["USBTxColorBrush"]);
            }
        }

        public Decimal OutputMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CUsbTransmit).OutputMeter.Level;
            }
        }

        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                // The model's presence value is cast directly to EAudioPresenceValue.
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CUsbTransmit).AudioPresence.PresenceValue;
            }
        }

        /// <summary>
        /// Always false for this channel type.
        /// </summary>
        public Boolean IsSettingAvailable => false;

        #region COMMANDS
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                    _applyRefGainCommand = new RelayCommand(param => ExecuteApplyRefGainCommand(param), param => CanApplyRefGainCommand(param));
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// In group edit mode, assigns Reference's Gain, GainMax and GainMin back to themselves, so
        /// each setter runs again while the group identity is stamped on Reference. Otherwise it
        /// copies the three values from Reference to every channel, Reference included. The
        /// mixed-value flag is raised at the end.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();

            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // An empty channel list writes nothing, and the group stamp is not applied.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;

                    (Reference?.GetRoomRObject() as CUsbTransmit).Gain = (Reference?.GetRoomRObject() as CUsbTransmit).Gain;
                    (Reference?.GetRoomRObject() as CUsbTransmit).GainMax = (Reference?.GetRoomRObject() as CUsbTransmit).GainMax;
                    (Reference?.GetRoomRObject() as CUsbTransmit).GainMin = (Reference?.GetRoomRObject() as CUsbTransmit).GainMin;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Reference is read again for each value and each channel, in the order Gain,
                // GainMax, GainMin.
                foreach (CUsbTransmit element in _channels.Select(p => p.GetRoomRObject()))
                {
                    element.Gain = (Reference?.GetRoomRObject() as CUsbTransmit).Gain;
                    element.GainMax = (Reference?.GetRoomRObject() as CUsbTransmit).GainMax;
                    element.GainMin = (Reference?.GetRoomRObject() as CUsbTransmit).GainMin;
                }
            }
            // Raised explicitly because, outside group mode, the channels now carry Reference's
            // values.
            RaisePropertyChanged("GainIndeterminate");
        }

        public bool CanApplyRefGainCommand(object e)
        {
            // Copying needs at least two channels; with a single channel there is nothing else to
            // copy to.
            return (_channels.Count > 1);
        }


        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                    _applyRefMuteCommand = new RelayCommand(param => ExecuteApplyRefMuteCommand(param), param => CanApplyRefMuteCommand(param));
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Mute counterpart of ExecuteApplyRefGainCommand: in group edit mode it assigns
        /// Reference's Mute back to itself under the group stamp; otherwise it copies Reference's
        /// Mute byte to every channel.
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

                    (Reference?.GetRoomRObject() as CUsbTransmit).Mute = (Reference?.GetRoomRObject() as CUsbTransmit).Mute;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CUsbTransmit element in _channels.Select(p => p.GetRoomRObject()))
                {
                    // Reference's Mute is read again for each channel.
                    element.Mute = (Reference?.GetRoomRObject() as CUsbTransmit).Mute;
                }
            }
            // Raised explicitly because the mixed-mute state may have changed after the copy.
            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            // Same rule as the gain command: the command is enabled only with more than one
            // channel.
            return (_channels.Count > 1);
        }

        #endregion

        #endregion Properties
    }
}

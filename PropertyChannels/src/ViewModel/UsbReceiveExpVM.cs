/*
 * Backs a USB receive channel's property panel, which can cover one channel or a group. It builds
 * a View.UsbReceive with itself as DataContext and relays change events from the property base and
 * the channels to the view as bindable properties. Each user edit of mute, gain, gain minimum or
 * gain maximum goes one of three ways: a group-tagged write through Reference, a write to every
 * channel when auto-apply is on, or a write to Reference alone. The _remoteChange flag, set while
 * channel events are relayed, blocks setters from writing values back. Metering on the reference's
 * room object is switched on at construction and when a new reference arrives, and off on dispose
 * and before a reference change.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using PropertyChannels.Enumerations;
using PropertyChannels.View;
using PropertyChannels.Interfaces;
using PropertyChannels.Helpers;
using C1_WPFControlsLibrary.ControlsCommon;
using RmrProtocol_V10;
using Model;
using Model.Interfaces;
using Common.Helpers;

namespace PropertyChannels.ViewModel
{
    public class UsbReceiveExpVM : PropertyBaseVM
    {
        /// <summary>
        /// True only while channel_PropertyChanged is relaying a channel event, so a setter run
        /// during that window writes nothing back to the channels.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// The command fields below start null and are built on first access to their property, so
        /// each view model holds one instance of each.
        /// </summary>
        private ICommand _applyRefGainCommand;
        private ICommand _applyRefMuteCommand;
        private ICommand _showDevPropsCommand;

        /// <summary>
        /// Always uses the Dialog layout, whatever context other overloads default to. Like every
        /// overload, it hooks the property base before InitializeContructor runs.
        /// </summary>
        public UsbReceiveExpVM(Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            Context = EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// Same as the first overload, but the layout context is chosen by the caller and defaults
        /// to Adorner.
        /// </summary>
        public UsbReceiveExpVM(Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// Also passes the edit mode and the runtime-edit flag on to the base class.
        /// </summary>
        public UsbReceiveExpVM(Interfaces.IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }
        /// <summary>
        /// Hands the communication and kernel managers and the room and config objects to the base
        /// class. It then does the same context setup and event wiring as the other overloads.
        /// </summary>
        public UsbReceiveExpVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Shared tail of every constructor, so it assumes _channels and Context are already set.
        /// It subscribes to every channel present now, and later additions through
        /// CollectionChanged. It then creates the view, applies the Dialog layout tweaks and turns
        /// on metering.
        /// </summary>
        private void InitializeContructor()
        {
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            foreach (IWPropertyChannel channel in _channels)
            {
                // Here the handler is attached to the IWPropertyChannel wrapper itself, and
                // Dispose detaches it from the same objects.
                channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
            }
            // The view binds straight to this instance, so every RaisePropertyChanged name below
            // must match a binding path in View.UsbReceive.
            _vChannel = new View.UsbReceive() { DataContext = this };

            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                // A Dialog layout gets a 10-unit bottom margin and left alignment. Other contexts
                // keep the view's own defaults.
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The view's viewBox is the element that adorner placement is measured against.
            AdornedLocationElement = (_vChannel as View.UsbReceive).viewBox;

            // Meters and audio-presence reports are turned on only for the reference's room
            // object, not for every channel in the group.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbReceiveExp).MetersEnable = true;
                (Reference?.GetRoomRObject() as CUsbReceiveExp).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Turns off metering first, while Reference is still usable, then removes every handler
        /// added in construction, and only then lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbReceiveExp).MetersEnable = false;
                (Reference?.GetRoomRObject() as CUsbReceiveExp).AudioPresence.Enable = false;
            }

            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            foreach (IWPropertyChannel channel in _channels)
            {
                channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the reference is replaced and turns off metering on the one still held, so
        /// the outgoing object stops metering.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbReceiveExp).MetersEnable = false;
                (Reference?.GetRoomRObject() as CUsbReceiveExp).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Counterpart of ReferenceChanging that turns metering on at the reference now held.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CUsbReceiveExp).MetersEnable = true;
                (Reference?.GetRoomRObject() as CUsbReceiveExp).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Each added or removed item is cast to IWPropertyChannel and mapped to its room object,
        /// which must be a CUsbReceiveExp or the foreach cast throws. A Replace action fills both
        /// lists, so the new item gains a handler and the old one loses it.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CUsbReceiveExp channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }
            if (e.OldItems != null)
            {
                foreach (CUsbReceiveExp channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                   channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Only Name and LiveStatus are passed on from the property base. Any other property name
        /// is ignored.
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
        /// Maps a channel property name to the view model names bound to it, including the derived
        /// Indeterminate flags that depend on it. Names not listed are dropped.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Held true across all the notifications below, so a binding that writes back during
            // the refresh cannot reach the Mute or Gain setters' write paths.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "NOMMode":
                    RaisePropertyChanged("NOMMode");
                    RaisePropertyChanged("NOMModeIndeterminate");
                    break;

                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;

                // A change to any of the three gain values can shift the others' validity and both
                // mixed-value flags, so all five names are refreshed together.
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

                case "InputMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;

                case "UsbReceive":
                    // An empty property name tells WPF bindings that every property changed, so a
                    // full UsbReceive change refreshes the whole view.
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            _remoteChange = false;
        }

        #region MuteMgr

        /// <summary>
        /// The getter always shows the reference channel's mute, even when other channels differ.
        /// MuteIndeterminate reports that case.
        /// </summary>
        public EActiveState Mute
        {
            set
            {
                if (!_remoteChange)
                {
                    // Group write takes priority over auto-apply. It is used only for a group
                    // outside Normal edit mode.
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
            get
            {
                return ReferenceMute();
            }
        }

        /// <summary>
        /// True when any channel's mute byte differs from the first channel's. For example, bytes
        /// 1, 1, 0 give true, and 1, 1, 1 give false. An empty channel list also gives false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte prevValue = 0;
                foreach (CUsbReceiveExp channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    // The first channel sets the baseline and is then compared with itself, which
                    // never differs.
                    if (first)
                    {
                        prevValue = channel.Mute;
                        first = false;
                    }
                    if (channel.Mute != prevValue)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        
        /// <summary>
        /// Converts the reference's mute byte into the three-state value the view binds to, through
        /// the shared Common helper.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CUsbReceiveExp).Mute);
        }

        /// <summary>
        /// The converted byte is worked out once and written to every channel's room object.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte byteValue = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            foreach (CUsbReceiveExp channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Mute = byteValue;
            }
        }

        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CUsbReceiveExp).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }
        
        /// <summary>
        /// Tags the reference with this group's name and ID only around the single mute write. It
        /// then resets them to empty and 0, so the identity does not stay on the reference for
        /// later writes.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CUsbReceiveExp).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion MuteMgr

        #region GainMgr

        /// <summary>
        /// Uses the same three-way routing as Mute. The getter reads only the reference channel.
        /// </summary>
        public decimal Gain
        {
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
            get
            {
                return ReferenceGain();
            }
        }

        private decimal ReferenceGain()
        {
            return (Reference?.GetRoomRObject() as CUsbReceiveExp).Gain;
        }

        /// <summary>
        /// Writes the same gain to every channel's room object, in _channels order.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CUsbReceiveExp channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CUsbReceiveExp).Gain = value;
        }

        /// <summary>
        /// Same tag, write, untag pattern as SetGroupMute. Only the order of setting GroupID and
        /// GroupName differs.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CUsbReceiveExp).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed slider bounds for the view, separate from the per-channel GainMin and GainMax
        /// values. With the increment below, -65 to 20 in steps of 0.5 gives 170 steps, or 171
        /// positions.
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

        /// <summary>
        /// Also true when channels share a gain but differ in their minimum or maximum, because all
        /// three values are compared.
        /// </summary>
        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }

        /// <summary>
        /// Takes the first channel's gain, minimum and maximum as the baseline and returns true at
        /// the first channel that differs in any of them. With zero or one channel it returns
        /// false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal prevValue = 0, prevGainMin = 0, prevGainMax = 0;
            foreach (CUsbReceiveExp channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    prevValue = channel.Gain;
                    prevGainMin = channel.GainMin;
                    prevGainMax = channel.GainMax;
                    first = false;
                }
                if (channel.Gain != prevValue || channel.GainMin != prevGainMin || channel.GainMax != prevGainMax)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The channel's lower gain limit, which the user can edit. It uses the same routing and
        /// _remoteChange guard as Gain.
        /// </summary>
        public decimal GainMin
        {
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
            get
            {
                return ReferenceGainMin();
            }
        }

        private decimal ReferenceGainMin()
        {
            return (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CUsbReceiveExp channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMin = value;
        }

        /// <summary>
        /// Tags, writes the minimum and untags, in the same order as SetGroupGain.
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// The channel's upper gain limit, mirroring GainMin.
        /// </summary>
        public decimal GainMax
        {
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
            get
            {
                return ReferenceGainMax();
            }
        }

        private decimal ReferenceGainMax()
        {
            return (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CUsbReceiveExp channel in _channels.Select(p => p.GetRoomRObject()))
            {
                channel.GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMax = value;
        }

        /// <summary>
        /// Writes the maximum inside the same temporary group tagging as the other group setters.
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion GainMgr

        /// <summary>
        /// Picks a separate application resource brush for groups and for single channels. Both
        /// keys must exist in Application.Current.Resources.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (Brush)Application.Current.Resources["USBRxGroupColorBrush"];
                }
                else // single
                {
                    return (Brush)Application.Current.Resources["USBRxColorBrush"];
                }
            }
        }

        /// <summary>
        /// Reads the live input meter of the reference only. It is refreshed when a channel raises
        /// InputMeterLevel.
        /// </summary>
        public decimal InputMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as CUsbReceiveExp).InputMeter.Level;
            }
        }

        /// <summary>
        /// The room object's raw presence value is cast straight to EAudioPresenceValue, so the two
        /// must share numbering.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CUsbReceiveExp).AudioPresence.PresenceValue;
            }
        }

        /// <summary>
        /// Settings are offered only for a single channel in Normal edit mode.
        /// </summary>
        public bool IsSettingAvailable
        {
            get
            {
                return EditMode == EEditMode.Normal && _propertyType == EPropertyType.Single;
            }
        }

        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    _applyRefGainCommand = new Common.RelayCommand(param => ExecuteApplyRefGainCommand(param), param => CanApplyRefGainCommand(param));
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Sets the busy cursor before writing. A group outside Normal edit mode writes the
        /// reference's own gain, maximum and minimum back to it under the group tag. Otherwise it
        /// copies the reference's three gain values to every channel, the reference included.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CUsbReceiveExp).Gain = (Reference?.GetRoomRObject() as CUsbReceiveExp).Gain;
                    (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMax = (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMax;
                    (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMin = (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CUsbReceiveExp channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    // Writes in the order gain, maximum, minimum, re-reading the reference each
                    // time, so a write to the reference itself during the loop is seen by the
                    // channels after it.
                    channel.Gain = (Reference?.GetRoomRObject() as CUsbReceiveExp).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CUsbReceiveExp).GainMin;
                }
            }
            // Refreshed by hand because the copies may have run while no channel event reached
            // channel_PropertyChanged.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// The command is enabled only when there are at least two channels to copy between.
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
                {
                    _applyRefMuteCommand = new Common.RelayCommand(param => ExecuteApplyRefMuteCommand(param), param => CanApplyRefMuteCommand(param));
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Mirrors ExecuteApplyRefGainCommand for the mute byte. It re-sends it under the group
        /// tag, or copies the reference's mute to every channel.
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
                    (Reference?.GetRoomRObject() as CUsbReceiveExp).Mute = (Reference?.GetRoomRObject() as CUsbReceiveExp).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CUsbReceiveExp channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Mute = (Reference?.GetRoomRObject() as CUsbReceiveExp).Mute;
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }

        /// <summary>
        /// Enabled under the same two-channel rule as the gain command.
        /// </summary>
        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Available only for a single channel. The lambda reads _propertyType on every check, so a
        /// later type change is reflected.
        /// </summary>
        public ICommand ShowDevPropsCommand
        {
            get
            {
                if (_showDevPropsCommand == null)
                {
                    _showDevPropsCommand = new Common.RelayCommand(param => ExecuteShowDevPropsCommand(param), param => _propertyType == EPropertyType.Single);
                }
                return _showDevPropsCommand;
            }
        }

        private void ExecuteShowDevPropsCommand(object e)
        {
            ShowDevProps(e);
        }

        /// <summary>
        /// Opens the device properties layout with this view model's kernel, room, config, property
        /// base, reference, auto-apply, edit mode and context, so both views work on the same
        /// reference.
        /// </summary>
        private void ShowDevProps(object e)
        {
            UsbExapnderDevicePropsVM usbExapnderDevicePropsVM = new UsbExapnderDevicePropsVM(Kernel, PhysicalRoom, Subroom, Config, _propertyBase, Reference, IsAutoApply, EditMode, Context);
            usbExapnderDevicePropsVM.InitializeAndShowLayout();
        }
    }
}

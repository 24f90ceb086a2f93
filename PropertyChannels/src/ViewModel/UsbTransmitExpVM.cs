/*
 * Acts as the WPF view model behind a View.UsbTransmit control and edits the Mute, Gain, GainMin
 * and GainMax of USB transmit channels. Reads come from the room object of Reference. Writes go to
 * one of three places: only that reference, every channel in _channels when IsAutoApply is set, or
 * the reference tagged with this group's name and id when a group is edited outside normal edit
 * mode. Change events from the property base and from the channels are re-raised under this
 * class's own property names, with _remoteChange set so that setter calls made meanwhile write
 * nothing. Meter and audio presence reporting on the reference is switched on at construction and
 * after a reference change, and switched off before a reference change and on dispose.
 */
using PropertyChannels.Interfaces;
using System;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using Common.Interfaces;
using Model.Interfaces;
using Common.Helpers;
using PropertyChannels.Enumerations;
using RmrProtocol_V10;
using PropertyChannels.Helpers;
using PropertyChannels.View;
using C1_WPFControlsLibrary.ControlsCommon;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using Common;
using Model;

namespace PropertyChannels.ViewModel
{
    public class UsbTransmitExpVM : PropertyBaseVM
    {
        /// <summary>
        /// True only while channel_PropertyChanged re-raises a channel's change. The Mute, Gain,
        /// GainMin and GainMax setters skip all writes while it is set, so a value arriving from a
        /// channel is not written back out to the channels.
        /// </summary>
        private bool _remoteChange;

        private ICommand _applyRefGainCommand;
        private ICommand _applyRefMuteCommand;
        private ICommand _showDevPropsCommand;

        /// <summary>
        /// Ignores any caller choice and fixes Context to Dialog. That makes InitializeContructor
        /// give the view a bottom margin of 10 and left alignment.
        /// </summary>
        public UsbTransmitExpVM(IPropertyBase propertyBase, IWPropertyChannel reference) : base(propertyBase, reference) //Dialog
        {
            Context = EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }
        public UsbTransmitExpVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner) : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }
        /// <summary>
        /// Same as the adorner overload, but also passes the edit mode and runtime-edit flag to the
        /// base.
        /// </summary>
        public UsbTransmitExpVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false) : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }
        /// <summary>
        /// Takes the communication and kernel managers, kernel, room, subroom and config from the
        /// caller instead of leaving them to the base defaults.
        /// </summary>
        public UsbTransmitExpVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false) : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Shared by every constructor and run after Context is set, because the dialog layout step
        /// reads Context. Channels present now are hooked directly, and channels added later are
        /// hooked by _channels_CollectionChanged.
        /// </summary>
        private void InitializeContructor()
        {
            _channels.CollectionChanged += _channels_CollectionChanged;
            foreach (var channel in _channels)
                ((INotifyPropertyChanged)channel).PropertyChanged += channel_PropertyChanged;

            // The view is created here with this object as its DataContext, so every binding in it
            // reads and writes the properties below.
            _vChannel = new View.UsbTransmit { DataContext = this };

            if(Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }
                
            // The view's viewBox element is the element the adorner layout is placed against.
            AdornedLocationElement = ((View.UsbTransmit)_vChannel).viewBox;

            // Switched on for the current reference only; ReferenceChanging, ReferenceChanged and
            // Dispose turn the same two flags off and on again so they stay paired with whichever
            // object is the reference.
            if (AreMetersAvailable)
            {
                ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).MetersEnable = true;
                ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Meters are switched off before the handlers are removed and before base.Dispose runs,
        /// while Reference is still reached through this object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).MetersEnable = false;
                ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).AudioPresence.Enable = false;
            }

            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= property_PropertyChanged;
            foreach (var channel in _channels)
                ((INotifyPropertyChanged)channel).PropertyChanged -= channel_PropertyChanged;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the reference is replaced, so meter and presence reporting is turned off on
        /// the outgoing reference.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).MetersEnable = false;
                ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Mirrors ReferenceChanging: the new reference gets meter and presence reporting turned
        /// on, if meters are available.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).MetersEnable = true;
                ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).AudioPresence.Enable = true;
            }
        }
        /// <summary>
        /// Hooks the room object of each added channel and unhooks that of each removed one. The
        /// direct cast throws InvalidCastException for an item whose room object is not a
        /// CUsbTransmitExp.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                    ((CUsbTransmit)(CUsbTransmitExp)((IWPropertyChannel)item).GetRoomRObject()).PropertyChanged += channel_PropertyChanged;
            }

            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                    ((CUsbTransmit)(CUsbTransmitExp)((IWPropertyChannel)item).GetRoomRObject()).PropertyChanged -= channel_PropertyChanged;
            }
        }
        /// <summary>
        /// Only Name and LiveStatus are forwarded from the property base; any other name is
        /// ignored.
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
        /// Translates a channel's change notification into this class's names. A change to any one
        /// gain value raises all the gain properties, because GainIndeterminate compares Gain,
        /// GainMin and GainMax together.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set before raising, so a binding that calls a setter during the notifications below
            // causes no write.
            _remoteChange = true;
                
            switch (e.PropertyName)
            {
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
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
                    // In WPF an empty property name tells bindings that every property of this
                    // object changed, so the whole view re-reads.
                    RaisePropertyChanged(string.Empty);
                    break;
                default:
                    break;
            }

            _remoteChange = false;
        }

        #region Public Properties

        #region Mute
        /// <summary>
        /// The getter always shows the reference's state. The setter picks one target: a group
        /// edited outside Normal mode writes group-tagged to the reference; otherwise IsAutoApply
        /// writes to every channel, and without it only the reference changes.
        /// </summary>
        public EActiveState Mute
        {
            get { return ReferenceMute(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupMute(value);
                    else
                    {
                        if (IsAutoApply)
                            SetCommonMute(value);
                        else
                            SetReferenceMute(value);
                    }
                }
            }
        }

        /// <summary>
        /// True as soon as any channel's Mute byte differs from the first channel's. For example,
        /// bytes 1, 1, 0 give true at the third channel. An empty or single-channel list gives
        /// false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool flagFirst = true;
                byte currentValue = 0;
                foreach (CUsbTransmitExp channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (flagFirst)
                    {
                        currentValue = channel.Mute;
                        flagFirst = false;
                    }
                    if (channel.Mute != currentValue)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reference?. yields null when there is no reference, and the as-cast yields null for a
        /// non-CUsbTransmitExp object; either way the Mute access then throws
        /// NullReferenceException.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState(((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Mute);
        }

        /// <summary>
        /// Converts the state once, then writes the same byte to every channel's room object.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte val = Helpers.Common.ActiveStateToByte(value);
            foreach (CUsbTransmitExp channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Mute = val;
        }

        private void SetReferenceMute(EActiveState value)
        {
            ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// The reference carries this view model's ChannelName and GroupID only during the write.
        /// It is reset to an empty name and id 0 right after, so later non-group writes go out
        /// untagged.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Mute = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion
        #region Gain
        /// <summary>
        /// Routes writes the same way as Mute: group-tagged reference, all channels, or reference
        /// only.
        /// </summary>
        public decimal Gain
        {
            get { return ReferenceGain(); }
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
        private decimal ReferenceGain()
        {
            return ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Gain;
        }

        /// <summary>
        /// Writes the value unchanged to every channel; no range check against GainMin or GainMax
        /// is made here.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CUsbTransmitExp channel in _channels.Select(p => p.GetRoomRObject()))
                channel.Gain = value;
        }

        private void SetReferenceGain(decimal value)
        {
            ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Gain = value;
        }

        /// <summary>
        /// Same tagging as SetGroupMute, but GroupID is assigned before GroupName.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed slider limits, independent of any channel's GainMin or GainMax. With -65 to 20 in
        /// steps of 0.5 the control offers 171 values.
        /// </summary>
        public decimal Gain_Min
        {
            get { return -65.0M; }
        }
        public decimal Gain_Max
        {
            get { return 20.0M; }
        }
        public decimal Gain_Increment
        {
            get { return 0.5M; }
        }

        public bool GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// Takes the first channel's Gain, GainMin and GainMax as the baseline and returns true on
        /// the first channel that differs in any of the three. For example, gains -10 and -10 with
        /// GainMax 20 and 10 give true. An empty list gives false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool flagFirst = true;
            decimal currentValue = 0.0M;
            decimal minValue = 0.0M;
            decimal maxValue = 0.0M;
            foreach (CUsbTransmitExp channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (flagFirst)
                {
                    currentValue = channel.Gain;
                    minValue = channel.GainMin;
                    maxValue = channel.GainMax;
                    flagFirst = false;
                }

                if (channel.Gain != currentValue || channel.GainMin != minValue || channel.GainMax != maxValue)
                    return true;
            }
            return false;
        }
#endregion
        #region GainMin
        /// <summary>
        /// Routes writes the same three ways as Gain, but for the lower gain limit.
        /// </summary>
        public decimal GainMin
        {
            get { return ReferenceGainMin(); }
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
        private decimal ReferenceGainMin()
        {
            return ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMin;
        }

        /// <summary>
        /// Every channel gets the same lower limit, whatever its current Gain.
        /// </summary>
        private void SetCommonGainMin(decimal value)
        {
            foreach (CUsbTransmitExp channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMin = value;
        }

        private void SetReferenceGainMin(decimal value)
        {
            ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion
        #region GainMax
        /// <summary>
        /// Routes writes the same three ways as Gain, but for the upper gain limit.
        /// </summary>
        public decimal GainMax
        {
            get { return ReferenceGainMax(); }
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
        private decimal ReferenceGainMax()
        {
            return ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMax;
        }
        
        private void SetCommonGainMax(decimal value)
        {
            foreach (CUsbTransmitExp channel in _channels.Select(p => p.GetRoomRObject()))
                channel.GainMax = value;
        }

        private void SetReferenceGainMax(decimal value)
        {
            ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }
        #endregion

        /// <summary>
        /// Groups and single channels get different brushes, looked up by key in the application
        /// resources on each read.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                    return (Brush)System.Windows.Application.Current.Resources["USBTxGroupColorBrush"];
                else
                    return (Brush)System.Windows.Application.Current.Resources["USBTxColorBrush"];
            }
        }
        /// <summary>
        /// Read from the reference's output meter; refreshed when a channel reports
        /// OutputMeterLevel.
        /// </summary>
        public decimal OutputMeterLevel
        {
            get { return ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).OutputMeter.Level; }
        }
        /// <summary>
        /// Casts the reference's raw presence value to EAudioPresenceValue without checking that it
        /// is a defined member.
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get { return (EAudioPresenceValue)((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).AudioPresence.PresenceValue; }
        }
        /// <summary>
        /// Settings are offered only for a single channel in Normal edit mode.
        /// </summary>
        public bool IsSettingAvailable
        {
            get { return EditMode == EEditMode.Normal && _propertyType == EPropertyType.Single; }
        }
        #endregion
        #region Public Commands
        /// <summary>
        /// Created on first read and cached, so every binding shares one command instance.
        /// </summary>
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                    _applyRefGainCommand = new RelayCommand(param => this.ExecuteApplyRefGainCommand(param), param => this.CanApplyRefGainCommand(param));

                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// For a group edited outside Normal mode, the reference's own Gain, GainMax and GainMin
        /// are reassigned to it while group tags are set, so the values are written again with the
        /// group's name and id. Otherwise the reference's three values are copied to every channel,
        /// in the order Gain, GainMax, GainMin. GainIndeterminate is raised at the end in both
        /// cases.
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
                    ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Gain = ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Gain;
                    ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMax = ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMax;
                    ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMin = ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CUsbTransmitExp channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Gain;
                    channel.GainMax = ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMax;
                    channel.GainMin = ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).GainMin;
                }
            }
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Copying the reference's values only matters with two or more channels, so the command is
        /// disabled below that.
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
                    _applyRefMuteCommand = new RelayCommand(param =>     this.ExecuteApplyRefMuteCommand(param), param =>       this.CanApplyRefMuteCommand(param));

                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Works like ExecuteApplyRefGainCommand but for Mute: either a group-tagged rewrite of the
        /// reference's own Mute, or a copy of it to every channel, followed by a MuteIndeterminate
        /// refresh.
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
                    ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Mute = ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (CUsbTransmitExp channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Mute = ((CUsbTransmit)Reference?.GetRoomRObject() as CUsbTransmitExp).Mute;
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Enabled only when the property type is Single.
        /// </summary>
        public ICommand ShowDevPropsCommand
        {
            get
            {
                if (_showDevPropsCommand == null)
                    _showDevPropsCommand = new RelayCommand(param => this.ExecuteShowDevPropsCommand(param), param => _propertyType == EPropertyType.Single);

                return _showDevPropsCommand;
            }
        }

        private void ExecuteShowDevPropsCommand(object e)
        {
            ShowDevProps(e);
        }

        /// <summary>
        /// Passes the current kernel, room, config, reference, auto-apply flag, edit mode and
        /// layout context to a new device-properties view model, which then builds and shows its
        /// own layout.
        /// </summary>
        private void ShowDevProps(object e)
        {
            UsbExapnderDevicePropsVM usbExpPropsVM = new UsbExapnderDevicePropsVM(Kernel, PhysicalRoom, Subroom, Config, _propertyBase, Reference, IsAutoApply, EditMode, Context);
            usbExpPropsVM.InitializeAndShowLayout();
        }
        #endregion
    }
}

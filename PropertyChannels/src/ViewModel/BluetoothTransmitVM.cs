/*
 * Drives the Bluetooth transmit channel editor. It builds the BluetoothTransmit view and exposes
 * mute, gain and gain range read from the reference channel's CBluetoothTransmit room object. User
 * writes go to that one object, to every selected channel, or to the reference stamped with a
 * group identity. Changes from the property base and from each channel are relayed as this view
 * model's own notifications, and setters ignore writes while that relay runs. Meters and audio
 * presence are switched on for the current reference and off when it changes or on dispose.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Model;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using PropertyChannels.ViewModel;
using UIServices = Common.Helpers.UIServices;
using Model.Interfaces;
using PropertyChannels.Helpers;
using PropertyChannels.Enumerations;
using Common;
using RmrProtocol_V10;
using System.Collections.Specialized;
using System.ComponentModel;
using C1_WPFControlsLibrary.ControlsCommon;
using System.Windows.Input;

namespace PropertyChannels.ViewModel
{
    public class BluetoothTransmitVM : PropertyBaseVM 
    {
        /// <summary>
        /// True only while channel_PropertyChanged is relaying a change. The Mute, Gain, GainMin
        /// and GainMax setters ignore any value given during that window, so a refresh triggered by
        /// a channel change is not written back to the models.
        /// </summary>
        private bool _remoteChange = false;

        /// <summary>
        /// Each command is created on first read of its property and then reused.
        /// </summary>
        private ICommand _applyRefGainCommand;
        private ICommand _applyRefMuteCommand;
        private ICommand _showBluetoothDevPropsCommand;

        /// <summary>
        /// Always uses the Dialog layout. A call with only these two arguments resolves here rather
        /// than to the next overload, because C# prefers a candidate that needs no omitted optional
        /// parameters.
        /// </summary>
        public BluetoothTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            this.Context = Enumerations.EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Sets the context before InitializeContructor runs, because that method reads it to
        /// choose the view's margin and alignment.
        /// </summary>
        public BluetoothTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Also passes edit mode and runtime-edit permission to the base; the context defaults to
        /// Adorner.
        /// </summary>
        public BluetoothTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Runtime, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Full form that also passes communication, kernel, room, configuration and
        /// group-expansion settings to the base constructor.
        /// </summary>
        public BluetoothTransmitVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Runtime, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            this.Context = context;
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            InitializeContructor();
        }

        /// <summary>
        /// Shared tail of every constructor. It hooks collection changes first and then each
        /// channel already present, so existing channels are covered here and later ones by
        /// _channels_CollectionChanged.
        /// </summary>
        private void InitializeContructor()
        {
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            foreach (IWPropertyChannel channel in _channels)
                ((INotifyPropertyChanged)channel).PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);

            // The view is created here and bound to this instance through its DataContext.
            _vChannel = new BluetoothTransmit();
            _vChannel.DataContext = this;

            // Dialog layout gets a 10-unit bottom margin and left alignment; other contexts keep
            // the view's own layout.
            if (this.Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            }

            // Adorner positioning uses the viewBox element inside the view rather than the whole
            // view.
            AdornedLocationElement = (_vChannel as BluetoothTransmit).viewBox;

            // Turns on metering and audio presence on the reference's room object. Dispose,
            // ReferenceChanging and ReferenceChanged keep these enabled only on whichever
            // reference is current.
            if (AreMetersAvailable)
            {
                (this.Reference?.GetRoomRObject() as CBluetoothTransmit).MetersEnable = true;
                (this.Reference?.GetRoomRObject() as CBluetoothTransmit).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Undoes the constructor and InitializeContructor subscriptions before the base disposes.
        /// Removing with a new delegate instance still detaches the handler, because delegates with
        /// the same target and method compare equal.
        /// </summary>
        override protected void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (this.Reference?.GetRoomRObject() as CBluetoothTransmit).MetersEnable = false;
                (this.Reference?.GetRoomRObject() as CBluetoothTransmit).AudioPresence.Enable = false;
            }

            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);

            foreach (IWPropertyChannel channel in _channels)
                ((INotifyPropertyChanged)channel).PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before the reference is replaced, so it turns off meters on the outgoing object
        /// while Reference still points at it.
        /// </summary>
        override protected void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (this.Reference?.GetRoomRObject() as CBluetoothTransmit).MetersEnable = false;
                (this.Reference?.GetRoomRObject() as CBluetoothTransmit).AudioPresence.Enable = false;
            }
        }

        /// <summary>
        /// Runs after the new reference is set and turns its meters on.
        /// </summary>
        override protected void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (this.Reference?.GetRoomRObject() as CBluetoothTransmit).MetersEnable = true;
                (this.Reference?.GetRoomRObject() as CBluetoothTransmit).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Keeps handlers in step with the collection: added items gain the handler and removed
        /// items lose it. A Replace action fills both lists, so both blocks run.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CBluetoothTransmit channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
            }

            if (e.OldItems != null)
            {
                foreach (CBluetoothTransmit channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
            }
        }

        /// <summary>
        /// Relays only Name and LiveStatus from the property base; every other name is ignored.
        /// </summary>
        void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Name":
                    {
                        this.RaisePropertyChanged("Name");
                        break;
                    }

                case "LiveStatus":
                    {
                        this.RaisePropertyChanged("LiveStatus");
                        break;
                    }
            }
        }

        /// <summary>
        /// Translates a channel's property change into the view-model names the view binds to, with
        /// the setters silenced for the duration.
        /// </summary>
        void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "ChannelName":
                    {
                        this.RaisePropertyChanged("ChannelName");
                        break;
                    }

                case "Mute":
                    {
                        this.RaisePropertyChanged("Mute");
                        this.RaisePropertyChanged("MuteIndeterminate");
                        break;
                    }

                // A change to any one of these can alter the indeterminate flags, so all five
                // dependent names are raised together.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    {
                        this.RaisePropertyChanged("Gain");
                        this.RaisePropertyChanged("GainMax");
                        this.RaisePropertyChanged("GainMin");
                        this.RaisePropertyChanged("GainIndeterminate");
                        this.RaisePropertyChanged("RangeIndeterminate");
                        break;
                    }

                case "PostGainMeterLevel":
                    {
                        this.RaisePropertyChanged(e.PropertyName);
                        break;
                    }

                case "AudioPresenceValue":
                    {
                        this.RaisePropertyChanged(e.PropertyName);
                        break;
                    }

                // An empty name tells WPF bindings that every property changed, which refreshes
                // the whole view.
                case "BluetoothTransmit":
                    {
                        this.RaisePropertyChanged(String.Empty);
                        break;
                    }
            }

            _remoteChange = false;
        }

        #region PROPERTIES

        /// <summary>
        /// Reads the reference channel's mute byte as an EActiveState. A write takes the group path
        /// when the property is a group edited outside runtime. Otherwise it goes to all selected
        /// channels when IsAutoApply is set, or else to the reference alone.
        /// </summary>
        public EActiveState Mute
        {
            get { return this.ReferenceMute(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Runtime)
                        this.SetGroupMute(value);
                    else if (IsAutoApply)
                        this.SetCommonMute(value);
                    else
                        this.SetReferenceMute(value);
                }
            }
        }

        /// <summary>
        /// True when the selected channels disagree on mute, using the first channel's value as the
        /// baseline. For example, mutes 1, 1, 0 return true at the third channel, while an empty or
        /// one-item collection returns false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte saveMute = 0;

                foreach (CBluetoothTransmit model in this._channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        saveMute = model.Mute;
                        first = false;
                    }

                    if (model.Mute != saveMute)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Serves as the Mute getter; the byte-to-state mapping lives in Helpers.Common.
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((this.Reference?.GetRoomRObject() as CBluetoothTransmit).Mute);
        }

        /// <summary>
        /// Converts once, then writes the same byte to every selected channel, the reference
        /// included.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte mute = Helpers.Common.ActiveStateToByte(value);

            foreach (CBluetoothTransmit model in this._channels.Select(p => p.GetRoomRObject()))
                model.Mute = mute;
        }

        private void SetReferenceMute(EActiveState value)
        {
            (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Stamps the group name and ID on the reference only for this write. It then clears them
        /// to an empty string and 0, so later writes carry no group identity.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            this.Reference.GroupName = this.ChannelName;
            this.Reference.GroupID = this.GroupID;
            (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Mute = Helpers.Common.ActiveStateToByte(value);
            this.Reference.GroupName = String.Empty;
            this.Reference.GroupID = 0;
        }

        /// <summary>
        /// Same read and three-way write routing as Mute, using the decimal gain.
        /// </summary>
        public decimal Gain
        {
            get { return this.ReferenceGain(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Runtime)
                        this.SetGroupGain(value);
                    else if (IsAutoApply)
                        this.SetCommonGain(value);
                    else
                        this.SetReferenceGain(value);
                }
            }
        }

        private decimal ReferenceGain()
        {
            return (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Gain;
        }

        /// <summary>
        /// Writes the same gain to every selected channel, the reference included.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CBluetoothTransmit model in this._channels.Select(p => p.GetRoomRObject()))
                model.Gain = value;
        }

        private void SetReferenceGain(decimal value)
        {
            (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Gain = value;
        }

        private void SetGroupGain(decimal value)
        {
            this.Reference.GroupID = this.GroupID;
            this.Reference.GroupName = this.ChannelName;
            (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Gain = value;
            this.Reference.GroupName = String.Empty;
            this.Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed slider range for gain: -65 to 20 in steps of 0.5, which gives (20 - (-65)) / 0.5 =
        /// 170 steps.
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

        public bool GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// Compares each channel's gain, minimum and maximum with the first channel and returns
        /// true on the first difference. For example, gains 0, 0, -3 with equal ranges give true;
        /// no channels give false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal saveGain = 0;
            decimal saveMin = 0;
            decimal saveMax = 0;

            foreach (CBluetoothTransmit model in this._channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    saveGain = model.Gain;
                    saveMin = model.GainMin;
                    saveMax = model.GainMax;
                    first = false;
                }
                if (model.Gain != saveGain
                    || model.GainMin != saveMin
                    || model.GainMax != saveMax)
                {
                    return true;
                }
            }
            return false;
        }

        public bool RangeIndeterminate
        {
            get { return GetRangeIndeterminate(); }
        }

        /// <summary>
        /// Like GetGainIndeterminate but ignores the gain itself. Channels at different gains with
        /// the same min and max therefore give false.
        /// </summary>
        private bool GetRangeIndeterminate()
        {
            bool first = true;
            decimal saveMin = 0;
            decimal saveMax = 0;

            foreach (CBluetoothTransmit model in this._channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    saveMax = model.GainMax;
                    saveMin = model.GainMin;
                    first = false;
                }

                if (model.GainMax != saveMax
                    || model.GainMin != saveMin)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Routed the same way as Gain. The getter reads the reference's own minimum, not the fixed
        /// Gain_Min.
        /// </summary>
        public decimal GainMin
        {
            get { return this.ReferenceGainMin(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Runtime)
                        this.SetGroupGainMin(value);
                    else if (IsAutoApply)
                        this.SetCommonGainMin(value);
                    else
                        this.SetReferenceGainMin(value);
                }
            }
        }

        private decimal ReferenceGainMin()
        {
            return (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CBluetoothTransmit model in this._channels.Select(p => p.GetRoomRObject()))
                model.GainMin = value;
        }

        private void SetReferenceGainMin(decimal value)
        {
            (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            this.Reference.GroupID = this.GroupID;
            this.Reference.GroupName = this.ChannelName;
            (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMin = value;
            this.Reference.GroupName = String.Empty;
            this.Reference.GroupID = 0;
        }

        /// <summary>
        /// Routed the same way as Gain. The getter reads the reference's own maximum, not the fixed
        /// Gain_Max.
        /// </summary>
        public decimal GainMax
        {
            get { return this.ReferenceGainMax(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Runtime)
                        this.SetGroupGainMax(value);
                    else if (IsAutoApply)
                        this.SetCommonGainMax(value);
                    else
                        this.SetReferenceGainMax(value);
                }
            }
        }

        private decimal ReferenceGainMax()
        {
            return (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CBluetoothTransmit model in this._channels.Select(p => p.GetRoomRObject()))
                model.GainMax = value;
        }

        private void SetReferenceGainMax(decimal value)
        {
            (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            this.Reference.GroupID = this.GroupID;
            this.Reference.GroupName = this.ChannelName;
            (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMax = value;
            this.Reference.GroupName = String.Empty;
            this.Reference.GroupID = 0;
        }

        /// <summary>
        /// Looks up the group or single brush in application resources by key on every read.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                    return (Brush)Application.Current.Resources["BluetoothTxGroupColorBrush"];
                else
                    return (Brush)Application.Current.Resources["BluetoothTxColorBrush"];
            }
        }

        /// <summary>
        /// Both readings come from the reference only; they refresh when channel_PropertyChanged
        /// relays their names.
        /// </summary>
        public decimal PostGainMeterLevel
        {
            get { return (this.Reference?.GetRoomRObject() as CBluetoothTransmit).PostGainMeter.Level; }
        }

        public EAudioPresenceValue AudioPresenceValue
        {
            get { return (EAudioPresenceValue)(this.Reference?.GetRoomRObject() as CBluetoothTransmit).AudioPresence.PresenceValue; }
        }

        /// <summary>
        /// The device settings entry is offered only for a single channel outside macro recording.
        /// </summary>
        public bool IsBluetoothSettingAvailable
        {
            get { return EditMode != EEditMode.MacroRecord && _propertyType == EPropertyType.Single; }
        }

        /// <summary>
        /// Built once on first read and cached; it can run only while more than one channel is
        /// selected.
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
        /// Copies the reference's gain, maximum and minimum to the other channels. In group edit
        /// outside runtime, it writes the reference's own values back onto it with the group
        /// identity stamped on, then clears that identity. Otherwise every selected channel, the
        /// reference included, receives the three values in gain, max, min order. Only
        /// GainIndeterminate is raised afterwards.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Runtime)
            {
                if (_channels.Count > 0)
                {
                    this.Reference.GroupID = this.GroupID;
                    this.Reference.GroupName = this.ChannelName;
                    (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Gain = (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Gain;
                    (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMax = (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMax;
                    (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMin = (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMin;
                    this.Reference.GroupName = String.Empty;
                    this.Reference.GroupID = 0;
                }
            }
            else
                foreach (CBluetoothTransmit model in _channels.Select(p => p.GetRoomRObject()))
                {
                    model.Gain = (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Gain;
                    model.GainMax = (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMax;
                    model.GainMin = (this.Reference?.GetRoomRObject() as CBluetoothTransmit).GainMin;
                }
            this.RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// With one channel there is nothing to copy to, so two or more are required.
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
                    _applyRefMuteCommand = new RelayCommand(param => this.ExecuteApplyRefMuteCommand(param), param => this.CanApplyRefMuteCommand(param));
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Mute counterpart of ExecuteApplyRefGainCommand, with the same group and per-channel
        /// paths; it raises only MuteIndeterminate.
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Runtime)
            {
                if (_channels.Count > 0)
                {
                    this.Reference.GroupID = this.GroupID;
                    this.Reference.GroupName = this.ChannelName;
                    (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Mute = (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Mute;
                    this.Reference.GroupName = String.Empty;
                    this.Reference.GroupID = 0;
                }
            }
            else
                foreach (CBluetoothTransmit model in _channels.Select(p => p.GetRoomRObject()))
                    model.Mute = (this.Reference?.GetRoomRObject() as CBluetoothTransmit).Mute;

            this.RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ShowBluetoothDevPropsCommand
        {
            get
            {
                if (_showBluetoothDevPropsCommand == null)
                    _showBluetoothDevPropsCommand = new RelayCommand(param => this.ExecuteShowBluetoothDevPropsCommand(param), param => this.CanApplyShowBluetoothDevPropsCommand(param));
                return _showBluetoothDevPropsCommand;
            }
        }

        private void ExecuteShowBluetoothDevPropsCommand(object e)
        {
            ShowBluetoothDevProps(e);
        }

        /// <summary>
        /// Enabled only for a single channel, matching IsBluetoothSettingAvailable's property-type
        /// check.
        /// </summary>
        public bool CanApplyShowBluetoothDevPropsCommand(object e)
        {
            return _propertyType == EPropertyType.Single;
        }

        /// <summary>
        /// Opens a separate device properties view model. It is built from this one's kernel,
        /// rooms, configuration, reference, apply mode, edit mode and layout context.
        /// </summary>
        private void ShowBluetoothDevProps(Object e)
        {
            var bluetoothDevProps = new BluetoothDevicePropsVM(Kernel, PhysicalRoom, Subroom, Config, _propertyBase, Reference, IsAutoApply, EditMode, Context);
            bluetoothDevProps.InitializeAndShowLayout();
        }

        #endregion
    }
}

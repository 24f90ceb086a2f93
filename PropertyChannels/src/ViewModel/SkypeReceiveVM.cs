using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Interfaces;
using Common.Helpers;
using DeviceProps.View;
using DeviceProps.ViewModel;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using RoomRWrappers;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Config = Model.Config;

namespace PropertyChannels.ViewModel
{
    public class SkypeReceiveVM : PropertyBaseVM
    {
        private bool _remoteChange = false;      // Flag used to prevent propagating "remote" changes, see channel_PropertyChanged()

        #region constructors / destructors

        /// <summary>
        /// Constructor for dynamic adding of channels
        /// </summary>
        /// <param name="propertyBase">PropertyBase object</param>
        /// <param name="reference">Main channel to which property is linked to</param>
        public SkypeReceiveVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // This constructor always uses the Dialog context and takes no context argument.
            this.Context = EExtendedPropertiesLayoutType.Dialog;
            this._propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Constructor for programmatic adding of properties (but not dynamic)
        /// </summary>
        /// <param name="propertyBase">PropertyBase object</param>
        /// <param name="reference">Main channel to which property is linked to</param>
        /// <param name="context">Context of adding - in which container property will be shown</param>
        public SkypeReceiveVM(IPropertyBase propertyBase, IWPropertyChannel reference,
            EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            this.Context = context;
            this._propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Constructor used to add channels on constructing room based on XML file
        /// </summary>
        /// <param name="propertyBase">PropertyBase object</param>
        /// <param name="reference">Main channel to which property is linked to</param>
        /// <param name="context">Context of adding - in which container property will be shown</param>
        /// <param name="editMode">Edit Mode (Physical, Preview, Runtime); default Physical</param>
        /// <param name="canEditRuntime">Can edit channels in Runtime mode (operator/administrator can/cannot)</param>
        public SkypeReceiveVM(IPropertyBase propertyBase, IWPropertyChannel reference,
            EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
            EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            this.Context = context;
            this._propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Constructor used for groups on constructing room based on XML file
        /// </summary>
        /// <param name="commMgr">CommunicationManager object</param>
        /// <param name="kernelMgr">KernelManager object</param>
        /// <param name="kernel">Kernel object</param>
        /// <param name="physRoom">PhysRoom object</param>
        /// <param name="subroom">Subroom object</param>
        /// <param name="config">Config object</param>
        /// <param name="propertyBase">PropertyBase object</param>
        /// <param name="reference">Main channel to which property is linked to</param>
        /// <param name="context">Context of adding - in which container property will be shown</param>
        /// <param name="editMode">Edit Mode (Physical, Preview, Runtime); default Physical</param>
        /// <param name="canEditRuntime">Can edit channels in Runtime mode (operator/administrator can/cannot)</param>
        /// <param name="allowExpandingGroups">Expand names of channels in group on its removal</param>
        public SkypeReceiveVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel,
            PhysicalRoom physRoom, Model.Subroom subroom, Config config, IPropertyBase propertyBase,
            IWPropertyChannel reference, EExtendedPropertiesLayoutType context =
            EExtendedPropertiesLayoutType.Adorner,
            EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false,
            bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode,
                 canEditRuntime, allowExpandingGroups)
        {
            this.Context = context;
            this._propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);
            InitializeContructor();
        }

        /// <summary>
        /// Common initialization (called from all constructors)
        /// </summary>
        private void InitializeContructor()
        {
            this._channels.CollectionChanged += _channels_CollectionChanged;

            // Channels already in the collection at construction get the handler here. Channels
            // added later are hooked in _channels_CollectionChanged. The cast throws if an element
            // is not a WSkypeReceive.
            foreach (WSkypeReceive wChannel in this._channels)
            {
                wChannel.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
            }

            // The view is created here and bound to this view model. Dialog context only changes
            // its margin and alignment.
            this._vChannel = new SkypeReceive { DataContext = this };
            if (this.Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ((SkypeReceive)this.ViewChannel).Margin = new Thickness(0, 0, 0, 10);
                ((SkypeReceive)this.ViewChannel).HorizontalAlignment = HorizontalAlignment.Left;
            }

            this.AdornedLocationElement = ((SkypeReceive)this._vChannel).viewBox;

            // Meters and audio presence are enabled on the reference channel only. Dispose and
            // ReferenceChanging turn them off again, and ReferenceChanged turns them on for the
            // new reference.
            if (this.AreMetersAvailable)
            {
                ((WSkypeReceive)this.Reference).MetersEnable = true;
                ((WSkypeReceive)this.Reference).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Dispose method release PropertyBase and channels event handlers and calls base method
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // This runs before base.Dispose so that the reference channel is still available when
            // its meters are switched off.
            if (this.AreMetersAvailable)
            {
                ((WSkypeReceive)this.Reference).MetersEnable = false;
                ((WSkypeReceive)this.Reference).AudioPresence.Enable = false;
            }

            this._channels.CollectionChanged -= _channels_CollectionChanged;
            // Removing a new delegate instance still detaches the handler, because delegate
            // equality compares the target and method.
            this._propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            foreach (WSkypeReceive wChannel in this._channels)
            {
                wChannel.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
            }
            base.Dispose(disposing);
        }

        #endregion constructors / destructors

        #region channels handling

        /// <summary>
        /// Called before the reference is replaced, so the meters are switched off on the outgoing
        /// channel while it is still the reference.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (this.AreMetersAvailable)
            {
                ((WSkypeReceive)this.Reference).MetersEnable = false;
                ((WSkypeReceive)this.Reference).AudioPresence.Enable = false;
            }
        }

        protected override void ReferenceChanged()
        {
            if (this.AreMetersAvailable)
            {
                ((WSkypeReceive)this.Reference).MetersEnable = true;
                ((WSkypeReceive)this.Reference).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// CollectionChanged event handle (for binded collection changes). Adds or removes event handlers to channels.
        /// </summary>
        /// <param name="sender">Source of event - binded collection of channels</param>
        /// <param name="e">Event arguments</param>
        void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Items in a Replace action appear in both NewItems and OldItems. Each one is handled
            // by its own branch, so replaced channels are unhooked and new ones hooked.
            if (e.NewItems != null)
            {
                foreach (WSkypeReceive w in e.NewItems)
                {
                    w.PropertyChanged += new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }
            if (e.OldItems != null)
            {
                foreach (WSkypeReceive w in e.OldItems)
                {
                    w.PropertyChanged -= new PropertyChangedEventHandler(channel_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// PropertyChanged event handle (for PropertyBase object changes)
        /// </summary>
        /// <param name="sender">Source of event - PropertyBase</param>
        /// <param name="e">Event arguments</param>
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
        /// PropertyChanged event handle (for channel changes)
        /// </summary>
        /// <param name="sender">Source of event - channel</param>
        /// <param name="e">Event arguments</param>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set for the whole handler so that setters called back through the bindings during
            // RaisePropertyChanged are ignored and do not write the value back to the channels. It
            // is reset only when the handler returns, so the handler must not throw between the
            // two assignments.
            this._remoteChange = true;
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
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "InputMeterLevel":
                    RaisePropertyChanged("InputMeterLevel");
                    break;
                case "VoipReceive":
                    // An empty property name tells WPF that every property changed, so a
                    // VoipReceive change refreshes all bindings on this view model at once.
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            this._remoteChange = false;
        }

        #endregion channels handling

        #region properties

        #region mute

        /// <summary>
        /// Channel mute property.
        /// If remote change (see channel_PropertyChanged) propagates value to channel controls, otherwise sets Mute
        /// for all channels.
        /// </summary>
        public EActiveState Mute
        {
            get { return ReferenceMute(); }
            set
            {
                // ignore remote change value
                if (!this._remoteChange)
                {
                    // Group edits outside Physical mode are written once through the reference
                    // with group addressing. With auto-apply each channel is written individually.
                    // Otherwise only the reference channel changes.
                    if (this._propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
                    {
                        SetGroupMute(value);
                    }
                    else if (this.IsAutoApply)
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
        /// Specifies if there are different values in channels.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte value = 0;
                // iterate through all channels
                foreach (WSkypeReceive wChannel in this._channels)
                {
                    // save first channel value.
                    if (first)
                    {
                        value = wChannel.Mute;
                        first = false;
                    }
                    // compare any other channel with the first one, if there is at least one different than
                    // value property is intermediate
                    if (wChannel.Mute != value)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets mute from reference channel
        /// </summary>
        private EActiveState ReferenceMute()
        {
            return ((WSkypeReceive)this.Reference).Mute.ByteToIsCheckedState();
        }

        /// <summary>
        /// Sets mute to all channels
        /// </summary>
        /// <param name="value"></param>
        private void SetCommonMute(EActiveState value)
        {
            byte mute = value.ActiveStateToByte();
            foreach (WSkypeReceive wChannel in this._channels)
            {
                wChannel.Mute = mute;
            }
        }

        /// <summary>
        /// Sets mute to reference channel only
        /// </summary>
        /// <param name="value"></param>
        private void SetReferenceMute(EActiveState value)
        {
            ((WSkypeReceive)this.Reference).Mute = value.ActiveStateToByte();
        }

        /// <summary>
        /// Sets mute to reference channel group
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            // Group writes in non-physical modes go through the reference channel with the group
            // ID and name set on it for the duration of the write. The two fields are then cleared
            // to 0 and empty so that later writes to the reference apply to it alone. If the write
            // throws, the group fields stay set.
            this.Reference.GroupName = this.ChannelName;
            this.Reference.GroupID = this.GroupID;
            ((WSkypeReceive)this.Reference).Mute = value.ActiveStateToByte();
            this.Reference.GroupName = string.Empty;
            this.Reference.GroupID = 0;
        }

        #endregion mute

        #region gain

        /// <summary>
        /// Channel gain property.
        /// If remote change (see channel_PropertyChanged) propagates value to channel controls, otherwise sets gain
        /// for all channels.
        /// </summary>
        public decimal Gain
        {
            get { return ReferenceGain(); }
            set
            {
                // ignore remote change value
                if (!this._remoteChange)
                {
                    if (this._propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
                    {
                        SetGroupGain(value);
                    }
                    else if (this.IsAutoApply)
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
        /// Gets gain from reference channel
        /// </summary>
        private decimal ReferenceGain()
        {
            return ((WSkypeReceive)this.Reference).Gain;
        }

        /// <summary>
        /// Sets gain to all channels
        /// </summary>
        /// <param name="value"></param>
        private void SetCommonGain(decimal value)
        {
            foreach (WSkypeReceive wChannel in this._channels)
            {
                wChannel.Gain = value;
            }
        }

        /// <summary>
        /// Sets gain to reference channel only 
        /// </summary>
        /// <param name="value"></param>
        private void SetReferenceGain(decimal value)
        {
            ((WSkypeReceive)this.Reference).Gain = value;
        }

        /// <summary>
        /// Sets gain to reference channel group
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            this.Reference.GroupID = this.GroupID;
            this.Reference.GroupName = this.ChannelName;
            ((WSkypeReceive)this.Reference).Gain = value;
            this.Reference.GroupName = string.Empty;
            this.Reference.GroupID = 0;
        }

        /// <summary>
        /// Gain minimal value as decimal.
        /// Used as minimal slider value.
        /// </summary>
        public decimal Gain_Min { get { return -65.0m; } }

        /// <summary>
        /// Gain maximal value as decimal.
        /// Used as maximal slider value.
        /// </summary>
        public decimal Gain_Max { get { return 20.0m; } }

        /// <summary>
        /// Gain increment value as decimal.
        /// Used for slider increment property.
        /// </summary>
        public decimal Gain_Increment { get { return 0.5m; } }

        /// <summary>
        /// Specifies if there are different gain values between channels
        /// </summary>
        public bool GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// Helper for getting of GainIndeterminate
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal gain = 0, gainMin = 0, gainMax = 0;
            // An empty collection never enters the loop, so the result is false and the gain reads
            // as determinate. With one channel, that channel is compared with itself, which also
            // gives false.
            foreach (WSkypeReceive wChannel in this._channels)
            {
                if (first)
                    // save first channel values.
                {
                    gain = wChannel.Gain;
                    gainMin = wChannel.GainMin;
                    gainMax = wChannel.GainMax;
                    first = false;
                }

                // compare any other channel with the first one, if there is at least one different than
                // assume GainIndeterminate
                if (wChannel.Gain != gain || wChannel.GainMin != gainMin || wChannel.GainMax != gainMax)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Channel gain minimal value property.
        /// If remote change (see channel_PropertyChanged) propagates value to channel controls, otherwise sets gain
        /// minimum for all channels.
        /// </summary>
        public decimal GainMin
        {
            get { return ReferenceGainMin(); }
            set
            {
                // ignore remote change value
                if (!this._remoteChange)
                {
                    if (this._propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
                    {
                        SetGroupGainMin(value);
                    }
                    else if (this.IsAutoApply)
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

        /// <summary>
        /// Gets gain min from reference channel
        /// </summary>
        private decimal ReferenceGainMin()
        {
            return ((WSkypeReceive)this.Reference).GainMin;
        }

        /// <summary>
        /// Sets gain min to all channels
        /// </summary>
        /// <param name="value"></param>
        private void SetCommonGainMin(decimal value)
        {
            foreach (WSkypeReceive wChannel in this._channels)
            {
                wChannel.GainMin = value;
            }
        }

        /// <summary>
        /// Sets gain min to reference channel only 
        /// </summary>
        /// <param name="value"></param>
        private void SetReferenceGainMin(decimal value)
        {
            ((WSkypeReceive)this.Reference).GainMin = value;
        }

        /// <summary>
        /// Sets gain min to reference channel group
        /// </summary>
        private void SetGroupGainMin(decimal value)
        {
            this.Reference.GroupID = this.GroupID;
            this.Reference.GroupName = this.ChannelName;
            ((WSkypeReceive)this.Reference).GainMin = value;
            this.Reference.GroupName = string.Empty;
            this.Reference.GroupID = 0;
        }

        /// <summary>
        /// Channel gain maximal value property.
        /// If remote change (see channel_PropertyChanged) propagates value to channel controls, otherwise sets gain
        /// maximum for all channels.
        /// </summary>
        public decimal GainMax
        {
            get { return ReferenceGainMax(); }
            set
            {
                // ignore remote change value
                if (!this._remoteChange)
                {
                    if (this._propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
                    {
                        SetGroupGainMax(value);
                    }
                    else if (this.IsAutoApply)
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

        /// <summary>
        /// Gets gain max from reference channel
        /// </summary>
        private decimal ReferenceGainMax()
        {
            return ((WSkypeReceive)this.Reference).GainMax;
        }

        /// <summary>
        /// Sets gain max to all channels
        /// </summary>
        /// <param name="value"></param>
        private void SetCommonGainMax(decimal value)
        {
            foreach (WSkypeReceive wChannel in this._channels)
            {
                wChannel.GainMax = value;
            }
        }

        /// <summary>
        /// Sets gain max to reference channel only 
        /// </summary>
        /// <param name="value"></param>
        private void SetReferenceGainMax(decimal value)
        {
            ((WSkypeReceive)this.Reference).GainMax = value;
        }

        /// <summary>
        /// Sets gain max to reference channel group
        /// </summary>
        private void SetGroupGainMax(decimal value)
        {
            this.Reference.GroupID = this.GroupID;
            this.Reference.GroupName = this.ChannelName;
            ((WSkypeReceive)this.Reference).GainMax = value;
            this.Reference.GroupName = string.Empty;
            this.Reference.GroupID = 0;
        }
        #endregion gain

        #region channel color

        public Brush ChannelColor
        {
            get
            {
                // Groups and single channels draw from different application resources. A missing
                // key makes the cast return null.
                if (this._propertyType == EPropertyType.Group)
                {
                    return
                        (Brush)Application.Current.Resources["SkypeRxGroupColorBrush"];
                }

                return (Brush)Application.Current.Resources["SkypeRxColorBrush"];
            }
        }

        #endregion channel color

        #region meters

        /// <summary>
        /// Reference input meter level
        /// </summary>
        public decimal InputMeterLevel { get => ((WSkypeReceive)this.Reference).InputMeter.Level; }

        /// <summary>
        /// Reference channel Audio Presence value enum
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            get => (EAudioPresenceValue)((WSkypeReceive)this.Reference).AudioPresence.PresenceValue;
        }

        #endregion

        public bool IsDevicePropertiesVisible
        {
            get
            {
                // Device properties are hidden in Preview mode and for templates.
                return this.EditMode != EEditMode.MacroRecord && !this.IsTemplate;
            }
        }

        #endregion properties

        #region commands        

        #region apply ref

        /// <summary>
        /// Relay command for applying gain and gain range from Reference channel to all
        /// other channels
        /// </summary>
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (this._applyRefGainCommand == null)
                {
                    this._applyRefGainCommand = new RelayCommand(param => ExecuteApplyRefGainCommand(param),
                           param => CanApplyRefGainCommand(param));
                }
                return this._applyRefGainCommand;
            }
        }
        private ICommand _applyRefGainCommand = null;

        /// <summary>
        /// Executes apply ReferenceChannel values to other channels
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            if (this._propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
            {
                if (this._channels.Count > 0)
                {
                    // Each value is assigned back to itself while the group fields are set. The
                    // write itself is what carries the reference's current gain and range to the
                    // group. This happens only when the collection holds at least one channel.
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    ((WSkypeReceive)this.Reference).Gain = ((WSkypeReceive)this.Reference).Gain;
                    ((WSkypeReceive)this.Reference).GainMax = ((WSkypeReceive)this.Reference).GainMax;
                    ((WSkypeReceive)this.Reference).GainMin = ((WSkypeReceive)this.Reference).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (WSkypeReceive wChannel in this._channels)
                {
                    // The reference is read on every pass. If the reference is also in _channels,
                    // it is written with its own values.
                    wChannel.Gain = ((WSkypeReceive)this.Reference).Gain;
                    wChannel.GainMax = ((WSkypeReceive)this.Reference).GainMax;
                    wChannel.GainMin = ((WSkypeReceive)this.Reference).GainMin;
                }
            }
            // Only GainIndeterminate is raised here. Per-channel changes already raise Gain,
            // GainMin and GainMax through channel_PropertyChanged.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Determines if ExecuteApplyRefGainCommand can be executed
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool CanApplyRefGainCommand(object e)
        {
            // Copying from the reference needs at least one other channel, so a single-channel
            // collection disables the command.
            return this._channels.Count > 1;
        }

        /// <summary>
        /// Relay command for applying mute from Reference channel to all
        /// other channels
        /// </summary>
        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (this._applyRefMuteCommand == null)
                {
                    this._applyRefMuteCommand = new RelayCommand(param => ExecuteApplyRefMuteCommand(param),
                           param => CanApplyRefMuteCommand(param));
                }
                return this._applyRefMuteCommand;
            }
        }
        private ICommand _applyRefMuteCommand = null;

        /// <summary>
        /// Executes apply ReferenceChannel values to other channels
        /// </summary>
        /// <param name="e"></param>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();
            if (this._propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
            {
                if (this._channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    ((WSkypeReceive)this.Reference).Mute = ((WSkypeReceive)this.Reference).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (WSkypeReceive wChannel in this._channels)
                {
                    wChannel.Mute = ((WSkypeReceive)this.Reference).Mute;
                }
            }
            RaisePropertyChanged("MuteIndeterminate");
        }

        /// <summary>
        /// Determines if ExecuteApplyRefMuteCommand can be executed
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool CanApplyRefMuteCommand(object e)
        {
            return this._channels.Count > 1;
        }

        #endregion apply ref

        #region device properties

        RelayCommand _DevicePropertiesCommand = null;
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

        private void ShowDeviceProperties(object e)
        {
            // The command parameter is used only as a guard. A null parameter does nothing.
            if (e == null)
                return;

            WSkypeReceive skypeChannel = this.Reference as WSkypeReceive;
            // If the reference is not a WSkypeReceive, skypeChannel is null and this line throws.
            LogicalComponent room = this.Subroom.GetLogicalComponent(skypeChannel.ID);
            Device dev = GetDevice();
            // Returns without a dialog when no device is found or its DeviceProps is not a
            // CTimpDeviceProps.
            if (dev == null)
                return;

            CTimpDeviceProps ezDeviceProps = dev.DeviceProps as CTimpDeviceProps;
            if (ezDeviceProps == null)
                return;

            // The last argument is true only in Physical edit mode.
            DeviceProps.ViewModel.VoipPhoneSkypeOneVM skypeClient = new DeviceProps.ViewModel.VoipPhoneSkypeOneVM(
                ezDeviceProps.GetSkypePhone((uint)room.DeviceConnectorIndex), this.Kernel, ezDeviceProps, this.CommandConsumer(), this.EditMode == EEditMode.Normal);
            DeviceProps.View.VoipPhoneSkpeOneUC skypeClientUC = new DeviceProps.View.VoipPhoneSkpeOneUC { DataContext = skypeClient };

            View.PropertyDialog dlg = new View.PropertyDialog
            {
                Title = PropertyChannels.Properties.Resources.Skype_DeviceProperties,
                presenter = { Margin = new Thickness(20), Content = skypeClientUC }
            };

            // Shown modally, so this call blocks until the dialog is closed.
            dlg.ShowDialog();
        }

        Device GetDevice()
        {
            Device device = null;
            CLocationID locID = (this.Reference as WSkypeReceive).LocationID;
            // The device is looked up by the ObjectID of the first node of the reference's
            // location. With no nodes, null is returned and no dialog opens.
            if (locID.IDNode.Length >= 1)
            {
                uint id = locID.IDNode[0].ObjectID;
                device = this.Kernel.GetDevice(id);
            }
            return device;
        }

        /// <summary>
        /// Get reference channel command consumer
        /// </summary>
        /// <returns>Command consumer of refrence channel</returns>
        ICommandConsumer CommandConsumer()
        {
            WSkypeReceive reference = this.Reference as WSkypeReceive;
            if (reference == null)
            {
                return null;
            }

            return reference.CommandConsumer;
        }
        #endregion

        #endregion commands
    }
}

/*
 * Presents one or more CFader room objects in a WPF view as one fader with gain, gain range, mute,
 * meter and audio-presence values. Reads come from the reference channel. Writes go to a group, to
 * every channel or to the reference alone, chosen from the property type, edit mode and
 * IsAutoApply. Changes raised by the channels and the property base are forwarded as this object's
 * own property names so bindings refresh. Subscriptions and meter enabling made at construction
 * are undone in Dispose, and meters follow the reference as it changes.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using System.Collections.Specialized;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Every channel in _channels is treated as a CFader: the foreach loops with an explicit CFader
    /// type cast each room object, so any other type throws InvalidCastException there.
    /// </summary>
    public class FaderVM : PropertyBaseVM
    {
        // Flag to differentiate between view manipulations and changes commanded from outside the view.
        private bool _remoteChange = false;

        // Private variables for commands
        private ICommand _applyRefGainCommand;
        private ICommand _applyRefMuteCommand;

        // Constructors
        public FaderVM(IPropertyBase propertyBase, IWPropertyChannel reference) :
            base(propertyBase, reference)
        {
            // This overload always uses the Dialog layout; the others default to Adorner but
            // accept any context.
            this.Context = EExtendedPropertiesLayoutType.Dialog;

            // Lets Name and LiveStatus changes on the property base reach the view; the handler is
            // removed again in Dispose.
            this._propertyBase.PropertyChanged += property_PropertyChanged;

            // Runs after Context is set, because the setup reads Context to choose the dialog
            // margin and alignment.
            InitializeContructor();
        }
        public FaderVM(IPropertyBase propertyBase,
                       IWPropertyChannel reference,
                       EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner) :
            base(propertyBase, reference)
        {
            this.Context = context;

            this._propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }
        public FaderVM(IPropertyBase propertyBase,
                       IWPropertyChannel reference,
                       EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
                       EEditMode editMode = EEditMode.Normal,
                       bool canEditRuntime = false) :
            base(propertyBase, reference, editMode, canEditRuntime)
        {
            this.Context = context;

            this._propertyBase.PropertyChanged += property_PropertyChanged;

            InitializeContructor();
        }
        public FaderVM(RmrProtocol_V10.ICommunicationManager commMgr, Model.Interfaces.IKernelManager kernelMgr,
                       Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom,
                       Model.Config config,
                       IPropertyBase propertyBase,
                       IWPropertyChannel reference,
                       EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner,
                       EEditMode editMode = EEditMode.Normal,
                       bool canEditRuntime = false,
                       bool allowExpandingGroups = false) :
            base(commMgr, kernelMgr, kernel, physRoom, subroom,
                 config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            this.Context = context;

            this._propertyBase.PropertyChanged += property_PropertyChanged;
            
            InitializeContructor();
        }

        // Construction/destruction
        private void InitializeContructor()
        {
            // Channels added or removed later are hooked and unhooked in
            // _channels_CollectionChanged, so every channel stays subscribed exactly once.
            this._channels.CollectionChanged += _channels_CollectionChanged;
            foreach (RmrProtocol_V10.CFader channel in this._channels.Select(p => p.GetRoomRObject()))
                channel.PropertyChanged += channel_PropertyChanged;

            // The view binds to this object, so each property name raised below must match a
            // property defined here.
            this._vChannel = new PropertyChannels.View.Fader();
            ViewChannel.DataContext = this;

            // In a dialog the fader is left aligned with 10 units of space below it; the adorner
            // layout keeps the view's defaults.
            if (this.Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The view's viewBox is used as the location element for the adorner.
            this.AdornedLocationElement = (this._vChannel as PropertyChannels.View.Fader).viewBox;

            // Meters are switched on only for the current reference. ReferenceChanging,
            // ReferenceChanged and Dispose keep this pairing as the reference moves or the object
            // goes away.
            if (AreMetersAvailable)
            {
                (this.Reference?.GetRoomRObject() as CFader).MetersEnable = true;
                (this.Reference?.GetRoomRObject() as CFader).AudioPresence.Enable = true;
            }
        }

        /// <summary>
        /// Turns off the reference's meters first, then detaches from channels, the collection and
        /// the property base, and only then lets the base class dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (this.Reference?.GetRoomRObject() as CFader).MetersEnable = false;
                (this.Reference?.GetRoomRObject() as CFader).AudioPresence.Enable = false;
            }

            // Mirrors the subscriptions made in InitializeContructor and in
            // _channels_CollectionChanged.
            foreach (RmrProtocol_V10.CFader channel in this._channels.Select(p => p.GetRoomRObject()))
                channel.PropertyChanged -= channel_PropertyChanged;
            this._channels.CollectionChanged -= _channels_CollectionChanged;

            this._propertyBase.PropertyChanged -= property_PropertyChanged;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs while the old reference is still current, so its meters are switched off before the
        /// switch.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (this.Reference?.GetRoomRObject() as CFader).MetersEnable = false;
                (this.Reference?.GetRoomRObject() as CFader).AudioPresence.Enable = false;
            }

            return;
        }

        /// <summary>
        /// Runs once the new reference is current and turns its meters on, completing the pair with
        /// ReferenceChanging.
        /// </summary>
        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (this.Reference?.GetRoomRObject() as CFader).MetersEnable = true;
                (this.Reference?.GetRoomRObject() as CFader).AudioPresence.Enable = true;
            }

            return;
        }

        // Event handling
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Name and LiveStatus are forwarded; other property-base changes are ignored
            // here.
            switch (e.PropertyName)
            {
                case "Name":
                    this.RaisePropertyChanged("Name");
                    break;
                case "LiveStatus":
                    this.RaisePropertyChanged("LiveStatus");
                    break;
            }
        }

        private void _channels_CollectionChanged(object sender,
                                                NotifyCollectionChangedEventArgs e)
        {
            // A replace event fills both NewItems and OldItems, so the added channel is hooked and
            // the replaced one unhooked.
            if (e.NewItems != null)
                foreach (RmrProtocol_V10.CFader channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged += channel_PropertyChanged;

            if (e.OldItems != null)
                foreach (RmrProtocol_V10.CFader channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                    channel.PropertyChanged -= channel_PropertyChanged;
        }

        private void channel_PropertyChanged(object sender,
                                             PropertyChangedEventArgs e)
        {
            // While this flag is true, the Gain, GainMin, GainMax and Mute setters ignore writes.
            // A binding that writes back during the notifications below is therefore not sent on
            // to the channels.
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "Mute":
                    this.RaisePropertyChanged("Mute");
                    this.RaisePropertyChanged("MuteIndeterminate");
                    break;
                // The three gain values are raised together because GainIndeterminate compares all
                // three, and a change in any one can change it.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    this.RaisePropertyChanged("Gain");
                    this.RaisePropertyChanged("GainMax");
                    this.RaisePropertyChanged("GainMin");
                    this.RaisePropertyChanged("GainIndeterminate");
                    break;
                case "ChannelName":
                    this.RaisePropertyChanged("ChannelName");
                    break;
                case "OutputMeterLevel":
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
                case "AudioPresenceValue":
                    this.RaisePropertyChanged(e.PropertyName);
                    break;
                // An empty property name tells WPF bindings that every property of this object
                // changed.
                case "Fader":
                    this.RaisePropertyChanged(string.Empty);
                    break;
            }

            // Reset after all notifications have run, so the next user edit goes through the
            // setters again.
            _remoteChange = false;
        }



        public EActiveState Mute
        {
            get
            {
                return ReferenceMute();
            }
            set
            {
                // Writes are routed by mode. A group in a non-normal edit mode writes once through
                // the reference with group fields set. Auto apply writes every channel. Otherwise
                // only the reference changes.
                if (!_remoteChange)
                {
                    if ((this._propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                        SetGroupMute(value);
                    else if (this.IsAutoApply)
                        SetCommonMute(value);
                    else
                        SetReferenceMute(value);
                }
            }
        }

        public bool MuteIndeterminate
        {
            get
            {
                // True only when at least two channels differ in mute. An empty collection or a
                // single channel gives false. For example, mutes 1, 1, 0 return true at the third
                // channel.
                bool isFirst = true;
                byte lastMute = 0;

                foreach (CFader channel in this._channels.Select(p => p.GetRoomRObject()))
                {
                    if (isFirst)
                    {
                        lastMute = channel.Mute;
                        isFirst = false;
                    }
                    if (channel.Mute != lastMute)
                        return true;
                }
                return false;
            }
        }

        private EActiveState ReferenceMute()
        {
            // Mute is stored as a byte on the channel and turned into an EActiveState for the
            // view; SetCommonMute and SetReferenceMute convert back with ActiveStateToByte.
            return PropertyChannels.Helpers.Common.ByteToIsCheckedState((this.Reference?.GetRoomRObject() as CFader).Mute);
        }

        private void SetCommonMute(EActiveState value)
        {
            byte mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            // The byte is computed once and then assigned to each channel.
            foreach (CFader channel in this._channels.Select(p => p.GetRoomRObject()))
                channel.Mute = mute;
        }

        private void SetReferenceMute(EActiveState value)
        {
            (this.Reference?.GetRoomRObject() as CFader).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
        }

        private void SetGroupMute(EActiveState value)
        {
            // The reference carries this fader's name and group ID only for the time of the write.
            // It is then reset to an empty name and ID 0.
            this.Reference.GroupName = this.ChannelName;
            this.Reference.GroupID = this.GroupID;
            (this.Reference?.GetRoomRObject() as CFader).Mute = PropertyChannels.Helpers.Common.ActiveStateToByte(value);
            this.Reference.GroupName = string.Empty;
            this.Reference.GroupID = 0;
        }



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
                    if ((this._propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                        SetGroupGain(value);
                    else if (this.IsAutoApply)
                        SetCommonGain(value);
                    else
                        SetReferenceGain(value);
                }
            }
        }
        

        /// <summary>
        /// The decimal constructor takes low, middle and high 32-bit words, a sign flag and a
        /// scale, so 65000 with sign set and scale 3 gives -65.000. These three values are fixed
        /// and do not depend on any channel, unlike GainMin and GainMax.
        /// </summary>
        public decimal Gain_Min
        {
            get { return new decimal(65000, 0, 0, true, 3); }
        }

        public decimal Gain_Max
        {
            get { return new decimal(20000, 0, 0, false, 3); }
        }

        /// <summary>
        /// 500 at scale 3 is 0.500.
        /// </summary>
        public decimal Gain_Increment
        {
            get { return new decimal(500, 0, 0, false, 3); }
        }

        public bool GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// Unlike the Gain_Min constant, this is the reference channel's own minimum and is
        /// writable, routed like Gain.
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
                    if ((this._propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                        SetGroupGainMin(value);
                    else if (this.IsAutoApply)
                        SetCommonGainMin(value);
                    else
                        SetReferenceGainMin(value);
                }
            }
        }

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
                    if ((this._propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
                        SetGroupGainMax(value);
                    else if (this.IsAutoApply)
                        SetCommonGainMax(value);
                    else
                        SetReferenceGainMax(value);
                }
            }
        }

        private decimal ReferenceGain()
        {
            return (this.Reference?.GetRoomRObject() as CFader).Gain;
        }

        private void SetCommonGain(decimal value)
        {
            foreach (CFader channel in this._channels.Select(p => p.GetRoomRObject()))
                channel.Gain = value;
        }

        private void SetReferenceGain(decimal value)
        {
            (this.Reference?.GetRoomRObject() as CFader).Gain = value;
        }

        /// <summary>
        /// Same temporary group bracket as SetGroupMute, with GroupID set before GroupName.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            this.Reference.GroupID = this.GroupID;
            this.Reference.GroupName = this.ChannelName;
            (this.Reference?.GetRoomRObject() as CFader).Gain = value;
            this.Reference.GroupName = string.Empty;
            this.Reference.GroupID = 0;
        }

        /// <summary>
        /// Gain counts as indeterminate when any channel's gain, minimum or maximum differs from
        /// the first channel's. Gains 0, 0, -3 with equal ranges give true. An empty collection
        /// gives false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool isFirst = true;
            decimal lastGain = 0, lastGainMin = 0, lastGainMax = 0;

            foreach (CFader channel in this._channels.Select(p => p.GetRoomRObject()))
            {
                if (isFirst)
                {
                    lastGain = channel.Gain;
                    lastGainMin = channel.GainMin;
                    lastGainMax = channel.GainMax;
                    isFirst = false;
                }
                if ((channel.Gain != lastGain) || (channel.GainMin != lastGainMin) || (channel.GainMax != lastGainMax))
                    return true;
            }
            return false;
        }

        private decimal ReferenceGainMin()
        {
            return (this.Reference?.GetRoomRObject() as CFader).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CFader channel in this._channels.Select(p => p.GetRoomRObject()))
                channel.GainMin = value;
        }

        private void SetReferenceGainMin(decimal value)
        {
            (this.Reference?.GetRoomRObject() as CFader).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            this.Reference.GroupID = this.GroupID;
            this.Reference.GroupName = this.ChannelName;
            (this.Reference?.GetRoomRObject() as CFader).GainMin = value;
            this.Reference.GroupName = string.Empty;
            this.Reference.GroupID = 0;
        }

        private decimal ReferenceGainMax()
        {
            return (this.Reference?.GetRoomRObject() as CFader).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CFader channel in this._channels.Select(p => p.GetRoomRObject()))
                channel.GainMax = value;
        }

        private void SetReferenceGainMax(decimal value)
        {
            (this.Reference?.GetRoomRObject() as CFader).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            this.Reference.GroupID = this.GroupID;
            this.Reference.GroupName = this.ChannelName;
            (this.Reference?.GetRoomRObject() as CFader).GainMax = value;
            this.Reference.GroupName = string.Empty;
            this.Reference.GroupID = 0;
        }

        public Brush ChannelColor
        {
            get
            {
                // Group faders and single faders take different brushes from the application
                // resources, looked up on each read.
                if (this._propertyType == EPropertyType.Group)
                    return (Brush)Application.Current.Resources["FaderGroupColorBrush"];
                else
                    return (Brush)Application.Current.Resources["FaderColorBrush"];
            }
        }

        public decimal OutputMeterLevel
        {
            get 
            {
                // Read from the reference only and raised whenever a channel reports
                // OutputMeterLevel.
                return (Reference?.GetRoomRObject() as CFader).OutputMeter.Level; 
            }
        }

        public EAudioPresenceValue AudioPresenceValue
        {
            get 
            {
                // The presence value read from the reference is cast to EAudioPresenceValue.
                return (EAudioPresenceValue) (Reference?.GetRoomRObject() as CFader).AudioPresence.PresenceValue;
            }
        }

        public ICommand ApplyRefGainCommand
        {
            get
            {
                // The command is created on first access and cached, so every binding shares one
                // instance.
                if (_applyRefGainCommand == null)
                    _applyRefGainCommand = new RelayCommand(param => this.ExecuteApplyRefGainCommand(param),
                                                              param => this.CanApplyRefGainCommand(param));

                return _applyRefGainCommand;
            }
        }

        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();

            // Same routing test as the setters: in group edit mode only the reference is written,
            // with the group fields set for the duration.
            if ((this._propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (this._channels.Count > 0)
                {
                    // Gain, maximum and minimum are read from the reference and assigned straight
                    // back to it while the group fields are set, so its current values are written
                    // once in group context.
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;

                    (Reference?.GetRoomRObject() as CFader).Gain = (Reference?.GetRoomRObject() as CFader).Gain;
                    (Reference?.GetRoomRObject() as CFader).GainMax = (Reference?.GetRoomRObject() as CFader).GainMax;
                    (Reference?.GetRoomRObject() as CFader).GainMin = (Reference?.GetRoomRObject() as CFader).GainMin;

                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Otherwise each channel in _channels is given the reference's gain, maximum and
                // minimum in that order. The reference is written too if it is in the collection.
                foreach (CFader channel in this._channels.Select(p => p.GetRoomRObject()))
                {
                    channel.Gain = (Reference?.GetRoomRObject() as CFader).Gain;
                    channel.GainMax = (Reference?.GetRoomRObject() as CFader).GainMax;
                    channel.GainMin = (Reference?.GetRoomRObject() as CFader).GainMin;
                }
            }

            // Raised after the copy so the indeterminate indicator is read again once all channels
            // match.
            this.RaisePropertyChanged("GainIndeterminate");
        }

        public bool CanApplyRefGainCommand(object e)
        {
            // Copying needs at least one channel besides the one it is copied from, so the command
            // is disabled for zero or one channel.
            return (this._channels.Count > 1);
        }

        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                    _applyRefMuteCommand = new RelayCommand(param => this.ExecuteApplyRefMuteCommand(param),
                                                              param => this.CanApplyRefMuteCommand(param));

                return _applyRefMuteCommand;
            }
        }

        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();

            // Mute follows the same two paths as ExecuteApplyRefGainCommand, with one byte value
            // copied in place of three gain values.
            if ((this._propertyType == EPropertyType.Group) && (EditMode != EEditMode.Normal))
            {
                if (this._channels.Count > 0)
                {
                    Reference.GroupID = this.GroupID;
                    Reference.GroupName = this.ChannelName;
                    (Reference?.GetRoomRObject() as CFader).Mute = ((Reference?.GetRoomRObject() as CFader).Mute);
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // The reference's mute is read again for each channel rather than once before the
                // loop.
                foreach (CFader channel in this._channels.Select(p => p.GetRoomRObject()))
                    channel.Mute = ((Reference?.GetRoomRObject() as CFader).Mute);
            }

            // Raised after the copy so the view reads the mixed-mute state again.
            this.RaisePropertyChanged("MuteIndeterminate");
        }

        public bool CanApplyRefMuteCommand(object e)
        {
            return (this._channels.Count > 1);
        }
    }
}

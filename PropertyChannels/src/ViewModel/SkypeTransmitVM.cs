/*
 * Presents a set of transmit channels (WSkypeTransmit) to a WPF view: mute, gain, gain range,
 * output meter level and audio presence. Reads always come from Reference. Edits go to one of
 * three places: a group write through Reference, every channel in _channels, or Reference alone.
 * The constructors hook change events on the property base and on each channel, build the view and
 * switch the reference's meters on. Dispose, ReferenceChanging and ReferenceChanged undo or redo
 * that set-up. Channel events are re-raised as view-model notifications while _remoteChange is
 * set, so setters fired during that refresh write nothing.
 */
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using Dialog20Manager;
using Model;
using Model.Interfaces;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;
using RoomRWrappers;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace PropertyChannels.ViewModel
{
    public class SkypeTransmitVM : PropertyBaseVM
    {
        #region Private Variables

        /// <summary>
        /// True only while channel_PropertyChanged re-raises notifications. Every setter checks it
        /// and does nothing, so a value a binding pushes back during a refresh is not written to
        /// the channels again.
        /// </summary>
        private bool _remoteChange = false;

        #endregion

        #region Constructors

        /// <summary>
        /// This overload always uses the Dialog layout; the other overloads default to Adorner.
        /// </summary>
        public SkypeTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            Context = EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            // Must run after Context is assigned, because InitializeContructor reads Context to
            // lay out the view.
            InitializeContructor();
        }

        public SkypeTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        public SkypeTransmitVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        public SkypeTransmitVM(ICommunicationManager commMgr, IKernelManager kernelMgr, Kernel kernel, PhysicalRoom physRoom, Subroom subroom, Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// Subscribes to the channel collection and each current channel, creates the view with
        /// this object as its DataContext, and enables metering on the reference when available.
        /// </summary>
        private void InitializeContructor()
        {
            // The collection handler covers channels added later; the loop below covers the
            // channels already present.
            _channels.CollectionChanged += _channels_CollectionChanged;
            foreach (IWPropertyChannel channel in _channels)
            {
                channel.PropertyChanged += channel_PropertyChanged;
            }

            _vChannel = new View.SkypeTransmit() { DataContext = this };
            // In the Dialog layout the view is left-aligned and gets a 10-unit bottom margin.
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }
            // The view's viewBox element is used as the location the adorner attaches to.
            AdornedLocationElement = (_vChannel as View.SkypeTransmit).viewBox;

            // Meters and audio presence on the reference are switched on only when
            // AreMetersAvailable is true. Dispose and ReferenceChanging switch them off again, and
            // ReferenceChanged switches them back on.
            if (AreMetersAvailable)
            {
                (Reference as WSkypeTransmit).MetersEnable = true;
                (Reference as WSkypeTransmit).AudioPresence.Enable = true;
            }
        }

        #endregion

        #region Dispose Methods

        /// <summary>
        /// Reverses the constructor work before the base disposes: turns metering off, then
        /// detaches from the collection, the property base and every channel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (AreMetersAvailable)
            {
                (Reference as WSkypeTransmit).MetersEnable = false;
                (Reference as WSkypeTransmit).AudioPresence.Enable = false;
            }
            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= property_PropertyChanged;
            foreach (IWPropertyChannel channel in _channels)
            {
                channel.PropertyChanged -= channel_PropertyChanged;
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs before Reference is replaced, so metering is switched off on the outgoing channel.
        /// ReferenceChanged then switches it on for the new one.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference as WSkypeTransmit).MetersEnable = false;
                (Reference as WSkypeTransmit).AudioPresence.Enable = false;
            }
        }

        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference as WSkypeTransmit).MetersEnable = true;
                (Reference as WSkypeTransmit).AudioPresence.Enable = true;
            }
        }
        #endregion

        #region Channel Events

        /// <summary>
        /// Keeps channel subscriptions in step with the collection: new items are hooked and
        /// removed items are unhooked. Items are cast to WSkypeTransmit, so any other item type
        /// throws InvalidCastException inside the foreach.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (WSkypeTransmit channel in e.NewItems)
                {
                    channel.PropertyChanged += channel_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (WSkypeTransmit channel in e.OldItems)
                {
                    channel.PropertyChanged -= channel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Forwards only the Name and LiveStatus changes of the property base; all other property
        /// names are ignored.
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
        /// Turns a change on any channel into notifications for the view-model properties that
        /// depend on it, so the view re-reads them.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set before raising, so setters that bindings call during the refresh return without
            // writing. Cleared once the switch is done.
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;
                // A change to any one of the three gain values re-raises all of them and the
                // indeterminate flags, because one channel's change can alter whether all channels
                // still agree.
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
                case "AudioPresenceValue":
                    RaisePropertyChanged(e.PropertyName);
                    break;
                case "OutputMeterLevel":
                    RaisePropertyChanged("OutputMeterLevel");
                    break;
                case "VoipTransmit":
                    // Refreshes all the binding of the View since this connection can be resurected. 
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            _remoteChange = false;
        }
        #endregion

        #region Mute

        /// <summary>
        /// The getter converts the reference's mute byte to a state. The setter picks the target. A
        /// group in any edit mode other than Normal gets a group write. Otherwise IsAutoApply
        /// writes every channel, and failing that only the reference is written.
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
        }

        /// <summary>
        /// True when any channel's Mute byte differs from the first channel's. Example: mutes 1, 1,
        /// 0 return true at the third channel. An empty collection or a single channel gives false.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte mute = 0;
                foreach (WSkypeTransmit channel in _channels)
                {
                    if (first)
                    {
                        // On the first pass the channel is compared with its own value, so the
                        // first channel alone can never return true.
                        mute = channel.Mute;
                        first = false;
                    }
                    if (channel.Mute != mute)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private EActiveState ReferenceMute()
        {
            return Helpers.Common.ByteToIsCheckedState((Reference as WSkypeTransmit).Mute);
        }

        /// <summary>
        /// Converts once and writes the same byte to each channel. Each write can come back through
        /// channel_PropertyChanged as a notification.
        /// </summary>
        private void SetCommonMute(EActiveState value)
        {
            byte mute = Helpers.Common.ActiveStateToByte(value);
            foreach (WSkypeTransmit channel in _channels)
            {
                channel.Mute = mute;
            }
        }

        private void SetReferenceMute(EActiveState value)
        {
            (Reference as WSkypeTransmit).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// Gives the reference the group's name and id only for the duration of the mute write,
        /// then resets them to an empty string and 0, so the reference does not keep the group
        /// identity.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference as WSkypeTransmit).Mute = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion
        
        #region Gain
        
        /// <summary>
        /// Uses the same three-way dispatch as Mute: group write, every channel under IsAutoApply,
        /// or the reference alone. The value is passed to the channels unchanged.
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
            return (Reference as WSkypeTransmit).Gain;
        }

        private void SetCommonGain(decimal value)
        {
            foreach (WSkypeTransmit channel in _channels)
            {
                channel.Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference as WSkypeTransmit).Gain = value;
        }

        /// <summary>
        /// Same bracketing as SetGroupMute, except GroupID is set before GroupName. Both are reset
        /// after the single Gain write.
        /// </summary>
        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference as WSkypeTransmit).Gain = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed bounds for the view, independent of each channel's own GainMin and GainMax. From
        /// -65 to 20 in steps of 0.5 gives 170 steps, which is 171 selectable values.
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
        public bool GainIndeterminate
        {
            get
            {
                return GetGainIndeterminate();
            }
        }
        /// <summary>
        /// Compares each channel's gain, minimum and maximum with the first channel's, and any
        /// single mismatch is enough. Example: gains 0 and 0 with minimums -65 and -40 return true.
        /// No channels gives false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal gain = 0, min = 0, max = 0;
            foreach (WSkypeTransmit channel in _channels)
            {
                if (first)
                {
                    gain = channel.Gain;
                    min = channel.GainMin;
                    max = channel.GainMax;
                    first = false;
                }
                if ((channel.Gain != gain) ||
                    (channel.GainMin != min) ||
                    (channel.GainMax != max))
                {
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region GainMin
        /// <summary>
        /// Uses the same dispatch rules as Gain, applied to the minimum gain; writes made during a
        /// remote refresh are skipped.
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
            return (Reference as WSkypeTransmit).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (WSkypeTransmit channel in _channels)
            {
                channel.GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference as WSkypeTransmit).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference as WSkypeTransmit).GainMin = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region GainMax
        /// <summary>
        /// Uses the same dispatch rules as Gain, applied to the maximum gain; writes made during a
        /// remote refresh are skipped.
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
            return (Reference as WSkypeTransmit).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (WSkypeTransmit channel in _channels)
            {
                channel.GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference as WSkypeTransmit).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference as WSkypeTransmit).GainMax = value;
            Reference.GroupName = string.Empty;
            Reference.GroupID = 0;
        }

        #endregion

        #region Color
        /// <summary>
        /// Looks up the brush by resource key at each read, with a separate key for group
        /// properties. The result is cast directly to Brush.
        /// </summary>
        public Brush ChannelColor
        {
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (Brush)Application.Current.Resources["SkypeTxGroupColorBrush"];
                }
                return (Brush)Application.Current.Resources["SkypeTxColorBrush"];
            }
        }
        #endregion

        #region Output Status
        
        /// <summary>
        /// Read from the reference's output meter only. The view re-reads it when a channel raises
        /// OutputMeterLevel.
        /// </summary>
        public decimal OutputMeterLevel
        {
            get
            {
                return (Reference as WSkypeTransmit).OutputMeter.Level;
            }
        }

        #endregion

        #region Status
        public EAudioPresenceValue AudioPresenceValue
        {
            get
            {
                // The reference's raw presence value is cast straight to EAudioPresenceValue
                // without any range check.
                return (EAudioPresenceValue)(Reference as WSkypeTransmit).AudioPresence.PresenceValue;
            }
        }
        #endregion

		#region ApplyRefGain
		
        private ICommand _applyRefGainCommand;
        public ICommand ApplyRefGainCommand
        {
            get
            {
                if (_applyRefGainCommand == null)
                {
                    // Created on first access and reused afterwards. Whether it can execute
                    // depends on CanApplyRefGainCommand, which checks the channel count.
                    _applyRefGainCommand = new RelayCommand(param => ExecuteApplyRefGainCommand(param), param => CanApplyRefGainCommand(param));
                }
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Copies the reference's gain settings to the others. In group editing it writes
        /// Reference's own Gain, GainMax and GainMin back to Reference while the group name and id
        /// are set, so the same values go out as a group write. Otherwise each channel in _channels
        /// receives the three values.
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
			UIServices.SetBusyState();

            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // The group write happens only when at least one channel exists.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    
                    (Reference as WSkypeTransmit).Gain = (Reference as WSkypeTransmit).Gain;
                    
                    (Reference as WSkypeTransmit).GainMax = (Reference as WSkypeTransmit).GainMax;
                    
                    (Reference as WSkypeTransmit).GainMin = (Reference as WSkypeTransmit).GainMin;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (WSkypeTransmit channel in _channels)
                {
                    // Writes go in the order gain, maximum, minimum, and the reference values are
                    // read again for each channel.
                    channel.Gain = (Reference as WSkypeTransmit).Gain;
                    channel.GainMax = (Reference as WSkypeTransmit).GainMax;
                    channel.GainMin = (Reference as WSkypeTransmit).GainMin;
                }
            }
            // Re-raised so the view re-evaluates whether the channels agree after the copy.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Enabled only with two or more channels; with one channel there is nothing to copy to.
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            return _channels.Count > 1;
        }
		
		#endregion

		#region ApplyRefMute
		
        private ICommand _applyRefMuteCommand;
        public ICommand ApplyRefMuteCommand
        {
            get
            {
                if (_applyRefMuteCommand == null)
                {
                    // Created on first access and reused afterwards; whether it can execute
                    // depends on CanApplyRefMuteCommand.
                    _applyRefMuteCommand = new RelayCommand(param => ExecuteApplyRefMuteCommand(param), param => CanApplyRefMuteCommand(param));
                }
                return _applyRefMuteCommand;
            }
        }

        /// <summary>
        /// Works like ExecuteApplyRefGainCommand for the mute byte only. In group editing it writes
        /// Reference's own mute back to it as a group write; otherwise it copies the reference's
        /// mute to each channel.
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
                    (Reference as WSkypeTransmit).Mute = (Reference as WSkypeTransmit).Mute;
                    Reference.GroupName = string.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                foreach (WSkypeTransmit channel in _channels)
                {
                    channel.Mute = (Reference as WSkypeTransmit).Mute;
                }
            }
            // Re-raised so the view re-evaluates whether the mutes now match.
            RaisePropertyChanged("MuteIndeterminate");
        }

        /// <summary>
        /// Same rule as the gain command: enabled only when the collection holds more than one
        /// channel.
        /// </summary>
        public bool CanApplyRefMuteCommand(object e)
        {
            return _channels.Count > 1;
        }
		
		#endregion
	}
}

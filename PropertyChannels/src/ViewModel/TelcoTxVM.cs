/*
 * Drives a telco transmit channel editor. Gain, gain limits, mute, meter levels and audio presence
 * are read from the reference channel's room object. Edits go to the reference tagged with a
 * group, to every channel, or to the reference alone, depending on property type, edit mode and
 * IsAutoApply. Every constructor sets Context, subscribes to the property base, then calls
 * InitializeContructor, which subscribes to each channel's room object, builds the view and
 * enables reference metering. Room object notifications are relayed as this view model's own
 * property changes while _remoteChange blocks the setters, and Dispose undoes the subscriptions
 * and the metering.
 */
using System;
using System.Linq;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using C1_WPFControlsLibrary.ControlsCommon;
using Common;
using Common.Helpers;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using RmrProtocol_V10;

namespace PropertyChannels.ViewModel
{
    public class TelcoTxVM : PropertyBaseVM
    {

        #region Member Data

        /// <summary>
        /// True only while channel_PropertyChanged relays a room object notification; the Mute,
        /// Gain, GainMin and GainMax setters write nothing while it is set.
        /// </summary>
        private bool _remoteChange = false;
        /// <summary>
        /// Both command fields are created lazily on first access of their properties and reused
        /// afterwards.
        /// </summary>
        private ICommand _applyRefGainCommand;
        private ICommand _applyRefMuteCommand;

        #endregion

        /// <summary>
        /// TelCoTxVM Contructor
        /// </summary>
        /// <param name="propertyBase">IPropertyBase</param>
        /// <param name="reference">IWPropertyChannel reference</param>
        public TelcoTxVM(IPropertyBase propertyBase, IWPropertyChannel reference)
            : base(propertyBase, reference)
        {
            // This constructor takes no context argument and always lays the view out for a
            // dialog; the other constructors default to Adorner.
            Context = EExtendedPropertiesLayoutType.Dialog;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            // Context must be assigned before InitializeContructor, which reads it to choose the
            // view's margin and alignment.
            InitializeContructor();
        }

        /// <summary>
        /// TelCoTxVM Contructor
        /// </summary>
        /// <param name="propertyBase">IPropertyBase</param>
        /// <param name="reference">IWPropertyChannel reference</param>
        /// <param name="context">EExtendedPropertiesLayoutType context = Adorner</param>
        public TelcoTxVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner )
            : base(propertyBase, reference)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// TelCoTxVM Contructor
        /// </summary>
        /// <param name="propertyBase">IPropertyBase</param>
        /// <param name="reference">IWPropertyChannel reference</param>
        /// <param name="context">EExtendedPropertiesLayoutType context = Adorner</param>
        /// <param name="editMode">EEditMode editMode = None</param>
        /// <param name="canEditRuntime">bool canEditRuntime = false</param>
        public TelcoTxVM(IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false)
            : base(propertyBase, reference, editMode, canEditRuntime)
        {
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        /// <summary>
        /// TelCoTxVM Contructor
        /// </summary>
        /// <param name="commMgr">ICommunicationManager</param>
        /// <param name="kernelMgr">IKernelManager</param>
        /// <param name="kernel">Kernel</param>
        /// <param name="physRoom">PhysicalRoom</param>
        /// <param name="subroom">Subroom</param>
        /// <param name="config">Config</param>
        /// <param name="propertyBase">IPropertyBase</param>
        /// <param name="reference">IWPropertyChannel reference</param>
        /// <param name="context">EExtendedPropertiesLayoutType context = Adorner</param>
        /// <param name="editMode">EEditMode editMode = None</param>
        /// <param name="canEditRuntime">bool canEditRuntime = false</param>
        /// <param name="allowExpandingGroups">bool allowExpandingGroups = false</param>
        public TelcoTxVM(ICommunicationManager commMgr, Model.Interfaces.IKernelManager kernelMgr, Model.Kernel kernel, Model.PhysicalRoom physRoom, Model.Subroom subroom, Model.Config config, IPropertyBase propertyBase, IWPropertyChannel reference, EExtendedPropertiesLayoutType context = EExtendedPropertiesLayoutType.Adorner, EEditMode editMode = EEditMode.Normal, bool canEditRuntime = false, bool allowExpandingGroups = false)
            : base(commMgr, kernelMgr, kernel, physRoom, subroom, config, propertyBase, reference, editMode, canEditRuntime, allowExpandingGroups)
        {
            // Managers and model objects are passed through to the base; the remaining steps match
            // the other constructors.
            Context = context;
            _propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor();
        }

        #region Public Methods

        private void InitializeContructor()
        {
            // Listening to the collection keeps subscriptions in step with channels added or
            // removed later, while the loop covers channels already present. Every room object
            // must be a CTelcoTransmit, because the typed foreach casts each one.
            _channels.CollectionChanged += _channels_CollectionChanged;
            foreach (CTelcoTransmit item in _channels.Select(p => p.GetRoomRObject()))
            {
                ((INotifyPropertyChanged)item).PropertyChanged += channel_PropertyChanged;
            }

            // The view binds to this view model; in Dialog context it gets a bottom margin of 10
            // and left alignment.
            _vChannel = new View.TelcoTx { DataContext = this };
            if (Context == EExtendedPropertiesLayoutType.Dialog)
            {
                ViewChannel.Margin = new Thickness(0, 0, 0, 10);
                ViewChannel.HorizontalAlignment = HorizontalAlignment.Left;
            }

            // The view's viewBox element becomes the element the adorner is positioned against.
            AdornedLocationElement = (_vChannel as View.TelcoTx).viewBox;

            // Metering and audio presence are switched on only for the reference channel, which is
            // the one PostGainMeterLevel, OutputMeterLevel and AudioPresenceValue read.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CTelcoTransmit).MetersEnable = true;
                (Reference?.GetRoomRObject() as CTelcoTransmit).AudioPresence.Enable = true;
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Reference metering is switched off, and every handler attached during construction
            // is detached before the base disposes, so the room objects' events no longer
            // reference this view model.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CTelcoTransmit).MetersEnable = false;
                (Reference?.GetRoomRObject() as CTelcoTransmit).AudioPresence.Enable = false;
            }

            _channels.CollectionChanged -= _channels_CollectionChanged;
            _propertyBase.PropertyChanged -= property_PropertyChanged;

            foreach (CTelcoTransmit item in _channels.Select(p => p.GetRoomRObject()))
            {
                ((INotifyPropertyChanged)item).PropertyChanged -= channel_PropertyChanged;
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Metering is switched off on whatever Reference holds when this runs; ReferenceChanged
        /// switches it on for the reference held at that point.
        /// </summary>
        protected override void ReferenceChanging()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CTelcoTransmit).MetersEnable = false;
                (Reference?.GetRoomRObject() as CTelcoTransmit).AudioPresence.Enable = false;
            }
        }

        protected override void ReferenceChanged()
        {
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as CTelcoTransmit).MetersEnable = true;
                (Reference?.GetRoomRObject() as CTelcoTransmit).AudioPresence.Enable = true;
            }
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// Attaches the channel handler to the room objects of added channels and detaches it from
        /// removed ones; a replace fills both lists and is covered by the two passes.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (CTelcoTransmit channel in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    channel.PropertyChanged += channel_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (CTelcoTransmit channel in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    channel.PropertyChanged -= channel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Only Name and LiveStatus from the property base are forwarded under the same names;
        /// other names are ignored.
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

        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            // The flag stays set for the whole relay. Any setter reached while these notifications
            // are raised, for example through a two-way binding, returns without writing back to
            // the channels.
            _remoteChange = true;

            switch (e.PropertyName)
            {
                case "Mute":
                    RaisePropertyChanged("Mute");
                    RaisePropertyChanged("MuteIndeterminate");
                    break;

                // A change to any of the three gain values raises all three plus
                // GainIndeterminate, because GainIndeterminate compares all three across channels.
                case "Gain":
                case "GainMax":
                case "GainMin":
                    RaisePropertyChanged("Gain");
                    RaisePropertyChanged("GainMax");
                    RaisePropertyChanged("GainMin");
                    RaisePropertyChanged("GainIndeterminate");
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
                case "PostGainMeterLevel":
                    RaisePropertyChanged("PostGainMeterLevel");
                    break;
                // An empty property name is taken by WPF bindings to mean every property of this
                // view model has changed.
                case "TelcoTransmit":
                    RaisePropertyChanged(string.Empty);
                    break;
            }

            _remoteChange = false;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Reads always come from the reference channel. Writes go to the group-tagged reference
        /// for the Group property type outside Normal edit mode, to every channel when IsAutoApply
        /// is set, and otherwise to the reference alone.
        /// </summary>
        public EActiveState Mute
        {
            get { return ReferenceMute(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group &&  EditMode != EEditMode.Normal)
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
        /// True when any channel's Mute byte differs from the first channel's; with zero or one
        /// channel it is false. For mutes 1, 1, 0, the third channel differs, so the loop returns
        /// true at once.
        /// </summary>
        public bool MuteIndeterminate
        {
            get
            {
                bool first = true;
                byte fistMute = 0;
                foreach (CTelcoTransmit channel in _channels.Select(p => p.GetRoomRObject()))
                {
                    if (first)
                    {
                        fistMute = channel.Mute;
                        first = false;
                    }
                    else
                    {
                        if (channel.Mute != fistMute)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        private EActiveState ReferenceMute()
        {
            // The reference's Mute byte is converted to the active state the view binds to; the
            // setters convert back with ActiveStateToByte.
            return Helpers.Common.ByteToIsCheckedState((Reference?.GetRoomRObject() as CTelcoTransmit).Mute);
        }

        private void SetCommonMute(EActiveState value)
        {
            // The value is converted once outside the loop, so every channel receives the same
            // byte.
            byte mute = Helpers.Common.ActiveStateToByte(value);
            foreach (CTelcoTransmit item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.Mute = mute;
            }
        }

        private void SetReferenceMute(EActiveState value)
        {
            (Reference?.GetRoomRObject() as CTelcoTransmit).Mute = Helpers.Common.ActiveStateToByte(value);
        }

        /// <summary>
        /// The write is made while Reference carries this view model's GroupID and ChannelName.
        /// Both are then reset to zero and the empty string, so later writes on the reference see
        /// no group. The gain setters below follow the same pattern but set the ID first.
        /// </summary>
        private void SetGroupMute(EActiveState value)
        {
            Reference.GroupName = ChannelName;
            Reference.GroupID = GroupID;
            (Reference?.GetRoomRObject() as CTelcoTransmit).Mute = Helpers.Common.ActiveStateToByte(value);
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Property type decimal: Gain
        /// </summary>
        public decimal Gain
        {
            get { return ReferenceGain(); }
            set
            {
                // Routed the same way as Mute: a group-tagged write on the reference, a write to
                // every channel, or a write to the reference alone.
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
            return (Reference?.GetRoomRObject() as CTelcoTransmit).Gain;
        }

        /// <summary>
        /// Each channel is written in turn. Any PropertyChanged a channel raises is relayed through
        /// channel_PropertyChanged, which sets _remoteChange so the setters ignore re-entrant
        /// writes.
        /// </summary>
        private void SetCommonGain(decimal value)
        {
            foreach (CTelcoTransmit item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.Gain = value;
            }
        }

        private void SetReferenceGain(decimal value)
        {
            (Reference?.GetRoomRObject() as CTelcoTransmit).Gain = value;
        }

        private void SetGroupGain(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CTelcoTransmit).Gain = value;
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Fixed editing range and step for gain: -65 to 20 in steps of 0.5, which gives 170 steps
        /// or 171 settable values. These constants are separate from the per-channel GainMin and
        /// GainMax.
        /// </summary>
        public decimal Gain_Min { get { return -65.000M; } }
        public decimal Gain_Max { get { return 20.000M; } }
        public decimal Gain_Increment { get { return 0.500M; } }

        public bool GainIndeterminate
        {
            get { return GetGainIndeterminate(); }
        }

        /// <summary>
        /// Same scan as MuteIndeterminate, but over the triple of gain, minimum and maximum. Two
        /// channels with gain -10 but minimums -65 and -60 count as different, so the result is
        /// true; with zero or one channel it is false.
        /// </summary>
        private bool GetGainIndeterminate()
        {
            bool first = true;
            decimal firstGain = 0;
            decimal firstGainMin = 0;
            decimal firstGainMax = 0;

            foreach (CTelcoTransmit channel in _channels.Select(p => p.GetRoomRObject()))
            {
                if (first)
                {
                    firstGain = channel.Gain;
                    firstGainMin = channel.GainMin;
                    firstGainMax = channel.GainMax;
                    first = false;
                }
                else
                {
                    if (channel.Gain != firstGain ||
                        channel.GainMin != firstGainMin ||
                        channel.GainMax != firstGainMax
                        )
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Property type decimal: GainMin
        /// </summary>
        public decimal GainMin
        {
            get { return ReferenceGainMin(); }
            set
            {
                if (!_remoteChange)
                {
                    // Same three-way routing as Gain, applied to the channels' lower gain limit.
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
            return (Reference?.GetRoomRObject() as CTelcoTransmit).GainMin;
        }

        private void SetCommonGainMin(decimal value)
        {
            foreach (CTelcoTransmit item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.GainMin = value;
            }
        }

        private void SetReferenceGainMin(decimal value)
        {
            (Reference?.GetRoomRObject() as CTelcoTransmit).GainMin = value;
        }

        private void SetGroupGainMin(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CTelcoTransmit).GainMin = value;
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        /// <summary>
        /// Property type decimal: GainMax
        /// </summary>
        public decimal GainMax
        {
            get { return ReferenceGainMax(); }
            set
            {
                if (!_remoteChange)
                {
                    // Same three-way routing as Gain, applied to the channels' upper gain limit.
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
            return (Reference?.GetRoomRObject() as CTelcoTransmit).GainMax;
        }

        private void SetCommonGainMax(decimal value)
        {
            foreach (CTelcoTransmit item in _channels.Select(p => p.GetRoomRObject()))
            {
                item.GainMax = value;
            }
        }

        private void SetReferenceGainMax(decimal value)
        {
            (Reference?.GetRoomRObject() as CTelcoTransmit).GainMax = value;
        }

        private void SetGroupGainMax(decimal value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = ChannelName;
            (Reference?.GetRoomRObject() as CTelcoTransmit).GainMax = value;
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }

        public Brush ChannelColor
        {
            // The brush is looked up in the application resources on every read, with one key for
            // group channels and another for all other property types.
            get
            {
                if (_propertyType == EPropertyType.Group)
                {
                    return (Brush)System.Windows.Application.Current.Resources["TelcoTxGroupColorBrush"];
                }
                else
                {
                    return (Brush)System.Windows.Application.Current.Resources["TelcoTxColorBrush"];
                }
            }
        }

        public decimal PostGainMeterLevel
        {
            // Meter levels come from the reference channel only, whose meters are enabled when
            // AreMetersAvailable is true.
            get { return (Reference?.GetRoomRObject() as CTelcoTransmit).PostGainMeter.Level; }
        }

        public decimal OutputMeterLevel
        {
            get { return (Reference?.GetRoomRObject() as CTelcoTransmit).OutputMeter.Level; }
        }

        /// <summary>
        /// Property type EAudioPresenceValue: AudioPresenceValue
        /// </summary>
        public EAudioPresenceValue AudioPresenceValue
        {
            // The room object's PresenceValue is cast directly to EAudioPresenceValue, so both
            // must use the same numbering.
            get { return (EAudioPresenceValue)(Reference?.GetRoomRObject() as CTelcoTransmit).AudioPresence.PresenceValue; }
        }

        # region Client -> server match commands with Play

        /// <summary>
        /// Returns command to be attached to UI Button
        /// </summary>
        public ICommand ApplyRefGainCommand
        {
            get
            {
                // The RelayCommand is created on first access; CanApplyRefGainCommand keeps it
                // disabled unless there is more than one channel.
                if (_applyRefGainCommand == null)
                    _applyRefGainCommand = new RelayCommand(param => ExecuteApplyRefGainCommand(param), param => CanApplyRefGainCommand(param));
                return _applyRefGainCommand;
            }
        }

        /// <summary>
        /// Executes command of Button
        /// </summary>
        private void ExecuteApplyRefGainCommand(object e)
        {
            UIServices.SetBusyState();
            // In group edit mode, the reference's gain, maximum and minimum are each written back
            // to themselves while Reference carries the group identity, and the identity is
            // cleared afterwards. No other channel is written directly in this branch.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                // This branch only requires a non-empty channel list, while the command's
                // CanExecute already requires more than one channel.
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CTelcoTransmit).Gain = (Reference?.GetRoomRObject() as CTelcoTransmit).Gain;
                    (Reference?.GetRoomRObject() as CTelcoTransmit).GainMax = (Reference?.GetRoomRObject() as CTelcoTransmit).GainMax;
                    (Reference?.GetRoomRObject() as CTelcoTransmit).GainMin = (Reference?.GetRoomRObject() as CTelcoTransmit).GainMin;
                    Reference.GroupName = String.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Otherwise the reference's three values are copied to every channel in the order
                // gain, maximum, minimum, with the reference read afresh for each assignment.
                foreach (CTelcoTransmit item in _channels.Select(p => p.GetRoomRObject()))
                {
                    item.Gain = (Reference?.GetRoomRObject() as CTelcoTransmit).Gain;
                    item.GainMax = (Reference?.GetRoomRObject() as CTelcoTransmit).GainMax;
                    item.GainMin = (Reference?.GetRoomRObject() as CTelcoTransmit).GainMin;
                }
            }
            // GainIndeterminate is raised explicitly after the copy so bindings re-read it.
            RaisePropertyChanged("GainIndeterminate");
        }

        /// <summary>
        /// Check if command can be executed
        /// </summary>
        public bool CanApplyRefGainCommand(object e)
        {
            // With zero or one channel the command is disabled.
            return (_channels.Count > 1);
        }

        /// <summary>
        /// Returns command to be attached to UI Button
        /// </summary>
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
        /// Executes command of Button
        /// </summary>
        private void ExecuteApplyRefMuteCommand(object e)
        {
            UIServices.SetBusyState();
            // Same two branches as ExecuteApplyRefGainCommand, applied to the single Mute byte.
            if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
            {
                if (_channels.Count > 0)
                {
                    Reference.GroupID = GroupID;
                    Reference.GroupName = ChannelName;
                    (Reference?.GetRoomRObject() as CTelcoTransmit).Mute = (Reference?.GetRoomRObject() as CTelcoTransmit).Mute;
                    Reference.GroupName = String.Empty;
                    Reference.GroupID = 0;
                }
            }
            else
            {
                // Every channel receives the reference's current Mute byte, read again for each
                // channel.
                foreach (CTelcoTransmit item in _channels.Select(p => p.GetRoomRObject()))
                {
                    item.Mute = (Reference?.GetRoomRObject() as CTelcoTransmit).Mute;
                }
            }
            // MuteIndeterminate is raised explicitly after the copy so bindings re-read it.
            RaisePropertyChanged("MuteIndeterminate");
        }

        /// <summary>
        /// Check if command can be executed
        /// </summary>
        public bool CanApplyRefMuteCommand(object e)
        {
            // Same rule as CanApplyRefGainCommand: enabled only with more than one channel.
            return (_channels.Count > 1);
        }

        #endregion



        #endregion

    }
}

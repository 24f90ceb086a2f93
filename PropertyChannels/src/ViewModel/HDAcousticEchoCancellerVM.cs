/*
 * Backs an editor for echo-canceller settings (enable, non-linear processing, mode, reference
 * gain) and two meter readings. Values are read from the reference channel's room object and
 * written to the reference alone, to every channel in _channels, or to the reference tagged with a
 * group, depending on edit mode and auto-apply. The constructor subscribes to property and channel
 * events, turns meters on, and shows the view either in an adorner or in a blocking modal dialog;
 * Dispose undoes the subscriptions and turns meters off. Channel events come back as property
 * notifications under the _remoteChange flag. Per-setting commands copy the reference's value onto
 * all channels.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using PropertyChannels.Enumerations;
using PropertyChannels.Helpers;
using PropertyChannels.Interfaces;
using PropertyChannels.View;
using RmrProtocol_V10;
using EHDEchoCancelMode = RoomRWrappers.Enumerations.EHDEchoCancelMode;
using Common;
using Common.Interfaces;
using PC = PropertyChannels.Properties;
using System.ComponentModel;
using System.Windows.Documents;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace PropertyChannels.ViewModel
{
    public class HDAcousticEchoCancellerVM : ExtendedPropertiesBaseVM
    {
        private PropertyAdorner _propertyAdorner;
        /// <summary>
        /// Set only while channel_PropertyChanged relays a channel event; every public setter
        /// checks it and writes nothing while it is true.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// The view shown either inside the adorner or as the dialog content; it is created once
        /// per view model and its DataContext is this instance.
        /// </summary>
        private HDAcousticEchoCanceller _vChannel;
        private bool _allowSendingCommands;
        private ICommandConsumer _commandConsumer;
        private bool _canEditRuntime;
        /// <summary>
        /// The four command fields start null and are filled on first access to the matching
        /// property, so each command is built once and reused.
        /// </summary>
        private ICommand _applyRefHDEchoCancelEnableCommand;
        private ICommand _applyRefNonLinearProcessingCommand;
        private ICommand _applyRefHDEchoCancelModeCommand;
        private ICommand _ApplyRefReferenceGainCommand;
        private string _groupName = String.Empty;

        public HDAcousticEchoCancellerVM(IPropertyBase propertyBase,
            UIElement adornedElement,
            UIElement adornedLocationElement,
            IWPropertyChannel reference,
            bool isAutoApply,
            EEditMode editMode,
            EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference, isAutoApply, editMode)
        {
            // _layoutType must be set before InitializeContructor runs, because its switch picks
            // adorner or dialog from it.
            _layoutType = layoutType;

            // Relays Name and LiveStatus changes of the edited property; the handler is removed
            // again in Dispose.
            propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor(adornedElement, adornedLocationElement);
        }

        private void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            // The handler tracks later additions and removals in _channels; the loop below
            // subscribes the channels already present when the view model is built.
            _channels.CollectionChanged += _automaticGainControls_CollectionChanged;
            foreach (IWPropertyChannel channel in _channels)
            {
                channel.PropertyChanged += channel_PropertyChanged;
            }

            // Meters on the reference are switched on only while this editor exists; Dispose
            // switches them off under the same check.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).MetersEnable = true;
            }

            _adornedUIElement = adornedElement;
            _vChannel = new HDAcousticEchoCanceller();

            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    _propertyAdorner = new PropertyAdorner(
                        adornedElement,
                        adornedLocationElement,
                        _vChannel,
                        PropertyAdorner.ERelativeOrigin.BottomRight,
                        PropertyAdorner.ERelativeOrigin.TopLeft);
                    // GetAdornerLayer returns null when no adorner layer exists above the element;
                    // the adorner is then created but never added, while its events are still
                    // wired.
                    AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    if (adornerLayer != null)
                    {
                        adornerLayer.Add(_propertyAdorner);
                    }
                    // On load, focus is moved into the view; when the view later raises
                    // HDAECLostFocus the adorner is removed, so the panel closes as soon as focus
                    // leaves it.
                    _propertyAdorner.Loaded += _propertyAdorner_Loaded;
                    _vChannel.HDAECLostFocus += _vChannel_LostFocus;
                    _vChannel.DataContext = this;
                    break;
                case EExtendedPropertiesLayoutType.Dialog:
                    // ShowDialog below blocks, so in this layout the constructor returns only
                    // after the dialog is closed.
                    PropertyDialog win = new PropertyDialog();
                    win.presenter.Content = _vChannel;
                    _vChannel.DataContext = this;
                    if (_vChannel != null)
                        _vChannel.IsAdorner = false;

                    // The three title checks run in order and a later match overwrites an earlier
                    // title; if none matches, the dialog keeps its own title.
                    if (_propertyBase is IPropertyGroup)
                    {
                        win.Title = $"{PC.Resources.HDAECDlgTitle} {(_propertyBase as IPropertyGroup).GroupName} ({Reference.Name})";
                    }
                    if (_propertyBase is IPropertyAdHocGroup)
                    {
                        win.Title = $"{PC.Resources.HDAECDlgTitle} {Common.Properties.Resources.CombinedChannelLabel} ({Reference.Name})";
                    }
                    if (_propertyBase is IPropertyChannel)
                    {
                        win.Title = $"{PC.Resources.HDAECDlgTitle} {Reference.Name}";
                    }

                    win.ShowDialog();
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Mirrors the constructor: meters off, then every subscription removed, and only then
            // the base class disposes.
            if (AreMetersAvailable)
            {
                (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).MetersEnable = false;
            }
            _channels.CollectionChanged -= _automaticGainControls_CollectionChanged;
            foreach (IWPropertyChannel channel in _channels)
            {
                channel.PropertyChanged -= channel_PropertyChanged;
            }

            // _propertyAdorner stays null in the Dialog layout, hence the check; _vChannel exists
            // in both layouts.
            if (_propertyAdorner != null)
                _propertyAdorner.Loaded -= _propertyAdorner_Loaded;

            _vChannel.HDAECLostFocus -= _vChannel_LostFocus;
            _propertyBase.PropertyChanged -= property_PropertyChanged;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Only Name and LiveStatus are forwarded; other property names are ignored.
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
        /// Keeps subscriptions in step with _channels: the handler is attached to the room object
        /// of each added channel and detached from each removed one. Items are cast with Cast, so
        /// an entry that is not an IWPropertyChannel throws InvalidCastException.
        /// </summary>
        void _automaticGainControls_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IHaveRHDAcousticEchoCanceller item in e.NewItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged += channel_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (IHaveRHDAcousticEchoCanceller item in e.OldItems.Cast<IWPropertyChannel>().Select(p => p.GetRoomRObject()))
                {
                    item.PropertyChanged -= channel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Turns a channel event into notifications for the matching view-model property and its
        /// Indeterminate companion, so bindings re-read both. _remoteChange is true throughout, so
        /// a setter reached through these notifications does not write the value back. Either meter
        /// change also refreshes ERL_ERLEMeterLevel, their sum; unknown names raise nothing.
        /// </summary>
        void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "HDEchoCancelEnable":
                    RaisePropertyChanged("HDEchoCancelEnable");
                    RaisePropertyChanged("HDEchoCancelEnableIndeterminate");
                    break;
                case "NonLinearProcessing":
                    RaisePropertyChanged("NonLinearProcessing");
                    RaisePropertyChanged("NonLinearProcessingIndeterminate");
                    break;
                case "HDEchoCancelMode":
                    RaisePropertyChanged("HDEchoCancelMode");
                    RaisePropertyChanged("HDEchoCancelModeIndeterminate");
                    break;
                case "ERLEMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    RaisePropertyChanged("ERL_ERLEMeterLevel");
                    break;
                case "ERLMeterLevel":
                    RaisePropertyChanged(e.PropertyName);
                    RaisePropertyChanged("ERL_ERLEMeterLevel");
                    break;
                case "RefGain":
                    RaisePropertyChanged("RefGain");
                    RaisePropertyChanged("RefGainIndeterminate");
                    break;
            }
            _remoteChange = false;
        }

        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // Queued at Input priority instead of called directly, so focus is set only after
            // pending work of higher priority, such as rendering, has run.
            _propertyAdorner.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input,
                new System.Threading.ThreadStart(() => {
                _vChannel.borderMain.Focus(); }));
        }

        private void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            // Removes the adorner attached to the adorned element, which closes the panel.
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }

        public HDAcousticEchoCanceller ViewChannel
        {
            get
            {
                return _vChannel;
            }
        }

        /// <summary>
        /// Reads always come from the reference channel. Writes go, first match wins, to the
        /// reference tagged with the group when editing a group outside Normal mode, to every
        /// channel when auto-apply is on, or to the reference alone. The Indeterminate flag is
        /// raised afterwards because the write can make the channels agree or differ.
        /// </summary>
        public bool? HDEchoCancelEnable
        {
            get { return RefHDEchoCancelEnable(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupHDEchoCancelEnable(value);
                    else if (IsAutoApply)
                        SetCommonHDEchoCancelEnable(value);
                    else
                        SetReferenceHDEchoCancelEnable(value);

                    RaisePropertyChanged("HDEchoCancelEnableIndeterminate");
                }
            }
        }

        private bool? RefHDEchoCancelEnable()
        {
            // The reference stores the flag as a byte; the shared helpers convert between that
            // byte and the nullable bool in both directions.
            return Helpers.Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelEnable);
        }

        private void SetReferenceHDEchoCancelEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelEnable = Helpers.Common.BoolToByte(value);
        }
        /// <summary>
        /// Writes the same value to every channel in _channels; with an empty collection nothing is
        /// written.
        /// </summary>
        private void SetCommonHDEchoCancelEnable(bool? value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelEnable = Helpers.Common.BoolToByte(value);
            }
        }
        /// <summary>
        /// The reference carries this view model's GroupID and Name only for the one write, then is
        /// reset to String.Empty and 0, so later writes through the reference are not tagged with
        /// the group.
        /// </summary>
        private void SetGroupHDEchoCancelEnable(bool? value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelEnable = Helpers.Common.BoolToByte(value);
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }
        public bool HDEchoCancelEnableIndeterminate
        {
            get { return GetHDEchoCancelEnableIndeterminate(); }
        }
        /// <summary>
        /// True when any channel's value differs from the first channel's; the first pass compares
        /// the first value with itself. Example: values 1, 1, 0 return true at the third channel,
        /// while an empty or one-channel collection returns false.
        /// </summary>
        private bool GetHDEchoCancelEnableIndeterminate()
        {
            bool first = true;
            byte val = 0;

            foreach (IWPropertyChannel channel in _channels)
            {
                IHaveRHDAcousticEchoCanceller chan = channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller;
                if (first)
                {
                    val = chan.HDEchoCancelEnable;
                    first = false;
                }
                if (chan.HDEchoCancelEnable != val) return true;
            }
            return false;
        }

        /// <summary>
        /// Same read and write routing as HDEchoCancelEnable, with the byte passed through
        /// unchanged.
        /// </summary>
        public byte NonLinearProcessing
        {
            get { return RefNonLinearProcessing(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupNonLinearProcessing(value);
                    else if (IsAutoApply)
                        SetCommonNonLinearProcessing(value);
                    else
                        SetReferenceNonLinearProcessing(value);

                    RaisePropertyChanged("NonLinearProcessingIndeterminate");
                }
            }
        }

        private byte RefNonLinearProcessing()
        {
            return (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).NonLinearProcessing;
        }

        private void SetReferenceNonLinearProcessing(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).NonLinearProcessing = value;
        }
        private void SetCommonNonLinearProcessing(byte value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).NonLinearProcessing = value;
            }
        }
        private void SetGroupNonLinearProcessing(byte value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).NonLinearProcessing = value;
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }
        /// <summary>
        /// The numeric values of this enum do not equal the NonLinearProcessing bytes;
        /// SelectedNLPRadioButton translates between the two.
        /// </summary>
        public enum ENullNLPStates
        {
            Null = 0,
            Aggresive = 1,
            Medium = 2,
            Soft = 3,
            Off = 4
        }


        /// <summary>
        /// Getter maps byte 0 to Off, 1 to Soft, 2 to Medium, 3 to Aggresive and anything else to
        /// Null; for example byte 3 gives Aggresive, whose enum value is 1. Setter does the reverse
        /// through NonLinearProcessing and its routing, and setting Null writes nothing.
        /// </summary>
        public ENullNLPStates SelectedNLPRadioButton
        {
            get 
            {
                switch (NonLinearProcessing)
                {
                    case 0:
                        return ENullNLPStates.Off; 
                    case 1:
                        return ENullNLPStates.Soft;
                    case 2:
                        return ENullNLPStates.Medium;
                    case 3:
                        return ENullNLPStates.Aggresive;
                    default:
                        return ENullNLPStates.Null;
                }
            }
            set 
            {
                switch (value)
                {
                    case ENullNLPStates.Off:
                        NonLinearProcessing = 0;
                        break;
                    case ENullNLPStates.Soft:
                        NonLinearProcessing = 1;
                        break;
                    case ENullNLPStates.Medium:
                        NonLinearProcessing = 2;
                        break;
                    case ENullNLPStates.Aggresive:
                        NonLinearProcessing = 3;
                        break;
                    default: break;
                }
            }
        }

        public bool NonLinearProcessingIndeterminate
        {
            get { return GetNonLinearProcessingIndeterminate(); }
        }
        /// <summary>
        /// Same first-value comparison as GetHDEchoCancelEnableIndeterminate, over
        /// NonLinearProcessing.
        /// </summary>
        private bool GetNonLinearProcessingIndeterminate()
        {
            bool first = true;
            byte val = 0;

            foreach (IWPropertyChannel channel in _channels)
            {
                IHaveRHDAcousticEchoCanceller chan = channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller;
                if (first)
                {
                    val = chan.NonLinearProcessing;
                    first = false;
                }
                if (chan.NonLinearProcessing != val) return true;
            }
            return false;
        }

        /// <summary>
        /// Same routing as HDEchoCancelEnable; the reference-only branch calls
        /// ReferenceHDEchoCancelMode.
        /// </summary>
        public byte HDEchoCancelMode
        {
            get { return RefHDEchoCancelMode(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupHDEchoCancelMode(value);
                    else if (IsAutoApply)
                        SetCommonHDEchoCancelMode(value);
                    else
                        ReferenceHDEchoCancelMode(value);

                    RaisePropertyChanged("HDEchoCancelModeIndeterminate");
                }
            }
        }

        private byte RefHDEchoCancelMode()
        {
            return (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelMode;
        }

        private void ReferenceHDEchoCancelMode(byte value)
        {
            (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelMode = value;
        }
        private void SetCommonHDEchoCancelMode(byte value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelMode = value;
            }
        }
        private void SetGroupHDEchoCancelMode(byte value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelMode = value;
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }
        /// <summary>
        /// Names are built from the EHDEchoCancelMode enum by the shared helper on every get.
        /// </summary>
        public List<string> HDEchoCancelModeList
        {
            get { return Helpers.Common.EnumToStringList(typeof(EHDEchoCancelMode)); }
        }
        /// <summary>
        /// Getter maps 0 to Mono, 1 to Stereo and any other byte to an empty string. Setter parses
        /// the name back to the enum and stores its numeric value as a byte; Enum.Parse throws for
        /// null or for a name the enum does not define, including the empty string the getter can
        /// return.
        /// </summary>
        public string SelectedHDEchoCancelMode
        {
            get
            {
                switch (HDEchoCancelMode)
                {
                    case 0:
                        return EHDEchoCancelMode.Mono.ToString();
                    case 1:
                        return EHDEchoCancelMode.Stereo.ToString();
                    default:
                        return String.Empty;
                }
            }
            set
            {
                HDEchoCancelMode = (byte)(EHDEchoCancelMode)Enum.Parse(typeof(EHDEchoCancelMode), value);
            }
        }
        public bool HDEchoCancelModeIndeterminate
        {
            get { return GetHDEchoCancelModeIndeterminate(); }
        }
        /// <summary>
        /// Same first-value comparison as the other Indeterminate checks, over HDEchoCancelMode.
        /// </summary>
        private bool GetHDEchoCancelModeIndeterminate()
        {
            bool first = true;
            byte val = 0;

            foreach (IWPropertyChannel channel in _channels)
            {
                IHaveRHDAcousticEchoCanceller chan = channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller;
                if (first)
                {
                    val = chan.HDEchoCancelMode;
                    first = false;
                }
                if (chan.HDEchoCancelMode != val) return true;
            }
            return false;
        }

        /// <summary>
        /// This and the next three properties only store a value and raise no change notification.
        /// </summary>
        public bool AllowSendingCommands
        {
            get { return _allowSendingCommands; }
            set { _allowSendingCommands = value; }
        }

        public ICommandConsumer CommandConsumer
        {
            get { return _commandConsumer; }
            set { _commandConsumer = value; }
        }

        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        public bool CanEditRuntime
        {
            get { return _canEditRuntime; }
            set { _canEditRuntime = value; }
        }

        /// <summary>
        /// Both meter levels come from the reference alone, never from the other channels, and
        /// refresh through channel_PropertyChanged.
        /// </summary>
        public decimal ERLEMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).ERLEMeter.Level;
            }
        }

        public decimal ERLMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).ERLMeter.Level;
            }
        }
        /// <summary>
        /// Sum of the two meter levels; for example ERL 10 and ERLE 15 give 25. It is re-raised
        /// when either level changes.
        /// </summary>
        public decimal ERL_ERLEMeterLevel
        {
            get
            {
                return (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).ERLMeter.Level + (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).ERLEMeter.Level;
            }
        }
        /// <summary>
        /// Same routing as HDEchoCancelEnable; the value is not checked against RefGainMin or
        /// RefGainMax here.
        /// </summary>
        public short RefGain
        {
            get { return RefRefGain(); }
            set
            {
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                        SetGroupRefGain(value);
                    else if (IsAutoApply)
                        SetCommonRefGain(value);
                    else
                        SetReferenceRefGain(value);

                    RaisePropertyChanged("RefGainIndeterminate");
                }
            }
        }

        private short RefRefGain()
        {
            // The stored gain is cast to short here and in GetRefGainIndeterminate, matching this
            // property's type.
            return (short)(Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).RefGain;
        }

        private void SetReferenceRefGain(short value)
        {
            (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).RefGain = value;
        }
        private void SetCommonRefGain(short value)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).RefGain = value;
            }
        }
        /// <summary>
        /// Same temporary group tagging of the reference as SetGroupHDEchoCancelEnable.
        /// </summary>
        private void SetGroupRefGain(short value)
        {
            Reference.GroupID = GroupID;
            Reference.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).RefGain = value;
            Reference.GroupName = String.Empty;
            Reference.GroupID = 0;
        }
        public bool RefGainIndeterminate
        {
            get { return GetRefGainIndeterminate(); }
        }
        /// <summary>
        /// Same first-value comparison, taking the first channel's gain as a short and comparing
        /// each channel against it.
        /// </summary>
        private bool GetRefGainIndeterminate()
        {
            bool first = true;
            short val = 0;

            foreach (IWPropertyChannel channel in _channels)
            {
                IHaveRHDAcousticEchoCanceller chan = channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller;
                if (first)
                {
                    val = (short)chan.RefGain;
                    first = false;
                }
                if (chan.RefGain != val) return true;
            }
            return false;
        }
        /// <summary>
        /// Fixed bounds and step for RefGain: -12 to 12 in steps of 1, giving 25 possible values.
        /// </summary>
        public short RefGainMin
        {
            get { return -12; }
        }
        public short RefGainMax
        {
            get { return 12; }
        }
        public short RefGainIncrement
        {
            get { return 1; }
        }
        /// <summary>
        /// Reference gain is offered in every edit mode except MULTI_MIC_SELECT.
        /// </summary>
        public bool IsReferenceGainAvailable
        {
            get { return (EditMode != EEditMode.MULTI_MIC_SELECT); }
        }

        public ICommand ApplyRefHDEchoCancelEnableCommand
        {
            get
            {
                if (_applyRefHDEchoCancelEnableCommand == null)
                {
                    _applyRefHDEchoCancelEnableCommand = new RelayCommand(
                        (param) => ExecuteApplyRefHDEchoCancelEnableCommand(param),
                        (param) => CanApplyRefHDEchoCancelEnableCommand(param));
                }
                return _applyRefHDEchoCancelEnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's current value onto every channel in _channels, whatever the edit
        /// mode or auto-apply setting, and without the _remoteChange check the setters use.
        /// </summary>
        private void ExecuteApplyRefHDEchoCancelEnableCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelEnable = (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelEnable;
            }
        }

        /// <summary>
        /// The command can run only when _channels holds two or more channels.
        /// </summary>
        public bool CanApplyRefHDEchoCancelEnableCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Built on first access and cached, like the other commands.
        /// </summary>
        public ICommand ApplyRefNonLinearProcessingCommand
        {
            get
            {
                if (_applyRefNonLinearProcessingCommand == null)
                {
                    _applyRefNonLinearProcessingCommand = new RelayCommand(
                        (param) => ExecuteApplyRefNonLinearProcessingCommand(param),
                        (param) => CanApplyRefNonLinearProcessingCommand(param));
                }
                return _applyRefNonLinearProcessingCommand;
            }
        }

        /// <summary>
        /// Copies the reference's NonLinearProcessing byte onto every channel, bypassing the
        /// setter's routing.
        /// </summary>
        private void ExecuteApplyRefNonLinearProcessingCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).NonLinearProcessing = (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).NonLinearProcessing;
            }
        }

        /// <summary>
        /// Same two-channel minimum as the other apply commands.
        /// </summary>
        public bool CanApplyRefNonLinearProcessingCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefHDEchoCancelModeCommand
        {
            get
            {
                if (_applyRefHDEchoCancelModeCommand == null)
                {
                    _applyRefHDEchoCancelModeCommand = new RelayCommand(
                        (param) => ExecuteApplyRefHDEchoCancelModeCommand(param),
                        (param) => CanApplyRefHDEchoCancelModeCommand(param));
                }
                return _applyRefHDEchoCancelModeCommand;
            }
        }

        /// <summary>
        /// Copies the reference's HDEchoCancelMode byte onto every channel, bypassing the setter's
        /// routing.
        /// </summary>
        private void ExecuteApplyRefHDEchoCancelModeCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelMode = (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).HDEchoCancelMode;
            }
        }

        /// <summary>
        /// Same two-channel minimum as the other apply commands.
        /// </summary>
        public bool CanApplyRefHDEchoCancelModeCommand(object e)
        {
            return _channels.Count > 1;
        }

        public ICommand ApplyRefReferenceGainCommand
        {
            get
            {
                if (_ApplyRefReferenceGainCommand == null)
                {
                    _ApplyRefReferenceGainCommand = new RelayCommand(
                        (param) => ExecuteApplyRefReferenceGainCommand(param),
                        (param) => CanApplyRefReferenceGainCommand(param));
                }
                return _ApplyRefReferenceGainCommand;
            }
        }

        /// <summary>
        /// Copies the reference's stored gain onto every channel unchanged, without the short cast
        /// or any range check.
        /// </summary>
        private void ExecuteApplyRefReferenceGainCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                (channel?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).RefGain = (Reference?.GetRoomRObject() as IHaveRHDAcousticEchoCanceller).RefGain;
            }
        }

        /// <summary>
        /// Same two-channel minimum as the other apply commands.
        /// </summary>
        public bool CanApplyRefReferenceGainCommand(object e)
        {
            return _channels.Count > 1;
        }

    }
}

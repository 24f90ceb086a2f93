/*
 * Edits the microphone delay (an on/off byte and a decimal timing) of one or more channels, from a
 * Delay view shown either as an adorner on a UI element or as a modal dialog. The constructor
 * collects each channel's CMicDelay into _delays and subscribes to those delays, to the owning
 * property object and to the channel collection. Those change events become property notifications
 * for the view. Writes from the view go through the Enable and DelayTiming setters, which target
 * the group, every collected delay or only the reference channel; two commands copy the reference
 * channel's values to every channel. DetachHandlers removes the subscriptions when the adorner
 * view loses focus or the dialog closes.
 */
namespace PropertyChannels.ViewModel
{
    using global::RmrProtocol_V10;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;
    using PropertyChannels.Enumerations;
    using PropertyChannels.Helpers;
    using PropertyChannels.Properties;
    using PropertyChannels.View;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Threading;

    /// <summary>
    /// View model set as the DataContext of its own Delay view; reads always come from the
    /// reference channel, while the indeterminate flags compare all channels.
    /// </summary>
    public class MicDelayVM : ExtendedPropertiesBaseVM
    {
        private ICommand _applyRefDelayEnableCommand;

        private ICommand _applyRefDelayTimingCommand;

        private PropertyAdorner _propertyAdorner;

        /// <summary>
        /// True only while CMicDelay_PropertyChanged raises notifications; both setters return at
        /// once while it is set, so values that bindings push back during a refresh are not written
        /// to the delays again.
        /// </summary>
        private bool _remoteChange;

        /// <summary>
        /// Holds the CMicDelay of each channel whose model object implements IHaveRMicDelay;
        /// channels without it are skipped, so auto-apply writes reach only the delays in this
        /// list.
        /// </summary>
        private ObservableCollection<CMicDelay> _delays;

        private Delay _vChannel;

        /// <summary>
        /// The layout type is stored before InitializeConstructor because that method switches on
        /// it; in Dialog layout the constructor does not return until the dialog is closed.
        /// </summary>
        public MicDelayVM(Interfaces.IPropertyBase propertyBase, UIElement adornedElement, UIElement adornedLocationElement, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference, isAutoApply, editMode)
        {
            _layoutType = layoutType;
            InitializeConstructor(adornedElement, adornedLocationElement);
        }

        #region Initializeation

        private void InitializeConstructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            // Name and LiveStatus changes of the property object are forwarded to the view by
            // property_PropertyChanged.
            _propertyBase.PropertyChanged += new PropertyChangedEventHandler(property_PropertyChanged);

            _delays = new ObservableCollection<CMicDelay>();
            foreach (var iChannel in _channels)
            {
                if (iChannel.GetRoomRObject() is IHaveRMicDelay haveDelay)
                {
                    _delays.Add(haveDelay.MicDelay);
                    haveDelay.MicDelay.PropertyChanged += new PropertyChangedEventHandler(CMicDelay_PropertyChanged);
                }
            }
            // Channels added later are put into _delays too, so auto-apply reaches them.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            _adornedUIElement = adornedElement;

            _vChannel = new Delay();
            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    // If the adorned element has no adorner layer, the adorner is never added, but
                    // the handlers below are still attached.
                    _propertyAdorner = new PropertyAdorner (adornedElement, adornedLocationElement, _vChannel, PropertyAdorner.ERelativeOrigin.BottomRight, PropertyAdorner.ERelativeOrigin.TopLeft);
                    AdornerLayer layer = AdornerLayer.GetAdornerLayer(_adornedUIElement as Visual);
                    if (layer != null)
                    {
                        layer.Add(_propertyAdorner);
                    }
                    // Loaded moves focus into the view; when the view later raises DelayLostFocus,
                    // the adorner is removed and all handlers are detached.
                    _propertyAdorner.Loaded += new System.Windows.RoutedEventHandler(_propertyAdorner_Loaded);
                    _vChannel.DelayLostFocus += new System.Windows.RoutedEventHandler(_vChannel_LostFocus);
                    _vChannel.DataContext = this;
                    break;
                case EExtendedPropertiesLayoutType.Dialog:
                    PropertyDialog dlg = new PropertyDialog();
                    dlg.presenter.Content = _vChannel;
                    _vChannel.DataContext = this;
                    if (_vChannel != null)
                    {
                        ((Interfaces.IPropertyChannelView)_vChannel).IsAdorner = false;
                    }

                    // These title checks are not exclusive: if _propertyBase implements more than
                    // one interface, the last matching check sets the final title.
                    if (_propertyBase is Interfaces.IPropertyGroup)
                    {
                        dlg.Title = string.Format("{0} {1} ({2})", Resources.DelayDlgTitle, (_propertyBase as Interfaces.IPropertyGroup).GroupName, Reference.Name);
                    }

                    if (_propertyBase is Interfaces.IPropertyAdHocGroup)
                    {
                        dlg.Title = string.Format("{0} {1} ({2})", Resources.DelayDlgTitle, global::Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
                    }
                    
                    if (_propertyBase is  Interfaces.IPropertyChannel)
                    {
                        dlg.Title = string.Format("{0} {1}", Resources.DelayDlgTitle, Reference.Name);
                    }

                    // ShowDialog blocks until the dialog closes, so the view model stays
                    // subscribed for the whole edit and DetachHandlers runs only afterwards.
                    dlg.ShowDialog();
                    DetachHandlers();
                    break;
            }
        }
        #endregion

        #region Remote Change

        /// <summary>
        /// Shared handler for delay and channel property changes; it maps the changed name to the
        /// view properties that depend on it, and any other name is ignored.
        /// </summary>
        private void CMicDelay_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                    RaisePropertyChanged(nameof(Enable));
                    RaisePropertyChanged(nameof(DelayEnableIndeterminate));
                    break;
                case nameof(DelayTiming):
                    RaisePropertyChanged(nameof(DelayTiming));
                    RaisePropertyChanged(nameof(DelayTimingIndeterminate));
                    break;
                case "MicDelay":
                    // An empty property name tells WPF bindings that every property may have
                    // changed, so the whole view re-reads its values.
                    RaisePropertyChanged(string.Empty);
                    break;
            }
            _remoteChange = false;
        }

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

        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                // These handlers are attached to the channel itself and to its MicDelay, so the
                // property names that reach CMicDelay_PropertyChanged are the channel's and the
                // delay's.
                foreach (IWPropertyChannel newChannel in e.NewItems)
                {
                    ((INotifyPropertyChanged)newChannel).PropertyChanged += new PropertyChangedEventHandler(CMicDelay_PropertyChanged);
                    if (newChannel.GetRoomRObject() is IHaveRMicDelay haveDelay)
                    {
                        _delays.Add(haveDelay.MicDelay);
                        haveDelay.MicDelay.PropertyChanged += new PropertyChangedEventHandler(CMicDelay_PropertyChanged);
                    }
                }
            }

            // Mirrors the addition path: the channel and its delay are unsubscribed, and the delay
            // leaves _delays so auto-apply stops writing to it.
            if (e.OldItems != null)
            {
                foreach (IWPropertyChannel oldChannel in e.OldItems)
                {
                    ((INotifyPropertyChanged)oldChannel).PropertyChanged -= new PropertyChangedEventHandler(CMicDelay_PropertyChanged);
                    if (oldChannel.GetRoomRObject() is IHaveRMicDelay haveDelay)
                    {
                        _delays.Remove(haveDelay.MicDelay);
                        haveDelay.MicDelay.PropertyChanged -= new PropertyChangedEventHandler(CMicDelay_PropertyChanged);
                    }
                }
            }
        }
        #endregion

        #region Lost FOcus

        private void _vChannel_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
            DetachHandlers();
        }

        /// <summary>
        /// Undoes every subscription made by the constructor and the collection handler; removing a
        /// handler that was never added to an event has no effect, so channels that were never
        /// subscribed are unaffected.
        /// </summary>
        private void DetachHandlers()
        {
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            foreach (CMicDelay delay in _delays)
            {
                delay.PropertyChanged -= new PropertyChangedEventHandler(CMicDelay_PropertyChanged);
            }
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            foreach (var iChannel in _channels)
            {
                if (iChannel is INotifyPropertyChanged notifier)
                {
                    notifier.PropertyChanged -= new PropertyChangedEventHandler(CMicDelay_PropertyChanged);
                }
            }
        }

        private void _propertyAdorner_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Input priority defers the focus call until the dispatcher has done higher-priority
            // work such as layout and rendering, so the close button is ready to take focus.
            _propertyAdorner.Dispatcher.BeginInvoke(DispatcherPriority.Input, new ThreadStart(() =>
            {
                _vChannel.buttonClose.Focus();
            }));
        }
        #endregion

        #region Properties 

        public Delay ViewChannel
        {
            get { return _vChannel; }
        }

        #region Delay

        /// <summary>
        /// Nullable so a three-state check box can bind to it; the getter shows only the reference
        /// channel's state.
        /// </summary>
        public bool? Enable
        {
            get { return RefEnable(); }
            set
            {
                if (_remoteChange)
                {
                    return;
                }

                // Branch order matters: a group outside Normal edit mode writes through the
                // reference with group fields set, even if auto-apply is on; otherwise auto-apply
                // writes every delay in _delays, and otherwise only the reference changes.
                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupEnable(value);
                }
                else if (IsAutoApply)
                {
                    SetCommonEnable(value);
                }
                else
                {
                    SetReferenceEnable(value);
                }

                // Raised because a write may make all channels agree or disagree, which changes
                // the indeterminate state.
                RaisePropertyChanged(nameof(DelayEnableIndeterminate));
            }
        }

        private bool? RefEnable()
        {
            // Common.ByteToBool converts the stored byte; differences between selected channels
            // are reported separately through DelayEnableIndeterminate.
            return Common.ByteToBool((Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.Enable);
        }

        private void SetCommonEnable(bool? value)
        {
            foreach (CMicDelay delay in _delays)
            {
                delay.Enable = Common.BoolToByte(value);
            }
        }

        private void SetReferenceEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.Enable = Common.BoolToByte(value);
        }

        /// <summary>
        /// Enable is written while the reference delay carries this view model's GroupID and Name;
        /// afterwards the group fields are reset to 0 and an empty string, so the write must stay
        /// between those two steps.
        /// </summary>
        private void SetGroupEnable(bool? value)
        {
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.Enable = Common.BoolToByte(value);
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupID = 0;
        }

        public bool DelayEnableIndeterminate
        {
            get { return GetDelayEnableIndeterminate(); }
        }

        /// <summary>
        /// Compares every channel's Enable byte with the first one: bytes 1, 1, 0 return true at
        /// the third channel, while an empty collection or a single channel returns false.
        /// </summary>
        private bool GetDelayEnableIndeterminate()
        {
            bool firstItem = true;
            byte refValue = 0;
            foreach (IWPropertyChannel iChannel in _channels)
            {
                // A direct cast, unlike the as-casts used for the reference, so each channel's
                // model object is expected to implement IHaveRMicDelay.
                var delayChannel = (IHaveRMicDelay)iChannel.GetRoomRObject();
                if (firstItem)
                {
                    // get the first value
                    refValue = delayChannel.MicDelay.Enable;
                    firstItem = false;
                }

                if (delayChannel.MicDelay.Enable != refValue)
                {
                    // found a value that is different to the first
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same three targets as Enable; each branch returns, so only one set of delays is
        /// written per change.
        /// </summary>
        public decimal DelayTiming
        {
            get { return RefDelayTiming(); }
            set
            {
                if (_remoteChange)
                {
                    return;
                }

                if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                {
                    SetGroupDelayTiming(value);
                    return;
                }

                if (IsAutoApply)
                {
                    SetCommonDelayTiming(value);
                    return;
                }

                SetReferenceDelayTiming(value);
            }
        }

        private decimal RefDelayTiming()
        {
            return (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.DelayTiming;
        }

        private void SetCommonDelayTiming(decimal value)
        {
            foreach (CMicDelay delay in _delays)
            {
                delay.DelayTiming = value;
            }
        }

        private void SetReferenceDelayTiming(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.DelayTiming = value;
        }

        /// <summary>
        /// Same ordering as SetGroupEnable: DelayTiming is written between setting and clearing the
        /// group fields.
        /// </summary>
        private void SetGroupDelayTiming(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.DelayTiming = value;
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.GroupID = 0;
        }

        /// <summary>
        /// The view's limits are 0 to 10 in steps of 0.5; for example, seven increments from 0
        /// reach 3.5.
        /// </summary>
        public decimal DelayTiming_Min
        {
            get { return 0.000m; }
        }

        public decimal DelayTiming_Max
        {
            get { return 10.000m; }
        }

        public decimal DelayTiming_Increment
        {
            get { return 0.500m; }

        }

        public string DelayTiming_FormatString
        {
            // Standard numeric format with one decimal place, so 3.5 shows as "3.5" and 10 as
            // "10.0".
            get { return "F1"; }
        }

        public bool DelayTimingIndeterminate
        {
            get { return GetDelayTimingIndeterminate(); }
        }


        /// <summary>
        /// Same first-value comparison as GetDelayEnableIndeterminate: timings 2.5, 2.5, 4.0 return
        /// true, and an empty or single-channel collection returns false.
        /// </summary>
        private bool GetDelayTimingIndeterminate()
        {
            bool firstItem = true;
            decimal refValue = default(decimal);

            foreach (IWPropertyChannel iChannel in _channels)
            {
                var delayChannel = (IHaveRMicDelay)iChannel.GetRoomRObject();

                if (firstItem)
                {
                    // get the first value
                    refValue = delayChannel.MicDelay.DelayTiming;
                    firstItem = false;
                }

                if (delayChannel.MicDelay.DelayTiming != refValue)
                {
                    // found a value that is different to the first
                    return true;
                }
            }
            return false;
        }

        #endregion
        #endregion

        #region Command

        #region Apply Delay Enable Status from Click Channel to Selection Channels Command

        /// <summary>
        /// Created on first access and cached, so bindings always receive the same command
        /// instance.
        /// </summary>
        public ICommand ApplyRefDelayEnableCommand
        {
            get
            {
                if (_applyRefDelayEnableCommand == null)
                {
                    _applyRefDelayEnableCommand =
                            new global::Common.RelayCommand(
                                    param => ExecuteApplyRefDelayEnableCommand(param),
                                    param => CanApplyRefDelayEnableCommand(param));
                }
                return _applyRefDelayEnableCommand;
            }
        }

        /// <summary>
        /// Copies the reference's Enable byte to every channel, the reference included, regardless
        /// of auto-apply or group mode; each assignment can raise CMicDelay_PropertyChanged and
        /// refresh the view.
        /// </summary>
        private void ExecuteApplyRefDelayEnableCommand(object e)
        {
            foreach (IWPropertyChannel iChannel in _channels)
            {
                ((IHaveRMicDelay)iChannel.GetRoomRObject()).MicDelay.Enable = ((Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.Enable);
            }
        }

        /// <summary>
        /// The command is enabled only with at least two channels, since one channel has nothing to
        /// copy to.
        /// </summary>
        public bool CanApplyRefDelayEnableCommand(object e)
        {
            return (_channels.Count > 1);
        }

        #endregion

        #region Apply Delay Timing Value from ClicKChannel to Selection Channels Command

        /// <summary>
        /// Created lazily and cached in the same way as ApplyRefDelayEnableCommand.
        /// </summary>
        public ICommand ApplyRefDelayTimingCommand
        {
            get
            {
                if (_applyRefDelayTimingCommand == null)
                {
                    _applyRefDelayTimingCommand =
                            new global::Common.RelayCommand(
                                    param => ExecuteApplyRefDelayTimingCommand(param),
                                    param => CanApplyRefDelayTimingCommand(param));
                }
                return _applyRefDelayTimingCommand;
            }
        }

        /// <summary>
        /// Copies the reference's DelayTiming to every channel in _channels, not only those in
        /// _delays, bypassing the setter's mode checks.
        /// </summary>
        private void ExecuteApplyRefDelayTimingCommand(object e)
        {
            foreach (IWPropertyChannel iChannel in _channels)
            {
                ((IHaveRMicDelay)iChannel.GetRoomRObject()).MicDelay.DelayTiming = ((Reference?.GetRoomRObject() as IHaveRMicDelay).MicDelay.DelayTiming);
            }
        }

        /// <summary>
        /// Same two-channel minimum as the enable copy command.
        /// </summary>
        public bool CanApplyRefDelayTimingCommand(object e)
        {
            return (_channels.Count > 1);
        }

        #endregion
        #endregion
    }
}

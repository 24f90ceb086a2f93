/*
 * Edits the delay settings (an enable flag and a delay time) of one or more channels, shown either
 * as an adorner next to a UI element or as a modal dialog. The constructor collects the delay
 * object of each channel that has one, subscribes to its changes, and builds the view with this
 * instance as its DataContext. Writes from the view go to a group-tagged reference write, to every
 * collected delay, or to the reference delay only, depending on group mode and auto-apply.
 * Incoming delay changes are re-raised as this class's bound properties. When the view loses focus
 * or the dialog closes, all subscriptions are removed.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Threading;

using Common;

using RmrProtocol_V10;

using PropertyChannels.Enumerations;
using PropertyChannels.Interfaces;
using PropertyChannels.Helpers;
using PropertyChannels.View;

namespace PropertyChannels.ViewModel
{
    /// <summary>
    /// Members used here but not declared here, such as _propertyBase, _channels, Reference,
    /// IsAutoApply, EditMode, _propertyType, GroupID and Name, come from ExtendedPropertiesBaseVM.
    /// </summary>
    public class CalculatedDelayVM : ExtendedPropertiesBaseVM
    {
        #region Private Members

        private PropertyAdorner _propertyAdorner;
        /// <summary>
        /// True only while CDelay_PropertyChanged raises its notifications; the Enabled and
        /// DelayTiming setters ignore any call made during that time.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// Holds the delay objects of the channels whose room object implements IHaveRDelay.
        /// Auto-apply writes go to every entry, and DetachHandlers unsubscribes from every entry.
        /// </summary>
        private ObservableCollection<CDelay> _delays;
        private CalculatedDelay _vChannel;
        /// <summary>
        /// Kept only in this class and raised on change; nothing here writes it to a channel.
        /// </summary>
        private decimal _delayLength;
        private ELengthUnit _lengthUnit = ELengthUnit.Milliseconds;
        private decimal _Temperature;
        private ETemperatureUnit _temperatureUnit = ETemperatureUnit.Fahrenheit;
        private ICommand _applyRefDelayEnableCommand;
        private ICommand _applyRefDelayTimingCommand;

        #endregion

        #region Constructor

        public CalculatedDelayVM(IPropertyBase propertyBase,
                                        UIElement adornedElement,
                                        UIElement adornedLocationElement,
                                        IWPropertyChannel reference,
                                        bool isAutoApply,
                                        EEditMode editMode,
                                        EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
                                        : base(propertyBase, reference, isAutoApply, editMode)
        {
            // Must be set before InitializeContructor runs, because the switch there reads
            // _layoutType to choose between adorner and dialog.
            this._layoutType = layoutType;
            this.InitializeContructor(adornedElement, adornedLocationElement);
        }

        private void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            // Forwards "Name" and "LiveStatus" changes of the property base to the view;
            // DetachHandlers removes this subscription.
            _propertyBase.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(property_PropertyChanged);

            // Channels whose room object has no delay are skipped here, so _delays can be shorter
            // than _channels.
            _delays = new ObservableCollection<CDelay>();
            foreach (IWPropertyChannel c in this._channels)
            {
                IHaveRDelay vdc = c.GetRoomRObject() as IHaveRDelay;
                if (vdc != null)
                {
                    _delays.Add(vdc.Delay);
                    vdc.Delay.PropertyChanged += new PropertyChangedEventHandler(CDelay_PropertyChanged);
                }
            }
            // Channels added later are hooked through the channel object and its Delay, and their
            // delays are added to _delays, so auto-apply writes reach them too.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            this._adornedUIElement = adornedElement;

            // The same view instance serves both layouts, and each case sets its DataContext to
            // this view model so the bindings resolve against the properties below.
            _vChannel = new CalculatedDelay();
            switch (_layoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    {
                        _propertyAdorner = new PropertyAdorner(
                                                        adornedElement,
                                                        adornedLocationElement,
                                                        this._vChannel,
                                                        PropertyAdorner.ERelativeOrigin.BottomRight,
                                                        PropertyAdorner.ERelativeOrigin.TopLeft);
                        // GetAdornerLayer returns null when no adorner layer is found above the
                        // element; the adorner is then not added, but its handlers are still
                        // wired.
                        AdornerLayer layer = AdornerLayer.GetAdornerLayer(this._adornedUIElement);
                        if (layer != null)
                        {
                            layer.Add(_propertyAdorner);
                        }

                        _propertyAdorner.Loaded += new RoutedEventHandler(this._propertyAdorner_Loaded);
                        // When the delay view loses focus, the adorner is removed and the handlers
                        // are detached (see _vChannel_LostFocus).
                        _vChannel.DelayLostFocus += new System.Windows.RoutedEventHandler(this._vChannel_LostFocus);
                        this._vChannel.DataContext = this;
                        break;
                    }
                case EExtendedPropertiesLayoutType.Dialog:
                    {
                        // In dialog mode, ShowDialog blocks until the user closes the window. The
                        // constructor therefore does not return before then, and DetachHandlers
                        // runs right after the dialog closes.
                        PropertyDialog PD = new PropertyDialog();
                        PD.presenter.Content = this._vChannel;
                        this._vChannel.DataContext = this;
                        if (_vChannel != null)
                        {
                            ((IPropertyChannelView)_vChannel).IsAdorner = false;

                            // The three checks run in order and none returns early, so if the
                            // property base matches more than one interface, the last matching
                            // format sets the title.
                            if (this._propertyBase is IPropertyGroup)
                                PD.Title = String.Format("{0} {1} ({2})", Properties.Resources.CalculatedDelayDlgTitle, (this._propertyBase as IPropertyGroup).GroupName, (Reference?.GetRoomRObject() as IRChannel).ChannelName);

                            if (_propertyBase is IPropertyAdHocGroup)
                                PD.Title = String.Format("{0} {1} ({2})", Properties.Resources.CalculatedDelayDlgTitle, Common.Properties.Resources.CombinedChannelLabel, (Reference?.GetRoomRObject() as IRChannel).ChannelName);

                            if (_propertyBase is IPropertyChannel)
                                PD.Title =String.Format("{0} {1}", Properties.Resources.CalculatedDelayDlgTitle, (Reference?.GetRoomRObject() as IRChannel).ChannelName);

                        }
                        PD.ShowDialog();
                        DetachHandlers();
                        break;
                    }

            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Each notification raises the matching bound property and its indeterminate flag, so the
        /// view re-reads the reference value and the mixed-state marker. _remoteChange is set for
        /// the length of this handler, so a setter that runs as a result does not write the value
        /// back out.
        /// </summary>
        private void CDelay_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this._remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                    {
                        // The delay reports "Enable", but the bound property on this class is "Enabled",
                        // so the notification is raised under that name.
                        this.RaisePropertyChanged("Enabled");
                        this.RaisePropertyChanged("DelayEnableIndeterminate");
                        break;
                    }
                case "DelayTiming":
                    {
                        this.RaisePropertyChanged("DelayTiming");
                        this.RaisePropertyChanged("DelayTimingIndeterminate");
                        break;
                    }
            }
            this._remoteChange = false;
        }

        /// <summary>
        /// Only "Name" and "LiveStatus" are forwarded; other property-base changes are ignored.
        /// </summary>
        private void property_PropertyChanged(object sender, PropertyChangedEventArgs e)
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
        /// Handlers are attached to the channel object and to its Delay. Removal creates a new
        /// delegate for the same method on the same instance, which compares equal, so -= detaches
        /// the earlier subscription.
        /// </summary>
        private void _channels_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IWPropertyChannel iWpc in e.NewItems)
                {
                    (iWpc as INotifyPropertyChanged).PropertyChanged += new PropertyChangedEventHandler(this.CDelay_PropertyChanged);
                    IHaveRDelay vdc = iWpc.GetRoomRObject() as IHaveRDelay;
                    if (vdc != null)
                    {
                        _delays.Add(vdc.Delay);
                        vdc.Delay.PropertyChanged += new PropertyChangedEventHandler(CDelay_PropertyChanged);
                    }
                }
            }
            if (e.OldItems != null)
            {
                foreach (IWPropertyChannel iWpc in e.OldItems)
                {
                    (iWpc as INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(this.CDelay_PropertyChanged);
                    IHaveRDelay vdc = iWpc.GetRoomRObject() as IHaveRDelay;
                    if (vdc != null)
                    {
                        _delays.Remove(vdc.Delay);
                        vdc.Delay.PropertyChanged -= new PropertyChangedEventHandler(CDelay_PropertyChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Fires only in adorner mode, where it is the one path that tears the adorner down and
        /// unsubscribes.
        /// </summary>
        void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            PropertyAdorner.RemovePropertyAdorner(this._adornedUIElement);
            DetachHandlers();
        }

        /// <summary>
        /// Each -= builds a new delegate for the same method and instance, which compares equal to
        /// the stored one, so this detaches the earlier subscriptions. It unsubscribes from the
        /// delays in _delays at call time, from the property base, from the channel collection and
        /// from each channel object.
        /// </summary>
        private void DetachHandlers()
        {
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            foreach (CDelay delay in _delays)
            {
                delay.PropertyChanged -= new PropertyChangedEventHandler(CDelay_PropertyChanged);
            }
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            foreach (IWPropertyChannel iWpc in _channels)
            {
                (iWpc as INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(this.CDelay_PropertyChanged);
            }
        }

        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // Queued at Input priority so the close button receives focus after the adorner's load
            // work has been processed. With focus inside the view, a later loss of focus can raise
            // DelayLostFocus.
            this._propertyAdorner.Dispatcher.BeginInvoke(DispatcherPriority.Input, new System.Threading.ThreadStart(() =>
            {
                _vChannel.buttonClose.Focus();
            }));
        }

        #endregion

        #region Public Members

        public CalculatedDelay ViewChannel
        {
            get { return _vChannel; }
        }

        /// <summary>
        /// The getter always reports the reference channel's state. Whether other channels differ
        /// is exposed separately through DelayEnableIndeterminate.
        /// </summary>
        public bool? Enabled
        {
            get
            {
                return this.RefEnable();
            }
            set
            {
                if (!this._remoteChange)
                {
                    // Write routing: a group outside Normal edit mode writes once through the
                    // reference with group tags; otherwise auto-apply writes every collected
                    // delay; otherwise only the reference delay changes.
                    if (this._propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
                    {
                        this.SetGroupEnable(value);
                    }
                    else if (this.IsAutoApply)
                    {
                        this.SetCommonEnable(value);
                    }
                    else
                    {
                        this.SetReferenceEnable(value);
                    }
                    // Raised after any write, because writing one or all delays can change whether
                    // the channels still disagree.
                    this.RaisePropertyChanged("DelayEnableIndeterminate");
                }
            }
        }

        private bool? RefEnable()
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            // Reads the byte-valued Enable field of the reference delay and converts it through
            // Helpers.Common.ByteToBool.
            return PropertyChannels.Helpers.Common.ByteToBool(vdc.Delay.Enable);
        }

        private void SetCommonEnable(bool? value)
        {
            // Covers only channels that have a delay. The same byte is written to each, so for
            // example null, true or false lands identically on all entries.
            foreach (CDelay cd in this._delays)
            {
                cd.Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
            }
        }

        private void SetReferenceEnable(bool? value)
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            vdc.Delay.Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
        }
        /// <summary>
        /// The reference delay carries this group's GroupID and Name only while Enable is written,
        /// then is reset to an empty name and ID 0. Whatever reacts to the Enable write sees the
        /// group tags, and later plain writes do not.
        /// </summary>
        private void SetGroupEnable(bool? value)
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            vdc.Delay.GroupID = this.GroupID;
            vdc.Delay.GroupName = this.Name;
            vdc.Delay.Enable = PropertyChannels.Helpers.Common.BoolToByte(value);
            vdc.Delay.GroupName = string.Empty;
            vdc.Delay.GroupID = 0;
        }

        public bool DelayEnableIndeterminate
        {
            get { return GetDelayEnableIndeterminate(); }
        }
        /// <summary>
        /// Returns true as soon as any channel's Enable byte differs from the first channel's. For
        /// example, the bytes 1, 1, 0 give true, 1, 1 give false, and an empty channel list gives
        /// false.
        /// </summary>
        private bool GetDelayEnableIndeterminate()
        {
            //Check each delay in the group for different states
            bool first = true;
            byte previous = 0;
            foreach (IWPropertyChannel c in _channels)
            {
                // This is a direct cast, not "as", so every channel in _channels is expected to
                // have a delay here, unlike the filtered loops above.
                IHaveRDelay vdc = (IHaveRDelay)c.GetRoomRObject();
                if (first) {
                    previous = vdc.Delay.Enable;
                    first = false;
                }
                if (vdc.Delay.Enable != previous)
                    return true;
            }
            return false;
        }
        public decimal DelayTiming
        {
            get
            {
                return this.RefDelayTiming();
            }
            set
            {
                if (!this._remoteChange)
                {
                    // Same three-way routing as Enabled. Unlike Enabled, this setter does not
                    // raise DelayTimingIndeterminate itself.
                    if (this._propertyType == EPropertyType.Group && this.EditMode != EEditMode.Normal)
                    {
                        this.SetGroupDelayTiming(value);
                    }
                    else if (this.IsAutoApply)
                    {
                        this.SetCommonDelayTiming(value);
                    }
                    else
                    {
                        this.SetReferenceDelayTiming(value);
                    }
                }
            }
        }

        private decimal RefDelayTiming()
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            return vdc.Delay.DelayTiming;
        }

        private void SetCommonDelayTiming(decimal value)
        {
            foreach (CDelay cd in this._delays)
            {
                cd.DelayTiming = value;
            }
        }

        private void SetReferenceDelayTiming(decimal value)
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            vdc.Delay.DelayTiming = value;
        }

        /// <summary>
        /// Same tag, write, untag order as SetGroupEnable, applied to DelayTiming.
        /// </summary>
        private void SetGroupDelayTiming(decimal value)
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            vdc.Delay.GroupID = this.GroupID;
            vdc.Delay.GroupName = this.Name;
            vdc.Delay.DelayTiming = value;
            vdc.Delay.GroupName = string.Empty;
            vdc.Delay.GroupID = 0;
        }

        public decimal DelayTiming_Min
        {
            // The decimal constructor takes lo, mid, hi, sign and scale; a value of 0 with scale 3
            // is 0.000.
            get { return new decimal(0, 0, 0, false, ((byte)(3))); }
        }

        public decimal DelayTiming_Max
        {
            // 5000000 with scale 3 is 5000.000, the upper bound offered for the delay timing.
            get { return new decimal(5000000, 0, 0, false, ((byte)(3))); }
        }

        public decimal DelayTiming_Increment
        {
            // 1000 with scale 3 is 1.000, the step offered for the delay timing.
            get { return new decimal(1000, 0, 0, false, ((byte)(3))); }
        }

        public string DelayTiming_FormatString
        {
            // "F2" is the standard fixed-point format with two decimals, so 12.345 displays as
            // 12.35.
            get { return "F2"; }
        }

        public bool DelayTimingIndeterminate
        {
            get { return GetDelayTimingIndeterminate(); }
        }

        /// <summary>
        /// Same first-value comparison as GetDelayEnableIndeterminate, using DelayTiming. For
        /// example, 10.000 and 10.0 compare equal as decimals, so they do not count as a
        /// difference.
        /// </summary>
        private bool GetDelayTimingIndeterminate()
        {
            //Check each delay in the group for different states
            bool first = true;
            decimal previous = 0;
            foreach (IWPropertyChannel c in _channels)
            {
                IHaveRDelay vdc = (IHaveRDelay)c.GetRoomRObject();
                if (first)
                {
                    previous = vdc.Delay.DelayTiming;
                    first = false;
                }
                if (vdc.Delay.DelayTiming != previous)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Held locally. LengthUnit changes re-raise this value, but nothing here converts it
        /// between units.
        /// </summary>
        public decimal DelayLength
        {
            get { return _delayLength; }
            set { _delayLength = value; RaisePropertyChanged("DelayLength"); }
        }

        public decimal DelayLength_Min
        {
            get { return GetDelayLengthMin(); }
        }
        /// <summary>
        /// This and the other small getters return fixed ranges and steps that do not depend on the
        /// selected unit.
        /// </summary>
        private decimal GetDelayLengthMin()
        {
            return 0.0M;
        }

        public decimal DelayLength_Max
        {
            get { return GetDelayLengthMax(); }
        }
        private decimal GetDelayLengthMax()
        {
            return 100.00M;
        }

        public decimal DelayLengthMajorIncrement
        {
            get { return GetDelayLengthMajorIncrement(); }
        }
        private decimal GetDelayLengthMajorIncrement()
        {
            return 1.0M;
        }

        public decimal DelayLengthMinorIncrement
        {
            get { return GetDelayLengthMinorIncrement(); }
        }
        private decimal GetDelayLengthMinorIncrement()
        {
            return 0.01M;
        }

        /// <summary>
        /// The notifications make bound controls re-read the length value and its range after a
        /// unit change. The stored value itself is not changed.
        /// </summary>
        public ELengthUnit LengthUnit
        {
            get
            {
                return _lengthUnit;
            }
            set
            {
                _lengthUnit = value;
                RaisePropertyChanged("LengthUnit");
                RaisePropertyChanged("DelayLength");
                RaisePropertyChanged("DelayLength_Min");
                RaisePropertyChanged("DelayLength_Max");
                RaisePropertyChanged("DelayLengthIncrement");
                RaisePropertyChanged("DelayLengthIncrement");
            }
        }

        /// <summary>
        /// Re-raises the temperature value, range and step so bound controls refresh. The stored
        /// temperature is not converted between units.
        /// </summary>
        public ETemperatureUnit TemperatureUnit
        {
            get
            {
                return _temperatureUnit;
            }
            set
            {
                _temperatureUnit = value;
                RaisePropertyChanged("TemperatureUnit");
                RaisePropertyChanged("Temperature");
                RaisePropertyChanged("Temperature_Min");
                RaisePropertyChanged("Temperature_Max");
                RaisePropertyChanged("TemperatureIncrement");
            }
        }

        /// <summary>
        /// Stored only in this class, like DelayLength.
        /// </summary>
        public decimal Temperature
        {
            get { return _Temperature; }
            set
            {
                _Temperature = value; RaisePropertyChanged("Temperature");
            }
        }

        public decimal Temperature_Min
        {
            get { return GetTemperatureMin(); }
        }
        private decimal GetTemperatureMin()
        {
            return 0.0M;
        }

        public decimal Temperature_Max
        {
            get { return GetTemperatureMax(); }
        }
        private decimal GetTemperatureMax()
        {
            return 100.00M;
        }

        public decimal TemperatureIncrement
        {
            get { return GetTemperatureIncrement(); }
        }
        private decimal GetTemperatureIncrement()
        {
            return 1.0M;
        }

        /// <summary>
        /// Null is 0, so the named units start at 1. _lengthUnit starts as Milliseconds.
        /// </summary>
        public enum ELengthUnit
        {
            Null = 0,
            Feet,
            Inches,
            Metres,
            Milliseconds
        }

        /// <summary>
        /// _temperatureUnit starts as Fahrenheit.
        /// </summary>
        public enum ETemperatureUnit
        {
            Null = 0,
            Fahrenheit,
            Celsius
        }
        /// <summary>
        /// Created lazily on first access and then reused, so every binding gets the same command
        /// instance.
        /// </summary>
        public ICommand ApplyRefDelayEnableCommand
        {
            get
            {
                if (this._applyRefDelayEnableCommand == null)
                {
                    this._applyRefDelayEnableCommand = new RelayCommand((param) => this.ExecuteApplyRefDelayEnableCommand(param), (param) => this.CanApplyRefDelayEnableCommand(param));
                }
                return this._applyRefDelayEnableCommand;
            }
        }
        /// <summary>
        /// Copies the reference's Enable byte onto every channel, including the reference itself.
        /// Each write can in turn raise CDelay_PropertyChanged for the delays still subscribed.
        /// </summary>
        private void ExecuteApplyRefDelayEnableCommand(Object e)
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            foreach (IHaveRDelay c in this._channels.Select(p => p.GetRoomRObject()))
            {
                c.Delay.Enable = vdc.Delay.Enable;
            }
        }

        /// <summary>
        /// Enabled only with two or more channels; with a single channel the copy would only write
        /// the reference onto itself.
        /// </summary>
        public bool CanApplyRefDelayEnableCommand(Object e)
        {
            return this._channels.Count > 1;
        }

        public ICommand ApplyRefDelayTimingCommand
        {
            get
            {
                if (this._applyRefDelayTimingCommand == null)
                {
                    this._applyRefDelayTimingCommand = new RelayCommand((param) => this.ExecuteApplyRefDelayTimingCommand(param), (param) => this.CanApplyRefDelayTimingCommand(param));
                }
                return this._applyRefDelayTimingCommand;
            }
        }

        /// <summary>
        /// Same copy as ExecuteApplyRefDelayEnableCommand, for DelayTiming. This write goes
        /// directly to each channel's delay and bypasses the group and auto-apply routing of the
        /// DelayTiming setter.
        /// </summary>
        private void ExecuteApplyRefDelayTimingCommand(Object e)
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            foreach (IHaveRDelay c in this._channels.Select(p => p.GetRoomRObject()))
            {
                c.Delay.DelayTiming = vdc.Delay.DelayTiming;
            }
        }

        /// <summary>
        /// Same two-or-more-channels rule as CanApplyRefDelayEnableCommand.
        /// </summary>
        public bool CanApplyRefDelayTimingCommand(Object e)
        {
            return this._channels.Count > 1;
        }
        #endregion
    }
}

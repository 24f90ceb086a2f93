/*
 * Binds a delay editor, shown either as an adorner popup or as a modal dialog, to the delay
 * objects of a set of channels. The constructor subscribes to the property base, to each channel's
 * delay and to the channel collection, then builds the view. DetachHandlers undoes those
 * subscriptions when the popup loses focus or the dialog closes. Enable and DelayTiming are always
 * read from the reference channel, while writes are routed by group mode, edit mode and
 * auto-apply. Two commands copy the reference's enable or timing onto every channel.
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
    /// View-model for the plain delay popup or dialog. It follows the same reference-read and
    /// three-path write rules as CalculatedDelayVM, with a timing range that depends on the
    /// routable type.
    /// </summary>
    public class DelayVM : ExtendedPropertiesBaseVM
    {
        #region Private Members

        /// <summary>
        /// Only assigned in adorner layout and stays null in dialog layout; the Loaded handler uses
        /// its Dispatcher to queue the focus call.
        /// </summary>
        private PropertyAdorner _propertyAdorner;
        /// <summary>
        /// True only while CDelay_PropertyChanged is raising notifications; the Enable and
        /// DelayTiming setters check it and skip writing while it is set.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// Holds the delays of channels whose room object implements IHaveRDelay, kept in step with
        /// _channels by the collection handler; auto-apply writes go to these, and DetachHandlers
        /// unsubscribes from each of them.
        /// </summary>
        private ObservableCollection<CDelay> _delays;
        /// <summary>
        /// The view control for either layout; its DataContext is set to this view-model in both
        /// branches.
        /// </summary>
        private Delay _vChannel;

        /// <summary>
        /// Both commands are created on first access to their property and then reused.
        /// </summary>
        private ICommand _applyRefDelayEnableCommand;
        private ICommand _applyRefDelayTimingCommand;

        #endregion

        #region Constructor

        /// <summary>
        /// In dialog layout the constructor runs ShowDialog, so it does not return until the user
        /// closes the dialog.
        /// </summary>
        public DelayVM(IPropertyBase propertyBase,
                                        UIElement adornedElement,
                                        UIElement adornedLocationElement,
                                        IWPropertyChannel reference,
                                        bool isAutoApply,
                                        EEditMode editMode,
                                        EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
                                        : base(propertyBase, reference, isAutoApply, editMode)
        {
            // Must be stored before InitializeConstructor runs, because that method switches on it
            // to pick the adorner or the dialog.
            this._layoutType = layoutType;
            this.InitializeConstructor(adornedElement, adornedLocationElement);
        }

        private void InitializeConstructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            // Name and LiveStatus changes on the property base are re-raised by
            // property_PropertyChanged, so the view's header stays current.
            _propertyBase.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(property_PropertyChanged);

            // A channel whose room object is not IHaveRDelay is skipped here, so it gets no delay
            // subscription and is untouched by auto-apply writes.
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
            // Later additions and removals of channels are mirrored into _delays and their
            // subscriptions by _channels_CollectionChanged.
            _channels.CollectionChanged += new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);

            this._adornedUIElement = adornedElement;

            // The view is created before the switch because both layouts need it, either as the
            // adorner's content or as the dialog's presenter content.
            _vChannel = new Delay();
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
                        // GetAdornerLayer returns null when no adorner layer is above the element;
                        // the adorner is then built but never added, so nothing is shown.
                        AdornerLayer layer = AdornerLayer.GetAdornerLayer(this._adornedUIElement);
                        if (layer != null)
                        {
                            layer.Add(_propertyAdorner);
                        }

                        // Loaded fires once the adorner is in the visual tree; the handler then
                        // moves focus to the close button.
                        _propertyAdorner.Loaded += new RoutedEventHandler(this._propertyAdorner_Loaded);
                        // Focus leaving the popup removes the adorner and detaches every handler,
                        // so the popup closes when the user clicks elsewhere.
                        _vChannel.DelayLostFocus += new System.Windows.RoutedEventHandler(this._vChannel_LostFocus);
                        this._vChannel.DataContext = this;
                        break;
                    }
                case EExtendedPropertiesLayoutType.Dialog:
                    {
                        // Dialog layout marks the view as not being an adorner and never wires
                        // DelayLostFocus, so losing focus does not close it.
                        PropertyDialog PD = new PropertyDialog();
                        PD.presenter.Content = this._vChannel;
                        this._vChannel.DataContext = this;
                        if (_vChannel != null)
                        {
                            ((IPropertyChannelView)_vChannel).IsAdorner = false;

                            // These are independent ifs, so when the property base implements more
                            // than one interface, the last match sets the title; a plain channel
                            // gets "title channelName" with no bracketed part.
                            if (this._propertyBase is IPropertyGroup)
                                PD.Title = String.Format("{0} {1} ({2})", Properties.Resources.DelayDlgTitle, (this._propertyBase as IPropertyGroup).GroupName, (Reference?.GetRoomRObject() as IRChannel).ChannelName);

                            if (_propertyBase is IPropertyAdHocGroup)
                                PD.Title = String.Format("{0} {1} ({2})", Properties.Resources.DelayDlgTitle, Common.Properties.Resources.CombinedChannelLabel, (Reference?.GetRoomRObject() as IRChannel).ChannelName);

                            if (_propertyBase is IPropertyChannel)
                                PD.Title =String.Format("{0} {1}", Properties.Resources.DelayDlgTitle, (Reference?.GetRoomRObject() as IRChannel).ChannelName);

                        }
                        // DetachHandlers runs only after ShowDialog returns, so subscriptions stay
                        // live for the whole time the dialog is open.
                        PD.ShowDialog();
                        DetachHandlers();
                        break;
                    }

            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// A "Delay" notification means the whole delay object was replaced. An empty property name
        /// tells WPF that every property has changed, so all bindings re-read.
        /// </summary>
        private void CDelay_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Set before raising so that any binding that writes the value straight back into a
            // setter is ignored instead of being sent to the delays again.
            this._remoteChange = true;
            switch (e.PropertyName)
            {
                case "Enable":
                    {
                        this.RaisePropertyChanged("Enable");
                        this.RaisePropertyChanged("DelayEnableIndeterminate");
                        break;
                    }
                case "DelayTiming":
                    {
                        this.RaisePropertyChanged("DelayTiming");
                        this.RaisePropertyChanged("DelayTimingIndeterminate");
                        break;
                    }
                case "Delay":
                    {
                        this.RaisePropertyChanged(string.Empty);
                        break;
                    }
            }
            this._remoteChange = false;
        }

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
        /// CDelay_PropertyChanged is also attached to each added channel object itself, so a
        /// "Delay" notification from the channel reaches it as well as those from its delay.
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
                        // Removed before unsubscribing, so the delay no longer receives auto-apply
                        // writes from this view-model.
                        _delays.Remove(vdc.Delay);
                        vdc.Delay.PropertyChanged -= new PropertyChangedEventHandler(CDelay_PropertyChanged);
                    }
                }
            }
        }

        void _vChannel_LostFocus(object sender, RoutedEventArgs e)
        {
            // The adorner is removed before handlers are detached; both steps are needed because
            // the view-model stays subscribed to the delays until DetachHandlers runs.
            PropertyAdorner.RemovePropertyAdorner(this._adornedUIElement);
            DetachHandlers();
        }

        /// <summary>
        /// Reverses every subscription made by the constructor and by _channels_CollectionChanged;
        /// removing a handler that is not attached does nothing, so a second call does no harm.
        /// </summary>
        private void DetachHandlers()
        {
            _propertyBase.PropertyChanged -= new PropertyChangedEventHandler(property_PropertyChanged);
            foreach (CDelay delay in _delays)
            {
                delay.PropertyChanged -= new PropertyChangedEventHandler(CDelay_PropertyChanged);
            }
            // The collection handler is removed first, so no channel added during the loop below
            // gets subscribed again.
            _channels.CollectionChanged -= new NotifyCollectionChangedEventHandler(_channels_CollectionChanged);
            foreach (IWPropertyChannel iWpc in _channels)
            {
                (iWpc as INotifyPropertyChanged).PropertyChanged -= new PropertyChangedEventHandler(this.CDelay_PropertyChanged);
            }
        }

        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            // Queued at Input priority so the focus call runs after pending layout and render
            // work, once the close button can take focus.
            this._propertyAdorner.Dispatcher.BeginInvoke(DispatcherPriority.Input, new System.Threading.ThreadStart(() =>
            {
                _vChannel.buttonClose.Focus();
            }));
        }

        #endregion

        #region Public Members

        public Delay ViewChannel
        {
            get { return _vChannel; }
        }

        /// <summary>
        /// The property here is named Enable, matching the name raised in CDelay_PropertyChanged,
        /// so remote Enable changes refresh this binding.
        /// </summary>
        public bool? Enable
        {
            get
            {
                // Shows only the reference's value even when channels differ;
                // DelayEnableIndeterminate tells the view whether they disagree.
                return this.RefEnable();
            }
            set
            {
                if (!this._remoteChange)
                {
                    // The group check comes first, so a group outside Normal edit mode uses the
                    // tagged reference write even when IsAutoApply is true; a non-group with
                    // IsAutoApply false writes only the reference.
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
                    // Raised after every path, because any of the three writes can make the
                    // channels agree or disagree.
                    this.RaisePropertyChanged("DelayEnableIndeterminate");
                }
            }
        }

        private bool? RefEnable()
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            return PropertyChannels.Helpers.Common.ByteToBool(vdc.Delay.Enable);
        }

        /// <summary>
        /// Every delay in _delays gets the same converted byte, so after the loop the channels
        /// agree and the indeterminate flag becomes false.
        /// </summary>
        private void SetCommonEnable(bool? value)
        {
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
        /// The reference delay is tagged with the group only for the single Enable write, then the
        /// tag is cleared. Keep the set-write-clear order so the write is seen as a group change.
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
        /// Compares each channel's Enable with the first one; for values 1, 1, 0 it returns true at
        /// the third channel, while one channel or an empty list returns false. The direct cast
        /// throws for a channel whose room object is not IHaveRDelay, unlike the constructor, which
        /// skips such channels.
        /// </summary>
        private bool GetDelayEnableIndeterminate()
        {
            //Check each delay in the group for different states
            bool first = true;
            byte previous = 0;
            foreach (IWPropertyChannel c in _channels)
            {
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
        /// <summary>
        /// Unlike Enable, this setter raises no notification itself; the view refreshes when the
        /// delay reports DelayTiming and CDelay_PropertyChanged re-raises it.
        /// </summary>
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
        /// The same group tagging is done around the timing write.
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

        /// <summary>
        /// The constructor decimal(lo, mid, hi, negative, scale) equals lo divided by 10 to the
        /// power of scale, so this is 0.000.
        /// </summary>
        public decimal DelayTiming_Min
        {
            get { return new decimal(0, 0, 0, false, ((byte)(3))); }
        }

        /// <summary>
        /// This field holds the same value as the HuddleProcAudioBlock limit below, but the getter
        /// builds its own value and does not read it.
        /// </summary>
        private static readonly decimal DelayDelayTimingHuddleProcBlock_Max = new decimal(100000, 0, 0, false, ((byte)(3)));
        /// <summary>
        /// Maximum delay timing is 100.000 for HuddleProcAudioBlock routables and 250.000 for all
        /// others, since decimal(n, 0, 0, false, 3) equals n / 1000. The value is read from
        /// _propertyBase on every get, so it follows that object's current type.
        /// </summary>
        public decimal DelayTiming_Max
        {
            get 
            {
                if (this._propertyBase.RoutableType == ERoutableType.HuddleProcBlock)
                    return new decimal(100000, 0, 0, false, ((byte)(3))); 
                return new decimal(250000, 0, 0, false, ((byte)(3))); 
            }
        }

        /// <summary>
        /// Step 0.500 with one decimal shown ("F1"), so each spinner step lands on a displayable
        /// value.
        /// </summary>
        public decimal DelayTiming_Increment
        {
            get { return new decimal(500, 0, 0, false, ((byte)(3))); }
        }

        public string DelayTiming_FormatString
        {
            get { return "F1"; }
        }

        public bool DelayTimingIndeterminate
        {
            get { return GetDelayTimingIndeterminate(); }
        }
        private bool GetDelayTimingIndeterminate()
        {
            //Check each delay in the group for different states
            bool first = true;
            // Decimal equality ignores trailing zeros, so 1.0 and 1.00 count as the same timing
            // and do not make the value indeterminate.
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
        public ICommand ApplyRefDelayEnableCommand
        {
            get
            {
                if (this._applyRefDelayEnableCommand == null)
                {
                    // The lambdas call this instance's methods, so the cached command always acts
                    // on this view-model's current channels and reference.
                    this._applyRefDelayEnableCommand = new RelayCommand((param) => this.ExecuteApplyRefDelayEnableCommand(param), (param) => this.CanApplyRefDelayEnableCommand(param));
                }
                return this._applyRefDelayEnableCommand;
            }
        }
        private void ExecuteApplyRefDelayEnableCommand(Object e)
        {
            IHaveRDelay vdc = this.Reference?.GetRoomRObject() as IHaveRDelay;
            // Every channel is included, the reference itself among them; the foreach casts each
            // room object to IHaveRDelay and throws on one that does not implement it.
            foreach (IHaveRDelay c in this._channels.Select(p => p.GetRoomRObject()))
            {
                c.Delay.Enable = vdc.Delay.Enable;
            }
        }

        public bool CanApplyRefDelayEnableCommand(Object e)
        {
            // Copying needs at least one channel besides the reference, so the command is disabled
            // for a single channel or an empty list.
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
        /// Copies the reference timing to all channels. Each write raises DelayTiming on that
        /// channel's delay, which re-enters CDelay_PropertyChanged with _remoteChange set, so the
        /// setter does not write the value again.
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
        /// Same two-channel rule as the enable command; with one channel the copy would only write
        /// the reference onto itself.
        /// </summary>
        public bool CanApplyRefDelayTimingCommand(Object e)
        {
            return this._channels.Count > 1;
        }
        #endregion
    }
}

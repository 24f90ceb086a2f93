/*
 * Exposes the automatic gain control settings of one or more channels for binding: maximum gain,
 * target level, response time and threshold. The constructor collects the AGC object of each
 * channel whose room object carries one. It subscribes to their change events, builds the view and
 * shows it either in an adorner or in a modal dialog. Getters read the reference channel only.
 * Setters write to the group through the reference, to every collected AGC, or to the reference
 * alone, depending on edit mode and IsAutoApply. Model change events are re-raised under the view
 * model's property names while _remoteChange is true, and the Indeterminate flags report whether
 * the collected values differ. Dispose undoes the subscriptions.
 */
namespace PropertyChannels.ViewModel
{
    using C1_WPFControlsLibrary;
    using C1_WPFControlsLibrary.ControlsCommon;
    using Common;
    using PropertyChannels.Enumerations;
    using PropertyChannels.Helpers;
    using PropertyChannels.Interfaces;
    using RmrProtocol_V10;
    using EEditMode = RoomRWrappers.Interfaces.EEditMode;
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Controls = System.Windows.Controls;
    using PChannels = PropertyChannels;

    /// <summary>
    /// View model of the automatic gain control properties of one or more channels.
    /// </summary>
    public class AutomaticGainControlVM : ExtendedPropertiesBaseVM
    {
        #region Fields
        /// <summary>
        /// Created in the Adorner layout and the default branch of the layout switch; in the Dialog
        /// layout it stays null.
        /// </summary>
        private PropertyAdorner _propertyAdorner;
        /// <summary>
        /// True only while channel_PropertyChanged re-raises notifications. Every setter checks it,
        /// so values that bindings push back during that window are not written to the model again.
        /// </summary>
        private bool _remoteChange;
        /// <summary>
        /// One entry per channel in _channels whose room object implements
        /// IHaveRAutomaticGainControl; channels without one are skipped, so Count can be smaller
        /// than _channels.Count.
        /// </summary>
        private ObservableCollection<CAutomaticGainControl> _automaticGainControls;
        /// <summary>
        /// The view shown in the adorner or dialog; its DataContext is set to this view model in
        /// the Adorner and Dialog layouts.
        /// </summary>
        private PChannels.View.AutomaticGainControl _vChannel;
        /// <summary>
        /// Built lazily on first read of the matching command property and then cached, so every
        /// binding receives the same instance.
        /// </summary>
        private ICommand _applyRefMaximumGainCommand;
        private ICommand _applyRefTargetLevelCommand;
        private ICommand _applyRefResponseTimeCommand;
        private ICommand _applyRefThresholdCommand;

        #endregion

        #region Constructors and destructors
        /// <summary>
        /// The base constructor runs first, so _channels, Reference and the other base members are
        /// available to InitializeContructor. In the Dialog layout the constructor does not return
        /// until the modal dialog is closed.
        /// </summary>
        public AutomaticGainControlVM(IPropertyBase propertyBase, UIElement adornedElement, UIElement adornedLocationElement, IWPropertyChannel reference, bool isAutoApply, EEditMode editMode, EExtendedPropertiesLayoutType layoutType = EExtendedPropertiesLayoutType.Adorner)
            : base(propertyBase, reference, isAutoApply, editMode)
        {
            // Stored before InitializeContructor runs, because that method switches on LayoutType
            // to pick how the view is hosted.
            _layoutType = layoutType;
            // Needed so Name and LiveStatus changes on the property base reach the view; Dispose
            // removes this handler again.
            propertyBase.PropertyChanged += property_PropertyChanged;
            InitializeContructor(adornedElement, adornedLocationElement);
        }

        private void InitializeContructor(UIElement adornedElement, UIElement adornedLocationElement)
        {
            _automaticGainControls = new ObservableCollection<CAutomaticGainControl>();
            // A null channel yields null through the null-conditional call and the as cast, so it
            // is skipped like a channel without AGC support.
            foreach (IWPropertyChannel channel in _channels)
            {
                IHaveRAutomaticGainControl haveRAutomaticGainControl = channel?.GetRoomRObject() as IHaveRAutomaticGainControl;
                if (haveRAutomaticGainControl != null)
                {
                    // Subscribing to each AGC lets a change on any collected channel refresh the
                    // bound values and the Indeterminate flags.
                    _automaticGainControls.Add(haveRAutomaticGainControl.AGC);
                    haveRAutomaticGainControl.AGC.PropertyChanged += channel_PropertyChanged;
                }
            }
            // Hooked only after the initial loop, so the Add calls above do not reach the handler
            // and each AGC gets a single subscription.
            _automaticGainControls.CollectionChanged += _automaticGainControls_CollectionChanged;

            _adornedUIElement = adornedElement;
            _vChannel = new PChannels.View.AutomaticGainControl();

            // Adorner attaches the view to the adorned element's adorner layer, Dialog shows it
            // modally, and any other value only creates an adorner without adding it to a layer.
            switch (LayoutType)
            {
                case EExtendedPropertiesLayoutType.Adorner:
                    // The two origins position the view relative to the adorned element and the
                    // location element; see PropertyAdorner for how they are applied.
                    _propertyAdorner = new PChannels.Helpers.PropertyAdorner(adornedElement, adornedLocationElement, _vChannel, PropertyAdorner.ERelativeOrigin.BottomRight, PropertyAdorner.ERelativeOrigin.TopLeft);
                    // GetAdornerLayer returns null when no adorner layer exists above the element;
                    // the adorner is then created but never shown.
                    AdornerLayer layer = AdornerLayer.GetAdornerLayer(_adornedUIElement);
                    if (layer != null)
                    {
                        layer.Add(_propertyAdorner);
                    }
                    // Once the adorner is loaded, focus moves into the view so that its lost-focus
                    // handling can later close it.
                    _propertyAdorner.Loaded += _propertyAdorner_Loaded;

                    // Leaving the view removes the adorner from the adorned element.
                    _vChannel.AGCLostFocus += _vChannel_AGCLostFocus;
                    _vChannel.DataContext = this;
                    break;
                // The view is placed in a new PropertyDialog instead of an adorner, and IsAdorner
                // is set to false on it.
                case EExtendedPropertiesLayoutType.Dialog:
                    PChannels.View.PropertyDialog dialog = new PChannels.View.PropertyDialog();
                    dialog.presenter.Content = _vChannel;
                    _vChannel.DataContext = this;

                    if (_vChannel != null)
                    {
                        ((IPropertyChannelView)_vChannel).IsAdorner = false;
                    }

                    // The three checks run in sequence, and a later match overwrites an earlier
                    // title. A group title reads as resource text, group name, then the reference
                    // name in parentheses; a single channel omits the middle part.
                    if (_propertyBase is IPropertyGroup)
                    {
                        dialog.Title = string.Format("{0} {1} ({2})", PropertyChannels.Properties.Resources.AGCDlgTitle, (_propertyBase as IPropertyGroup).GroupName, Reference.Name);
                    }
                    if (_propertyBase is IPropertyAdHocGroup)
                    {
                        dialog.Title = string.Format("{0} {1} ({2})", PropertyChannels.Properties.Resources.AGCDlgTitle, global::Common.Properties.Resources.CombinedChannelLabel, Reference.Name);
                    }
                    if (_propertyBase is IPropertyChannel)
                    {
                        dialog.Title = string.Format("{0} {1}", PropertyChannels.Properties.Resources.AGCDlgTitle, Reference.Name);
                    }

                    // ShowDialog blocks until the user closes the dialog, so all edits made in it
                    // happen before the constructor returns.
                    dialog.ShowDialog();
                    break;
                default:
                    // Unlike the Adorner branch, this adorner is not added to a layer, has no
                    // Loaded handler and the view gets no DataContext here.
                    _propertyAdorner = new PChannels.Helpers.PropertyAdorner(adornedElement, adornedLocationElement, _vChannel);
                    break;
            }
        }
        #endregion

        #region Finalizer
        /// <summary>
        /// The base is disposed first, then every handler added in the constructor is removed. The
        /// AGC handlers are taken from the collection's current contents.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _propertyBase.PropertyChanged -= property_PropertyChanged;
            _automaticGainControls.CollectionChanged -= _automaticGainControls_CollectionChanged;
            foreach (CAutomaticGainControl aGC in _automaticGainControls)
            {
                aGC.PropertyChanged -= channel_PropertyChanged;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Only Name and LiveStatus are forwarded under the same names; every other property-base
        /// change is ignored.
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
                default:
                    break;
            }
        }

        /// <summary>
        /// Keeps subscriptions in step with later changes to the collection: added items get the
        /// handler and removed items lose it.
        /// </summary>
        private void _automaticGainControls_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (IWPropertyChannel item in e.NewItems)
                {
                    item.PropertyChanged += channel_PropertyChanged;
                }
            }
            if (e.OldItems != null)
            {
                foreach (IWPropertyChannel item in e.OldItems)
                {
                    item.PropertyChanged -= channel_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Translates model property names into view-model names and raises both the value and its
        /// Indeterminate flag. For example, a change of "Gain" on any channel raises MaximumGain
        /// and MaximumGainIndeterminate. "AutomaticGainControl" raises an empty name, which WPF
        /// treats as all properties changed. _remoteChange brackets the switch so setters triggered
        /// by the refresh do nothing.
        /// </summary>
        private void channel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _remoteChange = true;
            switch (e.PropertyName)
            {
                case "Gain":
                    RaisePropertyChanged("MaximumGain");
                    RaisePropertyChanged("MaximumGainIndeterminate");
                    break;
                case "Threshold":
                    RaisePropertyChanged("Threshold");
                    RaisePropertyChanged("ThresholdIndeterminate");
                    break;
                case "Target":
                    RaisePropertyChanged("TargetLevel");
                    RaisePropertyChanged("TargetLevelIndeterminate");
                    break;
                case "Attack":
                    RaisePropertyChanged("ResponseTime");
                    RaisePropertyChanged("ResponseTimeIndeterminate");
                    break;
                case "AutomaticGainControl":
                    RaisePropertyChanged(string.Empty);
                    break;
                default:
                    break;
            }
            _remoteChange = false;
        }

        /// <summary>
        /// Uses the static helper to remove the adorner from the adorned element, closing the view
        /// when it loses focus.
        /// </summary>
        private void _vChannel_AGCLostFocus(object sender, RoutedEventArgs e)
        {
            PropertyAdorner.RemovePropertyAdorner(_adornedUIElement);
        }

        /// <summary>
        /// Focusing directly in Loaded can happen before the adorner is fully presented. Queuing
        /// the call at Input priority runs it after the current dispatcher work has finished.
        /// </summary>
        private void _propertyAdorner_Loaded(object sender, RoutedEventArgs e)
        {
            _propertyAdorner.Dispatcher.BeginInvoke(
                    DispatcherPriority.Input,
                    new ThreadStart(delegate
                    {
                        _vChannel.buttonClose.Focus();
                    }));
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the value of the ViewChannel property.  
        /// </summary>
        public PChannels.View.AutomaticGainControl ViewChannel
        {
            get
            {
                return _vChannel;
            }
        }
        /// <summary>
        /// Gets or sets the value of the MaximumGain property.  
        /// </summary>
        public decimal MaximumGain
        {
            // Reads the reference channel only; if the collected channels differ,
            // MaximumGainIndeterminate reports it rather than this value.
            get
            {
                return RefMaximumGain();
            }
            set
            {
                // In group editing outside Normal mode, the value goes through the reference
                // channel with group identity and returns early, ignoring IsAutoApply. Otherwise
                // auto-apply writes to every collected AGC and manual mode writes to the reference
                // channel alone. The same routing is used by TargetLevel, ResponseTime and
                // Threshold.
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        // The group path sets GroupID and GroupName on the reference AGC, writes
                        // Gain while they are set, then resets GroupName to empty and GroupID to
                        // 0.
                        SetGroupMaximumGain(value);
                        return;
                    }
                    if (IsAutoApply)
                    {
                        SetCommonMaximumGain(value);
                    }
                    else
                    {
                        SetReferenceMaximumGain(value);
                    }
                }
            }
        }
        /// <summary>
        /// Gets the maximum gain of the reference channel.  
        /// </summary>
        private decimal RefMaximumGain()
        {
            // Requires Reference to be set and its room object to implement
            // IHaveRAutomaticGainControl; otherwise the as cast yields null and reading AGC throws
            // NullReferenceException.
            return (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Gain;
        }
        /// <summary>
        /// Sets the maximum gain of all channels.  
        /// </summary>
        private void SetCommonMaximumGain(decimal value)
        {
            // Writes to every collected AGC in collection order; channels without AGC support are
            // not in the collection and are not touched.
            foreach (CAutomaticGainControl item in _automaticGainControls)
            {
                item.Gain = value;
            }
        }
        /// <summary>
        /// Sets the maximum gain of the reference channel.  
        /// </summary>
        private void SetReferenceMaximumGain(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Gain = value;
        }
        /// <summary>
        /// Sets the maximum gain for the group through the reference channel.  
        /// </summary>
        private void SetGroupMaximumGain(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Gain = value;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = 0;
        }

        /// <summary>
        /// Gets the value of the MaximumGain_Min property.  
        /// </summary>
        public decimal MaximumGain_Min
        {
            get
            {
                // The decimal constructor takes low, mid, high, sign and scale, so (0, 0, 0,
                // false, 3) is 0.000.
                return new decimal(0, 0, 0, false, 3);
            }
        }

        /// <summary>
        /// Gets the value of the MaximumGain_Max property.  
        /// </summary>
        public decimal MaximumGain_Max
        {
            get
            {
                // 18000 with scale 3 gives 18.000, the top of the gain range.
                return new decimal(18000, 0, 0, false, 3);
            }
        }

        /// <summary>
        /// Gets the value of the MaximumGain_Increment property.  
        /// </summary>
        public decimal MaximumGain_Increment
        {
            get
            {
                // 500 with scale 3 gives a step of 0.500, so the range 0 to 18 has 36 steps.
                return new decimal(500, 0, 0, false, 3);
            }
        }

        /// <summary>
        /// Gets the value of the MaximumGain_FormatString property.  
        /// </summary>
        public string MaximumGain_FormatString
        {
            get
            {
                // "F1" shows one decimal place, enough for the 0.5 step.
                return "F1";
            }
        }
        /// <summary>
        /// Gets the value of the MaximumGain_TickFrequency property.  
        /// </summary>
        public double MaximumGain_TickFrequency
        {

            // Slider ticks every 2 units, so 10 ticks across 0 to 18.
            get { return 2; }
        }

        /// <summary>
        /// Gets the value of the MaximumGainIndeterminate property.  
        /// </summary>
        public bool MaximumGainIndeterminate
        {
            get
            {
                return GetMaximumGainIndeterminate();
            }
        }

        /// <summary>
        /// Gets the value of the MaximumGainIndeterminate property.  
        /// </summary>
        private bool GetMaximumGainIndeterminate()
        {
            // Takes the first AGC's value as the baseline and returns true at the first one that
            // differs. For example, 6.0, 6.0 and 9.5 return true at the third item. An empty
            // collection or a single AGC returns false.
            bool firstIteration = true;
            decimal commonMaximumGain = default(decimal);

            foreach (CAutomaticGainControl item in _automaticGainControls)
            {
                if (firstIteration)
                {
                    commonMaximumGain = item.Gain;
                    firstIteration = false;
                }
                if (item.Gain != commonMaximumGain)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets or sets the value of the TargetLevel property.  
        /// </summary>
        public decimal TargetLevel
        {
            get
            {
                // Reads the reference channel only; TargetLevelIndeterminate reports when the
                // collected channels disagree.
                return RefTargetLevel();
            }
            set
            {
                // Uses the same routing as MaximumGain: the group path returns early, auto-apply
                // writes to all AGCs and manual mode writes to the reference only.
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        // The group path writes Target while the reference AGC carries the group's
                        // GroupID and Name, then clears both.
                        SetGroupTargetLevel(value);
                        return;
                    }
                    if (IsAutoApply)
                    {
                        SetCommonTargetLevel(value);
                    }
                    else
                    {
                        SetRefrenceTargetLevel(value);
                    }
                }
            }
        }
        /// <summary>
        /// Gets the target level of the reference channel.  
        /// </summary>
        private decimal RefTargetLevel()
        {
            // Has the same precondition as RefMaximumGain: Reference must have a room object
            // implementing IHaveRAutomaticGainControl.
            return (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Target;
        }
        /// <summary>
        /// Sets the target level of all channels.  
        /// </summary>
        private void SetCommonTargetLevel(decimal value)
        {
            foreach (CAutomaticGainControl item in _automaticGainControls)
            {
                item.Target = value;
            }
        }
        /// <summary>
        /// Sets the target level of the reference channel.  
        /// </summary>
        private void SetRefrenceTargetLevel(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Target = value;
        }
        /// <summary>
        /// Sets the target level for the group through the reference channel.  
        /// </summary>
        private void SetGroupTargetLevel(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Target = value;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = 0;
        }

        /// <summary>
        /// Gets the value of the TargetLevel_Min property.  
        /// </summary>
        public decimal TargetLevel_Min
        {

            // 30000 with scale 3 and the sign flag set gives -30.000.
            get { return new decimal(30000, 0, 0, true, 3); }
        }

        /// <summary>
        /// Gets the value of the TargetLevel_Max property.  
        /// </summary>
        public decimal TargetLevel_Max
        {

            // 20000 with scale 3 gives 20.000, so the range spans 50 units in steps of 0.500.
            get { return new decimal(20000, 0, 0, false, 3); }
        }

        /// <summary>
        /// Gets the value of the TargetLevel_Increment property.  
        /// </summary>
        public decimal TargetLevel_Increment
        {

            get { return new decimal(500, 0, 0, false, 3); }
        }
        /// <summary>
        /// Gets the value of the TargetLevel_TickFrequency property.  
        /// </summary>
        public decimal TargetLevel_TickFrequency
        {
            // Ticks every 5 units give 10 intervals from -30 to 20.
            get { return 5; }
        }
        /// <summary>
        /// Gets the value of the TargetLevel_FormatString property.  
        /// </summary>
        public string TargetLevel_FormatString
        {
            get { return "F1"; }
        }

        /// <summary>
        /// Gets the value of the TargetLevelIndeterminate property.  
        /// </summary>
        public bool TargetLevelIndeterminate
        {
            get
            {
                return GetTargetLevelIndeterminate();
            }
        }

        /// <summary>
        /// Gets the value of the TargetLevelIndeterminate property.  
        /// </summary>
        private bool GetTargetLevelIndeterminate()
        {
            // Uses the same first-value baseline scan as GetMaximumGainIndeterminate, applied to
            // Target; it is false for zero or one AGC.
            bool firstIteration = true;
            decimal commonTarget = default(decimal);

            foreach (CAutomaticGainControl item in _automaticGainControls)
            {
                if (firstIteration)
                {
                    commonTarget = item.Target;
                    firstIteration = false;
                }
                if (item.Target != commonTarget)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets or sets the value of the ResponseTime property.  
        /// </summary>
        public ushort ResponseTime
        {
            get
            {
                // Reads Attack from the reference channel as a ushort; ResponseTimeIndeterminate
                // covers differing channels.
                return RefResponseTime();
            }

            set
            {
                // Uses the same three-way routing as the other settings; the values are ushort, so
                // fractional input never reaches the model.
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        // The group path writes Attack while the reference AGC carries the group's
                        // GroupID and Name, then clears both.
                        SetGroupResponseTime(value);
                        return;
                    }
                    if (IsAutoApply)
                    {
                        SetCommonResponseTime(value);
                    }
                    else
                    {
                        SetReferenceResponseTime(value);
                    }
                }
            }
        }
        /// <summary>
        /// Gets the response time of the reference channel.  
        /// </summary>
        private ushort RefResponseTime()
        {
            // Requires Reference to have a room object implementing IHaveRAutomaticGainControl, as
            // in the other Ref getters.
            return (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Attack;
        }
        /// <summary>
        /// Sets the response time of all channels.  
        /// </summary>
        private void SetCommonResponseTime(ushort value)
        {
            foreach (CAutomaticGainControl item in _automaticGainControls)
            {
                item.Attack = value;
            }
        }
        /// <summary>
        /// Sets the response time of the reference channel.  
        /// </summary>
        private void SetReferenceResponseTime(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Attack = value;
        }
        /// <summary>
        /// Sets the response time for the group through the reference channel.  
        /// </summary>
        private void SetGroupResponseTime(ushort value)
        {
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Attack = value;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = 0;
        }

        /// <summary>
        /// Gets the value of the ResponseTime_Min property.  
        /// </summary>
        public ushort ResponseTime_Min
        {

            // The range is 100 to 10000 in steps of 10, all within ushort.
            get { return 100; }
        }

        /// <summary>
        /// Gets the value of the ResponseTime_Max property.  
        /// </summary>
        public ushort ResponseTime_Max
        {

            get { return 10000; }
        }

        /// <summary>
        /// Gets the value of the ResponseTime_Increment property.  
        /// </summary>
        public ushort ResponseTime_Increment
        {
            get { return 10; }
        }
        public double ResponseTime_TickFrequency
        {
            get { return 495.05; }
        }
        /// <summary>
        /// Gets the value of the ResponseTime_FormatString property.  
        /// </summary>
        public string ResponseTime_FormatString
        {
            // "F0" shows the value with no decimal places, matching the integer type.
            get { return "F0"; }
        }

        /// <summary>
        /// Gets the value of the ResponseTimeIndeterminate property.  
        /// </summary>
        public bool ResponseTimeIndeterminate
        {
            get
            {
                return GetResponseTimeIndeterminate();
            }
        }

        /// <summary>
        /// Gets the value of the ResponseTimeIndeterminate property.  
        /// </summary>
        private bool GetResponseTimeIndeterminate()
        {
            bool firstIteration = true;
            // The baseline is a float while Attack is a ushort; every ushort value converts to
            // float exactly, so the comparison below matches the integer comparison.
            float commonResponseTimeIndeterminate = default(float);

            // Uses the first-value scan again; it returns true at the first Attack that differs
            // and false for an empty collection.
            foreach (CAutomaticGainControl item in _automaticGainControls)
            {
                if (firstIteration)
                {
                    commonResponseTimeIndeterminate = item.Attack;
                    firstIteration = false;
                }
                if (item.Attack != commonResponseTimeIndeterminate)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets or sets the value of the Threshold property.  
        /// </summary>
        public decimal Threshold
        {
            get
            {
                // Reads the reference channel's Threshold, not the AverageThreshold of the
                // collected channels.
                return RefThreshold();
            }
            set
            {
                // Uses the same routing as the other setters, guarded by _remoteChange.
                if (!_remoteChange)
                {
                    if (_propertyType == EPropertyType.Group && EditMode != EEditMode.Normal)
                    {
                        // The group path writes Threshold while the reference AGC carries the
                        // group's GroupID and Name, then clears both.
                        SetGroupThreshold(value);
                        return;
                    }
                    if (IsAutoApply)
                    {
                        SetCommonThreshold(value);
                    }
                    else
                    {
                        SetReferenceThreshold(value);
                    }
                }
            }
        }
        /// <summary>
        /// Gets the average threshold of all channels, rounded to the threshold increment.  
        /// </summary>
        private decimal AverageThreshold()
        {
            // Sums the decimal thresholds and divides in double by the AGC count. The result is
            // passed to RoundInc with Threshold_Increment (0.5) as the step. For example, -10 and
            // -12.7 give -22.7 / 2 = -11.35 before rounding. With no AGCs the division is 0.0 / 0,
            // which is NaN in double.
            decimal sumThreshold = default(decimal);
            foreach (CAutomaticGainControl item in _automaticGainControls)
            {
                sumThreshold += item.Threshold;
            }
            return (decimal)ControlsCommon.RoundInc((double)sumThreshold / _automaticGainControls.Count, (double)Threshold_Increment);
        }
        /// <summary>
        /// Gets the threshold of the reference channel.  
        /// </summary>
        private decimal RefThreshold()
        {
            // Requires Reference to have a room object implementing IHaveRAutomaticGainControl.
            return (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Threshold;
        }
        /// <summary>
        /// Sets the threshold of all channels.  
        /// </summary>
        private void SetCommonThreshold(decimal value)
        {
            // Writes to every collected AGC in collection order.
            foreach (CAutomaticGainControl item in _automaticGainControls)
            {
                item.Threshold = value;
            }
        }
        /// <summary>
        /// Sets the threshold of the reference channel.  
        /// </summary>
        private void SetReferenceThreshold(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Threshold = value;
        }
        /// <summary>
        /// Sets the threshold for the group through the reference channel.  
        /// </summary>
        private void SetGroupThreshold(decimal value)
        {
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = GroupID;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = Name;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Threshold = value;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupName = string.Empty;
            (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.GroupID = 0;
        }

        /// <summary>
        /// Gets the value of the Threshold_Min property.  
        /// </summary>
        public decimal Threshold_Min
        {

            // 50000 with scale 3 and the sign flag set gives -50.000, the bottom of the threshold
            // range.
            get { return new decimal(50000, 0, 0, true, 3); }
        }

        /// <summary>
        /// Gets the value of the Threshold_Max property.  
        /// </summary>
        public decimal Threshold_Max
        {
            // Zero is the top of the range, so thresholds run from -50 to 0.
            get { return new decimal(0, 0, 0, false, 3); }
        }

        /// <summary>
        /// Gets the value of the Threshold_Increment property.  
        /// </summary>
        public decimal Threshold_Increment
        {
            // 500 with scale 3 gives 0.500; it is also the rounding step used by AverageThreshold.
            get { return new decimal(500, 0, 0, false, 3); }
        }
        /// <summary>
        /// Gets the value of the Threshold_TickFrequency property.  
        /// </summary>
        public decimal Threshold_TickFrequency
        {
            // Ticks every 5 units give 10 intervals from -50 to 0.
            get { return 5; }
        }

        /// <summary>
        /// Gets the value of the Threshold_FormatString property.  
        /// </summary>
        public string Threshold_FormatString
        {

            get { return "F1"; }
        }

        /// <summary>
        /// Gets the value of the ThresholdIndeterminate property.  
        /// </summary>
        public bool ThresholdIndeterminate
        {
            get
            {
                return GetThresholdIndeterminate();
            }
        }

        /// <summary>
        /// Gets the value of the ThresholdIndeterminate property.  
        /// </summary>
        private bool GetThresholdIndeterminate()
        {
            // Uses the first-value baseline scan on Threshold; it is false for zero or one AGC.
            bool firstIteration = true;
            decimal commonThreshold = default(decimal);

            foreach (CAutomaticGainControl item in _automaticGainControls)
            {
                if (firstIteration)
                {
                    commonThreshold = item.Threshold;
                    firstIteration = false;
                }
                if (item.Threshold != commonThreshold)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Command that copies the reference channel's maximum gain to all channels.
        /// </summary>
        public ICommand ApplyRefMaximumGainCommand
        {
            get
            {
                if (_applyRefMaximumGainCommand == null)
                {
                    // The execute and can-execute lambdas route to the private methods below; the
                    // command is built only once.
                    _applyRefMaximumGainCommand = new RelayCommand(param => this.ExecuteApplyRefMaximumGainCommand(param), param => this.CanApplyRefMaximumGainCommand(param));
                }
                return _applyRefMaximumGainCommand;
            }
        }
        /// <summary>
        /// Requires every channel in _channels to implement IHaveRAutomaticGainControl itself,
        /// since the direct cast throws InvalidCastException otherwise. The constructor instead
        /// goes through GetRoomRObject. The reference Gain is read again on each iteration.
        /// </summary>
        private void ExecuteApplyRefMaximumGainCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRAutomaticGainControl)channel).AGC.Gain = (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Gain;
            }
        }
        /// <summary>
        /// The command is enabled only with more than one channel; with one channel or none it is
        /// disabled.
        /// </summary>
        public bool CanApplyRefMaximumGainCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Command that copies the reference channel's target level to all channels.
        /// </summary>
        public ICommand ApplyRefTargetLevelCommand
        {
            get
            {
                if (_applyRefTargetLevelCommand == null)
                {
                    // Created once on first read and then cached, like the other commands.
                    _applyRefTargetLevelCommand = new RelayCommand(param => this.ExecuteApplyRefTargetLevelCommand(param), param => this.CanApplyRefTargetLevelCommand(param));
                }
                return _applyRefTargetLevelCommand;
            }
        }
        /// <summary>
        /// Copies the reference Target to each channel, with the same direct-cast requirement as
        /// ExecuteApplyRefMaximumGainCommand.
        /// </summary>
        private void ExecuteApplyRefTargetLevelCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRAutomaticGainControl)channel).AGC.Target = (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Target;
            }
        }
        /// <summary>
        /// It is enabled only with more than one channel.
        /// </summary>
        public bool CanApplyRefTargetLevelCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Command that copies the reference channel's response time to all channels.
        /// </summary>
        public ICommand ApplyRefResponseTimeCommand
        {
            get
            {
                if (_applyRefResponseTimeCommand == null)
                {
                    // Created once on first read and then cached.
                    _applyRefResponseTimeCommand = new RelayCommand(param => this.ExecuteApplyRefResponseTimeCommand(param), param => this.CanApplyRefResponseTimeCommand(param));
                }
                return _applyRefResponseTimeCommand;
            }
        }
        /// <summary>
        /// Copies the reference Attack to each channel; each channel must implement
        /// IHaveRAutomaticGainControl directly.
        /// </summary>
        private void ExecuteApplyRefResponseTimeCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRAutomaticGainControl)channel).AGC.Attack = (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Attack;
            }
        }
        /// <summary>
        /// It is enabled only with more than one channel.
        /// </summary>
        public bool CanApplyRefResponseTimeCommand(object e)
        {
            return _channels.Count > 1;
        }

        /// <summary>
        /// Command that copies the reference channel's threshold to all channels.
        /// </summary>
        public ICommand ApplyRefThresholdCommand
        {
            get
            {
                if (_applyRefThresholdCommand == null)
                {
                    // Created once on first read and then cached.
                    _applyRefThresholdCommand = new RelayCommand(param => this.ExecuteApplyRefThresholdCommand(param), param => this.CanApplyRefThresholdCommand(param));
                }
                return _applyRefThresholdCommand;
            }
        }
        /// <summary>
        /// Copies the reference Threshold to each channel, using the same direct cast as the other
        /// apply commands.
        /// </summary>
        private void ExecuteApplyRefThresholdCommand(object e)
        {
            foreach (IWPropertyChannel channel in _channels)
            {
                ((IHaveRAutomaticGainControl)channel).AGC.Threshold = (Reference?.GetRoomRObject() as IHaveRAutomaticGainControl).AGC.Threshold;
            }
        }
        /// <summary>
        /// It is enabled only with more than one channel.
        /// </summary>
        public bool CanApplyRefThresholdCommand(object e)
        {
            return _channels.Count > 1;
        }
        #endregion
    }
}
